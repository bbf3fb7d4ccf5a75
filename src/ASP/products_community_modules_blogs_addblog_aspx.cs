namespace ASP
{
    /// <summary>
    /// AddBlog.aspx: the post form of EditBlog.aspx with no post loaded.
    /// </summary>
    public class products_community_modules_blogs_addblog_aspx : products_community_modules_blogs_editblog_aspx {
        public products_community_modules_blogs_addblog_aspx() {
            AppRelativeVirtualPath = "~/Products/Community/Modules/Blogs/AddBlog.aspx";
        }
    }
}
