/*
 * Checks what the main window shows and does with timelines: the friends and public timelines,
 * posting, a user's own timeline, favourites, pictures, links, the tray and the cleanup on close.
 * Each entry of the PlBlog panel is a sub-panel whose controls are named by a prefix and the
 * entry's index, so tests reach them as name4, guan4, img4 and so on. Two tests depend on the
 * order of posts in the seed, and the link test adds a post first, which moves every index up by
 * one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SinaMicroBlog;
using Xunit;

namespace MicroBlog.Tests
{
    public class TimelineTests : TestBase
    {
        private static Panel Blog(frmMain main) { return Get<Panel>(main, "PlBlog"); }

        [Fact]
        public void FriendsTimelineShowsOwnAndFollowedPosts()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                Panel blog = Blog(main);
                // xiaocao's friends timeline, newest first, mixes own and followed posts.
                Assert.Equal(new[] { "转发微博", "周末有人一起爬山吗？", "推荐一个看海的网站 http://t.cn/aaaaaaaaaa1 照片很美", "第一条微博，你好世界！", "上海下雨了，大家出门记得带伞。", "今天去海边，风很大。" }, Texts(blog));
                Assert.Equal("明明", Find<Label>(blog, "name4").Text);
                Assert.Equal("转发:1", Find<Label>(blog, "guan4").Text);
                Assert.Equal("评论:2", Find<Label>(blog, "ping3").Text);
                Assert.NotEmpty(Find<Label>(blog, "createat0").Text);
                Assert.NotNull(Find<PictureBox>(blog, "tou0").Image);
                // 120 is the thumbnail's width in the timeline. The viewer test below gets the
                // full 400 by 300 picture.
                Assert.Equal(120, Find<PictureBox>(blog, "img4").Image.Width);
                // Post 3 has no picture, so no img3 control is made for it at all.
                Assert.Empty(blog.Controls.Find("img3", true));
            });
        }

        [Fact]
        public void PublicTimelineShowsEveryonesLatestPosts()
        {
            Run("xiaoyu", "xiaoyu123", main =>
            {
                // xiaoyu sees 2 posts in the friends timeline, and the public timeline menu shows
                // all 6.
                Assert.Equal(2, Texts(Blog(main)).Count);
                Click(Get<ToolStripMenuItem>(main, "最新20条ToolStripMenuItem"));
                Assert.Equal(6, Texts(Blog(main)).Count);
            });
        }

        [Fact]
        public void PostFromMainBoxShowsInOwnTimeline()
        {
            // 120 characters is the largest post that is accepted.
            string text = new string('草', 120);
            Run("mingming", "mingming123", main =>
            {
                Find<TextBox>(Blog(main), "MasterTextSend").Text = text;
                Click(Find<Button>(Blog(main), "MasterBtnEnter"));

                Assert.Equal(new[] { text, "周末有人一起爬山吗？", "上海下雨了，大家出门记得带伞。" }, Texts(Blog(main)));
            });
        }

        [Fact]
        public void EmptyOrTooLongPostIsRefusedBeforeSending()
        {
            Run("mingming", "mingming123", main =>
            {
                foreach (string text in new[] { "", new string('草', 121) })
                {
                    Find<TextBox>(Blog(main), "MasterTextSend").Text = text;
                    Click(Find<Button>(Blog(main), "MasterBtnEnter"));
                }
                Assert.Equal(2, Boxes.Count(b => b == "发表的微博不可以小于1个汉字或大于120个汉字!"));
                ShareClass.GetBlogInfo(ShareClass.Sina.GetUser_TimeLine("1002", "1002", "", ""));
                Assert.Equal(2, ShareClass.BlogInfo.Count);
            });
        }

        [Fact]
        public void ClickingANameShowsThatUsersTimeline()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                // Entry 1 is by 明明, and the panel is replaced by his two posts.
                Click(Find<Label>(Blog(main), "name1"));
                Assert.Equal(new[] { "周末有人一起爬山吗？", "上海下雨了，大家出门记得带伞。" }, Texts(Blog(main)));
            });
        }

        [Fact]
        public void CommenterWithoutPostsShowsAnEmptyTimeline()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                Click(Find<Label>(Blog(main), "ping3"));
                Label commenter = Find<Label>(Get<Panel>(main, "pl2"), "name0");
                Assert.Equal("小雨", commenter.Text);
                // 小雨, the commenter, has no posts, so the panel is emptied but the post box at its
                // top is rebuilt.
                Click(commenter);

                Assert.Empty(ShareClass.BlogInfo);
                Assert.Empty(Texts(Blog(main)));
                Assert.NotNull(Find<TextBox>(Blog(main), "MasterTextSend"));
            });
        }

        [Fact]
        public void FavouriteSucceedsOnceThenFails()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                Click(Find<Label>(Blog(main), "shou0"));
                // Favouriting the same post twice gives a success box and then a failure box, in
                // that order.
                Click(Find<Label>(Blog(main), "shou0"));
            });
            Assert.Equal(new[] { "收藏成功!", "收藏失败!" }, Boxes);
        }

        [Fact]
        public void PictureOpensInViewerAndSavesAsJpg()
        {
            string file = Path.Combine(Dir, "saved.jpg");
            Size shown = Size.Empty;
            When<frmImgView>(f =>
            {
                PictureBox picture = Get<PictureBox>(f, "pictureBox1");
                // The viewer loads the picture after it opens, so the action waits until an image
                // other than InitialImage is shown.
                Until(() => picture.Image != null && picture.Image != picture.InitialImage);
                shown = picture.Image.Size;
                Get<SaveFileDialog>(f, "digSave").FileName = file;
                // The FileOk handler is called directly with the file name set, so no save dialog
                // is shown.
                Call(f, "digSave_FileOk", f, new CancelEventArgs());
                f.Close();
            });
            Run("xiaocao", "xiaocao123", main => Click(Find<PictureBox>(Blog(main), "img4")));

            Assert.Equal(new Size(400, 300), shown);
            using (Image saved = Image.FromFile(file)) Assert.Equal(new Size(400, 300), saved.Size);
        }

        [Fact]
        public void LinkIsHandedToExplorer()
        {
            string bin = Path.Combine(Dir, "bin"), opened = Path.Combine(Dir, "opened.txt");
            Directory.CreateDirectory(bin);
            // A script named explorer, placed first on PATH, appends its first argument to
            // opened.txt. This is how the test sees what a link click starts. The ':' separator
            // and chmod require a Unix-like system.
            File.WriteAllText(Path.Combine(bin, "explorer"), "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "explorer")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

            new ClassSina("xiaocao", "xiaocao123").uploadMessage("网址写错了 http:/t.cn"); //fewer than 23 characters from "http" on

            Run("xiaocao", "xiaocao123", main =>
            {
                // With the added post at index 0, entry 3 is the post with the t.cn link. The loop
                // waits after each click so that the lines are written in click order.
                foreach (string name in new[] { "info3", "info0" })
                {
                    LinkLabel link = Find<LinkLabel>(Blog(main), name);
                    Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
                }
            });
            // After the window closes, the test waits until both lines are there.
            for (int i = 0; i < 50 && File.ReadAllLines(opened).Length < 2; i++) System.Threading.Thread.Sleep(100);

            // The full link is passed as written, and the short broken one is passed unchanged.
            Assert.Equal(new[] { "http://t.cn/aaaaaaaaaa1", "http:/t.cn" }, File.ReadAllLines(opened));
        }

        [Fact]
        public void MinimisingHidesToTrayAndTrayMenuBringsItBack()
        {
            Run("xiaocao", "xiaocao123", main =>
            {
                NotifyIcon tray = Get<NotifyIcon>(main, "notifyIcon");
                main.WindowState = FormWindowState.Minimized;
                Until(() => !main.Visible);
                Assert.False(main.Visible);
                // Minimising hides the window and shows the tray icon in its place.
                Assert.True(tray.Visible);

                Click(Get<ToolStripMenuItem>(main, "打开主窗口ToolStripMenuItem"));
                Until(() => main.Visible && main.WindowState == FormWindowState.Normal);
                Assert.True(main.Visible);
                Assert.True(Get<MenuStrip>(main, "menuStrip1").Visible);
                Assert.Equal(FormWindowState.Normal, main.WindowState);
                // The tray menu restores the window with its menu strip and hides the icon again.
                Assert.False(tray.Visible);

                main.WindowState = FormWindowState.Minimized; //and once more after the restore
                Until(() => !main.Visible);
                Assert.True(tray.Visible);
            });
        }

        [Fact]
        public void ClosingMainWindowDeletesDownloadedImages()
        {
            string tmp = Path.Combine(Dir, "Img", "tmp");
            // Avatars and thumbnails downloaded for the timeline are in Img/tmp while the window
            // is open. Closing the window empties the folder.
            Run("xiaocao", "xiaocao123", main => Assert.NotEmpty(Directory.GetFiles(tmp)));
            Assert.Empty(Directory.GetFiles(tmp));
        }
    }
}
