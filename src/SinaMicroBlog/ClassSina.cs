/*
 * Wraps the microblog web API over HTTP. Each public method builds a URL from ApiUrl, an endpoint
 * path ending in .xml and the source parameter, sends it by GET or POST, and returns the response
 * body as text for callers to parse as XML. Requests that need the user go through
 * AddAuthorization, using the name and password set by the constructor or by the last
 * Verify_Credentials call. Most public methods first call GetSurplusTime, which makes its own
 * rate-limit request and can end the program. Network and HTTP errors reach the caller, except in
 * Verify_Credentials and CreateFavorites, which turn them into fixed return values.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace SinaMicroBlog
{
    /// <summary>
    /// 新浪微博API的调用类，所有调用都返回API的XML文本
    /// </summary>
    class ClassSina
    {
        private const string AppSource = "YOUR_APP_KEY"; //应用的AppKey
        /// <summary>
        /// Query fragment added after "?" or "&amp;" in the URLs; the multipart uploads send
        /// AppSource as a form field instead.
        /// </summary>
        private const string AppKey = "source=" + AppSource;
        private const string Suffix = ".xml";
        /// <summary>
        /// Tail for endpoints whose id sits in the path: "statuses/destroy/" + "42" + SuffixAdd
        /// gives "statuses/destroy/42.xml?source=" followed by AppSource.
        /// </summary>
        private const string SuffixAdd = Suffix + "?" + AppKey;
        /// <summary>
        /// Read from the settings on every access, so each request uses the current value.
        /// </summary>
        private static string ApiUrl { get { return MicroBlog.Properties.Settings.Default.ApiUrl; } } //App.config中的ApiUrl
        /// <summary>
        /// Boundary is the value declared in the multipart Content-Type header; BoundaryLine is
        /// written into the body before each part, and with "--" appended after the last part.
        /// </summary>
        private const string Boundary = "---------------------------7da1383ae0206";
        private const string BoundaryLine = "-----------------------------7da1383ae0206";

        /// <summary>
        /// Credentials used by AddAuthorization. UserNameAndPwd is the "name:password" text that
        /// gets Base64-encoded, so all three fields must change together, as they do in the
        /// constructor and in Verify_Credentials.
        /// </summary>
        private string UserName;
        private string UserPwd;
        private string UserNameAndPwd;

        public ClassSina(string AUserName, string AUserPwd)
        {
            UserName = AUserName;
            UserPwd = AUserPwd;
            UserNameAndPwd = AUserName + ":" + AUserPwd;
        }

        //给请求加上Basic认证信息
        private void AddAuthorization(HttpWebRequest request, string url)
        {
            // Credentials are supplied two ways: the cache answers a server challenge for this
            // URL, while the explicit Authorization header sends them with the first request
            // without waiting for a challenge.
            CredentialCache cache = new CredentialCache();
            cache.Add(new Uri(url), "Basic", new NetworkCredential(UserName, UserPwd));
            request.Credentials = cache;
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(UserNameAndPwd)));
        }

        //读出返回的全部文本
        private static string ReadResponse(WebResponse response)
        {
            // The body is always decoded as UTF-8, whatever charset the server declares; disposing
            // the reader also closes the response stream.
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        //带认证信息访问
        private string AccessWithAuth(string url, string method)
        {
            // No body is written, so any parameters of a POST made through here travel in the
            // query string.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            AddAuthorization(request, url);
            request.Method = method;
            using (WebResponse response = request.GetResponse())
            {
                return ReadResponse(response);
            }
        }

        private string GetYesAccessPostInfo(string Url)
        {
            return AccessWithAuth(Url, "POST");
        }

        private string GetYesAccessInfo(string Url)
        {
            return AccessWithAuth(Url, "GET");
        }

        //不需要认证的访问
        private string GetNoAccessInfo(string Url)
        {
            // Used for public endpoints; no credentials are attached.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "GET";
            using (WebResponse response = request.GetResponse())
            {
                return ReadResponse(response);
            }
        }

        private string GetPageAndCount(string page, string count)
        {
            // Returns a suffix that can always be appended to a URL that already has a query: page
            // "2" and count "20" give "&page=2&count=20", and two empty strings give "".
            string ret = "";
            if (page != "") ret = "&page=" + page;
            if (count != "") ret = ret + "&count=" + count;
            return ret;
        }

        //在表单中加入一个字段
        private static void AppendField(StringBuilder sb, string name, string value)
        {
            // Part layout: delimiter line, Content-Disposition header, blank line, then the value
            // as-is followed by CRLF.
            sb.Append(BoundaryLine);
            sb.Append("\r\n");
            sb.Append("Content-Disposition: form-data; name=\"" + name + "\"");
            sb.Append("\r\n\r\n");
            sb.Append(value);
            sb.Append("\r\n");
        }

        //在表单中加入文件头
        private static void AppendFileHead(StringBuilder sb, string name, string filepath, string contentType)
        {
            // Same layout as AppendField, plus a filename and a Content-Type. It ends with the
            // blank line, so the file bytes that PostFile writes follow directly.
            sb.Append(BoundaryLine);
            sb.Append("\r\n");
            sb.Append("Content-Disposition: form-data; name=\"" + name + "\";filename=\"" + filepath + "\"");
            sb.Append("\r\n");
            sb.Append("Content-Type: ");
            sb.Append(contentType);
            sb.Append("\r\n\r\n");
        }

        //以multipart表单上传文件
        private string PostFile(string url, string head, string filepath)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "multipart/form-data; boundary=" + Boundary;
            request.Method = "POST";
            AddAuthorization(request, url);
            byte[] headBytes = Encoding.UTF8.GetBytes(head);
            // The closing delimiter: CRLF ends the file bytes, then BoundaryLine with a trailing
            // "--".
            byte[] tailBytes = Encoding.UTF8.GetBytes("\r\n" + BoundaryLine + "--\r\n");
            using (FileStream file = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                // ContentLength must equal the bytes actually written, which are the encoded head,
                // the whole file and the tail. The head is measured after UTF-8 encoding, so
                // non-ASCII text counts by its byte length.
                request.ContentLength = headBytes.Length + file.Length + tailBytes.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(headBytes, 0, headBytes.Length);
                    // Copies the file in chunks of at most 4096 bytes: a 10000-byte file goes out
                    // as 4096, 4096 and 1808. An empty file gets a zero-length buffer whose first
                    // Read returns 0, so only the head and tail are sent.
                    byte[] buffer = new byte[Math.Min(4096, (int)file.Length)];
                    int count;
                    while ((count = file.Read(buffer, 0, buffer.Length)) != 0)
                        requestStream.Write(buffer, 0, count);
                    requestStream.Write(tailBytes, 0, tailBytes.Length);
                }
            }
            return ReadResponse(request.GetResponse());
        }

        //发表微博
        public string uploadMessage(string AStr)
        {
            GetSurplusTime();
            string url = ApiUrl + "statuses/update.xml";
            // UrlEncode turns the text into ASCII escapes of its UTF-8 bytes, which is why the
            // body can then be encoded as ASCII without losing characters.
            string postData = AppKey + "&status=" + HttpUtility.UrlEncode(AStr);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            AddAuthorization(request, url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] data = Encoding.ASCII.GetBytes(postData);
            request.ContentLength = data.Length;
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(data, 0, data.Length);
            requestStream.Close();
            return ReadResponse(request.GetResponse());
        }

        //发表带图片的微博
        public string uploadMessageAndPic(string statuses, string filepath)
        {
            GetSurplusTime();
            string url = ApiUrl + "statuses/upload.xml";
            StringBuilder sb = new StringBuilder();
            // Parts go in the order status, source, then the file header; PostFile appends the
            // file bytes and the closing delimiter.
            AppendField(sb, "status", statuses);
            AppendField(sb, "source", AppSource);
            AppendFileHead(sb, "pic", filepath, "image/pjpeg");
            return PostFile(url, sb.ToString(), filepath);
        }

        //公共微博
        public string GetPub_TimeLine()
        {
            GetSurplusTime();
            return GetNoAccessInfo(ApiUrl + "statuses/public_timeline.xml?" + AppKey);
        }

        //关注人的微博
        public string GetFriends_TimeLine(string Since_id, string Max_id, string Count, string Page)
        {
            GetSurplusTime();
            // Each filter is appended only when non-empty; with all four empty, the URL carries
            // just the source parameter.
            string url = ApiUrl + "statuses/friends_timeline.xml?" + AppKey;
            if (Since_id != "") url = url + "&since_id=" + Since_id;
            if (Max_id != "") url = url + "&max_id=" + Max_id;
            if (Count != "") url = url + "&count=" + Count;
            if (Page != "") url = url + "&page=" + Page;
            return GetYesAccessInfo(url);
        }

        //某用户的微博
        public string GetUser_TimeLine(string id, string user_id, string count, string page)
        {
            GetSurplusTime();
            string url = ApiUrl + "statuses/user_timeline.xml?" + AppKey;
            if (id != "") url = url + "&id=" + id;
            if (user_id != "") url = url + "&user_id=" + user_id;
            if (count != "") url = url + "&count=" + count;
            if (page != "") url = url + "&page=" + page;
            // Fetched without credentials, unlike the friends timeline.
            return GetNoAccessInfo(url);
        }

        //未读消息数
        public string GetMsgNoRead()
        {
            GetSurplusTime();
            return GetYesAccessInfo(ApiUrl + "statuses/unread.xml?" + AppKey);
        }

        //微博的评论数和转发数
        public string GetCounts(string ids)
        {
            GetSurplusTime();
            // The rate check runs before this empty test, so an empty ids still costs the
            // GetApiState request but returns "" without calling the endpoint.
            if (ids == "") return "";
            return GetYesAccessInfo(ApiUrl + "statuses/counts.xml?ids=" + ids + "&" + AppKey);
        }

        //我发出的评论
        public string GetComments_By_Me(string Count, string Page)
        {
            GetSurplusTime();
            string url = ApiUrl + "statuses/comments_by_me.xml?" + AppKey;
            if (Count != "") url = url + "&count=" + Count;
            if (Page != "") url = url + "&page=" + Page;
            return GetYesAccessInfo(url);
        }

        //某条微博的评论
        public string GetCommentsNew(string id, string count, string page)
        {
            GetSurplusTime();
            if (id == "") return "";
            string url = ApiUrl + "statuses/comments.xml?" + AppKey + "&id=" + id;
            // With page "1" and count "" this appends "&page=1" only.
            url += GetPageAndCount(page, count);
            return GetYesAccessInfo(url);
        }

        //删除一条微博
        public string DestroySingleBlog(string id)
        {
            GetSurplusTime();
            if (id == "") return "";
            return GetYesAccessPostInfo(ApiUrl + "statuses/destroy/" + id + SuffixAdd);
        }

        //转发
        public string RePost(string id, string status)
        {
            GetSurplusTime();
            if (id == "") return "";
            string url = ApiUrl + "statuses/repost.xml?" + AppKey + "&id=" + id;
            // The status is added only when non-empty and is URL-encoded.
            if (status != "") url = url + "&status=" + HttpUtility.UrlEncode(status);
            return GetYesAccessPostInfo(url);
        }

        //评论
        public string PostComment(string id, string comment)
        {
            GetSurplusTime();
            if (id == "") return "";
            // An empty id or an empty comment returns "" without a request.
            if (comment == "") return "";
            string url = ApiUrl + "statuses/comment.xml?" + AppKey + "&id=" + id;
            url = url + "&comment=" + HttpUtility.UrlEncode(comment);
            return GetYesAccessPostInfo(url);
        }

        //删除自己的评论
        public string DestroySelfComment(string id)
        {
            GetSurplusTime();
            if (id == "") return "";
            return GetYesAccessPostInfo(ApiUrl + "statuses/comment_destroy/" + id + SuffixAdd);
        }

        //回复评论
        public string ReplyComment(string id, string cid, string comment)
        {
            GetSurplusTime();
            if (id == "") return "";
            string url = ApiUrl + "statuses/reply.xml?" + AppKey + "&id=" + id;
            if (cid != "") url = url + "&cid=" + cid;
            // The comment is always appended, even when empty, which gives "&comment=".
            url = url + "&comment=" + HttpUtility.UrlEncode(comment);
            return GetYesAccessPostInfo(url);
        }

        //单条微博信息
        public string ShowBlogInfo(string id)
        {
            GetSurplusTime();
            if (id == "") return "";
            return GetYesAccessInfo(ApiUrl + "statuses/show/" + id + SuffixAdd);
        }

        //关注人列表
        public string FriendsList(string id, string uid, string cursor)
        {
            GetSurplusTime();
            string url = ApiUrl + "statuses/friends.xml?" + AppKey;
            // An empty cursor becomes "-1", so the cursor parameter is always sent; uid and id are
            // added only when given.
            if (cursor == "") cursor = "-1";
            if (uid != "") url = url + "&uid=" + uid;
            if (id != "") url = url + "&id=" + id;
            url = url + "&cursor=" + cursor;
            return GetYesAccessInfo(url);
        }

        //粉丝列表
        public string Followers(string screen_name, string uid, string cursor)
        {
            GetSurplusTime();
            string url = ApiUrl + "statuses/followers.xml?" + AppKey;
            if (screen_name != "") url = url + "&screen_name=" + screen_name;
            if (uid != "") url = url + "&uid=" + uid;
            if (cursor == "") cursor = "-1";
            url = url + "&cursor=" + cursor;
            return GetYesAccessInfo(url);
        }

        //收到的私信
        public string DirectMsg(string since_id, string max_id)
        {
            GetSurplusTime();
            string url = ApiUrl + "direct_messages.xml?" + AppKey;
            if (since_id != "") url = url + "&since_id=" + since_id;
            if (max_id != "") url = url + "&max_id=" + max_id;
            return GetYesAccessInfo(url);
        }

        //发出的私信
        public string DirectSendMsg(string since_id, string max_id)
        {
            GetSurplusTime();
            string url = ApiUrl + "direct_messages/sent.xml?" + AppKey;
            if (since_id != "") url = url + "&since_id=" + since_id;
            if (max_id != "") url = url + "&max_id=" + max_id;
            return GetYesAccessInfo(url);
        }

        //发送私信
        public string SendMsg(string id, string user_id, string text)
        {
            GetSurplusTime();
            // Both id and user_id are required; the text is sent URL-encoded.
            if (id == "") return "";
            if (user_id == "") return "";
            string url = ApiUrl + "direct_messages/new.xml?" + AppKey + "&id=" + id;
            url = url + "&user_id=" + user_id;
            url = url + "&text=" + HttpUtility.UrlEncode(text);
            return GetYesAccessPostInfo(url);
        }

        //删除私信
        public string DelMsg(string id)
        {
            GetSurplusTime();
            return GetYesAccessPostInfo(ApiUrl + "direct_messages/destroy/" + id + SuffixAdd);
        }

        //关注某人
        public string FriendShips(string user_id)
        {
            // This method and the friendship, account and profile methods below, apart from
            // Verify_Credentials, skip GetSurplusTime.
            if (user_id == "") return "";
            return GetYesAccessPostInfo(ApiUrl + "friendships/create.xml?" + AppKey + "&user_id=" + user_id);
        }

        //取消关注
        public string DestroyUser(string user_id)
        {
            if (user_id == "") return "";
            return GetYesAccessPostInfo(ApiUrl + "friendships/destroy.xml?" + AppKey + "&user_id=" + user_id);
        }

        //两人之间是否有关注关系
        public string Exists(string user_a, string user_b)
        {
            if (user_a == "" || user_b == "") return "";
            string url = ApiUrl + "friendships/exists.xml?" + AppKey + "&user_a=" + user_a + "&user_b=" + user_b;
            return GetYesAccessInfo(url);
        }

        //验证用户，失败时返回Wrong
        public string Verify_Credentials(string user_name, string user_pwd)
        {
            // The credentials are replaced before the request, so they stay in place for later
            // calls even if verification fails.
            UserName = user_name;
            UserPwd = user_pwd;
            UserNameAndPwd = UserName + ":" + UserPwd;
            try
            {
                return GetYesAccessInfo(ApiUrl + "account/verify_credentials.xml?" + AppKey);
            }
            catch
            {
                // Any exception, whether a rejected login or a network error, becomes "Wrong", the
                // value FrmLogin tests for.
                return "Wrong";
            }
        }

        //API访问次数的限制状态
        public string GetApiState()
        {
            // Does not call GetSurplusTime, because GetSurplusTime itself calls this method.
            return GetYesAccessInfo(ApiUrl + "account/rate_limit_status.xml?" + AppKey);
        }

        //更换头像
        public string UpdateImg(string FilePath)
        {
            // The URL has no query string; the source goes in as a form field instead.
            string url = ApiUrl + "account/update_profile_image.xml";
            StringBuilder sb = new StringBuilder();
            AppendField(sb, "source", AppSource);
            AppendFileHead(sb, "image", FilePath, "image/png");
            return PostFile(url, sb.ToString(), FilePath);
        }

        //更改个人资料
        public string UpdateUserInfo(string name, string gender, string province, string city, string description)
        {
            string url = ApiUrl + "account/update_profile.xml?" + AppKey;
            // Name and description are URL-encoded; gender, province and city are inserted as
            // given, and empty values are left out.
            if (name != "") url = url + "&name=" + HttpUtility.UrlEncode(name);
            if (gender != "") url = url + "&gender=" + gender;
            if (province != "") url = url + "&province=" + province;
            if (city != "") url = url + "&city=" + city;
            if (description != "") url = url + "&description=" + HttpUtility.UrlEncode(description);
            return GetYesAccessPostInfo(url);
        }

        //收藏列表
        public string Favorites(string page)
        {
            GetSurplusTime();
            // An empty page defaults to "1", so the page parameter is always present.
            if (page == "") page = "1";
            return GetYesAccessInfo(ApiUrl + "favorites.xml?" + AppKey + "&page=" + page);
        }

        //添加收藏，失败时返回空串
        public string CreateFavorites(string id)
        {
            GetSurplusTime();
            if (id == "") return "";
            try
            {
                return GetYesAccessPostInfo(ApiUrl + "favorites/create.xml?" + AppKey + "&id=" + id);
            }
            catch
            {
                // Both a failed request and an empty id give "", so callers cannot tell them
                // apart.
                return "";
            }
        }

        //删除收藏
        public string DestroyFavorites(string id)
        {
            GetSurplusTime();
            if (id == "") return "";
            return GetYesAccessPostInfo(ApiUrl + "favorites/destroy/" + id + SuffixAdd);
        }

        //表情列表
        public string EmotionImg()
        {
            GetSurplusTime();
            return GetYesAccessInfo(ApiUrl + "emotions.xml?" + AppKey);
        }

        /// <summary>
        /// 检查本小时剩余的访问次数，不够时提示，用完时退出程序
        /// </summary>
        public void GetSurplusTime()
        {
            // Once an earlier check has set IsOnline to "false", later calls return at once, with
            // no further rate request or message box.
            if (ShareClass.IsOnline == "false") return; //已因点击数用完而退出：Mono中退出后再弹出提示框会使程序无法结束
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(GetApiState());
            // Takes the first three child elements of the root in document order as hits left,
            // limit left and seconds left. It depends on that order, not on element names.
            XmlNode node = xmldoc.DocumentElement.ChildNodes[0];
            string hitsLeft = node.InnerText;
            node = node.NextSibling;
            string limitLeft = node.InnerText;
            node = node.NextSibling;
            string secondsLeft = node.InnerText;

            // Convert.ToInt32 throws on non-numeric text, and that exception reaches the API
            // method that called this one.
            int hits = Convert.ToInt32(hitsLeft);
            int limit = Convert.ToInt32(limitLeft);
            // There are two thresholds: below 10 shows a last-operation warning, and below 9 also
            // ends the program. With hits at 9 only the warning appears; at 8 the warning and the
            // exit message both appear. The hits and limit checks are independent, so both can
            // fire in one call.
            if (hits < 10)
                ShareClass.ShowBox("你的单小时点击数已满，这是程序允许你做的最后一次操作，请保存还未保存的内容．");
            if (limit < 10)
                ShareClass.ShowBox("你的单小时点击数已满，这是程序允许你做的最后一次操作，请保存还未保存的内容．");
            if (hits < 9)
            {
                // Minutes use integer division, so 1799 seconds left shows 29.
                ShareClass.ShowBox("你的单小时点击数已满，请" + Convert.ToString(Convert.ToInt32(secondsLeft) / 60) + "分钟后再登陆．");
                ShareClass.IsOnline = "false";
                // Application.Exit returns, so this method and the caller's request still finish.
                // Setting IsOnline to "false" stops later checks from showing the boxes again.
                Application.Exit();
            }
            if (limit < 9)
            {
                ShareClass.ShowBox("你的单小时限制数已满，请" + Convert.ToString(Convert.ToInt32(secondsLeft) / 60) + "分钟后再登陆．");
                ShareClass.IsOnline = "false";
                Application.Exit();
            }
        } //GetSurplusTime
    } //ClassSina
} //SinaMicroBlog
