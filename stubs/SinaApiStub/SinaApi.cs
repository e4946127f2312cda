// Stand-in for the Sina microblog API v1: the calls, over data kept in memory and seeded from
// seed.xml. Every answer is computed from that data and the request.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace SinaApiStub
{
    public class SinaApi
    {
        class User { public long Id; public string Login, Password, Name, Gender, Province, City, Description; public DateTime CreatedAt; public byte[] Avatar; public int AvatarVersion; }
        class Status { public long Id, UserId, RetweetedId; public string Text, Source; public DateTime CreatedAt; public byte[] Pic; }
        class Comment { public long Id, StatusId, UserId, ReplyId; public string Text; public DateTime CreatedAt; }
        class Follow { public long From, To; public DateTime At; }
        class Message { public long Id, From, To; public string Text; public DateTime CreatedAt; }
        class Emotion { public string Phrase, Type, Category; }
        class Hits { public DateTime Hour; public int Count; }

        class ApiError : Exception
        {
            public readonly int Status;
            public ApiError(int status, string message) : base(message) { Status = status; }
        }

        private readonly List<User> users = new List<User>();
        private readonly List<Status> statuses = new List<Status>();
        private readonly List<Comment> comments = new List<Comment>();
        private readonly List<Follow> follows = new List<Follow>();
        private readonly List<Message> messages = new List<Message>();
        private readonly List<Emotion> emotions = new List<Emotion>();
        private readonly Dictionary<long, List<long>> favorites = new Dictionary<long, List<long>>();
        private readonly Dictionary<string, string> shortLinks = new Dictionary<string, string>();
        private readonly Dictionary<long, DateTime> lastUnread = new Dictionary<long, DateTime>();
        private readonly Dictionary<long, Hits> hits = new Dictionary<long, Hits>();
        private readonly int hourlyLimit;
        private readonly DateTime started = DateTime.UtcNow;
        private long nextId = 1;

        public string BaseUrl = "http://127.0.0.1/";

        public SinaApi(string seedFile, int hourlyLimit)
        {
            this.hourlyLimit = hourlyLimit;
            XmlDocument doc = new XmlDocument();
            doc.Load(seedFile);
            XmlNodeList items = doc.DocumentElement.ChildNodes;
            int age = items.Count;
            foreach (XmlNode n in items)
            {
                if (!(n is XmlElement)) continue;
                DateTime at = started.AddMinutes(-age--);
                Func<string, string> a = name => n.Attributes[name] == null ? "" : n.Attributes[name].Value;
                Func<string, long> id = name => a(name) == "" ? 0 : long.Parse(a(name));
                switch (n.Name)
                {
                    case "user":
                        users.Add(new User { Id = id("id"), Login = a("login"), Password = a("password"), Name = a("screen_name"), Gender = a("gender"), Province = a("province"), City = a("city"), Description = a("description"), CreatedAt = at });
                        break;
                    case "follow": follows.Add(new Follow { From = id("from"), To = id("to"), At = at }); break;
                    case "status":
                        statuses.Add(new Status { Id = NewId(), UserId = id("user"), RetweetedId = id("retweet"), Text = ShortenLinks(a("text")), Source = "新浪微博", CreatedAt = at, Pic = a("pic") == "" ? null : Blank(400, 300) });
                        break;
                    case "comment": comments.Add(new Comment { Id = NewId(), StatusId = id("status"), UserId = id("user"), Text = ShortenLinks(a("text")), CreatedAt = at }); break;
                    case "favorite": Favorites(id("user")).Add(id("status")); break;
                    case "message": messages.Add(new Message { Id = NewId(), From = id("from"), To = id("to"), Text = a("text"), CreatedAt = at }); break;
                    case "emotion": emotions.Add(new Emotion { Phrase = a("phrase"), Type = a("type"), Category = a("category") }); break;
                }
            }
        }

        private long NewId() { return nextId++; }

        private List<long> Favorites(long user)
        {
            if (!favorites.ContainsKey(user)) favorites[user] = new List<long>();
            return favorites[user];
        }

        //每个http(s)地址换成23个字符的短链接，同一地址得到同一个短链接
        private string ShortenLinks(string text)
        {
            return Regex.Replace(text, @"https?://[A-Za-z0-9\-._~:/?#\[\]@!$&'()*+,;=%]+", m =>
            {
                if (shortLinks.ContainsValue(m.Value)) return m.Value;
                if (!shortLinks.ContainsKey(m.Value))
                    shortLinks[m.Value] = "http://t.cn/" + Convert.ToString(shortLinks.Count + 1, 16).PadLeft(11, 'a');
                return shortLinks[m.Value];
            });
        }

        private static byte[] Blank(int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.Gainsboro);
                bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private static byte[] Scale(byte[] picture, int maxWidth)
        {
            try
            {
                using (Image image = Image.FromStream(new MemoryStream(picture)))
                {
                    if (image.Width <= maxWidth) return picture;
                    using (Bitmap small = new Bitmap(image, maxWidth, Math.Max(1, image.Height * maxWidth / image.Width)))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        small.Save(ms, ImageFormat.Jpeg);
                        return ms.ToArray();
                    }
                }
            }
            catch (ArgumentException)
            {
                return picture;
            }
        }

        public ApiResponse Handle(string method, string target, IDictionary<string, string> headers, byte[] body)
        {
            lock (this)
            {
                int q = target.IndexOf('?');
                string path = (q < 0 ? target : target.Substring(0, q)).TrimStart('/');
                NameValueCollection p = HttpUtility.ParseQueryString(q < 0 ? "" : target.Substring(q + 1), Encoding.UTF8);
                Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
                string type;
                headers.TryGetValue("Content-Type", out type);
                if (type != null && type.StartsWith("application/x-www-form-urlencoded"))
                    p.Add(HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body), Encoding.UTF8));
                else if (type != null && type.StartsWith("multipart/form-data"))
                    ReadMultipart(body, type.Substring(type.IndexOf("boundary=") + 9).Trim('"'), p, files);
                try
                {
                    byte[] image = ImageBytes(path);
                    if (image != null) return new ApiResponse { Status = 200, ContentType = "image/png", Body = image };
                    if (path.EndsWith(".xml")) path = path.Substring(0, path.Length - 4);
                    string auth;
                    User u = headers.TryGetValue("Authorization", out auth) ? Authenticate(auth) : null;
                    if (u != null && path != "account/rate_limit_status") Count(u);
                    return Xml(200, w => Call(path, p, files, u, w));
                }
                catch (ApiError e)
                {
                    return Xml(e.Status, w =>
                    {
                        w.WriteStartElement("hash");
                        w.WriteElementString("request", "/" + path);
                        w.WriteElementString("error", e.Message);
                        w.WriteEndElement();
                    });
                }
            }
        }

        private static ApiResponse Xml(int status, Action<XmlWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                write(w);
            return new ApiResponse { Status = status, ContentType = "application/xml; charset=utf-8", Body = ms.ToArray() };
        }

        private static void ReadMultipart(byte[] body, string boundary, NameValueCollection p, Dictionary<string, byte[]> files)
        {
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(body); //一个字节对应一个字符
            foreach (string part in text.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                int split = part.IndexOf("\r\n\r\n");
                if (split < 0) continue;
                string head = part.Substring(0, split);
                string content = part.Substring(split + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                Match name = Regex.Match(head, "name=\"([^\"]*)\"");
                byte[] bytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(content);
                if (head.Contains("filename="))
                    files[name.Groups[1].Value] = bytes;
                else
                    p[name.Groups[1].Value] = Encoding.UTF8.GetString(bytes);
            }
        }

        private User Authenticate(string header)
        {
            if (!header.StartsWith("Basic ")) return null;
            string[] pair = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
            return users.FirstOrDefault(x => pair.Length == 2 && x.Login == pair[0] && x.Password == pair[1]);
        }

        //每个用户每小时的访问次数
        private Hits HitsOf(User u)
        {
            DateTime hour = DateTime.UtcNow.Date.AddHours(DateTime.UtcNow.Hour);
            if (!hits.ContainsKey(u.Id) || hits[u.Id].Hour != hour) hits[u.Id] = new Hits { Hour = hour };
            return hits[u.Id];
        }

        private void Count(User u)
        {
            if (++HitsOf(u).Count > hourlyLimit) throw new ApiError(403, "40312:Error: rate limit exceeded!");
        }

        private byte[] ImageBytes(string path)
        {
            Match m = Regex.Match(path, @"^(thumbnail|bmiddle|large)/(\d+)\.jpg$");
            if (m.Success)
            {
                Status s = FindStatus(m.Groups[2].Value);
                if (s.Pic == null) throw new ApiError(404, "no picture");
                return m.Groups[1].Value == "large" ? s.Pic : Scale(s.Pic, m.Groups[1].Value == "thumbnail" ? 120 : 440);
            }
            m = Regex.Match(path, @"^avatar/(\d+)_\d+\.jpg$");
            if (m.Success) return FindUser(m.Groups[1].Value).Avatar ?? Blank(50, 50);
            if (Regex.IsMatch(path, @"^emotion/\d+\.png$")) return Blank(22, 22);
            return null;
        }

        private User Need(User u)
        {
            if (u == null) throw new ApiError(401, "40302:Error: auth faild!");
            return u;
        }

        private User FindUser(string idOrName)
        {
            User user = users.FirstOrDefault(x => x.Id.ToString() == idOrName || x.Name == idOrName);
            if (user == null) throw new ApiError(400, "40023:Error: user does not exists!");
            return user;
        }

        private Status FindStatus(string id)
        {
            Status s = statuses.FirstOrDefault(x => x.Id.ToString() == id);
            if (s == null) throw new ApiError(400, "40031:Error: target weibo does not exist!");
            return s;
        }

        private Comment FindComment(string id)
        {
            Comment c = comments.FirstOrDefault(x => x.Id.ToString() == id);
            if (c == null) throw new ApiError(400, "40017:Error: target comment does not exist!");
            return c;
        }

        private static string NotEmpty(string text)
        {
            if (string.IsNullOrEmpty(text)) throw new ApiError(400, "40012:Error: content is null!");
            return text;
        }

        private bool Follows(long from, long to)
        {
            return follows.Any(f => f.From == from && f.To == to);
        }

        //count/page分页，默认每页20条
        private static IEnumerable<T> Page<T>(IEnumerable<T> items, NameValueCollection p)
        {
            int count = string.IsNullOrEmpty(p["count"]) ? 20 : int.Parse(p["count"]);
            int page = string.IsNullOrEmpty(p["page"]) ? 1 : int.Parse(p["page"]);
            return items.Skip((page - 1) * count).Take(count);
        }

        private static IEnumerable<T> SinceMax<T>(IEnumerable<T> items, Func<T, long> id, NameValueCollection p)
        {
            if (!string.IsNullOrEmpty(p["since_id"])) items = items.Where(x => id(x) > long.Parse(p["since_id"]));
            if (!string.IsNullOrEmpty(p["max_id"])) items = items.Where(x => id(x) <= long.Parse(p["max_id"]));
            return items;
        }

        private IEnumerable<Status> Newest(Func<Status, bool> which)
        {
            return statuses.Where(which).OrderByDescending(s => s.Id);
        }

        private void Call(string path, NameValueCollection p, Dictionary<string, byte[]> files, User u, XmlWriter w)
        {
            Match m = Regex.Match(path, @"^(statuses/destroy|statuses/show|statuses/comment_destroy|direct_messages/destroy|favorites/destroy)/(\d+)$");
            string pathId = m.Success ? m.Groups[2].Value : null;
            if (m.Success) path = m.Groups[1].Value;
            switch (path)
            {
                case "account/verify_credentials":
                    WriteUser(w, Need(u), u, true);
                    break;
                case "account/rate_limit_status":
                    {
                        Hits h = HitsOf(Need(u));
                        w.WriteStartElement("hash");
                        w.WriteElementString("remaining-hits", Math.Max(0, hourlyLimit - h.Count).ToString());
                        w.WriteElementString("hourly-limit", hourlyLimit.ToString());
                        w.WriteElementString("reset-time-in-seconds", ((int)(h.Hour.AddHours(1) - DateTime.UtcNow).TotalSeconds).ToString());
                        w.WriteElementString("reset-time", Time(h.Hour.AddHours(1)));
                        w.WriteEndElement();
                    }
                    break;
                case "statuses/update":
                    WriteStatus(w, "status", AddStatus(Need(u), NotEmpty(p["status"]), p["source"], null, 0), u);
                    break;
                case "statuses/upload":
                    if (!files.ContainsKey("pic")) throw new ApiError(400, "40070:Error: picture is null!");
                    WriteStatus(w, "status", AddStatus(Need(u), NotEmpty(p["status"]), p["source"], files["pic"], 0), u);
                    break;
                case "statuses/repost":
                    {
                        Status s = FindStatus(p["id"]);
                        WriteStatus(w, "status", AddStatus(Need(u), string.IsNullOrEmpty(p["status"]) ? "转发微博" : p["status"], p["source"], null, s.Id), u);
                    }
                    break;
                case "statuses/public_timeline":
                    WriteStatuses(w, "statuses", Newest(s => true).Take(20), u);
                    break;
                case "statuses/friends_timeline":
                    Need(u);
                    WriteStatuses(w, "statuses", Page(SinceMax(Newest(s => s.UserId == u.Id || Follows(u.Id, s.UserId)), s => s.Id, p), p), u);
                    break;
                case "statuses/user_timeline":
                    {
                        string who = !string.IsNullOrEmpty(p["user_id"]) ? p["user_id"] : !string.IsNullOrEmpty(p["id"]) ? p["id"] : Need(u).Id.ToString();
                        User owner = FindUser(who);
                        WriteStatuses(w, "statuses", Page(SinceMax(Newest(s => s.UserId == owner.Id), s => s.Id, p), p), u);
                    }
                    break;
                case "statuses/show":
                    WriteStatus(w, "status", FindStatus(pathId), u);
                    break;
                case "statuses/destroy":
                    {
                        Status s = FindStatus(pathId);
                        if (s.UserId != Need(u).Id) throw new ApiError(403, "40095:Error: you can only delete your own weibo!");
                        WriteStatus(w, "status", s, u);
                        statuses.Remove(s);
                    }
                    break;
                case "statuses/counts":
                    w.WriteStartElement("counts");
                    foreach (string id in (p["ids"] ?? "").Split(','))
                    {
                        Status s = statuses.FirstOrDefault(x => x.Id.ToString() == id);
                        if (s == null) continue;
                        w.WriteStartElement("count");
                        w.WriteElementString("id", s.Id.ToString());
                        w.WriteElementString("comments", comments.Count(c => c.StatusId == s.Id).ToString());
                        w.WriteElementString("rt", statuses.Count(r => r.RetweetedId == s.Id).ToString());
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    break;
                case "statuses/unread":
                    {
                        Need(u);
                        DateTime since = lastUnread.ContainsKey(u.Id) ? lastUnread[u.Id] : started;
                        lastUnread[u.Id] = DateTime.UtcNow;
                        w.WriteStartElement("count");
                        w.WriteElementString("comments", comments.Count(c => c.CreatedAt > since && c.UserId != u.Id && statuses.Any(s => s.Id == c.StatusId && s.UserId == u.Id)).ToString());
                        w.WriteElementString("followers", follows.Count(f => f.At > since && f.To == u.Id).ToString());
                        w.WriteElementString("dm", messages.Count(x => x.CreatedAt > since && x.To == u.Id).ToString());
                        w.WriteEndElement();
                    }
                    break;
                case "statuses/comments":
                    {
                        Status s = FindStatus(p["id"]);
                        WriteComments(w, Page(comments.Where(c => c.StatusId == s.Id).OrderByDescending(c => c.Id), p), u);
                    }
                    break;
                case "statuses/comments_by_me":
                    Need(u);
                    WriteComments(w, Page(comments.Where(c => c.UserId == u.Id).OrderByDescending(c => c.Id), p), u);
                    break;
                case "statuses/comment":
                    WriteComment(w, AddComment(Need(u), FindStatus(p["id"]), NotEmpty(p["comment"]), null), u);
                    break;
                case "statuses/reply":
                    WriteComment(w, AddComment(Need(u), FindStatus(p["id"]), NotEmpty(p["comment"]), FindComment(p["cid"])), u);
                    break;
                case "statuses/comment_destroy":
                    {
                        Comment c = FindComment(pathId);
                        if (c.UserId != Need(u).Id) throw new ApiError(403, "40096:Error: you can only delete your own comment!");
                        WriteComment(w, c, u);
                        comments.Remove(c);
                    }
                    break;
                case "statuses/friends":
                    {
                        User of = !string.IsNullOrEmpty(p["uid"]) ? FindUser(p["uid"]) : !string.IsNullOrEmpty(p["id"]) ? FindUser(p["id"]) : Need(u);
                        WriteUsers(w, follows.Where(f => f.From == of.Id).Select(f => f.To), p, u);
                    }
                    break;
                case "statuses/followers":
                    {
                        User of = !string.IsNullOrEmpty(p["screen_name"]) ? FindUser(p["screen_name"]) : !string.IsNullOrEmpty(p["uid"]) ? FindUser(p["uid"]) : Need(u);
                        WriteUsers(w, follows.Where(f => f.To == of.Id).Select(f => f.From), p, u);
                    }
                    break;
                case "direct_messages":
                    Need(u);
                    WriteMessages(w, SinceMax(messages.Where(x => x.To == u.Id), x => x.Id, p), u);
                    break;
                case "direct_messages/sent":
                    Need(u);
                    WriteMessages(w, SinceMax(messages.Where(x => x.From == u.Id), x => x.Id, p), u);
                    break;
                case "direct_messages/new":
                    {
                        User to = FindUser(!string.IsNullOrEmpty(p["user_id"]) ? p["user_id"] : p["id"]);
                        Message x = new Message { Id = NewId(), From = Need(u).Id, To = to.Id, Text = NotEmpty(p["text"]), CreatedAt = DateTime.UtcNow };
                        messages.Add(x);
                        WriteMessage(w, x, u);
                    }
                    break;
                case "direct_messages/destroy":
                    {
                        Message x = messages.FirstOrDefault(y => y.Id.ToString() == pathId);
                        if (x == null) throw new ApiError(400, "40038:Error: target direct message does not exist!");
                        if (x.From != Need(u).Id && x.To != u.Id) throw new ApiError(403, "40097:Error: not your direct message!");
                        WriteMessage(w, x, u);
                        messages.Remove(x);
                    }
                    break;
                case "friendships/create":
                    {
                        User to = FindUser(p["user_id"]);
                        if (to.Id == Need(u).Id || Follows(u.Id, to.Id)) throw new ApiError(400, "40303:Error: already followed");
                        follows.Add(new Follow { From = u.Id, To = to.Id, At = DateTime.UtcNow });
                        WriteUser(w, to, u);
                    }
                    break;
                case "friendships/destroy":
                    {
                        User to = FindUser(p["user_id"]);
                        if (!Follows(Need(u).Id, to.Id)) throw new ApiError(400, "40034:Error: not followed");
                        follows.RemoveAll(f => f.From == u.Id && f.To == to.Id);
                        WriteUser(w, to, u);
                    }
                    break;
                case "friendships/exists":
                    Need(u);
                    w.WriteElementString("friends", Follows(FindUser(p["user_a"]).Id, FindUser(p["user_b"]).Id) ? "true" : "false");
                    break;
                case "account/update_profile":
                    Need(u);
                    if (p["name"] != null) u.Name = NotEmpty(p["name"]);
                    if (p["gender"] != null) u.Gender = p["gender"];
                    if (p["province"] != null) u.Province = p["province"];
                    if (p["city"] != null) u.City = p["city"];
                    if (p["description"] != null) u.Description = p["description"];
                    WriteUser(w, u, u);
                    break;
                case "account/update_profile_image":
                    if (!files.ContainsKey("image")) throw new ApiError(400, "40070:Error: picture is null!");
                    Need(u).Avatar = files["image"];
                    u.AvatarVersion++;
                    WriteUser(w, u, u);
                    break;
                case "favorites":
                    Need(u);
                    WriteStatuses(w, "statuses", Page(Favorites(u.Id).AsEnumerable().Reverse().Select(id => statuses.FirstOrDefault(s => s.Id == id)).Where(s => s != null), p), u);
                    break;
                case "favorites/create":
                    {
                        Status s = FindStatus(p["id"]);
                        if (Favorites(Need(u).Id).Contains(s.Id)) throw new ApiError(400, "40303:Error: already favorited!");
                        Favorites(u.Id).Add(s.Id);
                        WriteStatus(w, "status", s, u);
                    }
                    break;
                case "favorites/destroy":
                    {
                        Status s = FindStatus(pathId);
                        if (!Favorites(Need(u).Id).Remove(s.Id)) throw new ApiError(400, "40304:Error: not favorited!");
                        WriteStatus(w, "status", s, u);
                    }
                    break;
                case "emotions":
                    Need(u);
                    w.WriteStartElement("emotions");
                    for (int i = 0; i < emotions.Count; i++)
                    {
                        w.WriteStartElement("emotion");
                        w.WriteElementString("phrase", emotions[i].Phrase);
                        w.WriteElementString("type", emotions[i].Type);
                        w.WriteElementString("url", BaseUrl + "emotion/" + i + ".png");
                        w.WriteElementString("category", emotions[i].Category);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    break;
                default:
                    throw new ApiError(404, "40400:Error: unknown call /" + path);
            }
        }

        private Status AddStatus(User u, string text, string source, byte[] pic, long retweeted)
        {
            if (text.Length > 140) throw new ApiError(400, "40013:Error: text too long!");
            Status s = new Status { Id = NewId(), UserId = u.Id, Text = ShortenLinks(text), Source = source ?? "", Pic = pic, RetweetedId = retweeted, CreatedAt = DateTime.UtcNow };
            statuses.Add(s);
            return s;
        }

        private Comment AddComment(User u, Status s, string text, Comment reply)
        {
            if (reply != null) text = "回复@" + users.First(x => x.Id == reply.UserId).Name + ":" + text;
            Comment c = new Comment { Id = NewId(), StatusId = s.Id, UserId = u.Id, Text = ShortenLinks(text), ReplyId = reply == null ? 0 : reply.Id, CreatedAt = DateTime.UtcNow };
            comments.Add(c);
            return c;
        }

        private static string Time(DateTime utc)
        {
            return utc.AddHours(8).ToString("ddd MMM dd HH:mm:ss +0800 yyyy", CultureInfo.InvariantCulture);
        }

        //withStatus: the user's latest status inside, as a user that stands alone has it
        private void WriteUser(XmlWriter w, User x, User viewer, bool withStatus = false)
        {
            w.WriteStartElement("user");
            w.WriteElementString("id", x.Id.ToString());
            w.WriteElementString("screen_name", x.Name);
            w.WriteElementString("name", x.Name);
            w.WriteElementString("province", x.Province);
            w.WriteElementString("city", x.City);
            w.WriteElementString("location", (x.Province + " " + x.City).Trim());
            w.WriteElementString("description", x.Description);
            w.WriteElementString("url", "");
            w.WriteElementString("profile_image_url", BaseUrl + "avatar/" + x.Id + "_" + x.AvatarVersion + ".jpg");
            w.WriteElementString("gender", x.Gender);
            w.WriteElementString("followers_count", follows.Count(f => f.To == x.Id).ToString());
            w.WriteElementString("friends_count", follows.Count(f => f.From == x.Id).ToString());
            w.WriteElementString("statuses_count", statuses.Count(s => s.UserId == x.Id).ToString());
            w.WriteElementString("favourites_count", Favorites(x.Id).Count.ToString());
            w.WriteElementString("created_at", Time(x.CreatedAt));
            w.WriteElementString("following", viewer != null && Follows(viewer.Id, x.Id) ? "true" : "false");
            Status last = withStatus ? Newest(s => s.UserId == x.Id).FirstOrDefault() : null;
            if (last != null)
            {
                w.WriteStartElement("status");
                w.WriteElementString("created_at", Time(last.CreatedAt));
                w.WriteElementString("id", last.Id.ToString());
                w.WriteElementString("text", last.Text);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private void WriteStatus(XmlWriter w, string element, Status s, User viewer)
        {
            w.WriteStartElement(element);
            w.WriteElementString("created_at", Time(s.CreatedAt));
            w.WriteElementString("id", s.Id.ToString());
            w.WriteElementString("text", s.Text);
            w.WriteStartElement("source");
            w.WriteStartElement("a");
            w.WriteAttributeString("href", BaseUrl);
            w.WriteString(s.Source);
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteElementString("favorited", viewer != null && Favorites(viewer.Id).Contains(s.Id) ? "true" : "false");
            w.WriteElementString("truncated", "false");
            w.WriteElementString("in_reply_to_status_id", "");
            w.WriteElementString("in_reply_to_user_id", "");
            w.WriteElementString("in_reply_to_screen_name", "");
            if (s.Pic != null)
            {
                w.WriteElementString("thumbnail_pic", BaseUrl + "thumbnail/" + s.Id + ".jpg");
                w.WriteElementString("bmiddle_pic", BaseUrl + "bmiddle/" + s.Id + ".jpg");
                w.WriteElementString("original_pic", BaseUrl + "large/" + s.Id + ".jpg");
            }
            WriteUser(w, users.First(x => x.Id == s.UserId), viewer);
            Status retweeted = statuses.FirstOrDefault(x => x.Id == s.RetweetedId);
            if (retweeted != null) WriteStatus(w, "retweeted_status", retweeted, viewer);
            w.WriteEndElement();
        }

        private void WriteStatuses(XmlWriter w, string element, IEnumerable<Status> list, User viewer)
        {
            w.WriteStartElement(element);
            foreach (Status s in list) WriteStatus(w, "status", s, viewer);
            w.WriteEndElement();
        }

        private void WriteComment(XmlWriter w, Comment c, User viewer)
        {
            w.WriteStartElement("comment");
            w.WriteElementString("created_at", Time(c.CreatedAt));
            w.WriteElementString("id", c.Id.ToString());
            w.WriteElementString("text", c.Text);
            WriteUser(w, users.First(x => x.Id == c.UserId), viewer);
            Status s = statuses.FirstOrDefault(x => x.Id == c.StatusId);
            if (s != null) WriteStatus(w, "status", s, viewer);
            Comment reply = comments.FirstOrDefault(x => x.Id == c.ReplyId);
            if (reply != null)
            {
                w.WriteStartElement("reply_comment");
                w.WriteElementString("id", reply.Id.ToString());
                w.WriteElementString("text", reply.Text);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private void WriteComments(XmlWriter w, IEnumerable<Comment> list, User viewer)
        {
            w.WriteStartElement("comments");
            foreach (Comment c in list) WriteComment(w, c, viewer);
            w.WriteEndElement();
        }

        //cursor为-1时取第一页，每页20人
        private void WriteUsers(XmlWriter w, IEnumerable<long> ids, NameValueCollection p, User viewer)
        {
            List<long> all = ids.ToList();
            int cursor = string.IsNullOrEmpty(p["cursor"]) || p["cursor"] == "-1" ? 0 : int.Parse(p["cursor"]);
            w.WriteStartElement("users");
            foreach (long id in all.Skip(cursor).Take(20)) WriteUser(w, users.First(x => x.Id == id), viewer);
            w.WriteElementString("next_cursor", cursor + 20 < all.Count ? (cursor + 20).ToString() : "0");
            w.WriteElementString("previous_cursor", cursor > 0 ? Math.Max(0, cursor - 20).ToString() : "0");
            w.WriteEndElement();
        }

        private void WriteMessage(XmlWriter w, Message x, User viewer)
        {
            User from = users.First(y => y.Id == x.From), to = users.First(y => y.Id == x.To);
            w.WriteStartElement("direct_message");
            w.WriteElementString("id", x.Id.ToString());
            w.WriteElementString("text", x.Text);
            w.WriteElementString("sender_id", from.Id.ToString());
            w.WriteElementString("recipient_id", to.Id.ToString());
            w.WriteElementString("created_at", Time(x.CreatedAt));
            w.WriteElementString("sender_screen_name", from.Name);
            w.WriteElementString("recipient_screen_name", to.Name);
            w.WriteStartElement("sender");
            WriteUser(w, from, viewer);
            w.WriteEndElement();
            w.WriteStartElement("recipient");
            WriteUser(w, to, viewer);
            w.WriteEndElement();
            w.WriteEndElement();
        }

        private void WriteMessages(XmlWriter w, IEnumerable<Message> list, User viewer)
        {
            w.WriteStartElement("direct-messages");
            foreach (Message x in list.OrderByDescending(y => y.Id)) WriteMessage(w, x, viewer);
            w.WriteEndElement();
        }
    }
}
