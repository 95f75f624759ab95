/*
 * Lists, reads and updates exhibition booths in ZL_Dbooth. GetUpdate writes only the two owner
 * columns, so any other booth fields on the model are ignored when saving.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>展位（ZL_Dbooth）：DboothType 1 为中心展位</summary>
    public class B_Dbooth
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Dbooth ORDER BY Dboothid");
        }

        /// <summary>where、fields、order 为调用方给出的SQL片段，order 可为空</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select("ZL_Dbooth", fields, where, order);
        }

        public M_Dbooth GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_Dbooth>("SELECT * FROM ZL_Dbooth WHERE Dboothid=@Dboothid", SqlHelper.Param("@Dboothid", id));
        }

        /// <summary>保存展位负责人</summary>
        public bool GetUpdate(M_Dbooth info)
        {
            // The owner name and owner id are set together for the given Dboothid. The result is
            // true when ExecuteSql returns a number above zero; an unknown Dboothid gives false.
            return SqlHelper.ExecuteSql("UPDATE ZL_Dbooth SET DboothUser=@DboothUser, DboothUserid=@DboothUserid WHERE Dboothid=@Dboothid",
                SqlHelper.Param("@DboothUser", info.DboothUser), SqlHelper.Param("@DboothUserid", info.DboothUserid), SqlHelper.Param("@Dboothid", info.Dboothid)) > 0;
        }
    }
}
