namespace FATask
{
    partial class FormSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSet));
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxMethod = new System.Windows.Forms.ComboBox();
            this.comboBoxTrigger = new System.Windows.Forms.ComboBox();
            this.btnCreateTrigger = new System.Windows.Forms.Button();
            this.btnDeleteTrigger = new System.Windows.Forms.Button();
            this.textBoxTaskName = new System.Windows.Forms.TextBox();
            this.labelTaskName = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonDetail = new System.Windows.Forms.RadioButton();
            this.radioButtonDir = new System.Windows.Forms.RadioButton();
            this.labelProgress = new System.Windows.Forms.Label();
            this.groupBoxDetail = new System.Windows.Forms.GroupBox();
            this.groupBoxDeleteNullDir = new System.Windows.Forms.GroupBox();
            this.buttonDeleteNullDir = new System.Windows.Forms.Button();
            this.groupBoxLastAccess = new System.Windows.Forms.GroupBox();
            this.comboBoxLastAccess1 = new System.Windows.Forms.ComboBox();
            this.radioButtonLastAccess2 = new System.Windows.Forms.RadioButton();
            this.radioButtonLastAccess1 = new System.Windows.Forms.RadioButton();
            this.comboBoxLastAccess2 = new System.Windows.Forms.ComboBox();
            this.dateTimePickerLastAccess = new System.Windows.Forms.DateTimePicker();
            this.checkBoxLastAccessMove = new System.Windows.Forms.CheckBox();
            this.groupBoxLastWrite = new System.Windows.Forms.GroupBox();
            this.comboBoxLastWrite1 = new System.Windows.Forms.ComboBox();
            this.radioButtonLastWrite2 = new System.Windows.Forms.RadioButton();
            this.radioButtonLastWrite1 = new System.Windows.Forms.RadioButton();
            this.comboBoxLastWrite2 = new System.Windows.Forms.ComboBox();
            this.dateTimePickerLastWrite = new System.Windows.Forms.DateTimePicker();
            this.checkBoxLastWriteMove = new System.Windows.Forms.CheckBox();
            this.groupBoxCreation = new System.Windows.Forms.GroupBox();
            this.comboBoxCreation1 = new System.Windows.Forms.ComboBox();
            this.radioButtonCreation2 = new System.Windows.Forms.RadioButton();
            this.radioButtonCreation1 = new System.Windows.Forms.RadioButton();
            this.comboBoxCreation2 = new System.Windows.Forms.ComboBox();
            this.dateTimePickerCreation = new System.Windows.Forms.DateTimePicker();
            this.checkBoxCreationMove = new System.Windows.Forms.CheckBox();
            this.groupBoxMoveDir = new System.Windows.Forms.GroupBox();
            this.buttonMoveDir = new System.Windows.Forms.Button();
            this.textBoxMoveDir = new System.Windows.Forms.TextBox();
            this.groupBoxMoveOrDelete = new System.Windows.Forms.GroupBox();
            this.radioButtonNon = new System.Windows.Forms.RadioButton();
            this.radioButtonDelete = new System.Windows.Forms.RadioButton();
            this.radioButtonMove = new System.Windows.Forms.RadioButton();
            this.groupBoxTarget = new System.Windows.Forms.GroupBox();
            this.checkBoxQuota = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxOwner = new System.Windows.Forms.CheckBox();
            this.checkBoxAccessCTL = new System.Windows.Forms.CheckBox();
            this.checkBoxFileSize = new System.Windows.Forms.CheckBox();
            this.checkBoxLastAccess = new System.Windows.Forms.CheckBox();
            this.checkBoxLastWrite = new System.Windows.Forms.CheckBox();
            this.checkBoxCreation = new System.Windows.Forms.CheckBox();
            this.OutputDirectory = new System.Windows.Forms.GroupBox();
            this.groupBoxOutputFormat = new System.Windows.Forms.GroupBox();
            this.checkBoxIndex = new System.Windows.Forms.CheckBox();
            this.checkBoxHTML = new System.Windows.Forms.CheckBox();
            this.checkBoxText = new System.Windows.Forms.CheckBox();
            this.btnOutputDir = new System.Windows.Forms.Button();
            this.textBoxOutputDir = new System.Windows.Forms.TextBox();
            this.TargetDirectory = new System.Windows.Forms.GroupBox();
            this.btnTargetDir = new System.Windows.Forms.Button();
            this.textBoxTargetDir = new System.Windows.Forms.TextBox();
            this.buttonExecute = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBoxDaily = new System.Windows.Forms.GroupBox();
            this.numericUpDownDaily = new System.Windows.Forms.NumericUpDown();
            this.labelDaily02 = new System.Windows.Forms.Label();
            this.labelDaily01 = new System.Windows.Forms.Label();
            this.groupBoxMonthly = new System.Windows.Forms.GroupBox();
            this.buttonMonthlySelect = new System.Windows.Forms.Button();
            this.comboBoxMonthlyInterval02 = new System.Windows.Forms.ComboBox();
            this.comboBoxMonthlyInterval01 = new System.Windows.Forms.ComboBox();
            this.radioButtonMonthlyInterval = new System.Windows.Forms.RadioButton();
            this.radioButtonMonthlyDay = new System.Windows.Forms.RadioButton();
            this.numericUpDownMonthly = new System.Windows.Forms.NumericUpDown();
            this.labelMonthly02 = new System.Windows.Forms.Label();
            this.groupBoxWeekly = new System.Windows.Forms.GroupBox();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.numericUpDownWeekly = new System.Windows.Forms.NumericUpDown();
            this.labelWeekly02 = new System.Windows.Forms.Label();
            this.labelWeekly01 = new System.Windows.Forms.Label();
            this.groupBoxAtOnce = new System.Windows.Forms.GroupBox();
            this.labelAtOnce01 = new System.Windows.Forms.Label();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.EventTime = new System.Windows.Forms.GroupBox();
            this.btnMinutesTo00 = new System.Windows.Forms.Button();
            this.btn12HoursMinus = new System.Windows.Forms.Button();
            this.btn5MinutesMinus = new System.Windows.Forms.Button();
            this.btn1HourMinus = new System.Windows.Forms.Button();
            this.btn30MinutesMinus = new System.Windows.Forms.Button();
            this.btnMinutesTo0 = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btn12Hours = new System.Windows.Forms.Button();
            this.btn5Minutes = new System.Windows.Forms.Button();
            this.btn1Hour = new System.Windows.Forms.Button();
            this.btn30Minutes = new System.Windows.Forms.Button();
            this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxDetail.SuspendLayout();
            this.groupBoxDeleteNullDir.SuspendLayout();
            this.groupBoxLastAccess.SuspendLayout();
            this.groupBoxLastWrite.SuspendLayout();
            this.groupBoxCreation.SuspendLayout();
            this.groupBoxMoveDir.SuspendLayout();
            this.groupBoxMoveOrDelete.SuspendLayout();
            this.groupBoxTarget.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.OutputDirectory.SuspendLayout();
            this.groupBoxOutputFormat.SuspendLayout();
            this.TargetDirectory.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaily)).BeginInit();
            this.groupBoxMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthly)).BeginInit();
            this.groupBoxWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekly)).BeginInit();
            this.groupBoxAtOnce.SuspendLayout();
            this.EventTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(46, 648);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(75, 23);
            this.buttonSet.TabIndex = 7;
            this.buttonSet.Text = "設定";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(127, 648);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // comboBoxMethod
            // 
            this.comboBoxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMethod.FormattingEnabled = true;
            this.comboBoxMethod.Items.AddRange(new object[] {
            "繰り返しなし（1回のみ）",
            "繰り返しあり（日単位）",
            "繰り返しあり（週単位）",
            "繰り返しあり（月単位）"});
            this.comboBoxMethod.Location = new System.Drawing.Point(12, 57);
            this.comboBoxMethod.Name = "comboBoxMethod";
            this.comboBoxMethod.Size = new System.Drawing.Size(183, 20);
            this.comboBoxMethod.TabIndex = 3;
            this.comboBoxMethod.TabStop = false;
            this.comboBoxMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxMethod_SelectedIndexChanged);
            // 
            // comboBoxTrigger
            // 
            this.comboBoxTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger.DropDownWidth = 320;
            this.comboBoxTrigger.FormattingEnabled = true;
            this.comboBoxTrigger.Location = new System.Drawing.Point(12, 31);
            this.comboBoxTrigger.Name = "comboBoxTrigger";
            this.comboBoxTrigger.Size = new System.Drawing.Size(320, 20);
            this.comboBoxTrigger.TabIndex = 2;
            this.comboBoxTrigger.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigger_SelectedIndexChanged);
            // 
            // btnCreateTrigger
            // 
            this.btnCreateTrigger.Location = new System.Drawing.Point(240, 57);
            this.btnCreateTrigger.Name = "btnCreateTrigger";
            this.btnCreateTrigger.Size = new System.Drawing.Size(40, 23);
            this.btnCreateTrigger.TabIndex = 4;
            this.btnCreateTrigger.Text = "新規作成";
            this.btnCreateTrigger.UseVisualStyleBackColor = true;
            this.btnCreateTrigger.Click += new System.EventHandler(this.btnCreateTrigger_Click);
            // 
            // btnDeleteTrigger
            // 
            this.btnDeleteTrigger.Location = new System.Drawing.Point(286, 57);
            this.btnDeleteTrigger.Name = "btnDeleteTrigger";
            this.btnDeleteTrigger.Size = new System.Drawing.Size(40, 23);
            this.btnDeleteTrigger.TabIndex = 5;
            this.btnDeleteTrigger.Text = "削除";
            this.btnDeleteTrigger.UseVisualStyleBackColor = true;
            this.btnDeleteTrigger.Click += new System.EventHandler(this.btnDeleteTrigger_Click);
            // 
            // textBoxTaskName
            // 
            this.textBoxTaskName.Location = new System.Drawing.Point(58, 6);
            this.textBoxTaskName.Name = "textBoxTaskName";
            this.textBoxTaskName.Size = new System.Drawing.Size(274, 19);
            this.textBoxTaskName.TabIndex = 1;
            // 
            // labelTaskName
            // 
            this.labelTaskName.AutoSize = true;
            this.labelTaskName.Location = new System.Drawing.Point(10, 9);
            this.labelTaskName.Name = "labelTaskName";
            this.labelTaskName.Size = new System.Drawing.Size(42, 12);
            this.labelTaskName.TabIndex = 0;
            this.labelTaskName.Text = "タスク名";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(208, 648);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 9;
            this.buttonApply.Text = "適用";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 83);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(679, 559);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.labelProgress);
            this.tabPage2.Controls.Add(this.groupBoxDetail);
            this.tabPage2.Controls.Add(this.groupBoxTarget);
            this.tabPage2.Controls.Add(this.buttonExecute);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(671, 533);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "動作設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonDetail);
            this.groupBox3.Controls.Add(this.radioButtonDir);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(314, 41);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // radioButtonDetail
            // 
            this.radioButtonDetail.AutoSize = true;
            this.radioButtonDetail.Location = new System.Drawing.Point(181, 19);
            this.radioButtonDetail.Name = "radioButtonDetail";
            this.radioButtonDetail.Size = new System.Drawing.Size(107, 16);
            this.radioButtonDetail.TabIndex = 1;
            this.radioButtonDetail.Text = "絞込・移動・削除";
            this.radioButtonDetail.UseVisualStyleBackColor = true;
            this.radioButtonDetail.CheckedChanged += new System.EventHandler(this.radioButtonDetail_CheckedChanged);
            // 
            // radioButtonDir
            // 
            this.radioButtonDir.AutoSize = true;
            this.radioButtonDir.Checked = true;
            this.radioButtonDir.Location = new System.Drawing.Point(6, 18);
            this.radioButtonDir.Name = "radioButtonDir";
            this.radioButtonDir.Size = new System.Drawing.Size(112, 16);
            this.radioButtonDir.TabIndex = 0;
            this.radioButtonDir.TabStop = true;
            this.radioButtonDir.Text = "対象・出力フォルダ";
            this.radioButtonDir.UseVisualStyleBackColor = true;
            this.radioButtonDir.CheckedChanged += new System.EventHandler(this.radioButtonDir_CheckedChanged);
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(4, 502);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(53, 12);
            this.labelProgress.TabIndex = 3;
            this.labelProgress.Text = "進行状況";
            // 
            // groupBoxDetail
            // 
            this.groupBoxDetail.Controls.Add(this.groupBoxDeleteNullDir);
            this.groupBoxDetail.Controls.Add(this.groupBoxLastAccess);
            this.groupBoxDetail.Controls.Add(this.groupBoxLastWrite);
            this.groupBoxDetail.Controls.Add(this.groupBoxCreation);
            this.groupBoxDetail.Controls.Add(this.groupBoxMoveDir);
            this.groupBoxDetail.Controls.Add(this.groupBoxMoveOrDelete);
            this.groupBoxDetail.Location = new System.Drawing.Point(326, 53);
            this.groupBoxDetail.Name = "groupBoxDetail";
            this.groupBoxDetail.Size = new System.Drawing.Size(314, 438);
            this.groupBoxDetail.TabIndex = 2;
            this.groupBoxDetail.TabStop = false;
            this.groupBoxDetail.Text = "絞込・移動・削除";
            // 
            // groupBoxDeleteNullDir
            // 
            this.groupBoxDeleteNullDir.Controls.Add(this.buttonDeleteNullDir);
            this.groupBoxDeleteNullDir.Location = new System.Drawing.Point(6, 126);
            this.groupBoxDeleteNullDir.Name = "groupBoxDeleteNullDir";
            this.groupBoxDeleteNullDir.Size = new System.Drawing.Size(299, 57);
            this.groupBoxDeleteNullDir.TabIndex = 2;
            this.groupBoxDeleteNullDir.TabStop = false;
            this.groupBoxDeleteNullDir.Text = "カラのフォルダを削除する";
            // 
            // buttonDeleteNullDir
            // 
            this.buttonDeleteNullDir.Location = new System.Drawing.Point(234, 16);
            this.buttonDeleteNullDir.Name = "buttonDeleteNullDir";
            this.buttonDeleteNullDir.Size = new System.Drawing.Size(47, 23);
            this.buttonDeleteNullDir.TabIndex = 1;
            this.buttonDeleteNullDir.Text = "実行";
            this.buttonDeleteNullDir.UseVisualStyleBackColor = true;
            this.buttonDeleteNullDir.Click += new System.EventHandler(this.buttonDeleteNullDir_Click);
            // 
            // groupBoxLastAccess
            // 
            this.groupBoxLastAccess.Controls.Add(this.comboBoxLastAccess1);
            this.groupBoxLastAccess.Controls.Add(this.radioButtonLastAccess2);
            this.groupBoxLastAccess.Controls.Add(this.radioButtonLastAccess1);
            this.groupBoxLastAccess.Controls.Add(this.comboBoxLastAccess2);
            this.groupBoxLastAccess.Controls.Add(this.dateTimePickerLastAccess);
            this.groupBoxLastAccess.Controls.Add(this.checkBoxLastAccessMove);
            this.groupBoxLastAccess.Location = new System.Drawing.Point(6, 334);
            this.groupBoxLastAccess.Name = "groupBoxLastAccess";
            this.groupBoxLastAccess.Size = new System.Drawing.Size(299, 98);
            this.groupBoxLastAccess.TabIndex = 4;
            this.groupBoxLastAccess.TabStop = false;
            // 
            // comboBoxLastAccess1
            // 
            this.comboBoxLastAccess1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLastAccess1.FormattingEnabled = true;
            this.comboBoxLastAccess1.Items.AddRange(new object[] {
            "1週間前",
            "1ヶ月前",
            "6ヶ月前",
            "1年前",
            "3年前",
            "5年前"});
            this.comboBoxLastAccess1.Location = new System.Drawing.Point(45, 69);
            this.comboBoxLastAccess1.Name = "comboBoxLastAccess1";
            this.comboBoxLastAccess1.Size = new System.Drawing.Size(133, 20);
            this.comboBoxLastAccess1.TabIndex = 4;
            // 
            // radioButtonLastAccess2
            // 
            this.radioButtonLastAccess2.AutoSize = true;
            this.radioButtonLastAccess2.Checked = true;
            this.radioButtonLastAccess2.Location = new System.Drawing.Point(25, 72);
            this.radioButtonLastAccess2.Name = "radioButtonLastAccess2";
            this.radioButtonLastAccess2.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLastAccess2.TabIndex = 3;
            this.radioButtonLastAccess2.TabStop = true;
            this.radioButtonLastAccess2.UseVisualStyleBackColor = true;
            // 
            // radioButtonLastAccess1
            // 
            this.radioButtonLastAccess1.AutoSize = true;
            this.radioButtonLastAccess1.Location = new System.Drawing.Point(25, 46);
            this.radioButtonLastAccess1.Name = "radioButtonLastAccess1";
            this.radioButtonLastAccess1.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLastAccess1.TabIndex = 1;
            this.radioButtonLastAccess1.UseVisualStyleBackColor = true;
            this.radioButtonLastAccess1.CheckedChanged += new System.EventHandler(this.radioButtonLastAccess1_CheckedChanged);
            // 
            // comboBoxLastAccess2
            // 
            this.comboBoxLastAccess2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLastAccess2.FormattingEnabled = true;
            this.comboBoxLastAccess2.Items.AddRange(new object[] {
            "より古い",
            "より新しい",
            "と同じ"});
            this.comboBoxLastAccess2.Location = new System.Drawing.Point(189, 43);
            this.comboBoxLastAccess2.Name = "comboBoxLastAccess2";
            this.comboBoxLastAccess2.Size = new System.Drawing.Size(99, 20);
            this.comboBoxLastAccess2.TabIndex = 5;
            // 
            // dateTimePickerLastAccess
            // 
            this.dateTimePickerLastAccess.Location = new System.Drawing.Point(45, 44);
            this.dateTimePickerLastAccess.Name = "dateTimePickerLastAccess";
            this.dateTimePickerLastAccess.Size = new System.Drawing.Size(133, 19);
            this.dateTimePickerLastAccess.TabIndex = 2;
            // 
            // checkBoxLastAccessMove
            // 
            this.checkBoxLastAccessMove.AutoSize = true;
            this.checkBoxLastAccessMove.Checked = true;
            this.checkBoxLastAccessMove.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLastAccessMove.Location = new System.Drawing.Point(10, 19);
            this.checkBoxLastAccessMove.Name = "checkBoxLastAccessMove";
            this.checkBoxLastAccessMove.Size = new System.Drawing.Size(94, 16);
            this.checkBoxLastAccessMove.TabIndex = 0;
            this.checkBoxLastAccessMove.Text = "アクセス日時が";
            this.checkBoxLastAccessMove.UseVisualStyleBackColor = true;
            this.checkBoxLastAccessMove.CheckedChanged += new System.EventHandler(this.checkBoxLastAccessMove_CheckedChanged);
            // 
            // groupBoxLastWrite
            // 
            this.groupBoxLastWrite.Controls.Add(this.comboBoxLastWrite1);
            this.groupBoxLastWrite.Controls.Add(this.radioButtonLastWrite2);
            this.groupBoxLastWrite.Controls.Add(this.radioButtonLastWrite1);
            this.groupBoxLastWrite.Controls.Add(this.comboBoxLastWrite2);
            this.groupBoxLastWrite.Controls.Add(this.dateTimePickerLastWrite);
            this.groupBoxLastWrite.Controls.Add(this.checkBoxLastWriteMove);
            this.groupBoxLastWrite.Location = new System.Drawing.Point(6, 230);
            this.groupBoxLastWrite.Name = "groupBoxLastWrite";
            this.groupBoxLastWrite.Size = new System.Drawing.Size(299, 98);
            this.groupBoxLastWrite.TabIndex = 3;
            this.groupBoxLastWrite.TabStop = false;
            // 
            // comboBoxLastWrite1
            // 
            this.comboBoxLastWrite1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLastWrite1.FormattingEnabled = true;
            this.comboBoxLastWrite1.Items.AddRange(new object[] {
            "1週間前",
            "1ヶ月前",
            "6ヶ月前",
            "1年前",
            "3年前",
            "5年前"});
            this.comboBoxLastWrite1.Location = new System.Drawing.Point(45, 69);
            this.comboBoxLastWrite1.Name = "comboBoxLastWrite1";
            this.comboBoxLastWrite1.Size = new System.Drawing.Size(133, 20);
            this.comboBoxLastWrite1.TabIndex = 4;
            // 
            // radioButtonLastWrite2
            // 
            this.radioButtonLastWrite2.AutoSize = true;
            this.radioButtonLastWrite2.Checked = true;
            this.radioButtonLastWrite2.Location = new System.Drawing.Point(25, 72);
            this.radioButtonLastWrite2.Name = "radioButtonLastWrite2";
            this.radioButtonLastWrite2.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLastWrite2.TabIndex = 3;
            this.radioButtonLastWrite2.TabStop = true;
            this.radioButtonLastWrite2.UseVisualStyleBackColor = true;
            // 
            // radioButtonLastWrite1
            // 
            this.radioButtonLastWrite1.AutoSize = true;
            this.radioButtonLastWrite1.Location = new System.Drawing.Point(25, 46);
            this.radioButtonLastWrite1.Name = "radioButtonLastWrite1";
            this.radioButtonLastWrite1.Size = new System.Drawing.Size(14, 13);
            this.radioButtonLastWrite1.TabIndex = 1;
            this.radioButtonLastWrite1.UseVisualStyleBackColor = true;
            this.radioButtonLastWrite1.CheckedChanged += new System.EventHandler(this.radioButtonLastWrite1_CheckedChanged);
            // 
            // comboBoxLastWrite2
            // 
            this.comboBoxLastWrite2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLastWrite2.FormattingEnabled = true;
            this.comboBoxLastWrite2.Items.AddRange(new object[] {
            "より古い",
            "より新しい",
            "と同じ"});
            this.comboBoxLastWrite2.Location = new System.Drawing.Point(189, 43);
            this.comboBoxLastWrite2.Name = "comboBoxLastWrite2";
            this.comboBoxLastWrite2.Size = new System.Drawing.Size(99, 20);
            this.comboBoxLastWrite2.TabIndex = 5;
            // 
            // dateTimePickerLastWrite
            // 
            this.dateTimePickerLastWrite.Location = new System.Drawing.Point(45, 44);
            this.dateTimePickerLastWrite.Name = "dateTimePickerLastWrite";
            this.dateTimePickerLastWrite.Size = new System.Drawing.Size(133, 19);
            this.dateTimePickerLastWrite.TabIndex = 2;
            // 
            // checkBoxLastWriteMove
            // 
            this.checkBoxLastWriteMove.AutoSize = true;
            this.checkBoxLastWriteMove.Checked = true;
            this.checkBoxLastWriteMove.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLastWriteMove.Location = new System.Drawing.Point(10, 19);
            this.checkBoxLastWriteMove.Name = "checkBoxLastWriteMove";
            this.checkBoxLastWriteMove.Size = new System.Drawing.Size(82, 16);
            this.checkBoxLastWriteMove.TabIndex = 0;
            this.checkBoxLastWriteMove.Text = "更新日時が";
            this.checkBoxLastWriteMove.UseVisualStyleBackColor = true;
            this.checkBoxLastWriteMove.CheckedChanged += new System.EventHandler(this.checkBoxLastWriteMove_CheckedChanged);
            // 
            // groupBoxCreation
            // 
            this.groupBoxCreation.Controls.Add(this.comboBoxCreation1);
            this.groupBoxCreation.Controls.Add(this.radioButtonCreation2);
            this.groupBoxCreation.Controls.Add(this.radioButtonCreation1);
            this.groupBoxCreation.Controls.Add(this.comboBoxCreation2);
            this.groupBoxCreation.Controls.Add(this.dateTimePickerCreation);
            this.groupBoxCreation.Controls.Add(this.checkBoxCreationMove);
            this.groupBoxCreation.Location = new System.Drawing.Point(6, 126);
            this.groupBoxCreation.Name = "groupBoxCreation";
            this.groupBoxCreation.Size = new System.Drawing.Size(299, 98);
            this.groupBoxCreation.TabIndex = 1;
            this.groupBoxCreation.TabStop = false;
            // 
            // comboBoxCreation1
            // 
            this.comboBoxCreation1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCreation1.FormattingEnabled = true;
            this.comboBoxCreation1.Items.AddRange(new object[] {
            "1週間前",
            "1ヶ月前",
            "6ヶ月前",
            "1年前",
            "3年前",
            "5年前"});
            this.comboBoxCreation1.Location = new System.Drawing.Point(45, 69);
            this.comboBoxCreation1.Name = "comboBoxCreation1";
            this.comboBoxCreation1.Size = new System.Drawing.Size(133, 20);
            this.comboBoxCreation1.TabIndex = 4;
            // 
            // radioButtonCreation2
            // 
            this.radioButtonCreation2.AutoSize = true;
            this.radioButtonCreation2.Checked = true;
            this.radioButtonCreation2.Location = new System.Drawing.Point(25, 72);
            this.radioButtonCreation2.Name = "radioButtonCreation2";
            this.radioButtonCreation2.Size = new System.Drawing.Size(14, 13);
            this.radioButtonCreation2.TabIndex = 3;
            this.radioButtonCreation2.TabStop = true;
            this.radioButtonCreation2.UseVisualStyleBackColor = true;
            // 
            // radioButtonCreation1
            // 
            this.radioButtonCreation1.AutoSize = true;
            this.radioButtonCreation1.Location = new System.Drawing.Point(25, 46);
            this.radioButtonCreation1.Name = "radioButtonCreation1";
            this.radioButtonCreation1.Size = new System.Drawing.Size(14, 13);
            this.radioButtonCreation1.TabIndex = 1;
            this.radioButtonCreation1.UseVisualStyleBackColor = true;
            this.radioButtonCreation1.CheckedChanged += new System.EventHandler(this.radioButtonCreation1_CheckedChanged);
            // 
            // comboBoxCreation2
            // 
            this.comboBoxCreation2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCreation2.FormattingEnabled = true;
            this.comboBoxCreation2.Items.AddRange(new object[] {
            "より古い",
            "より新しい",
            "と同じ"});
            this.comboBoxCreation2.Location = new System.Drawing.Point(189, 43);
            this.comboBoxCreation2.Name = "comboBoxCreation2";
            this.comboBoxCreation2.Size = new System.Drawing.Size(99, 20);
            this.comboBoxCreation2.TabIndex = 5;
            // 
            // dateTimePickerCreation
            // 
            this.dateTimePickerCreation.Location = new System.Drawing.Point(45, 44);
            this.dateTimePickerCreation.Name = "dateTimePickerCreation";
            this.dateTimePickerCreation.Size = new System.Drawing.Size(133, 19);
            this.dateTimePickerCreation.TabIndex = 2;
            // 
            // checkBoxCreationMove
            // 
            this.checkBoxCreationMove.AutoSize = true;
            this.checkBoxCreationMove.Checked = true;
            this.checkBoxCreationMove.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCreationMove.Location = new System.Drawing.Point(10, 19);
            this.checkBoxCreationMove.Name = "checkBoxCreationMove";
            this.checkBoxCreationMove.Size = new System.Drawing.Size(82, 16);
            this.checkBoxCreationMove.TabIndex = 0;
            this.checkBoxCreationMove.Text = "作成日時が";
            this.checkBoxCreationMove.UseVisualStyleBackColor = true;
            this.checkBoxCreationMove.CheckedChanged += new System.EventHandler(this.checkBoxCreationMove_CheckedChanged);
            // 
            // groupBoxMoveDir
            // 
            this.groupBoxMoveDir.Controls.Add(this.buttonMoveDir);
            this.groupBoxMoveDir.Controls.Add(this.textBoxMoveDir);
            this.groupBoxMoveDir.Location = new System.Drawing.Point(6, 63);
            this.groupBoxMoveDir.Name = "groupBoxMoveDir";
            this.groupBoxMoveDir.Size = new System.Drawing.Size(299, 57);
            this.groupBoxMoveDir.TabIndex = 1;
            this.groupBoxMoveDir.TabStop = false;
            this.groupBoxMoveDir.Text = "移動先フォルダ";
            // 
            // buttonMoveDir
            // 
            this.buttonMoveDir.Location = new System.Drawing.Point(234, 16);
            this.buttonMoveDir.Name = "buttonMoveDir";
            this.buttonMoveDir.Size = new System.Drawing.Size(47, 23);
            this.buttonMoveDir.TabIndex = 1;
            this.buttonMoveDir.Text = "参照";
            this.buttonMoveDir.UseVisualStyleBackColor = true;
            this.buttonMoveDir.Click += new System.EventHandler(this.buttonMoveDir_Click);
            // 
            // textBoxMoveDir
            // 
            this.textBoxMoveDir.Location = new System.Drawing.Point(13, 18);
            this.textBoxMoveDir.Name = "textBoxMoveDir";
            this.textBoxMoveDir.Size = new System.Drawing.Size(215, 19);
            this.textBoxMoveDir.TabIndex = 0;
            this.textBoxMoveDir.Text = "C:\\";
            // 
            // groupBoxMoveOrDelete
            // 
            this.groupBoxMoveOrDelete.Controls.Add(this.radioButtonNon);
            this.groupBoxMoveOrDelete.Controls.Add(this.radioButtonDelete);
            this.groupBoxMoveOrDelete.Controls.Add(this.radioButtonMove);
            this.groupBoxMoveOrDelete.Location = new System.Drawing.Point(6, 14);
            this.groupBoxMoveOrDelete.Name = "groupBoxMoveOrDelete";
            this.groupBoxMoveOrDelete.Size = new System.Drawing.Size(299, 41);
            this.groupBoxMoveOrDelete.TabIndex = 0;
            this.groupBoxMoveOrDelete.TabStop = false;
            // 
            // radioButtonNon
            // 
            this.radioButtonNon.AutoSize = true;
            this.radioButtonNon.Checked = true;
            this.radioButtonNon.Location = new System.Drawing.Point(6, 18);
            this.radioButtonNon.Name = "radioButtonNon";
            this.radioButtonNon.Size = new System.Drawing.Size(68, 16);
            this.radioButtonNon.TabIndex = 2;
            this.radioButtonNon.TabStop = true;
            this.radioButtonNon.Text = "出力のみ";
            this.radioButtonNon.UseVisualStyleBackColor = true;
            this.radioButtonNon.CheckedChanged += new System.EventHandler(this.radioButtonNon_CheckedChanged);
            // 
            // radioButtonDelete
            // 
            this.radioButtonDelete.AutoSize = true;
            this.radioButtonDelete.Location = new System.Drawing.Point(223, 20);
            this.radioButtonDelete.Name = "radioButtonDelete";
            this.radioButtonDelete.Size = new System.Drawing.Size(47, 16);
            this.radioButtonDelete.TabIndex = 1;
            this.radioButtonDelete.Text = "削除";
            this.radioButtonDelete.UseVisualStyleBackColor = true;
            this.radioButtonDelete.CheckedChanged += new System.EventHandler(this.radioButtonDelete_CheckedChanged);
            // 
            // radioButtonMove
            // 
            this.radioButtonMove.AutoSize = true;
            this.radioButtonMove.Location = new System.Drawing.Point(114, 18);
            this.radioButtonMove.Name = "radioButtonMove";
            this.radioButtonMove.Size = new System.Drawing.Size(47, 16);
            this.radioButtonMove.TabIndex = 0;
            this.radioButtonMove.Text = "移動";
            this.radioButtonMove.UseVisualStyleBackColor = true;
            this.radioButtonMove.CheckedChanged += new System.EventHandler(this.radioButtonMove_CheckedChanged);
            // 
            // groupBoxTarget
            // 
            this.groupBoxTarget.Controls.Add(this.checkBoxQuota);
            this.groupBoxTarget.Controls.Add(this.groupBox7);
            this.groupBoxTarget.Controls.Add(this.OutputDirectory);
            this.groupBoxTarget.Controls.Add(this.TargetDirectory);
            this.groupBoxTarget.Location = new System.Drawing.Point(6, 53);
            this.groupBoxTarget.Name = "groupBoxTarget";
            this.groupBoxTarget.Size = new System.Drawing.Size(314, 438);
            this.groupBoxTarget.TabIndex = 1;
            this.groupBoxTarget.TabStop = false;
            this.groupBoxTarget.Text = "対象・出力フォルダ・出力対象";
            // 
            // checkBoxQuota
            // 
            this.checkBoxQuota.AutoSize = true;
            this.checkBoxQuota.Checked = true;
            this.checkBoxQuota.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxQuota.Location = new System.Drawing.Point(12, 337);
            this.checkBoxQuota.Name = "checkBoxQuota";
            this.checkBoxQuota.Size = new System.Drawing.Size(122, 16);
            this.checkBoxQuota.TabIndex = 3;
            this.checkBoxQuota.Text = "Quotaファイルの作成";
            this.checkBoxQuota.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxOwner);
            this.groupBox7.Controls.Add(this.checkBoxAccessCTL);
            this.groupBox7.Controls.Add(this.checkBoxFileSize);
            this.groupBox7.Controls.Add(this.checkBoxLastAccess);
            this.groupBox7.Controls.Add(this.checkBoxLastWrite);
            this.groupBox7.Controls.Add(this.checkBoxCreation);
            this.groupBox7.Location = new System.Drawing.Point(11, 222);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(292, 100);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "出力対象";
            // 
            // checkBoxOwner
            // 
            this.checkBoxOwner.AutoSize = true;
            this.checkBoxOwner.Checked = true;
            this.checkBoxOwner.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOwner.Location = new System.Drawing.Point(151, 45);
            this.checkBoxOwner.Name = "checkBoxOwner";
            this.checkBoxOwner.Size = new System.Drawing.Size(60, 16);
            this.checkBoxOwner.TabIndex = 4;
            this.checkBoxOwner.Text = "所有者";
            this.checkBoxOwner.UseVisualStyleBackColor = true;
            // 
            // checkBoxAccessCTL
            // 
            this.checkBoxAccessCTL.AutoSize = true;
            this.checkBoxAccessCTL.Checked = true;
            this.checkBoxAccessCTL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAccessCTL.Location = new System.Drawing.Point(151, 67);
            this.checkBoxAccessCTL.Name = "checkBoxAccessCTL";
            this.checkBoxAccessCTL.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAccessCTL.TabIndex = 5;
            this.checkBoxAccessCTL.Text = "アクセス権";
            this.checkBoxAccessCTL.UseVisualStyleBackColor = true;
            // 
            // checkBoxFileSize
            // 
            this.checkBoxFileSize.AutoSize = true;
            this.checkBoxFileSize.Checked = true;
            this.checkBoxFileSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFileSize.Location = new System.Drawing.Point(151, 23);
            this.checkBoxFileSize.Name = "checkBoxFileSize";
            this.checkBoxFileSize.Size = new System.Drawing.Size(87, 16);
            this.checkBoxFileSize.TabIndex = 3;
            this.checkBoxFileSize.Text = "ファイルサイズ";
            this.checkBoxFileSize.UseVisualStyleBackColor = true;
            // 
            // checkBoxLastAccess
            // 
            this.checkBoxLastAccess.AutoSize = true;
            this.checkBoxLastAccess.Checked = true;
            this.checkBoxLastAccess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLastAccess.Location = new System.Drawing.Point(15, 67);
            this.checkBoxLastAccess.Name = "checkBoxLastAccess";
            this.checkBoxLastAccess.Size = new System.Drawing.Size(84, 16);
            this.checkBoxLastAccess.TabIndex = 2;
            this.checkBoxLastAccess.Text = "アクセス日時";
            this.checkBoxLastAccess.UseVisualStyleBackColor = true;
            // 
            // checkBoxLastWrite
            // 
            this.checkBoxLastWrite.AutoSize = true;
            this.checkBoxLastWrite.Checked = true;
            this.checkBoxLastWrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLastWrite.Location = new System.Drawing.Point(15, 45);
            this.checkBoxLastWrite.Name = "checkBoxLastWrite";
            this.checkBoxLastWrite.Size = new System.Drawing.Size(72, 16);
            this.checkBoxLastWrite.TabIndex = 1;
            this.checkBoxLastWrite.Text = "更新日時";
            this.checkBoxLastWrite.UseVisualStyleBackColor = true;
            // 
            // checkBoxCreation
            // 
            this.checkBoxCreation.AutoSize = true;
            this.checkBoxCreation.Checked = true;
            this.checkBoxCreation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCreation.Location = new System.Drawing.Point(15, 23);
            this.checkBoxCreation.Name = "checkBoxCreation";
            this.checkBoxCreation.Size = new System.Drawing.Size(72, 16);
            this.checkBoxCreation.TabIndex = 0;
            this.checkBoxCreation.Text = "作成日時";
            this.checkBoxCreation.UseVisualStyleBackColor = true;
            // 
            // OutputDirectory
            // 
            this.OutputDirectory.Controls.Add(this.groupBoxOutputFormat);
            this.OutputDirectory.Controls.Add(this.btnOutputDir);
            this.OutputDirectory.Controls.Add(this.textBoxOutputDir);
            this.OutputDirectory.Location = new System.Drawing.Point(12, 68);
            this.OutputDirectory.Name = "OutputDirectory";
            this.OutputDirectory.Size = new System.Drawing.Size(292, 146);
            this.OutputDirectory.TabIndex = 1;
            this.OutputDirectory.TabStop = false;
            this.OutputDirectory.Text = "出力フォルダ";
            // 
            // groupBoxOutputFormat
            // 
            this.groupBoxOutputFormat.Controls.Add(this.checkBoxIndex);
            this.groupBoxOutputFormat.Controls.Add(this.checkBoxHTML);
            this.groupBoxOutputFormat.Controls.Add(this.checkBoxText);
            this.groupBoxOutputFormat.Location = new System.Drawing.Point(13, 43);
            this.groupBoxOutputFormat.Name = "groupBoxOutputFormat";
            this.groupBoxOutputFormat.Size = new System.Drawing.Size(244, 90);
            this.groupBoxOutputFormat.TabIndex = 2;
            this.groupBoxOutputFormat.TabStop = false;
            this.groupBoxOutputFormat.Text = "出力形式";
            // 
            // checkBoxIndex
            // 
            this.checkBoxIndex.AutoSize = true;
            this.checkBoxIndex.Checked = true;
            this.checkBoxIndex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIndex.Location = new System.Drawing.Point(23, 62);
            this.checkBoxIndex.Name = "checkBoxIndex";
            this.checkBoxIndex.Size = new System.Drawing.Size(149, 16);
            this.checkBoxIndex.TabIndex = 2;
            this.checkBoxIndex.Text = "indexファイルの作成・更新";
            this.checkBoxIndex.UseVisualStyleBackColor = true;
            // 
            // checkBoxHTML
            // 
            this.checkBoxHTML.AutoSize = true;
            this.checkBoxHTML.Checked = true;
            this.checkBoxHTML.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHTML.Location = new System.Drawing.Point(6, 40);
            this.checkBoxHTML.Name = "checkBoxHTML";
            this.checkBoxHTML.Size = new System.Drawing.Size(54, 16);
            this.checkBoxHTML.TabIndex = 1;
            this.checkBoxHTML.Text = "HTML";
            this.checkBoxHTML.UseVisualStyleBackColor = true;
            // 
            // checkBoxText
            // 
            this.checkBoxText.AutoSize = true;
            this.checkBoxText.Checked = true;
            this.checkBoxText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxText.Location = new System.Drawing.Point(6, 18);
            this.checkBoxText.Name = "checkBoxText";
            this.checkBoxText.Size = new System.Drawing.Size(60, 16);
            this.checkBoxText.TabIndex = 0;
            this.checkBoxText.Text = "テキスト";
            this.checkBoxText.UseVisualStyleBackColor = true;
            // 
            // btnOutputDir
            // 
            this.btnOutputDir.Location = new System.Drawing.Point(234, 16);
            this.btnOutputDir.Name = "btnOutputDir";
            this.btnOutputDir.Size = new System.Drawing.Size(47, 23);
            this.btnOutputDir.TabIndex = 1;
            this.btnOutputDir.Text = "参照";
            this.btnOutputDir.UseVisualStyleBackColor = true;
            this.btnOutputDir.Click += new System.EventHandler(this.btnOutputDir_Click);
            // 
            // textBoxOutputDir
            // 
            this.textBoxOutputDir.Location = new System.Drawing.Point(13, 18);
            this.textBoxOutputDir.Name = "textBoxOutputDir";
            this.textBoxOutputDir.Size = new System.Drawing.Size(215, 19);
            this.textBoxOutputDir.TabIndex = 0;
            this.textBoxOutputDir.Text = "C:\\";
            // 
            // TargetDirectory
            // 
            this.TargetDirectory.Controls.Add(this.btnTargetDir);
            this.TargetDirectory.Controls.Add(this.textBoxTargetDir);
            this.TargetDirectory.Location = new System.Drawing.Point(11, 18);
            this.TargetDirectory.Name = "TargetDirectory";
            this.TargetDirectory.Size = new System.Drawing.Size(292, 44);
            this.TargetDirectory.TabIndex = 0;
            this.TargetDirectory.TabStop = false;
            this.TargetDirectory.Text = "対象フォルダ";
            // 
            // btnTargetDir
            // 
            this.btnTargetDir.Location = new System.Drawing.Point(234, 16);
            this.btnTargetDir.Name = "btnTargetDir";
            this.btnTargetDir.Size = new System.Drawing.Size(47, 23);
            this.btnTargetDir.TabIndex = 1;
            this.btnTargetDir.Text = "参照";
            this.btnTargetDir.UseVisualStyleBackColor = true;
            this.btnTargetDir.Click += new System.EventHandler(this.btnTargetDir_Click);
            // 
            // textBoxTargetDir
            // 
            this.textBoxTargetDir.Location = new System.Drawing.Point(13, 18);
            this.textBoxTargetDir.Name = "textBoxTargetDir";
            this.textBoxTargetDir.Size = new System.Drawing.Size(215, 19);
            this.textBoxTargetDir.TabIndex = 0;
            this.textBoxTargetDir.Text = "C:\\";
            // 
            // buttonExecute
            // 
            this.buttonExecute.Location = new System.Drawing.Point(245, 497);
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.Size = new System.Drawing.Size(75, 23);
            this.buttonExecute.TabIndex = 4;
            this.buttonExecute.Text = "実行";
            this.buttonExecute.UseVisualStyleBackColor = true;
            this.buttonExecute.Click += new System.EventHandler(this.buttonExecute_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxDaily);
            this.tabPage1.Controls.Add(this.groupBoxMonthly);
            this.tabPage1.Controls.Add(this.groupBoxWeekly);
            this.tabPage1.Controls.Add(this.groupBoxAtOnce);
            this.tabPage1.Controls.Add(this.EventTime);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(671, 533);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "スケジュール";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBoxDaily
            // 
            this.groupBoxDaily.Controls.Add(this.numericUpDownDaily);
            this.groupBoxDaily.Controls.Add(this.labelDaily02);
            this.groupBoxDaily.Controls.Add(this.labelDaily01);
            this.groupBoxDaily.Location = new System.Drawing.Point(343, 223);
            this.groupBoxDaily.Name = "groupBoxDaily";
            this.groupBoxDaily.Size = new System.Drawing.Size(319, 100);
            this.groupBoxDaily.TabIndex = 4;
            this.groupBoxDaily.TabStop = false;
            this.groupBoxDaily.Text = "タスクのスケジュール（日単位）";
            // 
            // numericUpDownDaily
            // 
            this.numericUpDownDaily.Location = new System.Drawing.Point(45, 24);
            this.numericUpDownDaily.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownDaily.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDaily.Name = "numericUpDownDaily";
            this.numericUpDownDaily.Size = new System.Drawing.Size(120, 19);
            this.numericUpDownDaily.TabIndex = 1;
            this.numericUpDownDaily.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDaily.ValueChanged += new System.EventHandler(this.numericUpDownDaily_ValueChanged);
            // 
            // labelDaily02
            // 
            this.labelDaily02.AutoSize = true;
            this.labelDaily02.Location = new System.Drawing.Point(171, 26);
            this.labelDaily02.Name = "labelDaily02";
            this.labelDaily02.Size = new System.Drawing.Size(44, 12);
            this.labelDaily02.TabIndex = 2;
            this.labelDaily02.Text = "日に1回";
            // 
            // labelDaily01
            // 
            this.labelDaily01.AutoSize = true;
            this.labelDaily01.Location = new System.Drawing.Point(10, 26);
            this.labelDaily01.Name = "labelDaily01";
            this.labelDaily01.Size = new System.Drawing.Size(29, 12);
            this.labelDaily01.TabIndex = 0;
            this.labelDaily01.Text = "間隔";
            // 
            // groupBoxMonthly
            // 
            this.groupBoxMonthly.Controls.Add(this.buttonMonthlySelect);
            this.groupBoxMonthly.Controls.Add(this.comboBoxMonthlyInterval02);
            this.groupBoxMonthly.Controls.Add(this.comboBoxMonthlyInterval01);
            this.groupBoxMonthly.Controls.Add(this.radioButtonMonthlyInterval);
            this.groupBoxMonthly.Controls.Add(this.radioButtonMonthlyDay);
            this.groupBoxMonthly.Controls.Add(this.numericUpDownMonthly);
            this.groupBoxMonthly.Controls.Add(this.labelMonthly02);
            this.groupBoxMonthly.Location = new System.Drawing.Point(343, 117);
            this.groupBoxMonthly.Name = "groupBoxMonthly";
            this.groupBoxMonthly.Size = new System.Drawing.Size(319, 100);
            this.groupBoxMonthly.TabIndex = 3;
            this.groupBoxMonthly.TabStop = false;
            this.groupBoxMonthly.Text = "タスクのスケジュール（月単位）";
            // 
            // buttonMonthlySelect
            // 
            this.buttonMonthlySelect.Location = new System.Drawing.Point(11, 65);
            this.buttonMonthlySelect.Name = "buttonMonthlySelect";
            this.buttonMonthlySelect.Size = new System.Drawing.Size(120, 23);
            this.buttonMonthlySelect.TabIndex = 6;
            this.buttonMonthlySelect.Text = "実行する月の選択";
            this.buttonMonthlySelect.UseVisualStyleBackColor = true;
            this.buttonMonthlySelect.Click += new System.EventHandler(this.buttonMonthlySelect_Click);
            // 
            // comboBoxMonthlyInterval02
            // 
            this.comboBoxMonthlyInterval02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonthlyInterval02.FormattingEnabled = true;
            this.comboBoxMonthlyInterval02.Items.AddRange(new object[] {
            "月曜日",
            "火曜日",
            "水曜日",
            "木曜日",
            "金曜日",
            "土曜日",
            "日曜日"});
            this.comboBoxMonthlyInterval02.Location = new System.Drawing.Point(176, 39);
            this.comboBoxMonthlyInterval02.Name = "comboBoxMonthlyInterval02";
            this.comboBoxMonthlyInterval02.Size = new System.Drawing.Size(94, 20);
            this.comboBoxMonthlyInterval02.TabIndex = 5;
            this.comboBoxMonthlyInterval02.SelectedIndexChanged += new System.EventHandler(this.comboBoxMonthlyInterval02_SelectedIndexChanged);
            // 
            // comboBoxMonthlyInterval01
            // 
            this.comboBoxMonthlyInterval01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonthlyInterval01.FormattingEnabled = true;
            this.comboBoxMonthlyInterval01.Items.AddRange(new object[] {
            "第1",
            "第2",
            "第3",
            "第4",
            "最終"});
            this.comboBoxMonthlyInterval01.Location = new System.Drawing.Point(76, 39);
            this.comboBoxMonthlyInterval01.Name = "comboBoxMonthlyInterval01";
            this.comboBoxMonthlyInterval01.Size = new System.Drawing.Size(94, 20);
            this.comboBoxMonthlyInterval01.TabIndex = 4;
            this.comboBoxMonthlyInterval01.SelectedIndexChanged += new System.EventHandler(this.comboBoxMonthlyInterval01_SelectedIndexChanged);
            // 
            // radioButtonMonthlyInterval
            // 
            this.radioButtonMonthlyInterval.AutoSize = true;
            this.radioButtonMonthlyInterval.Location = new System.Drawing.Point(11, 40);
            this.radioButtonMonthlyInterval.Name = "radioButtonMonthlyInterval";
            this.radioButtonMonthlyInterval.Size = new System.Drawing.Size(47, 16);
            this.radioButtonMonthlyInterval.TabIndex = 3;
            this.radioButtonMonthlyInterval.TabStop = true;
            this.radioButtonMonthlyInterval.Text = "間隔";
            this.radioButtonMonthlyInterval.UseVisualStyleBackColor = true;
            // 
            // radioButtonMonthlyDay
            // 
            this.radioButtonMonthlyDay.AutoSize = true;
            this.radioButtonMonthlyDay.Checked = true;
            this.radioButtonMonthlyDay.Location = new System.Drawing.Point(11, 18);
            this.radioButtonMonthlyDay.Name = "radioButtonMonthlyDay";
            this.radioButtonMonthlyDay.Size = new System.Drawing.Size(59, 16);
            this.radioButtonMonthlyDay.TabIndex = 0;
            this.radioButtonMonthlyDay.TabStop = true;
            this.radioButtonMonthlyDay.Text = "実行日";
            this.radioButtonMonthlyDay.UseVisualStyleBackColor = true;
            this.radioButtonMonthlyDay.CheckedChanged += new System.EventHandler(this.radioButtonMonthlyDay_CheckedChanged);
            // 
            // numericUpDownMonthly
            // 
            this.numericUpDownMonthly.Location = new System.Drawing.Point(76, 15);
            this.numericUpDownMonthly.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownMonthly.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMonthly.Name = "numericUpDownMonthly";
            this.numericUpDownMonthly.Size = new System.Drawing.Size(55, 19);
            this.numericUpDownMonthly.TabIndex = 1;
            this.numericUpDownMonthly.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMonthly.ValueChanged += new System.EventHandler(this.numericUpDownMonthly_ValueChanged);
            // 
            // labelMonthly02
            // 
            this.labelMonthly02.AutoSize = true;
            this.labelMonthly02.Location = new System.Drawing.Point(141, 17);
            this.labelMonthly02.Name = "labelMonthly02";
            this.labelMonthly02.Size = new System.Drawing.Size(17, 12);
            this.labelMonthly02.TabIndex = 2;
            this.labelMonthly02.Text = "日";
            // 
            // groupBoxWeekly
            // 
            this.groupBoxWeekly.Controls.Add(this.checkBoxSunday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxSaturday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxFriday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxThursday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxWednesday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxTuesday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxMonday);
            this.groupBoxWeekly.Controls.Add(this.numericUpDownWeekly);
            this.groupBoxWeekly.Controls.Add(this.labelWeekly02);
            this.groupBoxWeekly.Controls.Add(this.labelWeekly01);
            this.groupBoxWeekly.Location = new System.Drawing.Point(343, 11);
            this.groupBoxWeekly.Name = "groupBoxWeekly";
            this.groupBoxWeekly.Size = new System.Drawing.Size(319, 100);
            this.groupBoxWeekly.TabIndex = 2;
            this.groupBoxWeekly.TabStop = false;
            this.groupBoxWeekly.Text = "タスクのスケジュール（週単位）";
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.Checked = true;
            this.checkBoxSunday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSunday.Location = new System.Drawing.Point(54, 66);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxSunday.TabIndex = 9;
            this.checkBoxSunday.Text = "日";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            this.checkBoxSunday.CheckedChanged += new System.EventHandler(this.checkBoxSunday_CheckedChanged);
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.Checked = true;
            this.checkBoxSaturday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSaturday.Location = new System.Drawing.Point(12, 66);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxSaturday.TabIndex = 8;
            this.checkBoxSaturday.Text = "土";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            this.checkBoxSaturday.CheckedChanged += new System.EventHandler(this.checkBoxSaturday_CheckedChanged);
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.Checked = true;
            this.checkBoxFriday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFriday.Location = new System.Drawing.Point(180, 44);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxFriday.TabIndex = 7;
            this.checkBoxFriday.Text = "金";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            this.checkBoxFriday.CheckedChanged += new System.EventHandler(this.checkBoxFriday_CheckedChanged);
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.AutoSize = true;
            this.checkBoxThursday.Checked = true;
            this.checkBoxThursday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxThursday.Location = new System.Drawing.Point(138, 44);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxThursday.TabIndex = 6;
            this.checkBoxThursday.Text = "木";
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            this.checkBoxThursday.CheckedChanged += new System.EventHandler(this.checkBoxThursday_CheckedChanged);
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.Checked = true;
            this.checkBoxWednesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWednesday.Location = new System.Drawing.Point(96, 44);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxWednesday.TabIndex = 5;
            this.checkBoxWednesday.Text = "水";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            this.checkBoxWednesday.CheckedChanged += new System.EventHandler(this.checkBoxWednesday_CheckedChanged);
            // 
            // checkBoxTuesday
            // 
            this.checkBoxTuesday.AutoSize = true;
            this.checkBoxTuesday.Checked = true;
            this.checkBoxTuesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTuesday.Location = new System.Drawing.Point(54, 44);
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxTuesday.TabIndex = 4;
            this.checkBoxTuesday.Text = "火";
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            this.checkBoxTuesday.CheckedChanged += new System.EventHandler(this.checkBoxTuesday_CheckedChanged);
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.Checked = true;
            this.checkBoxMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMonday.Location = new System.Drawing.Point(12, 44);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxMonday.TabIndex = 3;
            this.checkBoxMonday.Text = "月";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            this.checkBoxMonday.CheckedChanged += new System.EventHandler(this.checkBoxMonday_CheckedChanged);
            // 
            // numericUpDownWeekly
            // 
            this.numericUpDownWeekly.Location = new System.Drawing.Point(45, 19);
            this.numericUpDownWeekly.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownWeekly.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWeekly.Name = "numericUpDownWeekly";
            this.numericUpDownWeekly.Size = new System.Drawing.Size(120, 19);
            this.numericUpDownWeekly.TabIndex = 1;
            this.numericUpDownWeekly.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWeekly.ValueChanged += new System.EventHandler(this.numericUpDownWeekly_ValueChanged);
            // 
            // labelWeekly02
            // 
            this.labelWeekly02.AutoSize = true;
            this.labelWeekly02.Location = new System.Drawing.Point(171, 21);
            this.labelWeekly02.Name = "labelWeekly02";
            this.labelWeekly02.Size = new System.Drawing.Size(44, 12);
            this.labelWeekly02.TabIndex = 2;
            this.labelWeekly02.Text = "週に1回";
            // 
            // labelWeekly01
            // 
            this.labelWeekly01.AutoSize = true;
            this.labelWeekly01.Location = new System.Drawing.Point(10, 21);
            this.labelWeekly01.Name = "labelWeekly01";
            this.labelWeekly01.Size = new System.Drawing.Size(29, 12);
            this.labelWeekly01.TabIndex = 0;
            this.labelWeekly01.Text = "間隔";
            // 
            // groupBoxAtOnce
            // 
            this.groupBoxAtOnce.Controls.Add(this.labelAtOnce01);
            this.groupBoxAtOnce.Controls.Add(this.dateTimePickerDate);
            this.groupBoxAtOnce.Location = new System.Drawing.Point(6, 135);
            this.groupBoxAtOnce.Name = "groupBoxAtOnce";
            this.groupBoxAtOnce.Size = new System.Drawing.Size(319, 100);
            this.groupBoxAtOnce.TabIndex = 1;
            this.groupBoxAtOnce.TabStop = false;
            this.groupBoxAtOnce.Text = "1回のみタスクを実行";
            // 
            // labelAtOnce01
            // 
            this.labelAtOnce01.AutoSize = true;
            this.labelAtOnce01.Location = new System.Drawing.Point(6, 34);
            this.labelAtOnce01.Name = "labelAtOnce01";
            this.labelAtOnce01.Size = new System.Drawing.Size(41, 12);
            this.labelAtOnce01.TabIndex = 0;
            this.labelAtOnce01.Text = "実行日";
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dateTimePickerDate.Location = new System.Drawing.Point(53, 31);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(183, 19);
            this.dateTimePickerDate.TabIndex = 1;
            this.dateTimePickerDate.ValueChanged += new System.EventHandler(this.dateTimePickerDate_ValueChanged);
            // 
            // EventTime
            // 
            this.EventTime.Controls.Add(this.btnMinutesTo00);
            this.EventTime.Controls.Add(this.btn12HoursMinus);
            this.EventTime.Controls.Add(this.btn5MinutesMinus);
            this.EventTime.Controls.Add(this.btn1HourMinus);
            this.EventTime.Controls.Add(this.btn30MinutesMinus);
            this.EventTime.Controls.Add(this.btnMinutesTo0);
            this.EventTime.Controls.Add(this.btnReset);
            this.EventTime.Controls.Add(this.btn12Hours);
            this.EventTime.Controls.Add(this.btn5Minutes);
            this.EventTime.Controls.Add(this.btn1Hour);
            this.EventTime.Controls.Add(this.btn30Minutes);
            this.EventTime.Controls.Add(this.dateTimePickerTime);
            this.EventTime.Location = new System.Drawing.Point(6, 6);
            this.EventTime.Name = "EventTime";
            this.EventTime.Size = new System.Drawing.Size(319, 120);
            this.EventTime.TabIndex = 0;
            this.EventTime.TabStop = false;
            this.EventTime.Text = "時刻設定";
            // 
            // btnMinutesTo00
            // 
            this.btnMinutesTo00.Location = new System.Drawing.Point(180, 18);
            this.btnMinutesTo00.Name = "btnMinutesTo00";
            this.btnMinutesTo00.Size = new System.Drawing.Size(47, 23);
            this.btnMinutesTo00.TabIndex = 3;
            this.btnMinutesTo00.Text = "M->00";
            this.btnMinutesTo00.UseVisualStyleBackColor = true;
            this.btnMinutesTo00.Click += new System.EventHandler(this.btnMinutesTo00_Click);
            // 
            // btn12HoursMinus
            // 
            this.btn12HoursMinus.Location = new System.Drawing.Point(5, 75);
            this.btn12HoursMinus.Name = "btn12HoursMinus";
            this.btn12HoursMinus.Size = new System.Drawing.Size(40, 23);
            this.btn12HoursMinus.TabIndex = 8;
            this.btn12HoursMinus.Text = "-12h";
            this.btn12HoursMinus.UseVisualStyleBackColor = true;
            this.btn12HoursMinus.Click += new System.EventHandler(this.btn12HoursMinus_Click);
            // 
            // btn5MinutesMinus
            // 
            this.btn5MinutesMinus.Location = new System.Drawing.Point(143, 75);
            this.btn5MinutesMinus.Name = "btn5MinutesMinus";
            this.btn5MinutesMinus.Size = new System.Drawing.Size(40, 23);
            this.btn5MinutesMinus.TabIndex = 11;
            this.btn5MinutesMinus.Text = "-5m";
            this.btn5MinutesMinus.UseVisualStyleBackColor = true;
            this.btn5MinutesMinus.Click += new System.EventHandler(this.btn5MinutesMinus_Click);
            // 
            // btn1HourMinus
            // 
            this.btn1HourMinus.Location = new System.Drawing.Point(51, 75);
            this.btn1HourMinus.Name = "btn1HourMinus";
            this.btn1HourMinus.Size = new System.Drawing.Size(40, 23);
            this.btn1HourMinus.TabIndex = 9;
            this.btn1HourMinus.Text = "-1h";
            this.btn1HourMinus.UseVisualStyleBackColor = true;
            this.btn1HourMinus.Click += new System.EventHandler(this.btn1HourMinus_Click);
            // 
            // btn30MinutesMinus
            // 
            this.btn30MinutesMinus.Location = new System.Drawing.Point(97, 75);
            this.btn30MinutesMinus.Name = "btn30MinutesMinus";
            this.btn30MinutesMinus.Size = new System.Drawing.Size(40, 23);
            this.btn30MinutesMinus.TabIndex = 10;
            this.btn30MinutesMinus.Text = "-30m";
            this.btn30MinutesMinus.UseVisualStyleBackColor = true;
            this.btn30MinutesMinus.Click += new System.EventHandler(this.btn30MinutesMinus_Click);
            // 
            // btnMinutesTo0
            // 
            this.btnMinutesTo0.Location = new System.Drawing.Point(127, 18);
            this.btnMinutesTo0.Name = "btnMinutesTo0";
            this.btnMinutesTo0.Size = new System.Drawing.Size(47, 23);
            this.btnMinutesTo0.TabIndex = 2;
            this.btnMinutesTo0.Text = "M->0";
            this.btnMinutesTo0.UseVisualStyleBackColor = true;
            this.btnMinutesTo0.Click += new System.EventHandler(this.btnMinutesTo0_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(81, 18);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(40, 23);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "Now";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btn12Hours
            // 
            this.btn12Hours.Location = new System.Drawing.Point(5, 46);
            this.btn12Hours.Name = "btn12Hours";
            this.btn12Hours.Size = new System.Drawing.Size(40, 23);
            this.btn12Hours.TabIndex = 4;
            this.btn12Hours.Text = "+12h";
            this.btn12Hours.UseVisualStyleBackColor = true;
            this.btn12Hours.Click += new System.EventHandler(this.btn12Hours_Click);
            // 
            // btn5Minutes
            // 
            this.btn5Minutes.Location = new System.Drawing.Point(143, 46);
            this.btn5Minutes.Name = "btn5Minutes";
            this.btn5Minutes.Size = new System.Drawing.Size(40, 23);
            this.btn5Minutes.TabIndex = 7;
            this.btn5Minutes.Text = "+5m";
            this.btn5Minutes.UseVisualStyleBackColor = true;
            this.btn5Minutes.Click += new System.EventHandler(this.btn5Minutes_Click);
            // 
            // btn1Hour
            // 
            this.btn1Hour.Location = new System.Drawing.Point(51, 46);
            this.btn1Hour.Name = "btn1Hour";
            this.btn1Hour.Size = new System.Drawing.Size(40, 23);
            this.btn1Hour.TabIndex = 5;
            this.btn1Hour.Text = "+1h";
            this.btn1Hour.UseVisualStyleBackColor = true;
            this.btn1Hour.Click += new System.EventHandler(this.btn1Hour_Click);
            // 
            // btn30Minutes
            // 
            this.btn30Minutes.Location = new System.Drawing.Point(97, 46);
            this.btn30Minutes.Name = "btn30Minutes";
            this.btn30Minutes.Size = new System.Drawing.Size(40, 23);
            this.btn30Minutes.TabIndex = 6;
            this.btn30Minutes.Text = "+30m";
            this.btn30Minutes.UseVisualStyleBackColor = true;
            this.btn30Minutes.Click += new System.EventHandler(this.btn30Minutes_Click);
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.CustomFormat = "";
            this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dateTimePickerTime.Location = new System.Drawing.Point(6, 18);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.Size = new System.Drawing.Size(69, 19);
            this.dateTimePickerTime.TabIndex = 0;
            this.dateTimePickerTime.ValueChanged += new System.EventHandler(this.dateTimePickerTime_ValueChanged);
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            // 
            // FormSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 681);
            this.Controls.Add(this.labelTaskName);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.textBoxTaskName);
            this.Controls.Add(this.comboBoxTrigger);
            this.Controls.Add(this.btnDeleteTrigger);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.btnCreateTrigger);
            this.Controls.Add(this.comboBoxMethod);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "タスクの設定";
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBoxDetail.ResumeLayout(false);
            this.groupBoxDeleteNullDir.ResumeLayout(false);
            this.groupBoxLastAccess.ResumeLayout(false);
            this.groupBoxLastAccess.PerformLayout();
            this.groupBoxLastWrite.ResumeLayout(false);
            this.groupBoxLastWrite.PerformLayout();
            this.groupBoxCreation.ResumeLayout(false);
            this.groupBoxCreation.PerformLayout();
            this.groupBoxMoveDir.ResumeLayout(false);
            this.groupBoxMoveDir.PerformLayout();
            this.groupBoxMoveOrDelete.ResumeLayout(false);
            this.groupBoxMoveOrDelete.PerformLayout();
            this.groupBoxTarget.ResumeLayout(false);
            this.groupBoxTarget.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.OutputDirectory.ResumeLayout(false);
            this.OutputDirectory.PerformLayout();
            this.groupBoxOutputFormat.ResumeLayout(false);
            this.groupBoxOutputFormat.PerformLayout();
            this.TargetDirectory.ResumeLayout(false);
            this.TargetDirectory.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBoxDaily.ResumeLayout(false);
            this.groupBoxDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaily)).EndInit();
            this.groupBoxMonthly.ResumeLayout(false);
            this.groupBoxMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthly)).EndInit();
            this.groupBoxWeekly.ResumeLayout(false);
            this.groupBoxWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekly)).EndInit();
            this.groupBoxAtOnce.ResumeLayout(false);
            this.groupBoxAtOnce.PerformLayout();
            this.EventTime.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxMethod;
        private System.Windows.Forms.ComboBox comboBoxTrigger;
        private System.Windows.Forms.Button btnCreateTrigger;
        private System.Windows.Forms.Button btnDeleteTrigger;
        private System.Windows.Forms.TextBox textBoxTaskName;
        private System.Windows.Forms.Label labelTaskName;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttonExecute;
        private System.Windows.Forms.GroupBox TargetDirectory;
        private System.Windows.Forms.Button btnTargetDir;
        private System.Windows.Forms.TextBox textBoxTargetDir;
        private System.Windows.Forms.GroupBox groupBoxDaily;
        private System.Windows.Forms.NumericUpDown numericUpDownDaily;
        private System.Windows.Forms.Label labelDaily02;
        private System.Windows.Forms.Label labelDaily01;
        private System.Windows.Forms.GroupBox groupBoxMonthly;
        private System.Windows.Forms.Button buttonMonthlySelect;
        private System.Windows.Forms.ComboBox comboBoxMonthlyInterval02;
        private System.Windows.Forms.ComboBox comboBoxMonthlyInterval01;
        private System.Windows.Forms.RadioButton radioButtonMonthlyInterval;
        private System.Windows.Forms.RadioButton radioButtonMonthlyDay;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthly;
        private System.Windows.Forms.Label labelMonthly02;
        private System.Windows.Forms.GroupBox groupBoxWeekly;
        private System.Windows.Forms.CheckBox checkBoxSunday;
        private System.Windows.Forms.CheckBox checkBoxSaturday;
        private System.Windows.Forms.CheckBox checkBoxFriday;
        private System.Windows.Forms.CheckBox checkBoxThursday;
        private System.Windows.Forms.CheckBox checkBoxWednesday;
        private System.Windows.Forms.CheckBox checkBoxTuesday;
        private System.Windows.Forms.CheckBox checkBoxMonday;
        private System.Windows.Forms.NumericUpDown numericUpDownWeekly;
        private System.Windows.Forms.Label labelWeekly02;
        private System.Windows.Forms.Label labelWeekly01;
        private System.Windows.Forms.GroupBox groupBoxAtOnce;
        private System.Windows.Forms.Label labelAtOnce01;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        private System.Windows.Forms.GroupBox EventTime;
        private System.Windows.Forms.Button btnMinutesTo00;
        private System.Windows.Forms.Button btn12HoursMinus;
        private System.Windows.Forms.Button btn5MinutesMinus;
        private System.Windows.Forms.Button btn1HourMinus;
        private System.Windows.Forms.Button btn30MinutesMinus;
        private System.Windows.Forms.Button btnMinutesTo0;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btn12Hours;
        private System.Windows.Forms.Button btn5Minutes;
        private System.Windows.Forms.Button btn1Hour;
        private System.Windows.Forms.Button btn30Minutes;
        private System.Windows.Forms.DateTimePicker dateTimePickerTime;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.GroupBox groupBoxTarget;
        private System.Windows.Forms.GroupBox OutputDirectory;
        private System.Windows.Forms.Button btnOutputDir;
        private System.Windows.Forms.TextBox textBoxOutputDir;
        private System.Windows.Forms.GroupBox groupBoxOutputFormat;
        private System.Windows.Forms.CheckBox checkBoxHTML;
        private System.Windows.Forms.CheckBox checkBoxText;
        private System.Windows.Forms.GroupBox groupBoxDetail;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox checkBoxCreation;
        private System.Windows.Forms.CheckBox checkBoxLastWrite;
        private System.Windows.Forms.CheckBox checkBoxLastAccess;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonDetail;
        private System.Windows.Forms.RadioButton radioButtonDir;
        private System.Windows.Forms.CheckBox checkBoxFileSize;
        private System.Windows.Forms.CheckBox checkBoxAccessCTL;
        private System.Windows.Forms.CheckBox checkBoxOwner;
        private System.Windows.Forms.CheckBox checkBoxIndex;
        private System.Windows.Forms.GroupBox groupBoxMoveOrDelete;
        private System.Windows.Forms.RadioButton radioButtonDelete;
        private System.Windows.Forms.RadioButton radioButtonMove;
        private System.Windows.Forms.GroupBox groupBoxMoveDir;
        private System.Windows.Forms.Button buttonMoveDir;
        private System.Windows.Forms.TextBox textBoxMoveDir;
        private System.Windows.Forms.RadioButton radioButtonNon;
        private System.Windows.Forms.CheckBox checkBoxQuota;
        private System.Windows.Forms.GroupBox groupBoxLastWrite;
        private System.Windows.Forms.GroupBox groupBoxCreation;
        private System.Windows.Forms.ComboBox comboBoxCreation1;
        private System.Windows.Forms.RadioButton radioButtonCreation2;
        private System.Windows.Forms.RadioButton radioButtonCreation1;
        private System.Windows.Forms.ComboBox comboBoxCreation2;
        private System.Windows.Forms.DateTimePicker dateTimePickerCreation;
        private System.Windows.Forms.CheckBox checkBoxCreationMove;
        private System.Windows.Forms.ComboBox comboBoxLastWrite1;
        private System.Windows.Forms.RadioButton radioButtonLastWrite2;
        private System.Windows.Forms.RadioButton radioButtonLastWrite1;
        private System.Windows.Forms.ComboBox comboBoxLastWrite2;
        private System.Windows.Forms.DateTimePicker dateTimePickerLastWrite;
        private System.Windows.Forms.CheckBox checkBoxLastWriteMove;
        private System.Windows.Forms.GroupBox groupBoxLastAccess;
        private System.Windows.Forms.ComboBox comboBoxLastAccess1;
        private System.Windows.Forms.RadioButton radioButtonLastAccess2;
        private System.Windows.Forms.RadioButton radioButtonLastAccess1;
        private System.Windows.Forms.ComboBox comboBoxLastAccess2;
        private System.Windows.Forms.DateTimePicker dateTimePickerLastAccess;
        private System.Windows.Forms.CheckBox checkBoxLastAccessMove;
        private System.Windows.Forms.GroupBox groupBoxDeleteNullDir;
        private System.Windows.Forms.Button buttonDeleteNullDir;
    }
}
