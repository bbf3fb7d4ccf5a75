-- CRM settings: task templates for contacts or deals (entity_type 1 or 2) and their tasks, each
-- with a deadline of offset_days after the template is applied.
CREATE TABLE crm_task_template (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    entity_type INTEGER NOT NULL,
    title TEXT NOT NULL
);

CREATE TABLE crm_task_template_task (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    template_id INTEGER NOT NULL REFERENCES crm_task_template (id) ON DELETE CASCADE,
    title TEXT NOT NULL,
    category_id INTEGER REFERENCES crm_list_item (id) ON DELETE SET NULL,
    offset_days INTEGER NOT NULL DEFAULT 0,
    sort_order INTEGER NOT NULL DEFAULT 0
);
