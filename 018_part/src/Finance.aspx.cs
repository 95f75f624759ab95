/*
 * Guild finance list page. Apart from the select-all box, its handlers have empty bodies, and
 * Page_Load calls Bind only on first load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_Guild_Finance : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Game_Finance finbll = new B_Game_Finance();
        M_Game_Finance model = new M_Game_Finance();

        if (!IsPostBack)
        {
            Bind();
        }
    }

    protected void btndelSelect_Click(object sender, EventArgs e)
    {

    }



    private void Bind()
    {
      
    }

    protected void CheckBoxGameClass_CheckedChanged(object sender, EventArgs e)
    {
        // Sets the chkSel box in every repeater row to match CheckBoxGameClass, so the header box
        // ticks or clears all rows at once.
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control c = item.FindControl("chkSel");
            CheckBox check = c as CheckBox;
            if (CheckBoxGameClass.Checked)
            {
                check.Checked = true;
            }
            else
            {
                check.Checked = false;
            }
        }
    }



    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {

    }
}
