using System.Collections.Generic;
using EVBERA.CRM.Core;
using EVBERA.Core;

namespace EVBERA.Web.CRM.Classes
{
    /// <summary>
    /// The items of the CRM's lists and the deal milestones, as id/title pairs in their order.
    /// </summary>
    public static class ListData
    {
        public static List<KeyValuePair<string, string>> GetItems(ListType listType)
        {
            return Db.Query("SELECT id, title FROM crm_list_item WHERE list_type = ? ORDER BY sort_order, id",
                r => new KeyValuePair<string, string>(r.GetInt64(0).ToString(), r.GetString(1)), (int)listType);
        }

        public static List<KeyValuePair<string, string>> GetMilestones()
        {
            return Db.Query("SELECT id, title FROM crm_deal_milestone ORDER BY sort_order, id",
                r => new KeyValuePair<string, string>(r.GetInt64(0).ToString(), r.GetString(1)));
        }
    }
}
