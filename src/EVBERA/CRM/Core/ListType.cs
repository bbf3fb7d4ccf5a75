namespace EVBERA.CRM.Core
{
    /// <summary>
    /// The CRM's lists of items (crm_list_item.list_type).
    /// </summary>
    public enum ListType
    {
        ContactStatus = 1,
        ContactType = 2,
        TaskCategory = 3,
        HistoryCategory = 4
    }
}
