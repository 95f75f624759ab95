/*
 * Creates a new channel node, or edits an existing one, under a parent channel and gives a manager
 * rights to it. Page_Load builds the parent dropdown from the logged-in admin's ManageNode list
 * and fills the template list and the admin dropdown. When the query string carries ID, it also
 * preloads that node and switches to edit mode. btnNext1_Click stores the chosen template row
 * index in ViewState["Tid"] and shows the second view. btnNext2_Click validates the form, builds
 * the node and its config XML, then either adds the node and creates its folder tree, or updates
 * it and moves its folder when the parent changed; Admin() then grants the node ID held in
 * ViewState["NodeID"].
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;


public partial class ManageSite_Config_AddSite : System.Web.UI.Page
{
    /// <summary>
    /// Shared admin logic, used for the multi-login check and for reading the logged-in admin's
    /// ManageNode, RoleList and AdminType.
    /// </summary>
    B_Admin babll = new B_Admin();
    B_Node bnbll = new B_Node();
    B_Model bmbll = new B_Model();
    /// <summary>
    /// Starts as the add caption; Page_Load switches it to the edit caption when the query string
    /// carries ID.
    /// </summary>
    protected string type = "添加";
    B_ModelField cc = new B_ModelField();
    B_Label blbll = new B_Label();
    protected int themeID;

    protected void Page_Load(object sender, EventArgs e)
    {
        babll.CheckMulitLogin();
        // Setup runs only on the first request; later postbacks depend on control state and on the
        // NodeID and Tid entries kept in ViewState.
        if (!IsPostBack)
        {
            themeID = 0;

            string VirPath = "/Template";
            // Physical site root with "/Template/" appended; Bind lists the entries of this folder
            // as selectable templates.
            string AbsPath = Server.MapPath("/") + VirPath + "/";

            Bind(AbsPath);

            // The edit branch of btnNext2_Click reads the node ID from here; in add mode it is
            // null until AddNode's new ID replaces it.
            ViewState["NodeID"] = Request.QueryString["ID"];

            string Role = babll.GetAdminLogin().ManageNode;

            // ManageNode is a comma-separated list of node IDs, so "3,7" yields the entries "3"
            // and "7".
            string[] NodeRole = Role.Split(',');//管理角色的权限
            //绑定
            DataTable dt = new DataTable();
            // dt collects the distinct nodes offered in ddlSite, each with its ID and display
            // name.
            dt.Columns.Add(new DataColumn("NodeID", System.Type.GetType("System.Int32")));
            dt.Columns.Add(new DataColumn("NodeName", System.Type.GetType("System.String")));
            for (int i = 0; i < NodeRole.Length; i++)
            {
                // Each role entry gets its own empty copy of dt's schema, so the entry's rows are
                // gathered separately before they are merged into dt.
                DataTable dtemp = dt.Clone();
                // An entry is used when the admin's RoleList is exactly "1" or when the entry
                // converts to a positive number; otherwise, for example with the single empty
                // entry that an empty ManageNode produces, it is skipped.
                if (babll.GetAdminLogin().RoleList == "1" || DataConverter.CLng(NodeRole[i]) > 0)
                {
                    EvreTix.Model.M_Node nmInfo = bnbll.GetNode(DataConverter.CLng(NodeRole[i]));
                    DataRow dr = dtemp.NewRow();
                    dr["NodeID"] = nmInfo.NodeID;
                    // The "┗" prefix marks the row for the listed entry itself, as distinct from
                    // the rows GetSiteList adds after it.
                    dr["NodeName"] = "┗" + nmInfo.NodeName;
                    dtemp.Rows.Add(dr);
                    // GetSiteList receives dtemp after the entry's own row, and the loop below
                    // merges every row dtemp then holds.
                    bnbll.GetSiteList(DataConverter.CLng(NodeRole[i]), dtemp);

                    for (int j = 0; j < dtemp.Rows.Count; j++)
                    {
                        // Rows whose NodeID converts to 0 are never offered as parents.
                        if (DataConverter.CLng(dtemp.Rows[j]["NodeID"]) != 0)
                        {
                            bool isadd = true;
                            // Linear scan keeps dt free of duplicates: with ManageNode "3,3", node
                            // 3 is imported only once, at its first position.
                            for (int n = 0; n < dt.Rows.Count; n++)
                            {
                                if (dtemp.Rows[j]["NodeID"].Equals(dt.Rows[n]["NodeID"]))
                                {
                                    isadd = false;
                                }
                            }
                            if (isadd)
                            {
                                dt.ImportRow(dtemp.Rows[j]);
                            }
                        }
                    }
                }
            }

            // Admins whose AdminType is not 2 also get a top-level option with value 0, which
            // means the new channel has no parent.
            if (dt.Rows.Count > 0)
            {
                this.ddlSite.DataSource = dt;
                this.ddlSite.DataBind();
                if (babll.GetAdminLogin().AdminType != 2)
                {
                    this.ddlSite.Items.Insert(0, new ListItem("无上一级频道", "0"));
                }
            }
            else
            {
                this.ddlSite.Items.Clear();
                if (babll.GetAdminLogin().AdminType != 2)
                {
                    this.ddlSite.Items.Add(new ListItem("无上一级频道", "0"));
                }
                else
                {
                    // The value -1 is the sentinel that makes btnNext2_Click do nothing at all.
                    this.ddlSite.Items.Add(new ListItem("不可建立频道", "-1"));
                }
            }


            DataTable AdminList = babll.GetAdminList();
            // Only admins with AdminType 2 are offered; the placeholder with value 0 is inserted
            // last so it ends up first, and rblType "2" rejects it.
            DataRow[] drs = AdminList.Select(" AdminType=2");
            for (int i = 0; i < drs.Length; i++)
            {
                this.ddlAdminList.Items.Add(new ListItem(drs[i]["AdminName"].ToString(), drs[i]["AdminID"].ToString()));
            }
            this.ddlAdminList.Items.Insert(0, new ListItem("请选择管理员", "0"));
            MultiView1.ActiveViewIndex = 0;
            // Edit mode preloads the stored node, locks the folder name, forces the "choose admin"
            // option and jumps straight to the second view.
            if (Request.QueryString["ID"] != null)
            {
                type = "修改";
                this.btnNext2.Text = "修 改";
                EvreTix.Model.M_Node nmInfo = bnbll.GetNode(DataConverter.CLng(Request.QueryString["ID"].ToString()));
                this.ddlSite.SelectedValue = nmInfo.ParentID.ToString();
                this.txtFileName.Text = nmInfo.NodeDir;
                this.txtFileName.Enabled = false;
                this.txtSite.Text = nmInfo.NodeName;
                this.rblType.SelectedValue = "2";
                MultiView1.ActiveViewIndex = 1;
            }

            // Called directly so the admin panels' visibility matches rblType on first render; the
            // handler ignores sender and e.
            rblType_SelectedIndexChanged(null, null);

            if (Request.QueryString["page"] != null)
            {
                // A page parameter overrides the view chosen above; for example page=1&tid=2 opens
                // the form with template row 2 stored as Tid.
                MultiView1.ActiveViewIndex = DataConverter.CLng(Request.QueryString["page"] + "");
                if (Request.QueryString["tid"] != null)
                {
                    ViewState["Tid"] = Request.QueryString["tid"];
                }
            }
        }
    }

    protected void btnNext2_Click(object sender, EventArgs e)
    {
        // Any other parent value, including 0, continues.
        if (this.ddlSite.SelectedValue != "-1")
        {
            EvreTix.Model.M_AdminInfo adminInfo = babll.GetAdminLogin();

            // error stays true while the input is valid; each failed check shows an alert and sets
            // it to false, so several alerts can be queued together.
            bool error = true;
            // Option "1" creates a new admin: name and password are both required, the name must
            // be unused in the admin and user tables, and the trimmed password needs at least 6
            // characters, so "abc12" is rejected.
            if (this.rblType.SelectedValue == "1")
            {
                if (!String.IsNullOrEmpty(this.txtName.Text) && !String.IsNullOrEmpty(this.txtPwd.Text))
                {
                    if (!Manager_Validator())
                    {
                        function.JsAlert("管理员名或前台用户名重复！");
                        error = false;
                    }
                }
                else
                {
                    function.JsAlert("管理员名和密码不能为空！请输入！");
                    error = false;
                }
                if (string.IsNullOrEmpty(this.txtPwd.Text.Trim()))
                {
                    function.JsAlert("密码不能为空");
                    error = false;
                }
                else
                {
                    string pwd = this.txtPwd.Text.Trim();
                    if (pwd.Length < 6)
                    {
                        function.JsAlert("密码长度不能少于6位");
                        error = false;
                    }

                }

            }
            if (this.rblType.SelectedValue == "2" && this.ddlAdminList.SelectedValue == "0")
            {
                function.JsAlert("请选择管理员");
                error = false;
            }

            // Add mode only, and the check looks for /Site/<folder name> at the top level of the
            // site folder.
            if (Request.QueryString["ID"] == null && System.IO.Directory.Exists(Server.MapPath("/Site/" + this.txtFileName.Text)))
            {
                function.JsAlert("文件夹已存在！请重新输入存放文件夹名！");
                error = false;
            }
            // A duplicate channel name under the same parent ends the handler at once, skipping
            // all later steps.
            if (Request.QueryString["ID"] == null && bnbll.CheckSiteName(this.txtSite.Text, this.ddlSite.SelectedValue))
            {
                function.JsAlert("频道名称已经存在！请重新输入频道名！");
                error = false;
                return;
            }

            if (error)
            {
                EvreTix.Model.M_Node nodeInfo = new EvreTix.Model.M_Node();
                nodeInfo.NodeName = this.txtSite.Text;
                nodeInfo.NodeDir = this.txtFileName.Text;
                nodeInfo.NodeBySite = 5;
                nodeInfo.NodeType = 5;
                nodeInfo.Tips = "";
                nodeInfo.NodeUrl = "";
                nodeInfo.NodeListUrl = "";
                nodeInfo.NodePic = "";
                nodeInfo.Description = "";
                nodeInfo.Meta_Keywords = "";
                nodeInfo.Meta_Description = "";
                nodeInfo.ListTemplateFile = "";
                nodeInfo.IndexTemplate = "";
                nodeInfo.LastinfoTemplate = "";
                nodeInfo.HotinfoTemplate = "";
                nodeInfo.ProposeTemplate = "";
                nodeInfo.ContentModel = "";
                nodeInfo.Custom = "";
                nodeInfo.OpenTypeTrue = "";
                nodeInfo.ItemOpenTypeTrue = "";
                nodeInfo.AuditNodeList = "";
                nodeInfo.ParentID = DataConverter.CLng(ddlSite.SelectedValue);
                // The new node's depth is derived from the selected parent.
                nodeInfo.Depth = bnbll.GetDepth(DataConverter.CLng(ddlSite.SelectedValue));

                // DirPath is the parent's folder path from GetDir; a trailing backslash is removed
                // so that "\\a\\" becomes "\\a" and the segments appended later do not double the
                // separator.
                string DirPath = bnbll.GetDir(nodeInfo.ParentID, "");
                if (DirPath.EndsWith("\\")) { DirPath = DirPath.Substring(0, DirPath.Length - 1); }
                string dir = Server.MapPath("/Site/" + DirPath);
                // Rejects folder names that resolve outside the parent folder, such as "..\\x"; an
                // empty name resolves to the parent folder itself and is accepted.
                if (!IsInsideFolder(dir, nodeInfo.NodeDir))
                {
                    function.JsAlert("存放文件夹名无效！请重新输入存放文件夹名！");
                    return;
                }

                //修改频道配置文件数据
                XmlDocument doc = new XmlDocument();
                // Site.config is used only as a starting point: it is changed in memory and never
                // saved, and the result is stored on the node as SiteConfige.
                doc.Load(Server.MapPath("/Config/Site.config"));
                XmlNodeList nodelist = doc.SelectSingleNode("SiteConfig").ChildNodes;
                foreach (XmlNode xn in nodelist)
                {
                    XmlElement xe = (XmlElement)xn;
                    switch (xe.Name)
                    {
                        case "SiteInfo":
                            UpXml(xe, "SiteName", this.txtSite.Text);
                            UpXml(xe, "SiteTitle", this.txtSite.Text);
                            // SiteUrl becomes the value function.GetXmlNode returns for SiteUrl,
                            // followed by the channel path with "//" collapsed; with DirPath ""
                            // and NodeDir "bj" the appended part is "/Site/bj".
                            UpXml(xe, "SiteUrl", function.GetXmlNode(nodelist, "SiteUrl") + ("/Site" + DirPath + "/" + nodeInfo.NodeDir).Replace("//", "/"));
                            break;
                        case "WaterMarkConfig":
                            UpXml(xe, "Text", this.txtSite.Text);
                            break;
                        case "SiteOption":
                            // Turns a physical path into a root-relative one: with root
                            // "D:\\web\\" and dir "D:\\web\\Site", "D:\\web\\Site/bj/Template"
                            // becomes "D:\\web\\Site\\bj\\Template", then "\\Site\\bj\\Template".
                            UpXml(xe, "TemplateDir", (dir + "/" + nodeInfo.NodeDir + "/Template").Replace("/", "\\").Replace(Server.MapPath("/"), "\\").Replace("\\\\", "\\"));
                            UpXml(xe, "UploadDir", (dir + "/" + nodeInfo.NodeDir + "/UserUpload").Replace("/", "\\").Replace(Server.MapPath("/"), "\\").Replace("\\\\", "\\"));
                            UpXml(xe, "JS", (dir + "/" + nodeInfo.NodeDir + "/JS").Replace("/", "\\").Replace(Server.MapPath("/"), "\\").Replace("\\\\", "\\"));
                            UpXml(xe, "StylePath", (dir + "/" + nodeInfo.NodeDir + "/Skin").Replace("/", "\\").Replace(Server.MapPath("/"), "\\").Replace("\\\\", "\\"));
                            UpXml(xe, "ManageDir", "/ManageSite");
                            break;
                    }

                }
                //修改水印配置文件数据
                XmlDocument doc1 = new XmlDocument();
                // The WaterConfig section from the watermark config is copied into the channel
                // config.
                doc1.Load(Server.MapPath("/Config/WaterConfig.config"));

                XmlElement root = doc.DocumentElement;
                XmlNode WaterConfig = doc1.SelectSingleNode("WaterModuleConfig").SelectSingleNode("WaterConfig");

                // ImportNode makes a deep copy owned by doc, which is required before a node from
                // doc1 can be appended to doc.
                XmlNode nodeWaterConfig = doc.ImportNode(WaterConfig, true);
                root.AppendChild(nodeWaterConfig);
                nodeInfo.SiteConfige = root.OuterXml;
                //根据频道信息，修改配置文件
                if (Request.QueryString["ID"] == null)
                {
                    // AddNode returns the new ID; when that is not positive, no folders are
                    // created and no message is shown.
                    ViewState["NodeID"] = bnbll.AddNode(nodeInfo);
                    if (DataConverter.CLng(ViewState["NodeID"]) > 0)
                    {
                        // Builds the channel's folder tree under the parent folder, with Template,
                        // Skin, JS and UserUpload subfolders and its own web.config.
                        FileSystemObject.IsExistCategoryDirAndCreate(dir, HttpContext.Current);
                        FileSystemObject.Create(dir + "/" + nodeInfo.NodeDir, FsoMethod.Folder);
                        FileSystemObject.Create(dir + "/" + nodeInfo.NodeDir + "/Template", FsoMethod.Folder);
                        FileSystemObject.Create(dir + "/" + nodeInfo.NodeDir + "/Skin", FsoMethod.Folder);
                        FileSystemObject.Create(dir + "/" + nodeInfo.NodeDir + "/JS", FsoMethod.Folder);
                        FileSystemObject.Create(dir + "/" + nodeInfo.NodeDir + "/UserUpload", FsoMethod.Folder);
                        FileSystemObject.Create(dir + "/" + nodeInfo.NodeDir + "/web.config", FsoMethod.File);
                        // The web.config carries the new node ID as an appSetting; for ID 12 it
                        // contains key "NodeID" with value "12".
                        string configStr = @"<?xml version=""1.0"" encoding=""utf-8""?><configuration><appSettings><add key=""NodeID"" value=""" + ViewState["NodeID"] + @"""/></appSettings></configuration>";
                        FileSystemObject.WriteFile(dir + "/" + nodeInfo.NodeDir + "/web.config", configStr);
                        // Tid is used as a row index into a listing rebuilt exactly as Bind builds
                        // it, so both listings must filter and order entries the same way; Tid 0
                        // copies the first entry other than SiteTemplate.
                        if (ViewState["Tid"] != null)
                        {
                            string VirPath = "/Template";
                            string AbsPath = Server.MapPath(VirPath);
                            DataTable dt_base = FileSystemObject.GetDirectoryInfos(AbsPath, FsoMethod.FileFolder);
                            DataTable dt = dt_base.Clone();
                            DataRow[] drs = dt_base.Select(" Name<>'SiteTemplate' ");
                            for (int i = 0; i < drs.Length; i++)
                            {
                                dt.ImportRow(drs[i]);
                            }
                            int ID = DataConverter.CLng(ViewState["Tid"]);
                            DataTable dt1 = FileSystemObject.GetDirectoryInfos(AbsPath + "/" + dt.Rows[ID]["name"], FsoMethod.FileFolder);
                            for (int i = 0; i < dt1.Rows.Count; i++)
                            {
                                // Type "2" entries are copied as files and type "1" entries as
                                // whole folders, all into the new Template folder.
                                if (dt1.Rows[i]["type"].ToString() == "2")
                                {
                                    FileSystemObject.CopyFile(AbsPath + "/" + dt.Rows[ID]["name"] + "/" + dt1.Rows[i]["name"].ToString(), dir + "/" + nodeInfo.NodeDir + "/Template/" + dt1.Rows[i]["name"].ToString());
                                }
                                if (dt1.Rows[i]["type"].ToString() == "1")
                                {
                                    FileSystemObject.CopyDirectory(AbsPath + "/" + dt.Rows[ID]["name"] + "/" + dt1.Rows[i]["name"].ToString(), dir + "/" + nodeInfo.NodeDir + "/Template/" + dt1.Rows[i]["name"].ToString());
                                }
                            }
                        }
                        // Each new channel gets its own copies of these five pages from
                        // /Site/source.
                        FileSystemObject.CopyFile(Server.MapPath("/Site/source/ColumnList.aspx"), dir + "/" + nodeInfo.NodeDir + "/ColumnList.aspx");
                        FileSystemObject.CopyFile(Server.MapPath("/Site/source/Content.aspx"), dir + "/" + nodeInfo.NodeDir + "/Content.aspx");
                        FileSystemObject.CopyFile(Server.MapPath("/Site/source/CounterLink.aspx"), dir + "/" + nodeInfo.NodeDir + "/CounterLink.aspx");
                        FileSystemObject.CopyFile(Server.MapPath("/Site/source/Default.aspx"), dir + "/" + nodeInfo.NodeDir + "/Default.aspx");
                        FileSystemObject.CopyFile(Server.MapPath("/Site/source/NodePage.aspx"), dir + "/" + nodeInfo.NodeDir + "/NodePage.aspx");
                        // Rights are granted before the success script, which alerts and then
                        // navigates to the list page.
                        Admin();
                        Response.Write("<script>alert('频道添加成功！');location.href='SiteManageList.aspx'</script>");
                    }
                }
                else
                {
                    // In edit mode the node ID comes from the ID query value that Page_Load saved.
                    nodeInfo.NodeID = DataConverter.CLng(ViewState["NodeID"]);

                    #region 去除原来管理员的产品线管理权限
                    string admincol = " * ";
                    // Matches AdminType 2 admins whose list contains the ID in the middle, at the
                    // start, at the end, or alone; ID 7 matches "7", "7,9", "3,7" and "3,7,9" but
                    // not "17".
                    string adminwhere = " AdminType=2 and (ManageNode like '%," + nodeInfo.NodeID + ",%' or ManageNode like '" + nodeInfo.NodeID + ",%' or ManageNode like '%," + nodeInfo.NodeID + "' or ManageNode='" + nodeInfo.NodeID + "')";
                    DataTable dt = B_Admin.GetAdminSelect(admincol, adminwhere, "");
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            EvreTix.Model.M_AdminInfo admininfo = B_Admin.GetAdminByAdminId(DataConverter.CLng(dt.Rows[i]["AdminID"] + ""));
                            if (!string.IsNullOrEmpty(admininfo.ManageNode))
                            {
                                // Rebuilds the list from every entry except this node's ID,
                                // passing each kept entry to StringHelper.AppendString.
                                string[] arr = admininfo.ManageNode.Split(',');
                                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                                for (int j = 0; j < arr.Length; j++)
                                {
                                    if (arr[j] != ViewState["NodeID"] + "")
                                    {
                                        StringHelper.AppendString(builder, arr[j]);
                                    }
                                }
                                admininfo.ManageNode = builder.ToString();
                            }
                            // Every matched admin is written back, including those whose
                            // ManageNode was empty.
                            B_Admin.Update(admininfo);
                        }
                    }
                    #endregion

                    //无论修改城市的上级，还是管理员不变，都会让当前管理员获得下面的城市
                    Admin();

                    //父频道变化，则移动与之相关的文件夹
                    EvreTix.Model.M_Node oldnodeInfo = bnbll.GetNode(nodeInfo.NodeID);
                    if (oldnodeInfo.ParentID != nodeInfo.ParentID)
                    {
                        dir = "";
                        string Opath = "";
                        if (nodeInfo.ParentID == 0)
                        {
                            Opath = Server.MapPath("/Site" + bnbll.GetDir(oldnodeInfo.ParentID, "") + "/" + oldnodeInfo.NodeDir);
                            dir = Server.MapPath("/Site" + bnbll.GetDir(nodeInfo.ParentID, "") + "/" + nodeInfo.NodeDir);
                        }
                        else
                        {
                            Opath = Server.MapPath("/Site" + bnbll.GetDir(oldnodeInfo.ParentID, "") + "/" + oldnodeInfo.NodeDir);
                            dir = Server.MapPath("/Site" + bnbll.GetDir(nodeInfo.ParentID, "") + "/" + nodeInfo.NodeDir);
                        }
                        // The folder is moved only if the old one exists, and the new parent
                        // folder is created first when it is missing; NodeDir comes from the
                        // disabled folder textbox, so only the parent part of the path changes.
                        if (FileSystemObject.IsExist(Opath, FsoMethod.Folder))
                        {
                            if (!FileSystemObject.IsExist(Server.MapPath("/Site" + bnbll.GetDir(nodeInfo.ParentID, "")), FsoMethod.Folder))
                            {
                                FileSystemObject.Create(Server.MapPath("/Site" + bnbll.GetDir(nodeInfo.ParentID, "")), FsoMethod.Folder);
                            }
                            FileSystemObject.Move(Opath, dir, FsoMethod.Folder);
                        }
                    }
                    // The node record is updated after any folder move.
                    bnbll.UpdateNode(nodeInfo);
                    Response.Write("<script>alert('频道修改成功！');location.href='SiteManageList.aspx?nid=" + function.GetSiteID + "'</script>");
                }
            }
        }
    }

    /// <summary>
    /// 判断管理员名和用户名是否重复
    /// </summary>
    protected bool Manager_Validator()
    {
        // Returns true only when the name is found neither by B_Admin.IsExist nor by
        // B_User.IsExit; either match gives false.
        String ManagerName = this.txtName.Text;
        bool Flag = false;
        B_User bll = new B_User();
        if (B_Admin.IsExist(ManagerName))
        {
            //系统管理员中存在相同的管理员名
            Flag = false;
        }
        else if (bll.IsExit(ManagerName))
        {
            //用户表中存在相同的管理员名
            Flag = false;
        }
        else
        {
            Flag = true;
        }
        return Flag;
    }

    /// <summary>
    /// Grants ViewState["NodeID"] according to rblType: "0" adds it to the logged-in admin, "1"
    /// creates a new admin that manages only this node, and "2" adds it to the admin chosen in
    /// ddlAdminList.
    /// </summary>
    private void Admin()
    {
        //没有选择管理员只允许管理城市的时候
        if (this.rblType.SelectedValue == "0")
        {
            EvreTix.Model.M_AdminInfo admininfo = babll.GetAdminLogin();
            //如果为空则直接添加，否则加“，”逗号
            if (!String.IsNullOrEmpty(admininfo.ManageNode))
            {
                admininfo.ManageNode += "," + ViewState["NodeID"];
            }
            else
            {
                admininfo.ManageNode = ViewState["NodeID"] + "";
            }
            B_Admin.Update(admininfo);
        }

        //新建管理员，设定权限
        if (this.rblType.SelectedValue == "1")
        {
            EvreTix.Model.M_AdminInfo adminInfo = new EvreTix.Model.M_AdminInfo();
            adminInfo.AdminName = this.txtName.Text;
            // pwd holds an error message here, not the password; it stays empty when the password
            // passes both checks.
            string pwd = "";
            if (string.IsNullOrEmpty(this.txtPwd.Text.Trim()))
            {
                pwd = "密码不能为空";
            }
            else
            {
                string password = this.txtPwd.Text.Trim();
                if (password.Length < 6)
                {
                    pwd = "密码长度不能少于6位";
                }

            }
            if (!string.IsNullOrEmpty(pwd))
            {
                function.WriteErrMsg(pwd);
            }

            // Stores StringHelper.MD5 of the untrimmed text, while the length checks above use the
            // trimmed text.
            adminInfo.AdminPassword = StringHelper.MD5(this.txtPwd.Text);
            adminInfo.UserName = this.txtName.Text;
            adminInfo.AdminType = 2;
            //如果为空则直接添加，否则加“，”逗号
            if (!String.IsNullOrEmpty(adminInfo.ManageNode))
            {
                adminInfo.ManageNode = "," + ViewState["NodeID"];
            }
            else
            {
                adminInfo.ManageNode = ViewState["NodeID"] + "";
            }
            // The new admin is AdminType 2 with RoleList "2", which puts them in the ddlAdminList
            // filter on later visits.
            adminInfo.RoleList = "2";
            adminInfo.NodeRole = 0;
            adminInfo.DefaultStart = 99;
            adminInfo.EnableMultiLogin = false;
            adminInfo.EnableModifyPassword = true;
            adminInfo.IsLock = false;
            adminInfo.LastLoginIP = "";
            adminInfo.LastLoginTime = DateTime.Now;
            adminInfo.LastLogoutTime = DateTime.Now;
            adminInfo.LastModifyPasswordTime = DateTime.Now;
            adminInfo.LoginTimes = 0;
            adminInfo.RandNumber = "";
            adminInfo.Theme = "";
            // Records the logged-in admin as the creator.
            adminInfo.AddUserID = babll.GetAdminLogin().AdminId;
            B_Admin.Add(adminInfo);
        }

        //选择管理员，设定管理城市权限
        if (this.rblType.SelectedValue == "2")
        {
            // The selected value is an AdminID from the AdminType 2 list built in Page_Load.
            EvreTix.Model.M_AdminInfo adminInfo = B_Admin.GetAdminByAdminId(DataConverter.CLng(ddlAdminList.SelectedValue));
            if (!String.IsNullOrEmpty(adminInfo.ManageNode))
            {
                adminInfo.ManageNode += "," + ViewState["NodeID"];
            }
            else
            {
                adminInfo.ManageNode = ViewState["NodeID"] + "";
            }
            B_Admin.Update(adminInfo);
        }
    }

    private bool IsInsideFolder(string baseDir, string subDir)
    {
        // Both paths are normalised with GetFullPath and stripped of trailing separators before
        // comparison, so ".." segments are resolved first.
        string basePath = System.IO.Path.GetFullPath(baseDir).TrimEnd('\\', '/');
        string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath + "\\", subDir ?? "")).TrimEnd('\\', '/');
        // Equal paths, or paths that start with base plus a separator, count as inside; with base
        // "D:\\w\\Site", "bj" gives true, "..\\Site2" gives "D:\\w\\Site2" and false, and a rooted
        // subDir replaces the base in Combine and fails too.
        return fullPath.Equals(basePath, StringComparison.OrdinalIgnoreCase)
            || fullPath.StartsWith(basePath + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
    }

    private void UpXml(XmlElement xe, string NodeName, string NodeValue)
    {

        // Depth-first search: a match on the current level is set and ends that level's loop,
        // while children with more than one child node are searched recursively, so matches at
        // several depths can all be set.
        XmlNodeList childlist = xe.ChildNodes;
        foreach (XmlNode xn in childlist)
        {
            XmlElement xele = (XmlElement)xn;

            if (xele.Name == NodeName)
            {
                xele.InnerText = NodeValue;
                break;
            }
            if (xele.ChildNodes.Count > 1)
            {
                UpXml(xele, NodeName, NodeValue);
            }
        }
    }

    #region 获得汉字的拼音首字母、并生成特定表名


    /// <summary>
    /// 获得汉字的拼音首字母
    /// </summary>
    public string GetChineseFirstChar(string chineseStr)
    {
        // Each character is converted separately by GetpyChar and the results are joined in order.
        System.Text.StringBuilder str = new System.Text.StringBuilder();

        foreach (char ch in chineseStr)
        {
            String c = ch.ToString();
            str.Append(GetpyChar(c));
        }
        return str.ToString();
    }

    /// <summary>
    /// 获取字母
    /// </summary>
    public string GetpyChar(string cn)
    {
        // The character is encoded with Encoding.Default, the system's ANSI code page, so results
        // depend on the machine; single-byte characters are returned unchanged.
        byte[] array = System.Text.Encoding.Default.GetBytes(cn);
        if (array.Length > 1)
        {
            int i = (short)(array[0]);
            int j = (short)(array[1]);
            // The first two bytes combine into one number: k = first * 256 + second.
            long k = ((long)i << 8) + (long)j;
            int[] chartable = {
                45217,45253,45761,46318,46826,47010,47297,47614,48119,48119,49062,49324,49896,50371,50614,50622,50906,51387,51446,52218,  
                52698,52698,52698,52980,53689,54481
            };//数字对应的字母表

            // Finds the index i2 with chartable[i2] <= k < the next entry (55290 after the last),
            // then returns the letter 65 + i2, so k equal to chartable[0] gives "A"; equal
            // neighbouring entries make empty ranges, so those letters are never returned, and k
            // outside every range returns the input.
            for (int i2 = 0; i2 < 26; i2++)
            {
                int end = 55290;
                if (i2 != 25)
                {
                    end = chartable[i2 + 1];
                }
                if ((chartable[i2] <= k) && (k < end))
                {
                    return System.Text.Encoding.Default.GetString(new byte[] { (byte)(65 + i2) });
                }
            }
            return cn;
        }
        else
        {
            return cn;
        }
    }

    /// <summary>
    /// 生成不存在的表名
    /// </summary>
    private string GetTable(string tablename)
    {
        // Recursively finds an unused table name: when the name exists, a fourth
        // underscore-separated part is incremented, or "_1" is appended; "a_b_c" becomes
        // "a_b_c_1", then "a_b_c_2". The name needs at least three parts, and parts after the
        // fourth are dropped.
        B_Data dll = new B_Data();
        string abc = "";
        if (dll.CheckTable(tablename))
        {
            string[] abcd;
            abcd = tablename.Split('_');
            if (abcd.Length > 3)
            {
                int a = DataConverter.CLng(abcd[3]);
                a++;
                abc = abcd[0] + "_" + abcd[1] + "_" + abcd[2] + "_" + a;
                abc = GetTable(abc);
            }
            else
            {
                abc = GetTable(abcd[0] + "_" + abcd[1] + "_" + abcd[2] + "_1");
            }
        }
        else
        {
            abc = tablename;
        }
        return abc;
    }

    #endregion

    protected void rblType_SelectedIndexChanged(object sender, EventArgs e)
    {
        B_Role brbll = new B_Role();
        // Value "0" hides both panels, "1" shows only the new-admin panel and "2" shows only the
        // choose-admin panel.
        if (this.rblType.SelectedValue == "0")
        {
            this.addAdmin.Visible = false;
            this.ChooseAdmin.Visible = false;
        }
        if (this.rblType.SelectedValue == "1")
        {
            this.addAdmin.Visible = true;
            this.ChooseAdmin.Visible = false;
        }
        if (this.rblType.SelectedValue == "2")
        {
            this.addAdmin.Visible = false;
            this.ChooseAdmin.Visible = true;
        }
    }

    protected string GetSize(string size)
    {
        // Converts a byte count given as text into a display size via
        // FileSystemObject.ConvertSizeToShow.
        return FileSystemObject.ConvertSizeToShow(DataConverter.CLng(size));
    }

    private void Bind(string AbsPath)
    {
        // Lists every entry of AbsPath except SiteTemplate; the row order here fixes the indexes
        // that Tid later refers to.
        DataTable dt_base = FileSystemObject.GetDirectoryInfos(AbsPath, FsoMethod.FileFolder);
        DataTable dt = dt_base.Clone();
        DataRow[] drs = dt_base.Select(" Name<>'SiteTemplate' ");
        for (int i = 0; i < drs.Length; i++)
        {
            dt.ImportRow(drs[i]);
        }
        repFile.DataSource = dt;
        repFile.DataBind();
        // Page.DataBind re-evaluates every data-binding expression on the page, not only those in
        // repFile.
        this.Page.DataBind();
    }
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The first option rebinds and shows the template table; any other option hides it.
        if (RadioButtonList1.SelectedIndex == 0)
        {
            string VirPath = "/Template";
            string AbsPath = Server.MapPath(VirPath) + "/";
            Bind(AbsPath);
            tableFile.Visible = true;
        }
        else
        {
            tableFile.Visible = false;
        }
    }
    protected void btnNext1_Click(object sender, EventArgs e)
    {
        // Option "1" needs a posted selectRad value, which is stored as Tid for btnNext2_Click to
        // use as a row index into the template listing; the other option moves on without a
        // template.
        if (RadioButtonList1.SelectedValue == "1")
        {
            string a = Request.Form["selectRad"] + "";
            if (!string.IsNullOrEmpty(a))
            {
                ViewState["Tid"] = a;
                MultiView1.ActiveViewIndex = 1;
            }
            else
            {
                function.JsAlert("请选择频道模板！");
            }
        }
        else
        {
            MultiView1.ActiveViewIndex = 1;
        }
    }
    protected void txtFileName_TextChanged(object sender, EventArgs e)
    {
        // Only shows a warning; btnNext2_Click repeats the same folder check before adding.
        if (FileSystemObject.IsExist(Server.MapPath("/Site/" + this.txtFileName.Text), FsoMethod.Folder))
        {
            Label1.Text = "文件夹已存在！请重新输入存放文件夹名！";
        }
        else
        {
            Label1.Text = "";
        }
    }
}
