using System.Windows.Forms;

namespace MicroBlog
{
    /// <summary>
    /// 使用帮助
    /// </summary>
    public partial class frmHelp : Form
    {
        public frmHelp()
        {
            // The help text is set entirely in the designer.
            InitializeComponent();
        }
    } //frmHelp
} //MicroBlog
