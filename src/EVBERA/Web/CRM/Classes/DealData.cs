/*
 * Turns crm_deal rows into Deal objects, joined to the contact's name and the milestone's title,
 * and wraps their insert, update and delete. All reads share the Select prefix and Map and list
 * the highest id first. GetList filters by milestone and GetByContact by contact. Save chooses
 * insert or update by whether ID is 0. Delete clears the deal's custom field values and tasks
 * before removing the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVBERA.CRM.Core;
using EVBERA.Core;

namespace EVBERA.Web.CRM.Classes
{
    public class Deal
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public int? ContactID { get; set; }
        public string ContactName { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public int? MilestoneID { get; set; }
        public string MilestoneTitle { get; set; }
        public string ExpectedClose { get; set; }
        public string ResponsibleID { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// Deals.
    /// </summary>
    public static class DealData
    {
        /// <summary>
        /// The column order here fixes the indexes Map reads. Thanks to the LEFT JOINs, a deal with
        /// no contact or milestone still appears, with null names.
        /// </summary>
        private const string Select =
            "SELECT d.id, d.title, d.contact_id, c.name, d.amount, d.currency, d.milestone_id, m.title, d.expected_close, d.responsible_id, d.created_by " +
            "FROM crm_deal d LEFT JOIN crm_contact c ON c.id = d.contact_id LEFT JOIN crm_deal_milestone m ON m.id = d.milestone_id ";

        private static Deal Map(IDataRecord r)
        {
            // The amount goes through Convert.ToDecimal on the raw value, so an integer 1500 and a
            // real 1500.5 are both read.
            return new Deal
            {
                ID = r.GetInt32(0), Title = r.GetString(1),
                ContactID = r.IsDBNull(2) ? (int?)null : r.GetInt32(2), ContactName = r.IsDBNull(3) ? null : r.GetString(3),
                Amount = Convert.ToDecimal(r.GetValue(4)), Currency = r.GetString(5),
                MilestoneID = r.IsDBNull(6) ? (int?)null : r.GetInt32(6), MilestoneTitle = r.IsDBNull(7) ? null : r.GetString(7),
                ExpectedClose = r.IsDBNull(8) ? null : r.GetString(8), ResponsibleID = r.IsDBNull(9) ? null : r.GetString(9),
                CreatedBy = r.GetString(10),
            };
        }

        /// <summary>The deals, newest first; milestoneId 0 for every milestone.</summary>
        public static List<Deal> GetList(int milestoneId)
        {
            // 0 switches the milestone filter off, and the value fills both placeholders.
            return Db.Query(Select + "WHERE (? = 0 OR d.milestone_id = ?) ORDER BY d.id DESC", Map, milestoneId, milestoneId);
        }

        public static List<Deal> GetByContact(int contactId)
        {
            return Db.Query(Select + "WHERE d.contact_id = ? ORDER BY d.id DESC", Map, contactId);
        }

        public static Deal Get(int id)
        {
            return Db.Query(Select + "WHERE d.id = ?", Map, id).FirstOrDefault();
        }

        /// <summary>Inserts (ID 0) or updates the deal; returns its id.</summary>
        public static int Save(Deal d)
        {
            // created is stamped only on insert, as local time to the minute. An update keeps both
            // created and created_by.
            if (d.ID == 0)
                return (int)Db.Insert("INSERT INTO crm_deal (title, contact_id, amount, currency, milestone_id, expected_close, responsible_id, created, created_by) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    d.Title, d.ContactID, d.Amount, d.Currency, d.MilestoneID, d.ExpectedClose, d.ResponsibleID, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), d.CreatedBy);
            Db.Execute("UPDATE crm_deal SET title = ?, contact_id = ?, amount = ?, currency = ?, milestone_id = ?, expected_close = ?, responsible_id = ? WHERE id = ?",
                d.Title, d.ContactID, d.Amount, d.Currency, d.MilestoneID, d.ExpectedClose, d.ResponsibleID, d.ID);
            return d.ID;
        }

        /// <summary>Deletes the deal, its tasks and custom field values (tag links go with it).</summary>
        public static void Delete(int id)
        {
            // Field values are matched through field descriptions of the deal type, so a contact
            // with the same id keeps its values. Tasks are matched by entity type in the same way.
            Db.Execute("DELETE FROM crm_field_value WHERE entity_id = ? AND field_id IN (SELECT id FROM crm_field_description WHERE entity_type = ?)", id, (int)EntityType.Deal);
            Db.Execute("DELETE FROM crm_task WHERE entity_type = ? AND entity_id = ?", (int)EntityType.Deal, id);
            Db.Execute("DELETE FROM crm_deal WHERE id = ?", id);
        }
    }
}
