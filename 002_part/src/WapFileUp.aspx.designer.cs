public partial class manage_WAP_WapFileUp {
    protected global::System.Web.UI.WebControls.HiddenField HdnCID;
    protected global::System.Web.UI.WebControls.HiddenField HdnType;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.FileUpload FupFile;
}
