/*
 * Video résumés in ZL_VideoInfo, keyed by Vid. Each row belongs to a member and a company and has
 * a State column. The class offers fetch, insert, update and delete by Vid, a full read, and a
 * filtered read through SqlHelper.Select.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>视频简历（ZL_VideoInfo）</summary>
    public class B_VideoInfo
    {
        public M_VideoInfo GetSelect(int vid)
        {
            return SqlHelper.ExecuteModel<M_VideoInfo>("SELECT * FROM ZL_VideoInfo WHERE Vid=@Vid", SqlHelper.Param("@Vid", vid));
        }

        public int GetInsert(M_VideoInfo info)
        {
            // Vid is not inserted, so the builder's @Vid is unused here.
            return SqlHelper.Insert("INSERT INTO ZL_VideoInfo (VidTitle, Vinfo, VideoUrl, VidClass, UserID, ComapnyID, Uploadtime, State) VALUES (@VidTitle, @Vinfo, @VideoUrl, @VidClass, @UserID, @ComapnyID, @Uploadtime, @State)", Parameters(info));
        }

        public bool GetUpdate(M_VideoInfo info)
        {
            // State, owner and company are all rewritten, so even a change to State alone needs
            // the other fields from the loaded row.
            return SqlHelper.ExecuteSql("UPDATE ZL_VideoInfo SET VidTitle=@VidTitle, Vinfo=@Vinfo, VideoUrl=@VideoUrl, VidClass=@VidClass, UserID=@UserID, ComapnyID=@ComapnyID, Uploadtime=@Uploadtime, State=@State WHERE Vid=@Vid", Parameters(info)) > 0;
        }

        public bool GetDelete(int vid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_VideoInfo WHERE Vid=@Vid", SqlHelper.Param("@Vid", vid)) > 0;
        }

        public DataTable Select_All()
        {
            // There is no ORDER BY, so rows come back in whatever order the database returns.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_VideoInfo");
        }

        /// <summary>strWhere、strField、strOrder 为调用方给出的SQL片段，where 与 order 可为空</summary>
        public DataTable Select_Where(string strWhere, string strField, string strOrder)
        {
            // SqlHelper.Select takes fields before where in its argument order.
            return SqlHelper.Select("ZL_VideoInfo", strField, strWhere, strOrder);
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Parameters(M_VideoInfo info)
        {
            return new[] {
                SqlHelper.Param("@Vid", info.Vid), SqlHelper.Param("@VidTitle", info.VidTitle), SqlHelper.Param("@Vinfo", info.Vinfo), SqlHelper.Param("@VideoUrl", info.VideoUrl),
                SqlHelper.Param("@VidClass", info.VidClass), SqlHelper.Param("@UserID", info.UserID), SqlHelper.Param("@ComapnyID", info.ComapnyID),
                SqlHelper.Param("@Uploadtime", info.Uploadtime), SqlHelper.Param("@State", info.State) };
        }
    }
}
