-- Community shell: who follows which object (forum thread or topic, blog post, wiki page), and
-- the comments of blog posts and wiki pages.
CREATE TABLE subscriptions (
    user_id TEXT NOT NULL,
    object_id TEXT NOT NULL,
    PRIMARY KEY (user_id, object_id)
);

CREATE TABLE comments (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    object_id TEXT NOT NULL,
    author TEXT NOT NULL,
    text TEXT NOT NULL,
    created TEXT NOT NULL
);
CREATE INDEX comments_object ON comments (object_id);
