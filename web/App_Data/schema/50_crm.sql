-- CRM records: the lists and milestones the settings manage, tags, custom fields, tenant
-- settings, contacts, deals, calls and tasks. Entity types: 1 contact, 2 deal (EVBERA.CRM.Core.EntityType);
-- list types: 1 contact status, 2 contact type, 3 task category, 4 history category (ListType).
CREATE TABLE crm_list_item (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    list_type INTEGER NOT NULL,
    title TEXT NOT NULL,
    color TEXT,
    icon TEXT,
    sort_order INTEGER NOT NULL DEFAULT 0
);
INSERT INTO crm_list_item (list_type, title, color, icon, sort_order) VALUES
    (1, 'Cold', '#8ab4e8', NULL, 1), (1, 'Warm', '#f3c26b', NULL, 2), (1, 'Hot', '#e36b6b', NULL, 3),
    (2, 'Client', NULL, NULL, 1), (2, 'Supplier', NULL, NULL, 2), (2, 'Partner', NULL, NULL, 3), (2, 'Competitor', NULL, NULL, 4),
    (3, 'Call', NULL, 'task_category_call', 1), (3, 'Email', NULL, 'task_category_email', 2),
    (3, 'Meeting', NULL, 'task_category_meeting', 3), (3, 'Follow up', NULL, 'task_category_follow_up', 4),
    (4, 'Note', NULL, 'event_category_note', 1), (4, 'Email', NULL, 'event_category_email', 2),
    (4, 'Call', NULL, 'event_category_call', 3), (4, 'Meeting', NULL, 'event_category_meeting', 4);

CREATE TABLE crm_deal_milestone (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    title TEXT NOT NULL,
    color TEXT,
    probability INTEGER NOT NULL DEFAULT 0,
    sort_order INTEGER NOT NULL DEFAULT 0
);
INSERT INTO crm_deal_milestone (title, color, probability, sort_order) VALUES
    ('Initial contact', '#c9d9ee', 10, 1), ('Proposal', '#f3e08b', 40, 2), ('Negotiation', '#f3c26b', 70, 3),
    ('Won', '#9fd39b', 100, 4), ('Lost', '#d6d6d6', 0, 5);

CREATE TABLE crm_tag (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    entity_type INTEGER NOT NULL,
    title TEXT NOT NULL,
    UNIQUE (entity_type, title)
);

CREATE TABLE crm_field_description (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    entity_type INTEGER NOT NULL,
    label TEXT NOT NULL,
    field_type TEXT NOT NULL DEFAULT 'text',
    sort_order INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE crm_field_value (
    field_id INTEGER NOT NULL REFERENCES crm_field_description (id) ON DELETE CASCADE,
    entity_id INTEGER NOT NULL,
    value TEXT,
    PRIMARY KEY (field_id, entity_id)
);

CREATE TABLE crm_settings (name TEXT PRIMARY KEY, value TEXT);
INSERT INTO crm_settings (name, value) VALUES ('DefaultCurrency', 'USD');

CREATE TABLE crm_contact (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    is_company INTEGER NOT NULL DEFAULT 0,
    name TEXT NOT NULL,
    company_id INTEGER REFERENCES crm_contact (id) ON DELETE SET NULL,
    email TEXT,
    phone TEXT,
    type_id INTEGER REFERENCES crm_list_item (id),
    status_id INTEGER REFERENCES crm_list_item (id),
    created TEXT NOT NULL,
    created_by TEXT NOT NULL
);

CREATE TABLE crm_contact_tag (
    contact_id INTEGER NOT NULL REFERENCES crm_contact (id) ON DELETE CASCADE,
    tag_id INTEGER NOT NULL REFERENCES crm_tag (id) ON DELETE CASCADE,
    PRIMARY KEY (contact_id, tag_id)
);

CREATE TABLE crm_deal (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    title TEXT NOT NULL,
    contact_id INTEGER REFERENCES crm_contact (id) ON DELETE SET NULL,
    amount REAL NOT NULL DEFAULT 0,
    currency TEXT NOT NULL,
    milestone_id INTEGER REFERENCES crm_deal_milestone (id),
    expected_close TEXT,
    responsible_id TEXT,
    created TEXT NOT NULL,
    created_by TEXT NOT NULL
);

CREATE TABLE crm_deal_tag (
    deal_id INTEGER NOT NULL REFERENCES crm_deal (id) ON DELETE CASCADE,
    tag_id INTEGER NOT NULL REFERENCES crm_tag (id) ON DELETE CASCADE,
    PRIMARY KEY (deal_id, tag_id)
);

-- direction: 'in' or 'out'; duration in seconds; the contact whose phone matched the number.
CREATE TABLE crm_call (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    number TEXT NOT NULL,
    contact_id INTEGER REFERENCES crm_contact (id) ON DELETE SET NULL,
    direction TEXT NOT NULL,
    call_date TEXT NOT NULL,
    duration INTEGER NOT NULL DEFAULT 0,
    answered INTEGER NOT NULL DEFAULT 0
);

-- A task belongs to an entity (entity_type, entity_id) and may name a contact; deadline 'yyyy-MM-dd'.
CREATE TABLE crm_task (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    title TEXT NOT NULL,
    deadline TEXT NOT NULL,
    category_id INTEGER REFERENCES crm_list_item (id),
    responsible_id TEXT,
    entity_type INTEGER NOT NULL DEFAULT 0,
    entity_id INTEGER NOT NULL DEFAULT 0,
    contact_id INTEGER REFERENCES crm_contact (id) ON DELETE SET NULL,
    closed INTEGER NOT NULL DEFAULT 0,
    created TEXT NOT NULL,
    created_by TEXT NOT NULL
);
