/*
 * Stores and reads printed design rows in ZL_Print and draws a design's layers into one JPEG.
 * get_tphcMemo takes two lists matched by index, one with image bytes and one with each layer's
 * settings. Text layers do not read the image list. view_picture writes the result to disk.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>用户设计的印刷图片（ZL_Print）及图层合成</summary>
    public class B_Print
    {
        /// <summary>按条件、字段与排序取列表；条件与排序为调用方给出的SQL片段</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            // Example: where "P_UserID=5" with empty order gives "SELECT fields FROM ZL_Print
            // WHERE P_UserID=5".
            string sql = "SELECT " + fields + " FROM ZL_Print";
            if (!string.IsNullOrEmpty(where))
                sql += " WHERE " + where;
            if (!string.IsNullOrEmpty(order))
                sql += " ORDER BY " + order;
            return SqlHelper.ExecuteTable(sql);
        }

        public M_Print GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_Print>("SELECT * FROM ZL_Print WHERE P_ID=@P_ID", SqlHelper.Param("@P_ID", id));
        }

        public int GetInsert(M_Print info)
        {
            // Returns SqlHelper.Insert's result; P_ID is not written.
            return SqlHelper.Insert("INSERT INTO ZL_Print (P_Type_ID, P_PID, P_UserID, P_Ream, P_State, P_AddTime) VALUES (@P_Type_ID, @P_PID, @P_UserID, @P_Ream, @P_State, @P_AddTime)",
                SqlHelper.Param("@P_Type_ID", info.P_Type_ID), SqlHelper.Param("@P_PID", info.P_PID), SqlHelper.Param("@P_UserID", info.P_UserID),
                SqlHelper.Param("@P_Ream", info.P_Ream), SqlHelper.Param("@P_State", info.P_State), SqlHelper.Param("@P_AddTime", info.P_AddTime));
        }

        /// <summary>
        /// 在白底画布上依次画出各图层，返回JPEG。photos 为各层图片文件的字节（文字层为占位对象），
        /// layers 为各层的字段：[0]类型（2为文字）、[2]x、[3]y、[4]文字、[5]宽（文字层为字体）、[6]高（文字层为字号），宽高为0时取原图大小。
        /// </summary>
        public byte[] get_tphcMemo(ArrayList photos, ArrayList layers, int width, int height)
        {
            // Bitmap, graphics and stream are disposed on return, after ToArray has copied the
            // bytes out.
            using (Bitmap canvas = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(canvas))
            using (MemoryStream output = new MemoryStream())
            {
                // Without this, areas no layer covers would come out black in the JPEG.
                g.Clear(Color.White);
                for (int i = 0; i < layers.Count; i++)
                {
                    // Each layer must be a string array of at least seven entries; later layers
                    // are drawn over earlier ones.
                    string[] layer = (string[])layers[i];
                    float x = (float)DataConverter.CDouble(layer[2]), y = (float)DataConverter.CDouble(layer[3]);
                    if (layer[0] == "2")
                    {
                        float size = (float)DataConverter.CDouble(layer[6]);
                        // A size of 0 or below falls back to 12; text is always black.
                        using (Font font = new Font(layer[5], size > 0 ? size : 12))
                            g.DrawString(layer[4], font, Brushes.Black, x, y);
                        continue;
                    }
                    // photos[i] must hold image bytes at the same index as this layer.
                    using (Image image = Image.FromStream(new MemoryStream((byte[])photos[i])))
                    {
                        // Example: w=0 and h=300 on a 400×200 image draws it 400 wide and 300
                        // high.
                        int w = DataConverter.CLng(layer[5]), h = DataConverter.CLng(layer[6]);
                        g.DrawImage(image, x, y, w > 0 ? w : image.Width, h > 0 ? h : image.Height);
                    }
                }
                // Uses the encoder's default JPEG quality.
                canvas.Save(output, ImageFormat.Jpeg);
                return output.ToArray();
            }
        }

        /// <summary>把图片字节写为 folder + name + ".jpg"</summary>
        public void view_picture(string folder, string name, byte[] bytes)
        {
            // folder is joined directly, so it needs its own trailing separator: "out/" and "a"
            // give "out/a.jpg". An existing file is overwritten.
            File.WriteAllBytes(folder + name + ".jpg", bytes);
        }
    }
}
