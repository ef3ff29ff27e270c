/*
 * Handles the report page's user actions: picking and scaling a logo, exporting through a save
 * dialog, clearing fields, showing the logo enlarged, and copying or pasting field groups as
 * comma-separated text. The save handler stores the bare file name in fileSaveName before calling
 * RtfFileVersionTwo or PdfFileVersionTwo, which print it in the page header. It also passes
 * IsGrouped, which chooses between the control's own image data and the ReportList entries. Tupian
 * loads a picture from the Text folder under the start-up path into the imageURL field, which the
 * export methods read and dispose. Each of the three copy and paste handlers owns one group of
 * text boxes and relies on a fixed field count.
 */
using System;
using System.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;
using PCISkin;
using System.Resources;
using PrintableListView;
using PCIRMeter;
using PCISkin.Forms;
using LibControls.Properties;
namespace LibControls
{
	public partial class UserReportPage : System.Windows.Forms.UserControl
	{
        #region 事件相关方法
        /// <summary>
        /// Asks for an image file, draws it into a 100 x 30 logo canvas shown in pictureBox_logo,
        /// and stores the chosen path in the settings. Any exception thrown along the way is shown
        /// in a message box and ends the handler.
        /// </summary>
        private void cButtonEx_chageLogin_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFile = new OpenFileDialog();

                // Filter index 1 lists only .jpg files. Index 2 lets any file through, and
                // Image.FromFile throws if that file is not an image.
                openFile.Filter = "Image Files(*.jpg)|*.jpg|All Files(*.*)|*.*";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    //判断显示logo大小
                    int height = 30;
                    int width = 0;
                    Image logoImage = Image.FromFile(openFile.FileName);
                    // Scaling starts when either side exceeds 30 pixels. A tall 20 x 60 logo keeps
                    // height 30 and gets width 20 * 30 / 60 = 10.
                    if (logoImage.Width > 30 || logoImage.Height > 30)
                    {
                        // Only a wide, short logo gets here, because the other side is then over
                        // 30. A 200 x 20 logo keeps height 20, works out to width 200 * 20 / 20 =
                        // 200, and is capped below to 100 x 20.
                        if (logoImage.Height < height)
                        {
                            height = logoImage.Height;
                        }
                         // The width follows the aspect ratio at that height. For example, 300 x 60
                         // gives 300 * 30 / 60 = 150, which is capped at 100.
                         width = (int)(((double)logoImage.Width) * (((double)height) / ((double)logoImage.Height)));
                        // The cap does not lower the height, so a logo whose width-to-height ratio
                        // exceeds 100:30 is drawn narrower than its proportions.
                        if (width > 100)
                        {
                            width = 100;
                        }
                    }
                    else
                    {
                        // A logo of 30 x 30 or less keeps its own size.
                        width = logoImage.Width;
                        height = logoImage.Height;
                    }
                    // The canvas is always 100 x 30. Whatever the logo does not cover stays
                    // transparent, because a new Bitmap of this size starts with every pixel at
                    // zero alpha.
                    Bitmap bitmap = new Bitmap(100, 30);
                    Graphics g = Graphics.FromImage(bitmap);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    // Drawing at 0,0 pins the logo to the top-left corner of the canvas.
                    g.DrawImage(logoImage, 0, 0, width, height);//划画图片,0,0为原始点的x，y坐标
                    g.Dispose();
                    // The picture box gets its own copy, so the canvas can be disposed on the next
                    // lines without changing what is shown.
                    pictureBox_logo.Image=new Bitmap( bitmap);

                    bitmap.Dispose();
                    // Disposing the loaded image releases the file, which Image.FromFile keeps
                    // open for as long as the image lives.
                    logoImage.Dispose();
                    // The path of the original file is stored, not the scaled canvas.
                    SaveSettingToFile(openFile.FileName);//写到次文件目录中

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Raises TextChangeEvent once the summary box loses focus, rather than on each edit. The
        /// null test skips the call when nothing has subscribed.
        /// </summary>
        private void richTextBox_cLabel_summary_Leave(object sender, EventArgs e)
        {
            if (TextChangeEvent != null)
            {
                TextChangeEvent(sender, e);
            }
        }
        /// <summary>
        /// Writes the path to the URL setting of Settings1 and saves it at once, so it outlasts the
        /// session.
        /// </summary>
        private void SaveSettingToFile(string url)
        {
            Properties.Settings1.Default.URL = url;
            Properties.Settings1.Default.Save();
        }
        /// <summary>
        /// Offers RTF or PDF output, and cancelling the dialog does nothing. The suggested name is
        /// the report title, and the boolean result of the export is not checked here.
        /// </summary>
        private void cButtonEx_yes_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefileDialog = new SaveFileDialog();

            savefileDialog.FileName = textBox_newReport.Text;
            // FilterIndex is one-based: 1 is the RTF entry and 2 is the PDF entry.
            savefileDialog.Filter = "RTF File|*.rtf|PDF File|*.pdf";
            if (savefileDialog.ShowDialog() == DialogResult.OK)
            {
                fileSaveName = savefileDialog.FileName;
                System.IO.FileInfo file = new System.IO.FileInfo(savefileDialog.FileName);
                // Keeps the file name up to its first dot, so "site.report.pdf" gives "site". This
                // text becomes the title cell of the exported page header.
                fileSaveName = file.Name.Split(".".ToCharArray())[0];
                // The branches differ only in the flag they pass, which equals IsGrouped. True
                // exports one section per ReportList entry; false exports one section from this
                // control's own image fields.
                if (IsGrouped)
                {
                    if (savefileDialog.FilterIndex == 1)
                    {
                        RtfFileVersionTwo(savefileDialog.FileName, true);
                    }
                    else
                    {
                        PdfFileVersionTwo(savefileDialog.FileName, true);
                    }
                }
                else
                {
                    if (savefileDialog.FilterIndex == 1)
                    {
                        RtfFileVersionTwo(savefileDialog.FileName, false);
                    }
                    else
                    {
                        PdfFileVersionTwo(savefileDialog.FileName, false);
                    }
                }

            }
        }

        /// <summary>
        /// Loads the picture with the given name from the Text folder under the start-up path. The
        /// loaded file is copied into a new Bitmap and disposed, so the file is not held open. The
        /// copy is stored in imageURL and also returned, and the caller disposes it. A missing file
        /// yields null, and a null name makes Path.Combine throw ArgumentNullException.
        /// </summary>
        private Image Tupian(string tupianName)
        {

            string TuPath = System.IO.Path.Combine(startupPath, "Text");  //图片所在的“文件夹名称”
            string pic = System.IO.Path.Combine(TuPath, tupianName); //将变量拼接起来
            if (System.IO.File.Exists(pic))
            {
                 Image yuanImage = Image.FromFile(pic);
                 imageURL = new Bitmap(yuanImage);
                 yuanImage.Dispose();
              
            }
            else
                imageURL = null;
            return imageURL;

        }
        #endregion
        /// <summary>
        /// Clears the customer and company text boxes and the summary. The exact type test skips
        /// any TextBox subclass. The report and instrument boxes in tableLayoutPanel1 and the logo
        /// are left as they are.
        /// </summary>
        private void cButtonEx_cancel_Click(object sender, EventArgs e)
        {
            foreach (Control item in tableLayoutPanel2.Controls)
            {
                if (item.GetType() == typeof(TextBox))
                {
                    TextBox tBox = item as TextBox;
                    tBox.Clear();
                }
            }
            foreach (Control item in tableLayoutPanel3.Controls)
            {
                if (item.GetType() == typeof(TextBox))
                {
                    TextBox tBox = item as TextBox;
                    tBox.Clear();
                }
            }
            richTextBox_cLabel_summary.Clear();
        }

        /// <summary>
        /// Pressing any mouse button on the logo opens the enlarged view.
        /// </summary>
        private void pictureBox_logo_MouseDown(object sender, MouseEventArgs e)
        {
            ShowLogoForm();
        }
        /// <summary>
        /// Shows the current logo in a modal window, and does nothing when no logo is set. The
        /// window is 30 pixels taller than the image. Its top strip holds a 24 x 24 close icon, and
        /// the image fills the rest, stretching as the window is resized.
        /// </summary>
        private void ShowLogoForm()
        {
            if (pictureBox_logo.Image != null)
            {

                CBaseForm logoForm = new CBaseForm();
                logoForm.Size = new Size(pictureBox_logo.Image.Width, pictureBox_logo.Image.Height + 30);
                logoForm.Text = "Logo";
                logoForm.ShowInTaskbar = false;
                PictureBox imagePictureBox = new PictureBox();
                imagePictureBox.Image = pictureBox_logo.Image;
                imagePictureBox.Size = new Size(logoForm.Width, logoForm.Height - 30);
                imagePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                imagePictureBox.Location = new Point(0, 30);
                imagePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                PictureBox closePictureBox = new PictureBox();
                closePictureBox.Size = new Size(24, 24);
                closePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                // The icon sits 2 pixels in from the top and right edges; for a 100-pixel-wide
                // window it spans x 74 to 98.
                closePictureBox.Location = new Point(logoForm.Width - 26, 2);
                closePictureBox.Cursor = Cursors.Hand;
                // Closing from the icon ends the ShowDialog call below.
                closePictureBox.MouseDown += (s, ee) => { logoForm.Close(); };
                closePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                closePictureBox.Image = PCIRMeter.SkinResource.Close1;
                logoForm.Controls.Add(closePictureBox);
                logoForm.Controls.Add(imagePictureBox);
                // Both outcomes bring the first form in Application.OpenForms to the front, so the
                // dialog result makes no difference here.
                if (logoForm.ShowDialog(this) == DialogResult.Yes)
                {
                    Application.OpenForms[0].BringToFront();

                }
                else
                {
                    Application.OpenForms[0].BringToFront();

                }
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here.
                logoForm.Dispose();

            }
        }

        /// <summary>
        /// Copies the six customer fields as one comma-joined line, or pastes such a line back. The
        /// separators keep the text non-empty, which Clipboard.SetText requires. A pasted line must
        /// split into exactly six parts. A value that itself holds a comma, such as "Main St, 5",
        /// adds a part, and the paste is then ignored.
        /// </summary>
        private void cMenuStrips_Table_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_copy":
                    StringBuilder strText = new StringBuilder();
                    strText.Append(textBox_name.Text.Trim() + ",");
                    strText.Append(textBox_address.Text.Trim() + ",");
                    strText.Append(textBox_city.Text.Trim() + ",");
                    strText.Append(textBox_testName.Text.Trim() + ",");
                    strText.Append(textBox_testAddress.Text.Trim() + ",");
                    strText.Append(textBox_addressCity.Text.Trim());

                    Clipboard.SetText(strText.ToString());
                    break;
                case "toolStripMenuItem_paste":
                    // GetText returns an empty string when the clipboard holds no text, and the
                    // next test skips that case.
                    string str = Clipboard.GetText();
                    if (str != "")
                    {
                        string[] strArry = str.Split(new char[] { ',' });
                        if (strArry.Length == 6)
                        {
                            this.textBox_name.Text = strArry[0].Trim();
                            this.textBox_address.Text = strArry[1].Trim();
                            this.textBox_city.Text = strArry[2].Trim();
                            this.textBox_testName.Text = strArry[3].Trim();
                            this.textBox_testAddress.Text = strArry[4].Trim();
                            this.textBox_addressCity.Text = strArry[5].Trim();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Uses the same scheme for the five company fields: name, address, city, telephone and
        /// e-mail.
        /// </summary>
        private void cMenuStrips_Table1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_copy1":
                    StringBuilder strText = new StringBuilder();
                    strText.Append(textBox_company.Text.Trim() + ",");
                    strText.Append(textBox_companyAddress.Text.Trim() + ",");
                    strText.Append(textBox_companyCity.Text.Trim() + ",");
                    strText.Append(textBox_telephone.Text.Trim() + ",");
                    strText.Append(textBox_email.Text.Trim());

                    Clipboard.SetText(strText.ToString());
                    break;
                case "toolStripMenuItem_paste1":
                    string str = Clipboard.GetText();
                    if (str != "")
                    {
                        string[] strArry = str.Split(new char[] { ',' });
                        if (strArry.Length == 5)
                        {
                            this.textBox_company.Text = strArry[0].Trim();
                            this.textBox_companyAddress.Text = strArry[1].Trim();
                            this.textBox_companyCity.Text = strArry[2].Trim();
                            this.textBox_telephone.Text = strArry[3].Trim();
                            this.textBox_email.Text = strArry[4].Trim();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies seven report and instrument values. A paste needs seven parts but fills only the
        /// first four: title, survey time, the time field and description. The instrument name,
        /// type and ID in the pasted text are not written back.
        /// </summary>
        private void cMenuStrips_Table2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItem_copy2":
                    StringBuilder strText = new StringBuilder();
                    strText.Append(textBox_newReport.Text.Trim() + ",");
                    strText.Append(projectsurveyTime.Text.Trim() + ",");
                    strText.Append(talkTime.Text.Trim() + ",");
                    strText.Append(projectDis.Text.Trim() + ",");
                    strText.Append(metername.Text.Trim() + ",");
                    strText.Append(metertype.Text.Trim() + ",");
                    strText.Append(meterID.Text.Trim());

                    Clipboard.SetText(strText.ToString());
                    break;
                case "toolStripMenuItem_paste2":
                    string str = Clipboard.GetText();
                    if (str != "")
                    {
                        string[] strArry = str.Split(new char[] { ',' });
                        if (strArry.Length == 7)
                        {
                            this.textBox_newReport.Text = strArry[0].Trim();
                            this.projectsurveyTime.Text = strArry[1].Trim();
                            this.talkTime.Text = strArry[2].Trim();
                            this.projectDis.Text = strArry[3].Trim();
                        }
                    }
                    break;
            }
        }
        private void UserReportPage_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Repaints the control and all of its children after the company menu closes.
        /// </summary>
        private void cMenuStrips_Table1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.Invalidate(true);
        }

	
	}
}
