/*
 * Exercises the print designer pages against the seeded print type 1 and its face and mask images.
 * A design is a layer string: entries separated by '|', each made of seven comma-separated fields
 * with an image path among them. Tests post such strings as the hfImg field to ShowPrint, which
 * writes a composed JPEG under UploadFiles/FlashImgUpload/type, and then read that file from disk
 * through Site.Root. Other tests insert ZL_Print rows for a new member to drive the paged listing
 * and the neighbour links.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    public class PrintTests
    {
        private const string Face = "/UploadFiles/PrintType/face.png", Mask = "/UploadFiles/PrintType/mask.png";
        /// <summary>
        /// Two layers, the face and then the mask, each with its image path as the fifth field.
        /// Every entry ends with '|', the last one included.
        /// </summary>
        private const string Layers = "0,1,10,10," + Face + ",0,0|0,2,10,10," + Mask + ",0,0|";
        /// <summary>
        /// ShowPrint writes composed images to this folder; the refusal test counts its files
        /// before and after the request.
        /// </summary>
        private static readonly string Output = Path.Combine(Site.Root, "UploadFiles", "FlashImgUpload", "type");

        /// <summary>
        /// Inserts a saved print for the member with the Layers design and returns its id. The time
        /// sets where the print falls in the member's ordered list.
        /// </summary>
        private static int AddPrint(Browser user, DateTime time)
        {
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Print (P_Type_ID, P_PID, P_UserID, P_Ream, P_State, P_AddTime) VALUES (1, 1, @u, @r, 1, @t); SELECT LAST_INSERT_ID();",
                "@u", user.UserID, "@r", Layers, "@t", time));
        }

        [Fact]
        public void PrintServerShowsTheSeededTypesFacesMasksAndFonts()
        {
            string page = new Browser().GetText("/User/PrintServer/PrintServer.aspx?PID=1");
            // PID 1 must offer the face and mask pair as a background, the mask on its own, a
            // default single-layer design, a thumbnail URL and a non-empty font list. The unknown
            // PID 999 offers no background.
            Assert.Contains("onclick=\"SetBG('" + Face + "','" + Mask + "','obverse')\"", page);
            Assert.Contains("onclick=\"SetMask('" + Mask + "')\"", page);
            Assert.Contains("value=\"0,1,0,0," + Face + ",0,0|\"", page);
            Assert.Contains("?Bottom=" + Face + "&h=90&w=120&Mask=" + Mask + "&mcOrient=obverse", page);
            Assert.Matches("<select name=\"ddlFontType\" id=\"ddlFontType\">\\s*<option", page);
            Assert.DoesNotContain("onclick=\"SetBG(", new Browser().GetText("/User/PrintServer/PrintServer.aspx?PID=999"));
        }

        [Fact]
        public void ShowPrintComposesTheLayersIntoAJpeg()
        {
            // Posting only hfImg, with no button, makes ShowPrint compose the layers and show the
            // result as an img tag whose src names the saved JPEG.
            string page = Browser.Text(new Browser().Submit("/User/PrintServer/ShowPrint.aspx?PID=1&Item=5", "hfImg", Layers));
            string src = Regex.Match(page, "<img src='(/UploadFiles/FlashImgUpload/type/\\d+\\.jpg)' />").Groups[1].Value;
            // The src is site-relative, so its leading slash is trimmed before it is joined to
            // Site.Root.
            using (Bitmap jpeg = new Bitmap(Path.Combine(Site.Root, src.TrimStart('/'))))
            {
                // The canvas is 550 by 400. A corner must stay white, and a point inside the
                // mask's window must show the red face.
                Assert.Equal(new Size(550, 400), jpeg.Size);
                Assert.True(jpeg.GetPixel(2, 2).G > 200, "white canvas");
                Assert.True(jpeg.GetPixel(40, 30).R > 150 && jpeg.GetPixel(40, 30).G < 100, "red face inside the mask's window");
                Assert.InRange(jpeg.GetPixel(14, 14).G, 100, 160);
            }
            // An anonymous visitor gets no save button, only a link to sign in.
            Assert.DoesNotContain("name=\"Button1\"", page);
            Assert.Contains("/User/Login.aspx", page);
        }

        [Fact]
        public void SignedInUserSavesTheComposedPrint()
        {
            Browser user = Browser.NewUser();
            // Button1 saves the design. The row's P_PID takes Item=5 from the query string rather
            // than PID, and P_Ream holds the posted layer string unchanged.
            string page = Browser.Text(user.Submit("/User/PrintServer/ShowPrint.aspx?PID=1&Item=5", "hfImg", Layers, "Button1", "保存图片"));
            Assert.Contains("alert('保存成功!')", page);
            Assert.Equal(Layers, Site.Scalar("SELECT P_Ream FROM ZL_Print WHERE P_UserID=@u AND P_Type_ID=1 AND P_PID=5 AND P_State=1", "@u", user.UserID));
        }

        [Fact]
        public void ALayerPathOutsideTheSiteIsRefused()
        {
            // Counts the output files first, treating a missing folder as zero, so a JPEG written
            // despite the refusal would change the count.
            int before = Directory.Exists(Output) ? Directory.GetFiles(Output).Length : 0;
            // A fifth field that climbs out of the site folder must end the request with a 500
            // that names UnauthorizedAccessException.
            HttpResponseMessage response = new Browser().Submit("/User/PrintServer/ShowPrint.aspx?PID=1&Item=5", "hfImg", "0,1,0,0,../../../../etc/passwd,0,0|");
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("UnauthorizedAccessException", Browser.Text(response));
            Assert.Equal(before, Directory.Exists(Output) ? Directory.GetFiles(Output).Length : 0);
        }

        [Fact]
        public void ImageListPagesTheUsersPrints()
        {
            Browser user = Browser.NewUser();
            // Thirteen prints a minute apart: the first page lists twelve and shows the total of
            // 13, and page 2 holds the one left over.
            for (int i = 0; i < 13; i++)
                AddPrint(user, DateTime.Now.AddMinutes(-i));
            string first = user.GetText("/User/PrintServer/ImageList.aspx");
            Assert.Contains("<span id=\"Allnum\">13</span>", first);
            Assert.Equal(12, Regex.Matches(first, "ShowImage.aspx\\?PID=").Count);
            Assert.Single(Regex.Matches(user.GetText("/User/PrintServer/ImageList.aspx?CurrentPage=2"), "ShowImage.aspx\\?PID="));
        }

        [Fact]
        public void ShowImageLinksTheNeighbours()
        {
            Browser user = Browser.NewUser();
            // The prints are an hour apart. For the middle print, 上一张 (previous) leads to the
            // newer one and 下一张 (next) to the older one, so the order is newest first.
            int older = AddPrint(user, DateTime.Now.AddHours(-2)), middle = AddPrint(user, DateTime.Now.AddHours(-1)), newer = AddPrint(user, DateTime.Now);
            string page = user.GetText("/User/PrintServer/ShowImage.aspx?PID=" + middle);
            Assert.Contains("<a href='?PID=" + newer + "'>上一张</a>", page);
            Assert.Contains("<a href='?PID=" + older + "'>下一张</a>", page);
        }
    }
}
