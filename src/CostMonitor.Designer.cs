namespace JalroTec
{
    partial class CostMonitor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostMonitor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_Sec = new System.Windows.Forms.ComboBox();
            this.checkBox_AutoRefresh = new System.Windows.Forms.CheckBox();
            this.button_Status = new System.Windows.Forms.Button();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.dataGridView_status = new System.Windows.Forms.DataGridView();
            this.panel_Fill = new System.Windows.Forms.Panel();
            this.checkBox_IsAlter = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_category = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_CostType = new System.Windows.Forms.ComboBox();
            this.button_Pause = new System.Windows.Forms.Button();
            this.button_Start = new System.Windows.Forms.Button();
            this.groupBox_Status = new System.Windows.Forms.GroupBox();
            this.PictureBox_Load = new System.Windows.Forms.PictureBox();
            this.label_UpdatedOn = new System.Windows.Forms.Label();
            this.label_DocDate = new System.Windows.Forms.Label();
            this.label_UpdatedBy = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar_Cost = new System.Windows.Forms.ProgressBar();
            this.label_Records = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_Per = new System.Windows.Forms.Label();
            this.label_IsRunning = new System.Windows.Forms.Label();
            this.label_Branch = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_Stop = new System.Windows.Forms.Button();
            this.button_Resume = new System.Windows.Forms.Button();
            this.timer_Refresh = new System.Windows.Forms.Timer(this.components);
            this.timer_glow = new System.Windows.Forms.Timer(this.components);
            this.pgSqlConnection1 = new Devart.Data.PostgreSql.PgSqlConnection();
            this.panel_Top.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_status)).BeginInit();
            this.panel_Fill.SuspendLayout();
            this.groupBox_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Load)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Top.Controls.Add(this.label10);
            this.panel_Top.Controls.Add(this.comboBox_Sec);
            this.panel_Top.Controls.Add(this.checkBox_AutoRefresh);
            this.panel_Top.Controls.Add(this.button_Status);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(3, 3);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(918, 86);
            this.panel_Top.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(905, 31);
            this.label10.TabIndex = 24;
            this.label10.Text = resources.GetString("label10.Text");
            // 
            // comboBox_Sec
            // 
            this.comboBox_Sec.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_Sec.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_Sec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Sec.FormattingEnabled = true;
            this.comboBox_Sec.Items.AddRange(new object[] {
            "1",
            "10",
            "20",
            "30",
            "60",
            "120",
            "300",
            "600"});
            this.comboBox_Sec.Location = new System.Drawing.Point(338, 49);
            this.comboBox_Sec.Name = "comboBox_Sec";
            this.comboBox_Sec.Size = new System.Drawing.Size(56, 21);
            this.comboBox_Sec.TabIndex = 23;
            this.comboBox_Sec.SelectedIndexChanged += new System.EventHandler(this.comboBox_Sec_SelectedIndexChanged);
            this.comboBox_Sec.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Sec_SelectionChangeCommitted);
            // 
            // checkBox_AutoRefresh
            // 
            this.checkBox_AutoRefresh.AutoSize = true;
            this.checkBox_AutoRefresh.Location = new System.Drawing.Point(204, 51);
            this.checkBox_AutoRefresh.Name = "checkBox_AutoRefresh";
            this.checkBox_AutoRefresh.Size = new System.Drawing.Size(134, 17);
            this.checkBox_AutoRefresh.TabIndex = 5;
            this.checkBox_AutoRefresh.Text = "Auto refresh status sec";
            this.checkBox_AutoRefresh.UseVisualStyleBackColor = true;
            this.checkBox_AutoRefresh.CheckedChanged += new System.EventHandler(this.checkBox_AutoRefresh_CheckedChanged);
            // 
            // button_Status
            // 
            this.button_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Status.Location = new System.Drawing.Point(3, 42);
            this.button_Status.Name = "button_Status";
            this.button_Status.Size = new System.Drawing.Size(198, 33);
            this.button_Status.TabIndex = 0;
            this.button_Status.Text = "Load All Branch Cost Status";
            this.button_Status.UseVisualStyleBackColor = true;
            this.button_Status.Click += new System.EventHandler(this.button_Status_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Bottom.Controls.Add(this.dataGridView_status);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(3, 266);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(918, 195);
            this.panel_Bottom.TabIndex = 1;
            // 
            // dataGridView_status
            // 
            this.dataGridView_status.AllowUserToAddRows = false;
            this.dataGridView_status.AllowUserToDeleteRows = false;
            this.dataGridView_status.AllowUserToOrderColumns = true;
            this.dataGridView_status.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_status.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_status.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_status.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_status.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_status.Name = "dataGridView_status";
            this.dataGridView_status.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_status.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_status.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_status.Size = new System.Drawing.Size(916, 193);
            this.dataGridView_status.TabIndex = 0;
            this.dataGridView_status.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_status_RowHeaderMouseClick);
            this.dataGridView_status.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_status_MouseDoubleClick);
            // 
            // panel_Fill
            // 
            this.panel_Fill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Fill.Controls.Add(this.checkBox_IsAlter);
            this.panel_Fill.Controls.Add(this.label9);
            this.panel_Fill.Controls.Add(this.comboBox_category);
            this.panel_Fill.Controls.Add(this.label8);
            this.panel_Fill.Controls.Add(this.comboBox_CostType);
            this.panel_Fill.Controls.Add(this.button_Pause);
            this.panel_Fill.Controls.Add(this.button_Start);
            this.panel_Fill.Controls.Add(this.groupBox_Status);
            this.panel_Fill.Controls.Add(this.button_Stop);
            this.panel_Fill.Controls.Add(this.button_Resume);
            this.panel_Fill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Fill.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel_Fill.Location = new System.Drawing.Point(3, 89);
            this.panel_Fill.Name = "panel_Fill";
            this.panel_Fill.Size = new System.Drawing.Size(918, 177);
            this.panel_Fill.TabIndex = 2;
            // 
            // checkBox_IsAlter
            // 
            this.checkBox_IsAlter.AutoSize = true;
            this.checkBox_IsAlter.Location = new System.Drawing.Point(687, 64);
            this.checkBox_IsAlter.Name = "checkBox_IsAlter";
            this.checkBox_IsAlter.Size = new System.Drawing.Size(102, 17);
            this.checkBox_IsAlter.TabIndex = 24;
            this.checkBox_IsAlter.Text = "Is ERP Stopped";
            this.checkBox_IsAlter.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(583, 39);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Item Category";
            // 
            // comboBox_category
            // 
            this.comboBox_category.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_category.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_category.FormattingEnabled = true;
            this.comboBox_category.Location = new System.Drawing.Point(687, 31);
            this.comboBox_category.Name = "comboBox_category";
            this.comboBox_category.Size = new System.Drawing.Size(221, 21);
            this.comboBox_category.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(583, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Cost Type";
            // 
            // comboBox_CostType
            // 
            this.comboBox_CostType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_CostType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_CostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CostType.FormattingEnabled = true;
            this.comboBox_CostType.Location = new System.Drawing.Point(687, 5);
            this.comboBox_CostType.Name = "comboBox_CostType";
            this.comboBox_CostType.Size = new System.Drawing.Size(221, 21);
            this.comboBox_CostType.TabIndex = 20;
            // 
            // button_Pause
            // 
            this.button_Pause.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Pause.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button_Pause.Location = new System.Drawing.Point(795, 119);
            this.button_Pause.Name = "button_Pause";
            this.button_Pause.Size = new System.Drawing.Size(115, 23);
            this.button_Pause.TabIndex = 4;
            this.button_Pause.Text = "Pause";
            this.button_Pause.UseVisualStyleBackColor = true;
            this.button_Pause.Click += new System.EventHandler(this.button_Pause_Click);
            // 
            // button_Start
            // 
            this.button_Start.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Start.ForeColor = System.Drawing.Color.Green;
            this.button_Start.Location = new System.Drawing.Point(795, 58);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(115, 23);
            this.button_Start.TabIndex = 3;
            this.button_Start.Text = "Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.EnabledChanged += new System.EventHandler(this.button_Start_EnabledChanged);
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // groupBox_Status
            // 
            this.groupBox_Status.Controls.Add(this.PictureBox_Load);
            this.groupBox_Status.Controls.Add(this.label_UpdatedOn);
            this.groupBox_Status.Controls.Add(this.label_DocDate);
            this.groupBox_Status.Controls.Add(this.label_UpdatedBy);
            this.groupBox_Status.Controls.Add(this.label7);
            this.groupBox_Status.Controls.Add(this.label5);
            this.groupBox_Status.Controls.Add(this.label1);
            this.groupBox_Status.Controls.Add(this.progressBar_Cost);
            this.groupBox_Status.Controls.Add(this.label_Records);
            this.groupBox_Status.Controls.Add(this.label6);
            this.groupBox_Status.Controls.Add(this.label_Per);
            this.groupBox_Status.Controls.Add(this.label_IsRunning);
            this.groupBox_Status.Controls.Add(this.label_Branch);
            this.groupBox_Status.Controls.Add(this.label4);
            this.groupBox_Status.Controls.Add(this.label3);
            this.groupBox_Status.Controls.Add(this.label2);
            this.groupBox_Status.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox_Status.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Status.Name = "groupBox_Status";
            this.groupBox_Status.Size = new System.Drawing.Size(577, 175);
            this.groupBox_Status.TabIndex = 0;
            this.groupBox_Status.TabStop = false;
            this.groupBox_Status.Text = "Current Status";
            // 
            // PictureBox_Load
            // 
            this.PictureBox_Load.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox_Load.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox_Load.Image")));
            this.PictureBox_Load.Location = new System.Drawing.Point(240, 78);
            this.PictureBox_Load.Name = "PictureBox_Load";
            this.PictureBox_Load.Size = new System.Drawing.Size(67, 55);
            this.PictureBox_Load.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox_Load.TabIndex = 25;
            this.PictureBox_Load.TabStop = false;
            this.PictureBox_Load.Visible = false;
            // 
            // label_UpdatedOn
            // 
            this.label_UpdatedOn.AutoSize = true;
            this.label_UpdatedOn.Location = new System.Drawing.Point(413, 78);
            this.label_UpdatedOn.Name = "label_UpdatedOn";
            this.label_UpdatedOn.Size = new System.Drawing.Size(10, 13);
            this.label_UpdatedOn.TabIndex = 19;
            this.label_UpdatedOn.Text = "-";
            // 
            // label_DocDate
            // 
            this.label_DocDate.AutoSize = true;
            this.label_DocDate.Location = new System.Drawing.Point(413, 52);
            this.label_DocDate.Name = "label_DocDate";
            this.label_DocDate.Size = new System.Drawing.Size(10, 13);
            this.label_DocDate.TabIndex = 18;
            this.label_DocDate.Text = "-";
            // 
            // label_UpdatedBy
            // 
            this.label_UpdatedBy.AutoSize = true;
            this.label_UpdatedBy.Location = new System.Drawing.Point(111, 78);
            this.label_UpdatedBy.Name = "label_UpdatedBy";
            this.label_UpdatedBy.Size = new System.Drawing.Size(10, 13);
            this.label_UpdatedBy.TabIndex = 17;
            this.label_UpdatedBy.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(314, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Last Doc Date: ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(314, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Cost Updated On:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Cost Updated By:";
            // 
            // progressBar_Cost
            // 
            this.progressBar_Cost.ForeColor = System.Drawing.SystemColors.Control;
            this.progressBar_Cost.Location = new System.Drawing.Point(19, 141);
            this.progressBar_Cost.Name = "progressBar_Cost";
            this.progressBar_Cost.Size = new System.Drawing.Size(537, 22);
            this.progressBar_Cost.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_Cost.TabIndex = 13;
            // 
            // label_Records
            // 
            this.label_Records.AutoSize = true;
            this.label_Records.ForeColor = System.Drawing.Color.Blue;
            this.label_Records.Location = new System.Drawing.Point(111, 109);
            this.label_Records.Name = "label_Records";
            this.label_Records.Size = new System.Drawing.Size(10, 13);
            this.label_Records.TabIndex = 12;
            this.label_Records.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Records :";
            // 
            // label_Per
            // 
            this.label_Per.AutoSize = true;
            this.label_Per.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Per.ForeColor = System.Drawing.Color.Green;
            this.label_Per.Location = new System.Drawing.Point(413, 109);
            this.label_Per.Name = "label_Per";
            this.label_Per.Size = new System.Drawing.Size(11, 13);
            this.label_Per.TabIndex = 10;
            this.label_Per.Text = "-";
            // 
            // label_IsRunning
            // 
            this.label_IsRunning.AutoSize = true;
            this.label_IsRunning.ForeColor = System.Drawing.Color.Red;
            this.label_IsRunning.Location = new System.Drawing.Point(111, 52);
            this.label_IsRunning.Name = "label_IsRunning";
            this.label_IsRunning.Size = new System.Drawing.Size(10, 13);
            this.label_IsRunning.TabIndex = 9;
            this.label_IsRunning.Text = "-";
            // 
            // label_Branch
            // 
            this.label_Branch.AutoSize = true;
            this.label_Branch.Location = new System.Drawing.Point(111, 27);
            this.label_Branch.Name = "label_Branch";
            this.label_Branch.Size = new System.Drawing.Size(10, 13);
            this.label_Branch.TabIndex = 8;
            this.label_Branch.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(314, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Percentage : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "IsRunning : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Branch : ";
            // 
            // button_Stop
            // 
            this.button_Stop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Stop.ForeColor = System.Drawing.Color.Red;
            this.button_Stop.Location = new System.Drawing.Point(795, 150);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(115, 23);
            this.button_Stop.TabIndex = 2;
            this.button_Stop.Text = "Stop/Reset";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // button_Resume
            // 
            this.button_Resume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Resume.ForeColor = System.Drawing.Color.Blue;
            this.button_Resume.Location = new System.Drawing.Point(795, 87);
            this.button_Resume.Name = "button_Resume";
            this.button_Resume.Size = new System.Drawing.Size(115, 23);
            this.button_Resume.TabIndex = 1;
            this.button_Resume.Text = "Resume";
            this.button_Resume.UseVisualStyleBackColor = true;
            this.button_Resume.Click += new System.EventHandler(this.button_Resume_Click);
            // 
            // timer_Refresh
            // 
            this.timer_Refresh.Tick += new System.EventHandler(this.timer_Refresh_Tick);
            // 
            // timer_glow
            // 
            this.timer_glow.Tick += new System.EventHandler(this.timer_glow_Tick);
            // 
            // pgSqlConnection1
            // 
            this.pgSqlConnection1.ConnectionString = "SSLMode=Allow;";
            this.pgSqlConnection1.Name = "pgSqlConnection1";
            this.pgSqlConnection1.Owner = this;
            // 
            // CostMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 464);
            this.Controls.Add(this.panel_Fill);
            this.Controls.Add(this.panel_Bottom);
            this.Controls.Add(this.panel_Top);
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "CostMonitor";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Costing Monitor";
            this.Load += new System.EventHandler(this.CostMonitor_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_status)).EndInit();
            this.panel_Fill.ResumeLayout(false);
            this.panel_Fill.PerformLayout();
            this.groupBox_Status.ResumeLayout(false);
            this.groupBox_Status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Load)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Panel panel_Fill;
        private System.Windows.Forms.Button button_Status;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.Button button_Resume;
        private System.Windows.Forms.GroupBox groupBox_Status;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dataGridView_status;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_Per;
        private System.Windows.Forms.Label label_IsRunning;
        private System.Windows.Forms.Label label_Branch;
        private System.Windows.Forms.Label label_Records;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ProgressBar progressBar_Cost;
        private System.Windows.Forms.Button button_Pause;
        private System.Windows.Forms.CheckBox checkBox_AutoRefresh;
        private System.Windows.Forms.Timer timer_Refresh;
        private System.Windows.Forms.Timer timer_glow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_UpdatedOn;
        private System.Windows.Forms.Label label_DocDate;
        private System.Windows.Forms.Label label_UpdatedBy;
        private Devart.Data.PostgreSql.PgSqlConnection pgSqlConnection1;
        private System.Windows.Forms.ComboBox comboBox_CostType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_category;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox_Sec;
        private System.Windows.Forms.CheckBox checkBox_IsAlter;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox PictureBox_Load;
    }
}
