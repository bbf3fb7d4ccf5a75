/*
 * Turns crm_contact rows into Contact objects, joined to the parent company's name and to the type
 * and status list items. Also wraps the insert, update and delete of contacts and of their tag
 * links. Every read shares the Select prefix and the Map reader, so the column order in Select
 * must match the indexes Map reads. FindByPhone loads every contact that has a phone and compares
 * digits in memory; CallData.Add uses it to attach calls to contacts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVBERA.CRM.Core;
using EVBERA.Core;

namespace EVBERA.Web.CRM.Classes
{
    public class Contact
    {
        public int ID { get; set; }
        public bool IsCompany { get; set; }
        public string Name { get; set; }
        public int? CompanyID { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public int? TypeID { get; set; }
        public string TypeTitle { get; set; }
        public int? StatusID { get; set; }
        public string StatusTitle { get; set; }
        public string Created { get; set; }
        public string CreatedBy { get; set; }
    }

    /// <summary>
    /// Contacts (persons and companies) and their tags.
    /// </summary>
    public static class ContactData
    {
        /// <summary>
        /// crm_contact is joined to itself under the alias co for the company name, and to
        /// crm_list_item twice (t and s) for the type and status titles. Each query appends its own
        /// WHERE after the trailing space.
        /// </summary>
        private const string Select =
            "SELECT c.id, c.is_company, c.name, c.company_id, co.name, c.email, c.phone, c.type_id, t.title, c.status_id, s.title, c.created, c.created_by " +
            "FROM crm_contact c LEFT JOIN crm_contact co ON co.id = c.company_id " +
            "LEFT JOIN crm_list_item t ON t.id = c.type_id LEFT JOIN crm_list_item s ON s.id = c.status_id ";

        /// <summary>
        /// Column 1 is read as a 64-bit flag where any nonzero value means a company. Nullable
        /// columns become null, while name, created and created_by are read directly and must not
        /// be NULL.
        /// </summary>
        private static Contact Map(IDataRecord r)
        {
            return new Contact
            {
                ID = r.GetInt32(0), IsCompany = r.GetInt64(1) != 0, Name = r.GetString(2),
                CompanyID = r.IsDBNull(3) ? (int?)null : r.GetInt32(3), CompanyName = r.IsDBNull(4) ? null : r.GetString(4),
                Email = r.IsDBNull(5) ? null : r.GetString(5), Phone = r.IsDBNull(6) ? null : r.GetString(6),
                TypeID = r.IsDBNull(7) ? (int?)null : r.GetInt32(7), TypeTitle = r.IsDBNull(8) ? null : r.GetString(8),
                StatusID = r.IsDBNull(9) ? (int?)null : r.GetInt32(9), StatusTitle = r.IsDBNull(10) ? null : r.GetString(10),
                Created = r.GetString(11), CreatedBy = r.GetString(12),
            };
        }

        /// <summary>The contacts by name; typeId 0 for every type, search empty for every name.</summary>
        public static List<Contact> GetList(int typeId, string search)
        {
            // Each filter value fills two placeholders. A null search becomes empty, which
            // switches the name test off. The search text is placed inside a LIKE pattern, so % or
            // _ typed in it act as wildcards.
            return Db.Query(Select + "WHERE (? = 0 OR c.type_id = ?) AND (? = '' OR c.name LIKE '%' || ? || '%') ORDER BY c.name",
                Map, typeId, typeId, search ?? "", search ?? "");
        }

        public static Contact Get(int id)
        {
            // Returns null when no row has the id.
            return Db.Query(Select + "WHERE c.id = ?", Map, id).FirstOrDefault();
        }

        public static List<Contact> GetPersons(int companyId)
        {
            return Db.Query(Select + "WHERE c.company_id = ? ORDER BY c.name", Map, companyId);
        }

        public static List<Contact> GetCompanies()
        {
            return Db.Query(Select + "WHERE c.is_company = 1 ORDER BY c.name", Map);
        }

        /// <summary>The contact whose phone has the same digits as the number, or null.</summary>
        public static Contact FindByPhone(string number)
        {
            // Formatting is ignored: "+1 (555) 010-2030" and "15550102030" both reduce to
            // 15550102030. A number with no digits returns null straight away, so it never matches
            // a contact whose phone also has no digits.
            var digits = Digits(number);
            if (digits.Length == 0) return null;
            // When several contacts have the same digits, the one with the lowest id wins because
            // of the ORDER BY.
            return Db.Query(Select + "WHERE c.phone IS NOT NULL AND c.phone <> '' ORDER BY c.id", Map)
                .FirstOrDefault(c => Digits(c.Phone) == digits);
        }

        private static string Digits(string number)
        {
            // null is treated as empty. char.IsDigit also accepts decimal digits of other scripts.
            return new string((number ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>Inserts (ID 0) or updates the contact; returns its id.</summary>
        public static int Save(Contact c)
        {
            // An ID of 0 means a new record: created is set to the current local time to the
            // minute, and created_by is taken from the object. An update leaves both of those
            // columns as they were.
            if (c.ID == 0)
                return (int)Db.Insert("INSERT INTO crm_contact (is_company, name, company_id, email, phone, type_id, status_id, created, created_by) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    c.IsCompany ? 1 : 0, c.Name, c.CompanyID, c.Email, c.Phone, c.TypeID, c.StatusID, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), c.CreatedBy);
            Db.Execute("UPDATE crm_contact SET is_company = ?, name = ?, company_id = ?, email = ?, phone = ?, type_id = ?, status_id = ? WHERE id = ?",
                c.IsCompany ? 1 : 0, c.Name, c.CompanyID, c.Email, c.Phone, c.TypeID, c.StatusID, c.ID);
            return c.ID;
        }

        public static void SetStatus(int id, int? statusId)
        {
            Db.Execute("UPDATE crm_contact SET status_id = ? WHERE id = ?", statusId, id);
        }

        /// <summary>Deletes the contact, its tags, tasks and custom field values (its deals and calls stay).</summary>
        public static void Delete(int id)
        {
            // Only values of fields described for contacts are removed, so a deal with the same id
            // keeps its own values. Tasks are matched by entity type in the same way.
            Db.Execute("DELETE FROM crm_field_value WHERE entity_id = ? AND field_id IN (SELECT id FROM crm_field_description WHERE entity_type = ?)", id, (int)EntityType.Contact);
            Db.Execute("DELETE FROM crm_task WHERE entity_type = ? AND entity_id = ?", (int)EntityType.Contact, id);
            Db.Execute("DELETE FROM crm_contact WHERE id = ?", id);
        }

        public static List<string> GetTags(int id)
        {
            return Db.Query("SELECT t.title FROM crm_contact_tag ct JOIN crm_tag t ON t.id = ct.tag_id WHERE ct.contact_id = ? ORDER BY t.title",
                r => r.GetString(0), id);
        }

        /// <summary>Gives the contact exactly these tags (new tag titles are created).</summary>
        public static void SetTags(int id, IEnumerable<string> tags)
        {
            // All of the contact's links are removed first, so an empty sequence leaves the
            // contact with no tags.
            Db.Execute("DELETE FROM crm_contact_tag WHERE contact_id = ?", id);
            foreach (var tag in tags) AddTag(id, tag);
        }

        public static void AddTag(int id, string tag)
        {
            // The tag row is created for contacts when needed, then the link is made by looking
            // the tag up by title. Where a uniqueness constraint exists on these tables, OR IGNORE
            // turns a repeated title or link into a no-op instead of an error.
            Db.Execute("INSERT OR IGNORE INTO crm_tag (entity_type, title) VALUES (?, ?)", (int)EntityType.Contact, tag);
            Db.Execute("INSERT OR IGNORE INTO crm_contact_tag (contact_id, tag_id) SELECT ?, id FROM crm_tag WHERE entity_type = ? AND title = ?",
                id, (int)EntityType.Contact, tag);
        }
    }
}
