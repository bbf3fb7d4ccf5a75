-- The portal's schema: each module's file in this folder runs in name order when the
-- database is created.
CREATE TABLE schema_info (name TEXT PRIMARY KEY, created TEXT NOT NULL);
INSERT INTO schema_info (name, created) VALUES ('portal', datetime('now'));
