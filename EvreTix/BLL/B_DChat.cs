/*
 * Reads and writes exhibition-hall chat messages in ZL_DChat. GetInsert and GetUpdate both take
 * their parameters from Params. A column added to either statement therefore needs a matching
 * entry there.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>展厅聊天（ZL_DChat）</summary>
    public class B_DChat
    {
        /// <summary>where、fields、order 为调用方给出的SQL片段，order 可为空</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select("ZL_DChat", fields, where, order);
        }

        public M_DChat GetSelect(int chatId)
        {
            return SqlHelper.ExecuteModel<M_DChat>("SELECT * FROM ZL_DChat WHERE ChatID=@ChatID", SqlHelper.Param("@ChatID", chatId));
        }

        public int GetInsert(M_DChat info)
        {
            // The insert text leaves ChatID out, so the value of info.ChatID has no effect here.
            return SqlHelper.Insert("INSERT INTO ZL_DChat (Caddtime, Cadduser, Ctouid, Ccontent, ChatType) VALUES (@Caddtime, @Cadduser, @Ctouid, @Ccontent, @ChatType)", Params(info));
        }

        public bool GetUpdate(M_DChat info)
        {
            // Matched by ChatID; true when ExecuteSql returns a number above zero.
            return SqlHelper.ExecuteSql("UPDATE ZL_DChat SET Caddtime=@Caddtime, Cadduser=@Cadduser, Ctouid=@Ctouid, Ccontent=@Ccontent, ChatType=@ChatType WHERE ChatID=@ChatID", Params(info)) > 0;
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Params(M_DChat c)
        {
            return new[] { SqlHelper.Param("@ChatID", c.ChatID), SqlHelper.Param("@Caddtime", c.Caddtime), SqlHelper.Param("@Cadduser", c.Cadduser),
                SqlHelper.Param("@Ctouid", c.Ctouid), SqlHelper.Param("@Ccontent", c.Ccontent), SqlHelper.Param("@ChatType", c.ChatType) };
        }
    }
}
