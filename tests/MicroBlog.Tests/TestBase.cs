using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SinaApiStub;
using SinaMicroBlog;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MicroBlog.Tests
{
    /// <summary>
    /// Each test gets a fresh API stand-in on a free port of 127.0.0.1, the program's working
    /// folder (AppTool.xml, Img/tmp) and a timer that serves the modal windows the program opens:
    /// it records and closes message boxes and runs the actions queued with When.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected static readonly string Dir = Path.Combine(Path.GetTempPath(), "microblog-tests-" + Guid.NewGuid().ToString("N"));
        protected static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;
        protected readonly StubServer Server;
        protected readonly List<string> Boxes = new List<string>();
        private readonly List<KeyValuePair<Type, Action<Form>>> pending = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private Exception failure;
        private static TestBase current;

        static TestBase()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            //an exception in a form's event fails the running test, rather than ending the message loops of the later ones
            Application.ThreadException += (s, e) => current.failure = current.failure ?? e.Exception;
        }

        protected TestBase(int hourlyLimit = 1000)
        {
            File.Copy(Path.Combine(Output, "AppTool.xml"), Path.Combine(Dir, "AppTool.xml"), true);
            if (Directory.Exists(Path.Combine(Dir, "Img"))) Directory.Delete(Path.Combine(Dir, "Img"), true);
            Server = new StubServer(new SinaApi(Path.Combine(Output, "seed.xml"), hourlyLimit));
            Server.Start(0);
            Properties.Settings.Default["ApiUrl"] = "http://127.0.0.1:" + Server.Port + "/";
            TUser.UserState = new TAppTool();
            ShareClass.IsOnline = null;
            ShareClass.ReComment = new ShareClass.TReComment();
            ShareClass.BlogInfo.Clear();
            ShareClass.SubBlogInfo.Clear();
            current = this;
            timer.Tick += Serve;
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Server.Stop();
            if (failure != null) throw new TargetInvocationException(failure);
        }

        /// <summary>Runs the action on the next window of type T that opens.</summary>
        protected void When<T>(Action<T> action) where T : Form
        {
            pending.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => action((T)f)));
        }

        private void Serve(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Boxes.Add(Get<string>(f, "msgbox_text"));
                    f.Close();
                    continue;
                }
                int i = pending.FindIndex(p => p.Key == f.GetType());
                if (i < 0) continue;
                Action<Form> action = pending[i].Value;
                pending.RemoveAt(i);
                f.BeginInvoke((Action)(() => //outside the Tick, so that the timer serves the windows it opens
                {
                    try { action(f); }
                    catch (Exception ex) { failure = failure ?? ex; f.Close(); }
                }));
            }
        }

        /// <summary>
        /// Runs the main window as Program.Main does, the login window answered; the steps run
        /// once it is shown, then the window is closed. Exceptions of the steps are raised here.
        /// </summary>
        protected void Run(string user, string password, Action<frmMain> steps, bool savePassword = false, bool autoLogin = false)
        {
            When<FrmLogin>(f =>
            {
                Get<TextBox>(f, "tbUserName").Text = user;
                Get<TextBox>(f, "tbPwd").Text = password;
                Get<CheckBox>(f, "chkSavePwd").Checked = savePassword;
                Get<CheckBox>(f, "chkLogin").Checked = autoLogin;
                Click(Get<Button>(f, "button1"));
            });
            frmMain main = new frmMain();
            main.Shown += (s, e) => main.BeginInvoke((Action)(() =>
            {
                try { steps(main); }
                catch (Exception ex) { failure = failure ?? ex; }
                if (!main.IsDisposed) main.Close();
            }));
            Application.Run(main);
        }

        /// <summary>Lets the window system answer, until the condition holds or five seconds pass.</summary>
        protected static void Until(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        protected static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(field);
        }

        protected static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>Raises Click as a mouse click does, on a control or a menu item.</summary>
        protected static void Click(Component c)
        {
            Type t = c is ToolStripItem ? typeof(ToolStripItem) : typeof(Control);
            t.GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>The texts of the entries shown in a panel of the main window.</summary>
        protected static List<string> Texts(Control panel)
        {
            return panel.Controls.OfType<Panel>().Select(p => p.Controls.OfType<LinkLabel>().Single().Text).ToList();
        }
    }
}
