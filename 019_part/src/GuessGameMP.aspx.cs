/*
 * Lets an admin adjust one user's game-currency balance, with the user named by the UserName query
 * parameter. The first load checks the admin login, creates a zero balance record when the user
 * has none, and shows the current amount. Submitting adds the TxtScore amount when rblExp is 1, or
 * subtracts it when rblExp is 2 and the balance is larger; any other choice does nothing. After a
 * successful local update, and only when the API config flag is set, the new balance is also
 * written to a members table in an external MySQL database if that user exists there.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.API;
using EvreTix.Common;
using MySql.Data.MySqlClient;

public partial class manage_GuessGame_GuessGameMP : System.Web.UI.Page
{
    B_Admin b_Admin = new B_Admin();
    B_GuessMP b_GuessMP = new B_GuessMP();
    M_GuessMP m_GuessMP = new M_GuessMP();
    protected void Page_Load(object sender, EventArgs e)
    {
        b_Admin.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["UserName"] != null && Request.QueryString["UserName"] != "")
            {
                // The name is HTML-encoded only for display; the raw value is used for the lookup
                // and the insert.
                lblUserName.Text = HttpUtility.HtmlEncode(Request.QueryString["UserName"]);
                m_GuessMP = b_GuessMP.GetMpByUN(Request.QueryString["UserName"]);
                // An ID of 0 means no balance record was found, so one with MPNum 0 is stored.
                if (m_GuessMP.ID == 0)
                {
                    m_GuessMP.username = Request.QueryString["UserName"];
                    m_GuessMP.MPNum = 0;
                    b_GuessMP.GetInsert(m_GuessMP);
                }
                lblExp.Text = m_GuessMP.MPNum.ToString();
            }
            else
            {
                function.WriteErrMsg("对不起，没有这个用户！");
            }
            
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        // The balance is fetched again on submit because fields are rebuilt on each request and
        // the stored value may have changed since the page loaded.
        m_GuessMP = b_GuessMP.GetMpByUN(Request.QueryString["UserName"]);      
            if (rblExp.SelectedValue == "1")
            {
                m_GuessMP.MPNum += Convert.ToDouble(TxtScore.Text);
                if (b_GuessMP.GetUpdate(m_GuessMP))
                {
                    ApiAction Action = new ApiAction();
                    // The external database is touched only after the local update has succeeded,
                    // so an error there leaves the local change in place.
                    if (DataConverter.CBool(Action.data.config.Discuz))
                    {
                        string DZSource; string DZCatalog; string DZUser; string DZPassword; string DZPort; string tableFix; string UC_Money;
                        DZSource = System.Configuration.ConfigurationManager.AppSettings["DZSource"];
                        DZCatalog = System.Configuration.ConfigurationManager.AppSettings["DZCatalog"];
                        DZUser = System.Configuration.ConfigurationManager.AppSettings["DZUser"];
                        DZPassword = System.Configuration.ConfigurationManager.AppSettings["DZPassword"];
                        DZPort = System.Configuration.ConfigurationManager.AppSettings["DZPort"];
                        tableFix = System.Configuration.ConfigurationManager.AppSettings["tablepre"];
                        UC_Money = System.Configuration.ConfigurationManager.AppSettings["UC_Money"];
                        // All connection settings come from appSettings, as do the table prefix
                        // (tablepre) and the balance column name (UC_Money).
                        MySqlConnection MyCon = new MySqlConnection("Server=" + DZSource + ";UserID=" + DZUser + ";Password=" + DZPassword + ";Port=" + DZPort + ";DataBase=" + DZCatalog + ";charset=latin1;");
                        MyCon.Open();
                        MySqlCommand MyCom = new MySqlCommand();
                        MyCom.Connection = MyCon;
                        // The table name is the configured prefix followed by members; the user
                        // name is bound as the ?username parameter.
                        MyCom.CommandText = "select count(*) from " + tableFix + "members where username=?username";
                        MySqlParameter[] MyPre ={
                     new MySqlParameter("?username",MySqlDbType.String)
                 };
                        MyPre[0].Value = Request.QueryString["UserName"];
                        foreach (MySqlParameter param in MyPre)
                        {
                            MyCom.Parameters.Add(param);
                        }
                        MyCom.CommandType = CommandType.Text;
                        long checkedName = DataConverter.CLng(MyCom.ExecuteScalar());
                        // A count of 0 means the user has no row in the external table, and the
                        // update is skipped without any message.
                        if (checkedName > 0)
                        {
                            // The column is set to the whole new balance, converted with
                            // DataConverter.CLng, not to the amount added: a local 100 plus 50
                            // writes 150.
                            MyCom.CommandText = "update " + tableFix + "members set " + UC_Money + " = " + DataConverter.CLng(m_GuessMP.MPNum) + " where username=?username";
                            MySqlParameter[] MyPre1 ={
                     new MySqlParameter("?username",MySqlDbType.String)
                 };
                            MyPre1[0].Value = Request.QueryString["UserName"];
                            // The command object is reused, so the earlier ?username parameter is
                            // cleared before the new one is added.
                            MyCom.Parameters.Clear();
                            foreach (MySqlParameter param in MyPre1)
                            {
                                MyCom.Parameters.Add(param);
                            }
                            MyCom.ExecuteNonQuery();
                        }
                        MyCon.Close();
                    }
                    // On success the admin is sent back to the user list; on failure the page
                    // stays where it is.
                    Response.Write("<script>alert('添加游戏币成功！');location.href='../User/UserManage.aspx';</script>");
                }
                else
                {
                    Response.Write("<script>alert('添加游戏币失败！');</script>");
                }
            }
            else
            {
                if (rblExp.SelectedValue == "2")
                {
                    // The test is strict: a balance of 100 cannot have 100 subtracted and gets the
                    // insufficient-balance message, while 99 can.
                    if (m_GuessMP.MPNum > Convert.ToDouble(TxtScore.Text))
                    {
                        m_GuessMP.MPNum -= Convert.ToDouble(TxtScore.Text);
                        if (b_GuessMP.GetUpdate(m_GuessMP))
                        {
                            ApiAction Action = new ApiAction();
                            // Writes the new, lower balance to the external members table exactly
                            // as the add branch does.
                            if (DataConverter.CBool(Action.data.config.Discuz))
                            {
                                string DZSource; string DZCatalog; string DZUser; string DZPassword; string DZPort; string tableFix; string UC_Money;
                                DZSource = System.Configuration.ConfigurationManager.AppSettings["DZSource"];
                                DZCatalog = System.Configuration.ConfigurationManager.AppSettings["DZCatalog"];
                                DZUser = System.Configuration.ConfigurationManager.AppSettings["DZUser"];
                                DZPassword = System.Configuration.ConfigurationManager.AppSettings["DZPassword"];
                                DZPort = System.Configuration.ConfigurationManager.AppSettings["DZPort"];
                                tableFix = System.Configuration.ConfigurationManager.AppSettings["tablepre"];
                                UC_Money = System.Configuration.ConfigurationManager.AppSettings["UC_Money"];
                                MySqlConnection MyCon = new MySqlConnection("Server=" + DZSource + ";UserID=" + DZUser + ";Password=" + DZPassword + ";Port=" + DZPort + ";DataBase=" + DZCatalog + ";charset=latin1;");
                                MyCon.Open();
                                MySqlCommand MyCom = new MySqlCommand();
                                MyCom.Connection = MyCon;
                                MyCom.CommandText = "select count(*) from " + tableFix + "members where username=?username";
                                MySqlParameter[] MyPre ={
                     new MySqlParameter("?username",MySqlDbType.String)
                 };
                                MyPre[0].Value = Request.QueryString["UserName"];
                                foreach (MySqlParameter param in MyPre)
                                {
                                    MyCom.Parameters.Add(param);
                                }
                                MyCom.CommandType = CommandType.Text;
                                long checkedName = DataConverter.CLng(MyCom.ExecuteScalar());
                                if (checkedName > 0)
                                {
                                    MyCom.CommandText = "update " + tableFix + "members set " + UC_Money + " = " + DataConverter.CLng(m_GuessMP.MPNum) + " where username=?username";
                                    MySqlParameter[] MyPre1 ={
                     new MySqlParameter("?username",MySqlDbType.String)
                 };
                                    MyPre1[0].Value = Request.QueryString["UserName"];
                                    MyCom.Parameters.Clear();
                                    foreach (MySqlParameter param in MyPre1)
                                    {
                                        MyCom.Parameters.Add(param);
                                    }
                                    MyCom.ExecuteNonQuery();
                                }
                                MyCon.Close();
                            }
                            Response.Write("<script>alert('减游戏币成功！');location.href='../User/UserManage.aspx';</script>");
                        }
                        else
                        {
                            Response.Write("<script>alert('减游戏币失败！');</script>");
                        }
                    }
                    else
                    {
                        // Unlike a failed update, this message also redirects to the user list.
                        Response.Write("<script>alert('该用户余额不足！');location.href='../User/UserManage.aspx';</script>");
                    }
                }
            }
    }
}
