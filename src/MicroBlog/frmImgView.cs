/*
 * Shows a larger picture and lets the user save it. Once the form is displayed, it loads the image
 * from ShareClass.ReComment.PicFileName. The button opens a save dialog limited to .jpg names, and
 * the file is written only in the dialog's FileOk handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SinaMicroBlog;

namespace MicroBlog
{
    /// <summary>
    /// 查看微博图像大图，以及另存图片
    /// </summary>
    public partial class frmImgView : Form
    {
        public frmImgView()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
                {
                    digSave.Filter = "图像文件*.jpg|*.jpg";                    
                    digSave.ShowDialog();
                } //button1_Click

        private void digSave_FileOk(object sender, CancelEventArgs e)
        {
            // Image stays null until the picture has loaded, so saving before then is refused with
            // a message.
            if (pictureBox1.Image == null) { ShareClass.ShowBox("图片还没有载入，请稍后再保存."); return; }
            pictureBox1.Image.Save(digSave.FileName);            
        } //digSave_FileOk

        private void frmImgView_Shown(object sender, EventArgs e)
        {
            pictureBox1.ImageLocation = ShareClass.ReComment.PicFileName;
        }
  
    } //end frmImgView

} //end MicroBlog
