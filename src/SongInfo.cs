/*
 * Read-only dialog that shows a song's title, author, date, version and comments; its one button
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace smb3mi
{
    public partial class SongInfo : Form
    {
        public SongInfo(String title, String author, String date, String version, String comments)
        {
            // The text boxes exist only after InitializeComponent, so they are filled after it.
            InitializeComponent();

            this.tb_title.Text = title;
            this.tb_author.Text = author;
            this.tb_date.Text = date;
            this.tb_version.Text = version;
            this.tb_comments.Text = comments;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
