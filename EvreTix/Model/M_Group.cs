/*
 * Holds a member group's ID, name and group kind; IsNull starts true, so a fresh object reads as
 * no record.
 */
namespace EvreTix.Model
{
    /// <summary>会员组（ZL_Group）；CompanyGroup 1 为企业会员组</summary>
    public class M_Group
    {
        public M_Group()
        {
            IsNull = true;
            GroupName = "";
        }

        public bool IsNull { get; set; }
        public int GroupID { get; set; }
        public string GroupName { get; set; }
        public int CompanyGroup { get; set; }
    }
}
