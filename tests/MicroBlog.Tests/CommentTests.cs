/*
 * Checks the comment, reply and repost paths, which start from the count labels of the main
 * timeline panel (PlBlog) and from the side panel (pl2). A click on a comment count fills
 * ShareClass.SubBlogInfo and lists the post and its comments on the side panel. The side panel's
 * own send box and later menu commands act on that chosen post. Menu commands open frmReComment,
 * so the answer to it has to be queued with When before the click, and usually before Run.
 */
using System.Linq;
using System.Windows.Forms;
using SinaMicroBlog;
using Xunit;

namespace MicroBlog.Tests
{
    public class CommentTests : TestBase
    {
        /// <summary>
        /// Controls inside both panels are named as a prefix plus the entry's index, such as ping3
        /// for the comment count of entry 3.
        /// </summary>
        private static Panel Blog(frmMain main) { return Get<Panel>(main, "PlBlog"); }
        private static Panel Side(frmMain main) { return Get<Panel>(main, "pl2"); }
        private static void Menu(frmMain main, string item) { Click(Get<ToolStripMenuItem>(main, item)); }

        /// <summary>
        /// Queues one answer for the next frmReComment: the text is typed and button1 is clicked.
        /// When matches only the next window of that type, so one Answer serves one dialog.
        /// </summary>
        private void Answer(string text)
        {
            When<frmReComment>(f =>
            {
                Get<TextBox>(f, "tbText").Text = text;
                Click(Get<Button>(f, "button1"));
            });
        }

        [Fact]
        public void CommentCountOpensThePostAndItsComments()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                // Entry 3 of xiaocao's friends timeline is the post with two comments. The side
                // panel then lists the post first and its comments after it.
                Click(Find<Label>(Blog(main), "ping3"));
                Assert.Equal(new[] { "第一条微博，你好世界！", "你好！", "欢迎欢迎！" }, Texts(Side(main)));
                Assert.Equal("小雨", ShareClass.SubBlogInfo[0].User.Name);
                Assert.NotNull(Find<TextBox>(Side(main), "TextSend"));
            });
        }

        [Fact]
        public void CommentFromRightPanelReloadsTheList()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                Click(Find<Label>(Blog(main), "ping3"));
                Find<TextBox>(Side(main), "TextSend").Text = "多谢大家";
                Click(Find<Button>(Side(main), "btnEnter"));

                // The new comment becomes entry 0 of SubBlogInfo and is shown right after the
                // post.
                Assert.Equal("多谢大家", ShareClass.SubBlogInfo[0].Text);
                Assert.Equal("多谢大家", Texts(Side(main))[1]);

                Click(Find<Label>(Side(main), "name2")); //明明's timeline replaces the list; the panel stays on its post
                Find<TextBox>(Side(main), "TextSend").Text = "再谢";
                Click(Find<Button>(Side(main), "btnEnter"));
                // Five entries: the post, the two comments sent here and the two from the seed.
                Assert.Equal(new[] { "第一条微博，你好世界！", "再谢", "多谢大家", "你好！", "欢迎欢迎！" }, Texts(Side(main)));
            });
        }

        [Fact]
        public void CommentFromMenuGoesToTheLastChosenPost()
        {
            Answer("菜单评论");
            Run("xiaocao", "xiaocao123", main =>
            {
                // Entry 4 is the rain post, so the menu comment must go there rather than to post
                // 3.
                Click(Find<Label>(Blog(main), "ping4"));
                Menu(main, "评论微博CToolStripMenuItem");

                Assert.Equal(new[] { "上海下雨了，大家出门记得带伞。", "菜单评论", "记得带伞" }, Texts(Side(main)));
            });
        }

        [Fact]
        public void EmptyOrTooLongCommentIsRefused()
        {
            // 121 characters is one over the limit in the refusal message. Because the dialog
            // stays visible after button1, the action closes it itself.
            When<frmReComment>(f =>
            {
                Get<TextBox>(f, "tbText").Text = new string('评', 121);
                Click(Get<Button>(f, "button1"));
                Assert.True(f.Visible);
                f.Close();
            });
            Run("xiaocao", "xiaocao123", main =>
            {
                Click(Find<Label>(Blog(main), "ping3"));
                // TextSend is still empty here, which gives the first refusal box. The menu's
                // dialog below gives the second one.
                Click(Find<Button>(Side(main), "btnEnter"));
                Menu(main, "评论微博CToolStripMenuItem");
                // Only the two seeded comments exist, so neither refused text was sent.
                Assert.Equal(2, ShareClass.SubBlogInfo.Count);
            });
            Assert.Equal(2, Boxes.Count(b => b == "评论不能小于1个汉字或大于120个汉字!"));
        }

        [Fact]
        public void ReplyToACommentIsSentAndTheListReloads()
        {
            string answered = null;
            When<frmReComment>(f =>
            {
                answered = Get<Label>(f, "lblSource").Text;
                Get<TextBox>(f, "tbText").Text = "谢谢";
                Click(Get<Button>(f, "button1"));
            });
            Run("xiaocao", "xiaocao123", main =>
            {
                Click(Find<Label>(Blog(main), "ping3"));
                // ping0 on the side panel belongs to comment 0, by 小雨. The dialog shows that
                // comment's text in lblSource, and the reply gets an @-prefix naming its author.
                Click(Find<Label>(Side(main), "ping0"));

                Assert.Equal("你好！", answered);
                Assert.Equal("回复@小雨:谢谢", ShareClass.SubBlogInfo[0].Text);
                // The post and three comments: the two from the seed and the reply.
                Assert.Equal(4, Texts(Side(main)).Count);
            });
        }

        [Fact]
        public void ReplyFromMenuNeedsAnOpenCommentList()
        {
            Answer("菜单回复");
            Run("xiaocao", "xiaocao123", main =>
            {
                Menu(main, "评论其它评论PToolStripMenuItem");
                Assert.Equal(new[] { "请先点 评论:N 打开一条微博的评论列表." }, Boxes);

                Click(Find<Label>(Blog(main), "ping3"));
                // Setting F_LocalId to 1 moves the reply away from 小雨's comment at index 0, so the
                // prefix names 明明.
                ShareClass.ReComment.F_LocalId = 1;
                Menu(main, "评论其它评论PToolStripMenuItem");
                Assert.Equal("回复@明明:菜单回复", ShareClass.SubBlogInfo[0].Text);
            });
        }

        [Fact]
        public void RepostFromCountShowsInFriendsTimeline()
        {
            Answer("好图");
            Run("xiaocao", "xiaocao123", main =>
            {
                // A click on the repost count opens the dialog answered with "好图".
                Click(Find<Label>(Blog(main), "guan4"));
                Menu(main, "好友更新ToolStripMenuItem");

                Assert.Equal("好图", Texts(Blog(main))[0]);
                // After the refresh the new repost is entry 0, so the reposted post moves from
                // index 4 to 5. Its count goes from 1 (TimelineTests) to 2.
                Assert.Equal("转发:2", Find<Label>(Blog(main), "guan5").Text);
            });
        }

        [Fact]
        public void RepostFromMenuMayBeEmpty()
        {
            Answer("");
            Run("dahai", "dahai123", main =>
            {
                Click(Find<Label>(Blog(main), "ping1"));
                // An empty repost text is accepted, and the entry then reads "转发微博". The reposted
                // post moves from index 1 to 2.
                Menu(main, "转发微博ZToolStripMenuItem");
                Menu(main, "好友更新ToolStripMenuItem");

                Assert.Equal("转发微博", Texts(Blog(main))[0]);
                Assert.Equal("转发:1", Find<Label>(Blog(main), "guan2").Text);
            });
        }
    }
}
