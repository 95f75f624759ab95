/*
 * Keeps each product in three tables: a row in the model table named by TableName, a content row
 * in ZL_CommonModel, and the product row in ZL_Commodities. Add writes them in that order, because
 * each insert's returned ID goes into the next row. Update and RealDeleteByID reach the same rows
 * through ItemID, ComModelID and ID. Product values are read by reflection using the names in
 * Fields.
 */
using System;
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>商品（ZL_Commodities）；商品的内容行在 ZL_CommonModel（ComModelID），模型字段在模型表（TableName 的 ItemID 行）</summary>
    public class B_Products
    {
        /// <summary>
        /// Each name must be both a ZL_Commodities column and a readable M_Products property, since
        /// ProductParams looks up the value by that name.
        /// </summary>
        private static readonly string[] Fields = { "Proname", "ProCode", "BarCode", "Brand", "Producer", "ProSeller", "ProUnit", "Kayword", "Proinfo", "Procontent", "Clearimg",
            "Thumbnails", "Nodeid", "ItemID", "ComModelID", "Categoryid", "ProClass", "AllClickNum", "Allowed", "Dengji", "DownQuota", "Quota", "Integral", "IntegralNum",
            "isbest", "ishot", "isnew", "JisuanFs", "LinPrice", "ShiPrice", "Stock", "Weight", "UpdateTime", "Class", "ModelID", "ServerPeriod", "ServerType", "Properties",
            "Sales", "Wholesalesinfo", "Wholesales", "Wholesaleone", "StockDown", "Rate", "Rateset", "Preset", "Propeid", "Recommend", "Largesspirx", "ModeTemplate",
            "AddUser", "DownCar", "ProjectType", "AddTime", "TableName", "Istrue", "Isgood", "MakeHtml", "Sold", "Priority", "Largess" };
        private const string CommonFields = "NodeID=@NodeID, ModelID=@ModelID, TableName=@TableName, Title=@Title, Status=@Status, Inputer=@Inputer, EliteLevel=@EliteLevel, InfoID=@InfoID, SpecialID=@SpecialID, Template=@Template";

        public M_Products GetproductByid(int id)
        {
            return SqlHelper.ExecuteModel<M_Products>("SELECT * FROM ZL_Commodities WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        /// <summary>把商品库存改为 stock</summary>
        public void ProUpStock(int id, int stock)
        {
            // The new stock is set outright, not added to the old value.
            SqlHelper.ExecuteSql("UPDATE ZL_Commodities SET Stock=@Stock WHERE ID=@ID", SqlHelper.Param("@Stock", stock), SqlHelper.Param("@ID", id));
        }

        /// <summary>会员 user 添加的商品，最多 max 件（flag 为 1 时是会员本人在看，所列相同）</summary>
        public DataTable ProductUserName(string user, int max, int flag)
        {
            // max is bound as the LIMIT value, so up to max rows come back, lowest IDs first.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Commodities WHERE AddUser=@AddUser ORDER BY ID LIMIT @Max", SqlHelper.Param("@AddUser", user), SqlHelper.Param("@Max", max));
        }

        /// <summary>模型表 table 中 ID 为 itemId 的行</summary>
        public DataTable Getmodetable(string table, int itemId)
        {
            // table goes into the SQL inside back-quotes; only the row ID is a parameter.
            return SqlHelper.ExecuteTable("SELECT * FROM `" + table + "` WHERE ID=@ID", SqlHelper.Param("@ID", itemId));
        }

        /// <summary>新增商品：模型表行（fields 的 FieldName、FieldValue）、内容行与商品行；返回内容ID（商品的 ComModelID）</summary>
        public int Add(DataTable fields, M_Products product, M_CommonData data)
        {
            // Each field row becomes @f0, @f1, ... with its back-quoted field name kept in
            // SourceColumn.
            MySqlParameter[] values = FieldParams(fields);
            // Example: fields Size=10 and Color=red give INSERT INTO `T` (`Size`, `Color`) VALUES
            // (@f0, @f1); the returned value becomes the product's ItemID.
            product.ItemID = SqlHelper.Insert("INSERT INTO `" + data.TableName + "` (" + string.Join(", ", Array.ConvertAll(values, v => v.SourceColumn)) + ") VALUES ("
                + string.Join(", ", Array.ConvertAll(values, v => v.ParameterName)) + ")", values);
            // INSERT ... SET form reusing CommonFields; @ID here is the new ItemID.
            product.ComModelID = SqlHelper.Insert("INSERT INTO ZL_CommonModel SET ItemID=@ID, " + CommonFields, CommonParams(data, product.ItemID));
            // Written last so it carries ItemID and ComModelID set above; the product's ID is
            // filled in too.
            product.ID = SqlHelper.Insert("INSERT INTO ZL_Commodities (" + string.Join(", ", Fields) + ") VALUES (@" + string.Join(", @", Fields) + ")", ProductParams(product));
            // Returns the content ID, not the product ID.
            return product.ComModelID;
        }

        /// <summary>修改商品：模型表行、内容行与商品行</summary>
        public void Update(DataTable fields, M_Products product, M_CommonData data)
        {
            MySqlParameter[] values = FieldParams(fields);
            // An empty field table would give an UPDATE with no SET items, so the model table is
            // left alone then.
            if (values.Length > 0)
                SqlHelper.ExecuteSql("UPDATE `" + data.TableName + "` SET " + string.Join(", ", Array.ConvertAll(values, v => v.SourceColumn + "=" + v.ParameterName))
                    + " WHERE ID=@ID", Append(values, SqlHelper.Param("@ID", product.ItemID)));
            // Here @ID is the ComModelID, matched against GeneralID.
            SqlHelper.ExecuteSql("UPDATE ZL_CommonModel SET " + CommonFields + " WHERE GeneralID=@ID", CommonParams(data, product.ComModelID));
            // The product row is saved last, and its result is not passed on.
            updateinfo(product);
        }

        /// <summary>保存商品行（按 ID）</summary>
        public bool updateinfo(M_Products product)
        {
            // @ID is appended after the Fields parameters; true when a product row changed.
            return SqlHelper.ExecuteSql("UPDATE ZL_Commodities SET " + string.Join(", ", Array.ConvertAll(Fields, f => f + "=@" + f)) + " WHERE ID=@ID",
                Append(ProductParams(product), SqlHelper.Param("@ID", product.ID))) > 0;
        }

        /// <summary>删除商品行及其内容行与模型表行</summary>
        public bool RealDeleteByID(int id, M_Products product)
        {
            // The model-table row is removed only when the product names its table.
            if (!string.IsNullOrEmpty(product.TableName))
                SqlHelper.ExecuteSql("DELETE FROM `" + product.TableName + "` WHERE ID=@ID", SqlHelper.Param("@ID", product.ItemID));
            SqlHelper.ExecuteSql("DELETE FROM ZL_CommonModel WHERE GeneralID=@ID", SqlHelper.Param("@ID", product.ComModelID));
            // Deletes the model row, then the content row, then the product row; the result
            // reports only the product row.
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Commodities WHERE ID=@ID", SqlHelper.Param("@ID", id)) > 0;
        }

        private static MySqlParameter[] ProductParams(M_Products product)
        {
            // A name in Fields with no matching property makes GetProperty return null and this
            // call throw.
            return Array.ConvertAll(Fields, f => SqlHelper.Param("@" + f, typeof(M_Products).GetProperty(f).GetValue(product, null)));
        }

        private static MySqlParameter[] Append(MySqlParameter[] parameters, MySqlParameter last)
        {
            // Array.Resize makes a longer copy, so the array the caller holds stays as it was; the
            // returned one has the extra parameter.
            Array.Resize(ref parameters, parameters.Length + 1);
            parameters[parameters.Length - 1] = last;
            return parameters;
        }

        /// <summary>内容行的参数；@ID 为新增时的模型表行ID、修改时的内容ID</summary>
        private static MySqlParameter[] CommonParams(M_CommonData d, int id)
        {
            // @ID comes first; Add passes the model-table row ID and Update passes the content ID.
            return new[] { SqlHelper.Param("@ID", id), SqlHelper.Param("@NodeID", d.NodeID),
                SqlHelper.Param("@ModelID", d.ModelID), SqlHelper.Param("@TableName", d.TableName), SqlHelper.Param("@Title", d.Title), SqlHelper.Param("@Status", d.Status),
                SqlHelper.Param("@Inputer", d.Inputer), SqlHelper.Param("@EliteLevel", d.EliteLevel), SqlHelper.Param("@InfoID", d.InfoID), SqlHelper.Param("@SpecialID", d.SpecialID),
                SqlHelper.Param("@Template", d.Template) };
        }

        /// <summary>模型字段的参数，SourceColumn 为字段名</summary>
        private static MySqlParameter[] FieldParams(DataTable fields)
        {
            MySqlParameter[] values = new MySqlParameter[fields.Rows.Count];
            for (int i = 0; i < values.Length; i++)
            {
                // Names come from the row's position, so two rows with the same field name still
                // get distinct parameters.
                values[i] = SqlHelper.Param("@f" + i, fields.Rows[i]["FieldValue"]);
                // Back-quoting lets field names that are MySQL keywords work as columns.
                values[i].SourceColumn = "`" + fields.Rows[i]["FieldName"] + "`";
            }
            return values;
        }
    }
}
