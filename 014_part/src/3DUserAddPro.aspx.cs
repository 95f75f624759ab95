/*
 * Runs the page where a logged-in member adds, edits or deletes a product in their shop. Page_Load
 * sends anonymous visitors to Default.aspx, stores the user name and shop ID in hidden fields and
 * fills in a generated product code. On first load it reads ModelID and NodeID from the query
 * string into hidden fields, then does one of three things: deletes the product named by id if the
 * user added it, fills the form from that product for "edit", or renders blank model fields.
 * EBtnSubmit_Click1 reads the hidden fields back and collects the model's extra fields into a
 * name/type/value table. It builds a common-data record and a product record from the posted form,
 * then updates the product after an ownership check, or adds it and saves it again under its new
 * ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class _3D_DUserAddPro : System.Web.UI.Page
{
   

    protected B_Node bnode = new B_Node();
    protected B_Model bmode = new B_Model();
    protected B_ShowField bshow = new B_ShowField();
    /// <summary>
    /// bfield supplies both the model's field definitions and the HTML for those fields, on first
    /// load and on submit.
    /// </summary>
    protected B_ModelField bfield = new B_ModelField();
    protected B_Products bll = new B_Products();

    protected B_SpecInfo bspec = new B_SpecInfo();
    protected B_Content Cll = new B_Content();
    protected B_Manufacturers fact = new B_Manufacturers();
    protected B_Trademark Tradk = new B_Trademark();
    protected B_Stock Sll = new B_Stock();
    protected B_Promotions pro = new B_Promotions();


    /// <summary>
    /// dbll maps the logged-in user ID to the record whose DuShow value serves as the shop ID.
    /// </summary>
    private B_Duser dbll = new B_Duser();
    private B_User users = new B_User();

    /// <summary>
    /// NodeID and ModelID come from the query string on first load and from HdnNode and HdnModel on
    /// submit, because each postback builds a new page object with these at zero.
    /// </summary>
    protected int NodeID;
    protected int ModelID;
    protected int proid;

    /// <summary>
    /// This runs after posted values are loaded into controls, so on a postback it overwrites
    /// ProCode.Text and UpdateTime.Text; the submit handler reads the raw Request.Form values for
    /// those fields instead.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        B_User bll1 = new B_User();

        // A UserID of 0 means nobody is logged in; Response.Redirect ends the response by default,
        // so the code below runs only for logged-in users.
        if (bll1.GetLogin().UserID == 0)
        {
            Response.Redirect("Default.aspx");
        }
        M_UserInfo mu = bll1.GetLogin();
        HiddenUserName.Value = mu.UserName;

       

        M_Duser m_du = dbll.GetSelectname( mu.UserID);

        // HiddenShopid goes into the ShowForm.aspx address that the submit handler redirects to.
        HiddenShopid.Value = m_du.DuShow.ToString();//Stores the shop ID

        // Each of the four validators accepts the whole Int32 range, so they reject only input
        // outside that range.
        RangeValidator1.MinimumValue = Convert.ToString(Int32.MinValue);//minimum
        RangeValidator1.MaximumValue = Convert.ToString(Int32.MaxValue);//Maximum valuation   
        RangeValidator2.MinimumValue = Convert.ToString(Int32.MinValue);//minimum
        RangeValidator2.MaximumValue = Convert.ToString(Int32.MaxValue);//Maximum valuation  
        RangeValidator3.MinimumValue = Convert.ToString(Int32.MinValue);//minimum
        RangeValidator3.MaximumValue = Convert.ToString(Int32.MaxValue);//Maximum valuation   
        RangeValidator4.MinimumValue = Convert.ToString(Int32.MinValue);//minimum
        RangeValidator4.MaximumValue = Convert.ToString(Int32.MaxValue);//Maximum valuation   

        #region random
          // Next(99999) gives 0 to 99998, which is appended to the end of the code.
          Random random = new Random();//Generate a random string of
          string str = Convert.ToString(random.Next(99999));
          UpdateTime.Text = DateTime.Now.ToShortDateString();
          // The browser posts back only when CheckCinese returns true; returning false cancels the
          // click.
          EBtnSubmit.Attributes.Add("onclick", "return CheckCinese()");
        // Date and time parts are joined without zero padding, so code length varies, and month 1
        // with day 12 gives the same "112" as month 11 with day 2.
        ProCode.Text = Convert.ToString(DateTime.Now.Year) + Convert.ToString(DateTime.Now.Month) +
               Convert.ToString(DateTime.Now.Day) + Convert.ToString(DateTime.Now.Hour) +
               Convert.ToString(DateTime.Now.Minute) + Convert.ToString(DateTime.Now.Second) +
               Convert.ToString(DateTime.Now.Millisecond) + str;
        #endregion

        if (!(this.Page.IsPostBack))
        {
            #region Access Parameter Check
            //Check whether the parameter specified MODELID non-integer channel, not the channel model screen displays an error
            if (string.IsNullOrEmpty(Request.QueryString["ModelID"]))
            {
                function.WriteErrMsg("Do not specify the model you want to add contentID!");
            }
            else
            {
                // The converted value is also copied into HdnModel so the submit postback can
                // recover it.
                ModelID = DataConverter.CLng(Request.QueryString["ModelID"]);
            }
            //Check whether the designated parameters nodeID are integers, no channel screen displays an error
            if (string.IsNullOrEmpty(Request.QueryString["NodeID"]))
            {
                function.WriteErrMsg("Do not specify the contents of the columns you want to add nodesID!");
            }
            else
            {
                NodeID = DataConverter.CLng(Request.QueryString["NodeID"]);
            }
            // Hidden fields carry the model and node IDs across the postback, where
            // EBtnSubmit_Click1 reads them back.
            HdnModel.Value = ModelID.ToString();
            HdnNode.Value = NodeID.ToString();
            proid = DataConverter.CLng(Request.QueryString["id"]);
            #endregion

            string ModelAdmin = Request.QueryString["menu"];
            // The delete branch deletes only when the product's AddUser equals the login name;
            // because && short-circuits, RealDeleteByID is never called for another user's
            // product.
            if (ModelAdmin == "delete")
            {

                string Dstr = "";
                int id = DataConverter.CLng(Request.QueryString["id"]);

                M_Products delpro = bll.GetproductByid(id);
                bool flag = delpro.AddUser == mu.UserName && bll.RealDeleteByID(id, delpro);
                if (flag)
                {
                    Dstr = "Successful operation!";
                }
                else
                {
                    Dstr = "Operation failed!";
                }
                // Dstr is always one of the two fixed messages above. After this script the code
                // goes on, and since "delete" is not "edit", the else branch below also renders
                // input HTML.
                Response.Write("<script language='javascript'>alert('" + Dstr + "');window.close();</script>");
            }

            if (ModelAdmin == "edit")
            {
                // ClickType posts back as "update", which sends EBtnSubmit_Click1 into its update
                // path instead of adding.
                ClickType.Value = "update";
                #region Editing content
                // The ID hidden field posts back as Request.Form["ID"] and becomes tempproduct.ID
                // on submit.
                ID.Value = Request.QueryString["id"].ToString();
                int id = DataConverter.CLng(Request.QueryString["id"]);
                M_Products m_pro = bll.GetproductByid(id);
                ProCode.Text = m_pro.ProCode.ToString();
                BarCode.Text = m_pro.BarCode.ToString();
                Proname.Text = m_pro.Proname.ToString();
                Kayword.Text = m_pro.Kayword.ToString();
                ProUnit.Text = m_pro.ProUnit.ToString();
                Weight.Text = m_pro.Weight.ToString();
                txtRecommend.Text = m_pro.Recommend.ToString();
                ServerPeriod.Text = m_pro.ServerPeriod.ToString();
                ServerType.SelectedValue = m_pro.ServerType.ToString();
                ProClass.Text = m_pro.ProClass.ToString();
                Proinfo.Text = m_pro.Proinfo.ToString();
                Procontent.Value = m_pro.Procontent.ToString();
                Clearimg.Text = m_pro.Clearimg.ToString();
                Thumbnails.Text = m_pro.Thumbnails.ToString();
                Quota.Text = m_pro.Quota.ToString();
                DownQuota.Text = m_pro.DownQuota.ToString();
                Stock.Text = m_pro.Stock.ToString();
                StockDown.Text = m_pro.StockDown.ToString();
                JisuanFs.Text = m_pro.JisuanFs.ToString();
                Rate.Text = m_pro.Rate.ToString();
                Rateset.SelectedValue = m_pro.Rateset.ToString();
                Dengji.Text = m_pro.Dengji.ToString();
                ShiPrice.Text = m_pro.ShiPrice.ToString();
                Brand.Text = m_pro.Brand.ToString();
                Producer.Text = m_pro.Producer.ToString();
                LinPrice.Text = m_pro.LinPrice.ToString();
                
              
                Wholesaleone.Text = m_pro.Wholesaleone.ToString();
                
                // ComModelID and I_tem post back the linked common-data and item IDs, which become
                // tempproduct.ComModelID and ItemID.
                ComModelID.Value = m_pro.ComModelID.ToString();
                I_tem.Value = m_pro.ItemID.ToString();
               
                Integral.Text = m_pro.Integral.ToString();
                UpdateTime.Text = m_pro.UpdateTime.ToString();
                Wholesaleone.Text = m_pro.Wholesaleone.ToString();
                // The checkbox is only set here, so any value other than 1 leaves it at its markup
                // default.
                if (m_pro.Allowed == 1)
                {
                    Allowed.Checked = true;
                }
                // Getmodetable reads the item's row from the model's own table; GetUpdateHtml
                // renders the model fields prefilled from that row, unlike the blank GetInputHtml
                // output below.
                DataTable dt = bll.Getmodetable(m_pro.TableName.ToString(), DataConverter.CLng(m_pro.ItemID));
                ModelHtml.Text = bfield.GetUpdateHtml(ModelID, NodeID, dt);
               
                IntegralNum.Text =  m_pro.IntegralNum.ToString();

                #endregion
            }
            else
            {
                ModelHtml.Text = bfield.GetInputHtml(ModelID, NodeID);
            }
        }
    }

    /// <summary>
    /// Returns a 60x45 img tag whose path goes two folders up. A lowercased path containing .gif,
    /// .jpg or .png anywhere is used as is, so "Pics/A.JPG" becomes "../../pics/a.jpg". Null, empty
    /// or other paths give the nopic placeholder.
    /// </summary>
    public  string getproimg(string type)
    {
        string tempst;
        if (!string.IsNullOrEmpty(type))
        {
            type = type.ToLower();
        }
        if (!string.IsNullOrEmpty(type))
        {
            if (type.IndexOf(".gif") > -1 || type.IndexOf(".jpg") > -1 || type.IndexOf(".png") > -1)
            {
                tempst = "<img src=../../" + type + " border=0 width=60 height=45>";
            }
            else
            {
                tempst = "<img src=../../UploadFiles/nopic.gif border=0 width=60 height=45>";
            }
        }
        else
        {
            tempst = "<img src=../../UploadFiles/nopic.gif border=0 width=60 height=45>";
        }
        return tempst;
    }
    protected void EBtnSubmit_Click1(object sender, EventArgs e)
    {
        // Nothing is saved unless every validator on the page passes.
        if (this.Page.IsValid)
        {
            // Values restored from the hidden fields set on first load.
            ModelID = DataConverter.CLng(HdnModel.Value);
            NodeID = DataConverter.CLng(HdnNode.Value);
            //gets the Content template defines fields of data for the Processing
            DataTable dtFields = bfield.GetModelFieldList(ModelID).Tables[0];
            // dtNew holds one row per field as name, type and value strings; bll.Add and
            // bll.Update receive it along with the two records.
            DataTable dtNew = new DataTable();
            dtNew.Columns.Add(new DataColumn("FieldName", typeof(string)));
            dtNew.Columns.Add(new DataColumn("FieldType", typeof(string)));
            dtNew.Columns.Add(new DataColumn("FieldValue", typeof(string)));

            #region Defining field processing
            foreach (DataRow dr in dtFields.Rows)
            {
                // Each model field is posted under the input name "txt_" plus its FieldName; a
                // required field that is missing or empty triggers the error.
                if (DataConverter.CBool(dr["IsNotNull"].ToString()) && string.IsNullOrEmpty(this.Page.Request.Form["txt_" + dr["FieldName"].ToString()]))
                {
                    function.WriteErrMsg(dr["FieldAlias"].ToString() + "Can not be empty!");
                }

                #region Additional Field
                //Additional Field
                if (dr["FieldType"].ToString() == "FileType")
                {//If it is the Runner, add the corresponding FileSize field
                    // Content must have at least two comma-separated parts, each containing '=';
                    // only the text after '=' is read. For example "a=true,b=Pic" gives the flag
                    // true and the bound field name "Pic".
                    string[] tempArray = dr["Content"].ToString().Split(',');
                    bool tempIsBindThumb = DataConverter.CBool(tempArray[0].Split('=')[1]);
                    string TempThumbFieldName = tempArray[1].Split('=')[1];
                    if (tempIsBindThumb && TempThumbFieldName != "")
                    {
                        // The bound field's row, typed "FileSize", is added ahead of the file
                        // field's own row.
                        DataRow FilesizeRow = dtNew.NewRow();
                        FilesizeRow[0] = TempThumbFieldName;
                        FilesizeRow[1] = "FileSize";
                        FilesizeRow[2] = this.Page.Request.Form["txt_" + TempThumbFieldName];
                        dtNew.Rows.Add(FilesizeRow);
                    }
                }
                if (dr["FieldType"].ToString() == "MultiPicType")
                {   //If it is multi-image processing, plus a corresponding thumbnail field
                    string[] tempArray = dr["Content"].ToString().Split(',');
                    bool tempIsBindThumb = DataConverter.CBool(tempArray[0].Split('=')[1]);
                    string TempThumbFieldName = tempArray[1].Split('=')[1];
                    if (tempIsBindThumb && TempThumbFieldName != "")
                    {
                        // For multi-picture fields the bound thumbnail input is required, and its
                        // row is typed "ThumbField".
                        if (string.IsNullOrEmpty(this.Page.Request.Form["txt_" + TempThumbFieldName]))
                        {
                            function.WriteErrMsg(dr["FieldAlias"].ToString() + "Thumbnail can not be empty!");
                        }
                        DataRow ThumbImgRow = dtNew.NewRow();
                        ThumbImgRow[0] = TempThumbFieldName;
                        ThumbImgRow[1] = "ThumbField";
                        ThumbImgRow[2] = this.Page.Request.Form["txt_" + TempThumbFieldName];
                        dtNew.Rows.Add(ThumbImgRow);
                    }
                }
                #endregion

                //Generate node to be added
                DataRow drNew = dtNew.NewRow();
                drNew[0] = dr["FieldName"].ToString();
                string FieldType = dr["FieldType"].ToString();
                drNew[1] = FieldType;
                string FieldValue = this.Page.Request.Form["txt_" + dr["FieldName"].ToString()];
                if (FieldType == "TextType" || FieldType == "MultipleTextType" || FieldType == "MultipleHtmlType")
                {
                    // The three text types go through the same ProcessSen routine applied to the
                    // title below.
                    FieldValue = DataSecurity.ProcessSen(FieldValue);
                }
                drNew[2] = FieldValue;
                dtNew.Rows.Add(drNew);
            }
            #endregion

            #region Adding assigned values
            string UserName = users.GetLogin().UserName;
            // Status and Istrue are the same fixed values on every submit, whether adding or
            // updating.
            int Status = 99;
            int Istrue = 0;

            #region Added CommonData
            M_CommonData tempinfo = new M_CommonData();
            tempinfo.NodeID = NodeID;
            tempinfo.ModelID = ModelID;
            tempinfo.TableName = bmode.GetModelById(ModelID).TableName;
            tempinfo.Title = DataSecurity.ProcessSen(Proname.Text);
            tempinfo.Status = Status;
            tempinfo.Inputer = UserName;

            // A posted Dengji of 4 or more sets EliteLevel to 1; 3 or less gives 0.
            if (DataConverter.CLng(Request.Form["Dengji"]) > 3)
            {
                tempinfo.EliteLevel = 1;
            }
            else
            {
                tempinfo.EliteLevel = 0;
            }

            tempinfo.InfoID = "";
            tempinfo.SpecialID = "";
            tempinfo.Template = "";
            #endregion

            #region Adding Product
            M_Products tempproduct = new M_Products();
            // On add this is the empty hidden field and converts to 0; on edit it is the product
            // ID set in Page_Load.
            tempproduct.ID = DataConverter.CLng(Request.Form["ID"]);//If it is DataConverter.CLng(Request.Form["ID"])=0?"0":Request.Form["ID"]; writing is not correct, otherwise the data can not be added
            tempproduct.Class = 0;//Ordinary products
            tempproduct.Nodeid = NodeID;
            tempproduct.ModelID = DataConverter.CLng(Request.Form["HdnModel"]);
            tempproduct.Categoryid = DataConverter.CLng(Request.Form["Categoryid"]);
            // The posted code is preferred; when it is missing, the code regenerated during this
            // request's Page_Load is used.
            tempproduct.ProCode = Request.Form["ProCode"] == null ? ProCode.Text : Request.Form["ProCode"];
            tempproduct.BarCode = Request.Form["BarCode"];
            tempproduct.Proname = Request.Form["Proname"];
            tempproduct.Kayword = Request.Form["Kayword"];
            tempproduct.ProUnit = Request.Form["ProUnit"];
            tempproduct.Weight = DataConverter.CLng(Request.Form["Weight"]);
            tempproduct.ServerPeriod = DataConverter.CLng(Request.Form["ServerPeriod"]);
            tempproduct.ServerType = DataConverter.CLng(Request.Form["ServerType"]);
            tempproduct.ProClass = DataConverter.CLng(Request.Form["ProClass"]);
            tempproduct.Properties = 0;
            tempproduct.ItemID = DataConverter.CLng(Request.Form["I_tem"]);

            // Browsers post an unchecked checkbox not at all and a checked one as "on", so Sales
            // is set only when checked and otherwise keeps its default.
            if (Request.Form["Sales"] == "on")
            {
                tempproduct.Sales = 1;
            }


            // Three quantity|price pairs joined by commas. With s1=10, j1=9 and s2=20, j2=8 posted
            // but no third pair, the result is "10|9,20|8,|", because null concatenates as an
            // empty string.
            tempproduct.Wholesalesinfo = Request.Form["s1"] + "|" + Request.Form["j1"] + "," + Request.Form["s2"] + "|" + Request.Form["j2"] + "," + Request.Form["s3"] + "|" + Request.Form["j3"];
            tempproduct.Proinfo = Request.Form["Proinfo"];
            tempproduct.Procontent = Request.Form["Procontent"];
            tempproduct.Clearimg = Request.Form["Clearimg"];
            tempproduct.Thumbnails = Request.Form["Thumbnails"];
            tempproduct.Producer = Request.Form["Producer"];
            tempproduct.Brand = Request.Form["Brand"];
            tempproduct.Wholesales = DataConverter.CLng(Request.Form["Wholesales"]);
            tempproduct.Wholesaleone = DataConverter.CLng(Request.Form["Wholesaleone"]);
            tempproduct.Quota = DataConverter.CLng(Request.Form["Quota"]);
            tempproduct.DownQuota = DataConverter.CLng(Request.Form["DownQuota"]);
            // When the posted stock converts to 0, the Stock text box value is used instead.
            tempproduct.Stock = DataConverter.CLng(Request.Form["Stock"]) == 0 ? DataConverter.CLng(Stock.Text) : DataConverter.CLng(Request.Form["Stock"]);
            tempproduct.StockDown = DataConverter.CLng(Request.Form["StockDown"]);
            tempproduct.JisuanFs = DataConverter.CLng(Request.Form["JisuanFs"]);
            tempproduct.Rate = DataConverter.CDouble(Request.Form["Rate"]);
            tempproduct.Rateset = DataConverter.CLng(Request.Form["Rateset"]);
            tempproduct.Dengji = DataConverter.CLng(Request.Form["Dengji"]);
            // An empty posted price becomes 0; anything else, including a missing field, goes
            // through CDouble.
            tempproduct.ShiPrice = Request.Form["ShiPrice"] == "" ? 0 : DataConverter.CDouble(Request.Form["ShiPrice"]);
            tempproduct.LinPrice = DataConverter.CDouble(Request.Form["LinPrice"]);
            tempproduct.Preset = (Request.Form["OtherProject"]==null?"":Request.Form["OtherProject"]);
            tempproduct.Integral = DataConverter.CLng(Request.Form["Integral"]);
            tempproduct.Propeid = DataConverter.CLng(Request.Form["Propeid"]);
            tempproduct.Recommend = DataConverter.CLng(Request.Form["txtRecommend"]);
            tempproduct.Largesspirx = DataConverter.CLng(Request.Form["Largesspirx"]);
            tempproduct.AllClickNum = 0;
            tempproduct.UpdateTime = DataConverter.CDate(Request.Form["UpdateTime"]);
            tempproduct.ModeTemplate = Request.Form["ModeTemplate"];
            tempproduct.AddUser = HiddenUserName.Value;
            tempproduct.DownCar = 0;
            tempproduct.ProjectType = DataConverter.CLng(Request.Form["ProjectType"]);
            tempproduct.ModeTemplate = "";
            // Only an empty string uses the current time; a missing field (null) goes to the else
            // branch and is converted by CDate.
            if (Request.Form["UpdateTime"] == "")
                tempproduct.AddTime = System.DateTime.Now;
            else
                tempproduct.AddTime = DataConverter.CDate(Request.Form["UpdateTime"]);
            tempproduct.TableName = bmode.GetModelById(ModelID).TableName;
            tempproduct.Istrue = Istrue;
            tempproduct.Isgood = 0;
            tempproduct.MakeHtml = 0;
            tempproduct.ComModelID = DataConverter.CLng(Request.Form["ComModelID"]);

            tempproduct.ishot = 0;
            tempproduct.isnew = 0;
            tempproduct.isbest = 0;
            // Allowed follows the checkbox, 1 when posted "on" and 0 otherwise.
            if (Request.Form["Allowed"]=="on")
            {
                tempproduct.Allowed = 1;
            }
            else
            {
                tempproduct.Allowed = 0;
            }
            tempproduct.Sold = 0;
            #endregion


            #region Setting up the fine
            // ClickType is "update" only when the page was opened with menu=edit.
            if (Request.Form["ClickType"] == "update")
            {
                // The stored product's AddUser must match the current login name before anything
                // is changed.
                if (bll.GetproductByid(tempproduct.ID).AddUser != UserName)
                {
                    function.WriteErrMsg("Operation failed!");
                }
                B_BindPro bpro = new B_BindPro();
                // Rows in BindPro whose BindProID is this product's ID are deleted before the
                // product is updated.
                bpro.Delete_Where("BindProID = " + tempproduct.ID + "");
                
                tempproduct.Priority = 0;
                tempproduct.Largess = DataConverter.CLng(Request.Form["Largess"]);
                bll.Update(dtNew, tempproduct, tempinfo);
                // Shows a message, then sends the top window to the shop's ShowForm page using the
                // shop ID saved in Page_Load.
                Response.Write("<script>alert('Modify the success of merchandise!');top.location.href='ShowForm.aspx?shopid=" + HiddenShopid.Value + "'</script>");
            }
            #endregion
            #region Adding fine
            else
            {
                // Add returns an ID that is matched against ComModelID in ZL_Commodities. The
                // lookup must find a row: its ID becomes tempproduct.ID, and updateinfo then saves
                // the product again with Priority 0.
                int infoid = bll.Add(dtNew, tempproduct, tempinfo);
                DataTable dt = bfield.SelectTableName("ZL_Commodities", "where ComModelID=" + infoid + "");
                tempproduct.Priority = 0;
                tempproduct.ID = DataConverter.CLng(dt.Rows[0]["ID"]);
                bll.updateinfo(tempproduct);
               
                Response.Write("<script>alert('Add the success of merchandise！');top.location.href='ShowForm.aspx?shopid=" + HiddenShopid.Value + "'</script>");
            }
            #endregion

            #endregion
        }
    }
   

    }
