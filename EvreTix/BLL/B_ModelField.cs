/*
 * Builds HTML form rows for a content model from its ZL_ModelField definitions. GetModelFieldList
 * loads the fields, and GetUpdateHtml turns each one into a label cell and an input, filling
 * values from a data row when one is given. GetInputHtml reuses GetUpdateHtml with an empty table,
 * so new and edit forms share one layout.
 */
using System.Data;
using System.Text;
using System.Web;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>内容模型的字段（ZL_ModelField）</summary>
    public class B_ModelField
    {
        /// <summary>模型的字段（FieldName、FieldAlias、FieldType、IsNotNull、Content），按 OrderID 排序</summary>
        public DataSet GetModelFieldList(int modelId)
        {
            DataSet ds = new DataSet();
            // The single table is wrapped in a DataSet, so callers read it as Tables[0]. FieldID
            // breaks ties between equal OrderID values.
            ds.Tables.Add(SqlHelper.ExecuteTable("SELECT * FROM ZL_ModelField WHERE ModelID=@ModelID ORDER BY OrderID, FieldID", SqlHelper.Param("@ModelID", modelId)));
            return ds;
        }

        /// <summary>模型各字段的输入行（输入框名为 txt_字段名）</summary>
        public string GetInputHtml(int modelId, int nodeId)
        {
            return GetUpdateHtml(modelId, nodeId, new DataTable());
        }

        /// <summary>同 GetInputHtml，填入 dt 第一行的值</summary>
        public string GetUpdateHtml(int modelId, int nodeId, DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow field in GetModelFieldList(modelId).Tables[0].Rows)
            {
                string name = field["FieldName"].ToString();
                // The value is empty when dt has no rows or lacks the column, as with
                // GetInputHtml's empty table. A null dt would throw here, and DBNull prints as an
                // empty string.
                string value = dt.Rows.Count > 0 && dt.Columns.Contains(name) ? HttpUtility.HtmlEncode(dt.Rows[0][name].ToString()) : "";
                sb.Append("<tr><td>" + HttpUtility.HtmlEncode(field["FieldAlias"].ToString()) + "</td><td>");
                // Any FieldType starting with 'Multiple' gets a textarea, and everything else gets
                // a one-line text box. Both are named txt_ plus FieldName.
                sb.Append(field["FieldType"].ToString().StartsWith("Multiple")
                    ? "<textarea name=\"txt_" + name + "\">" + value + "</textarea>"
                    : "<input type=\"text\" name=\"txt_" + name + "\" value=\"" + value + "\" />");
                sb.Append("</td></tr>");
            }
            return sb.ToString();
        }

        /// <summary>表 table 中符合条件的行；where 为调用方给出的SQL片段（含 where）</summary>
        public DataTable SelectTableName(string table, string where)
        {
            // where must carry its own WHERE keyword, as in 'where ID=5'. An empty where returns
            // the whole table.
            return SqlHelper.ExecuteTable("SELECT * FROM " + table + " " + where);
        }
    }
}
