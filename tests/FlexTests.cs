/*
 * Drives the album designer's admin pages over HTTP and checks both the HTML they return and the
 * rows they leave in the ZL_Mu* tables. Fixtures are seeded straight into the database through
 * Site.Scalar by the small insert helpers, and each helper returns the new row's id. Pages are
 * reached through Browser sessions: an anonymous Browser for the login redirect and the page
 * preview, and Browser.Admin() for everything else. Rows that must show on a list's first page get
 * their order value from Top(). Several tests delete the template they seeded before returning.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The album designer under /manage/Flex: products, template classes, templates and album pages.</summary>
    public class FlexTests
    {
        private const string Flex = "/manage/Flex/";

        /// <summary>An order value above the earlier runs' rows, so the lists (highest first) show this test's rows on page 1.</summary>
        private static int Top()
        {
            // Unix seconds. A run a second or more after an earlier one gets a larger value, so
            // with lists ordered highest first, rows seeded now sort ahead of rows from earlier
            // runs. Two calls within the same second return the same value.
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        private static int Insert(string sql, params object[] nameValues)
        {
            // Appends SELECT LAST_INSERT_ID() to the insert, so the one scalar call returns the id
            // generated for the new row. The parameters come in as alternating name/value pairs.
            return Convert.ToInt32(Site.Scalar(sql + "; SELECT LAST_INSERT_ID();", nameValues));
        }

        /// <summary>
        /// Seeds a product row directly; type and doublePage are stored as given, and num is the
        /// value the product list is ordered on (the paging test relies on this).
        /// </summary>
        private static int Product(string name, int type, int doublePage, int num)
        {
            return Insert("INSERT INTO ZL_MuProduct (p_Name, p_num, p_Type, p_DoublePage) VALUES (@n, @num, @t, @d)", "@n", name, "@num", num, "@t", type, "@d", doublePage);
        }

        /// <summary>
        /// Seeds a template class under the given product id; cl_Num is its order value.
        /// </summary>
        private static int Class(string name, int product, int num)
        {
            return Insert("INSERT INTO ZL_MuClass (cl_Name, cl_Num, cl_PClass) VALUES (@n, @num, @p)", "@n", name, "@num", num, "@p", product);
        }

        /// <summary>
        /// Seeds a template with a fixed size of 580|400 in Mu_Guige and with Mu_Num from Top(), so
        /// it sorts ahead of older templates. backImg is stored as given; the layout editor test
        /// passes a value containing '|' and expects only the part after it as the image path.
        /// </summary>
        private static int Template(string title, int cls, int product, string backImg)
        {
            return Insert("INSERT INTO ZL_MuTemp (Mu_Title, Mu_Class, Mu_PClass, Mu_Guige, Mu_BackImg, Mu_Num) VALUES (@t, @c, @p, '580|400', @b, @num)",
                "@t", title, "@c", cls, "@p", product, "@b", backImg, "@num", Top());
        }

        private static long Count(string table, string where, object id)
        {
            return Convert.ToInt64(Site.Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + where, "@id", id));
        }

        [Theory]
        [InlineData("Default.aspx")]
        [InlineData("ProteatManage.aspx")]
        [InlineData("AddProteat.aspx")]
        [InlineData("ClassManage.aspx")]
        [InlineData("Addclass.aspx")]
        [InlineData("FlexTemplate.aspx")]
        [InlineData("EditModelxml.aspx?id=1")]
        [InlineData("AddItempage.aspx?ID=1")]
        public void FlexPageWithoutSignInGoesToTheLogin(string page)
        {
            // A fresh Browser carries no sign-in, so every page in the data set must answer 302 to
            // the management login instead of rendering.
            HttpResponseMessage response = new Browser().Get(Flex + page);
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/ManageSite/Login.aspx", response.Headers.Location.OriginalString);
        }

        [Fact]
        public void ProductIsAddedThenEdited()
        {
            Browser admin = Browser.Admin();
            string name = Site.Unique("相册");
            // Posts the add form with p_DoublePage 3. The row is then found by all four stored
            // values, which proves each field was saved and not just the name.
            string reply = Browser.Text(admin.Submit(Flex + "AddProteat.aspx", "productname", name, "p_num", "5", "p_Type", "1", "p_IspageTemplate", "0", "p_DoublePage", "3", "p_info", "", "EBtnSubmit", "保存"));
            Assert.Contains("alert('添加成功!');location.href='AddProteat.aspx'", reply);
            int id = Convert.ToInt32(Site.Scalar("SELECT p_ID FROM ZL_MuProduct WHERE p_Name=@n AND p_num=5 AND p_Type=1 AND p_DoublePage=3", "@n", name));

            string edit = Flex + "AddProteat.aspx?menu=edit&id=" + id;
            string form = admin.GetText(edit);
            // The edit form must come back filled in: the name in the productname box and option 3
            // selected for p_DoublePage.
            Assert.Contains("value=\"" + name + "\" name=\"productname\"", form);
            Assert.Contains("<option selected=\"selected\" value=\"3\">", form);
            // hiddenid carries the row id. Every field changes, so the final query (matching id,
            // new name and type 2, and reading p_info) proves the update wrote them.
            reply = Browser.Text(admin.Submit(edit, "hiddenid", id.ToString(), "productname", name + "B", "p_num", "6", "p_Type", "2", "p_IspageTemplate", "1", "p_DoublePage", "1", "p_info", "说明", "EBtnSubmit", "保存"));
            Assert.Contains("alert('修改成功!');location.href='ProteatManage.aspx'", reply);
            Assert.Equal("说明", Site.Scalar("SELECT p_info FROM ZL_MuProduct WHERE p_ID=@id AND p_Name=@n AND p_Type=2", "@id", id, "@n", name + "B"));
        }

        [Fact]
        public void ProductWithoutANameIsNotSaved()
        {
            // A unique p_info tags the attempt, because the empty name cannot be used to find the
            // row afterwards.
            string info = Site.Unique("info");
            string reply = Browser.Text(Browser.Admin().Submit(Flex + "AddProteat.aspx", "productname", "", "p_num", "1", "p_Type", "1", "p_IspageTemplate", "0", "p_DoublePage", "1", "p_info", info, "EBtnSubmit", "保存"));
            Assert.Contains("产品名称不能为空", reply);
            // No row with that info exists, so the name check stops the insert and does not only
            // show a message.
            Assert.Equal(0L, Count("ZL_MuProduct", "p_info=@id", info));
        }

        [Fact]
        public void ProductListPagesAndDeletesOneOrSeveral()
        {
            Browser admin = Browser.Admin();
            int top = Top();
            string prefix = Site.Unique("pg");
            // Creates sixteen products with order values top+1 to top+16. Listed highest first at
            // fifteen rows a page, page 1 holds _16_ down to _2_ and _1_ falls to page 2. Names
            // end in '_' so that '_1_' does not also match '_10_' to '_16_'.
            int[] ids = Enumerable.Range(1, 16).Select(i => Product(prefix + "_" + i + "_", 1, 1, top + i)).ToArray();

            string page1 = admin.GetText(Flex + "ProteatManage.aspx");
            // Counts occurrences of the bare prefix, so each of the fifteen rows must print its
            // name exactly once and nothing else on the page may contain it.
            Assert.Equal(15, Regex.Matches(page1, prefix).Count);
            Assert.DoesNotContain(prefix + "_1_", page1);
            string page2 = admin.GetText(Flex + "ProteatManage.aspx?CurrentPage=2");
            // The name cell is followed directly by the type label the list shows for type 1.
            Assert.Contains("<td>" + prefix + "_1_</td><td>像册类</td>", page2);

            // Single delete is a GET with menu=del&ID; the reply's alert then sends the browser
            // back to the list.
            Assert.Contains("alert('删除成功!');location.href='ProteatManage.aspx'", admin.GetText(Flex + "ProteatManage.aspx?menu=del&ID=" + ids[0]));
            Assert.Equal(0L, Count("ZL_MuProduct", "p_ID=@id", ids[0]));
            // Bulk delete posts the other fifteen ids as one comma-separated Item value together
            // with Button3. The reply redirects to the list, and afterwards no product with the
            // prefix is left.
            HttpResponseMessage response = admin.Submit(Flex + "ProteatManage.aspx", "Item", string.Join(",", ids.Skip(1)), "Button3", "删除");
            Assert.Equal("ProteatManage.aspx", response.Headers.Location.OriginalString.Split('/').Last());
            Assert.Equal(0L, Count("ZL_MuProduct", "p_Name LIKE @id", prefix + "%"));
        }

        [Fact]
        public void ClassIsAddedEditedListedAndDeleted()
        {
            Browser admin = Browser.Admin();
            string product = Site.Unique("产品");
            int pid = Product(product, 1, 1, 0);
            // The add form must offer the new product in its product drop-down, by id and name.
            Assert.Contains("<option value=\"" + pid + "\">" + product + "</option>", admin.GetText(Flex + "Addclass.aspx"));
            string name = Site.Unique("分类");
            // G1 and G2 are the two size parts; the lookup below expects them stored joined as
            // '20|30', with paiban 1 stored in cl_Paiban.
            string reply = Browser.Text(admin.Submit(Flex + "Addclass.aspx", "classname", name, "classnum", Top().ToString(), "G1", "20", "G2", "30", "cl_PClass", pid.ToString(), "paiban", "1", "EBtnSubmit", "保存"));
            Assert.Contains("alert('添加成功!');location.href='Addclass.aspx'", reply);
            int id = Convert.ToInt32(Site.Scalar("SELECT cl_ID FROM ZL_MuClass WHERE cl_Name=@n AND cl_GuiGe='20|30' AND cl_Paiban=1", "@n", name));

            string edit = Flex + "Addclass.aspx?menu=edit&id=" + id;
            // The edit form splits the stored size back into its parts, with 30 in G2.
            Assert.Contains("value=\"30\" name=\"G2\"", admin.GetText(edit));
            reply = Browser.Text(admin.Submit(edit, "hiddenid", id.ToString(), "classname", name, "classnum", Top().ToString(), "G1", "40", "G2", "60", "cl_PClass", pid.ToString(), "paiban", "0", "EBtnSubmit", "保存"));
            Assert.Contains("alert('修改成功!');location.href='ClassManage.aspx'", reply);
            Assert.Equal("40|60", Site.Scalar("SELECT cl_GuiGe FROM ZL_MuClass WHERE cl_ID=@id", "@id", id));
            // The class list shows the name, the joined size and the owning product's name in
            // adjacent cells.
            Assert.Contains("<td>" + name + "</td><td>40|60</td><td>" + product + "</td>", admin.GetText(Flex + "ClassManage.aspx"));

            // Adds two more classes for the bulk delete. The final count checks that the single
            // GET delete (answered with 302) and the posted Item list together removed all three
            // ids.
            int other = Class(Site.Unique("c"), pid, 0), third = Class(Site.Unique("c"), pid, 0);
            Assert.Equal(HttpStatusCode.Found, admin.Get(Flex + "ClassManage.aspx?menu=del&ID=" + id).StatusCode);
            admin.Submit(Flex + "ClassManage.aspx", "Item", other + "," + third, "Button3", "删除");
            Assert.Equal(0L, Count("ZL_MuClass", "cl_ID IN (@id, " + other + ", " + third + ")", id));
        }

        [Theory]
        [InlineData(1, 1, true)]
        [InlineData(2, 3, true)]
        [InlineData(2, 2, false)]
        public void TemplateListShowsItsClassProductAndAddPageLinkWhereTheProductAllows(int type, int doublePage, bool link)
        {
            // Each case seeds its own product, class and template, so the list row can be found by
            // its unique title.
            string product = Site.Unique("产品"), cls = Site.Unique("分类"), title = Site.Unique("模板");
            int pid = Product(product, type, doublePage, 0);
            int tid = Template(title, Class(cls, pid, 0), pid, "");
            string list = Browser.Admin().GetText(Flex + "FlexTemplate.aspx");
            Assert.Contains("<td>" + title + "</td><td>" + cls + "</td><td>" + product + "</td>", list);
            // Whether the add-page link appears depends on the product. In these cases type 1 with
            // doublePage 1 and type 2 with doublePage 3 get the link, and type 2 with doublePage 2
            // does not.
            Assert.Equal(link, list.Contains("<a href=\"AddItempage.aspx?id=" + tid + "\">添加页面</a>"));
            // Removes only the template; the product and class rows stay.
            Site.Scalar("DELETE FROM ZL_MuTemp WHERE Mu_ID=@id", "@id", tid);
        }

        [Fact]
        public void TemplatesAreDeletedOneOrSeveral()
        {
            Browser admin = Browser.Admin();
            // Class and product ids of 1 are stored without seeding those rows; only the template
            // ids matter to the delete paths.
            int a = Template(Site.Unique("t"), 1, 1, ""), b = Template(Site.Unique("t"), 1, 1, ""), c = Template(Site.Unique("t"), 1, 1, "");
            // Single delete is a GET with menu=del&id, answered by a redirect.
            Assert.Equal(HttpStatusCode.Found, admin.Get(Flex + "FlexTemplate.aspx?menu=del&id=" + a).StatusCode);
            Assert.Equal(0L, Count("ZL_MuTemp", "Mu_ID=@id", a));
            admin.Submit(Flex + "FlexTemplate.aspx", "Item", b + "," + c, "Button3", "删除");
            // Bulk delete posts b and c as one Item list; the count covers both ids.
            Assert.Equal(0L, Count("ZL_MuTemp", "Mu_ID IN (@id, " + c + ")", b));
        }

        [Fact]
        public void LayoutEditorShowsTheBackgroundAndSavesTheItems()
        {
            Browser admin = Browser.Admin();
            // The editor must show only 'UploadFiles/b.jpg', the part after '|', as the
            // background, at the 580 by 400 size seeded into Mu_Guige.
            int tid = Template(Site.Unique("t"), 1, 1, "a|UploadFiles/b.jpg");
            string page = Flex + "EditModelxml.aspx?id=" + tid;
            Assert.Contains("src=\"../../UploadFiles/b.jpg\" style=\"height:400px;width:580px;\"", admin.GetText(page));
            // Three images and a paragraph. The border-bottom-color of each image picks its item
            // type in the saved XML: blue gives 'img', red gives 'text' and yellow gives 'model'.
            // The paragraph yields no item.
            string html = "<IMG style=\"top: 10px; left: 20px; width: 100px; height: 50px; border-bottom-color: blue;\"><p>x</p><img style=\"top: 5px; left: 6px; border-bottom-color: red;\"><img style=\"top: 1px; left: 2px; width: 3px; height: 4px; border-bottom-color: yellow;\">";
            Assert.Contains("alert('操作成功!');location.href='FlexTemplate.aspx'", Browser.Text(admin.Submit(page, "HiddenField1", html, "Button3", "保存版面")));
            // Expected Mu_Xml: one item per image in posting order, with top stored as x and left
            // as y (top 10, left 20 gives x 10, y 20) and width and height copied. The text item
            // stays empty even though its image had top and left. Then come the literal
            // {xml_content} and the posted HTML in lower case.
            Assert.Equal("<item type=\"img\"><x>10</x><y>20</y><width>100</width><height>50</height></item><item type=\"text\"></item><item type=\"model\"><x>1</x><y>2</y><width>3</width><height>4</height></item>{xml_content}" + html.ToLower(),
                Site.Scalar("SELECT Mu_Xml FROM ZL_MuTemp WHERE Mu_ID=@id", "@id", tid));
            // Reopening the editor replays the saved layout into the iframe by appending img tags
            // through script, starting with the first image's top.
            Assert.Contains("mapIframe.document.body.innerHTML+=\"<img style='top: 10px;", admin.GetText(page));
            Site.Scalar("DELETE FROM ZL_MuTemp WHERE Mu_ID=@id", "@id", tid);
        }

        [Fact]
        public void AlbumPageIsAddedWithTheNextNumberThenEditedAndPreviewed()
        {
            Browser admin = Browser.Admin();
            int pid = Product(Site.Unique("p"), 1, 3, 0);
            int cid = Class(Site.Unique("c"), pid, 0);
            int tid = Template(Site.Unique("t"), cid, pid, "");
            string add = Flex + "AddItempage.aspx?ID=" + tid;
            // Expected default page number: one more than the highest U_Pagenum across all pages,
            // or 0 when ZL_MuPage is empty (MAX gives NULL and COALESCE turns it into 0). For
            // example, a highest value of 41 gives 42.
            int next = Convert.ToInt32(Site.Scalar("SELECT COALESCE(MAX(U_Pagenum) + 1, 0) FROM ZL_MuPage"));
            Assert.Contains("value=\"" + next + "\" name=\"U_Pagenum\"", admin.GetText(add));
            // U_PageUrl and U_PageUrl2 are stored joined as 'a|b.png', and the reply redirects to
            // the layout page for the new page id.
            HttpResponseMessage response = admin.Submit(add, "U_Tid", tid.ToString(), "U_Class", cid.ToString(), "U_PClass", pid.ToString(), "U_Pagenum", next.ToString(),
                "U_PageUrl", "a", "U_PageUrl2", "b.png", "EBtnSubmit", "保存");
            int id = Convert.ToInt32(Site.Scalar("SELECT U_PageID FROM ZL_MuPage WHERE U_Tid=@id AND U_PageUrl='a|b.png'", "@id", tid));
            Assert.EndsWith("/manage/Flex/AddModelxml.aspx?id=" + id, response.Headers.Location.OriginalString);

            // Writes a layout directly, so the edit below can show that it survives a save of the
            // page form.
            Site.Scalar("UPDATE ZL_MuPage SET U_Xml='<item/>' WHERE U_PageID=@id", "@id", id);
            string edit = add + "&editid=" + id;
            // editid selects the page to edit; its form shows the second URL part in U_PageUrl2.
            Assert.Contains("value=\"b.png\" name=\"U_PageUrl2\"", admin.GetText(edit));
            admin.Submit(edit, "pageid", id.ToString(), "U_Tid", tid.ToString(), "U_Class", cid.ToString(), "U_PClass", pid.ToString(), "U_Pagenum", "7",
                "U_PageUrl", "c", "U_PageUrl2", "d.png", "EBtnSubmit", "保存");
            // The row with the new number 7 and URL 'c|d.png' still holds U_Xml '<item/>'.
            Assert.Equal("<item/>", Site.Scalar("SELECT U_Xml FROM ZL_MuPage WHERE U_PageID=@id AND U_Pagenum=7 AND U_PageUrl='c|d.png'", "@id", id));

            // The preview opens without sign-in and shows the image from the part after '|', under
            // ../../.
            Assert.Contains("<img id=\"Image1\" src=\"../../d.png\"", new Browser().GetText(Flex + "Span.aspx?id=" + id));
            // Only the template is deleted; the product, class and page rows stay.
            Site.Scalar("DELETE FROM ZL_MuTemp WHERE Mu_ID=@id", "@id", tid);
        }
    }
}
