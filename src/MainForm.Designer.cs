using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace smb3mi
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.questionMarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkbox_reuben = new System.Windows.Forms.CheckBox();
            this.groupbox_advanced = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_bank1 = new System.Windows.Forms.Label();
            this.tb_bank1 = new System.Windows.Forms.TextBox();
            this.tb_tableAddress = new System.Windows.Forms.TextBox();
            this.tb_bank2 = new System.Windows.Forms.TextBox();
            this.lbl_bankTableAddress = new System.Windows.Forms.Label();
            this.lbl_bank2 = new System.Windows.Forms.Label();
            this.lbl_bank5 = new System.Windows.Forms.Label();
            this.tb_bank3 = new System.Windows.Forms.TextBox();
            this.tb_bank5 = new System.Windows.Forms.TextBox();
            this.lbl_bank3 = new System.Windows.Forms.Label();
            this.lbl_bank6 = new System.Windows.Forms.Label();
            this.tb_bank7 = new System.Windows.Forms.TextBox();
            this.tb_bank6 = new System.Windows.Forms.TextBox();
            this.lbl_bank7 = new System.Windows.Forms.Label();
            this.lbl_bank4 = new System.Windows.Forms.Label();
            this.tb_bank4 = new System.Windows.Forms.TextBox();
            this.groupbox_songlist = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.listbox_songs = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.combobox_banks = new System.Windows.Forms.ComboBox();
            this.btn_add = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_infos = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.expandROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.groupbox_advanced.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupbox_songlist.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectToolStripMenuItem,
            this.questionMarkToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(502, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.insertToROMToolStripMenuItem,
            this.expandROMToolStripMenuItem});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // insertToROMToolStripMenuItem
            // 
            this.insertToROMToolStripMenuItem.Name = "insertToROMToolStripMenuItem";
            this.insertToROMToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.insertToROMToolStripMenuItem.Text = "Insert to ROM";
            this.insertToROMToolStripMenuItem.Click += new System.EventHandler(this.insertToROMToolStripMenuItem_Click);
            // 
            // questionMarkToolStripMenuItem
            // 
            this.questionMarkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.questionMarkToolStripMenuItem.Name = "questionMarkToolStripMenuItem";
            this.questionMarkToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.questionMarkToolStripMenuItem.Text = "?";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Strikeout);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // checkbox_reuben
            // 
            this.checkbox_reuben.AutoSize = true;
            this.checkbox_reuben.Location = new System.Drawing.Point(6, 19);
            this.checkbox_reuben.Name = "checkbox_reuben";
            this.checkbox_reuben.Size = new System.Drawing.Size(92, 17);
            this.checkbox_reuben.TabIndex = 5;
            this.checkbox_reuben.Text = "Reuben ROM";
            this.checkbox_reuben.UseVisualStyleBackColor = true;
            this.checkbox_reuben.CheckedChanged += new System.EventHandler(this.checkbox_reuben_CheckedChanged);
            // 
            // groupbox_advanced
            // 
            this.groupbox_advanced.Controls.Add(this.groupBox1);
            this.groupbox_advanced.Controls.Add(this.checkbox_reuben);
            this.groupbox_advanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupbox_advanced.Location = new System.Drawing.Point(3, 175);
            this.groupbox_advanced.Name = "groupbox_advanced";
            this.groupbox_advanced.Size = new System.Drawing.Size(496, 114);
            this.groupbox_advanced.TabIndex = 3;
            this.groupbox_advanced.TabStop = false;
            this.groupbox_advanced.Text = "Options";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_bank1);
            this.groupBox1.Controls.Add(this.tb_bank1);
            this.groupBox1.Controls.Add(this.tb_tableAddress);
            this.groupBox1.Controls.Add(this.tb_bank2);
            this.groupBox1.Controls.Add(this.lbl_bankTableAddress);
            this.groupBox1.Controls.Add(this.lbl_bank2);
            this.groupBox1.Controls.Add(this.lbl_bank5);
            this.groupBox1.Controls.Add(this.tb_bank3);
            this.groupBox1.Controls.Add(this.tb_bank5);
            this.groupBox1.Controls.Add(this.lbl_bank3);
            this.groupBox1.Controls.Add(this.lbl_bank6);
            this.groupBox1.Controls.Add(this.tb_bank7);
            this.groupBox1.Controls.Add(this.tb_bank6);
            this.groupBox1.Controls.Add(this.lbl_bank7);
            this.groupBox1.Controls.Add(this.lbl_bank4);
            this.groupBox1.Controls.Add(this.tb_bank4);
            this.groupBox1.Location = new System.Drawing.Point(6, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 70);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PRG-ROM Banks (Advanced Users)";
            // 
            // lbl_bank1
            // 
            this.lbl_bank1.AutoSize = true;
            this.lbl_bank1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bank1.Location = new System.Drawing.Point(6, 20);
            this.lbl_bank1.Name = "lbl_bank1";
            this.lbl_bank1.Size = new System.Drawing.Size(51, 15);
            this.lbl_bank1.TabIndex = 1;
            this.lbl_bank1.Text = "Bank 1 :";
            // 
            // tb_bank1
            // 
            this.tb_bank1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_bank1.Location = new System.Drawing.Point(63, 19);
            this.tb_bank1.MaxLength = 2;
            this.tb_bank1.Name = "tb_bank1";
            this.tb_bank1.Size = new System.Drawing.Size(27, 20);
            this.tb_bank1.TabIndex = 0;
            this.tb_bank1.LostFocus += new System.EventHandler(this.tb_bank1_LostFocus);
            // 
            // tb_tableAddress
            // 
            this.tb_tableAddress.Location = new System.Drawing.Point(406, 44);
            this.tb_tableAddress.MaxLength = 6;
            this.tb_tableAddress.Name = "tb_tableAddress";
            this.tb_tableAddress.Size = new System.Drawing.Size(59, 20);
            this.tb_tableAddress.TabIndex = 15;
            this.tb_tableAddress.Text = "7E2B4";
            this.tb_tableAddress.LostFocus += new System.EventHandler(this.tb_tableAddress_LostFocus);
            // 
            // tb_bank2
            // 
            this.tb_bank2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_bank2.Location = new System.Drawing.Point(63, 44);
            this.tb_bank2.MaxLength = 2;
            this.tb_bank2.Name = "tb_bank2";
            this.tb_bank2.Size = new System.Drawing.Size(27, 20);
            this.tb_bank2.TabIndex = 2;
            this.tb_bank2.LostFocus += new System.EventHandler(this.tb_bank2_LostFocus);
            // 
            // lbl_bankTableAddress
            // 
            this.lbl_bankTableAddress.AutoSize = true;
            this.lbl_bankTableAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bankTableAddress.Location = new System.Drawing.Point(276, 45);
            this.lbl_bankTableAddress.Name = "lbl_bankTableAddress";
            this.lbl_bankTableAddress.Size = new System.Drawing.Size(124, 15);
            this.lbl_bankTableAddress.TabIndex = 14;
            this.lbl_bankTableAddress.Text = "Banks table address :";
            // 
            // lbl_bank2
            // 
            this.lbl_bank2.AutoSize = true;
            this.lbl_bank2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bank2.Location = new System.Drawing.Point(6, 45);
            this.lbl_bank2.Name = "lbl_bank2";
            this.lbl_bank2.Size = new System.Drawing.Size(51, 15);
            this.lbl_bank2.TabIndex = 3;
            this.lbl_bank2.Text = "Bank 2 :";
            // 
            // lbl_bank5
            // 
            this.lbl_bank5.AutoSize = true;
            this.lbl_bank5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bank5.Location = new System.Drawing.Point(186, 20);
            this.lbl_bank5.Name = "lbl_bank5";
            this.lbl_bank5.Size = new System.Drawing.Size(51, 15);
            this.lbl_bank5.TabIndex = 13;
            this.lbl_bank5.Text = "Bank 5 :";
            // 
            // tb_bank3
            // 
            this.tb_bank3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_bank3.Location = new System.Drawing.Point(153, 19);
            this.tb_bank3.MaxLength = 2;
            this.tb_bank3.Name = "tb_bank3";
            this.tb_bank3.Size = new System.Drawing.Size(27, 20);
            this.tb_bank3.TabIndex = 4;
            this.tb_bank3.LostFocus += new System.EventHandler(this.tb_bank3_LostFocus);
            // 
            // tb_bank5
            // 
            this.tb_bank5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_bank5.Location = new System.Drawing.Point(243, 19);
            this.tb_bank5.MaxLength = 2;
            this.tb_bank5.Name = "tb_bank5";
            this.tb_bank5.Size = new System.Drawing.Size(27, 20);
            this.tb_bank5.TabIndex = 12;
            this.tb_bank5.LostFocus += new System.EventHandler(this.tb_bank5_LostFocus);
            // 
            // lbl_bank3
            // 
            this.lbl_bank3.AutoSize = true;
            this.lbl_bank3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bank3.Location = new System.Drawing.Point(96, 20);
            this.lbl_bank3.Name = "lbl_bank3";
            this.lbl_bank3.Size = new System.Drawing.Size(51, 15);
            this.lbl_bank3.TabIndex = 5;
            this.lbl_bank3.Text = "Bank 3 :";
            // 
            // lbl_bank6
            // 
            this.lbl_bank6.AutoSize = true;
            this.lbl_bank6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bank6.Location = new System.Drawing.Point(186, 45);
            this.lbl_bank6.Name = "lbl_bank6";
            this.lbl_bank6.Size = new System.Drawing.Size(51, 15);
            this.lbl_bank6.TabIndex = 11;
            this.lbl_bank6.Text = "Bank 6 :";
            // 
            // tb_bank7
            // 
            this.tb_bank7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_bank7.Location = new System.Drawing.Point(333, 19);
            this.tb_bank7.MaxLength = 2;
            this.tb_bank7.Name = "tb_bank7";
            this.tb_bank7.Size = new System.Drawing.Size(27, 20);
            this.tb_bank7.TabIndex = 6;
            this.tb_bank7.LostFocus += new System.EventHandler(this.tb_bank7_LostFocus);
            // 
            // tb_bank6
            // 
            this.tb_bank6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_bank6.Location = new System.Drawing.Point(243, 44);
            this.tb_bank6.MaxLength = 2;
            this.tb_bank6.Name = "tb_bank6";
            this.tb_bank6.Size = new System.Drawing.Size(27, 20);
            this.tb_bank6.TabIndex = 10;
            this.tb_bank6.LostFocus += new System.EventHandler(this.tb_bank6_LostFocus);
            // 
            // lbl_bank7
            // 
            this.lbl_bank7.AutoSize = true;
            this.lbl_bank7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bank7.Location = new System.Drawing.Point(276, 20);
            this.lbl_bank7.Name = "lbl_bank7";
            this.lbl_bank7.Size = new System.Drawing.Size(51, 15);
            this.lbl_bank7.TabIndex = 7;
            this.lbl_bank7.Text = "Bank 7 :";
            // 
            // lbl_bank4
            // 
            this.lbl_bank4.AutoSize = true;
            this.lbl_bank4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bank4.Location = new System.Drawing.Point(96, 45);
            this.lbl_bank4.Name = "lbl_bank4";
            this.lbl_bank4.Size = new System.Drawing.Size(51, 15);
            this.lbl_bank4.TabIndex = 9;
            this.lbl_bank4.Text = "Bank 4 :";
            // 
            // tb_bank4
            // 
            this.tb_bank4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_bank4.Location = new System.Drawing.Point(153, 44);
            this.tb_bank4.MaxLength = 2;
            this.tb_bank4.Name = "tb_bank4";
            this.tb_bank4.Size = new System.Drawing.Size(27, 20);
            this.tb_bank4.TabIndex = 8;
            this.tb_bank4.LostFocus += new System.EventHandler(this.tb_bank4_LostFocus);
            // 
            // groupbox_songlist
            // 
            this.groupbox_songlist.Controls.Add(this.tableLayoutPanel2);
            this.groupbox_songlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupbox_songlist.Location = new System.Drawing.Point(3, 3);
            this.groupbox_songlist.Name = "groupbox_songlist";
            this.groupbox_songlist.Size = new System.Drawing.Size(496, 166);
            this.groupbox_songlist.TabIndex = 0;
            this.groupbox_songlist.TabStop = false;
            this.groupbox_songlist.Text = "Song List";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.listbox_songs, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(490, 147);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // listbox_songs
            // 
            this.listbox_songs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listbox_songs.FormattingEnabled = true;
            this.listbox_songs.Location = new System.Drawing.Point(3, 3);
            this.listbox_songs.Name = "listbox_songs";
            this.listbox_songs.Size = new System.Drawing.Size(484, 95);
            this.listbox_songs.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 115);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(484, 29);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.combobox_banks);
            this.panel2.Controls.Add(this.btn_add);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(168, 23);
            this.panel2.TabIndex = 17;
            // 
            // combobox_banks
            // 
            this.combobox_banks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_banks.Items.AddRange(new object[] {
            "Bank 1",
            "Bank 2",
            "Bank 3",
            "Bank 4",
            "Bank 5",
            "Bank 6",
            "Bank 7"});
            this.combobox_banks.Location = new System.Drawing.Point(7, 1);
            this.combobox_banks.Name = "combobox_banks";
            this.combobox_banks.Size = new System.Drawing.Size(80, 21);
            this.combobox_banks.TabIndex = 1;
            this.combobox_banks.SelectedIndexChanged += new System.EventHandler(this.combobox_banks_SelectedIndexChanged);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(93, 0);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(70, 23);
            this.btn_add.TabIndex = 2;
            this.btn_add.Text = "Add Song";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_infos);
            this.panel1.Controls.Add(this.btn_delete);
            this.panel1.Location = new System.Drawing.Point(313, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(168, 23);
            this.panel1.TabIndex = 4;
            // 
            // btn_infos
            // 
            this.btn_infos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_infos.Location = new System.Drawing.Point(86, 0);
            this.btn_infos.Name = "btn_infos";
            this.btn_infos.Size = new System.Drawing.Size(80, 23);
            this.btn_infos.TabIndex = 4;
            this.btn_infos.Text = "Song Infos";
            this.btn_infos.UseVisualStyleBackColor = true;
            this.btn_infos.Click += new System.EventHandler(this.btn_infos_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_delete.Location = new System.Drawing.Point(0, 0);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(80, 23);
            this.btn_delete.TabIndex = 3;
            this.btn_delete.Text = "Delete Song";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupbox_songlist, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupbox_advanced, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(502, 292);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // expandROMToolStripMenuItem
            // 
            this.expandROMToolStripMenuItem.Name = "expandROMToolStripMenuItem";
            this.expandROMToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.expandROMToolStripMenuItem.Text = "Expand ROM";
            this.expandROMToolStripMenuItem.Click += new System.EventHandler(this.expandROMToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 316);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(506, 290);
            this.Name = "MainForm";
            this.Text = "SMB3 Music Inserter";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupbox_advanced.ResumeLayout(false);
            this.groupbox_advanced.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupbox_songlist.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem projectToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem insertToROMToolStripMenuItem;
        private ToolStripMenuItem questionMarkToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private GroupBox groupbox_songlist;
        private Button btn_delete;
        private Button btn_add;
        private ComboBox combobox_banks;
        private ListBox listbox_songs;
        private CheckBox checkbox_reuben;
        private GroupBox groupbox_advanced;
        private TextBox tb_tableAddress;
        private Label lbl_bankTableAddress;
        private Label lbl_bank5;
        private TextBox tb_bank5;
        private Label lbl_bank6;
        private TextBox tb_bank6;
        private Label lbl_bank4;
        private TextBox tb_bank4;
        private Label lbl_bank7;
        private TextBox tb_bank7;
        private Label lbl_bank3;
        private TextBox tb_bank3;
        private Label lbl_bank2;
        private TextBox tb_bank2;
        private Label lbl_bank1;
        private TextBox tb_bank1;
        private GroupBox groupBox1;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel2;
        private Button btn_infos;
        private ToolStripMenuItem expandROMToolStripMenuItem;

    }
}
