/*
 * Stores game top-up orders in GM_Pay and counts them per GM and game area. InsertUpdate chooses
 * INSERT or UPDATE from PayID. isHidden and success share Count, which adds the GMID and AreaID
 * filter to a fixed status condition. Orders can also be fetched by paymentNum or by filters that
 * the caller builds.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>游戏充值订单（GM_Pay）</summary>
    public class B_GM_Pay
    {
        /// <summary>strWhere 与 strOrder 为页面给出的SQL片段，原样拼入</summary>
        public DataTable Select_Where(string strWhere, string fields, string strOrder)
        {
            return SqlHelper.Select("GM_Pay", fields, strWhere, strOrder);
        }

        /// <summary>strWhere 为以 where 开头的SQL片段</summary>
        public DataTable SelectOrder(string strWhere)
        {
            // strWhere is appended after a space with nothing added, so an empty string returns
            // every row.
            return SqlHelper.ExecuteTable("SELECT * FROM GM_Pay " + strWhere);
        }

        /// <summary>按订单号取</summary>
        public M_GM_Pay GetPayBypmn(string paymentNum)
        {
            return SqlHelper.ExecuteModel<M_GM_Pay>("SELECT * FROM GM_Pay WHERE paymentNum=@paymentNum", SqlHelper.Param("@paymentNum", paymentNum));
        }

        /// <summary>PayID 为0时新增，否则修改</summary>
        public bool InsertUpdate(M_GM_Pay info)
        {
            // A PayID of 0 marks the order as new, so the insert omits PayID. Any other value
            // updates that row, and a PayID with no matching row gives false.
            string sql = info.PayID == 0
                ? "INSERT INTO GM_Pay (paymentNum, payPlatID, GMID, GameID, AreaID, GameUser, GameIP, GamePort, Money, Points, Status, IsHidden, IsSend, IsChange, Ismobile, Mobile, Post_x, PayTime, CardNum)"
                  + " VALUES (@paymentNum, @payPlatID, @GMID, @GameID, @AreaID, @GameUser, @GameIP, @GamePort, @Money, @Points, @Status, @IsHidden, @IsSend, @IsChange, @Ismobile, @Mobile, @Post_x, @PayTime, @CardNum)"
                : "UPDATE GM_Pay SET paymentNum=@paymentNum, payPlatID=@payPlatID, GMID=@GMID, GameID=@GameID, AreaID=@AreaID, GameUser=@GameUser, GameIP=@GameIP, GamePort=@GamePort,"
                  + " Money=@Money, Points=@Points, Status=@Status, IsHidden=@IsHidden, IsSend=@IsSend, IsChange=@IsChange, Ismobile=@Ismobile, Mobile=@Mobile, Post_x=@Post_x,"
                  + " PayTime=@PayTime, CardNum=@CardNum WHERE PayID=@PayID";
            // One parameter list serves both statements. @PayID is passed to the insert as well,
            // but the insert text does not use it.
            return SqlHelper.ExecuteSql(sql,
                SqlHelper.Param("@paymentNum", info.paymentNum), SqlHelper.Param("@payPlatID", info.payPlatID), SqlHelper.Param("@GMID", info.GMID),
                SqlHelper.Param("@GameID", info.GameID), SqlHelper.Param("@AreaID", info.AreaID), SqlHelper.Param("@GameUser", info.GameUser),
                SqlHelper.Param("@GameIP", info.GameIP), SqlHelper.Param("@GamePort", info.GamePort), SqlHelper.Param("@Money", info.Money),
                SqlHelper.Param("@Points", info.Points), SqlHelper.Param("@Status", info.Status), SqlHelper.Param("@IsHidden", info.IsHidden),
                SqlHelper.Param("@IsSend", info.IsSend), SqlHelper.Param("@IsChange", info.IsChange), SqlHelper.Param("@Ismobile", info.Ismobile),
                SqlHelper.Param("@Mobile", info.Mobile), SqlHelper.Param("@Post_x", info.Post_x), SqlHelper.Param("@PayTime", info.PayTime),
                SqlHelper.Param("@CardNum", info.CardNum), SqlHelper.Param("@PayID", info.PayID)) > 0;
        }

        public bool GetDelete(int payID)
        {
            return SqlHelper.ExecuteSql("DELETE FROM GM_Pay WHERE PayID=@PayID", SqlHelper.Param("@PayID", payID)) > 0;
        }

        /// <summary>该GM该分区已支付且隐藏（丢单）的订单数</summary>
        public int isHidden(int GMID, int areaID)
        {
            // Counts rows flagged both hidden and paid, a subset of what success counts. For
            // example, 10 paid orders of which 2 are hidden give 2 here and 10 from success.
            return Count("IsHidden=1 AND Status=1", GMID, areaID);
        }

        /// <summary>该GM该分区已支付的订单数</summary>
        public int success(int GMID, int areaID)
        {
            return Count("Status=1", GMID, areaID);
        }

        private static int Count(string condition, int GMID, int areaID)
        {
            // condition is one of the two fixed strings passed by isHidden and success.
            // Convert.ToInt32 turns the COUNT(*) result into an int.
            return System.Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM GM_Pay WHERE " + condition + " AND GMID=@GMID AND AreaID=@AreaID",
                SqlHelper.Param("@GMID", GMID), SqlHelper.Param("@AreaID", areaID)));
        }
    }
}
