/*
 * Keeps the positions of users in the exhibition hall in ZL_DShowUser, with X/Y coordinates, a
 * shop id and an update time on each row. Inserts and updates share Params. GetInsert writes the
 * value from SqlHelper.Insert back into info.D_Sid, so the same object can be passed straight to
 * GetUpdate afterwards.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>展厅中的用户位置（ZL_DShowUser）</summary>
    public class B_DShowUser
    {
        /// <summary>where、fields、order 为调用方给出的SQL片段，order 可为空</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select("ZL_DShowUser", fields, where, order);
        }

        public M_DShowUser GetSelect(int sid)
        {
            return SqlHelper.ExecuteModel<M_DShowUser>("SELECT * FROM ZL_DShowUser WHERE D_Sid=@D_Sid", SqlHelper.Param("@D_Sid", sid));
        }

        /// <summary>新增，返回新行ID（也写回 D_Sid）</summary>
        public int GetInsert(M_DShowUser info)
        {
            // The insert text never uses the @D_Sid supplied by Params. Whatever D_Sid held before
            // this call is replaced here.
            info.D_Sid = SqlHelper.Insert("INSERT INTO ZL_DShowUser (D_ShowUserid, D_ShowX, D_ShowY, D_ShopID, D_Remark, DupdateTime) VALUES (@D_ShowUserid, @D_ShowX, @D_ShowY, @D_ShopID, @D_Remark, @DupdateTime)", Params(info));
            return info.D_Sid;
        }

        public bool GetUpdate(M_DShowUser info)
        {
            // Matched on D_Sid; a model whose D_Sid matches no row makes this return false.
            return SqlHelper.ExecuteSql("UPDATE ZL_DShowUser SET D_ShowUserid=@D_ShowUserid, D_ShowX=@D_ShowX, D_ShowY=@D_ShowY, D_ShopID=@D_ShopID, D_Remark=@D_Remark, DupdateTime=@DupdateTime WHERE D_Sid=@D_Sid", Params(info)) > 0;
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Params(M_DShowUser s)
        {
            return new[] { SqlHelper.Param("@D_Sid", s.D_Sid), SqlHelper.Param("@D_ShowUserid", s.D_ShowUserid), SqlHelper.Param("@D_ShowX", s.D_ShowX), SqlHelper.Param("@D_ShowY", s.D_ShowY),
                SqlHelper.Param("@D_ShopID", s.D_ShopID), SqlHelper.Param("@D_Remark", s.D_Remark), SqlHelper.Param("@DupdateTime", s.DupdateTime) };
        }
    }
}
