/*
 * Provides an XML-over-HTTP member interface that lets other applications check names and emails,
 * register, log in, update, delete and log out users. The constructor reads the shared SysKey and
 * AppID from pdo.config. OnInit takes one of two routes: a query-string route that signs in or
 * clears the cookie when syskey and username are given, or a posted XML body parsed into
 * RequestData, checked for appid and an MD5 signature, and dispatched on "action". Handlers report
 * through SetSuccessMessage or Throw, which set the shared IsSuccess and ResponseBodyMessage
 * fields. Finish writes these once as a root document, with the Finished flag preventing a second
 * write.
 */
using System;
using System.Xml;
using System.Text;
using System.Web;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Data.Sql;

using EvreTix.API;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.Components;

namespace EvreTix.WebSite.API
{
	/// <summary>
	/// api 的摘要说明。
	/// </summary>
	public class Api : System.Web.UI.Page
	{
        /// <summary>
        /// Loaded once per page instance in the constructor, which also copies SysKey and AppId out
        /// of it.
        /// </summary>
        private ApiConfig ApiCfg;
		/// <summary>
		/// Echoed in every response's appid element; this is the configured id, not the appid the
		/// caller sent.
		/// </summary>
		private string AppId = string.Empty;
		private bool IsSuccess = true;
		/// <summary>
		/// CheckAppId accepts any appid containing one of these as a substring, so "dvbbs7" passes;
		/// matching is case sensitive, which is why both "dvbbs" and "Dvbbs" are listed.
		/// </summary>
		private readonly string[] ReqAppIdList = {"dvbbs", "powereasy", "oblog", "Dvbbs" , "other" };	//可以处理的APPID 
        /// <summary>
        /// Default message; when a handler calls neither SetSuccessMessage nor Throw, this text is
        /// sent with status 0.
        /// </summary>
        private string ResponseBodyMessage = "操作成功！";
		private string SysKey = string.Empty;
		/// <summary>
		/// Guards Finish so the envelope is written at most once, even though Throw, SaveCookie and
		/// OnInit's finally block all call it.
		/// </summary>
		private bool Finished = false;
		/// <summary>
		/// Null until SaveCookie or Initialize fills it; Finish checks for null before reading
		/// needcookie from it.
		/// </summary>
		private NameValueCollection RequestData = null;
		private NameValueCollection ResponseChoiceList = null;
		private B_User bll =new B_User () ;
		public Api() {
            ApiCfg = new ApiConfig("~/API/pdo.config");
			SysKey = ApiCfg.SysKey;
            AppId = ApiCfg.AppID;
		}

		#region Override
		/// <summary>
		/// ApiEnable is checked first, so a closed API replies with an error before anything is
		/// parsed. Exceptions are turned into error messages by ProcessException, and the finally
		/// block writes the envelope for handlers that neither succeed nor throw.
		/// </summary>
		protected override void OnInit(EventArgs e) {
            string httpVerb = Request.HttpMethod;
			try {
				if ( !DataConverter .CBool ( ApiCfg.ApiEnable ) ) {
					Throw( "Api接口已关闭" );
					return;
				}
				// The query-string route skips Initialize, so the posted body is not read and the
				// content type and encoding are not changed.
				if ( (Get( "syskey" ).Length > 0) && (Get( "username" ).Length > 0) ) {
					//cookie保持
					SaveCookie();
					return;
				}
				this.Initialize();	//初始化
				ProcessRequest();	//API请求处理
			}
			catch (Exception ex) {
				ProcessException(ex);
			} finally {
				Finish();
			}
		}

		/// <summary>
		/// 调用API的页面可通过GET增加常规参数（用户名、SYSKEY）实现跨域cookie共享功能
		/// </summary>
		private string Get(string name)
		{
			string _value = HttpContext.Current.Request.QueryString[name];
			if (_value == null)
			{
				return string.Empty;
			}
			return _value.Trim();
		}

		/// <summary>
		/// The signature is checked the same way as in CheckSysKey, but against query-string
		/// values. No password clears the login cookie; a password builds a login request for
		/// UserLogin.
		/// </summary>
		private void SaveCookie()
		{
			RequestData = new NameValueCollection();
			string _userName = Get("username");
			RequestData["username"] = _userName;

			string _sysKey = Get("syskey");
			if (_sysKey == null || _sysKey.Length == 0)
			{
				Throw("没有包含安全码");
				return;
			}

			if (!ValidateMD5(_userName + SysKey, _sysKey))
			{
				Throw("安全码不正确");
				return;
			}



			string _passWord = Get("password");
			if (_passWord.Length == 0)
			{
				bll.ClearCookie();

			}
			else
			{
				RequestData["action"] = "login";
				RequestData["syskey"] = Get("syskey");
				RequestData["password"] = _passWord;
				RequestData["savecookie"] = Get("savecookie");
				this.UserLogin();	//处理会员登录

			}
			// Finished is set before Finish is called, so a successful cookie request writes no
			// XML envelope; only Throw produces one on this route.
			Finished = true;
			Finish();
		}
		#endregion

		#region 内部API处理
		/// <summary>
		/// Both username and syskey must be present. For example, username "tom" with SysKey "k"
		/// requires syskey to be the MD5 of "tomk".
		/// </summary>
		private bool CheckSysKey()
		{
			string _userName = RequestData["username"];
			if (_userName == null || _userName.Length == 0)
			{
				return false;
			}
			string _sysKey = RequestData["syskey"];
			if (_sysKey == null || _sysKey.Length == 0)
			{
				return false;
			}

			if (!ValidateMD5(_userName + SysKey, _sysKey))
			{
				return false;
			}
			return true;
		}

		/// <summary>   
		/// 校验字符串的Md5   
		/// </summary>   
		/// <param name="rawString">源字符串</param>     
		/// <param name="md5String">待比较的16或32位Md5</param>   
		/// <returns>是否匹配</returns>     
		private bool ValidateMD5(string rawString, string md5String)
		{
			if (rawString == null || rawString.Length == 0 || md5String == null || md5String.Length == 0)
			{
				return false;
			}

			// The hash is tried first with UTF-8 and then with the request's ContentEncoding, so a
			// signature computed over either byte form matches. A 32-character value is compared
			// whole, and a 16-character value is compared with characters 8 to 23 of the hash.
			// Comparison is exact, so hex letter case must match MD5A's output.
			string _md5Hashed = StringHelper.MD5A(rawString, System.Text.Encoding.UTF8);
			// 检查是否16或32的MD5长度
			if (32 == md5String.Length && _md5Hashed == md5String)
			{
				return true;
			}
			else if (16 == md5String.Length && _md5Hashed.Substring(8, 16) == md5String)
			{
				return true;
			}

			_md5Hashed = StringHelper.MD5A(rawString, Request.ContentEncoding);
			// 检查是否16或32的MD5长度
			if (32 == md5String.Length && _md5Hashed == md5String)
			{
				return true;
			}
			else if (16 == md5String.Length && _md5Hashed.Substring(8, 16) == md5String)
			{
				return true;
			}

			return false;
		}

		private bool CheckAppId()
		{
			string _appId = RequestData["appid"];
			if (_appId != null && _appId.Length > 0)
			{
				for (int i = 0; i < ReqAppIdList.Length; i++)
				{
					if (-1 != _appId.IndexOf(ReqAppIdList[i]))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Response.End stops the page by raising ThreadAbortException, so the return after each
		/// Throw call is normally not reached. When the exception reaches OnInit's catch, Throw
		/// runs again, but Finished is already set, so the second call writes nothing.
		/// </summary>
		private void Throw(string errorMessage)
		{
			IsSuccess = false;
			ResponseBodyMessage = @"Api接口错误信息:" + errorMessage;
			Finish();
			Response.End();
		}

		/// <summary>
		/// Despite the parameter name, callers pass success text here; status becomes 0.
		/// </summary>
		private void SetSuccessMessage(string errorMessage)
		{
			IsSuccess = true;
			ResponseBodyMessage = errorMessage;
		}

		private void Finish()
		{
			if (!Finished)
			{
				Finished = true;

				XmlTextWriter _xmlTextWriter = null;
				try
				{
					// The XML declaration takes its encoding from Response.Output, which is gb2312
					// once Initialize has run.
					_xmlTextWriter = new XmlTextWriter(Response.Output);
					_xmlTextWriter.Formatting = Formatting.Indented;

					/*
						<?xml version="1.0" encoding="gb2312" />
						<root>
							<appid>dvbbs</appid>
							<status>0 or 1</status>
							<needcookie>1</needcookie> 保存cookie信息
							<body>
							
							</body>
						</root>
					 */

					_xmlTextWriter.WriteStartDocument();
					_xmlTextWriter.WriteStartElement("root");

					_xmlTextWriter.WriteStartElement("appid");
					_xmlTextWriter.WriteString(AppId);
					_xmlTextWriter.WriteEndElement();

					_xmlTextWriter.WriteStartElement("status");
					// Status "0" means success and "1" means failure.
					_xmlTextWriter.WriteString(IsSuccess ? "0" : "1");
					_xmlTextWriter.WriteEndElement();

					_xmlTextWriter.WriteStartElement("needcookie");
					// When RequestData is still null, as when the API is disabled, needcookie is
					// written as an empty element; otherwise only an exact "1" yields "1".
					if (RequestData != null)
					{
						_xmlTextWriter.WriteString("1" == RequestData["needcookie"] ? "1" : "0");
					}
					_xmlTextWriter.WriteEndElement();

					_xmlTextWriter.WriteStartElement("body");
					_xmlTextWriter.WriteStartElement("message");
					_xmlTextWriter.WriteString(ResponseBodyMessage);
					_xmlTextWriter.WriteEndElement();

					_xmlTextWriter.WriteEndElement();
					_xmlTextWriter.WriteEndElement();
					_xmlTextWriter.WriteEndDocument();
				}
				finally
				{
					if (_xmlTextWriter != null)
					{
						_xmlTextWriter.Close();
						_xmlTextWriter = null;
					}
				}
			}
		}

		private void Initialize()
		{
			Response.ContentType = "text/xml";
			Response.ContentEncoding = Encoding.GetEncoding("gb2312");
			RequestData = new NameValueCollection();

			XmlTextReader _xmlTextReader = null;
			try
			{
				_xmlTextReader = new XmlTextReader(Request.InputStream);
				// With a null resolver, external resources referenced by the posted document are
				// not fetched.
				_xmlTextReader.XmlResolver = null;
				_xmlTextReader.WhitespaceHandling = WhitespaceHandling.None;
				_xmlTextReader.MoveToContent();
				string _nodeValue = string.Empty;
				while (_xmlTextReader.Read())
				{
					// Only direct children of the root are read. For example,
					// <root><action>login</action><username>tom</username></root> gives
					// action=login and username=tom. A repeated name overwrites the earlier value.
					if (1 == _xmlTextReader.Depth && _xmlTextReader.IsStartElement())
					{
						_nodeValue = _xmlTextReader.ReadString();
						if (_nodeValue == null || _nodeValue.Length == 0)
						{
							RequestData[_xmlTextReader.Name] = string.Empty;
						}
						else
						{
							// UrlDecode turns "a%20b" and "a+b" into "a b", so literal plus signs
							// must be sent encoded.
							RequestData[_xmlTextReader.Name] = Server.UrlDecode(_nodeValue);
						}
					}
				}
			}
			finally
			{
				if (_xmlTextReader != null)
				{
					_xmlTextReader.Close();
					_xmlTextReader = null;
				}

			}
		}

		/// <summary>
		/// The appid is checked before the signature, and both must pass before the action is
		/// considered.
		/// </summary>
		private void ProcessRequest()
		{
			if (!CheckAppId())
			{
				Throw("程序标识 “" + RequestData["appid"] + "”不正确");
				return;
			}
			if (!CheckSysKey())
			{
				Throw("安全码不正确");
				return;
			}
			string _action = RequestData["action"];
			// Action names are case sensitive; an unknown or missing action is reported as an
			// error. The bool results of CheckEmail and CheckUser are ignored, so passing checks
			// reply with the default message.
			switch (_action)
			{
				case "checkemail":
					this.CheckEmail();
					break;
				case "checkname":	//检测uc。。。
					this.CheckUser();
					break;
				case "reguser":		//执行会员注册
					this.RegisterUser();
					break;
				case "login":		//执行会员登录
					this.UserLogin();
					break;
				case "update":		//修改用户资料
					UpdateUserInfo();
					break;
				case "delete":		//删除用户
					DeleteUser();
					break;
				case "logout":
					this.logout();
					break;

				default:
					Throw("没有要处理的方案");
					break;
			}
		}

		/// <summary>
		/// ex.ToString() includes the exception type and stack trace, and it all becomes the
		/// response message.
		/// </summary>
		private void ProcessException(Exception ex)
		{
			Throw(ex.ToString());
		}

		#endregion

		#region API工作组件
		private void logout()
		{
			bll.ClearCookie();
			SetSuccessMessage("成功退出");
		}

		private void DeleteUser()
		{
			string _userName = RequestData["username"];
			if (string.IsNullOrEmpty(_userName))
			{
				Throw("要删除的用户名为空");
				return;
			}

			// "a,b'c" becomes "' ', 'a', 'b''c'": single quotes are doubled and each name is
			// quoted after a leading blank placeholder, and this list is passed to DelUserByName.
			string[] _userNameArray = _userName.Split(new char[] { ',' });
			if (_userNameArray == null || _userNameArray.Length == 0)
			{
				Throw("要删除的用户名为空");
				return;
			}
			StringBuilder _userNameString = new StringBuilder("' '");
			for (int i = 0; i < _userNameArray.Length; i++)
			{
				_userNameString.Append(", '" + _userNameArray[i].Replace("'", "''") + "'");
			}
			bll.DelUserByName(_userNameString.ToString());
			SetSuccessMessage("删除成功");
		}

		private void UpdateUserInfo()
		{
			// Only non-empty fields change; password and answer are stored as StringHelper.MD5
			// hashes, email and question as sent. OnInit's catch turns any exception here into an
			// error reply.
			M_UserInfo minfo = bll.GetUserByName(RequestData["username"].Trim());
			if (minfo.IsNull)
			{
				Throw("要修改的用户不存在");
				return;
			}
			if (!string.IsNullOrEmpty(RequestData["password"]))
			{
				minfo.UserPwd = StringHelper.MD5(RequestData["password"]);
			}
			if (!string.IsNullOrEmpty(RequestData["email"]))
			{
				minfo.Email = RequestData["email"];
			}
			if (!string.IsNullOrEmpty(RequestData["question"]))
			{
				minfo.Question = RequestData["question"];
			}
			if (!string.IsNullOrEmpty(RequestData["answer"]))
			{
				minfo.Answer = StringHelper.MD5(RequestData["answer"]);
			}
			// 调用修改用户函数，更新数据库中的用户信息
			bll.UpDateUser(minfo);
			SetSuccessMessage("用户更新成功");
		}

		private void UserLogin()
		{
			string _userName = RequestData["username"];
			string _passWord = RequestData["password"];
			// When CheckLogin reports an existing login, nothing changes and the default success
			// message is sent.
			if (!bll.CheckLogin())
			{
				M_UserInfo _userInfo = bll.AuthenticateUser(_userName, _passWord);
				if (_userInfo.IsNull)
				{
					Throw("用户名或密码错误！");
					return;
				}
				// When AdminCheckReg is on, only Status 0 may log in; Throw ends the response, so
				// SetLoginState is not reached.
				if (SiteConfig.UserConfig.AdminCheckReg && _userInfo.Status!=0)
                {
                    Throw("你的帐户未通过验证，请与超级管理员联系");
                }

				bll.SetLoginState(_userInfo, "Day");
				SetSuccessMessage("登陆成功");
			}

		}

		private void RegisterUser()
		{
			if (!SiteConfig.UserConfig.EnableUserReg)
			{
				Throw("已关闭注册会员");
				return;
			}
			// CheckUser calls Throw on every failure, so its false result normally never returns
			// here.
			if (CheckUser())
			{
				string _passWord = RequestData["password"];
				// Passwords of 6 to 20 characters inclusive are accepted.
				if (_passWord == null || _passWord.Length < 6 || _passWord.Length > 20)
				{
					Throw("密码不能为空并且长度必须在6-20之间");
					return;
				}
				string _question = RequestData["question"];
				if (_question == null || _question.Length == 0)
				{
					Throw("密码提示问题不能为空");
					return;
				}
				string _answer = RequestData["answer"];
				if (_answer == null || _answer.Length == 0)
				{
					Throw("密码提示答案不能为空");
					return;
				}
				M_UserInfo _userInfo = new M_UserInfo();
				_userInfo.UserID = 0;
				_userInfo.UserName = RequestData["username"];
				string _md5 = StringHelper.MD5(_passWord);
				_userInfo.UserPwd = _md5;
				_userInfo.Question = _question;
				_userInfo.Answer = StringHelper.MD5(_answer);
                _userInfo.GroupID = 0;
				_userInfo.Email = RequestData["email"];
				_userInfo.CheckNum = DataSecurity.RandomNum(10);
				
                _userInfo.GroupID = 0;
				// The stored IP is the value the caller put in the body, not the connection's
				// address.
				_userInfo.LastLoginIP = RequestData["userip"];
				_userInfo.LastLockTime = DateTime.Now;
				_userInfo.LastLoginTimes = DateTime.Now;
				_userInfo.LastPwdChangeTime = DateTime.Now;
				
				_userInfo.LoginTimes = 1;
				_userInfo.RegTime = DateTime.Now;
				_userInfo.Status = 0;
				
				// Any result above zero from bll.Add counts as a successful registration.
				if (bll.Add(_userInfo) > 0)
				{
					SetSuccessMessage("会员注册成功");
					return;
				}
				Throw("会员注册失败");
			}
		}

		private bool CheckUser()
		{
			return CheckUser(RequestData["username"]);
		}

		private bool CheckUser(string userName)
		{
			if (userName == null || userName.Length == 0)
			{
				Throw("会员名不能为空");
				return false;
			}
			int _userNameMax = SiteConfig.UserConfig.UserNameMax;
			// Length is measured by DataSecurity.Len, and the allowed range is 2 to UserNameMax.
			// The error text includes the limit and half of it, for example 20 and 10.
			if (DataSecurity.Len(userName.Trim()) < 2 || DataSecurity.Len(userName.Trim()) > _userNameMax)
			{
				string[] _info = new string[5]{"会员名长度必须为",_userNameMax.ToString() , "个字符或汉字",(_userNameMax/2).ToString() , "个" };
				Throw(string.Concat(_info));
				return false;
			}
			string _disableChar = @"!@#$%^&*()+=|\/?<>,.:;'""`[]{}";
			// A single occurrence of any listed character rejects the name.
			for (int i = 0; i < _disableChar.Length; i++)
			{
				if (-1 != userName.IndexOf(_disableChar[i]))
				{
					Throw("会员名不能包含特殊字符");
					return false;
				}
			}
			// The email and duplicate-name checks run only for reguser and checkname; an empty
			// email skips the email checks.
			if ("reguser" == RequestData["action"] || "checkname" == RequestData["action"])
			{
				string _email = RequestData["email"];
				if (_email != null && _email.Length > 0)
				{
					if (!DataValidator.IsEmail(_email))
					{
						Throw("邮件地址不正确");
						return false;
					}
					if (bll.IsExistMail(_email))
					{
						Throw("邮件地址" + _email + "已存在");
						return false;
					}
				}
				if (bll.IsExit(userName))
				{
					Throw("用户名" + userName + "已存在");
					return false;
				}
			}
			return true;
		}

		private bool CheckEmail()
		{
			string _email = RequestData["email"];
			// An empty or missing email passes without any check.
			if (_email != null && _email.Length > 0)
			{
				if (!DataValidator.IsEmail(_email))
				{
					Throw("邮件地址不正确");
					return false;
				}
				if (bll.IsExistMail(_email))
				{
					Throw("邮件地址" + _email + "已存在");
					return false;
				}
			}
			return true;
		}
		#endregion
	}
}
