/*
 * Walks the video recruitment pages end to end, checking each step against the page text and the
 * ZL_Video*, ZL_VJobInfo, ZL_VResume and ZL_VRoom rows. Companies (group 2) post jobs and ask for
 * interview rooms, candidates (group 0) upload videos and send them to jobs, and the console admin
 * approves videos and rooms. Every user comes from Browser.NewUser, so tests do not share
 * accounts. Every form post goes through Send, which first GETs the page to carry its hidden
 * WebForms fields. The helpers build on each other: AddJob gives a job, Apply requests a room for
 * it, OpenRoom has the admin approve that request and returns the open room, and Applicant gives a
 * candidate who has sent a video to a job.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>Video recruitment (parts 003, 017, 024, 032): a company user (group 2), candidates (GroupID 0, as the API registers them) and the console admin.</summary>
    public class GalmerelTests
    {
        /// <summary>
        /// Path prefixes of the two folders: the content pages under C and the room chat pages
        /// under F.
        /// </summary>
        private const string C = "/CN/galmerel/Content/";
        private const string F = "/CN/galmerel/Flex/";

        /// <summary>Posts the page's form back: its hidden fields (either attribute order), the given fields, and a file for FileUpload1 when fileName is given.</summary>
        private static string Send(Browser browser, string path, string fileName, params string[] nameValues)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            // Harvests every hidden input from a fresh GET, whether id comes before or after name.
            // Values are HTML-decoded so view state and event validation go back as the server
            // wrote them. This costs one extra request per post.
            foreach (Match m in Regex.Matches(browser.GetText(path), "<input type=\"hidden\" (?:id=\"[^\"]*\" )?name=\"([^\"]+)\" (?:id=\"[^\"]*\" )?value=\"([^\"]*)\""))
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            // The given fields are name/value pairs and overwrite harvested fields of the same
            // name. An odd count would throw at nameValues[i + 1].
            for (int i = 0; i < nameValues.Length; i += 2)
                fields[nameValues[i]] = nameValues[i + 1];
            // Without a file the form is URL-encoded; with one, every field becomes a multipart
            // part.
            if (fileName == null)
                return Browser.Text(browser.Post(path, new FormUrlEncodedContent(fields)));
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in fields)
                content.Add(new StringContent(field.Value), field.Key);
            // The upload body is a short ASCII text naming the file, and only fileName changes
            // between uploads. So what the server accepts or refuses here turns on the name: a.flv
            // and b.mp4 are stored, while a.txt is refused.
            content.Add(new ByteArrayContent(Encoding.ASCII.GetBytes("FLV video " + fileName)), "FileUpload1", fileName);
            return Browser.Text(browser.Post(path, content));
        }

        private static int Int(string sql, params object[] nameValues)
        {
            // Reads one scalar as an int; used for ids, counts and states alike.
            return Convert.ToInt32(Site.Scalar(sql, nameValues));
        }

        private static int AddJob(Browser corp, string name)
        {
            // Posts the position form as the company. The row is then found by JSclass, which
            // holds the company's UserID, and by the job name.
            Assert.Contains("操作成功!", Send(corp, "/CN/galmerel/Position/AddPosition.aspx", null, "Jname", name, "Jnum", "3", "Jadd", "上海浦东", "Jendtime", "2030-01-01", "Jinfo", "说明", "EBtnSubmit", "保存"));
            return Int("SELECT Jid FROM ZL_VJobInfo WHERE JSclass=@c AND Jname=@n", "@c", corp.UserID, "@n", name);
        }

        private static string Upload(Browser user, string fileName, string title, string query = "")
        {
            // An empty query adds a new video. A query of '?ID=' plus a Vid edits that video, and
            // with no file only the title changes.
            return Send(user, C + "AddVideo.aspx" + query, fileName, "txtVn", title, "txtVd", "简介", "btnUpload", "上传");
        }

        private static int LastVideo(Browser user)
        {
            // Returns the highest Vid where the user is the candidate (UserID) or the company
            // (ComapnyID), which is the user's latest upload.
            return Int("SELECT MAX(Vid) FROM ZL_VideoInfo WHERE UserID=@u OR ComapnyID=@u", "@u", user.UserID);
        }

        /// <summary>A candidate with an uploaded video who sent it to the job.</summary>
        private static Browser Applicant(int jid)
        {
            Browser cand = Browser.NewUser(0);
            Upload(cand, "a.flv", "简历");
            // The page name contains a space, sent as %20. RadioButtonList1 picks which of the
            // candidate's videos goes with the application.
            Assert.Contains("简历投递成功！", Send(cand, C + "VoteResume%20.aspx?ID=" + jid, null, "Button1", "投递", "RadioButtonList1", LastVideo(cand).ToString()));
            return cand;
        }

        private static string Apply(Browser corp, int jid, string size = "10")
        {
            // dlHousePersonNum is the room size; the default 10 is stored as RMaxSize 10 with
            // RMinSize 6, as CompanyAppliesForOneRoomAJobAndEditsIt checks.
            return Send(corp, C + "VideoHouseApply.aspx", null, "txtHouseName", "面试间", "Position", jid.ToString(), "dlHousePersonNum", size, "EBtnSubmit", "申请");
        }

        /// <summary>A job of the company with an approved, open room; returns the room's Rid.</summary>
        private static int OpenRoom(Browser corp, Browser admin, out int jid)
        {
            jid = AddJob(corp, Site.Unique("职位"));
            Apply(corp, jid);
            // The request's Rid in ZL_VideoHouseApply is not the room's Rid. Approval moves the
            // job's request into ZL_VideoHouse under a new Rid, and that new Rid is what this
            // method returns.
            int applied = Int("SELECT Rid FROM ZL_VideoHouseApply WHERE RJob=@j", "@j", jid);
            Assert.Contains("审核通过成功", admin.GetText(C + "VideoHouseVerify.aspx?menu=open&id=" + applied));
            return Int("SELECT Rid FROM ZL_VideoHouse WHERE RJob=@j", "@j", jid);
        }

        [Fact]
        public void BrowserChecksTheVideoTitleAndRoomNameBeforePosting()
        {
            Browser corp = Browser.NewUser(2);
            // Sets a browser user agent so the pages render WebForms client-side validation. Each
            // page must then load WebResource.axd and register its required-field validator (RFVn
            // or RFHouseName) in Page_Validators.
            corp.UseBrowserUserAgent();
            foreach (string[] page in new[] { new[] { "AddVideo.aspx", "RFVn" }, new[] { "VideoHouseApply.aspx", "RFHouseName" } })
            {
                string text = corp.GetText(C + page[0]);
                Assert.Contains("<script src=\"/WebResource.axd?", text);
                Assert.Matches("var Page_Validators = +new Array\\(document.getElementById \\('" + page[1] + "'\\)\\);", text);
            }
        }

        [Fact]
        public void CompanyAddsEditsAndDeletesAJob()
        {
            Browser corp = Browser.NewUser(2);
            string name = Site.Unique("前端工程师");
            int jid = AddJob(corp, name);
            string list = corp.GetText("/CN/galmerel/Position/PositionManage.aspx");
            Assert.Contains(name, list);
            // A job without a room is flagged as such in the list.
            Assert.Contains("未创建房间", list);
            // The edit posts only the new name, together with the harvested hidden fields.
            Assert.Contains("操作成功!", Send(corp, "/CN/galmerel/Position/AddPosition.aspx?PositionID=" + jid, null, "Jname", name + "改", "EBtnSubmit", "保存"));
            Assert.Contains(name + "改", corp.GetText("/CN/galmerel/Position/PositionManage.aspx"));
            // A room request is made so the delete can be seen to remove it along with the job.
            Apply(corp, jid);
            corp.GetText("/CN/galmerel/Position/PositionManage.aspx?menu=del&ID=" + jid);
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VJobInfo WHERE Jid=@j", "@j", jid));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VideoHouseApply WHERE RJob=@j", "@j", jid));
        }

        [Fact]
        public void CandidateSeesTheJob()
        {
            string name = Site.Unique("职位");
            int jid = AddJob(Browser.NewUser(2), name);
            // A different candidate from the one who posted opens the job page and sees the name
            // and address.
            string page = Browser.NewUser(0).GetText(C + "JobInfo.aspx?ID=" + jid);
            Assert.Contains(name, page);
            Assert.Contains("上海浦东", page);
        }

        [Fact]
        public void CandidateUploadsAVideoAndReplacesIt()
        {
            Browser cand = Browser.NewUser(0);
            Assert.Contains("上传成功", Upload(cand, "a.flv", "T"));
            int vid = LastVideo(cand);
            // A candidate's new upload is stored with State 0. It lives under /CN/galmerel/video/,
            // and the file exists at that path under Site.Root.
            Assert.Equal(0, Int("SELECT State FROM ZL_VideoInfo WHERE Vid=@v AND UserID=@u", "@v", vid, "@u", cand.UserID));
            string url = (string)Site.Scalar("SELECT VideoUrl FROM ZL_VideoInfo WHERE Vid=@v", "@v", vid);
            Assert.StartsWith("/CN/galmerel/video/", url);
            Assert.True(File.Exists(Path.Combine(Site.Root, url.TrimStart('/'))));
            // Editing with ?ID and no file changes only the title, and the reply is the edit
            // message.
            Assert.Contains("修改成功！", Upload(cand, null, "T2", "?ID=" + vid));
            Assert.Equal("T2", Site.Scalar("SELECT VidTitle FROM ZL_VideoInfo WHERE Vid=@v", "@v", vid));
            // Editing with a new file replaces the video under the same Vid: the row keeps its Vid
            // and owner and now points at an .mp4.
            Assert.Contains("上传成功", Upload(cand, "b.mp4", "T3", "?ID=" + vid));
            Assert.Equal(cand.UserID, Int("SELECT UserID FROM ZL_VideoInfo WHERE Vid=@v AND VideoUrl LIKE '%.mp4'", "@v", vid));
        }

        [Fact]
        public void UploadOfAnotherKindOfFileIsRefused()
        {
            Browser cand = Browser.NewUser(0);
            Assert.Contains("上传文件格式不正确", Upload(cand, "a.txt", "T"));
            // The refused upload leaves no ZL_VideoInfo row for the user.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VideoInfo WHERE UserID=@u", "@u", cand.UserID));
        }

        [Fact]
        public void CompanyVideoIsListedAsTheCompanys()
        {
            Browser corp = Browser.NewUser(2);
            string title = Site.Unique("企业视频");
            Upload(corp, "c.mp4", title);
            // A company's upload is stored with ComapnyID set, UserID 0 and VidClass 1, and the
            // company's video list counts it in Allnum.
            Assert.Equal(1, Int("SELECT VidClass FROM ZL_VideoInfo WHERE ComapnyID=@u AND UserID=0", "@u", corp.UserID));
            string page = corp.GetText("/CN/galmerel/VideoManage.aspx");
            Assert.Contains(title, page);
            Assert.Contains("<span id=\"Allnum\">1</span>", page);
        }

        [Fact]
        public void AdminApprovesAndDeletesVideos()
        {
            Browser cand = Browser.NewUser(0), admin = Browser.Admin();
            Upload(cand, "a.flv", Site.Unique("审核"));
            int vid = LastVideo(cand);
            // Works out the admin list page holding the video, taking ten rows a page in ascending
            // Vid: the count of Vids up to this one, divided by ten and rounded up. For example,
            // 23 such rows give (23 + 9) / 10 = 3.
            int page = (Int("SELECT COUNT(*) FROM ZL_VideoInfo WHERE Vid<=@v", "@v", vid) + 9) / 10;
            // The row shows the pending state, followed by the approval link for this Vid.
            Assert.Matches("待审核</td>\\s*<td><a href=\"VideoVerify.aspx\\?ok=" + vid + "\"", admin.GetText(C + "VideoVerify.aspx?CurrentPage=" + page));
            Assert.Contains("审核通过", admin.GetText(C + "VideoVerify.aspx?ok=" + vid));
            // Approval sets State to 1; the delete that follows removes the row.
            Assert.Equal(1, Int("SELECT State FROM ZL_VideoInfo WHERE Vid=@v", "@v", vid));
            Assert.Contains("删除成功", admin.GetText(C + "VideoVerify.aspx?del=" + vid));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VideoInfo WHERE Vid=@v", "@v", vid));
            // The same approval URL, requested by the candidate, redirects to the management
            // login.
            Assert.Equal("/ManageSite/Login.aspx", cand.Get(C + "VideoVerify.aspx?ok=" + vid).Headers.Location.OriginalString);
        }

        [Fact]
        public void VideoPagesShowTheVideoWithTheTitleEncoded()
        {
            Browser cand = Browser.NewUser(0);
            // A title containing markup tests encoding: the view page must show it as entities and
            // never as raw tags.
            Upload(cand, "a.flv", "<b>x</b>");
            int vid = LastVideo(cand);
            string url = (string)Site.Scalar("SELECT VideoUrl FROM ZL_VideoInfo WHERE Vid=@v", "@v", vid);
            string show = cand.GetText(C + "ShowVideo.aspx?ID=" + vid), view = cand.GetText(C + "ViewVideo.aspx?videoid=" + vid);
            Assert.Contains(url, show);
            Assert.Contains(url, view);
            Assert.Contains("&lt;b&gt;x&lt;/b&gt;", view);
            Assert.DoesNotContain("<b>x</b>", view);
        }

        [Fact]
        public void CandidateSendsAVideoToAJob()
        {
            Browser corp = Browser.NewUser(2), cand = Browser.NewUser(0);
            int jid = AddJob(corp, Site.Unique("职位"));
            // Works out the list page for the job the same way as the video list: ten jobs a page
            // in ascending Jid.
            string list = C + "SendResume.aspx?CurrentPage=" + (Int("SELECT COUNT(*) FROM ZL_VJobInfo WHERE Jid<=@j", "@j", jid) + 9) / 10;
            // The send link uses the page name with a space in it.
            Assert.Contains("'VoteResume .aspx?ID=" + jid + "'", cand.GetText(list));
            Upload(cand, "a.flv", "简历");
            // Posting without choosing a video is refused with a prompt.
            Assert.Contains("请选择要投递的简历！", Send(cand, C + "VoteResume%20.aspx?ID=" + jid, null, "Button1", "投递"));
            Assert.Contains("简历投递成功！", Send(cand, C + "VoteResume%20.aspx?ID=" + jid, null, "Button1", "投递", "RadioButtonList1", LastVideo(cand).ToString()));
            // The application row records the job's company as ComapnyID. Once sent, the job drops
            // out of this candidate's list.
            Assert.Equal(corp.UserID, Int("SELECT ComapnyID FROM ZL_VResume WHERE JobID=@j AND UserID=@u", "@j", jid, "@u", cand.UserID));
            Assert.DoesNotContain("'VoteResume .aspx?ID=" + jid + "'", cand.GetText(list));
        }

        [Fact]
        public void CompanyWatchesInvitesAndDeletesApplications()
        {
            Browser corp = Browser.NewUser(2);
            int jid = AddJob(corp, Site.Unique("职位"));
            // Two applicants for the same job: one will be invited and the other deleted.
            Browser invited = Applicant(jid), dropped = Applicant(jid);
            string page = corp.GetText(C + "ResumeManage.aspx");
            Assert.Contains(dropped.UserName, page);
            string show = corp.GetText(C + "ShowVideo.aspx?uID=" + invited.UserID + "&jid=" + jid);
            Assert.Contains("应聘人：" + invited.UserName, show);
            Assert.Contains((string)Site.Scalar("SELECT SendVideoUrl FROM ZL_VResume WHERE JobID=@j AND UserID=@u", "@j", jid, "@u", invited.UserID), show);
            // Another candidate asking for the invited applicant's video gets no applicant line.
            Assert.DoesNotContain("应聘人：", dropped.GetText(C + "ShowVideo.aspx?uID=" + invited.UserID + "&jid=" + jid));
            // Finds the invite button's postback target in the grid row that follows the
            // applicant's name link. Singleline lets .*? cross lines, and the lazy match stops at
            // the first LinkButton1 after that name.
            string target = Regex.Match(page, ">" + invited.UserName + "</a>.*?__doPostBack\\(&#39;(gvJob\\$ctl\\d+\\$LinkButton1)", RegexOptions.Singleline).Groups[1].Value;
            // Posting __EVENTTARGET along with the harvested view state fires the button as a
            // click would.
            Assert.Contains("已经发出您的邀请！", Send(corp, C + "ResumeManage.aspx", null, "__EVENTTARGET", target));
            // Inviting removes the application row, and the invited user then shows up under id=1.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VResume WHERE JobID=@j AND UserID=@u", "@j", jid, "@u", invited.UserID));
            Assert.Contains(invited.UserName, corp.GetText(C + "ResumeManage.aspx?id=1"));
            // LinkButton2 in the other applicant's row deletes that application, leaving none for
            // the job.
            target = Regex.Match(corp.GetText(C + "ResumeManage.aspx"), ">" + dropped.UserName + "</a>.*?__doPostBack\\(&#39;(gvJob\\$ctl\\d+\\$LinkButton2)", RegexOptions.Singleline).Groups[1].Value;
            Send(corp, C + "ResumeManage.aspx", null, "__EVENTTARGET", target);
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VResume WHERE JobID=@j", "@j", jid));
        }

        [Fact]
        public void CompanyAppliesForOneRoomAJobAndEditsIt()
        {
            Browser corp = Browser.NewUser(2);
            int jid = AddJob(corp, Site.Unique("职位"));
            Assert.Contains("申请房间成功", Apply(corp, jid));
            int rid = Int("SELECT Rid FROM ZL_VideoHouseApply WHERE RJob=@j AND RMaxSize=10 AND RMinSize=6 AND ComapnyID=@c", "@j", jid, "@c", corp.UserID);
            // A second request for the same job while the first awaits review is refused with the
            // pending message.
            Assert.Contains("该房间正在审核中", Apply(corp, jid));
            // The EidteID query names the request to edit; both the name and the size change.
            Assert.Contains("修改房间信息成功！", Send(corp, C + "VideoHouseApply.aspx?EidteID=" + rid, null, "txtHouseName", "新名字", "dlHousePersonNum", "5", "EBtnSubmit", "修改"));
            Assert.Equal("新名字", Site.Scalar("SELECT Rname FROM ZL_VideoHouseApply WHERE Rid=@r", "@r", rid));
            string list = corp.GetText(C + "VideoHouseApplyManage.aspx");
            Assert.Contains("未审核", list);
            Assert.Contains((string)Site.Scalar("SELECT Jname FROM ZL_VJobInfo WHERE Jid=@j", "@j", jid), list);
            // A GET with ID deletes the company's request.
            Assert.Contains("删除成功！", corp.GetText(C + "VideoHouseApplyManage.aspx?ID=" + rid));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VideoHouseApply WHERE Rid=@r", "@r", rid));
        }

        [Fact]
        public void CompanyWithoutAFreeJobIsAskedToAddOne()
        {
            Browser corp = Browser.NewUser(2);
            // With no job of its own the company is asked to add one, and nothing is stored.
            Assert.Contains("请先添加招聘职位", Send(corp, C + "VideoHouseApply.aspx", null, "txtHouseName", "面试间", "dlHousePersonNum", "10", "EBtnSubmit", "申请"));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VideoHouseApply WHERE ComapnyID=@c", "@c", corp.UserID));
        }

        [Theory]
        [InlineData(0, "", "您没有申请或修改视频房间权限")]
        [InlineData(2, "?EidteID=", "您没有权限修改此视频房间")]
        [InlineData(2, "?EidteID=999999999", "找不到该视频房间")]
        public void RoomApplicationIsRefusedToOthers(int group, string query, string message)
        {
            Browser corp = Browser.NewUser(2);
            int jid = AddJob(corp, Site.Unique("职位"));
            Apply(corp, jid);
            // For the second case the query gets the Rid of the request just made, so a different
            // company is refused. The third case uses an id with no request behind it.
            if (query == "?EidteID=")
                query += Int("SELECT Rid FROM ZL_VideoHouseApply WHERE RJob=@j", "@j", jid);
            // A new user of the given group makes the request: group 0 may not request rooms, and
            // group 2 may not touch another company's room.
            Assert.Contains(message, Browser.NewUser(group).GetText(C + "VideoHouseApply.aspx" + query));
        }

        [Fact]
        public void AdminApprovesOpensClosesAndWithdrawsRooms()
        {
            Browser corp = Browser.NewUser(2), admin = Browser.Admin();
            int jid, rid = OpenRoom(corp, admin, out jid);
            // Approval moved the request, so none is left in the apply table.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VideoHouseApply WHERE RJob=@j", "@j", jid));
            // Expires and Ristrue are both 1 after approval, giving a sum of 2; Expires alone is
            // checked as 1 after reopening below.
            Assert.Equal(2, Int("SELECT Expires+Ristrue FROM ZL_VideoHouse WHERE Rid=@r", "@r", rid));
            // Inserts a second request for the same job directly, skipping the apply page's
            // duplicate check, so that the approval's own check is reached.
            int again = Int("INSERT INTO ZL_VideoHouseApply (Rname, ComapnyID, RJob, RMaxSize) VALUES ('x', @c, @j, 5); SELECT LAST_INSERT_ID();", "@c", corp.UserID, "@j", jid);
            Assert.Contains("审核失败！该职位已开设房间", admin.GetText(C + "VideoHouseVerify.aspx?menu=open&id=" + again));
            Assert.Contains("删除成功!", admin.GetText(C + "VideoHouseVerify.aspx?menu=del&id=" + again));
            // close sets Expires to 0 and open sets it back to 1.
            Assert.Contains("关闭成功", admin.GetText(C + "GalmerelHouse.aspx?menu=close&id=" + rid));
            Assert.Equal(0, Int("SELECT Expires FROM ZL_VideoHouse WHERE Rid=@r", "@r", rid));
            Assert.Contains("开启成功", admin.GetText(C + "GalmerelHouse.aspx?menu=open&id=" + rid));
            Assert.Equal(1, Int("SELECT Expires FROM ZL_VideoHouse WHERE Rid=@r", "@r", rid));
            // reok withdraws the approval: the room row goes, and a request row with Ristrue 0
            // comes back for the job.
            Assert.Contains("取消审核成功!", admin.GetText(C + "GalmerelHouse.aspx?menu=reok&id=" + rid));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VideoHouse WHERE RJob=@j", "@j", jid));
            Assert.Equal(1, Int("SELECT COUNT(*) FROM ZL_VideoHouseApply WHERE RJob=@j AND Ristrue=0", "@j", jid));
        }

        [Fact]
        public void CompanyManagesItsRooms()
        {
            Browser corp = Browser.NewUser(2), admin = Browser.Admin();
            int jid, rid = OpenRoom(corp, admin, out jid);
            string list = corp.GetText(C + "CompanyHouseManage.aspx");
            Assert.Contains("已审核", list);
            // The company's room list links to the chat page with the room's Rid and the job's
            // Jid.
            Assert.Contains("../Flex/VideoChat.aspx?Rid=" + rid + "&Jid=" + jid, list);
            // Size 30 is stored as RMaxSize 30.
            Assert.Contains("修改房间信息成功！", Send(corp, C + "VideoHouseEdit.aspx?EidteID=" + rid, null, "txtHouseName", "新房间", "dlHousePersonNum", "30", "EBtnSubmit", "修改"));
            Assert.Equal("新房间", Site.Scalar("SELECT Rname FROM ZL_VideoHouse WHERE Rid=@r AND RMaxSize=30", "@r", rid));
            // Another company is refused the edit page.
            Assert.Contains("您没有权限修改此视频房间", Browser.NewUser(2).GetText(C + "VideoHouseEdit.aspx?EidteID=" + rid));
            Assert.Contains("删除成功", admin.GetText(C + "GalmerelHouse.aspx?menu=del&id=" + rid));
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VideoHouse WHERE Rid=@r", "@r", rid));
        }

        [Fact]
        public void CompanyAndCandidateEnterTheRoom()
        {
            Browser corp = Browser.NewUser(2), cand = Browser.NewUser(0);
            int jid, rid = OpenRoom(corp, Browser.Admin(), out jid);
            string query = "?Rid=" + rid + "&Jid=" + jid;
            // The company's chat page builds a query naming the room, Rid and Jid.
            Assert.Contains("?roomname=%e9%9d%a2%e8%af%95%e9%97%b4&Roomid=" + rid + "&Jobid=" + jid, corp.GetText(F + "VideoChat.aspx" + query));
            Assert.Contains("&Roomid=" + rid + "&Jobid=" + jid, cand.GetText(F + "VideoChatClient.aspx" + query));
            // Each entry records a ZL_VRoom row with IsOut 0 for that user.
            Assert.Equal(2, Int("SELECT COUNT(*) FROM ZL_VRoom WHERE RID=@r AND IsOut=0 AND UserID IN (@c, @u)", "@r", rid, "@c", corp.UserID, "@u", cand.UserID));
            // Setting IsOut to 1 for the candidate makes their next visit refuse entry.
            Site.Scalar("UPDATE ZL_VRoom SET IsOut=1 WHERE RID=@r AND UserID=@u", "@r", rid, "@u", cand.UserID);
            Assert.StartsWith("您已被请出视频房间!", cand.GetText(F + "VideoChatClient.aspx" + query));
        }

        [Theory]
        [InlineData("VideoChat", 0, "close", "该房间未开启！")]
        [InlineData("VideoChatClient", 0, "unknown", "找不到该视频房间！")]
        [InlineData("VideoChat", 0, "", "您无权进入面试房间")]
        [InlineData("VideoChatClient", 2, "", "您的身份无法进入面试房间")]
        [InlineData("VideoChatClient", 0, "full", "该房间已达到最高人数！")]
        public void RoomRefusesEntry(string page, int group, string setup, string message)
        {
            Browser corp = Browser.NewUser(2), admin = Browser.Admin();
            int jid, rid = OpenRoom(corp, admin, out jid);
            // In the "close" case the admin closes the room before the visit.
            if (setup == "close")
                admin.GetText(C + "GalmerelHouse.aspx?menu=close&id=" + rid);
            if (setup == "full")
            {
                // In the "full" case RMaxSize is set to 2, and one candidate and the company enter
                // first, so the third visitor is over the limit.
                Site.Scalar("UPDATE ZL_VideoHouse SET RMaxSize=2 WHERE Rid=@r", "@r", rid);
                Browser.NewUser(0).GetText(F + "VideoChatClient.aspx?Rid=" + rid + "&Jid=" + jid);
                corp.GetText(F + "VideoChat.aspx?Rid=" + rid + "&Jid=" + jid);
            }
            Browser user = Browser.NewUser(group);
            // In the "unknown" case, Rid plus 100000 names no room. With an empty setup, a
            // candidate tries the company's page, or a company tries the candidate's page.
            string text = user.GetText(F + page + ".aspx?Rid=" + (setup == "unknown" ? rid + 100000 : rid) + "&Jid=" + jid);
            Assert.Contains(message, text);
            // A refused visitor leaves no ZL_VRoom row.
            Assert.Equal(0, Int("SELECT COUNT(*) FROM ZL_VRoom WHERE UserID=@u", "@u", user.UserID));
        }

        [Theory]
        [InlineData("InterViewHouse.aspx?Rid=1")]
        [InlineData("GalmerelGuid.aspx")]
        [InlineData("Invite.aspx")]
        public void StaticPagesAnswer(string page)
        {
            // Each of these pages answers 200 to a signed-in candidate.
            Assert.Equal(HttpStatusCode.OK, Browser.NewUser(0).Get(C + page).StatusCode);
        }
    }
}
