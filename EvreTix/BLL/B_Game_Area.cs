/*
 * Manages game areas in GM_Area. Each row links an area ID to a game (gID) and to the GM's member
 * id, along with server connection and exchange settings. Lookups go by area ID, by GM, or by GM
 * and game together. addGArea inserts a full row, and delGArea removes one row by ID.
 */
using System;
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>游戏分区（GM_Area）</summary>
    public class B_Game_Area
    {
        /// <summary>分区所属GM的会员ID；没有该分区时为0</summary>
        public int getGMIDByAreaID(int areaID)
        {
            // MAX over the matching row returns its GMID; over no rows it returns NULL, which
            // COALESCE turns into 0. Convert.ToInt32 therefore receives a number in both cases.
            // For example, area 4 owned by GM 12 gives 12, and an unknown area gives 0.
            return Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COALESCE(MAX(GMID), 0) FROM GM_Area WHERE ID=@ID", SqlHelper.Param("@ID", areaID)));
        }

        public M_Game_Area searchGArea(int areaID)
        {
            return SqlHelper.ExecuteModel<M_Game_Area>("SELECT * FROM GM_Area WHERE ID=@ID", SqlHelper.Param("@ID", areaID));
        }

        /// <summary>该GM在该游戏下的分区</summary>
        public DataTable searchAreaByUser(int userID, int gID)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM GM_Area WHERE GMID=@GMID AND gID=@gID", SqlHelper.Param("@GMID", userID), SqlHelper.Param("@gID", gID));
        }

        public DataTable searchAreaByGMID(int GMID)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM GM_Area WHERE GMID=@GMID ORDER BY ID", SqlHelper.Param("@GMID", GMID));
        }

        public bool delGArea(int areaID)
        {
            return SqlHelper.ExecuteSql("DELETE FROM GM_Area WHERE ID=@ID", SqlHelper.Param("@ID", areaID)) > 0;
        }

        /// <summary>新增分区，返回新分区ID</summary>
        public int addGArea(M_Game_Area info)
        {
            // Condition is wrapped in backticks because CONDITION is a reserved word in MySQL. The
            // model's AreaName, ServerIP, CommPort and CommPwd feed the lower-case columns of the
            // same names.
            return SqlHelper.Insert("INSERT INTO GM_Area (gID, GMID, areaName, serverIP, commPort, commPwd, ExchangeScale, coinName, PointMax, `Condition`, Reward, Sqlstr, Rules)"
                + " VALUES (@gID, @GMID, @areaName, @serverIP, @commPort, @commPwd, @ExchangeScale, @coinName, @PointMax, @Condition, @Reward, @Sqlstr, @Rules)",
                SqlHelper.Param("@gID", info.gID), SqlHelper.Param("@GMID", info.GMID), SqlHelper.Param("@areaName", info.AreaName),
                SqlHelper.Param("@serverIP", info.ServerIP), SqlHelper.Param("@commPort", info.CommPort), SqlHelper.Param("@commPwd", info.CommPwd),
                SqlHelper.Param("@ExchangeScale", info.ExchangeScale), SqlHelper.Param("@coinName", info.coinName), SqlHelper.Param("@PointMax", info.PointMax),
                SqlHelper.Param("@Condition", info.Condition), SqlHelper.Param("@Reward", info.Reward), SqlHelper.Param("@Sqlstr", info.Sqlstr),
                SqlHelper.Param("@Rules", info.Rules));
        }
    }
}
