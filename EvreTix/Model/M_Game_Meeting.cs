/*
 * Holds a guild meeting's guild ID only; IsNull starts true on a new object.
 */
namespace EvreTix.Model
{
    /// <summary>公会会议（ZL_Game_Meeting）</summary>
    public class M_Game_Meeting
    {
        public M_Game_Meeting()
        {
            IsNull = true;
        }

        public bool IsNull { get; set; }
        public int Gid { get; set; }
    }
}
