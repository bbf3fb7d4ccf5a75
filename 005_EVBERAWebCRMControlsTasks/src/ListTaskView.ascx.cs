/*
 * Holds the settings of a task list user control: the contact and the entity type and ID it is
 * tied to, plus three display flags, each kept in a backing field with its own default.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.CRM.Core;

namespace EVBERA.Web.CRM.Controls.Tasks
{
    public partial class ListTaskView : BaseTasksControl
    {
        /// <summary>
        /// Defaults to true, so the filter selector shows unless a page turns it off; the other two
        /// flags start false.
        /// </summary>
        private bool _showTaskFilterSelector = true;
        private bool _showFilterAlways = false;
        private bool _showRelativeItem = false;

        public string ClientID { get; set; }

        public int ContactID { get; set; }

        public EntityType EntityType { get; set; }

        public int EntityID { get; set; }

        public bool ShowTaskFilterSelector
        {
            get { return _showTaskFilterSelector; }
            set { _showTaskFilterSelector = value; }
        }

        public bool ShowFilterAlways
        {
            get { return _showFilterAlways; }
            set { _showFilterAlways = value; }
        }

        public bool ShowRelativeItem
        {
            get { return _showRelativeItem; }
            set { _showRelativeItem = value; }
        }

    }
}
