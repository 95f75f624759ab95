/*
 * Links a booth to its responsible member by both name and ID; the name starts empty.
 */
namespace EvreTix.Model
{
    /// <summary>展位（ZL_Dbooth）的负责人</summary>
    public class M_Dbooth
    {
        public M_Dbooth()
        {
            DboothUser = "";
        }

        public int Dboothid { get; set; }
        public string DboothUser { get; set; }
        public int DboothUserid { get; set; }
    }
}
