-- Wiki: every saved version of every page, and the categories a page's latest version declares.
CREATE TABLE wiki_pages (
    name TEXT NOT NULL,
    version INTEGER NOT NULL,
    body TEXT NOT NULL,
    author TEXT NOT NULL,
    created TEXT NOT NULL,
    PRIMARY KEY (name, version)
);

CREATE TABLE wiki_categories (
    category TEXT NOT NULL,
    page TEXT NOT NULL,
    PRIMARY KEY (category, page)
);

-- Wiki files: the latest upload under each name (its content below the data folder, at location).
CREATE TABLE wiki_files (
    name TEXT PRIMARY KEY,
    upload_name TEXT NOT NULL,
    size INTEGER NOT NULL,
    author TEXT NOT NULL,
    created TEXT NOT NULL,
    version INTEGER NOT NULL,
    location TEXT NOT NULL
);
