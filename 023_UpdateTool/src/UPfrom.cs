/*
 * Adds SQL Server column descriptions (MS_Description extended properties) to a fixed set of dbo
 * tables from a small Windows Forms window. A click reads the connection string and hands the work
 * to a background thread, which calls Run. Run opens one SqlConnection, zeroes the two counters
 * and calls CreateNote. CreateNote sends each sp_addextendedproperty call through Execute as its
 * own batch, and Execute adds every finished call to either the stored or the refused counter. Run
 * then turns the counts into text, and the thread passes that text back to the UI thread through
 * Invoke.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Drawing.Drawing2D;
namespace UpdateTool
{
    public partial class UPfrom : Form
    {
        /// <summary>
        /// Counts the calls whose ExecuteNonQuery returned without an exception during the current
        /// run. Execute increments it on the worker thread, and Run reads it for the summary after
        /// CreateNote returns. It is an instance field, so every run on the same form shares it.
        /// That is why Run zeroes it first and the click handler keeps the button disabled until
        /// the run reports back.
        /// </summary>
        private int stored;
        /// <summary>
        /// Counts the calls that ended in a SqlException or InvalidOperationException. Every
        /// Execute call that returns adds exactly one to either stored or refused, so the two
        /// together give the number of completed calls. For example, 300 calls with 12 server
        /// errors leave stored at 288 and refused at 12.
        /// </summary>
        private int refused;

        public UPfrom()
        {
            // Creates the designer-defined controls. It has to run before the click handler can
            // read txtConnection or write btnStart and lblResult.
            InitializeComponent();
        }

        /// <summary>
        /// 在后台线程中更新，窗口不因等待数据库而停止响应
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // The button is disabled before the thread starts, so a second click cannot start a
            // parallel run. Two runs on one form would share stored and refused, and the second
            // Run would zero the first run's counts partway through. The button is enabled again
            // only in the Invoke callback below.
            btnStart.Enabled = false;
            // The text is copied into a local on the UI thread. The worker then never reads the
            // TextBox, because WinForms controls must only be touched on the thread that created
            // them. Later edits to the box do not affect a run already in progress.
            string connectionString = txtConnection.Text;
            // The lambda captures connectionString and this form. Marking the thread IsBackground
            // means it does not keep the process alive if the window is closed while statements
            // are still running.
            new Thread(() =>
            {
                // Run blocks only this worker thread. The window keeps pumping messages during the
                // whole sequence of database calls and can still repaint.
                string result = Run(connectionString);
                // Invoke marshals the lambda onto the UI thread and waits for it to finish. The
                // label is set and the button re-enabled in one UI-thread step, so the user cannot
                // start a new run before the previous result is shown.
                Invoke(new MethodInvoker(() => { lblResult.Text = result; btnStart.Enabled = true; }));
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 打开连接，逐条写入字段注释，返回写入与被拒绝的条数
        /// </summary>
        public string Run(string connectionString)
        {
            // The counters are zeroed at the start of each run, so the summary covers only this
            // run. If a first run reports 250 written and the user clicks again, the second
            // summary starts from 0 and does not show 500.
            stored = 0;
            refused = 0;
            // The using block closes and disposes the connection when CreateNote returns, and also
            // when the connection-failure path returns early.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // Only Open is wrapped, because failures there (unreachable server, wrong
                // credentials, unknown database) should end the run with a readable message.
                // Errors in the individual statements are handled per call inside Execute instead.
                try
                {
                    // The connection is opened once and shared by every statement that follows.
                    // One login covers all of the work.
                    connection.Open();
                }
                catch (System.Exception ex)
                {
                    // Returns before any statement is sent, so stored and refused stay at zero.
                    // The exception message is appended after a fixed prefix and becomes the label
                    // text.
                    return "连接数据库失败：" + ex.Message;
                }
                // CreateNote receives the open connection and a single new SqlCommand that Execute
                // reuses for every statement. It must be called inside the using block, while the
                // connection is still open.
                CreateNote("", connection, new SqlCommand());
            }
            // The summary is built after the using block has closed the connection. For example,
            // stored 280 and refused 20 produce the fixed prefix followed by 280 and 20 in their
            // two slots.
            return "完成：写入 " + stored + " 条，拒绝 " + refused + " 条";
        }

        /// <summary>
        /// 每条语句单独作为一批执行；被拒绝的语句只计数，不影响后面的语句
        /// </summary>
        private void Execute(SqlCommand command, SqlConnection connection, string sqlstr)
        {
            // The command is rebound to the passed connection on every call. Execute does not
            // depend on the command having been set up elsewhere.
            command.Connection = connection;
            // CommandText receives the whole call text, and the command type stays at its default
            // of Text. Each ExecuteNonQuery is a separate batch, so sp_addextendedproperty is
            // always the first statement of its batch. That is why SQL Server runs both forms: the
            // ones without EXEC and the ones with it.
            command.CommandText = sqlstr;
            try
            {
                // The row count that ExecuteNonQuery returns is ignored. Here success only means
                // the server raised no error for this call.
                command.ExecuteNonQuery();
                // Reached only when ExecuteNonQuery did not throw, so a call is never counted in
                // both tallies.
                stored++;
            }
            catch (SqlException)
            {
                // Server-side errors arrive here. Examples are a property that already exists on
                // the column, a table or column that is not in the database, or missing
                // permission. The call is counted and the loop of statements simply continues with
                // the next one.
                refused++;
            }
            catch (System.InvalidOperationException)
            {
                // Client-side state errors arrive here, for example when the connection is no
                // longer open. If the connection stays unusable, every later call lands here too,
                // so the rest of the run is counted as refused instead of aborting.
                refused++;
            }
        }

        /// <summary>
        /// 注释信息
        /// </summary>
        private void CreateNote(string sqlstr, SqlConnection connection, SqlCommand command)
        {
            // Every statement below passes the system procedure sp_addextendedproperty the
            // property name MS_Description, a description text, and the column's location as user
            // dbo, table, column. The procedure raises an error if that property already exists on
            // the column or if the table or column is missing. On a second run against the same
            // database, each call that succeeded the first time is therefore refused. The
            // statements do not depend on each other, so a refusal never stops the ones after it.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否活动', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'Active'";
            // Execute overwrites CommandText on each call, so nothing from one statement carries
            // into the next. ZL_AdZone has ten statements here, from Active through ZoneWidth. If
            // that table is absent, all ten are refused and stored does not change.
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否默认设置', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'DefaultSetting'";
            Execute(command, connection, sqlstr);

            // ShowType is described only as a display mode, and DefaultSetting above as whether it
            // is the default setting. The descriptions add metadata only and do not change column
            // types or data.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'显示方式', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'ShowType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'创建时间', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'UpdateTime'";
            Execute(command, connection, sqlstr);

            // ZoneHeight here and ZoneWidth at the end of this group are described as the slot
            // height and width. No unit is given in the text.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'版位高度', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'ZoneHeight'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'版位介绍', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'ZoneIntro'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'JS文件名', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'ZoneJSName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'具体自定义设置信息', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'ZoneSetting'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'版位类型', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'ZoneType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'版位宽度', N'user', N'dbo', N'table', N'ZL_AdZone', N'column', N'ZoneWidth'";
            Execute(command, connection, sqlstr);


            // ZL_AddRessList gets two descriptions, for the address-book content and the owning
            // user ID. If the table name does not match one in the target database, both calls are
            // refused and stored is unchanged by this pair.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'通讯录内容', N'user', N'dbo', N'table', N'ZL_AddRessList', N'column', N'AddRessContext'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_AddRessList', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_BindPro gets five descriptions: bound product ID, price, product ID, product name
            // and quantity. Column names such as Jiage and Pronum are passed exactly as written
            // and are compared under the database collation. A name that does not match raises an
            // error and adds one to refused.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'绑定商品ID', N'user', N'dbo', N'table', N'ZL_BindPro', N'column', N'BindProID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'价格', N'user', N'dbo', N'table', N'ZL_BindPro', N'column', N'Jiage'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品ID', N'user', N'dbo', N'table', N'ZL_BindPro', N'column', N'ProID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品名称', N'user', N'dbo', N'table', N'ZL_BindPro', N'column', N'ProName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品数量', N'user', N'dbo', N'table', N'ZL_BindPro', N'column', N'Pronum'";
            Execute(command, connection, sqlstr);


            // ZL_Cart gets six descriptions: purchase time, total price, cart identifier,
            // submitting IP, number of products and buyer. If all six columns already have
            // descriptions, this block adds six to refused and nothing to stored.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'购买时间', N'user', N'dbo', N'table', N'ZL_Cart', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'总价', N'user', N'dbo', N'table', N'ZL_Cart', N'column', N'AllMoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'购物车识别ID', N'user', N'dbo', N'table', N'ZL_Cart', N'column', N'Cartid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'提交IP', N'user', N'dbo', N'table', N'ZL_Cart', N'column', N'Getip'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所有商品数量', N'user', N'dbo', N'table', N'ZL_Cart', N'column', N'Pronum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'购买者', N'user', N'dbo', N'table', N'ZL_Cart', N'column', N'Username'";
            Execute(command, connection, sqlstr);


            // ZL_CartPro gets eleven descriptions. Several of its column names also occur in
            // ZL_Cart (Addtime, AllMoney, Pronum, Username). Extended properties belong to a
            // single column of a single table, so these calls do not collide with the ZL_Cart
            // ones.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'总价', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'AllMoney'";
            Execute(command, connection, sqlstr);

            // Bindpro is described as a list of bound products and Orderlistid as an order ID.
            // These descriptions record the relationship only as text; no constraint or key is
            // created.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'绑定商品列表', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'Bindpro'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'购物车ID', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'CartID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'单位', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'Danwei'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'订单ID', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'Orderlistid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品ID', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'ProID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品名称', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'Proname'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品数量', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'Pronum'";
            Execute(command, connection, sqlstr);

            // The Shijia description contains a full-width comma inside the N literal. Only an
            // ASCII apostrophe would end the literal early, so characters like this pass through
            // unchanged.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'实价，单价', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'Shijia'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'购买者', N'user', N'dbo', N'table', N'ZL_CartPro', N'column', N'Username'";
            Execute(command, connection, sqlstr);


            // ZL_ClassRoom gets fourteen descriptions, covering staff, class info, grade, creator,
            // creation time, enrollment time, points, review flag, class monitor, room, IDs, name,
            // school and teacher.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'副管理员', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'Adviser'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班级介绍', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'Classinfo'";
            Execute(command, connection, sqlstr);

            // ClassName is described as the grade year and Grade as the enrollment time. The
            // descriptions go by what the text says, not by the column names.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'年级', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'ClassName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'创建人(管理员)', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'CreateUser'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'创建时间', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'Creation'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'入学时间', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'Grade'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'积分', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'Integral'";
            Execute(command, connection, sqlstr);

            // The IsTrue column of ZL_ClassRoom is described as review or approval. The possible
            // values are not spelled out here.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'审核', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'IsTrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班长', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'Monitor'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'Room'";
            Execute(command, connection, sqlstr);

            // RoomID and SchoolID are described as class ID and school ID. As with every call
            // here, the text documents the column and does not create any foreign key.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'班级ID', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'RoomID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班级名称', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'RoomName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'学校ID', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'SchoolID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'老师', N'user', N'dbo', N'table', N'ZL_ClassRoom', N'column', N'Teacher'";
            Execute(command, connection, sqlstr);


            // ZL_Comment gets two descriptions. The PK column is documented as 0 for oppose and 1
            // for support. The values are written down as text only, and nothing in this call
            // enforces them.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'0=反对 1=支持', N'user', N'dbo', N'table', N'ZL_Comment', N'column', N'PK'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'评论的标题', N'user', N'dbo', N'table', N'ZL_Comment', N'column', N'Title'";
            Execute(command, connection, sqlstr);

            // ZL_Commodities has the longest run of statements. Several columns, starting with
            // ActPrice, get the same bracketed text marking them as an unused or reserved field.
            // The brackets are ordinary characters inside the N literal and have no meaning to SQL
            // Server here.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ActPrice'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'AddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'作者', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'AddUser'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'点击数', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'AllClickNum'";
            Execute(command, connection, sqlstr);

            // Allowed is documented as 1 to allow buying when out of stock and 0 to refuse. The
            // hyphen and full-width comma are part of the stored text.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'1-缺货允许购买，0-不允许购买', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Allowed'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'条形码', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'BarCode'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商标', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Brand'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属专题ID', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Categoryid'";
            Execute(command, connection, sqlstr);

            // Class, DownCar, Isgood, Istrue, MakeHtml, MemberPrice, MonthClickNum, Recommend and
            // Sold also get the reserved-field text in this group. DownCar's text adds a note
            // about whether the item is delisted.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Class'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品清晰图', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Clearimg'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容ID', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ComModelID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'推荐等级', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Dengji'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段](是否下架)', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'DownCar'";
            Execute(command, connection, sqlstr);

            // DownQuota is documented as the minimum purchase quantity, with -1 meaning no limit.
            // Quota further down uses the same convention for the maximum. For example, DownQuota
            // 2 with Quota -1 reads as at least two and no upper limit.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'最低购买数量[购买下限]-1不限制', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'DownQuota'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品ID', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'购物积分', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Integral'";
            Execute(command, connection, sqlstr);

            // Integral is described as shopping points and IntegralNum as the purchase quantity
            // that earns points. The relation between the two is written only in the texts.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'购物数量送积分', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'IntegralNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'精品', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'isbest'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Isgood'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'热销', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ishot'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'新品', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'isnew'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Istrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'从表ID', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ItemID'";
            Execute(command, connection, sqlstr);

            // JisuanFs is documented as 0 for actual stock and 1 for virtual stock including
            // ordered quantities. Stock and StockDown further down are described as the stock
            // count and the minimum stock that triggers an alert.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'0-实际库存，1-虚拟库存(含订购)', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'JisuanFs'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'关键字', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Kayword'";
            Execute(command, connection, sqlstr);

            // Largess is documented as 1 for a gift item and 0 for a non-gift. Largesspirx,
            // PesentNameid and PesentNames hold the gift price, gift ID and gift name.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'设为赠品(1-为赠品 0-非赠品)', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Largess'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'赠品价格', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Largesspirx'";
            Execute(command, connection, sqlstr);

            // LinPrice is the retail price and ShiPrice further down is the market price.
            // Wholesaleone, Wholesales and Wholesalesinfo near the end of this group are described
            // as retail, wholesale and wholesale price.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'零售价', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'LinPrice'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'MakeHtml'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'MemberPrice'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型ID', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ModelID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型模板', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ModeTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'MonthClickNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点ID', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Nodeid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'赠品ID', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'PesentNameid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'赠品名称', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'PesentNames'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'促销方案', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Preset'";
            Execute(command, connection, sqlstr);

            // The Priority column of ZL_Commodities is documented as bundled sale, with 1 for
            // bundled and 0 for not bundled.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'绑定销售(1=绑定 0=不绑定)', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Priority'";
            Execute(command, connection, sqlstr);

            // ProClass is documented as 1 for a normal product and 2 for a special-price product.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品类型[1-正常2-特价]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ProClass'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品编号', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ProCode'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品详细介绍', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Procontent'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'厂商', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Producer'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品简介', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Proinfo'";
            Execute(command, connection, sqlstr);

            // ProjectMoney, ProjectPronum and ProjectType are described as the money value,
            // numeric value and type of a promotion scheme. Preset above is also described as the
            // promotion scheme.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'方案涉及金钱的字段', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ProjectMoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'促销方案涉及到数字的字段', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ProjectPronum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'促销方案', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ProjectType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品名称', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Proname'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'自选购买数量', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Propeid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品属性', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Properties'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'单位', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ProUnit'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'限制购买数量[购买上限]-1不限制', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Quota'";
            Execute(command, connection, sqlstr);

            // Rate is documented as a tax rate in percent, so a stored 17 reads as 17 percent.
            // Rateset just below is described as the tax-rate setting.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'税率设置,百分数%', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Rate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'税率设置', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Rateset'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Recommend'";
            Execute(command, connection, sqlstr);

            // Sales is documented as 1 to allow sale and 2 to disallow. This column uses 1 and 2
            // rather than 0 and 1.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'销售操作[1-允许销售,2-不允许]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Sales'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'服务期限', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ServerPeriod'";
            Execute(command, connection, sqlstr);

            // ServerType is documented as 3 for years, 2 for months and 1 for days, and gives the
            // unit for ServerPeriod just above. For example, ServerPeriod 6 with ServerType 2
            // reads as six months.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'期限日期格式[3-年2-月1-日]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ServerType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'市场价', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'ShiPrice'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'[未用][备用字段]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Sold'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'库存数量', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Stock'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最低库存数量[报警]', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'StockDown'";
            Execute(command, connection, sqlstr);

            // TableName is described as the model's table name and ModelID above as the model ID.
            // This ties a product row to a content model only in the descriptive text.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型表名', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'TableName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品缩略图', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Thumbnails'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'更新时间', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'UpdateTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'重量', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Weight'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'零售', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Wholesaleone'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'批发', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Wholesales'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'批发价', N'user', N'dbo', N'table', N'ZL_Commodities', N'column', N'Wholesalesinfo'";
            Execute(command, connection, sqlstr);


            // ZL_CommonModel gets fifteen descriptions covering creation time, recommendation
            // level, global content ID, hits, static page link, other nodes, inputter, generation
            // flag, record ID, model ID, node ID, special IDs, status, title and PDF link. Three
            // more of its columns are described much further down, each in its own call.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'生成时间', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'CreateTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'推荐', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'EliteLevel'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容全局ID', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'GeneralID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'点击数', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'Hits'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'生成的静态页面地址', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'HtmlLink'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属其他节点数组', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'InfoID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'录入者', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'Inputer'";
            Execute(command, connection, sqlstr);

            // IsCreate is documented as 0 for not generated and 1 for generated.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否已生成0=未生成 1=已生成', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'IsCreate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'相应表的记录ID', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'ItemID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属内容模型ID', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'ModelID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属节点ID', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'NodeID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属专题ID数组', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'SpecialID'";
            Execute(command, connection, sqlstr);

            // Status is documented as -2 for deleted, -1 for returned, 0 for awaiting review and
            // 99 for final approval, with any other value being user-defined. For example, a row
            // with 99 is fully approved, and 5 would be a custom stage.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'信息状态 -2为删除，-1为退稿，0为待审核，99为终审通过，其它为自定义', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'Status'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容标题', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'Title'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'PDF生成地址', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'PdfLink'";
            Execute(command, connection, sqlstr);


            // ZL_CompanyResume gets six descriptions: submission ID, company user ID, job ID,
            // resume ID, submission time and the submitting user's ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'投递简历ID', N'user', N'dbo', N'table', N'ZL_CompanyResume', N'column', N'CID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'企业用户ID', N'user', N'dbo', N'table', N'ZL_CompanyResume', N'column', N'CompanyID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'应聘职位ID', N'user', N'dbo', N'table', N'ZL_CompanyResume', N'column', N'JobID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'简历ID', N'user', N'dbo', N'table', N'ZL_CompanyResume', N'column', N'ResumeID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'投递时间', N'user', N'dbo', N'table', N'ZL_CompanyResume', N'column', N'ResumeTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'投递人ID', N'user', N'dbo', N'table', N'ZL_CompanyResume', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_ContentHis gets four descriptions: the viewed content ID, the history record ID,
            // the viewing time and the viewing user's ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'浏览的内容ID', N'user', N'dbo', N'table', N'ZL_ContentHis', N'column', N'ContentID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'浏览内容记录ID', N'user', N'dbo', N'table', N'ZL_ContentHis', N'column', N'HID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'浏览时间', N'user', N'dbo', N'table', N'ZL_ContentHis', N'column', N'HisTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'浏览用户ID', N'user', N'dbo', N'table', N'ZL_ContentHis', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_Correct gets one description. CorrectType is documented as 0 for a content error,
            // 1 for a typo, 2 for an image error and 3 for a link error.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'0-内容错误 1-错别字 2-图片错误 3-链接错误', N'user', N'dbo', N'table', N'ZL_Correct', N'column', N'CorrectType'";
            Execute(command, connection, sqlstr);


            // ZL_Examinee gets two descriptions, for the exam notice ID and the recipient's user
            // ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'应试通知ID', N'user', N'dbo', N'table', N'ZL_Examinee', N'column', N'EID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'通知接收人ID', N'user', N'dbo', N'table', N'ZL_Examinee', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_Favorite gets four descriptions: favorite time, favorite ID, the ID of the saved
            // content and the owner's ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'收藏时间', N'user', N'dbo', N'table', N'ZL_Favorite', N'column', N'FavoriteDate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'收藏ID', N'user', N'dbo', N'table', N'ZL_Favorite', N'column', N'FavoriteID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'被收藏内容的ID', N'user', N'dbo', N'table', N'ZL_Favorite', N'column', N'InfoID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'收藏人ID', N'user', N'dbo', N'table', N'ZL_Favorite', N'column', N'Owner'";
            Execute(command, connection, sqlstr);


            // ZL_Grade gets four descriptions: category ID, data ID, option name and parent option
            // ID. ParentID lets options refer to other options, and that link is stated only in
            // the description.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'分类ID', N'user', N'dbo', N'table', N'ZL_Grade', N'column', N'Cate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'数据ID', N'user', N'dbo', N'table', N'ZL_Grade', N'column', N'GradeID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'分级选项名', N'user', N'dbo', N'table', N'ZL_Grade', N'column', N'GradeName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'父选项ID', N'user', N'dbo', N'table', N'ZL_Grade', N'column', N'ParentID'";
            Execute(command, connection, sqlstr);


            // ZL_Group gets eight descriptions: description, group ID, group name, whether users
            // can pick the group when registering, two flags, VIP level and upgrade cost.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'说明', N'user', N'dbo', N'table', N'ZL_Group', N'column', N'Description'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户组ID', N'user', N'dbo', N'table', N'ZL_Group', N'column', N'GroupID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户组名', N'user', N'dbo', N'table', N'ZL_Group', N'column', N'GroupName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户注册时是否可选', N'user', N'dbo', N'table', N'ZL_Group', N'column', N'RegSelect'";
            Execute(command, connection, sqlstr);

            // CompanyGroup and VIPGroup just below are both documented as 0 for no and 1 for yes.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否为企业用组：0-否 1-是', N'user', N'dbo', N'table', N'ZL_Group', N'column', N'CompanyGroup'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否VIP用组：0-否 1-是', N'user', N'dbo', N'table', N'ZL_Group', N'column', N'VIPGroup'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'VIP级别', N'user', N'dbo', N'table', N'ZL_Group', N'column', N'VIPNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'升级所需费用', N'user', N'dbo', N'table', N'ZL_Group', N'column', N'UpGradeMoney'";
            Execute(command, connection, sqlstr);


            // ZL_GroupFieldPermissions gets six descriptions: field ID, field name, member group
            // ID, ID type, permission operation code and project ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'字段ID', N'user', N'dbo', N'table', N'ZL_GroupFieldPermissions', N'column', N'FieldID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'项目字段名称', N'user', N'dbo', N'table', N'ZL_GroupFieldPermissions', N'column', N'FieldName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'会员组ID', N'user', N'dbo', N'table', N'ZL_GroupFieldPermissions', N'column', N'GroupID'";
            Execute(command, connection, sqlstr);

            // IdType is documented as 0 for a user and 1 for a user group, which tells a reader
            // how to interpret the ID in the row.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'ID类型 0 用户 1 用户组', N'user', N'dbo', N'table', N'ZL_GroupFieldPermissions', N'column', N'IdType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'权限操作码', N'user', N'dbo', N'table', N'ZL_GroupFieldPermissions', N'column', N'OperateCode'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'项目ID', N'user', N'dbo', N'table', N'ZL_GroupFieldPermissions', N'column', N'ProjectID'";
            Execute(command, connection, sqlstr);


            // ZL_Interlocution gets five descriptions: question time, question content, question
            // title, class ID and user ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'提问时间', N'user', N'dbo', N'table', N'ZL_Interlocution', N'column', N'AddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'问题内容', N'user', N'dbo', N'table', N'ZL_Interlocution', N'column', N'ProblemContext'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'问题标题', N'user', N'dbo', N'table', N'ZL_Interlocution', N'column', N'ProblemTitle'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班级ID', N'user', N'dbo', N'table', N'ZL_Interlocution', N'column', N'RoomID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_Interlocution', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_Label gets one description. LabelType is documented as 1 for a static label, 2
            // for a dynamic label and 3 for a paged list.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'1=静态标签2=动态标签3=分页列表', N'user', N'dbo', N'table', N'ZL_Label', N'column', N'LabelType'";
            Execute(command, connection, sqlstr);


            // ZL_Log gets nine descriptions: category, message, posted data, priority, page,
            // exception source, timestamp, user IP and user name.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'分类', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'Category'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'Message'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'提交信息', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'PostString'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'优先级别', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'Priority'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'页面', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'ScriptName'";
            Execute(command, connection, sqlstr);

            // The Source description mixes the ASCII words StackTrace and TargetSite with
            // full-width punctuation. Inside an N literal these are stored as written.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'StackTrace，TargetSite：异常源，堆栈跟踪，等异常信息', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'Source'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'记录日期', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'Timestamp'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户IP', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'UserIP'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户名', N'user', N'dbo', N'table', N'ZL_Log', N'column', N'UserName'";
            Execute(command, connection, sqlstr);


            // ZL_MailIdiograph gets four descriptions for a mail signature: added time, content,
            // name and state.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_MailIdiograph', N'column', N'AddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'签名内容', N'user', N'dbo', N'table', N'ZL_MailIdiograph', N'column', N'Context'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'签名名称', N'user', N'dbo', N'table', N'ZL_MailIdiograph', N'column', N'Name'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'状态', N'user', N'dbo', N'table', N'ZL_MailIdiograph', N'column', N'State'";
            Execute(command, connection, sqlstr);


            // ZL_Manager gets fifteen descriptions here, from AdminID through DefaultStart. Three
            // more columns of this table are described near the end of the method. Because each
            // call targets a different column, the two separate blocks do not interfere with each
            // other.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'管理员ID', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'AdminID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'管理员名称', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'AdminName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'管理员密码', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'AdminPassword'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'管理员角色权限', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'AdminRole'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否允许修改密码', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'EnableModifyPassword'";
            Execute(command, connection, sqlstr);

            // EnableMultiLogin and IsLock are described as yes-or-no settings: whether several
            // people may log in at once and whether the account is locked. No value encoding is
            // given.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否允许多人登录', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'EnableMultiLogin'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否锁定', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'IsLock'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最近登录IP', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'LastLoginIP'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最近登录时间', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'LastLoginTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最近退出管理后台时间', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'LastLogoutTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最近修改密码时间', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'LastModifyPwdTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'登录次数', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'LoginTimes'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'后台页面主题', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'Theme'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'前台用户名称', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'UserName'";
            Execute(command, connection, sqlstr);

            // DefaultStart is described as the default status of published content, without
            // listing values.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'发布内容默认状态', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'DefaultStart'";
            Execute(command, connection, sqlstr);


            // ZL_Manufacturers gets fifteen descriptions: address, category, profile, photo, home
            // page, creation time, disabled flag, email, fax, recommended, pinned, postcode, name,
            // short name and phone.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'公司地址', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Coadd'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'厂商分类', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'CoClass'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'厂商简介', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Content'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'厂商照片', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'CoPhoto'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'厂商主页', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'CoWebsite'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'创建时间', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'CreateTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'禁用', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Disable'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'电子邮件', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Email'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'传真号码', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'FaxCode'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'推荐', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Isbest'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'固顶', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Istop'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'邮政编码', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'PostCode'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'厂商名称', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Producername'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'厂商缩写', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Smallname'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'联系电话', N'user', N'dbo', N'table', N'ZL_Manufacturers', N'column', N'Telpho'";
            Execute(command, connection, sqlstr);


            // ZL_Message gets a single description, for the message ID column MsgID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'短消息ID', N'user', N'dbo', N'table', N'ZL_Message', N'column', N'MsgID'";
            Execute(command, connection, sqlstr);


            // ZL_Model gets eleven descriptions: content template, description, item icon, item
            // name, item unit, model ID, model name, model type, table name, system-model flag and
            // copy source.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容模板', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'ContentTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型说明', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'Description'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'项目图标', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'ItemIcon'";
            Execute(command, connection, sqlstr);

            // The ItemName and ItemUnit descriptions include examples in their own text: article
            // or news for the name, and counting words for the unit.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'项目名称：如文章、新闻', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'ItemName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'项目单位：如篇、条', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'ItemUnit'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型ID', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'ModelID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型名称', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'ModelName'";
            Execute(command, connection, sqlstr);

            // ModelType is documented as 1 for a content model, 2 for a product model, 3 for a
            // member model and 4 for a yellow-pages model.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型类别 1-内容模型 2-商品模型 3-会员模型 4-黄页模型', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'ModelType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型关联的表名', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'TableName'";
            Execute(command, connection, sqlstr);

            // SysModel is documented as 1 for a system-generated model and 2 for a user-defined
            // model. FromModel just below holds the model it was copied from.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'识别系统模型字段，1：系统生成模型，2：用户自定义模型', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'SysModel'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'复制来源模型', N'user', N'dbo', N'table', N'ZL_Model', N'column', N'FromModel'";
            Execute(command, connection, sqlstr);


            // ZL_ModelField gets eleven descriptions: description, alias shown on the front end,
            // field ID, name, tips, type, required flag, search-form flag, model ID, order and
            // copy flag.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'字段说明', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'Description'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'字段别名 前台显示用', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'FieldAlias'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'字段ID', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'FieldID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'字段名', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'FieldName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'字段提示', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'FieldTips'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'字段类型', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'FieldType'";
            Execute(command, connection, sqlstr);

            // IsNotNull is documented as required or not, with 0 (not required) as the default.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否必填 默认0否', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'IsNotNull'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否在搜索表单显示', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'IsSearchForm'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型ID', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'ModelId'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'排列序号', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'OrderId'";
            Execute(command, connection, sqlstr);

            // IsCopy is documented as 0 for not copyable and 1 for copyable.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否可复制 0：不可复制，1：可复制', N'user', N'dbo', N'table', N'ZL_ModelField', N'column', N'IsCopy'";
            Execute(command, connection, sqlstr);


            // ZL_Node gets thirty-one descriptions, from CommentType through AuditNodeList.
            // CommentType itself is documented as 0 for comments not allowed and 1 for allowed.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'评论权限0不允许，1允许', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'CommentType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容页文件扩展名', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'ContentFileEx'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容页的文件名规则', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'ContentHtmlRule'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'选择的内容模型数组', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'ContentModel'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'栏目说明', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'Description'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'热点的点击数最小值', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'HitsOfHot'";
            Execute(command, connection, sqlstr);

            // HtmlPosition is documented as 0 for generating static pages in the root directory
            // and 1 for following the parent directory structure.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点目录生成静态位置0-根目录 1-继承父目录结构', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'HtmlPosition'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'栏目首页模板', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'IndexTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点下项目的打开方式', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'ItemOpenType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'列表首页的文件名规则', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'ListPageHtmlEx'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'列表页模板', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'ListTemplateFile'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最新信息模板', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'LastinfoTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'热门信息模板', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'HotinfoTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'推荐信息模板', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'ProposeTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'针对搜索引擎的说明', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'Meta_Description'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'栏目META关键词', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'Meta_Keywords'";
            Execute(command, connection, sqlstr);

            // NodeDir's text states a rule: only English letters and digits, starting with a
            // letter. The rule is recorded as a description only and is not enforced by this call.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点标识目录，只能是英文字母和数字，并且要以字母开头', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodeDir'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点ID', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodeID'";
            Execute(command, connection, sqlstr);

            // NodeListType is documented as 1 for articles, 2 for the shop and 3 for both.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'1-文章，2-商城，3-两个都包含', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodeListType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点名称', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodeName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'栏目图片地址', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodePicUrl'";
            Execute(command, connection, sqlstr);

            // NodeType is documented as 0 for the root node, 1 for a column node, 2 for a single
            // page and 3 for an external link. NodeUrl a few lines down holds that external link.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点类型。0为根节点，1为栏目节点2为单个页面，3为外部链接', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodeType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'列表页URL', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodeListUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'外部链接', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodeUrl'";
            Execute(command, connection, sqlstr);

            // OpenType is documented only as 0 meaning open in the original window. Other values
            // are not listed.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'打开方式0原窗口', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'OpenType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'安全保护', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'SafeGuard'";
            Execute(command, connection, sqlstr);

            // PurviewType is documented as 0 for an open column and 1 for a column that requires
            // authentication.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'栏目权限。0--开放栏目  1--认证栏目', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'PurviewType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点提示，不支持HTML', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'Tips'";
            Execute(command, connection, sqlstr);

            // Contribute, SiteContentAudit and AuditNodeList are described as whether submissions
            // are allowed, whether they need review, and which columns accept submissions.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否允许投稿', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'Contribute'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否需要审核', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'SiteContentAudit'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'指定投稿栏目', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'AuditNodeList'";
            Execute(command, connection, sqlstr);


            // ZL_Orderinfo gets thirty-two descriptions covering staff, void flag, delivery method
            // and time, invoice fields, contact details, order number, amount, status and type,
            // stock handling, payment, receiver, settlement, signature, logistics, suspension,
            // postcode, discount flag and points earned.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'负责跟单人员', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'AddUser'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'作废', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Aside'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'送货方式', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Delivery'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'送货时间', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Deliverytime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'已开发票', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Developedvotes'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'电子信箱', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Email'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'运费计算', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Freight'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内部记录', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Internalrecords'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'发票信息', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Invoice'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'需要发票', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Invoiceneeds'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'跟单员', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Merchandiser'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'手机', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Mobile'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'订货留言', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Ordermessage'";
            Execute(command, connection, sqlstr);

            // OrderNo is the order number and Ordersamount the order amount. Receivablesamount
            // further down is the amount received. Reading the three together shows how much of an
            // order is paid.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'订单编号', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'OrderNo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'订单金额', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Ordersamount'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'订单状态', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'OrderStatus'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'订单类型', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Ordertype'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'缺货处理', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Outstock'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'付款方式', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Payment'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'付款状态', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Paymentstatus'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'收款金额', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Receivablesamount'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'收货人', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Receiver'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户名', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Rename'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'订单用户', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Reuser'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'结清', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Settle'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'签收', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Signed'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'指定价', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Specifiedprice'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'物流状态', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'StateLogistics'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'暂停', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Suspended'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'邮政编码', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'ZipCode'";
            Execute(command, connection, sqlstr);

            // IsCount is described as whether the order is discounted, and Integral as the points
            // the user earns from this transaction.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否打折', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'IsCount'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'本次交易用户所得积分', N'user', N'dbo', N'table', N'ZL_Orderinfo', N'column', N'Integral'";
            Execute(command, connection, sqlstr);


            // ZL_PayPlat gets eleven descriptions: merchant ID, default flag, disabled flag,
            // merchant check code, order, platform ID, name, fee, seller email, card type and
            // user-group binding.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付平台商户ID', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'AccountID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否默认支付平台', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'IsDefault'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否禁用', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'IsDisabled'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付平台商户安全校验码', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'MD5Key'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'排序ID', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'OrderID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付平台ID', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'PayPlatID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付平台名', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'PayPlatName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'手续费', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'Rate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'卖家Email如支付宝需要的卖家Email', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'SellerEmail'";
            Execute(command, connection, sqlstr);

            // The payType description includes short ASCII examples. They are stored as text and
            // do not affect how SQL Server parses the call.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付卡类型 zfk ，a等', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'payType'";
            Execute(command, connection, sqlstr);

            // The leadtoGroup description uses full-width quotation marks and commas to show a
            // list format. Only an ASCII apostrophe would need to be doubled to stay inside the N
            // literal.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'这个通道属于的用户组，各个用户组表示：‘，***，’', N'user', N'dbo', N'table', N'ZL_PayPlat', N'column', N'leadtoGroup'";
            Execute(command, connection, sqlstr);


            // ZL_Payment gets twelve descriptions: processing status, amount, actual paid amount,
            // payment ID, sequence number, platform ID, time, platform feedback, remark, status,
            // success time and paying member ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'处理状态', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'CStatus'";
            Execute(command, connection, sqlstr);

            // MoneyPay is described as the amount and MoneyTrue as the amount actually paid, so
            // the two columns can differ for the same payment.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'金额', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'MoneyPay'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'实际支付金额', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'MoneyTrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付情况ID', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'PaymentID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付序号', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'PaymentNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付平台ID', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'PayPlatID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'交易时间', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'PayTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'平台反馈信息', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'PlatformInfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'备注', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'Remark'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'交易状态', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'Status'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'交易成功时间', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'SuccessTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'支付会员ID', N'user', N'dbo', N'table', N'ZL_Payment', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_Permission gets eleven descriptions: database list, field list, permission ID,
            // role info, enabled flag, node list, page list, precedence, role image, role name and
            // user-group binding.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'数据库列表', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'Datalist'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'字段列表', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'Fieldlist'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'权限ID', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'角色说明', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'Info'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否启用', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'IsTrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点列表', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'Nodelist'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'页面列表', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'Pagelist'";
            Execute(command, connection, sqlstr);

            // Precedence is described as a priority level used when a user group is bound more
            // than once. No ordering rule is given in the text.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'优先级别,用户组多次绑定', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'Precedence'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'角色图片', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'RoleImg'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'角色名称', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'RoleName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户组绑定', N'user', N'dbo', N'table', N'ZL_Permission', N'column', N'UserGroup'";
            Execute(command, connection, sqlstr);


            // ZL_PointTrans gets six descriptions for a point-coupon transaction: reason, operator
            // ID, time, transaction ID, user ID and point count.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'事由', N'user', N'dbo', N'table', N'ZL_PointTrans', N'column', N'Detail'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'操作人ID', N'user', N'dbo', N'table', N'ZL_PointTrans', N'column', N'Operator'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'操作时间', N'user', N'dbo', N'table', N'ZL_PointTrans', N'column', N'OperDate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'点券事务ID', N'user', N'dbo', N'table', N'ZL_PointTrans', N'column', N'PID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_PointTrans', N'column', N'UserID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'点数', N'user', N'dbo', N'table', N'ZL_PointTrans', N'column', N'UserPoint'";
            Execute(command, connection, sqlstr);


            // ZL_Project gets one description, for its project category column.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'项目分类', N'user', N'dbo', N'table', N'ZL_Project', N'column', N'ProjectCategoryID'";
            Execute(command, connection, sqlstr);


            // ZL_ProjectAffairs gets nine descriptions: editor ID and name, content, posting date,
            // identifier, last modified time, main title ID, reply ID and title.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'编辑者ID', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'AuthorID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'编辑者名称', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'AuthorName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'事务内容', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'Content'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'发表的日期', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'EditTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'标识', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最后修改时间', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'LastModifyTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'事务中心主标题事务ID', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'MainTitleID'";
            Execute(command, connection, sqlstr);

            // SubTitleID and Title are described as allowed to be empty for replies. That is only
            // text; this call does not change nullability.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'副标题事务回复ID，允许为空', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'SubTitleID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'事务标题(回复允许为空)', N'user', N'dbo', N'table', N'ZL_ProjectAffairs', N'column', N'Title'";
            Execute(command, connection, sqlstr);


            // ZL_ProjectWork gets one description, for customer satisfaction.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'客户满意度', N'user', N'dbo', N'table', N'ZL_ProjectWork', N'column', N'Approving'";
            Execute(command, connection, sqlstr);


            // ZL_Promotions gets thirteen descriptions: added time, creator, gift eligibility,
            // points, point eligibility, money value, price bounds, end time, name, gift list,
            // start time and author.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加人', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'AddUser'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'可以得到礼品', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'GetPresent'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'积分', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'Integral'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'可以得到积分', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'IntegralTure'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'兑换金钱数', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'Presentmoney'";
            Execute(command, connection, sqlstr);

            // Priceend is documented as the lower price bound and Pricetop as the upper one. For
            // example, 100 and 500 would describe a range from 100 to 500.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'价格下限', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'Priceend'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'价格上限', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'Pricetop'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'结束时间', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'Promoend'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'促销名称', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'Promoname'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'礼品名称列表', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'PromoProlist'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'起始时间', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'Promostart'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加作者', N'user', N'dbo', N'table', N'ZL_Promotions', N'column', N'TureUser'";
            Execute(command, connection, sqlstr);


            // ZL_ReadResume gets four descriptions: read time, resume ID, record ID and reader.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'阅读时间', N'user', N'dbo', N'table', N'ZL_ReadResume', N'column', N'ReadTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'简历ID', N'user', N'dbo', N'table', N'ZL_ReadResume', N'column', N'ResumeID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'记录ID', N'user', N'dbo', N'table', N'ZL_ReadResume', N'column', N'RID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'阅读人', N'user', N'dbo', N'table', N'ZL_ReadResume', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_Result gets four descriptions: question ID, answer, answer time and user ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'问题ID', N'user', N'dbo', N'table', N'ZL_Result', N'column', N'ProblemID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'答案', N'user', N'dbo', N'table', N'ZL_Result', N'column', N'Result'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'回答时间', N'user', N'dbo', N'table', N'ZL_Result', N'column', N'ResultTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_Result', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_Role gets descriptions for its Description, RoleID and RoleName columns.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'角色描述', N'user', N'dbo', N'table', N'ZL_Role', N'column', N'Description'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'角色ID', N'user', N'dbo', N'table', N'ZL_Role', N'column', N'RoleID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'角色名称', N'user', N'dbo', N'table', N'ZL_Role', N'column', N'RoleName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'角色所属节点', N'user', N'dbo', N'table', N'ZL_Role', N'column', N'RoleName'";
            Execute(command, connection, sqlstr);


            // ZL_RolePermissions gets one description, for its operation-code column.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'操作代码', N'user', N'dbo', N'table', N'ZL_RolePermissions', N'column', N'OperateCode'";
            Execute(command, connection, sqlstr);


            // ZL_RoomActive gets eight descriptions: added time, content, end time, picture, start
            // time, title, organizer and class ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动添加时间', N'user', N'dbo', N'table', N'ZL_RoomActive', N'column', N'ActiveAddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动内容', N'user', N'dbo', N'table', N'ZL_RoomActive', N'column', N'ActiveContext'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动结束时间', N'user', N'dbo', N'table', N'ZL_RoomActive', N'column', N'ActiveEndTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动图片', N'user', N'dbo', N'table', N'ZL_RoomActive', N'column', N'ActivePic'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动开始时间', N'user', N'dbo', N'table', N'ZL_RoomActive', N'column', N'ActiveStateTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动标题', N'user', N'dbo', N'table', N'ZL_RoomActive', N'column', N'ActiveTitle'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动发起人', N'user', N'dbo', N'table', N'ZL_RoomActive', N'column', N'ActiveUserID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班级ID', N'user', N'dbo', N'table', N'ZL_RoomActive', N'column', N'RoomID'";
            Execute(command, connection, sqlstr);


            // ZL_RoomActiveJoin gets four descriptions: activity ID, added time, participating
            // user ID and user name.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动ID', N'user', N'dbo', N'table', N'ZL_RoomActiveJoin', N'column', N'ActiveID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_RoomActiveJoin', N'column', N'AddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'参与用户ID', N'user', N'dbo', N'table', N'ZL_RoomActiveJoin', N'column', N'UserID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户名', N'user', N'dbo', N'table', N'ZL_RoomActiveJoin', N'column', N'UserName'";
            Execute(command, connection, sqlstr);


            // ZL_RoomMessage gets six descriptions: time, recipient, content, reply ID, sender and
            // state.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'时间', N'user', N'dbo', N'table', N'ZL_RoomMessage', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'被留言者', N'user', N'dbo', N'table', N'ZL_RoomMessage', N'column', N'InceptID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容', N'user', N'dbo', N'table', N'ZL_RoomMessage', N'column', N'Mcontent'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'回复ID', N'user', N'dbo', N'table', N'ZL_RoomMessage', N'column', N'RestoreID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'留言者', N'user', N'dbo', N'table', N'ZL_RoomMessage', N'column', N'SendID'";
            Execute(command, connection, sqlstr);

            // State is documented as 0 for normal and 1 for deleted.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'0为正常 1为删除', N'user', N'dbo', N'table', N'ZL_RoomMessage', N'column', N'State'";
            Execute(command, connection, sqlstr);


            // ZL_RoomNotify gets five descriptions: added time, notice content, title, class ID
            // and adding user's ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_RoomNotify', N'column', N'AddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'通知内容', N'user', N'dbo', N'table', N'ZL_RoomNotify', N'column', N'NotifyContext'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'通知标题', N'user', N'dbo', N'table', N'ZL_RoomNotify', N'column', N'NotifyTitle'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班级ID', N'user', N'dbo', N'table', N'ZL_RoomNotify', N'column', N'RoomID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加用户ID', N'user', N'dbo', N'table', N'ZL_RoomNotify', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_RoomUpFile gets nine descriptions: course, file name, file state, file type,
            // class ID, upload time, upload path, user ID and user type.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'课程', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'Course'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'文件名称', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'FileName'";
            Execute(command, connection, sqlstr);

            // FileState is documented as 1 for downloadable, 2 for not downloadable and 3 for
            // awaiting review.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'文件状态 1：可下载，2：不可下载：3：待审核', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'FileState'";
            Execute(command, connection, sqlstr);

            // FileType is documented as 1 for exam papers and 2 for homework.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'上传文件类型 1：试题，2：作业', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'FileType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班级ID', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'RoomID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'上传时间', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'UpDateTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'上传路径', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'UpFileUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'UserID'";
            Execute(command, connection, sqlstr);

            // UserType is documented as 1 for teacher and 2 for student.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户类别 1：老师，2：学生', N'user', N'dbo', N'table', N'ZL_RoomUpFile', N'column', N'UserType'";
            Execute(command, connection, sqlstr);


            // ZL_School gets seven descriptions: added time, country, province, school info, name,
            // type and ownership.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_School', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'国家', N'user', N'dbo', N'table', N'ZL_School', N'column', N'Country'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'省份', N'user', N'dbo', N'table', N'ZL_School', N'column', N'Province'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'学校说明', N'user', N'dbo', N'table', N'ZL_School', N'column', N'SchoolInfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'学校名称', N'user', N'dbo', N'table', N'ZL_School', N'column', N'SchoolName'";
            Execute(command, connection, sqlstr);

            // SchoolType is documented as 1 for primary, 2 for secondary, 3 for university and 4
            // for other.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'学校类型(1-小学 2-中学 3-大学 4-其他)', N'user', N'dbo', N'table', N'ZL_School', N'column', N'SchoolType'";
            Execute(command, connection, sqlstr);

            // Visage is documented as 1 for public and 2 for private.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'学校面貌(1-公办 2-私立)', N'user', N'dbo', N'table', N'ZL_School', N'column', N'Visage'";
            Execute(command, connection, sqlstr);


            // ZL_ShopBrand gets four descriptions: brand name, enabled flag, node category and
            // sort order.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'品牌名称', N'user', N'dbo', N'table', N'ZL_ShopBrand', N'column', N'BrandName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否启用', N'user', N'dbo', N'table', N'ZL_ShopBrand', N'column', N'IsTrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属节点分类', N'user', N'dbo', N'table', N'ZL_ShopBrand', N'column', N'Nodeid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'排列顺序', N'user', N'dbo', N'table', N'ZL_ShopBrand', N'column', N'Orders'";
            Execute(command, connection, sqlstr);


            // ZL_ShopCommentary gets fourteen descriptions covering time, content, parent comment,
            // option, title, type, author, reviewed order, user, topic flag, product ID and name,
            // IP and store.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'发布时间', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'评论内容', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'ComContent'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属评论ID', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'Comid'";
            Execute(command, connection, sqlstr);

            // ComOption is described as good, neutral or poor, written as words rather than
            // numeric codes.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'评论选项：好评，中评，差评', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'ComOption'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'评论标题', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'Comtitle'";
            Execute(command, connection, sqlstr);

            // ComType is documented as 0 for a product comment, 1 for a user comment and 2 for a
            // transaction comment.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'评论类型 商品评论=0;用户评论=1;交易评论=2', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'ComType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'发表用户', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'ComUser'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'受评论交易ID', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'COrderid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'受评论用户ID', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'CUserid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否为话题 0-非话题\u30001-话题', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'Istopic'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品ID', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'Proid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'商品名称', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'ProName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'发布IP地址', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'Putip'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'受评店铺ID', N'user', N'dbo', N'table', N'ZL_ShopCommentary', N'column', N'Storeid'";
            Execute(command, connection, sqlstr);


            // ZL_ShopGrade gets seven descriptions: points, grade image, grade name, grade type,
            // image count, enabled state and alias.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'积分', N'user', N'dbo', N'table', N'ZL_ShopGrade', N'column', N'CommentNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'等级图片', N'user', N'dbo', N'table', N'ZL_ShopGrade', N'column', N'Gradeimg'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'等级名称', N'user', N'dbo', N'table', N'ZL_ShopGrade', N'column', N'GradeName'";
            Execute(command, connection, sqlstr);

            // GradeType is documented as 0 for a shopping grade, 1 for a seller grade and 2 for a
            // merchant grade.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'等级类型 0-购物等级,1-卖家等级,2-商户等级', N'user', N'dbo', N'table', N'ZL_ShopGrade', N'column', N'GradeType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'图片数量', N'user', N'dbo', N'table', N'ZL_ShopGrade', N'column', N'Imgnum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'启用状态', N'user', N'dbo', N'table', N'ZL_ShopGrade', N'column', N'Istrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'等级别名', N'user', N'dbo', N'table', N'ZL_ShopGrade', N'column', N'OtherName'";
            Execute(command, connection, sqlstr);


            // ZL_ShopLable gets ten descriptions: derived label, parameter notes, initial value,
            // enabled flag, kind, content, description, name, type and separator.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'派生标签', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'Derive'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'参数说明', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'Fildsinfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'初始计算值', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'Initial'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否启用', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'IsTrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'标签种类', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'LableClass'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'标签内容', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'LableContent'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'标签说明', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'LableInfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'标签名称', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'LableName'";
            Execute(command, connection, sqlstr);

            // LableType is documented as 0 for a user label and 1 for a system label.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'标签类型(0-用户标签 1-系统标签)', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'LableType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'分割符', N'user', N'dbo', N'table', N'ZL_ShopLable', N'column', N'Separator'";
            Execute(command, connection, sqlstr);


            // ZL_ShopNodeinfo gets eleven descriptions. Most are permission switches for anonymous
            // buying, auctions, comments, virtual currency, group buying, point cards and
            // automatic listing, together with node ID, node name, page size and display mode.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许匿名购买', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'Anonymity'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许发布竞拍', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'Auction'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许评论', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'Comment'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许使用虚拟货币', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'Dummymoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许发布团购', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'Incorporation'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点ID', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'Nodeid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点名称', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'NodeName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'每页显示数量', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'PageNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许使用点卡', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'Pointcard'";
            Execute(command, connection, sqlstr);

            // ShowType is documented as 0 for list, 1 for tiles and 2 for text.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'默认显示模式 0-列表，1-平铺，2-文字', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'ShowType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许自动上架', N'user', N'dbo', N'table', N'ZL_ShopNodeinfo', N'column', N'Warehouse'";
            Execute(command, connection, sqlstr);


            // ZL_Shopconfig gets six descriptions. Several of its column names match
            // ZL_ShopNodeinfo (Anonymity, Comment, Dummymoney, Pointcard). Each property is
            // attached per table, so the matching names do not conflict.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许匿名购买', N'user', N'dbo', N'table', N'ZL_Shopconfig', N'column', N'Anonymity'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'银行接口信息', N'user', N'dbo', N'table', N'ZL_Shopconfig', N'column', N'BankInfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许评论', N'user', N'dbo', N'table', N'ZL_Shopconfig', N'column', N'Comment'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许使用虚拟货币', N'user', N'dbo', N'table', N'ZL_Shopconfig', N'column', N'Dummymoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'启用多用户商城', N'user', N'dbo', N'table', N'ZL_Shopconfig', N'column', N'IsOpen'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'允许使用点卡', N'user', N'dbo', N'table', N'ZL_Shopconfig', N'column', N'Pointcard'";
            Execute(command, connection, sqlstr);


            // ZL_Shopsearch gets five descriptions: category, recommended keyword, search keyword,
            // search count and search time.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'分类', N'user', N'dbo', N'table', N'ZL_Shopsearch', N'column', N'Class'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'推荐关键字', N'user', N'dbo', N'table', N'ZL_Shopsearch', N'column', N'Commend'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'搜索关键字', N'user', N'dbo', N'table', N'ZL_Shopsearch', N'column', N'Searchkey'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'搜索次数', N'user', N'dbo', N'table', N'ZL_Shopsearch', N'column', N'SearchNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'搜索时间', N'user', N'dbo', N'table', N'ZL_Shopsearch', N'column', N'SearchTime'";
            Execute(command, connection, sqlstr);


            // The six ZL_Sns_SystemBannerTable descriptions are written without the N prefix. SQL
            // Server therefore reads them as varchar literals under the database's default
            // collation before storing them as the property value. BannerIndex is documented as 1
            // for a home-page column and 0 for a sub-column.
            sqlstr = "sp_addextendedproperty N'MS_Description', '(1为首页栏目 0为分栏目)', N'user', N'dbo', N'table', N'ZL_Sns_SystemBannerTable', N'column', N'BannerIndex'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '栏目名称', N'user', N'dbo', N'table', N'ZL_Sns_SystemBannerTable', N'column', N'BannerName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '排序', N'user', N'dbo', N'table', N'ZL_Sns_SystemBannerTable', N'column', N'BannerOrder'";
            Execute(command, connection, sqlstr);

            // BannerShow is documented as 0 for hidden and 1 for shown.
            sqlstr = "sp_addextendedproperty N'MS_Description', '是否显示(0为不显示 1为显示)', N'user', N'dbo', N'table', N'ZL_Sns_SystemBannerTable', N'column', N'BannerShow'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '栏目模板', N'user', N'dbo', N'table', N'ZL_Sns_SystemBannerTable', N'column', N'BannerStyle'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', 'ID', N'user', N'dbo', N'table', N'ZL_Sns_SystemBannerTable', N'column', N'ID'";
            Execute(command, connection, sqlstr);


            // ZL_Sns_UserMoreinfo gets one description, for the user's constellation.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'星座', N'user', N'dbo', N'table', N'ZL_Sns_UserMoreinfo', N'column', N'UserConstellation'";
            Execute(command, connection, sqlstr);


            // ZL_SpecCate gets five descriptions for special-topic categories: file extension,
            // list template, open mode, directory name and category name.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'文件扩展名', N'user', N'dbo', N'table', N'ZL_SpecCate', N'column', N'FileExt'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'专题类别列表页模板', N'user', N'dbo', N'table', N'ZL_SpecCate', N'column', N'ListTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'打开方式', N'user', N'dbo', N'table', N'ZL_SpecCate', N'column', N'OpenType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'专题类别目录名', N'user', N'dbo', N'table', N'ZL_SpecCate', N'column', N'SpecCateDir'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'专题类别名', N'user', N'dbo', N'table', N'ZL_SpecCate', N'column', N'SpecCateName'";
            Execute(command, connection, sqlstr);


            // ZL_Special gets eight descriptions: list file extension, list file-name rule, list
            // template, open mode, category, description, directory and name.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'扩展名', N'user', N'dbo', N'table', N'ZL_Special', N'column', N'ListFileExt'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'列表页文件名规则', N'user', N'dbo', N'table', N'ZL_Special', N'column', N'ListFileRule'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'列表页模板', N'user', N'dbo', N'table', N'ZL_Special', N'column', N'ListTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'打开方式', N'user', N'dbo', N'table', N'ZL_Special', N'column', N'OpenType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属专题类别', N'user', N'dbo', N'table', N'ZL_Special', N'column', N'SpecCate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'专题说明', N'user', N'dbo', N'table', N'ZL_Special', N'column', N'SpecDesc'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'专题目录', N'user', N'dbo', N'table', N'ZL_Special', N'column', N'SpecDir'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'专题名称', N'user', N'dbo', N'table', N'ZL_Special', N'column', N'SpecName'";
            Execute(command, connection, sqlstr);


            // ZL_StoreStyleTable gets two descriptions, for the content-page and list-page
            // templates.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容页模板', N'user', N'dbo', N'table', N'ZL_StoreStyleTable', N'column', N'ContentStyle'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'列表页模板', N'user', N'dbo', N'table', N'ZL_StoreStyleTable', N'column', N'ListStyle'";
            Execute(command, connection, sqlstr);


            // ZL_Student gets eleven descriptions: join time, review flag, application reason,
            // reviewer ID and name, record ID, class ID, school ID, identity type and two student
            // attributes.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'加入时间', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            // Auditing is documented as 0 for not reviewed and 1 for approved.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'审核用户 0：未审核，1：审核通过', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'Auditing'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'申请理由', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'AuditingContext'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'审核用户ID', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'AuditingUserID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'审核用户用户名', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'AuditingUserName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'记录ID', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'Noteid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'班级ID', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'RoomID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'学校ID', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'SchoolID'";
            Execute(command, connection, sqlstr);

            // StatusType is documented as 1 for student, 2 for teacher and 3 for parent.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'身份类型 1：学生，2：老师，3：家长', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'StatusType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'学生属性：1、学生', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'StudentType'";
            Execute(command, connection, sqlstr);

            // StudentTypeTitle's text says it is valid only when StatusType is 1. For example, a
            // teacher row with StatusType 2 would ignore it. This dependency is stated only in the
            // description.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'学生属性：是学生或班干部；StatusType属性为1时。此属性值有效', N'user', N'dbo', N'table', N'ZL_Student', N'column', N'StudentTypeTitle'";
            Execute(command, connection, sqlstr);


            // ZL_User gets twenty-one descriptions, running from Answer down through IsConfirm.
            // They cover security question and answer, check code, points, currencies, email,
            // group, lock, login and password times, registration, status, IDs, name, password,
            // permissions, site, remark and confirmation.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'会员提示问题答案', N'user', N'dbo', N'table', N'ZL_User', N'column', N'Answer'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'验证码。用于邮件验证', N'user', N'dbo', N'table', N'ZL_User', N'column', N'CheckNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'消费积分', N'user', N'dbo', N'table', N'ZL_User', N'column', N'ConsumeExp'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'抢车位虚拟币', N'user', N'dbo', N'table', N'ZL_User', N'column', N'DummyPurse'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'Email', N'user', N'dbo', N'table', N'ZL_User', N'column', N'Email'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'会员组', N'user', N'dbo', N'table', N'ZL_User', N'column', N'GroupID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'上次被锁定的时间', N'user', N'dbo', N'table', N'ZL_User', N'column', N'LastLockTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最后登录IP', N'user', N'dbo', N'table', N'ZL_User', N'column', N'LastLoginIP'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'上次修改密码的时间', N'user', N'dbo', N'table', N'ZL_User', N'column', N'LastPwdChangeTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'登录次数', N'user', N'dbo', N'table', N'ZL_User', N'column', N'LoginTimes'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'会员提示问题', N'user', N'dbo', N'table', N'ZL_User', N'column', N'Question'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'注册时间', N'user', N'dbo', N'table', N'ZL_User', N'column', N'RegTime'";
            Execute(command, connection, sqlstr);

            // Status is documented as 0 for normal, 1 for locked, 2 for failed email verification
            // and 4 for failed administrator approval. The value 3 is not listed in the text.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户状态。0－－正常，1－－锁定，2－－未通过邮件验证，4－－未通过管理员认证', N'user', N'dbo', N'table', N'ZL_User', N'column', N'Status'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'会员ID', N'user', N'dbo', N'table', N'ZL_User', N'column', N'UserID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'会员名', N'user', N'dbo', N'table', N'ZL_User', N'column', N'UserName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'点券', N'user', N'dbo', N'table', N'ZL_User', N'column', N'UserPoint'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'会员密码', N'user', N'dbo', N'table', N'ZL_User', N'column', N'UserPwd'";
            Execute(command, connection, sqlstr);

            // This text begins with a space before the procedure name. Leading whitespace does not
            // change that the name opens the batch, so it runs like the other calls. The
            // description says an empty Permissions falls back to the GroupID user group.
            sqlstr = " sp_addextendedproperty N'MS_Description', N'权限。当该字段为空，使用GroupID的用户组ID。', N'user', N'dbo', N'table', N'ZL_User', N'column', N'Permissions'";
            Execute(command, connection, sqlstr);

            // SiteID is described as the sub-site ID. Remark and IsConfirm follow as the remaining
            // ZL_User columns in this block.
            sqlstr = " sp_addextendedproperty N'MS_Description', N'子站ID', N'user', N'dbo', N'table', N'ZL_User', N'column', N'SiteID'";
            Execute(command, connection, sqlstr);


            sqlstr = " sp_addextendedproperty N'MS_Description', N'备注', N'user', N'dbo', N'table', N'ZL_User', N'column', N'Remark'";
            Execute(command, connection, sqlstr);

            sqlstr = " sp_addextendedproperty N'MS_Description', N'是否印证', N'user', N'dbo', N'table', N'ZL_User', N'column', N'IsConfirm'";
            Execute(command, connection, sqlstr);


            // ZL_UserCart gets five descriptions. Colonel is documented as 1 for group buying and
            // 2 for auction.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'1-团购 2-竟拍', N'user', N'dbo', N'table', N'ZL_UserCart', N'column', N'Colonel'";
            Execute(command, connection, sqlstr);

            // ColonelMoney, ColonelNowNum and ColonelNum each describe both cases in one text, for
            // example the group-buy price or the auction starting price.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'团购价格 竟拍起始价格', N'user', N'dbo', N'table', N'ZL_UserCart', N'column', N'ColonelMoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'当前团购人数 当前竟拍人数', N'user', N'dbo', N'table', N'ZL_UserCart', N'column', N'ColonelNowNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'团购人数 竟拍人数', N'user', N'dbo', N'table', N'ZL_UserCart', N'column', N'ColonelNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'终止时间', N'user', N'dbo', N'table', N'ZL_UserCart', N'column', N'ColonelTime'";
            Execute(command, connection, sqlstr);


            // The five ZL_UserFriendGroup descriptions lack the N prefix, so they are read as
            // varchar under the database's default collation. BlackGroup is documented as 1 for a
            // blacklist group.
            sqlstr = "sp_addextendedproperty N'MS_Description', '是否是黑名单(1为黑名单)', N'user', N'dbo', N'table', N'ZL_UserFriendGroup', N'column', N'BlackGroup'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '分组名', N'user', N'dbo', N'table', N'ZL_UserFriendGroup', N'column', N'GroupName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '编号', N'user', N'dbo', N'table', N'ZL_UserFriendGroup', N'column', N'ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '排序', N'user', N'dbo', N'table', N'ZL_UserFriendGroup', N'column', N'OrderID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '所属用户', N'user', N'dbo', N'table', N'ZL_UserFriendGroup', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // The six ZL_UserFriendTable descriptions lack the N prefix in the same way as the
            // group above: added time, friend ID, friend state, group ID, number and user ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', '添加时间', N'user', N'dbo', N'table', N'ZL_UserFriendTable', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '好友ID', N'user', N'dbo', N'table', N'ZL_UserFriendTable', N'column', N'FriendID'";
            Execute(command, connection, sqlstr);

            // FriendState is documented as 0 for following and 1 for mutual friends.
            sqlstr = "sp_addextendedproperty N'MS_Description', '好友状态(0为关注 1为互为好友)', N'user', N'dbo', N'table', N'ZL_UserFriendTable', N'column', N'FriendState'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '所属分组ID', N'user', N'dbo', N'table', N'ZL_UserFriendTable', N'column', N'GroupID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '编号', N'user', N'dbo', N'table', N'ZL_UserFriendTable', N'column', N'ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', '用户ID', N'user', N'dbo', N'table', N'ZL_UserFriendTable', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_UserOrderinfo gets five descriptions for the same Colonel columns as ZL_UserCart.
            // Colonel again means 1 for group buying and 2 for auction, and the count columns
            // mention only group buying.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'1-团购 2-竟拍', N'user', N'dbo', N'table', N'ZL_UserOrderinfo', N'column', N'Colonel'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'团购价格 竟拍起始价格', N'user', N'dbo', N'table', N'ZL_UserOrderinfo', N'column', N'ColonelMoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'当前团购人数', N'user', N'dbo', N'table', N'ZL_UserOrderinfo', N'column', N'ColonelNowNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'团购人数', N'user', N'dbo', N'table', N'ZL_UserOrderinfo', N'column', N'ColonelNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'终止时间', N'user', N'dbo', N'table', N'ZL_UserOrderinfo', N'column', N'ColonelTime'";
            Execute(command, connection, sqlstr);


            // ZL_UserShop gets twelve descriptions here: the five Colonel columns, delivery price,
            // three listing flags and three threshold columns. Two more of its columns are
            // described further down in separate calls.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'1-团购 2-竟拍', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'Colonel'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'团购价格 竟拍起始价格', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'ColonelMoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'当前团购人数', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'ColonelNowNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'团购人数', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'ColonelNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'终止时间', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'ColonelTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'送货价格', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'DeliverMoney'";
            Execute(command, connection, sqlstr);

            // Ismarked, Isprefer and Isreach are described as fixed price, discount and
            // second-hand idle goods.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'一口价', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'Ismarked'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'优惠', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'Isprefer'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'二手闲置', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'Isreach'";
            Execute(command, connection, sqlstr);

            // The three OnCalonel columns are described as the bid price reached, the start time
            // reached and the participant count reached.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'达到竞价价格', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'OnCalonelMoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'达到发起时间', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'OnCalonelTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'达到参与人数', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'OnCalonelUser'";
            Execute(command, connection, sqlstr);


            // ZL_ValidityPeriod gets five descriptions: operator, operation date, reason,
            // transaction ID and user ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'操作人', N'user', N'dbo', N'table', N'ZL_ValidityPeriod', N'column', N'Operator'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'操作日期', N'user', N'dbo', N'table', N'ZL_ValidityPeriod', N'column', N'OperDate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'事由', N'user', N'dbo', N'table', N'ZL_ValidityPeriod', N'column', N'PDetail'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'有效期事务ID', N'user', N'dbo', N'table', N'ZL_ValidityPeriod', N'column', N'PID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_ValidityPeriod', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_Scheme gets descriptions for added time, validity end, product list, scheme name
            // and validity start. SType is described in its own call further down.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_Scheme', N'column', N'SAddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'方案有效期结束时间', N'user', N'dbo', N'table', N'ZL_Scheme', N'column', N'SEndTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'方案商品列表', N'user', N'dbo', N'table', N'ZL_Scheme', N'column', N'SList'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'方案名称', N'user', N'dbo', N'table', N'ZL_Scheme', N'column', N'SName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'方案有效期开始时间', N'user', N'dbo', N'table', N'ZL_Scheme', N'column', N'SStartTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'判断打折类型', N'user', N'dbo', N'table', N'ZL_Scheme', N'column', N'SStartTime'";
            Execute(command, connection, sqlstr);


            // ZL_SchemeInfo gets five descriptions: added time, discount, scheme ID, and lower and
            // upper quantity limits.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_SchemeInfo', N'column', N'SIAddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'折扣', N'user', N'dbo', N'table', N'ZL_SchemeInfo', N'column', N'SIAgio'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'方案ID', N'user', N'dbo', N'table', N'ZL_SchemeInfo', N'column', N'SID'";
            Execute(command, connection, sqlstr);

            // SILLimit and SIULimit bound a quantity range. For example, 10 and 49 describe a
            // discount tier from 10 to 49 items.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'数量下限', N'user', N'dbo', N'table', N'ZL_SchemeInfo', N'column', N'SILLimit'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'数量上限', N'user', N'dbo', N'table', N'ZL_SchemeInfo', N'column', N'SIULimit'";
            Execute(command, connection, sqlstr);


            // ZL_UserExpDomP gets six descriptions: detail, change time, operator ID, operator IP,
            // amount of change and user ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'详细备注', N'user', N'dbo', N'table', N'ZL_UserExpDomP', N'column', N'Detail'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'变更时间', N'user', N'dbo', N'table', N'ZL_UserExpDomP', N'column', N'HisTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'操作人ID', N'user', N'dbo', N'table', N'ZL_UserExpDomP', N'column', N'Operator'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'操作IP', N'user', N'dbo', N'table', N'ZL_UserExpDomP', N'column', N'OperatorIP'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'金额变化数量', N'user', N'dbo', N'table', N'ZL_UserExpDomP', N'column', N'Score'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_UserExpDomP', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_Pub gets thirty descriptions, from PubAddnum through PubSiteID, covering counts,
            // times, bindings, class, captcha, templates, limits, flags, login, model and node
            // IDs, names, display type, table name, type, interval, retention and redirect.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'参与人数', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubAddnum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'创建时间', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubCreateTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'绑定互动', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubBindPub'";
            Execute(command, connection, sqlstr);

            // PubClass is documented as 0 for content, 1 for the shop, 2 for yellow pages and 3
            // for a store.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'信息类别(0-内容 1-商城 2-黄页 3-店铺)', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubClass'";
            Execute(command, connection, sqlstr);

            // PubCode is documented as 0 for no captcha and 1 for captcha required.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否需要验证码(0-不需要 1-需要)', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubCode'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'结束时间', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubEndTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'互动ID', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'Pubid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'说明', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'Pubinfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'调用提交窗口代码', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubInputLoadStr'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'提交窗口模板', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubInputTM'";
            Execute(command, connection, sqlstr);

            // PubIPOneOrMore is described as how many times the same IP may submit. PubIsDel just
            // below is documented as 1 for deleted.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'重复IP提交信息次数', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubIPOneOrMore'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否被删除 1-删除', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubIsDel'";
            Execute(command, connection, sqlstr);

            // PubIsTrue is documented as 0 for no review and 1 for review required. PubLogin uses
            // the same 0 and 1 for whether login is needed.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否需要审核(0-不需要 1-需要审核)', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubIsTrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'调用字符', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubLoadstr'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否需要登陆(0-不需要 1-需要)', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubLogin'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'设置登陆地址', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubLoginUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型ID', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubModelID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'互动名称', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'系统节点ID', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubNodeID'";
            Execute(command, connection, sqlstr);

            // PubOneOrMore is documented as 0 for unlimited and 1 for one entry per person.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否多条(0-无限制 1-每人限一条)', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubOneOrMore'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否开启评论', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubOpenComment'";
            Execute(command, connection, sqlstr);

            // PubShowType is documented as 0 for a traditional vote display, 1 for bars and 2 for
            // a pie.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'投票显示方式(0-传统 1-柱状 2-圆形)', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubShowType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'互动数据表名', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubTableName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模板地址', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'黄页节点ID', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubTemplateID'";
            Execute(command, connection, sqlstr);

            // PubType is documented as 0 for comment, 1 for vote, 2 for event, 3 for message, 4
            // for questionnaire and 5 for general statistics.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'互动类型(0-评论 1-投票 2-活动 3-留言 4-问券调查 5-通用统计)', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubType'";
            Execute(command, connection, sqlstr);

            // PubTimeSlot is documented as an interval in seconds, so 60 means one minute.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'时间间隔,单位秒', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubTimeSlot'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'保留天数信息', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'Pubkeep'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'更新跳转地址', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubGourl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'站点ID', N'user', N'dbo', N'table', N'ZL_Pub', N'column', N'PubSiteID'";
            Execute(command, connection, sqlstr);


            // ZL_Delivier gets seven descriptions for shipping charges between cities: the weight
            // beyond the base weight, the fee per extra kilogram, the base weight, the base fee,
            // the calculation type, the maximum fee and the out-of-province base fee.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'城市之间货物超出重量', N'user', N'dbo', N'table', N'ZL_Delivier', N'column', N'bigcitykg'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'城市之间每公斤超出运费', N'user', N'dbo', N'table', N'ZL_Delivier', N'column', N'bigcitymoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'城市之间货物重量', N'user', N'dbo', N'table', N'ZL_Delivier', N'column', N'citykg'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'城市之间基本运费', N'user', N'dbo', N'table', N'ZL_Delivier', N'column', N'citymoney'";
            Execute(command, connection, sqlstr);

            // istype is documented as 1 for free, 2 for weight-based and 3 for a fixed amount.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'1免费2重量计算3固定值', N'user', N'dbo', N'table', N'ZL_Delivier', N'column', N'istype'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'城市之间最大运费', N'user', N'dbo', N'table', N'ZL_Delivier', N'column', N'maxcity'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'省外基本运费', N'user', N'dbo', N'table', N'ZL_Delivier', N'column', N'outmoney'";
            Execute(command, connection, sqlstr);


            // Two more ZL_UserShop columns are described here. Calls on one table need not be
            // adjacent, because each call stands alone. ColoneState is documented as 1 for
            // started, 2 for group buy formed and 3 for ended.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'团购竞拍状态 1：开始，2：团购成立，3：结束', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'ColoneState'";
            Execute(command, connection, sqlstr);

            // CautionMoney is described as the deposit set for auctions and group buys.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'设置竞拍，团购的保证金', N'user', N'dbo', N'table', N'ZL_UserShop', N'column', N'CautionMoney'";
            Execute(command, connection, sqlstr);


            // ZL_Scheme's SType is documented as 1 for discounts by product category and 2 by
            // product type.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'打折类型，1：按商品分类，2：按商品类型分类', N'user', N'dbo', N'table', N'ZL_Scheme', N'column', N'SType'";
            Execute(command, connection, sqlstr);


            // ZL_Cash gets eight descriptions: account, bank, end time, requested amount, request
            // time, user ID, account holder and state.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'帐号', N'user', N'dbo', N'table', N'ZL_Cash', N'column', N'Account'";
            Execute(command, connection, sqlstr);

            // This and the following ZL_Cash texts start with a space before the procedure name,
            // which does not change how the batch runs.
            sqlstr = " sp_addextendedproperty N'MS_Description', N'银行', N'user', N'dbo', N'table', N'ZL_Cash', N'column', N'Bank'";
            Execute(command, connection, sqlstr);

            sqlstr = " sp_addextendedproperty N'MS_Description', N'结束时间', N'user', N'dbo', N'table', N'ZL_Cash', N'column', N'eTime'";
            Execute(command, connection, sqlstr);

            sqlstr = " sp_addextendedproperty N'MS_Description', N'申请金额', N'user', N'dbo', N'table', N'ZL_Cash', N'column', N'money'";
            Execute(command, connection, sqlstr);

            sqlstr = " sp_addextendedproperty N'MS_Description', N'申请时间', N'user', N'dbo', N'table', N'ZL_Cash', N'column', N'sTime'";
            Execute(command, connection, sqlstr);

            sqlstr = " sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_Cash', N'column', N'UserID'";
            Execute(command, connection, sqlstr);

            sqlstr = " sp_addextendedproperty N'MS_Description', N'开户人', N'user', N'dbo', N'table', N'ZL_Cash', N'column', N'YName'";
            Execute(command, connection, sqlstr);

            // yState is documented as 1 for processed and 0 for not processed.
            sqlstr = " sp_addextendedproperty N'MS_Description', N'状态1处理0没处理', N'user', N'dbo', N'table', N'ZL_Cash', N'column', N'yState'";
            Execute(command, connection, sqlstr);


            // One more ZL_CommonModel column, UpDateTime, is described here on its own.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'更新时间', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'UpDateTime'";
            Execute(command, connection, sqlstr);


            // ZL_LabelJude gets eight descriptions: calculation mode (loop or accumulate), content
            // shown when the condition fails, open flag, bound label ID, judgement mode, judgement
            // value, judgement logic and parameter label.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'计算方式(循环、累加)', N'user', N'dbo', N'table', N'ZL_LabelJude', N'column', N'addroot'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'不满足条件的内容', N'user', N'dbo', N'table', N'ZL_LabelJude', N'column', N'FalseContent'";
            Execute(command, connection, sqlstr);

            // IsOpen is documented as 1 for open and 0 for closed.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否开启(1-开启 0-关闭)', N'user', N'dbo', N'table', N'ZL_LabelJude', N'column', N'IsOpen'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'绑定标签ID', N'user', N'dbo', N'table', N'ZL_LabelJude', N'column', N'LabelID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'判断模式', N'user', N'dbo', N'table', N'ZL_LabelJude', N'column', N'Modeltypeinfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'判断值', N'user', N'dbo', N'table', N'ZL_LabelJude', N'column', N'Modelvalue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'判断逻辑', N'user', N'dbo', N'table', N'ZL_LabelJude', N'column', N'setroot'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'参数标签', N'user', N'dbo', N'table', N'ZL_LabelJude', N'column', N'Valueroot'";
            Execute(command, connection, sqlstr);


            // ZL_CollectionItem gets seventeen descriptions for a collection job: added time,
            // encoding, intro, count, order, source URL, content-page settings, name, last run,
            // list settings, model ID, node IDs, paging settings, site, special IDs, state and
            // switch.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'AddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'编码选择', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'CodinChoice'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'采集简介', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'CollContext'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'指定采集数量', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'CollNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'采集排序', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'CollOrder'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'采集URL', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'CollUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容页采集设置', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'InfoPageSettings'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'项目名称', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'ItemName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'最后采集时间', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'LastTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'列表设置', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'ListSettings'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型ID', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'ModeID'";
            Execute(command, connection, sqlstr);

            // NodeID and SpecialID further down are described as holding several IDs separated by
            // commas.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点ID(多节点使用，隔开）', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'NodeID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'分页设置', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'PageSettings'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'采集网站', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'SiteName'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'专题ID（多专题用，隔开）', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'SpecialID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'采集状态', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'State'";
            Execute(command, connection, sqlstr);

            // Switch is documented as 1 for start and 2 for stop.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'采集开关，1开始，2停止', N'user', N'dbo', N'table', N'ZL_CollectionItem', N'column', N'Switch'";
            Execute(command, connection, sqlstr);


            // ZL_CollectionInfo gets nine descriptions: added time, collection ID, item ID, model
            // ID, new URL, node ID, original URL, remark and state.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'AddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'采集ID', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'CollID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'项目ID', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'ItemID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'模型ID', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'ModeID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'新地址', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'NewUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点ID', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'NodeID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'原网页地址', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'OldUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'备注', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'Remark'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'状态', N'user', N'dbo', N'table', N'ZL_CollectionInfo', N'column', N'State'";
            Execute(command, connection, sqlstr);


            // ZL_CommonModel's UpDateType column is described here. It is the last call before a
            // run of statements that begin with exec.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'更新类型', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'UpDateType'";
            Execute(command, connection, sqlstr);

            // From here most statements start with exec. EXEC runs the procedure wherever it
            // appears in a batch, while a bare procedure name runs only as a batch's first
            // statement. Execute sends each text as its own batch, so both forms give the same
            // result.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'发送时间', N'user', N'dbo', N'table', N'ZL_DChat', N'column', N'Caddtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'作者', N'user', N'dbo', N'table', N'ZL_DChat', N'column', N'Cadduser'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'聊天内容', N'user', N'dbo', N'table', N'ZL_DChat', N'column', N'Ccontent'";
            Execute(command, connection, sqlstr);

            // ChatType is documented as 1 for the hall, 2 for private chat and 3 for an
            // announcement.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'聊天类型  1，大厅；2，私聊 ；3，公告；', N'user', N'dbo', N'table', N'ZL_DChat', N'column', N'ChatType'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'聊天标题', N'user', N'dbo', N'table', N'ZL_DChat', N'column', N'Ctitle'";
            Execute(command, connection, sqlstr);

            // The Ctouid description says that when ChatType is 3 the value is an index ID in
            // ZL_Daffiche. That link exists only as descriptive text.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'目标用户ID，当ChatType是3时，这里的值是ZL_Daffiche的索引ID', N'user', N'dbo', N'table', N'ZL_DChat', N'column', N'Ctouid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'目标用户名', N'user', N'dbo', N'table', N'ZL_DChat', N'column', N'Ctouname'";
            Execute(command, connection, sqlstr);


            // ZL_Daffiche gets seven descriptions for announcements: publish time, content, ID,
            // title, end time, recipients and type.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'发布时间', N'user', N'dbo', N'table', N'ZL_Daffiche', N'column', N'Daddtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'公告内容', N'user', N'dbo', N'table', N'ZL_Daffiche', N'column', N'DafficheContent'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'公告ID', N'user', N'dbo', N'table', N'ZL_Daffiche', N'column', N'Dafficheid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'公告标题', N'user', N'dbo', N'table', N'ZL_Daffiche', N'column', N'DafficheTitle'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'公告结束时间', N'user', N'dbo', N'table', N'ZL_Daffiche', N'column', N'DendTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'接收对象', N'user', N'dbo', N'table', N'ZL_Daffiche', N'column', N'Dsendto'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'公告类型', N'user', N'dbo', N'table', N'ZL_Daffiche', N'column', N'Duserstate'";
            Execute(command, connection, sqlstr);


            // ZL_Dbooth gets seven descriptions for booths: type, added time, ID, logo, name,
            // owner and owner ID.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位类型', N'user', N'dbo', N'table', N'ZL_Dbooth', N'column', N'DboothType'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_Dbooth', N'column', N'DboothAddtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位ID', N'user', N'dbo', N'table', N'ZL_Dbooth', N'column', N'Dboothid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位LOGO', N'user', N'dbo', N'table', N'ZL_Dbooth', N'column', N'DboothLogo'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位名称', N'user', N'dbo', N'table', N'ZL_Dbooth', N'column', N'DboothName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位负责人', N'user', N'dbo', N'table', N'ZL_Dbooth', N'column', N'DboothUser'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位负责人ID', N'user', N'dbo', N'table', N'ZL_Dbooth', N'column', N'DboothUserid'";
            Execute(command, connection, sqlstr);


            // ZL_Dinformation gets ten descriptions: auto-create, booth count, starting number,
            // name prefix, re-create, and five template columns for top, right, bottom, product
            // info and product list.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'自动创建', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'AutoCreate'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位数量', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'Boothnum'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位起始编号', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'Boothstart'";
            Execute(command, connection, sqlstr);

            // BootNametop is described as a booth-number name prefix visible to administrators.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'摊位编号名称前缀(管理可见)', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'BootNametop'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'重新创建', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'ReCreate'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'顶部模板', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'BootTopTemp'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'右边模板', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'BootRightTemp'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'底部模板', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'BootbottomTemp'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'商品信息模板', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'BootProinfoTemp'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'商品列表模板', N'user', N'dbo', N'table', N'ZL_Dinformation', N'column', N'BootProlistTemp'";
            Execute(command, connection, sqlstr);


            // ZL_Dscene gets five descriptions: scene background, category, separating DIV, scene
            // ID and scene name.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'场景背景', N'user', N'dbo', N'table', N'ZL_Dscene', N'column', N'DSceneBG'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'场景分类', N'user', N'dbo', N'table', N'ZL_Dscene', N'column', N'DSceneClass'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'隔离DIV', N'user', N'dbo', N'table', N'ZL_Dscene', N'column', N'DSceneDIV'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'场景ID', N'user', N'dbo', N'table', N'ZL_Dscene', N'column', N'DSceneid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'场景名称', N'user', N'dbo', N'table', N'ZL_Dscene', N'column', N'DSceneName'";
            Execute(command, connection, sqlstr);


            // ZL_Duser gets nineteen descriptions, from Dactiva through Dutype, covering
            // activation, contact details, booth, company, times, expiry, counters, scene, user
            // ID, showcase and user type.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'是否激活', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dactiva'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'通信地址', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Daddress'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'展位招牌', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dbooth'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'企业名称', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dcorp'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'Email', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'DEmail'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'最后登陆时间', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'DendLogtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'有效截止期', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dexpiry'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'传真', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dfax'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'是否登陆', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dislogin'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'留言数量', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dmessage'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'职业', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dmetier'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'手机号码', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dmobile'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'联系电话', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dphone'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'场景名称', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dscene'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'最后发言时间', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'DtopicTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'上传图片数量', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dupicnum'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Duserid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'用户展位', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'DuShow'";
            Execute(command, connection, sqlstr);

            // Dutype is described as the user type, buyer or exhibitor, in words rather than
            // numeric codes.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'用户类型(买家，参展商)', N'user', N'dbo', N'table', N'ZL_Duser', N'column', N'Dutype'";
            Execute(command, connection, sqlstr);


            // ZL_MultiNode gets one description, for N_NodeID.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'节点ID', N'user', N'dbo', N'table', N'ZL_MultiNode', N'column', N'N_NodeID'";
            Execute(command, connection, sqlstr);


            // ZL_NodeRole gets eight descriptions: add, current column, comment, view, modify,
            // node ID, role ID and review. These read as per-node permissions granted to a role.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'添加', N'user', N'dbo', N'table', N'ZL_NodeRole', N'column', N'addTo'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'当前栏目', N'user', N'dbo', N'table', N'ZL_NodeRole', N'column', N'Columns'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'评论', N'user', N'dbo', N'table', N'ZL_NodeRole', N'column', N'Comments'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'查看', N'user', N'dbo', N'table', N'ZL_NodeRole', N'column', N'look'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'修改', N'user', N'dbo', N'table', N'ZL_NodeRole', N'column', N'Modify'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'节点ID', N'user', N'dbo', N'table', N'ZL_NodeRole', N'column', N'NID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'角色ID', N'user', N'dbo', N'table', N'ZL_NodeRole', N'column', N'RID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'审核', N'user', N'dbo', N'table', N'ZL_NodeRole', N'column', N'State'";
            Execute(command, connection, sqlstr);


            // ZL_DShowUser gets six descriptions: store ID, remark, user ID, X and Y coordinates
            // and last action time.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'所在店铺ID', N'user', N'dbo', N'table', N'ZL_DShowUser', N'column', N'D_ShopID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'备注', N'user', N'dbo', N'table', N'ZL_DShowUser', N'column', N'D_Remark'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_DShowUser', N'column', N'D_ShowUserid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'用户X坐标', N'user', N'dbo', N'table', N'ZL_DShowUser', N'column', N'D_ShowX'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'用户Y坐标', N'user', N'dbo', N'table', N'ZL_DShowUser', N'column', N'D_ShowY'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'最后动作时间', N'user', N'dbo', N'table', N'ZL_DShowUser', N'column', N'DupdateTime'";
            Execute(command, connection, sqlstr);


            // ZL_AuditingState gets two descriptions: state name, and state type (whether it is a
            // system state).
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'状态名称', N'user', N'dbo', N'table', N'ZL_AuditingState', N'column', N'stateName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'状态类型（是否是系统的）', N'user', N'dbo', N'table', N'ZL_AuditingState', N'column', N'stateType'";
            Execute(command, connection, sqlstr);


            // ZL_Flow gets three descriptions: flow description, flow name, and an id described as
            // an auto-increment primary key.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'流程描述', N'user', N'dbo', N'table', N'ZL_Flow', N'column', N'flowDepict'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'流程名称', N'user', N'dbo', N'table', N'ZL_Flow', N'column', N'flowName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'主键编号自动增长列', N'user', N'dbo', N'table', N'ZL_Flow', N'column', N'id'";
            Execute(command, connection, sqlstr);


            // ZL_Process gets nine descriptions for a step in a flow: ID, step sequence number,
            // description, flow number, name, rejection code and name, approval name and role ID.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'主键', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'id'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'流程步骤序列号', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'PCode'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'步骤描述', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'PDepcit'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'流程号', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'PFlowId'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'步骤名称', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'PName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'未通过审核码', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'PNoPassCode'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'未通过审核名称', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'PNoPassName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'通过审核名称', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'PPassName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'角色id', N'user', N'dbo', N'table', N'ZL_Process', N'column', N'PRole'";
            Execute(command, connection, sqlstr);


            // ZL_PrintType gets four descriptions: added time, type name, image position and
            // displayed image.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_PrintType', N'column', N'P_AddTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'类型名称', N'user', N'dbo', N'table', N'ZL_PrintType', N'column', N'P_Name'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'图片显示位置', N'user', N'dbo', N'table', N'ZL_PrintType', N'column', N'P_PicLocality'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'显示图片', N'user', N'dbo', N'table', N'ZL_PrintType', N'column', N'P_Ream'";
            Execute(command, connection, sqlstr);


            // ZL_Seach gets five descriptions: search name, table, column, full-text catalog name
            // and added time.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'检索名称', N'user', N'dbo', N'table', N'ZL_Seach', N'column', N'SeachName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'检索表名', N'user', N'dbo', N'table', N'ZL_Seach', N'column', N'SeachTable'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'检索列', N'user', N'dbo', N'table', N'ZL_Seach', N'column', N'SeachFild'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'全文目录名', N'user', N'dbo', N'table', N'ZL_Seach', N'column', N'SeachDirName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_Seach', N'column', N'SeachAddTime'";
            Execute(command, connection, sqlstr);


            // ZL_UserBaseField gets eleven descriptions: content, description, alias, name, tips,
            // type, nullability, order, list display, column width and edit flag.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'字段内容', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'Content'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'字段描述', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'Description'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'字段别名', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'FieldAlias'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'字段名称', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'FieldName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'字段说明', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'FieldTips'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'字段类型', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'FieldType'";
            Execute(command, connection, sqlstr);

            // IsNotNull here is documented as 1 for nulls allowed and 2 for not allowed.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'字段允许空，1：允许，2：不允许', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'IsNotNull'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'排序', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'OrderId'";
            Execute(command, connection, sqlstr);

            // ShowList is documented as 1 for shown and 2 for not shown.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'列表显示。1：显示，2不显示', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'ShowList'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'显示列宽度', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'ShowWidth'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'是否允许编辑', N'user', N'dbo', N'table', N'ZL_UserBaseField', N'column', N'NoEdit'";
            Execute(command, connection, sqlstr);

            // ZL_CommonModel's Titlecolor column, described as the title color, is handled here on
            // its own.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'标题颜色', N'user', N'dbo', N'table', N'ZL_CommonModel', N'column', N'Titlecolor'";
            Execute(command, connection, sqlstr);

            // GM_Area gets twelve descriptions and is the first table here outside the ZL_ prefix.
            // It still lives in the dbo schema, as every call names. The columns cover area name,
            // port, communication key, game ID, GM ID, area ID, rules, server IP, SQL text, coin
            // name, upper limit and condition.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分区名称', N'user', N'dbo', N'table', N'GM_Area', N'column', N'areaName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'端口号', N'user', N'dbo', N'table', N'GM_Area', N'column', N'commPort'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'通讯密钥', N'user', N'dbo', N'table', N'GM_Area', N'column', N'commPwd'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'所属游戏ID', N'user', N'dbo', N'table', N'GM_Area', N'column', N'gID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'GM ID号', N'user', N'dbo', N'table', N'GM_Area', N'column', N'GMID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分区ID', N'user', N'dbo', N'table', N'GM_Area', N'column', N'ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'丢单规则', N'user', N'dbo', N'table', N'GM_Area', N'column', N'Rules'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'服务器IP', N'user', N'dbo', N'table', N'GM_Area', N'column', N'serverIP'";
            Execute(command, connection, sqlstr);

            // Sqlstr is described as SQL statements separated by semicolons. This call stores only
            // that description and runs nothing from the column.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'执行SQL语句;分割', N'user', N'dbo', N'table', N'GM_Area', N'column', N'Sqlstr'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'游戏币名称', N'user', N'dbo', N'table', N'GM_Area', N'column', N'coinName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'上限', N'user', N'dbo', N'table', N'GM_Area', N'column', N'PointMax'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'条件', N'user', N'dbo', N'table', N'GM_Area', N'column', N'Condition'";
            Execute(command, connection, sqlstr);

            // GM_Game gets eighteen descriptions covering company, name, GMID, table name, points,
            // identifying field, SQL text, status, drop-order flag, name location, account field,
            // charge target, database names, ID field, search table, upper limit and condition.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'游戏公司', N'user', N'dbo', N'table', N'GM_Game', N'column', N'gameComy'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'游戏名称', N'user', N'dbo', N'table', N'GM_Game', N'column', N'gameName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'GMID', N'user', N'dbo', N'table', N'GM_Game', N'column', N'GMID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'表名', N'user', N'dbo', N'table', N'GM_Game', N'column', N'gTabName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'点数', N'user', N'dbo', N'table', N'GM_Game', N'column', N'pointPart'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'标识字段', N'user', N'dbo', N'table', N'GM_Game', N'column', N'search'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'执行SQL语句', N'user', N'dbo', N'table', N'GM_Game', N'column', N'Sqlstr'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'游戏状态', N'user', N'dbo', N'table', N'GM_Game', N'column', N'status'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'允许掉单', N'user', N'dbo', N'table', N'GM_Game', N'column', N'Doff'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'名字是否在另一表中', N'user', N'dbo', N'table', N'GM_Game', N'column', N'InOther'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'帐号或角色字段', N'user', N'dbo', N'table', N'GM_Game', N'column', N'namefiled'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'充值对象标准', N'user', N'dbo', N'table', N'GM_Game', N'column', N'ChargeIndex'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'数据库名', N'user', N'dbo', N'table', N'GM_Game', N'column', N'DataBase1'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'主数据库名', N'user', N'dbo', N'table', N'GM_Game', N'column', N'DataBasetxt'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'ID所在字段名', N'user', N'dbo', N'table', N'GM_Game', N'column', N'Infiled'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'帐号或角色所在表名', N'user', N'dbo', N'table', N'GM_Game', N'column', N'searchTable'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'上限', N'user', N'dbo', N'table', N'GM_Game', N'column', N'PointMax'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'条件', N'user', N'dbo', N'table', N'GM_Game', N'column', N'Condition'";
            Execute(command, connection, sqlstr);


            // GM_Order gets four descriptions: area ID, order ID, payment mode (each with its own
            // code) and player account.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分区ID', N'user', N'dbo', N'table', N'GM_Order', N'column', N'aID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'订单ID号', N'user', N'dbo', N'table', N'GM_Order', N'column', N'OID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'支付方式，每种支付都有它代号', N'user', N'dbo', N'table', N'GM_Order', N'column', N'paymentMode'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'玩家帐号', N'user', N'dbo', N'table', N'GM_Order', N'column', N'PLCardID'";
            Execute(command, connection, sqlstr);


            // GM_Pay gets seventeen descriptions covering area, game, server IP and port, player,
            // GMID, charge, drop and send flags, money, order number, platform, points, status,
            // mobile payment and channel number.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分区ID', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'AreaID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'游戏ID', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'GameID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'游戏服务器IP地址', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'GameIP'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'端口', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'GamePort'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'玩家用户', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'GameUser'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'GMID', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'GMID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'是否充值', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'IsChange'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'是否掉单', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'IsHidden'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'是否发送', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'IsSend'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'冲值金钱', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'Money'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'订单编号', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'paymentNum'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'支付平台号', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'payPlatID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'点数', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'Points'";
            Execute(command, connection, sqlstr);

            // Status is documented as 0 for failed and 1 for succeeded.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'支付状态(0-失败 1-成功)', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'Status'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'手机支付', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'Ismobile'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'手机号码', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'Mobile'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'点播通道号', N'user', N'dbo', N'table', N'GM_Pay', N'column', N'Post_x'";
            Execute(command, connection, sqlstr);


            // GM_PayList gets six descriptions: settlement count, amount paid, remark, payment
            // time, merchant ID and merchant name.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'结算个数', N'user', N'dbo', N'table', N'GM_PayList', N'column', N'payCount'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'本次支付金额', N'user', N'dbo', N'table', N'GM_PayList', N'column', N'payMoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'备注', N'user', N'dbo', N'table', N'GM_PayList', N'column', N'payRemark'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'本次支付时间', N'user', N'dbo', N'table', N'GM_PayList', N'column', N'payTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'商户ID', N'user', N'dbo', N'table', N'GM_PayList', N'column', N'userID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'商户名', N'user', N'dbo', N'table', N'GM_PayList', N'column', N'userName'";
            Execute(command, connection, sqlstr);


            // GM_PayToGM gets five descriptions: amount already paid, amount not yet paid, latest
            // payment time, merchant ID and merchant name.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'已经支付的金额', N'user', N'dbo', N'table', N'GM_PayToGM', N'column', N'almoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'为支付金额', N'user', N'dbo', N'table', N'GM_PayToGM', N'column', N'nonemoney'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'支付时间，最近一次支付时间', N'user', N'dbo', N'table', N'GM_PayToGM', N'column', N'payTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'商户ID', N'user', N'dbo', N'table', N'GM_PayToGM', N'column', N'userID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'商户名', N'user', N'dbo', N'table', N'GM_PayToGM', N'column', N'userName'";
            Execute(command, connection, sqlstr);


            // GM_User gets ten descriptions: bank account, full bank name, email, ID-card number,
            // phone, bank, merchant game name, account holder, real name and website.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'银行帐号', N'user', N'dbo', N'table', N'GM_User', N'column', N'bankAccount'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'开户行全称', N'user', N'dbo', N'table', N'GM_User', N'column', N'bankFullName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'电子邮件', N'user', N'dbo', N'table', N'GM_User', N'column', N'E_Mail'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'身份证号码', N'user', N'dbo', N'table', N'GM_User', N'column', N'IDCardNO'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'联系方式', N'user', N'dbo', N'table', N'GM_User', N'column', N'phone'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'开户银行', N'user', N'dbo', N'table', N'GM_User', N'column', N'tradeBank'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'商户游戏名称', N'user', N'dbo', N'table', N'GM_User', N'column', N'tradeGName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'开户名', N'user', N'dbo', N'table', N'GM_User', N'column', N'tradeName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'真实姓名', N'user', N'dbo', N'table', N'GM_User', N'column', N'TrueName'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'网站地址', N'user', N'dbo', N'table', N'GM_User', N'column', N'Website_address'";
            Execute(command, connection, sqlstr);


            // ZL_GmSql gets three descriptions: game ID, player, and whether the statement has
            // run.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'游戏ID', N'user', N'dbo', N'table', N'ZL_GmSql', N'column', N'ExecuteGid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'游戏玩家', N'user', N'dbo', N'table', N'ZL_GmSql', N'column', N'ExecuteSql'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'是否执行', N'user', N'dbo', N'table', N'ZL_GmSql', N'column', N'IsExecute'";
            Execute(command, connection, sqlstr);


            // Three more ZL_Manager columns are described here. This text starts with a space and
            // no exec, the next with exec, and the third with neither; all three run the same way.
            // ManageNode holds the managed site ID when AdminType is 2.
            sqlstr = " sp_addextendedproperty N'MS_Description', N'管理节点,当AdminType为2站点管理员时,该字段记录管理的站点ID', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'ManageNode'";
            Execute(command, connection, sqlstr);

            // AdminType is documented as 1 for super administrator, 2 for site administrator and 3
            // for ordinary administrator.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'管理员类型  1超级管理员，2站点管理员，3普通管理员', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'AdminType'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'添加该帐号的管理员ID', N'user', N'dbo', N'table', N'ZL_Manager', N'column', N'AddUserID'";
            Execute(command, connection, sqlstr);

            // Two more ZL_Node columns are described. SiteConfige holds the site configuration
            // file when NodeBySite is 5.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'当NodeBySite为5时，该字段为站点配置文件', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'SiteConfige'";
            Execute(command, connection, sqlstr);

            // NodeBySite is documented as null or 0 for a normal node and 5 for a sub-site.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'节点转子站  null或0为节点，5为子站', N'user', N'dbo', N'table', N'ZL_Node', N'column', N'NodeBySite'";
            Execute(command, connection, sqlstr);

            // ZL_IPUrl gets one description, for the category identifier Url_ID.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'此分类标识', N'user', N'dbo', N'table', N'ZL_IPUrl', N'column', N'Url_ID'";
            Execute(command, connection, sqlstr);


            // ZL_IPpara gets five descriptions for IP ranges: city name, category ID, end IP,
            // province name and start IP. startIP and endIP together mark one range.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'此IP段所属城市名', N'user', N'dbo', N'table', N'ZL_IPpara', N'column', N'city_name'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'此IP段所属分类ID', N'user', N'dbo', N'table', N'ZL_IPpara', N'column', N'class_ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'此IP段结束IP', N'user', N'dbo', N'table', N'ZL_IPpara', N'column', N'endIp'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'此IP段所属省级名', N'user', N'dbo', N'table', N'ZL_IPpara', N'column', N'pro_name'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'此IP段起始IP', N'user', N'dbo', N'table', N'ZL_IPpara', N'column', N'startIP'";
            Execute(command, connection, sqlstr);


            // ZL_MuClass gets seven descriptions: category kind, specification, category ID, name,
            // order, layout category and product ID.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分类类别', N'user', N'dbo', N'table', N'ZL_MuClass', N'column', N'cl_Class'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'规格', N'user', N'dbo', N'table', N'ZL_MuClass', N'column', N'cl_GuiGe'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分类ID', N'user', N'dbo', N'table', N'ZL_MuClass', N'column', N'cl_ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分类名称', N'user', N'dbo', N'table', N'ZL_MuClass', N'column', N'cl_Name'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'排序', N'user', N'dbo', N'table', N'ZL_MuClass', N'column', N'cl_Num'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'排版分类', N'user', N'dbo', N'table', N'ZL_MuClass', N'column', N'cl_Paiban'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'产品ID', N'user', N'dbo', N'table', N'ZL_MuClass', N'column', N'cl_PClass'";
            Execute(command, connection, sqlstr);


            // ZL_MuPa gets seven descriptions for albums: category, default background,
            // specification, album ID, name, page type and product category.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'像册分类', N'user', N'dbo', N'table', N'ZL_MuPa', N'column', N'P_Class'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'默认背景', N'user', N'dbo', N'table', N'ZL_MuPa', N'column', N'P_Dback'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'规格', N'user', N'dbo', N'table', N'ZL_MuPa', N'column', N'P_Guige'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'相册ID', N'user', N'dbo', N'table', N'ZL_MuPa', N'column', N'P_ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'像册名称', N'user', N'dbo', N'table', N'ZL_MuPa', N'column', N'P_Name'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'大页/小页', N'user', N'dbo', N'table', N'ZL_MuPa', N'column', N'P_PageType'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'产品分类', N'user', N'dbo', N'table', N'ZL_MuPa', N'column', N'P_PClass'";
            Execute(command, connection, sqlstr);


            // ZL_MuPage gets descriptions for category ID, page number, default page image,
            // product category and gift ID.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分类ID', N'user', N'dbo', N'table', N'ZL_MuPage', N'column', N'U_Class'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'页码', N'user', N'dbo', N'table', N'ZL_MuPage', N'column', N'U_Pagenum'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'分页默认图片', N'user', N'dbo', N'table', N'ZL_MuPage', N'column', N'U_PageUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'产品分类', N'user', N'dbo', N'table', N'ZL_MuPage', N'column', N'U_PClass'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'礼品ID', N'user', N'dbo', N'table', N'ZL_MuPage', N'column', N'U_Tid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', null, N'user', N'dbo', N'table', N'ZL_MuPage', N'column', N'U_Xml'";
            Execute(command, connection, sqlstr);


            // ZL_MuPic gets six descriptions: added time, two image IDs, large image, small image
            // and template ID.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'添加时间', N'user', N'dbo', N'table', N'ZL_MuPic', N'column', N'p_addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'图片ID', N'user', N'dbo', N'table', N'ZL_MuPic', N'column', N'P_id'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'大图', N'user', N'dbo', N'table', N'ZL_MuPic', N'column', N'p_pic1'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'小图', N'user', N'dbo', N'table', N'ZL_MuPic', N'column', N'p_pic2'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'图片ID', N'user', N'dbo', N'table', N'ZL_MuPic', N'column', N'p_picid'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'模板ID', N'user', N'dbo', N'table', N'ZL_MuPic', N'column', N'p_tempid'";
            Execute(command, connection, sqlstr);


            // ZL_MuProduct gets seven descriptions: double-sided flag, product ID, info, template
            // type, name, order and product type.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'是否为双面', N'user', N'dbo', N'table', N'ZL_MuProduct', N'column', N'p_DoublePage'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'产品ID', N'user', N'dbo', N'table', N'ZL_MuProduct', N'column', N'p_ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'说明', N'user', N'dbo', N'table', N'ZL_MuProduct', N'column', N'p_info'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'像册专用/公用Flex模板', N'user', N'dbo', N'table', N'ZL_MuProduct', N'column', N'p_IspageTemplate'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'产品名称', N'user', N'dbo', N'table', N'ZL_MuProduct', N'column', N'p_Name'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'排序', N'user', N'dbo', N'table', N'ZL_MuProduct', N'column', N'p_num'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'产品类型', N'user', N'dbo', N'table', N'ZL_MuProduct', N'column', N'p_Type'";
            Execute(command, connection, sqlstr);


            // ZL_MuTemp gets eleven descriptions: background image, category, size, template ID,
            // template type, order, page type, product category, title, user-editable flag and
            // content.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'背景图片', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_BackImg'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'模板分类', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_Class'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'尺寸规格', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_Guige'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'模板ID', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'模板类型（页面模板，成套模板）', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_ModelTemp'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'排序', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_Num'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'页面类型（大页，小页）', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_PageType'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'产品分类', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_PClass'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'模板名称', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_Title'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'用户是否允许修改', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_UserChange'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'模板内容', N'user', N'dbo', N'table', N'ZL_MuTemp', N'column', N'Mu_Xml'";
            Execute(command, connection, sqlstr);


            // ZL_MobilePay gets eight descriptions: channel URL, three carrier instructions,
            // authorized IP, and the three matching instruction numbers.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'连接通道接口URL', N'user', N'dbo', N'table', N'ZL_MobilePay', N'column', N'LinkUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'移动指令', N'user', N'dbo', N'table', N'ZL_MobilePay', N'column', N'Mact1'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'联通指令', N'user', N'dbo', N'table', N'ZL_MobilePay', N'column', N'Mact2'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'灵通指令', N'user', N'dbo', N'table', N'ZL_MobilePay', N'column', N'Mact3'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'授权IP', N'user', N'dbo', N'table', N'ZL_MobilePay', N'column', N'Mip'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'移动指令号码', N'user', N'dbo', N'table', N'ZL_MobilePay', N'column', N'MNo1'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'联通指令号码', N'user', N'dbo', N'table', N'ZL_MobilePay', N'column', N'MNo2'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'灵通指令号码', N'user', N'dbo', N'table', N'ZL_MobilePay', N'column', N'MNo3'";
            Execute(command, connection, sqlstr);


            // ZL_Defray gets six descriptions: client number, supported currency, payment fee,
            // interface type, method name and identity mark.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'客户号', N'user', N'dbo', N'table', N'ZL_Defray', N'column', N'Client_id'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'支持交易货币', N'user', N'dbo', N'table', N'ZL_Defray', N'column', N'money_code'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'支付手续费', N'user', N'dbo', N'table', N'ZL_Defray', N'column', N'number'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'接品类型', N'user', N'dbo', N'table', N'ZL_Defray', N'column', N'Pay_intf'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'方式名称', N'user', N'dbo', N'table', N'ZL_Defray', N'column', N'Pay_name'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'身份标记', N'user', N'dbo', N'table', N'ZL_Defray', N'column', N'Title'";
            Execute(command, connection, sqlstr);


            // ZL_MoneyManage gets two descriptions. Is_flag is documented with 1 meaning the
            // default currency, and Money_rate is the exchange rate.
            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'1为默认货币，', N'user', N'dbo', N'table', N'ZL_MoneyManage', N'column', N'Is_flag'";
            Execute(command, connection, sqlstr);

            sqlstr = "exec sp_addextendedproperty N'MS_Description', N'汇率', N'user', N'dbo', N'table', N'ZL_MoneyManage', N'column', N'Money_rate'";
            Execute(command, connection, sqlstr);


            // ZL_CopyCommonModel gets fifteen descriptions with the same texts and order as the
            // first ZL_CommonModel block. That includes the Status codes -2, -1, 0 and 99, with
            // other values user-defined. These calls go back to running without exec, which works
            // because each is its own batch.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'生成时间', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'CreateTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'推荐', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'EliteLevel'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容全局ID', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'GeneralID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'点击数', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'Hits'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'生成的静态页面地址', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'HtmlLink'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属其他节点数组', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'InfoID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'录入者', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'Inputer'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否已生成0=未生成 1=已生成', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'IsCreate'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'相应表的记录ID', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'ItemID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属内容模型ID', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'ModelID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属节点ID', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'NodeID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'所属专题ID数组', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'SpecialID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'信息状态 -2为删除，-1为退稿，0为待审核，99为终审通过，其它为自定义', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'Status'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'内容标题', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'Title'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'PDF生成地址', N'user', N'dbo', N'table', N'ZL_CopyCommonModel', N'column', N'PdfLink'";
            Execute(command, connection, sqlstr);


            // ZL_VJobInfo gets ten descriptions for job postings: address, publish time, main
            // category, end time, job ID, info, name, headcount, other category and sub-category.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'地址', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'Jadd'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'发布时间', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'Jaddtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'职位大类', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'JBclass'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'结束时间', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'Jendtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'职位ID', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'Jid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'说明', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'Jinfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'职位名称', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'Jname'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'人数', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'Jnum'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'其他分类', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'JotherClass'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'职位小类', N'user', N'dbo', N'table', N'ZL_VJobInfo', N'column', N'JSclass'";
            Execute(command, connection, sqlstr);


            // ZL_VResume gets seven descriptions for a video-resume submission: target company ID,
            // job ID, submission ID, time, video URL, state and source user ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'目标ID-企业ID', N'user', N'dbo', N'table', N'ZL_VResume', N'column', N'ComapnyID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'职位ID', N'user', N'dbo', N'table', N'ZL_VResume', N'column', N'JobID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'投递ID', N'user', N'dbo', N'table', N'ZL_VResume', N'column', N'Mid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'投递时间', N'user', N'dbo', N'table', N'ZL_VResume', N'column', N'Mtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'投递视频地址', N'user', N'dbo', N'table', N'ZL_VResume', N'column', N'SendVideoUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'状态', N'user', N'dbo', N'table', N'ZL_VResume', N'column', N'Start'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'来源ID-用户ID', N'user', N'dbo', N'table', N'ZL_VResume', N'column', N'UserID'";
            Execute(command, connection, sqlstr);


            // ZL_VRoom gets seven descriptions: activity time, entry time, two room ID columns,
            // removed-from-room flag, user ID and request.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'活动时间', N'user', N'dbo', N'table', N'ZL_VRoom', N'column', N'ActionTiem'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'进入时间', N'user', N'dbo', N'table', N'ZL_VRoom', N'column', N'ComeTime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'房间ID', N'user', N'dbo', N'table', N'ZL_VRoom', N'column', N'ID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'请出房间', N'user', N'dbo', N'table', N'ZL_VRoom', N'column', N'IsOut'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'房间ID', N'user', N'dbo', N'table', N'ZL_VRoom', N'column', N'RID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_VRoom', N'column', N'UserID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'请求', N'user', N'dbo', N'table', N'ZL_VRoom', N'column', N'Spack'";
            Execute(command, connection, sqlstr);


            // ZL_VideoHouse gets twelve descriptions for video rooms: creation time, company ID,
            // opening time, open flag, in-use flag, room ID, review flag, job ID, size limits,
            // name and current user count.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'创建时间', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'Addtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'企业用户ID', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'ComapnyID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'开通时间', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'Dredgetime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'房间是否开启', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'Expires'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否使用中', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'IsUse'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'房间ID', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'Rid'";
            Execute(command, connection, sqlstr);

            // Ristrue is documented as 1 for approved and 0 for not approved.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'是否审核(1-通过 0-未通过)', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'Ristrue'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'职位ID', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'RJob'";
            Execute(command, connection, sqlstr);

            // RMaxSize and RMinSize are described as the upper and lower limits on room size, and
            // Rusernum as the current count. For example, limits of 2 and 10 with 4 people in the
            // room.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'房间人数上限', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'RMaxSize'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'房间人数下限', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'RMinSize'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'房间名称', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'Rname'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'当前房间人数', N'user', N'dbo', N'table', N'ZL_VideoHouse', N'column', N'Rusernum'";
            Execute(command, connection, sqlstr);


            // ZL_VideoInfo gets ten descriptions: company ID, state, upload time, user ID, video
            // ID, category, URL, title, resume content and extra info in XML form.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'企业ID', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'ComapnyID'";
            Execute(command, connection, sqlstr);

            // State is documented as 1 for approved and 0 for not yet reviewed.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'状态(1-审核通过 0-未审核)', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'State'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'上传时间', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'Uploadtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'UserID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'视频ID/简历', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'Vid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'视频分类', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'VidClass'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'视频地址', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'VideoUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'视频标题', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'VidTitle'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'简历内容', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'Vinfo'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'其他信息xml形式显示', N'user', N'dbo', N'table', N'ZL_VideoInfo', N'column', N'Vxml'";
            Execute(command, connection, sqlstr);


            // ZL_Vinvite gets seven descriptions for interview invitations: company ID, job ID,
            // invitation ID, time, video URL, state and user ID.
            sqlstr = "sp_addextendedproperty N'MS_Description', N'企业ID', N'user', N'dbo', N'table', N'ZL_Vinvite', N'column', N'ComapnyID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'职位ID', N'user', N'dbo', N'table', N'ZL_Vinvite', N'column', N'JobID'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'邀请面试ID', N'user', N'dbo', N'table', N'ZL_Vinvite', N'column', N'Mid'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'邀请时间', N'user', N'dbo', N'table', N'ZL_Vinvite', N'column', N'Mtime'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'投递视频地址', N'user', N'dbo', N'table', N'ZL_Vinvite', N'column', N'SendVideoUrl'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'状态', N'user', N'dbo', N'table', N'ZL_Vinvite', N'column', N'Start'";
            Execute(command, connection, sqlstr);

            sqlstr = "sp_addextendedproperty N'MS_Description', N'用户ID', N'user', N'dbo', N'table', N'ZL_Vinvite', N'column', N'UserID'";
            // This is the final call. When it returns, control goes back to Run, whose using block
            // closes the connection before the summary text is built.
            Execute(command, connection, sqlstr);
        }
    }
}
