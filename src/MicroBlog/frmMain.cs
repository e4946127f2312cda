/*
 * Builds the main form's two scrolling panels at run time from lists held in ShareClass. PlBlog
 * gets a compose box and one card per post in ShareClass.BlogInfo. pl2 gets the selected post, a
 * comment box and one card per comment in ShareClass.SubBlogInfo. Each rebuild first disposes
 * every child of its panel, then places new controls top to bottom at fixed pixel offsets. Card
 * controls carry their list index in Tag, and click handlers use it to index back into BlogInfo or
 * SubBlogInfo, so a list must be redrawn whenever it is reloaded. The post and comment picked for
 * forwarding or replying are kept in ShareClass.ReComment (LocalId, F_LocalId, Blog, type), which
 * is set before frmReComment is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SinaMicroBlog;

namespace MicroBlog
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Empties PlBlog before CreateSender draws it again, so cards from the previous list never
        /// stay behind.
        /// </summary>
        private void DestroySender()
        {
            // Disposing a control also removes it from its parent's Controls collection, so index
            // 0 always holds the next remaining child and the loop ends when the collection is
            // empty; walking upward by index would skip every second child.
            while (PlBlog.Controls.Count > 0)
            {
                PlBlog.Controls[0].Dispose();
            }
        }
        
        /// <summary>
        /// Redraws the whole post list from ShareClass.BlogInfo. Rows go down the panel: compose
        /// box at 1, button at 86, first card at 115, and each card takes its height plus a 5-pixel
        /// gap. Example: a card without a picture at 115 puts the next one at 235, and a card with
        /// a picture there puts the third at 235+190+5=430.
        /// </summary>
        private void CreateSender()
        {
            DestroySender();
            // Called once before any card is built; the per-card labels below then take their
            // numbers from ShareClass.GetZuanFaCount and GetPingLunCount.
            ShareClass.GetPinLunZuanFaCount(ShareClass.GetZuanFaPingLunShu());
            int locationTop = 1;
            //发送窗口
            TextBox text = new TextBox();
            text.Name = "MasterTextSend";
            Point loc = new Point(2, locationTop);
            text.Location = loc;
            Size sizeText = new Size(540, 80);
            text.Size = sizeText;
            text.Multiline = true;
            // The compose box is the first child added, so it sits at index 0, where
            // SubSenderMaster_Btn_Click finds it by looking for the first TextBox.
            PlBlog.Controls.Add(text);

            Button btnEnter = new Button();
            btnEnter.Name = "MasterBtnEnter";
            loc.X = 470;
            loc.Y = locationTop + 85;
            btnEnter.Location = loc;
            sizeText.Width = 60;
            sizeText.Height = 25;
            btnEnter.Size = sizeText;
            btnEnter.Text = "发 表";
            btnEnter.Click += new EventHandler(SubSenderMaster_Btn_Click);
            PlBlog.Controls.Add(btnEnter);
            // The button ends at 86+25=111, so the first card starts 4 pixels below it.
            locationTop = 115;

            for (int i = 0; i < ShareClass.BlogInfo.Count; i++)
            {
                String IsSmallImg;
                // A post with a picture gets the taller 190-pixel card, which leaves room for the
                // 100-pixel preview placed at y 82.
                if (ShareClass.BlogInfo[i].ImgICon != null)
                    IsSmallImg = "Y";
                else
                    IsSmallImg = "N";

                int h = 0;          //Form高度
                if (IsSmallImg == "Y")
                    h = 190;
                else
                    h = 115;
                Panel pl = new Panel();
                pl.Name = "pl" + Convert.ToString(i);
                Point loc1 = new Point(2, locationTop);
                pl.Location = loc1;
                Size sizePL = new Size(540, h);
                pl.Size = sizePL;
                // Every control in the card stores the same index i, which is the only link from a
                // clicked control back to BlogInfo[i].
                pl.Tag = i;
                pl.BorderStyle = BorderStyle.FixedSingle;
                // The panel and all its children share the hover colours set by PnlMouseEnter and
                // PnlMouseLeave.
                pl.MouseEnter += new EventHandler(PnlMouseEnter);
                pl.MouseLeave += new EventHandler(PnlMouseLeave);
                pl.BackColor = Color.Azure;
                PlBlog.Controls.Add(pl);

                PictureBox pic = new PictureBox();
                pic.Name = "tou" + Convert.ToString(i);
                loc1.X = 10;
                loc1.Y = 10;
                pic.Location = loc1;
                sizePL.Height = 89;
                sizePL.Width = 89;
                pic.Size = sizePL;
                pic.Tag = i;
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                // PictureBox.Load fetches the avatar synchronously, so each card waits for its
                // image before the next one is built.
                pic.Load(ShareClass.BlogInfo[i].UserInfo.Img);
                pic.MouseEnter += new EventHandler(SubSenderPictureBoxMouseEnter);
                pl.Controls.Add(pic);

                Label labelName = new Label();
                labelName.Name = "name" + Convert.ToString(i);
                loc1.X = 10;
                loc1.Y = 100;
                labelName.Location = loc1;
                sizePL.Width = 90;
                sizePL.Height = 16;
                labelName.Size = sizePL;
                labelName.Tag = i;
                labelName.BackColor = Color.Azure;
                labelName.Cursor = Cursors.Hand;
                labelName.Text = ShareClass.BlogInfo[i].UserInfo.Name;
                labelName.MouseEnter += new EventHandler(SubSenderLabelMouseEnter);
                // Clicking the nickname swaps the list for that user's own timeline.
                labelName.Click += new EventHandler(SubSenderNiChen_Click);
                pl.Controls.Add(labelName);

                
                // Only the first "http" is made clickable, with a fixed length of 23 characters.
                // linkLabel1_LinkClicked cuts the same 23 characters, or fewer at the end of the
                // text, so the two lengths must stay equal.
                int LinkIndex=ShareClass.BlogInfo[i].Text.IndexOf("http");
                LinkLabel labelInfo = new LinkLabel();
                labelInfo.Name = "info" + Convert.ToString(i);
                loc1.X = 120;
                loc1.Y = 5;
                labelInfo.Location = loc1;
                sizePL.Width = 400;
                sizePL.Height = 70;
                labelInfo.Size = sizePL;
                labelInfo.Tag = i;
                labelInfo.BackColor = Color.Azure;
                labelInfo.MouseEnter += new EventHandler(SubSenderTextMouseEnter);
                labelInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
                labelInfo.LinkBehavior = LinkBehavior.NeverUnderline;
                labelInfo.Text = ShareClass.BlogInfo[i].Text;
                if (LinkIndex >= 0)
                    labelInfo.Links.Add(LinkIndex, 23);
                else if (labelInfo.Links.Count>0) labelInfo.Links.Clear();

                pl.Controls.Add(labelInfo);

                sizePL.Height = 13;
                sizePL.Width = 50;
                // The three action labels sit 80 pixels apart at x 300, 380 and 460 on row 80.
                int stringIndex = 300;
                Label labelZuanFa = new Label();
                labelZuanFa.Name = "guan" + Convert.ToString(i);
                loc1.X = stringIndex;
                loc1.Y = 80;
                labelZuanFa.Location = loc1;
                labelZuanFa.Size = sizePL;
                labelZuanFa.Tag = i;
                labelZuanFa.BackColor = Color.Azure;
                labelZuanFa.MouseEnter += new EventHandler(SubSenderLabelMouseEnter);
                labelZuanFa.Click += new EventHandler(SubSenderZuanFa_Click);
                labelZuanFa.Text = "转发:" + ShareClass.GetZuanFaCount(ShareClass.BlogInfo[i].Id);
                labelZuanFa.Cursor = Cursors.Hand;
                pl.Controls.Add(labelZuanFa);

                Label labelPingLun = new Label();
                labelPingLun.Name = "ping" + Convert.ToString(i);
                loc1.X = stringIndex + 80;
                loc1.Y = 80;
                labelPingLun.Location = loc1;
                labelPingLun.Size = sizePL;
                labelPingLun.Tag = i;
                labelPingLun.BackColor = Color.Azure;
                labelPingLun.MouseEnter += new EventHandler(SubSenderLabelMouseEnter);
                labelPingLun.Click += new EventHandler(SubSenderPinLun_Click);
                labelPingLun.Text = "评论:" + ShareClass.GetPingLunCount(ShareClass.BlogInfo[i].Id);
                labelPingLun.Cursor = Cursors.Hand;
                pl.Controls.Add(labelPingLun);

                Label labelShouChang = new Label();
                labelShouChang.Name = "shou" + Convert.ToString(i);
                loc1.X = stringIndex + 160;
                loc1.Y = 80;
                labelShouChang.Location = loc1;
                labelShouChang.Size = sizePL;
                labelShouChang.Tag = i;
                labelShouChang.BackColor = Color.Azure;
                labelShouChang.MouseEnter += new EventHandler(SubSenderLabelMouseEnter);
                labelShouChang.Click += new EventHandler(SubSenderShouChang_Click);
                labelShouChang.Cursor = Cursors.Hand;
                // Always shows the same text; the post it acts on comes only from Tag.
                labelShouChang.Text = "收藏它";
                pl.Controls.Add(labelShouChang);

                Label CreateAt = new Label();
                CreateAt.Name = "createat" + Convert.ToString(i);
                // At x 383 with width 150 the time label ends at 533, inside the 540-pixel card.
                loc1.X = 383;
                loc1.Y = 95;
                CreateAt.Location = loc1;
                sizePL.Width = 150;
                CreateAt.Size = sizePL;
                CreateAt.Tag = i;
                CreateAt.BackColor = Color.Azure;
                CreateAt.MouseEnter += new EventHandler(SubSenderLabelMouseEnter);
                CreateAt.Text = ShareClass.BlogInfo[i].Created_At;
                pl.Controls.Add(CreateAt);
                // The preview runs from y 82 to 182, inside the 190-pixel card chosen above.
                if (IsSmallImg == "Y")
                {
                    PictureBox Img = new PictureBox();
                    Img.Name = "img" + Convert.ToString(i);
                    loc1.X = 110;
                    loc1.Y = 82;
                    Img.Location = loc1;
                    sizePL.Height = 100;
                    sizePL.Width = 130;
                    Img.Size = sizePL;
                    Img.Tag = i;
                    Img.Cursor = Cursors.Hand;
                    // The address from ImgICon is turned into a local path by
                    // GetImgNameAndPathAndDown with "C", and the PictureBox loads from that path.
                    Img.Load(ShareClass.GetImgNameAndPathAndDown(ShareClass.BlogInfo[i].ImgICon, "C"));
                    Img.MouseEnter += new EventHandler(SubSenderPictureBoxMouseEnter);
                    Img.Click += new EventHandler(SubSenderPictureBox_Click);
                    pl.Controls.Add(Img);
                }
                // Moves the next card below this one with the 5-pixel gap; h is 190 or 115 as
                // chosen above.
                locationTop = locationTop + h + 5;
            }
            
        }

        /// <summary>
        /// Posts the text from the compose box, then reloads the list with the signed-in user's own
        /// timeline (SelfUserInfo.Id) rather than the friends timeline, and redraws it.
        /// </summary>
        private void SubSenderMaster_Btn_Click(Object Sender, EventArgs e)
        {
            String Text="";
            // Stops one child short of the end; the compose box is at index 0, so it is found on
            // the first pass.
            for (int i = 0; i < PlBlog.Controls.Count - 1; i++)
            {
                if (PlBlog.Controls[i] is TextBox)
                {
                    Text = PlBlog.Controls[i].Text;
                    break;
                }
            }
            // Length counts UTF-16 units, so each common Chinese character counts as one. An empty
            // box or 121 characters shows the message and sends nothing.
            if (Text.Length <1 || Text.Length>120 )
            {
                ShareClass.ShowBox("发表的微博不可以小于1个汉字或大于120个汉字!");
                return;
            }
            Sina.uploadMessage(Text);
            ShareClass.GetBlogInfo(Sina.GetUser_TimeLine(ShareClass.SelfUserInfo.Id, ShareClass.SelfUserInfo.Id, "", ""));
            CreateSender();
        }

        /// <summary>
        /// Colours the card and its direct children. Moving onto a child raises MouseLeave on the
        /// panel, which resets it, and the child's MouseEnter then calls this through Parent to
        /// restore the highlight.
        /// </summary>
        private void PnlMouseEnter(Object Sender, EventArgs e)
        {
            Panel Pnl = (Panel)Sender;
            Pnl.BackColor = Color.PaleTurquoise;
            for (int i = 0; i < Pnl.Controls.Count; i++)
            {
                Pnl.Controls[i].BackColor = Color.PaleTurquoise;
            }
        }

        private void PnlMouseLeave(Object Sender, EventArgs e)
        {
            Panel Pnl = (Panel)Sender;
            Pnl.BackColor = Color.Azure;
            for (int i = 0; i < Pnl.Controls.Count; i++)
            {
                Pnl.Controls[i].BackColor = Color.Azure;
            }
        }

        /// <summary>
        /// The text, label and picture handlers below all pass their parent card to PnlMouseEnter,
        /// so the card stays highlighted while the pointer is over any of its children.
        /// </summary>
        private void SubSenderTextMouseEnter(Object Sender, EventArgs e)
        {
            LinkLabel labelInfo = (LinkLabel)Sender;
            PnlMouseEnter(labelInfo.Parent, e);
        }

        private void SubSenderLabelMouseEnter(Object Sender, EventArgs e)
        {
            Label labelInfo = (Label)Sender;
            PnlMouseEnter(labelInfo.Parent, e);
        }

        private void SubSenderPictureBoxMouseEnter(Object Sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)Sender;
            PnlMouseEnter(pic.Parent, e);
        }

        /// <summary>
        /// Only the post preview has this handler; the avatar has none.
        /// </summary>
        private void SubSenderPictureBox_Click(Object Sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)Sender;
            PnlMouseEnter(pic.Parent, e);
            frmImgView frm = new frmImgView();
            // The path for the larger image is resolved with "S" and stored in
            // ReComment.PicFileName before the dialog opens, so it must be set before ShowDialog.
            ShareClass.ReComment.PicFileName = ShareClass.GetImgNameAndPathAndDown(ShareClass.BlogInfo[Convert.ToInt32(pic.Tag)].ImgSmall, "S");
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Rebuilds the address from the first "http" plus 23 characters, the same range given to
        /// Links.Add, or up to the end of the text where fewer than 23 characters follow.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel l = (LinkLabel)sender;
            // Example: text 30 characters long with "http" at 20 leaves only 10 characters, so
            // Min(23, 10) keeps Substring inside the text.
            if (l.Links.Count > 0)
                ShareClass.OpenWebSite(l.Text.Substring(l.Text.IndexOf("http"), Math.Min(23, l.Text.Length - l.Text.IndexOf("http"))));
        }

        /// <summary>
        /// Sets the same ReComment fields as ShowReComment("A"), but takes the post from the
        /// clicked card's Tag instead of the last selection. Nothing is redrawn after the dialog
        /// closes.
        /// </summary>
        private void SubSenderZuanFa_Click(Object Sender, EventArgs e)
        {
            Label lab = (Label)Sender;
            ShareClass.ReComment.LocalId = Convert.ToInt32(lab.Tag.ToString());
            ShareClass.ReComment.Blog = ShareClass.BlogInfo[ShareClass.ReComment.LocalId];
            ShareClass.ReComment.type = "A";
            frmReComment frm = new frmReComment();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void SubSenderPinLun_Click(Object Sender, EventArgs e)
        {
            Label lab = (Label)Sender;
            // Blog keeps the parent post after this handler, because the comment button and the
            // comment replies below rely on it, also after the main list has been reloaded.
            ShareClass.ReComment.LocalId = Convert.ToInt32(lab.Tag.ToString());
            ShareClass.ReComment.Blog = ShareClass.BlogInfo[ShareClass.ReComment.LocalId];
            // Fetches the comments of the clicked post into SubBlogInfo, and CreateSubSender then
            // draws them in pl2.
            ShareClass.GetSubBlogInfo(ShareClass.BlogInfo[ShareClass.ReComment.LocalId].Id);
            CreateSubSender();
        }

        private void SubSenderShouChang_Click(Object Sender, EventArgs e)
        {
            Label lab = (Label)Sender;
            // Any non-empty reply from CreateFavorites counts as success; only an empty string is
            // shown as a failure.
            if (Sina.CreateFavorites(ShareClass.BlogInfo[Convert.ToInt32(lab.Tag.ToString())].Id) != "")
                ShareClass.ShowBox("收藏成功!");
            else
                ShareClass.ShowBox("收藏失败!");
            
        }
       

        private void SubSenderNiChen_Click(Object Sender, EventArgs e)
        {
            Label lab = (Label)Sender;
            // Uid is passed as both of the first two arguments, and the list in PlBlog is replaced
            // by that user's timeline.
            string Uid = ShareClass.BlogInfo[Convert.ToInt32(lab.Tag.ToString())].UserInfo.Id;
            ShareClass.GetBlogInfo(Sina.GetUser_TimeLine(Uid, Uid, "", ""));
            CreateSender();
        }

        #region 转发那一套
        //微博内容
        private void DestroySubSender()
        {
            // Removes and disposes every child of pl2, including the controls the designer placed
            // there, for the same index-0 reason as DestroySender.
            while (pl2.Controls.Count > 0)
            {
                pl2.Controls[0].Dispose();
            }
        }

        /// <summary>
        /// Redraws pl2 from top to bottom: the parent post at 1 (115 high), the comment box at 122,
        /// the button at 122+85=207, and the first comment card at 207+27=234. Each comment card
        /// then adds 115+5.
        /// </summary>
        private void CreateSubSender()
        {
            // Sets pl2 back to the 400-pixel width given in the designer each time it is rebuilt.
            pl2.Width = 400;
            DestroySubSender();
            // Called once before drawing, in the same way as in CreateSender.
            ShareClass.GetPinLunZuanFaCount(ShareClass.GetZuanFaPingLunShu());
            int locationTop = 1;

            // The parent post is read from ReComment.Blog, so Blog must be set before this runs.
            CreateMasterComment(locationTop);
            locationTop = 122;
            TextBox text = new TextBox();
            text.Name = "TextSend";
            Point loc = new Point(2, locationTop);
            text.Location = loc;
            Size sizeText = new Size(375, 80);
            text.Size = sizeText;
            text.Multiline = true;
            pl2.Controls.Add(text);

            Button btnEnter = new Button();
            btnEnter.Name = "btnEnter";
            loc.X = 300;
            locationTop = locationTop + 85;
            loc.Y = locationTop;
            btnEnter.Location = loc;
            sizeText.Width = 60;
            sizeText.Height = 25;
            btnEnter.Size = sizeText;
            btnEnter.Text = "评 论";
            btnEnter.Click += new EventHandler(SubSenderComment_Btn_Click);
            pl2.Controls.Add(btnEnter);
            locationTop = locationTop + 27;

            CreateForComment(ShareClass.SubBlogInfo.Count, locationTop);
        }

        /// <summary>
        /// Draws ReComment.Blog in a fixed card without hover, click or LinkClicked handlers, so
        /// its link range opens nothing.
        /// </summary>
        private void CreateMasterComment(int Top)
        {
            int h = 115;
            Panel pl = new Panel();
            pl.Name = "CommentMasterPl";
            Point loc1 = new Point(2, Top);
            pl.Location = loc1;
            Size sizePL = new Size(375, h);
            pl.Size = sizePL;
            pl.BorderStyle = BorderStyle.FixedSingle;
            pl.BackColor = Color.Azure;
            pl2.Controls.Add(pl);

            PictureBox pic = new PictureBox();
            pic.Name = "CommentMasterTou";
            loc1.X = 10;
            loc1.Y = 10;
            pic.Location = loc1;
            sizePL.Height = 60;
            sizePL.Width = 60;
            pic.Size = sizePL;
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            // A 60-pixel avatar is used here, smaller than the 89-pixel one in the main list, to
            // fit the 375-pixel card.
            pic.Load(ShareClass.ReComment.Blog.UserInfo.Img);
            pl.Controls.Add(pic);

            Label labelName = new Label();
            labelName.Name = "CommentMasterName";
            loc1.X = 10;
            loc1.Y = 70;
            labelName.Location = loc1;
            sizePL.Width = 73;
            sizePL.Height = 16;
            labelName.Size = sizePL;
            labelName.BackColor = Color.Azure;
            labelName.Text = ShareClass.ReComment.Blog.UserInfo.Name;
            pl.Controls.Add(labelName);

            int LinkIndex = ShareClass.ReComment.Blog.Text.IndexOf("http");
            LinkLabel labelInfo = new LinkLabel();
            labelInfo.Name = "CommentMasterInfo";
            loc1.X = 90;
            loc1.Y = 5;
            labelInfo.Location = loc1;
            sizePL.Width = 270;
            sizePL.Height = 70;
            labelInfo.Size = sizePL;
            labelInfo.BackColor = Color.Azure;
            labelInfo.LinkBehavior = LinkBehavior.NeverUnderline;
            labelInfo.Text = ShareClass.ReComment.Blog.Text;
            if (LinkIndex >= 0)
                labelInfo.Links.Add(LinkIndex, 23);
            else if (labelInfo.Links.Count > 0) labelInfo.Links.Clear();
            pl.Controls.Add(labelInfo);

            sizePL.Height = 13;
            sizePL.Width = 50;
            Label CreateAt = new Label();
            CreateAt.Name = "CommentMasterTime";
            loc1.X = 250;
            loc1.Y = 93;
            CreateAt.Location = loc1;
            sizePL.Width = 150;
            CreateAt.Size = sizePL;
            CreateAt.BackColor = Color.Azure;
            CreateAt.Text = ShareClass.ReComment.Blog.Created_At;
            pl.Controls.Add(CreateAt);
        }

        /// <summary>
        /// Count is SubBlogInfo.Count, and Top is a local copy advanced by 120 per card. Panel
        /// names repeat those in PlBlog, but each panel has a different parent.
        /// </summary>
        private void CreateForComment(int Count, int Top)
        {

            for (int i = 0; i < Count; i++)
            {
                int h = 115;
                Panel pl = new Panel();
                pl.Name = "pl" + Convert.ToString(i);
                Point loc1 = new Point(2, Top);
                pl.Location = loc1;
                Size sizePL = new Size(375, h);
                pl.Size = sizePL;
                pl.Tag = i;
                pl.BorderStyle = BorderStyle.FixedSingle;
                pl.MouseEnter += new EventHandler(PnlMouseEnter);
                pl.MouseLeave += new EventHandler(PnlMouseLeave);
                pl.BackColor = Color.Azure;
                pl2.Controls.Add(pl);

                PictureBox pic = new PictureBox();
                pic.Name = "tou" + Convert.ToString(i);
                loc1.X = 10;
                loc1.Y = 10;
                pic.Location = loc1;
                sizePL.Height = 60;
                sizePL.Width = 60;
                pic.Size = sizePL;
                pic.Tag = i;
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                // Comment cards read their author from SubBlogInfo[i].User, while post cards use
                // UserInfo.
                pic.Load(ShareClass.SubBlogInfo[i].User.Img);
                pic.MouseEnter += new EventHandler(SubSenderPictureBoxMouseEnter);
                pl.Controls.Add(pic);

                Label labelName = new Label();
                labelName.Name = "name" + Convert.ToString(i);
                loc1.X = 10;
                loc1.Y = 70;
                labelName.Location = loc1;
                sizePL.Width = 73;
                sizePL.Height = 16;
                labelName.Size = sizePL;
                labelName.Tag = i;
                labelName.BackColor = Color.Azure;
                labelName.Text = ShareClass.SubBlogInfo[i].User.Name;
                labelName.Cursor = Cursors.Hand;
                labelName.MouseEnter += new EventHandler(SubSenderLabelMouseEnter);
                labelName.Click += new EventHandler(SubSenderPinLunNiChen_Click);
                pl.Controls.Add(labelName);

                int LinkIndex = ShareClass.SubBlogInfo[i].Text.IndexOf("http");
                LinkLabel labelInfo = new LinkLabel();
                labelInfo.Name = "info" + Convert.ToString(i);
                loc1.X = 90;
                loc1.Y = 5;
                labelInfo.Location = loc1;
                sizePL.Width = 270;
                sizePL.Height = 70;
                labelInfo.Size = sizePL;
                labelInfo.Tag = i;
                labelInfo.BackColor = Color.Azure;
                // The hover and link handlers act on Parent and Text, not Tag, so they work the
                // same on post and comment cards.
                labelInfo.MouseEnter += new EventHandler(SubSenderTextMouseEnter);
                labelInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
                labelInfo.LinkBehavior = LinkBehavior.NeverUnderline;
                labelInfo.Text = ShareClass.SubBlogInfo[i].Text;
                if (LinkIndex >= 0)
                    labelInfo.Links.Add(LinkIndex, 23);
                else if (labelInfo.Links.Count > 0) labelInfo.Links.Clear();
                pl.Controls.Add(labelInfo);


                sizePL.Height = 13;
                sizePL.Width = 50;
                int stringIndex = 200;

                Label labelPingLun = new Label();
                labelPingLun.Name = "ping" + Convert.ToString(i);
                // With stringIndex 200 the single "评论" label sits at x 340, the right end of the
                // 375-pixel card.
                loc1.X = stringIndex + 140;
                loc1.Y = 80;
                labelPingLun.Location = loc1;
                labelPingLun.Size = sizePL;
                labelPingLun.Tag = i;
                labelPingLun.BackColor = Color.Azure;
                labelPingLun.MouseEnter += new EventHandler(SubSenderLabelMouseEnter);
                labelPingLun.Click += new EventHandler(SubSenderCommentPinLun_Click);
                labelPingLun.Cursor = Cursors.Hand;
                labelPingLun.Text = "评论";   
                pl.Controls.Add(labelPingLun);

                Label CreateAt = new Label();
                CreateAt.Name = "createat" + Convert.ToString(i);
                loc1.X = 250;
                loc1.Y = 93;
                CreateAt.Location = loc1;
                sizePL.Width = 150;
                CreateAt.Size = sizePL;
                CreateAt.Tag = i;
                CreateAt.BackColor = Color.Azure;
                CreateAt.MouseEnter += new EventHandler(SubSenderLabelMouseEnter);
                CreateAt.Text = ShareClass.SubBlogInfo[i].CreateAt;
                pl.Controls.Add(CreateAt);

                Top = Top + h + 5;
            }
        }

        private void SubSenderCommentPinLun_Click(Object Sender, EventArgs e)
        {
            Label lab = (Label)Sender;
            // F_LocalId picks the comment and Blog still holds the parent post. Type "C" sets
            // the dialog for a reply to a comment.
            ShareClass.ReComment.F_LocalId = Convert.ToInt32(lab.Tag.ToString());
            ShareClass.ReComment.type = "C";
            frmReComment frm = new frmReComment();
            frm.ShowDialog();
            frm.Dispose();
            // After the dialog closes, the comment list for the parent post is fetched again and
            // pl2 is redrawn, so a new reply shows up.
            ShareClass.GetSubBlogInfo(ShareClass.ReComment.Blog.Id);
            CreateSubSender();
        }


        private void SubSenderComment_Btn_Click(Object Sender, EventArgs e)
        {
            String Text = "";
            // The first direct TextBox child of pl2 is the comment box, because the parent post's
            // controls sit inside their own panel.
            for (int i = 0; i < pl2.Controls.Count - 1; i++)
            {
                if (pl2.Controls[i] is TextBox)
                {
                    Text = pl2.Controls[i].Text;
                    break;
                }
            }
            // Uses the same 1 to 120 range as a new post; out-of-range text shows the message and
            // nothing is sent.
            if (Text.Length < 1 || Text.Length > 120)
            {
                ShareClass.ShowBox("评论不能小于1个汉字或大于120个汉字!");
                return;
            }

            // The comment goes to the post chosen by ReComment.Blog, and the comment list is then
            // fetched again and redrawn.
            Sina.PostComment(ShareClass.ReComment.Blog.Id, Text);
            ShareClass.GetSubBlogInfo(ShareClass.ReComment.Blog.Id);
            CreateSubSender();
        }


        private void SubSenderPinLunNiChen_Click(Object Sender, EventArgs e)
        {
            Label lab = (Label)Sender;
            // Tag indexes SubBlogInfo here, not BlogInfo, because the label sits on a comment
            // card.
            string Uid = ShareClass.SubBlogInfo[Convert.ToInt32(lab.Tag.ToString())].User.Id;
            ShareClass.GetBlogInfo(Sina.GetUser_TimeLine(Uid, Uid, "", ""));
            // Only PlBlog is redrawn; pl2 keeps showing the current comment list.
            CreateSender();
        }
        #endregion
        
        
    }
}
