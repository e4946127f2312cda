using System;
using System.Windows.Forms;
using System.Xml;
using SinaMicroBlog;
using Xunit;

namespace MicroBlog.Tests
{
    /// <summary>The ClassSina calls that the hidden 功能 menus make, through those menus.</summary>
    public class ApiTests : TestBase
    {
        /// <summary>
        /// LoadXml throws on text that is not well-formed XML, so any reply that is not XML fails
        /// the test.
        /// </summary>
        private static XmlElement Xml(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            return doc.DocumentElement;
        }

        /// <summary>
        /// The item name is completed with "ToolStripMenuItem", and box2 is left empty unless
        /// given. The result relies on the handler writing the raw reply into richTextBox1.
        /// </summary>
        private static XmlElement Menu(frmMain main, string item, string box1 = "", string box2 = "")
        {
            Get<TextBox>(main, "textBox1").Text = box1;
            Get<TextBox>(main, "textBox2").Text = box2;
            Click(Get<ToolStripMenuItem>(main, item + "ToolStripMenuItem"));
            return Xml(Get<RichTextBox>(main, "richTextBox1").Text);
        }

        [Fact]
        public void StatusAndCommentCallsReachTheStandIn()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                Assert.Equal(2, Menu(main, "根据UID", "明明").SelectNodes("status").Count);
                Assert.Equal("1", Menu(main, "返回某条微博的评论数和转播数", ",2").SelectSingleNode("count/rt").InnerText);
                Assert.Equal("记得带伞", Menu(main, "返回用户评论列表").SelectSingleNode("comment/text").InnerText);
                Assert.Equal(2, Menu(main, "返回指定博的评论", "3").SelectNodes("comment").Count);
                Assert.Equal("第一条微博，你好世界！", Menu(main, "返回微博ID的内容和作者", "3").SelectSingleNode("text").InnerText);
                Assert.Equal("2", Menu(main, "转发一条微博", "2", "再转").SelectSingleNode("retweeted_status/id").InnerText);
                // The new comment's id is kept, so that the next two steps can reply to it and
                // then delete it by the same id.
                string comment = Menu(main, "评论一条微博和它的评论", "5").SelectSingleNode("id").InnerText;
                Assert.Equal("回复@小草:评论某些评论", Menu(main, "评论一条评论", "5", comment).SelectSingleNode("text").InnerText);
                Assert.Equal(comment, Menu(main, "删除自己发的博客", comment).SelectSingleNode("id").InnerText);
                // Two comments were on post 5 before the delete, the new one and the reply, so one
                // is left afterwards.
                Assert.Equal(1, Menu(main, "返回指定博的评论", "5").SelectNodes("comment").Count);
                Assert.Equal("3", Menu(main, "删除一条博客", "3").SelectSingleNode("id").InnerText);
                // Once post 3 has been deleted, fetching it must end in a WebException rather than
                // an empty answer.
                Assert.Throws<System.Net.WebException>(() => ShareClass.Sina.ShowBlogInfo("3"));
                Assert.Equal(2, Xml(ShareClass.Sina.GetFriends_TimeLine("", "4", "2", "1")).SelectNodes("status").Count);
                Assert.Equal(2, Xml(ShareClass.Sina.GetFriends_TimeLine("5", "", "", "")).SelectNodes("status").Count); //6 and the repost
            });
        }

        [Fact]
        public void MessageAndFriendshipCallsReachTheStandIn()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                Assert.Equal("晚上一起吃饭吧", Menu(main, "取得私信").SelectSingleNode("direct_message/text").InnerText);
                string sent = Xml(ShareClass.Sina.SendMsg("明明", "1002", "明天见")).SelectSingleNode("id").InnerText;
                Assert.Equal("明天见", Menu(main, "发送的私信").SelectSingleNode("direct_message/text").InnerText);
                // The reply is parsed only to prove that it is well-formed XML. The next step then
                // shows the deletion, because the sent box starts with the older message again.
                Xml(ShareClass.Sina.DelMsg(sent));
                Assert.Equal("好的", Menu(main, "发送的私信").SelectSingleNode("direct_message/text").InnerText);

                // The follow made by the logged-in user changes this answer, so the test relies on
                // 1001 being xiaocao's uid. The reply's root holds only the word true or false.
                Assert.Equal("false", Menu(main, "判断两人是否有关注关系", "1001", "1004").InnerText);
                Assert.Equal("小雨", Menu(main, "关注某用户", "1004").SelectSingleNode("screen_name").InnerText);
                Assert.Equal("true", Menu(main, "判断两人是否有关注关系", "1001", "1004").InnerText);
                // The uid goes in the second box here, and the count of 3 includes the follow just
                // made.
                Assert.Equal(3, Menu(main, "返回UID的关注列表", "", "1001").SelectNodes("user").Count);
                Assert.Equal("小草", Menu(main, "返回UID的粉丝列表", "", "1004").SelectSingleNode("user/screen_name").InnerText);
                Menu(main, "取消关注某用户", "1004");
                Assert.Equal("false", Menu(main, "判断两人是否有关注关系", "1001", "1004").InnerText);
            });
        }

        [Fact]
        public void FavouriteUnreadAndEmotionCallsReachTheStandIn()
        {
            // A separate ClassSina logged in as mingming comments on xiaocao's post before the
            // window opens, which gives xiaocao exactly one unread comment.
            new ClassSina("mingming", "mingming123").PostComment("3", "来看看");
            Run("xiaocao", "xiaocao123", main =>
            {
                Assert.Equal("1", Menu(main, "返回未读消息").SelectSingleNode("comments").InnerText);
                // Reading the unread counts resets them, so the same call now reports 0.
                Assert.Equal("0", Menu(main, "返回未读消息").SelectSingleNode("comments").InnerText);
                Assert.Equal("5", Menu(main, "返回收藏").SelectSingleNode("status/id").InnerText);
                Menu(main, "收藏一条微博", "1");
                Assert.Equal(2, Menu(main, "返回收藏").SelectNodes("status").Count);
                Menu(main, "删除一条收藏", "5");
                // Favourites go from [5] to [5, 1] and then to [1].
                Assert.Equal("1", Menu(main, "返回收藏").SelectSingleNode("status/id").InnerText);
                Assert.Equal("[哈哈]", Menu(main, "返回表情表").SelectSingleNode("emotion/phrase").InnerText);
            });
        }
    }

    /// <summary>
    /// With the limit at 13 and 3 hits used by the login and the first timeline, each GetMsgNoRead
    /// below uses one more hit.
    /// </summary>
    public class RateLimitTests : TestBase
    {
        //the login and the first timeline use 3 of the 13 hits
        public RateLimitTests() : base(hourlyLimit: 13) { }

        [Fact]
        public void WarnsBelowTenHitsLeftAndExitsBelowNine()
        {
            // The warning is compared exactly, full-width punctuation included.
            const string warning = "你的单小时点击数已满，这是程序允许你做的最后一次操作，请保存还未保存的内容．";
            Run("xiaocao", "xiaocao123", main =>
            {
                ShareClass.Sina.GetMsgNoRead();
                Assert.Empty(Boxes);
                ShareClass.Sina.GetMsgNoRead();
                Assert.Equal(new[] { warning }, Boxes);
                // The warning alone leaves the main window open.
                Assert.False(main.IsDisposed);
                ShareClass.Sina.GetMsgNoRead();
                Assert.Equal(3, Boxes.Count);
                // The minute count is left free because it depends on the time of the hour.
                Assert.Matches("^你的单小时点击数已满，请[0-9]+分钟后再登陆．$", Boxes[2]);
                Assert.True(main.IsDisposed);
                ShareClass.Sina.GetMsgNoRead();
                // After the exit box, a further call opens no box.
                Assert.Equal(3, Boxes.Count);
            });
        }
    }
}
