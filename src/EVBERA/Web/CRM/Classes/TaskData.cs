/*
 * Holds task rows from the crm_task table and reads, adds and closes them through Db. GetList
 * joins each task's category title and the name or title of its contact or deal, Add stores a task
 * as open with its creation time and author, and SetClosed sets its closed flag. Deadlines are
 * kept as yyyy-MM-dd text, and IsOverdue compares that text with today's date.
 */
using System;
using System.Collections.Generic;
using EVBERA.CRM.Core;
using EVBERA.Core;

namespace EVBERA.Web.CRM.Classes
{
    public class CrmTask
    {
        public int ID { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Kept as text. IsOverdue orders deadlines by ordinal comparison, which only matches date
        /// order for zero-padded yyyy-MM-dd values.
        /// </summary>
        public string Deadline { get; set; }
        public int? CategoryID { get; set; }
        public string CategoryTitle { get; set; }
        public string ResponsibleID { get; set; }
        public EntityType EntityType { get; set; }
        public int EntityID { get; set; }
        public string EntityTitle { get; set; }
        public int? ContactID { get; set; }
        public bool Closed { get; set; }

        /// <summary>Open with a deadline (yyyy-MM-dd) before today.</summary>
        public bool IsOverdue
        {
            // string.CompareOrdinal ranks null below any string, so an open task with a null
            // Deadline also counts as overdue.
            get { return !Closed && string.CompareOrdinal(Deadline, DateTime.Today.ToString("yyyy-MM-dd")) < 0; }
        }
    }

    /// <summary>
    /// Tasks: each belongs to an entity (contact or deal) and may name a contact.
    /// </summary>
    public static class TaskData
    {
        /// <summary>
        /// The tasks of the entity, and those naming the contact (contactId 0: none); closed null
        /// for all, else only open (false) or closed (true) ones; by deadline.
        /// </summary>
        public static List<CrmTask> GetList(EntityType entityType, int entityId, int contactId, bool? closed)
        {
            // Parameters bind to the ? marks in order. The first picks where the title comes from:
            // a contact's name when the task's entity type is Contact, otherwise a deal's title.
            // The fifth is null when closed is null, which makes "? IS NULL" true so every row
            // passes. Otherwise the fifth and sixth are both 1 or 0. The sixth is 0 when closed is
            // null but is not used then. The sort puts open tasks (0) before closed ones (1).
            return Db.Query(
                "SELECT t.id, t.title, t.deadline, t.category_id, l.title, t.responsible_id, t.entity_type, t.entity_id, t.contact_id, t.closed, " +
                "CASE t.entity_type WHEN ? THEN (SELECT name FROM crm_contact WHERE id = t.entity_id) ELSE (SELECT title FROM crm_deal WHERE id = t.entity_id) END " +
                "FROM crm_task t LEFT JOIN crm_list_item l ON l.id = t.category_id " +
                "WHERE ((t.entity_type = ? AND t.entity_id = ?) OR t.contact_id = ?) AND (? IS NULL OR t.closed = ?) ORDER BY t.closed, t.deadline, t.id",
                r => new CrmTask
                {
                    ID = r.GetInt32(0), Title = r.GetString(1), Deadline = r.GetString(2),
                    CategoryID = r.IsDBNull(3) ? (int?)null : r.GetInt32(3), CategoryTitle = r.IsDBNull(4) ? null : r.GetString(4),
                    ResponsibleID = r.IsDBNull(5) ? null : r.GetString(5), EntityType = (EntityType)r.GetInt32(6), EntityID = r.GetInt32(7),
                    ContactID = r.IsDBNull(8) ? (int?)null : r.GetInt32(8), Closed = r.GetInt64(9) != 0, EntityTitle = r.IsDBNull(10) ? null : r.GetString(10),
                },
                (int)EntityType.Contact, (int)entityType, entityId, contactId, closed.HasValue ? (object)(closed.Value ? 1 : 0) : null, closed.HasValue ? (closed.Value ? 1 : 0) : 0);
        }

        /// <summary>
        /// Returns the new row's id. The insert always stores closed as 0 and never uses t.ID or
        /// t.Closed. The created time is the server's local time as yyyy-MM-dd HH:mm.
        /// </summary>
        public static int Add(CrmTask t, string createdBy)
        {
            return (int)Db.Insert("INSERT INTO crm_task (title, deadline, category_id, responsible_id, entity_type, entity_id, contact_id, closed, created, created_by) VALUES (?, ?, ?, ?, ?, ?, ?, 0, ?, ?)",
                t.Title, t.Deadline, t.CategoryID, t.ResponsibleID, (int)t.EntityType, t.EntityID, t.ContactID, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), createdBy);
        }

        public static void SetClosed(int id, bool closed)
        {
            // Closed is stored as 1 or 0. An id with no row updates nothing.
            Db.Execute("UPDATE crm_task SET closed = ? WHERE id = ?", closed ? 1 : 0, id);
        }
    }
}
