using System;
using System.Windows.Forms;

namespace smb3mi
{
    partial class SongInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.tb_title = new System.Windows.Forms.TextBox();
            this.lbl_author = new System.Windows.Forms.Label();
            this.tb_author = new System.Windows.Forms.TextBox();
            this.lbl_date = new System.Windows.Forms.Label();
            this.tb_date = new System.Windows.Forms.TextBox();
            this.lbl_version = new System.Windows.Forms.Label();
            this.tb_version = new System.Windows.Forms.TextBox();
            this.lbl_comments = new System.Windows.Forms.Label();
            this.tb_comments = new System.Windows.Forms.TextBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Location = new System.Drawing.Point(12, 15);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(60, 13);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.Text = "Title :";
            // 
            // tb_title
            // 
            this.tb_title.Location = new System.Drawing.Point(80, 12);
            this.tb_title.Name = "tb_title";
            this.tb_title.ReadOnly = true;
            this.tb_title.Size = new System.Drawing.Size(260, 20);
            this.tb_title.TabIndex = 1;
            // 
            // lbl_author
            // 
            this.lbl_author.AutoSize = true;
            this.lbl_author.Location = new System.Drawing.Point(12, 41);
            this.lbl_author.Name = "lbl_author";
            this.lbl_author.Size = new System.Drawing.Size(60, 13);
            this.lbl_author.TabIndex = 2;
            this.lbl_author.Text = "Author :";
            // 
            // tb_author
            // 
            this.tb_author.Location = new System.Drawing.Point(80, 38);
            this.tb_author.Name = "tb_author";
            this.tb_author.ReadOnly = true;
            this.tb_author.Size = new System.Drawing.Size(260, 20);
            this.tb_author.TabIndex = 3;
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.Location = new System.Drawing.Point(12, 67);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(60, 13);
            this.lbl_date.TabIndex = 4;
            this.lbl_date.Text = "Date :";
            // 
            // tb_date
            // 
            this.tb_date.Location = new System.Drawing.Point(80, 64);
            this.tb_date.Name = "tb_date";
            this.tb_date.ReadOnly = true;
            this.tb_date.Size = new System.Drawing.Size(260, 20);
            this.tb_date.TabIndex = 5;
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Location = new System.Drawing.Point(12, 93);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(60, 13);
            this.lbl_version.TabIndex = 6;
            this.lbl_version.Text = "Version :";
            // 
            // tb_version
            // 
            this.tb_version.Location = new System.Drawing.Point(80, 90);
            this.tb_version.Name = "tb_version";
            this.tb_version.ReadOnly = true;
            this.tb_version.Size = new System.Drawing.Size(260, 20);
            this.tb_version.TabIndex = 7;
            // 
            // lbl_comments
            // 
            this.lbl_comments.AutoSize = true;
            this.lbl_comments.Location = new System.Drawing.Point(12, 119);
            this.lbl_comments.Name = "lbl_comments";
            this.lbl_comments.Size = new System.Drawing.Size(60, 13);
            this.lbl_comments.TabIndex = 8;
            this.lbl_comments.Text = "Comments :";
            // 
            // tb_comments
            // 
            this.tb_comments.Location = new System.Drawing.Point(80, 116);
            this.tb_comments.Multiline = true;
            this.tb_comments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_comments.Name = "tb_comments";
            this.tb_comments.ReadOnly = true;
            this.tb_comments.Size = new System.Drawing.Size(260, 80);
            this.tb_comments.TabIndex = 9;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(265, 208);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 10;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // SongInfo
            // 
            this.AcceptButton = this.btn_close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 243);
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.tb_title);
            this.Controls.Add(this.lbl_author);
            this.Controls.Add(this.tb_author);
            this.Controls.Add(this.lbl_date);
            this.Controls.Add(this.tb_date);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.tb_version);
            this.Controls.Add(this.lbl_comments);
            this.Controls.Add(this.tb_comments);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SongInfo";
            this.ShowInTaskbar = false;
            this.Text = "Song Infos";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lbl_title;
        private TextBox tb_title;
        private Label lbl_author;
        private TextBox tb_author;
        private Label lbl_date;
        private TextBox tb_date;
        private Label lbl_version;
        private TextBox tb_version;
        private Label lbl_comments;
        private TextBox tb_comments;
        private Button btn_close;
    }
}
