-- Files: folders (each user's "My documents" is the root without parent), files (content below
-- the data folder, files/ID/VERSION) and shares (access read or edit).
CREATE TABLE files_folder (
    id INTEGER PRIMARY KEY,
    title TEXT NOT NULL,
    parent_id INTEGER REFERENCES files_folder(id) ON DELETE CASCADE,
    owner TEXT NOT NULL,
    created TEXT NOT NULL
);
CREATE UNIQUE INDEX files_folder_root ON files_folder(owner) WHERE parent_id IS NULL;
CREATE INDEX files_folder_parent ON files_folder(parent_id);

CREATE TABLE files_file (
    id INTEGER PRIMARY KEY,
    title TEXT NOT NULL,
    folder_id INTEGER NOT NULL REFERENCES files_folder(id) ON DELETE CASCADE,
    owner TEXT NOT NULL,
    size INTEGER NOT NULL,
    version INTEGER NOT NULL,
    modified TEXT NOT NULL
);
CREATE UNIQUE INDEX files_file_title ON files_file(folder_id, title);

CREATE TABLE files_share (
    file_id INTEGER NOT NULL REFERENCES files_file(id) ON DELETE CASCADE,
    user_id TEXT NOT NULL,
    access TEXT NOT NULL,
    PRIMARY KEY (file_id, user_id)
);
