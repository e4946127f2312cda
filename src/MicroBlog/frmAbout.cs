/*
 * A dialog whose name label comes from ShareClass.AppName at construction.
 */
using System.Windows.Forms;
using SinaMicroBlog;

namespace MicroBlog
{
    /// <summary>
    /// 关于本程序
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblName.Text = ShareClass.AppName;
        }
    } //frmAbout
} //MicroBlog
