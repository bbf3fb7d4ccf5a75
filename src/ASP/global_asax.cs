using System;
using System.Web;
using EVBERA.Core;

namespace ASP
{
    /// <summary>
    /// The portal's application class, mapped by the host as /global.asax.
    /// </summary>
    public class global_asax : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Db.EnsureCreated();
        }
    }
}
