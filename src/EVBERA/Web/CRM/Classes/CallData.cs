/*
 * Reads and writes call records in crm_call. GetList joins each call to its contact's name and can
 * filter by one contact. Add first matches the number to a contact through
 * ContactData.FindByPhone, then inserts the call with the current local time as its date.
 */
using System;
using System.Collections.Generic;
using EVBERA.Core;

namespace EVBERA.Web.CRM.Classes
{
    public class Call
    {
        public int ID { get; set; }
        public string Number { get; set; }
        public int? ContactID { get; set; }
        public string ContactName { get; set; }
        public string Direction { get; set; }
        public string Date { get; set; }
        public int Duration { get; set; }
        public bool Answered { get; set; }
    }

    /// <summary>
    /// Calls reported by the telephony service.
    /// </summary>
    public static class CallData
    {
        /// <summary>The calls newest first; contactId 0 for every contact.</summary>
        public static List<Call> GetList(int contactId)
        {
            // contactId is passed twice, once for each placeholder, and with 0 the first test is
            // true so every call is returned. Sorting by id after the date puts calls stored in
            // the same second in newest-inserted-first order.
            return Db.Query(
                "SELECT k.id, k.number, k.contact_id, c.name, k.direction, k.call_date, k.duration, k.answered FROM crm_call k " +
                "LEFT JOIN crm_contact c ON c.id = k.contact_id WHERE (? = 0 OR k.contact_id = ?) ORDER BY k.call_date DESC, k.id DESC",
                r => new Call
                {
                    ID = r.GetInt32(0), Number = r.GetString(1), ContactID = r.IsDBNull(2) ? (int?)null : r.GetInt32(2),
                    ContactName = r.IsDBNull(3) ? null : r.GetString(3), Direction = r.GetString(4), Date = r.GetString(5),
                    Duration = r.GetInt32(6), Answered = r.GetInt64(7) != 0,
                }, contactId, contactId);
        }

        /// <summary>Stores a finished call, under the contact whose phone matches the number.</summary>
        public static int Add(string number, string direction, int duration, bool answered)
        {
            var contact = ContactData.FindByPhone(number);
            // The date is stored as text in the yyyy-MM-dd HH:mm:ss pattern, which sorts in time
            // order as a string. A number that matches no contact stores NULL in contact_id.
            return (int)Db.Insert("INSERT INTO crm_call (number, contact_id, direction, call_date, duration, answered) VALUES (?, ?, ?, ?, ?, ?)",
                number, contact == null ? (int?)null : contact.ID, direction, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), duration, answered ? 1 : 0);
        }
    }
}
