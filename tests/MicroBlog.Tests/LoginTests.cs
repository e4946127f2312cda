/*
 * Covers the login window: a real login writes AppTool.xml to the working folder and sets
 * ShareClass.IsOnline to "true". A wrong password leaves the file unchanged, and the saved
 * settings fill the window on its next start. The auto-login timer is driven by calling its
 * handler directly.
 */
using System.IO;
using System.Windows.Forms;
using SinaMicroBlog;
using Xunit;

namespace MicroBlog.Tests
{
    public class LoginTests : TestBase
    {
        /// <summary>
        /// AppTool.xml sits in Dir, which TestBase makes the working folder and refreshes from the
        /// build output before each test.
        /// </summary>
        private static string Saved() { return File.ReadAllText(Path.Combine(Dir, "AppTool.xml")); }

        [Fact]
        public void LoginFillsSelfInfoSavesSettingsAndOpensMainWindow()
        {
            File.Delete(Path.Combine(Dir, "AppTool.xml")); //the first login writes it
            Run("xiaocao", "xiaocao123", main =>
            {
                Assert.True(main.Visible);
                Assert.Equal("小草", ShareClass.SelfUserInfo.Name);
                Assert.Equal("转发微博", ShareClass.SelfUserInfo.LastStatusText);
            }, savePassword: true);

            // Name and password are stored as XmlReadWrite.EncStr gives them, so the test compares
            // the encoded forms and not the plain text.
            Assert.Contains("<UserName>" + XmlReadWrite.EncStr("xiaocao") + "</UserName>", Saved());
            Assert.Contains("<UserPwd>" + XmlReadWrite.EncStr("xiaocao123") + "</UserPwd>", Saved());
            Assert.Contains("<IsSave>true</IsSave>", Saved());
        }

        [Fact]
        public void WrongPasswordIsRefusedAndNothingIsSaved()
        {
            string before = Saved();
            FrmLogin login = new FrmLogin();
            login.Show();
            Get<TextBox>(login, "tbUserName").Text = "xiaocao";
            Get<TextBox>(login, "tbPwd").Text = "wrong";
            // MessageBox.Show blocks in its own loop, where the TestBase timer records and closes
            // the box, so Boxes is already filled when Click returns.
            Click(Get<Button>(login, "button1"));

            Assert.Equal(new[] { "帐号或密码错误，请重新输入." }, Boxes);
            Assert.NotEqual("true", ShareClass.IsOnline);
            Assert.Equal(before, Saved());
        }

        [Fact]
        public void NextStartShowsSavedLoginAndLogsInByItselfAfterSixTicks()
        {
            Run("xiaocao", "xiaocao123", main => { }, savePassword: true, autoLogin: true);
            // Resetting IsOnline makes the later login by the timer visible.
            ShareClass.IsOnline = null;

            FrmLogin login = new FrmLogin();
            login.Show();
            Assert.Equal("xiaocao", Get<TextBox>(login, "tbUserName").Text);
            Assert.Equal("xiaocao123", Get<TextBox>(login, "tbPwd").Text);
            Assert.True(Get<CheckBox>(login, "chkSavePwd").Checked);
            Assert.True(Get<CheckBox>(login, "chkLogin").Checked);
            // Five ticks leave the user offline and the sixth logs in.
            for (int i = 0; i < 5; i++) Call(login, "timer1_Tick", login, System.EventArgs.Empty);
            Assert.Null(ShareClass.IsOnline);
            Call(login, "timer1_Tick", login, System.EventArgs.Empty);
            Assert.Equal("true", ShareClass.IsOnline);
        }

        [Fact]
        public void LoginWithoutSavedPasswordReadsBackWithEmptyPassword()
        {
            Run("xiaocao", "xiaocao123", main => { });
            // Without savePassword, UserPwd is written as an empty element, and it reads back as
            // an empty box.
            Assert.Contains("<UserPwd />", Saved());

            FrmLogin login = new FrmLogin();
            login.Show();
            Assert.Equal("xiaocao", Get<TextBox>(login, "tbUserName").Text);
            Assert.Equal("", Get<TextBox>(login, "tbPwd").Text);
            Assert.False(Get<CheckBox>(login, "chkSavePwd").Checked);
        }

        [Fact]
        public void CancelEndsTheProgram()
        {
            // button2 of the login window cancels. Application.Run then returns with the main
            // window already disposed and nobody online.
            When<FrmLogin>(f => Click(Get<Button>(f, "button2")));
            frmMain main = new frmMain();
            Application.Run(main);

            Assert.True(main.IsDisposed);
            Assert.False(Get<NotifyIcon>(main, "notifyIcon").Visible); //the tray icon is gone before Mono closes its X connection
            Assert.NotEqual("true", ShareClass.IsOnline);
        }
    }
}
