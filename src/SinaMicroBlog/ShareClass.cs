/*
 * Shared static state and helpers for a microblog client. GetBlogInfo and GetSubBlogInfoXml parse
 * status and comment XML into the BlogInfo and SubBlogInfo lists, and GetUserInfo fills each
 * nested user, downloading its avatar into Img/tmp under the working directory. Image downloads
 * pass through a name builder, an IsInsideFolder check, SavePhotoFromUrl and SaveBinaryFile.
 * Repost and comment counts are fetched for the ids now in BlogInfo and parsed into
 * PinLunZuanFaCount, which the two count lookups then search, so GetBlogInfo, GetZuanFaPingLunShu
 * and GetPinLunZuanFaCount must run in that order before those lookups.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
namespace SinaMicroBlog
{
    class ShareClass
    {
        /// <summary>
        /// Caption that ShowBox uses for every message box.
        /// </summary>
        public static string AppName = "小草新浪微博精灵";
        public static List<TBlogInfo> BlogInfo = new List<TBlogInfo>();
        public static List<TCommentInfo> SubBlogInfo = new List<TCommentInfo>();
        /// <summary>
        /// Remote API object; GetZuanFaPingLunShu and GetSubBlogInfo call it, so it must be set
        /// before either runs.
        /// </summary>
        public static ClassSina Sina;
        public static TReComment ReComment=new TReComment();
        public static string IsOnline;//判断当前在线还是不在线
        public static TUserInfo SelfUserInfo;//取得自己信息
        public static List<TPinLunZuanFaCount> PinLunZuanFaCount = new List<TPinLunZuanFaCount>();//取得微博转发与评论的个数
        /// <summary>
        /// One status from a statuses document; fields whose element is absent stay null.
        /// </summary>
        public struct TBlogInfo
        {
            public string Id;
            public string Text;
            public string Created_At;
            public string ImgICon;
            public string ImgSmall;
            public string ImgBig;
            public string From;
            public string in_reply_to_status_id;
            public string in_reply_to_screen_name;
            public string in_reply_to_user_id;
            public TUserInfo UserInfo;
        }
        public struct TCommentInfo
        {
            public string Id;
            public string CreateAt;
            public string Text;
            public TUserInfo User;
        }
        /// <summary>
        /// Counts for one status id as parsed by GetPinLunZuanFaCount; both ints stay 0 when their
        /// element is missing.
        /// </summary>
        public struct TPinLunZuanFaCount
        {
            public string id;
            public int Comment;
            public int rt;
        }
        /// <summary>
        /// ReComment is a struct held in a static field, so changes must be made to
        /// ShareClass.ReComment itself, not to a local copy of it.
        /// </summary>
        public struct TReComment
        {
            public int LocalId;
            public TBlogInfo Blog;//LocalId所选的微博，主列表重新载入后仍是它
            public string type;
            public int F_LocalId;
            public string PicFileName;
        }
        public struct TUserInfo
        {
            public string Name;
            public string Img;
            public string Id;
            public string Province;
            public string City;
            public string Location;
            public string Sex;
            public string Info;
            public string Url;
            public string CreateAt;
            public string LastStatusText;
            public string LastStatusTime;
            public string LastStatusId;
            public string following;            
            public int statuses_count;
            public int FriendCount;
            public int Followers_Count;
        }
        //获取微博信息
        public static void GetBlogInfo(string Str)
        {
            // Cleared before parsing, so when the root is not statuses, or LoadXml throws on
            // malformed text, the list is left empty rather than holding the previous page.
            BlogInfo.Clear();
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(Str);
            XmlNode root = xml.DocumentElement;
            if (root.Name != "statuses") return;
            foreach (XmlNode nd in root)
            {
               
                // A new struct is made for each child of the root; child elements not named in the
                // switch are ignored.
                TBlogInfo blog_info=new TBlogInfo();
                foreach (XmlNode ndChild in nd)
                {
                    switch(ndChild.Name)
                    {
                        case "created_at": 
                            blog_info.Created_At=ndChild.InnerText;
                            break;
                        case "id": 
                            blog_info.Id=ndChild.InnerText;
                            break;
                        case "text": 
                            blog_info.Text=ndChild.InnerText;
                            break;
                         case "source": 
                            // Takes the text of the first child node of source; a source element
                            // with no child nodes makes ChildNodes[0] null and throws.
                            blog_info.From=ndChild.ChildNodes[0].InnerText;
                            break;
                        case "in_reply_to_status_id": 
                            blog_info.in_reply_to_status_id=ndChild.InnerText;
                            break;
                        case "in_reply_to_screen_name": 
                            blog_info.in_reply_to_screen_name=ndChild.InnerText;
                            break;
                        case "in_reply_to_user_id": 
                            blog_info.in_reply_to_user_id=ndChild.InnerText;
                            break;
                        case "thumbnail_pic":
                            blog_info.ImgICon = ndChild.InnerText;
                            break;
                        case "bmiddle_pic":
                            blog_info.ImgSmall = ndChild.InnerText;
                            break;
                        case "original_pic":
                            blog_info.ImgBig = ndChild.InnerText;
                            break;
                        case "user":
                            // Parsing the user also downloads its avatar synchronously when the
                            // avatar is not cached, so building a page waits on the network once
                            // for each new avatar.
                            blog_info.UserInfo =GetUserInfo(ndChild);
                            break;                                              
                    }
                    
                }
                BlogInfo.Add(blog_info);
            }

        }
        //取得用户信息
       public static TUserInfo GetUserInfo(XmlNode ANode)
       {
           TUserInfo userinfo = new TUserInfo();  
            // A node that is not user yields a struct with null strings and zero counts.
            if (ANode.Name !="user") return userinfo;            
            foreach (XmlNode nd in ANode)
             {
                 switch(nd.Name)
                   {
                        case "id":userinfo.Id=nd.InnerText;break;
                        case "screen_name":userinfo.Name=nd.InnerText;break;
                        case "province":userinfo.Province=nd.InnerText;break;
                        case "city":userinfo.City=nd.InnerText;break;
                        case "location":userinfo.Location=nd.InnerText;break;
                        case "description":userinfo.Info=nd.InnerText;break;
                        case "url":userinfo.Url=nd.InnerText;break;
                        case "profile_image_url":userinfo.Img=nd.InnerText;
                                                 // Img ends up holding the local file path, not the
                                                 // URL.
                                                 userinfo.Img = GetTouXiangNameAndPathAndDown(userinfo.Img);
                                          break;                                             
                        case "gender":userinfo.Sex=nd.InnerText;break;
                        case "following": userinfo.following = nd.InnerText; break;
                        // Convert.ToInt32 throws FormatException on empty or non-numeric text,
                        // which aborts the whole parse.
                        case "followers_count": userinfo.Followers_Count = Convert.ToInt32(nd.InnerText); break;
                        case "friends_count": userinfo.FriendCount = Convert.ToInt32(nd.InnerText); break;
                        case "statuses_count": userinfo.statuses_count = Convert.ToInt32(nd.InnerText); break;
                        case "created_at":userinfo.CreateAt=nd.InnerText; break;
                        // The created_at, id and text of the nested status go into the LastStatus
                        // fields.
                        case "status": foreach(XmlNode child in nd)
                                       {
                                        switch(child.Name)
                                         {
                                            case "created_at":userinfo.LastStatusTime=child.InnerText;break;
                                            case "id":userinfo.LastStatusId=child.InnerText;break;
                                            case "text":userinfo.LastStatusText=child.InnerText;break;
                                             }
                                        }
                                       break;
                   }
             }
           return userinfo;
       }
       //在线保存图片返回文件名
       public static bool SavePhotoFromUrl( string FileName, string Url)
       {
           // Stays false when the request throws, when the response is text (for example an HTML
           // error page), or when saving fails.
           bool Value = false;
           WebResponse response = null;
           try
           {
               HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
               response = request.GetResponse();
               // Any content type starting with text/ is rejected, whatever its case.
               if (!response.ContentType.ToLower().StartsWith("text/"))
               {
                   Value = SaveBinaryFile(response, FileName);
               }
           }
           catch
           { }
           finally
           { if (response != null) response.Close(); }
           return Value;

       }       
        private static bool SaveBinaryFile(WebResponse response,string FileName)
        {
            // Returns true only when every chunk was copied without an exception.
            bool Value = true;
            byte[] buffer = new byte[1024];
            Stream outStream = null;
            try
            {
                // An existing file is replaced, not appended to.
                if (File.Exists(FileName)) File.Delete(FileName);
                outStream = File.Create(FileName);
                Stream inStream = response.GetResponseStream();
                int l;
                do
                {
                    // Copies in 1024-byte chunks until Read returns 0, which marks the end of the
                    // stream.
                    l = inStream.Read(buffer, 0, buffer.Length);
                    if (l > 0)
                        outStream.Write(buffer, 0, l);
                }
                while (l > 0);
                outStream.Close();
                inStream.Close();
            }
            catch
            {
                if (outStream != null) { outStream.Close(); File.Delete(FileName); } //不留下下载了一半的图片
                Value = false;
            }
            
            return Value;
        }
        //取得指定图片名称和下载回来
        public static string GetImgNameAndPathAndDown(string Url,string type)
        {
            // Builds <working dir>/Img/tmp and creates it on first use; for type "s" and a Url
            // ending in "/abc.jpg" the result is <working dir>/Img/tmp/sabc.jpg.
            string name = Path.Combine(GetAppPath(), "Img", "tmp");
            if (!Directory.Exists(name))
                CreateDirectory(name);
            string dir = name;
            name = Path.Combine(name, type + UrlToFileName(Url));
            // When the combined name resolves outside the tmp folder, the path is returned without
            // any check for the file and without a download.
            if (!IsInsideFolder(dir, name))
                return name;
            //先判断图片文件是否存在
            if (File.Exists(name))
                return name;
            else//如果不存在,就进行下载处理
            {
                // The result of SavePhotoFromUrl is ignored, so the returned path may not exist if
                // the download failed; callers should check for the file.
                SavePhotoFromUrl(name, Url);
                return name;
            }
        }
        //取得头像指定图片名称和下载回来
        public static string GetTouXiangNameAndPathAndDown(string Url)
        {
            string name = Path.Combine(GetAppPath(), "Img", "tmp");
            if (!Directory.Exists(name))
                CreateDirectory(name);
            string dir = name;
            // Same as GetImgNameAndPathAndDown with no prefix, so an avatar file is named by the
            // last URL segment, and equal names from different URLs share one cached file.
            name = Path.Combine(name, UrlToFileName(Url));
            if (!IsInsideFolder(dir, name))
                return name;
            //先判断图片文件是否存在
            if (File.Exists(name))
                return name;
            else//如果不存在,就进行下载处理
            {
                SavePhotoFromUrl(name, Url);
                return name;
            }
        }
        private static bool IsInsideFolder(string folder, string file)
        {
            try
            {
                // The trailing separator makes a sibling such as Img/tmp2/x.jpg fail the prefix
                // test against Img/tmp; the comparison ignores case.
                string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(file).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Paths that GetFullPath rejects count as outside.
                return false;
            }
        }
        //新建制定的文件夹
       public static bool CreateDirectory(string APath)
        {
            // Also creates any missing parent folders and does nothing if the folder exists;
            // failures throw, so true is the only value returned.
            Directory.CreateDirectory(APath);
            return true;
        }
       //截取文件名
       public static string UrlToFileName(string Url)
       { int len = Url.LastIndexOf("/");
       // Keeps the text after the last slash: for "a/b/c.jpg" LastIndexOf gives 3 and Substring(4,
       // 5) yields "c.jpg"; with no slash len is -1 and the whole string is returned.
       return Url.Substring(len + 1, Url.Length - len - 1);      
       }        
       //取得当前路径
      public  static string GetAppPath()
       {
           // The process working directory, which can differ from the executable's folder and can
           // change at run time.
           return Environment.CurrentDirectory;
       }
      //弹出提示信息
     public static void ShowBox(string Str)
      {
          MessageBox.Show(Str, AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
     //链接打开浏览器
     public static void OpenWebSite(string Url)
     {
         System.Diagnostics.Process.Start("explorer", Url);
     }
     //将指定文件夹中的图片名存入列表
     public static List<string> GetFiles(string DirName,string type)
     {
         List<string> list = new List<string>();
         DirectoryInfo di = new DirectoryInfo(DirName);         
         // Lists only the top folder, not subfolders; a missing folder throws
         // DirectoryNotFoundException.
         System.IO.FileInfo[] fi = di.GetFiles();
         foreach (FileInfo f in fi)
         {
             // With type "*" full paths are returned; otherwise only bare names whose Extension
             // matches type exactly, dot included and case-sensitive, such as ".jpg". The two
             // modes therefore return entries of different shapes.
             if(type=="*")
             list.Add(Path.Combine(DirName, f.Name));
             else
             {
                 if (f.Extension == type) list.Add(f.Name); 
             }
         }
        return list;
     }
     //获取转发与评论数
     public static string GetZuanFaPingLunShu()
     {
         string s = "";
         for (int i = 0; i < BlogInfo.Count; i++)
         {
             // Every id gets a leading comma, so ids 11 and 22 give ",11,22"; an empty BlogInfo
             // gives an empty string.
             s = s+ "," + BlogInfo[i].Id;
         }
        return  Sina.GetCounts(s);
     }
     public static void GetPinLunZuanFaCount(string Str)
     {
         PinLunZuanFaCount.Clear();
         if (Str == "") return; //GetCounts对空列表返回空串
         XmlDocument xml = new XmlDocument();
         xml.LoadXml(Str);
         XmlNode root = xml.DocumentElement;
         // Each child of the root is one id, comments and rt record; the root name is not checked.
         foreach (XmlNode nd in root)
         {
             TPinLunZuanFaCount Count = new TPinLunZuanFaCount();
             foreach (XmlNode ndChild in nd)
             {
                 switch (ndChild.Name)
                 {                     
                     case "id":
                         Count.id = ndChild.InnerText;
                         break;
                     case "comments":
                         Count.Comment =Convert.ToInt32(ndChild.InnerText);
                         break;
                     case "rt":
                         Count.rt = Convert.ToInt32(ndChild.InnerText);
                         break;    
            }               
           }
            PinLunZuanFaCount.Add(Count);
         }

     }
     /// <summary>
     /// Linear search that returns the repost count of the first matching entry as text, or an
     /// empty string when the id was not in the last counts result.
     /// </summary>
     public static string GetZuanFaCount(string id)
     { 
        for(int i=0;i<PinLunZuanFaCount.Count;i++)
        {
            if (PinLunZuanFaCount[i].id == id) return Convert.ToString(PinLunZuanFaCount[i].rt);
        }
        return "";
     }
     /// <summary>
     /// Same search as GetZuanFaCount, but returns the comment count.
     /// </summary>
     public static string GetPingLunCount(string id)
     {
         for (int i = 0; i < PinLunZuanFaCount.Count; i++)
         {
             if (PinLunZuanFaCount[i].id == id) return Convert.ToString(PinLunZuanFaCount[i].Comment);
         }
         return "";
     }
     //取得对应ID的评论列表
     public static void GetSubBlogInfo(string id)
     {
         // Fetches with the fixed arguments "200" and "" and replaces SubBlogInfo with the parsed
         // comments.
         GetSubBlogInfoXml(Sina.GetCommentsNew(id,"200",""));
     }
      public static void GetSubBlogInfoXml(string Str)
       {
             // Cleared first, so a root other than comments leaves the list empty.
             SubBlogInfo.Clear();
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(Str);
            XmlNode root = xml.DocumentElement;
            if (root.Name != "comments") return;
            foreach (XmlNode nd in root)
            {
               
                // Unlisted child elements are ignored, and a missing user leaves User as an empty
                // struct.
                TCommentInfo back_blog_info=new TCommentInfo();
                foreach (XmlNode ndChild in nd)
                {
                    switch(ndChild.Name)
                    {
                        case "created_at": 
                            back_blog_info.CreateAt=ndChild.InnerText;
                            break;
                        case "id": 
                            back_blog_info.Id=ndChild.InnerText;
                            break;
                        case "text": 
                            back_blog_info.Text=ndChild.InnerText;
                            break;
                        case "user":
                            back_blog_info.User =GetUserInfo(ndChild);
                            break;
                    }
                    
                }
                SubBlogInfo.Add(back_blog_info);
            }

        }
         
    }
}
