/*
 * Creates the four blog page handlers for the add, default, edit and view pages through
 * parameterless static methods. Each method returns a new instance typed as object. The private
 * constructor keeps the class from being instantiated, so it is used only through these methods.
 */
namespace __ASP {
    
    
    /// <summary>
    /// FastObjectFactory 帮助器类。用于创建类型的新实例。
    /// </summary>
    internal class FastObjectFactory_products_community_modules_blogs {
        
        /// <summary>
        /// Private, so the class cannot be instantiated from outside.
        /// </summary>
        private FastObjectFactory_products_community_modules_blogs() {
        }
        
        /// <summary>
        /// 创建 ASP.products_community_modules_blogs_addblog_aspx 类型的对象的实例。
        /// </summary>
        private static object Create_ASP_products_community_modules_blogs_addblog_aspx() {
            // Each call builds a fresh page; the page's constructor sets its path and fills the
            // static dependency list on first use.
            return new ASP.products_community_modules_blogs_addblog_aspx();
        }
        
        /// <summary>
        /// 创建 ASP.products_community_modules_blogs_default_aspx 类型的对象的实例。
        /// </summary>
        private static object Create_ASP_products_community_modules_blogs_default_aspx() {
            return new ASP.products_community_modules_blogs_default_aspx();
        }
        
        /// <summary>
        /// 创建 ASP.products_community_modules_blogs_editblog_aspx 类型的对象的实例。
        /// </summary>
        private static object Create_ASP_products_community_modules_blogs_editblog_aspx() {
            return new ASP.products_community_modules_blogs_editblog_aspx();
        }
        
        /// <summary>
        /// 创建 ASP.products_community_modules_blogs_viewblog_aspx 类型的对象的实例。
        /// </summary>
        private static object Create_ASP_products_community_modules_blogs_viewblog_aspx() {
            return new ASP.products_community_modules_blogs_viewblog_aspx();
        }
    }
}
