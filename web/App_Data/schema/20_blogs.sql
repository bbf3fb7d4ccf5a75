-- Blogs: the posts (text as HTML) and the tags of each post. Their comments are in the comments
-- table (object_id 'blogs/post/ID').
CREATE TABLE blogs_posts (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    title TEXT NOT NULL,
    text TEXT NOT NULL,
    author TEXT NOT NULL,
    created TEXT NOT NULL,
    updated TEXT NOT NULL
);

CREATE TABLE blogs_tags (
    post_id INTEGER NOT NULL REFERENCES blogs_posts (id) ON DELETE CASCADE,
    name TEXT NOT NULL,
    PRIMARY KEY (post_id, name)
);
CREATE INDEX blogs_tags_name ON blogs_tags (name);
