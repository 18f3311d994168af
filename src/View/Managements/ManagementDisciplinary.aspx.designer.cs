namespace studenthostel.View.Managements
{
    public partial class ManagementDisciplinary
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlPageSize;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.LinkButton lkbtAddNew;

        protected global::System.Web.UI.WebControls.Image ImageEdit;

        protected global::System.Web.UI.WebControls.LinkButton lkbtEditShow;

        protected global::System.Web.UI.WebControls.Image Image2;

        protected global::System.Web.UI.WebControls.LinkButton lbtDeletes;
    }
}
