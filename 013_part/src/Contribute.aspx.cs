/*
 * Lists the titles that GetBack_file returns for the tbname query value. Button1 comma-joins those
 * rows' cast_file values, passes them with the TextBox1 text to UpBack_file, then calls
 * DelBack_file for tbname. The popup then closes and sends its opener to the content page for the
 * current site ID.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class ManageSite_Common_Contribute : System.Web.UI.Page
{
    B_Node bnbll = new B_Node();
    B_Admin babll = new B_Admin();
    B_Content bcc = new B_Content();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string tbname = Request.QueryString["tbname"];


            DataTable dt = bcc.GetBack_file(tbname);

            ListBox1.Items.Clear();

            for (int k = 0; k < dt.Select().Length; k++)
            {
                ListBox1.Items.Add(dt.Rows[k]["title"].ToString());
            }

            // The postback to Button1_Click happens only if the client onChanged function returns
            // true.
            Button1.Attributes.Add("onclick", "return onChanged();");
        }


    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Write("<script language=javascript>self.close();</script>");
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string tbname = Request.QueryString["tbname"];
        string sid = EvreTix.Common.function.GetSiteID;
        // The table is queried again because the list box holds only titles, not cast_file values.
        DataTable dt = bcc.GetBack_file(tbname);

        StringBuilder mystr = new StringBuilder();
        int j = 0;

        mystr.Append("");
        for (j = 0; j < dt.Select().Length; j++)
        {
            mystr.Append(dt.Rows[j]["cast_file"].ToString() + ",");
        }

        string midstr = mystr.ToString();

        if (midstr.EndsWith(","))
        {
            // Drops the trailing comma, so "a,b," becomes "a,b". With no rows the string stays
            // empty.
            midstr = midstr.Substring(0, midstr.LastIndexOf(","));
        }
        bcc.UpBack_file(midstr, TextBox1.Text.Trim());
        bcc.DelBack_file(tbname);

        Response.Write("<script language=javascript>alert('退搞成功!!');self.close();opener.document.location='../Content/ContentManage.aspx?NodeID=" + sid + "' </script>");
    }

}
