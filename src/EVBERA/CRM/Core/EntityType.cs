namespace EVBERA.CRM.Core
{
    /// <summary>
    /// The kinds of CRM record that tasks, tags and custom fields belong to (stored as numbers).
    /// </summary>
    public enum EntityType
    {
        Any = 0,
        Contact = 1,
        Deal = 2
    }
}
