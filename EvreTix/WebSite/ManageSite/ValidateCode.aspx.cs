/*
 * Draws a four-character code on a 60×22 PNG and stores it in the session. Every request replaces
 * the stored code, so only the image loaded last can be matched.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace EvreTix.WebSite.ManageSite
{
    /// <summary>
    /// 后台登录验证码图片：随机码存入 Session["ValidateCode"]。
    /// </summary>
    public class ValidateCode : System.Web.UI.Page
    {
        private const string Chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private static readonly Random random = new Random();

        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder code = new StringBuilder();
            // System.Random is not thread-safe, and this instance is shared by all requests, so
            // the draws are serialised.
            lock (random)
            {
                for (int i = 0; i < 4; i++)
                    code.Append(Chars[random.Next(Chars.Length)]);
            }
            Session["ValidateCode"] = code.ToString();

            using (Bitmap image = new Bitmap(60, 22))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(code.ToString(), font, Brushes.DarkBlue, 3, 2);
                image.Save(stream, ImageFormat.Png);
                Response.Clear();
                Response.ContentType = "image/png";
                // No-store makes the browser fetch a new image, and so a new code, each time.
                Response.Cache.SetNoStore();
                Response.BinaryWrite(stream.ToArray());
                // Response.End stops the page here; the using blocks still dispose the drawing
                // objects.
                Response.End();
            }
        }
    }
}
