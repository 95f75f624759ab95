/*
 * Holds a member's contact details and sex; strings start empty and IsNull true, which
 * SqlHelper.ToModel turns false once it fills the object from a row.
 */
namespace EvreTix.Model
{
    /// <summary>会员的联系资料（ZL_UserBase）</summary>
    public class M_Uinfo
    {
        public M_Uinfo()
        {
            IsNull = true;
            Address = "";
            Fax = "";
            Mobile = "";
        }

        public bool IsNull { get; set; }
        public int UserId { get; set; }
        public string Address { get; set; }
        public string Fax { get; set; }
        public string Mobile { get; set; }
        /// <summary>真为男</summary>
        public bool UserSex { get; set; }
    }
}
