namespace WebAPI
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
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.txb_Token = new System.Windows.Forms.TextBox();
            this.txb_Info = new System.Windows.Forms.TextBox();
            this.Lv_Group = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.Lv_Dev = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btn_Refash = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_Dev_Message = new System.Windows.Forms.Button();
            this.btn_Clean_DecInfo = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_GetHis = new System.Windows.Forms.Button();
            this.cb_ShowHex = new System.Windows.Forms.CheckBox();
            this.btn_clear = new System.Windows.Forms.Button();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_Ds0 = new System.Windows.Forms.Button();
            this.btn_Ds1 = new System.Windows.Forms.Button();
            this.btn_DS0_DS1 = new System.Windows.Forms.Button();
            this.btn_GetDeng_State = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Lab_DS1_State = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Lab_Ds0_State = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Lab_S = new System.Windows.Forms.Label();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.lab_Rx = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btn_Clear_Send = new System.Windows.Forms.Button();
            this.cb_Hex = new System.Windows.Forms.CheckBox();
            this.btn_SendData = new System.Windows.Forms.Button();
            this.txb_SendData = new System.Windows.Forms.TextBox();
            this.statusStripCom = new System.Windows.Forms.StatusStrip();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.正点原子官方论坛ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件库ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLblRevCnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLblTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.showCurTimer = new System.Windows.Forms.Timer(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.statusStripCom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "token";
            // 
            // txb_Token
            // 
            this.txb_Token.Location = new System.Drawing.Point(54, 11);
            this.txb_Token.Name = "txb_Token";
            this.txb_Token.Size = new System.Drawing.Size(206, 21);
            this.txb_Token.TabIndex = 300;
            this.txb_Token.Text = "YOUR_API_TOKEN";
            // 
            // txb_Info
            // 
            this.txb_Info.Location = new System.Drawing.Point(17, 19);
            this.txb_Info.Multiline = true;
            this.txb_Info.Name = "txb_Info";
            this.txb_Info.ReadOnly = true;
            this.txb_Info.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txb_Info.Size = new System.Drawing.Size(249, 115);
            this.txb_Info.TabIndex = 102;
            // 
            // Lv_Group
            // 
            this.Lv_Group.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader5});
            this.Lv_Group.FullRowSelect = true;
            this.Lv_Group.HideSelection = false;
            this.Lv_Group.Location = new System.Drawing.Point(12, 20);
            this.Lv_Group.MultiSelect = false;
            this.Lv_Group.Name = "Lv_Group";
            this.Lv_Group.Size = new System.Drawing.Size(182, 120);
            this.Lv_Group.TabIndex = 107;
            this.Lv_Group.UseCompatibleStateImageBehavior = false;
            this.Lv_Group.View = System.Windows.Forms.View.Details;
            this.Lv_Group.SelectedIndexChanged += new System.EventHandler(this.Lv_Group_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "id";
            this.columnHeader1.Width = 73;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "name";
            this.columnHeader5.Width = 103;
            // 
            // Lv_Dev
            // 
            this.Lv_Dev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader2});
            this.Lv_Dev.FullRowSelect = true;
            this.Lv_Dev.HideSelection = false;
            this.Lv_Dev.Location = new System.Drawing.Point(12, 20);
            this.Lv_Dev.MultiSelect = false;
            this.Lv_Dev.Name = "Lv_Dev";
            this.Lv_Dev.Size = new System.Drawing.Size(358, 86);
            this.Lv_Dev.TabIndex = 108;
            this.Lv_Dev.UseCompatibleStateImageBehavior = false;
            this.Lv_Dev.View = System.Windows.Forms.View.Details;
            this.Lv_Dev.SelectedIndexChanged += new System.EventHandler(this.Lv_Dev_SelectedIndexChanged);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "ID";
            this.columnHeader11.Width = 32;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "ShowID ";
            this.columnHeader12.Width = 55;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Name";
            this.columnHeader13.Width = 70;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Number";
            this.columnHeader14.Width = 135;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "State";
            // 
            // btn_Refash
            // 
            this.btn_Refash.Location = new System.Drawing.Point(283, 10);
            this.btn_Refash.Name = "btn_Refash";
            this.btn_Refash.Size = new System.Drawing.Size(75, 23);
            this.btn_Refash.TabIndex = 110;
            this.btn_Refash.Text = "获取数据";
            this.btn_Refash.UseVisualStyleBackColor = true;
            this.btn_Refash.Click += new System.EventHandler(this.btn_Refash_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Lv_Group);
            this.groupBox1.Location = new System.Drawing.Point(5, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(204, 150);
            this.groupBox1.TabIndex = 113;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设备分组信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_Dev_Message);
            this.groupBox2.Controls.Add(this.Lv_Dev);
            this.groupBox2.Controls.Add(this.btn_Clean_DecInfo);
            this.groupBox2.Location = new System.Drawing.Point(235, 49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(385, 150);
            this.groupBox2.TabIndex = 114;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "设备列表";
            // 
            // btn_Dev_Message
            // 
            this.btn_Dev_Message.Location = new System.Drawing.Point(160, 117);
            this.btn_Dev_Message.Name = "btn_Dev_Message";
            this.btn_Dev_Message.Size = new System.Drawing.Size(88, 23);
            this.btn_Dev_Message.TabIndex = 117;
            this.btn_Dev_Message.Text = "订阅设备消息";
            this.btn_Dev_Message.UseVisualStyleBackColor = true;
            this.btn_Dev_Message.Click += new System.EventHandler(this.btn_Dev_Message_Click);
            // 
            // btn_Clean_DecInfo
            // 
            this.btn_Clean_DecInfo.Location = new System.Drawing.Point(282, 117);
            this.btn_Clean_DecInfo.Name = "btn_Clean_DecInfo";
            this.btn_Clean_DecInfo.Size = new System.Drawing.Size(88, 23);
            this.btn_Clean_DecInfo.TabIndex = 118;
            this.btn_Clean_DecInfo.Text = "取消设备消息";
            this.btn_Clean_DecInfo.UseVisualStyleBackColor = true;
            this.btn_Clean_DecInfo.Click += new System.EventHandler(this.btn_Clean_DecInfo_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_GetHis);
            this.groupBox3.Controls.Add(this.cb_ShowHex);
            this.groupBox3.Controls.Add(this.btn_clear);
            this.groupBox3.Controls.Add(this.rtb_Log);
            this.groupBox3.Location = new System.Drawing.Point(235, 205);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(385, 313);
            this.groupBox3.TabIndex = 115;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "操作记录";
            // 
            // btn_GetHis
            // 
            this.btn_GetHis.Location = new System.Drawing.Point(160, 281);
            this.btn_GetHis.Name = "btn_GetHis";
            this.btn_GetHis.Size = new System.Drawing.Size(88, 23);
            this.btn_GetHis.TabIndex = 123;
            this.btn_GetHis.Text = "获取历史记录";
            this.btn_GetHis.UseVisualStyleBackColor = true;
            this.btn_GetHis.Click += new System.EventHandler(this.btn_GetHis_Click);
            // 
            // cb_ShowHex
            // 
            this.cb_ShowHex.AutoSize = true;
            this.cb_ShowHex.Checked = true;
            this.cb_ShowHex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ShowHex.Location = new System.Drawing.Point(12, 285);
            this.cb_ShowHex.Name = "cb_ShowHex";
            this.cb_ShowHex.Size = new System.Drawing.Size(42, 16);
            this.cb_ShowHex.TabIndex = 122;
            this.cb_ShowHex.Text = "Hex";
            this.cb_ShowHex.UseVisualStyleBackColor = true;
            this.cb_ShowHex.CheckedChanged += new System.EventHandler(this.cb_ShowHex_CheckedChanged);
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new System.Drawing.Point(282, 281);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(88, 23);
            this.btn_clear.TabIndex = 121;
            this.btn_clear.Text = "清空显示";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // rtb_Log
            // 
            this.rtb_Log.ForeColor = System.Drawing.Color.Green;
            this.rtb_Log.Location = new System.Drawing.Point(12, 20);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(358, 255);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txb_Info);
            this.groupBox4.Location = new System.Drawing.Point(913, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(291, 148);
            this.groupBox4.TabIndex = 116;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Web数据";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1118, 474);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 119;
            this.button1.Text = "测试";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btn_Ds0
            // 
            this.btn_Ds0.Location = new System.Drawing.Point(12, 20);
            this.btn_Ds0.Name = "btn_Ds0";
            this.btn_Ds0.Size = new System.Drawing.Size(88, 25);
            this.btn_Ds0.TabIndex = 120;
            this.btn_Ds0.Text = "灯DS0";
            this.btn_Ds0.UseVisualStyleBackColor = true;
            this.btn_Ds0.Click += new System.EventHandler(this.btn_Ds0_Click);
            // 
            // btn_Ds1
            // 
            this.btn_Ds1.Location = new System.Drawing.Point(106, 20);
            this.btn_Ds1.Name = "btn_Ds1";
            this.btn_Ds1.Size = new System.Drawing.Size(88, 25);
            this.btn_Ds1.TabIndex = 121;
            this.btn_Ds1.Text = "灯DS1";
            this.btn_Ds1.UseVisualStyleBackColor = true;
            this.btn_Ds1.Click += new System.EventHandler(this.btn_Ds1_Click);
            // 
            // btn_DS0_DS1
            // 
            this.btn_DS0_DS1.Location = new System.Drawing.Point(12, 57);
            this.btn_DS0_DS1.Name = "btn_DS0_DS1";
            this.btn_DS0_DS1.Size = new System.Drawing.Size(88, 25);
            this.btn_DS0_DS1.TabIndex = 122;
            this.btn_DS0_DS1.Text = "DS0/DS1";
            this.btn_DS0_DS1.UseVisualStyleBackColor = true;
            this.btn_DS0_DS1.Click += new System.EventHandler(this.btn_DS0_DS1_Click);
            // 
            // btn_GetDeng_State
            // 
            this.btn_GetDeng_State.Location = new System.Drawing.Point(106, 57);
            this.btn_GetDeng_State.Name = "btn_GetDeng_State";
            this.btn_GetDeng_State.Size = new System.Drawing.Size(88, 25);
            this.btn_GetDeng_State.TabIndex = 123;
            this.btn_GetDeng_State.Text = "获取灯状态";
            this.btn_GetDeng_State.UseVisualStyleBackColor = true;
            this.btn_GetDeng_State.Click += new System.EventHandler(this.btn_GetDeng_State_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Lab_DS1_State);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.Lab_Ds0_State);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.Lab_S);
            this.groupBox5.Controls.Add(this.btn_Reset);
            this.groupBox5.Controls.Add(this.lab_Rx);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.btn_Ds0);
            this.groupBox5.Controls.Add(this.btn_GetDeng_State);
            this.groupBox5.Controls.Add(this.btn_Ds1);
            this.groupBox5.Controls.Add(this.btn_DS0_DS1);
            this.groupBox5.Location = new System.Drawing.Point(5, 205);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(204, 145);
            this.groupBox5.TabIndex = 124;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "数据操作";
            // 
            // Lab_DS1_State
            // 
            this.Lab_DS1_State.AutoSize = true;
            this.Lab_DS1_State.Location = new System.Drawing.Point(152, 94);
            this.Lab_DS1_State.Name = "Lab_DS1_State";
            this.Lab_DS1_State.Size = new System.Drawing.Size(23, 12);
            this.Lab_DS1_State.TabIndex = 131;
            this.Lab_DS1_State.Text = "OFF";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(111, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 130;
            this.label6.Text = "DS1：";
            // 
            // Lab_Ds0_State
            // 
            this.Lab_Ds0_State.AutoSize = true;
            this.Lab_Ds0_State.Location = new System.Drawing.Point(54, 94);
            this.Lab_Ds0_State.Name = "Lab_Ds0_State";
            this.Lab_Ds0_State.Size = new System.Drawing.Size(23, 12);
            this.Lab_Ds0_State.TabIndex = 129;
            this.Lab_Ds0_State.Text = "OFF";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 128;
            this.label2.Text = "DS0：";
            // 
            // Lab_S
            // 
            this.Lab_S.AutoSize = true;
            this.Lab_S.Location = new System.Drawing.Point(83, 121);
            this.Lab_S.Name = "Lab_S";
            this.Lab_S.Size = new System.Drawing.Size(11, 12);
            this.Lab_S.TabIndex = 126;
            this.Lab_S.Text = "0";
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(106, 116);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(88, 23);
            this.btn_Reset.TabIndex = 127;
            this.btn_Reset.Text = "复位计数";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // lab_Rx
            // 
            this.lab_Rx.AutoSize = true;
            this.lab_Rx.Location = new System.Drawing.Point(37, 121);
            this.lab_Rx.Name = "lab_Rx";
            this.lab_Rx.Size = new System.Drawing.Size(11, 12);
            this.lab_Rx.TabIndex = 126;
            this.lab_Rx.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(59, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 125;
            this.label4.Text = "Tx：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 124;
            this.label3.Text = "Rx：";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btn_Clear_Send);
            this.groupBox6.Controls.Add(this.cb_Hex);
            this.groupBox6.Controls.Add(this.btn_SendData);
            this.groupBox6.Controls.Add(this.txb_SendData);
            this.groupBox6.Location = new System.Drawing.Point(5, 361);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(204, 157);
            this.groupBox6.TabIndex = 125;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "发送数据";
            // 
            // btn_Clear_Send
            // 
            this.btn_Clear_Send.Location = new System.Drawing.Point(56, 125);
            this.btn_Clear_Send.Name = "btn_Clear_Send";
            this.btn_Clear_Send.Size = new System.Drawing.Size(64, 23);
            this.btn_Clear_Send.TabIndex = 3;
            this.btn_Clear_Send.Text = "清空数据";
            this.btn_Clear_Send.UseVisualStyleBackColor = true;
            this.btn_Clear_Send.Click += new System.EventHandler(this.btn_Clear_Send_Click);
            // 
            // cb_Hex
            // 
            this.cb_Hex.AutoSize = true;
            this.cb_Hex.Location = new System.Drawing.Point(7, 129);
            this.cb_Hex.Name = "cb_Hex";
            this.cb_Hex.Size = new System.Drawing.Size(42, 16);
            this.cb_Hex.TabIndex = 2;
            this.cb_Hex.Text = "Hex";
            this.cb_Hex.UseVisualStyleBackColor = true;
            this.cb_Hex.CheckedChanged += new System.EventHandler(this.cb_Hex_CheckedChanged);
            // 
            // btn_SendData
            // 
            this.btn_SendData.Location = new System.Drawing.Point(130, 125);
            this.btn_SendData.Name = "btn_SendData";
            this.btn_SendData.Size = new System.Drawing.Size(64, 23);
            this.btn_SendData.TabIndex = 1;
            this.btn_SendData.Text = "发送数据";
            this.btn_SendData.UseVisualStyleBackColor = true;
            this.btn_SendData.Click += new System.EventHandler(this.btn_SendData_Click);
            // 
            // txb_SendData
            // 
            this.txb_SendData.Location = new System.Drawing.Point(10, 20);
            this.txb_SendData.Multiline = true;
            this.txb_SendData.Name = "txb_SendData";
            this.txb_SendData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txb_SendData.Size = new System.Drawing.Size(184, 99);
            this.txb_SendData.TabIndex = 0;
            this.txb_SendData.TextChanged += new System.EventHandler(this.txb_SendData_TextChanged);
            this.txb_SendData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_SendData_KeyPress);
            // 
            // statusStripCom
            // 
            this.statusStripCom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1,
            this.toolStripStatusLabel1,
            this.toolStripSeparator2,
            this.toolStripStatusLblRevCnt,
            this.toolStripStatusLblTime});
            this.statusStripCom.Location = new System.Drawing.Point(0, 521);
            this.statusStripCom.Name = "statusStripCom";
            this.statusStripCom.Size = new System.Drawing.Size(627, 26);
            this.statusStripCom.TabIndex = 301;
            this.statusStripCom.Text = "statusStrip1";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.AutoSize = false;
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownButtonWidth = 20;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.正点原子官方论坛ToolStripMenuItem,
            this.软件库ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(60, 24);
            // 
            // 正点原子官方论坛ToolStripMenuItem
            // 
            this.正点原子官方论坛ToolStripMenuItem.Name = "正点原子官方论坛ToolStripMenuItem";
            this.正点原子官方论坛ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.正点原子官方论坛ToolStripMenuItem.Text = "正点原子论坛";
            this.正点原子官方论坛ToolStripMenuItem.Click += new System.EventHandler(this.正点原子官方论坛ToolStripMenuItem_Click);
            // 
            // 软件库ToolStripMenuItem
            // 
            this.软件库ToolStripMenuItem.Name = "软件库ToolStripMenuItem";
            this.软件库ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.软件库ToolStripMenuItem.Text = "原子软件库";
            this.软件库ToolStripMenuItem.Click += new System.EventHandler(this.软件库ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(120, 21);
            this.toolStripStatusLabel1.Text = "www.vendor-forum.example";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripStatusLblRevCnt
            // 
            this.toolStripStatusLblRevCnt.AutoSize = false;
            this.toolStripStatusLblRevCnt.Name = "toolStripStatusLblRevCnt";
            this.toolStripStatusLblRevCnt.Size = new System.Drawing.Size(415, 21);
            this.toolStripStatusLblRevCnt.Text = "00:00:00";
            this.toolStripStatusLblRevCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLblTime
            // 
            this.toolStripStatusLblTime.Name = "toolStripStatusLblTime";
            this.toolStripStatusLblTime.Size = new System.Drawing.Size(0, 21);
            // 
            // showCurTimer
            // 
            this.showCurTimer.Enabled = true;
            this.showCurTimer.Interval = 1000;
            this.showCurTimer.Tick += new System.EventHandler(this.showCurTimer_Tick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(385, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 302;
            this.label5.Text = "机构唯一标识：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(480, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 303;
            this.label7.Text = "00";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 547);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.statusStripCom);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Refash);
            this.Controls.Add(this.txb_Token);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "原子云测试（WebApi  WebSocket） V1.02";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.statusStripCom.ResumeLayout(false);
            this.statusStripCom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_Token;
        private System.Windows.Forms.TextBox txb_Info;
        private System.Windows.Forms.ListView Lv_Group;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ListView Lv_Dev;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Button btn_Refash;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btn_Dev_Message;
        private System.Windows.Forms.Button btn_Clean_DecInfo;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox rtb_Log;
        private System.Windows.Forms.Button btn_Ds0;
        private System.Windows.Forms.Button btn_Ds1;
        private System.Windows.Forms.Button btn_DS0_DS1;
        private System.Windows.Forms.Button btn_GetDeng_State;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox cb_Hex;
        private System.Windows.Forms.Button btn_SendData;
        private System.Windows.Forms.TextBox txb_SendData;
        private System.Windows.Forms.CheckBox cb_ShowHex;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Button btn_Clear_Send;
        private System.Windows.Forms.StatusStrip statusStripCom;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem 软件库ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblRevCnt;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLblTime;
        private System.Windows.Forms.Timer showCurTimer;
        private System.Windows.Forms.ToolStripMenuItem 正点原子官方论坛ToolStripMenuItem;
        private System.Windows.Forms.Label Lab_S;
        private System.Windows.Forms.Label lab_Rx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Button btn_GetHis;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label Lab_DS1_State;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label Lab_Ds0_State;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;

        
    }
}
