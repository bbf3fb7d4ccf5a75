namespace __ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    internal class FastObjectFactory_products_files_controls_desktop {

        private FastObjectFactory_products_files_controls_desktop() {
        }

        private static object Create_ASP_products_files_controls_desktop_desktop_ascx() {
            return new ASP.products_files_controls_desktop_desktop_ascx();
        }
    }
}
