namespace LibControls
{
    public partial class UserReportPage
    {
        #region 公共方法

        private void cPictureBox_hwimg_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void cPictureBox_visi_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void pictureBox_logo_MouseHover(object sender, System.EventArgs e)
        {
        }

        private void pictureBox_logo_MouseLeave(object sender, System.EventArgs e)
        {
        }

        private void pictureBox_logo_MouseEnter(object sender, System.EventArgs e)
        {
        }

        private void pictureBox_logo_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion
    }
}
