/*
 * Holds a guestbook category's name and login rule; IsNull starts true and CateName starts empty,
 * so an unset category has no name.
 */
namespace EvreTix.Model
{
    /// <summary>留言分类（ZL_GuestBookCate）</summary>
    public class M_GuestBookCate
    {
        public M_GuestBookCate()
        {
            IsNull = true;
            CateName = "";
        }

        public bool IsNull { get; set; }
        public int CateID { get; set; }
        public string CateName { get; set; }
        /// <summary>1：登录后才能留言</summary>
        public int NeedLog { get; set; }
    }
}
