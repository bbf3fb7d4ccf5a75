using EVBERA.Core;

namespace EVBERA.Web.Community.Product
{
    public static class CommunitySecurity
    {
        /// <summary>True for a signed-in user of role outsider.</summary>
        public static bool IsOutsider()
        {
            var user = CoreContext.CurrentUser;
            return user != null && user.IsOutsider;
        }
    }
}
