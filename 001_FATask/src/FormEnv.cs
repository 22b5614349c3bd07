/*
 * Loads persisted options from the registry through WinRegistry into radio buttons and check
 * boxes, and writes them back when the settings button is clicked. The constructor first writes a
 * default for each key that reads back as null, then reads the key again to set the matching
 * controls. The separator and extension keys hold CV enum names, and the remaining keys hold "0"
 * or "1". Cancel closes without writing, while the settings button writes every key and then
 * closes. An exception from either button is shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FATaskCon;

namespace FATask
{
	/// <summary>
	/// 環境設定フォーム
	/// </summary>
	public class FormEnv : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tab1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxText;
		private System.Windows.Forms.GroupBox groupBoxSep;
		private System.Windows.Forms.RadioButton radioButtonTab;
		private System.Windows.Forms.RadioButton radioButtonComma;
		/// <summary>
		/// Holds the .csv/.tsv/.txt radio buttons apart from groupBoxSep, so the extension choice
		/// and the separator choice each stay exclusive within their own container instead of
		/// sharing one exclusive set.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonTXT;
		private System.Windows.Forms.RadioButton radioButtonTSV;
		private System.Windows.Forms.RadioButton radioButtonCSV;
		private System.Windows.Forms.GroupBox groupBoxHTML;
		private System.Windows.Forms.RadioButton radioButtonHTML;
		private System.Windows.Forms.RadioButton radioButtonHTM;
		private System.Windows.Forms.GroupBox groupBoxIndex;
		private System.Windows.Forms.CheckBox checkBoxHTM;
		private System.Windows.Forms.CheckBox checkBoxTXT;
		private System.Windows.Forms.CheckBox checkBoxTSV;
		private System.Windows.Forms.CheckBox checkBoxCSV;
		private System.Windows.Forms.CheckBox checkBoxHTML;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkBoxLog;
		/// <summary>
		/// Contains both checkBoxFolder and checkBoxSystemHidden, although only the hidden-file box
		/// is named after it.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxSystemHidden;
		private System.Windows.Forms.CheckBox checkBoxSystemHidden;
		private System.Windows.Forms.CheckBox checkBoxFolder;

		/// <summary>
				/// 必要なデザイナ変数です。
				/// </summary>
				private System.ComponentModel.IContainer components = null;

		public FormEnv()
		{
			// Must run before the registry code below, which sets Checked on controls created
			// here; before this call the control fields are still null.
			InitializeComponent();

			//レジストリ操作用オブジェクトの初期化
			WinRegistry reginfo = new WinRegistry();

			//区切り文字
			if (reginfo.GetRegistry("Sep_Type") == null)
			{
				// A missing separator key defaults to Comma, so the read just below then selects
				// the comma button.
				reginfo.SetRegistry("Sep_Type", CV.SEP_TYPE.Comma.ToString());
			}
			// A stored value matching neither Comma nor Tab enters no branch, so the designer
			// default stays in place, with comma checked.
			if (reginfo.GetRegistry("Sep_Type") == CV.SEP_TYPE.Comma.ToString())
			{
				radioButtonComma.Checked = true;
				radioButtonTab.Checked = false;
			}
			else if (reginfo.GetRegistry("Sep_Type") == CV.SEP_TYPE.Tab.ToString())
			{
				radioButtonComma.Checked = false;
				radioButtonTab.Checked = true;
			}

			//テキストファイル拡張子
			if (reginfo.GetRegistry("Ext") == null)
			{
				reginfo.SetRegistry("Ext", CV.EXT_TYPE.CSV.ToString());
			}
			// An unrecognised value leaves .csv checked, as set by the designer.
			if (reginfo.GetRegistry("Ext") == CV.EXT_TYPE.CSV.ToString())
			{
				radioButtonCSV.Checked = true;
				radioButtonTSV.Checked = false;
				radioButtonTXT.Checked = false;
			}
			else if (reginfo.GetRegistry("Ext") == CV.EXT_TYPE.TSV.ToString())
			{
				radioButtonCSV.Checked = false;
				radioButtonTSV.Checked = true;
				radioButtonTXT.Checked = false;
			}
			else if (reginfo.GetRegistry("Ext") == CV.EXT_TYPE.TXT.ToString())
			{
				radioButtonCSV.Checked = false;
				radioButtonTSV.Checked = false;
				radioButtonTXT.Checked = true;
			}

			//HTML拡張子
			if (reginfo.GetRegistry("HTML_Ext") == null)
			{
				reginfo.SetRegistry("HTML_Ext", CV.EXT_TYPE.HTM.ToString());
			}
			// An unrecognised value leaves .htm checked, as set by the designer.
			if (reginfo.GetRegistry("HTML_Ext") == CV.EXT_TYPE.HTM.ToString())
			{
				radioButtonHTM.Checked = true;
				radioButtonHTML.Checked = false;
			}
			else if (reginfo.GetRegistry("HTML_Ext") == CV.EXT_TYPE.HTML.ToString())
			{
				radioButtonHTM.Checked = false;
				radioButtonHTML.Checked = true;
			}

			//インデックス対象のHTM
			if (reginfo.GetRegistry("Index_HTM") == null)
			{
				// The index flags default to "1", so all five extensions start as targets, while
				// Log, SystemHidden and Folder further down default to "0".
				reginfo.SetRegistry("Index_HTM", "1");
			}
			// Any value other than "0" or "1" matches no case, so the box keeps its designer
			// state, which is unchecked.
			switch (reginfo.GetRegistry("Index_HTM"))
			{
				case "0":
					checkBoxHTM.Checked = false;
					break;
				case "1":
					checkBoxHTM.Checked = true;
					break;
			}

			//インデックス対象のHTML
			if (reginfo.GetRegistry("Index_HTML") == null)
			{
				reginfo.SetRegistry("Index_HTML", "1");
			}
			switch (reginfo.GetRegistry("Index_HTML"))
			{
				case "0":
					checkBoxHTML.Checked = false;
					break;
				case "1":
					checkBoxHTML.Checked = true;
					break;
			}

			//インデックス対象のCSV
			if (reginfo.GetRegistry("Index_CSV") == null)
			{
				reginfo.SetRegistry("Index_CSV", "1");
			}
			switch (reginfo.GetRegistry("Index_CSV"))
			{
				case "0":
					checkBoxCSV.Checked = false;
					break;
				case "1":
					checkBoxCSV.Checked = true;
					break;
			}

			//インデックス対象のTSV
			if (reginfo.GetRegistry("Index_TSV") == null)
			{
				reginfo.SetRegistry("Index_TSV", "1");
			}
			switch (reginfo.GetRegistry("Index_TSV"))
			{
				case "0":
					checkBoxTSV.Checked = false;
					break;
				case "1":
					checkBoxTSV.Checked = true;
					break;
			}

			//インデックス対象のTXT
			if (reginfo.GetRegistry("Index_TXT") == null)
			{
				reginfo.SetRegistry("Index_TXT", "1");
			}
			switch (reginfo.GetRegistry("Index_TXT"))
			{
				case "0":
					checkBoxTXT.Checked = false;
					break;
				case "1":
					checkBoxTXT.Checked = true;
					break;
			}

			//ログ
			if (reginfo.GetRegistry("Log") == null)
			{
				// Detailed logging starts off when no value is stored yet.
				reginfo.SetRegistry("Log", "0");
			}
			switch (reginfo.GetRegistry("Log"))
			{
				case "0":
					checkBoxLog.Checked = false;
					break;
				case "1":
					checkBoxLog.Checked = true;
					break;
			}

			//隠しファイル
			if (reginfo.GetRegistry("SystemHidden") == null)
			{
				reginfo.SetRegistry("SystemHidden", "0");
			}
			switch (reginfo.GetRegistry("SystemHidden"))
			{
				case "0":
					checkBoxSystemHidden.Checked = false;
					break;
				case "1":
					checkBoxSystemHidden.Checked = true;
					break;
			}

			//フォルダ
			if (reginfo.GetRegistry("Folder") == null)
			{
				reginfo.SetRegistry("Folder", "0");
			}
			switch (reginfo.GetRegistry("Folder"))
			{
				case "0":
					checkBoxFolder.Checked = false;
					break;
				case "1":
					checkBoxFolder.Checked = true;
					break;
			}
		}

		/// <summary>
				/// 使用されているリソースに後処理を実行します。
				/// </summary>
				protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナのサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnv));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tab1 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxLog = new System.Windows.Forms.CheckBox();
			this.groupBoxIndex = new System.Windows.Forms.GroupBox();
			this.checkBoxTXT = new System.Windows.Forms.CheckBox();
			this.checkBoxTSV = new System.Windows.Forms.CheckBox();
			this.checkBoxCSV = new System.Windows.Forms.CheckBox();
			this.checkBoxHTML = new System.Windows.Forms.CheckBox();
			this.checkBoxHTM = new System.Windows.Forms.CheckBox();
			this.groupBoxHTML = new System.Windows.Forms.GroupBox();
			this.radioButtonHTML = new System.Windows.Forms.RadioButton();
			this.radioButtonHTM = new System.Windows.Forms.RadioButton();
			this.groupBoxText = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonTXT = new System.Windows.Forms.RadioButton();
			this.radioButtonTSV = new System.Windows.Forms.RadioButton();
			this.radioButtonCSV = new System.Windows.Forms.RadioButton();
			this.groupBoxSep = new System.Windows.Forms.GroupBox();
			this.radioButtonTab = new System.Windows.Forms.RadioButton();
			this.radioButtonComma = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxSystemHidden = new System.Windows.Forms.GroupBox();
			this.checkBoxSystemHidden = new System.Windows.Forms.CheckBox();
			this.checkBoxFolder = new System.Windows.Forms.CheckBox();
			this.tabControl1.SuspendLayout();
			this.tab1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxIndex.SuspendLayout();
			this.groupBoxHTML.SuspendLayout();
			this.groupBoxText.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxSep.SuspendLayout();
			this.groupBoxSystemHidden.SuspendLayout();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Controls.Add(this.tab1);
			this.tabControl1.Location = new System.Drawing.Point(9, 9);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(271, 440);
			this.tabControl1.TabIndex = 0;
			//
			// tab1
			//
			this.tab1.Controls.Add(this.groupBoxSystemHidden);
			this.tab1.Controls.Add(this.groupBox2);
			this.tab1.Controls.Add(this.groupBoxIndex);
			this.tab1.Controls.Add(this.groupBoxHTML);
			this.tab1.Controls.Add(this.groupBoxText);
			this.tab1.Location = new System.Drawing.Point(4, 22);
			this.tab1.Name = "tab1";
			this.tab1.Padding = new System.Windows.Forms.Padding(3);
			this.tab1.Size = new System.Drawing.Size(263, 414);
			this.tab1.TabIndex = 0;
			this.tab1.Text = "設定";
			this.tab1.UseVisualStyleBackColor = true;
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(this.checkBoxLog);
			this.groupBox2.Location = new System.Drawing.Point(8, 357);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(249, 44);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "ログ";
			//
			// checkBoxLog
			//
			this.checkBoxLog.AutoSize = true;
			this.checkBoxLog.Location = new System.Drawing.Point(10, 18);
			this.checkBoxLog.Name = "checkBoxLog";
			this.checkBoxLog.Size = new System.Drawing.Size(196, 16);
			this.checkBoxLog.TabIndex = 0;
			this.checkBoxLog.Text = "詳細なログを出力フォルダに出力する";
			this.checkBoxLog.UseVisualStyleBackColor = true;
			//
			// groupBoxIndex
			//
			this.groupBoxIndex.Controls.Add(this.checkBoxTXT);
			this.groupBoxIndex.Controls.Add(this.checkBoxTSV);
			this.groupBoxIndex.Controls.Add(this.checkBoxCSV);
			this.groupBoxIndex.Controls.Add(this.checkBoxHTML);
			this.groupBoxIndex.Controls.Add(this.checkBoxHTM);
			this.groupBoxIndex.Location = new System.Drawing.Point(6, 281);
			this.groupBoxIndex.Name = "groupBoxIndex";
			this.groupBoxIndex.Size = new System.Drawing.Size(251, 70);
			this.groupBoxIndex.TabIndex = 3;
			this.groupBoxIndex.TabStop = false;
			this.groupBoxIndex.Text = "index.htmlを作成・更新するときの対象拡張子";
			//
			// checkBoxTXT
			//
			this.checkBoxTXT.AutoSize = true;
			this.checkBoxTXT.Location = new System.Drawing.Point(164, 18);
			this.checkBoxTXT.Name = "checkBoxTXT";
			this.checkBoxTXT.Size = new System.Drawing.Size(38, 16);
			this.checkBoxTXT.TabIndex = 4;
			this.checkBoxTXT.Text = "txt";
			this.checkBoxTXT.UseVisualStyleBackColor = true;
			//
			// checkBoxTSV
			//
			this.checkBoxTSV.AutoSize = true;
			this.checkBoxTSV.Location = new System.Drawing.Point(89, 40);
			this.checkBoxTSV.Name = "checkBoxTSV";
			this.checkBoxTSV.Size = new System.Drawing.Size(40, 16);
			this.checkBoxTSV.TabIndex = 3;
			this.checkBoxTSV.Text = "tsv";
			this.checkBoxTSV.UseVisualStyleBackColor = true;
			//
			// checkBoxCSV
			//
			this.checkBoxCSV.AutoSize = true;
			this.checkBoxCSV.Location = new System.Drawing.Point(90, 18);
			this.checkBoxCSV.Name = "checkBoxCSV";
			this.checkBoxCSV.Size = new System.Drawing.Size(42, 16);
			this.checkBoxCSV.TabIndex = 2;
			this.checkBoxCSV.Text = "csv";
			this.checkBoxCSV.UseVisualStyleBackColor = true;
			//
			// checkBoxHTML
			//
			this.checkBoxHTML.AutoSize = true;
			this.checkBoxHTML.Location = new System.Drawing.Point(12, 40);
			this.checkBoxHTML.Name = "checkBoxHTML";
			this.checkBoxHTML.Size = new System.Drawing.Size(46, 16);
			this.checkBoxHTML.TabIndex = 1;
			this.checkBoxHTML.Text = "html";
			this.checkBoxHTML.UseVisualStyleBackColor = true;
			//
			// checkBoxHTM
			//
			this.checkBoxHTM.AutoSize = true;
			this.checkBoxHTM.Location = new System.Drawing.Point(12, 18);
			this.checkBoxHTM.Name = "checkBoxHTM";
			this.checkBoxHTM.Size = new System.Drawing.Size(43, 16);
			this.checkBoxHTM.TabIndex = 0;
			this.checkBoxHTM.Text = "htm";
			this.checkBoxHTM.UseVisualStyleBackColor = true;
			//
			// groupBoxHTML
			//
			this.groupBoxHTML.Controls.Add(this.radioButtonHTML);
			this.groupBoxHTML.Controls.Add(this.radioButtonHTM);
			this.groupBoxHTML.Location = new System.Drawing.Point(6, 131);
			this.groupBoxHTML.Name = "groupBoxHTML";
			this.groupBoxHTML.Size = new System.Drawing.Size(114, 62);
			this.groupBoxHTML.TabIndex = 1;
			this.groupBoxHTML.TabStop = false;
			this.groupBoxHTML.Text = "HTML";
			//
			// radioButtonHTML
			//
			this.radioButtonHTML.AutoSize = true;
			this.radioButtonHTML.Location = new System.Drawing.Point(14, 40);
			this.radioButtonHTML.Name = "radioButtonHTML";
			this.radioButtonHTML.Size = new System.Drawing.Size(47, 16);
			this.radioButtonHTML.TabIndex = 1;
			this.radioButtonHTML.Text = ".html";
			this.radioButtonHTML.UseVisualStyleBackColor = true;
			//
			// radioButtonHTM
			//
			this.radioButtonHTM.AutoSize = true;
			this.radioButtonHTM.Checked = true;
			this.radioButtonHTM.Location = new System.Drawing.Point(14, 18);
			this.radioButtonHTM.Name = "radioButtonHTM";
			this.radioButtonHTM.Size = new System.Drawing.Size(44, 16);
			this.radioButtonHTM.TabIndex = 0;
			this.radioButtonHTM.TabStop = true;
			this.radioButtonHTM.Text = ".htm";
			this.radioButtonHTM.UseVisualStyleBackColor = true;
			//
			// groupBoxText
			//
			this.groupBoxText.Controls.Add(this.groupBox1);
			this.groupBoxText.Controls.Add(this.groupBoxSep);
			this.groupBoxText.Location = new System.Drawing.Point(6, 6);
			this.groupBoxText.Name = "groupBoxText";
			this.groupBoxText.Size = new System.Drawing.Size(251, 119);
			this.groupBoxText.TabIndex = 0;
			this.groupBoxText.TabStop = false;
			this.groupBoxText.Text = "テキストファイル";
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.radioButtonTXT);
			this.groupBox1.Controls.Add(this.radioButtonTSV);
			this.groupBox1.Controls.Add(this.radioButtonCSV);
			this.groupBox1.Location = new System.Drawing.Point(135, 18);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(106, 87);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			//
			// radioButtonTXT
			//
			this.radioButtonTXT.AutoSize = true;
			this.radioButtonTXT.Location = new System.Drawing.Point(6, 65);
			this.radioButtonTXT.Name = "radioButtonTXT";
			this.radioButtonTXT.Size = new System.Drawing.Size(39, 16);
			this.radioButtonTXT.TabIndex = 2;
			this.radioButtonTXT.Text = ".txt";
			this.radioButtonTXT.UseVisualStyleBackColor = true;
			//
			// radioButtonTSV
			//
			this.radioButtonTSV.AutoSize = true;
			this.radioButtonTSV.Location = new System.Drawing.Point(6, 40);
			this.radioButtonTSV.Name = "radioButtonTSV";
			this.radioButtonTSV.Size = new System.Drawing.Size(41, 16);
			this.radioButtonTSV.TabIndex = 1;
			this.radioButtonTSV.Text = ".tsv";
			this.radioButtonTSV.UseVisualStyleBackColor = true;
			//
			// radioButtonCSV
			//
			this.radioButtonCSV.AutoSize = true;
			this.radioButtonCSV.Checked = true;
			this.radioButtonCSV.Location = new System.Drawing.Point(6, 18);
			this.radioButtonCSV.Name = "radioButtonCSV";
			this.radioButtonCSV.Size = new System.Drawing.Size(43, 16);
			this.radioButtonCSV.TabIndex = 0;
			this.radioButtonCSV.TabStop = true;
			this.radioButtonCSV.Text = ".csv";
			this.radioButtonCSV.UseVisualStyleBackColor = true;
			//
			// groupBoxSep
			//
			this.groupBoxSep.Controls.Add(this.radioButtonTab);
			this.groupBoxSep.Controls.Add(this.radioButtonComma);
			this.groupBoxSep.Location = new System.Drawing.Point(8, 18);
			this.groupBoxSep.Name = "groupBoxSep";
			this.groupBoxSep.Size = new System.Drawing.Size(106, 65);
			this.groupBoxSep.TabIndex = 0;
			this.groupBoxSep.TabStop = false;
			//
			// radioButtonTab
			//
			this.radioButtonTab.AutoSize = true;
			this.radioButtonTab.Location = new System.Drawing.Point(6, 40);
			this.radioButtonTab.Name = "radioButtonTab";
			this.radioButtonTab.Size = new System.Drawing.Size(72, 16);
			this.radioButtonTab.TabIndex = 1;
			this.radioButtonTab.Text = "タブ区切り";
			this.radioButtonTab.UseVisualStyleBackColor = true;
			//
			// radioButtonComma
			//
			this.radioButtonComma.AutoSize = true;
			this.radioButtonComma.Checked = true;
			this.radioButtonComma.Location = new System.Drawing.Point(6, 18);
			this.radioButtonComma.Name = "radioButtonComma";
			this.radioButtonComma.Size = new System.Drawing.Size(82, 16);
			this.radioButtonComma.TabIndex = 0;
			this.radioButtonComma.TabStop = true;
			this.radioButtonComma.Text = "カンマ区切り";
			this.radioButtonComma.UseVisualStyleBackColor = true;
			//
			// buttonOK
			//
			this.buttonOK.Location = new System.Drawing.Point(73, 455);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "設定";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			//
			// buttonCancel
			//
			this.buttonCancel.Location = new System.Drawing.Point(154, 455);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			//
			// groupBoxSystemHidden
			//
			this.groupBoxSystemHidden.Controls.Add(this.checkBoxFolder);
			this.groupBoxSystemHidden.Controls.Add(this.checkBoxSystemHidden);
			this.groupBoxSystemHidden.Location = new System.Drawing.Point(6, 199);
			this.groupBoxSystemHidden.Name = "groupBoxSystemHidden";
			this.groupBoxSystemHidden.Size = new System.Drawing.Size(249, 67);
			this.groupBoxSystemHidden.TabIndex = 2;
			this.groupBoxSystemHidden.TabStop = false;
			this.groupBoxSystemHidden.Text = "例外";
			//
			// checkBoxSystemHidden
			//
			this.checkBoxSystemHidden.AutoSize = true;
			this.checkBoxSystemHidden.Location = new System.Drawing.Point(12, 40);
			this.checkBoxSystemHidden.Name = "checkBoxSystemHidden";
			this.checkBoxSystemHidden.Size = new System.Drawing.Size(221, 16);
			this.checkBoxSystemHidden.TabIndex = 1;
			this.checkBoxSystemHidden.Text = "システムファイルや隠しファイルも対象とする";
			this.checkBoxSystemHidden.UseVisualStyleBackColor = true;
			//
			// checkBoxFolder
			//
			this.checkBoxFolder.AutoSize = true;
			this.checkBoxFolder.Location = new System.Drawing.Point(12, 18);
			this.checkBoxFolder.Name = "checkBoxFolder";
			this.checkBoxFolder.Size = new System.Drawing.Size(119, 16);
			this.checkBoxFolder.TabIndex = 0;
			this.checkBoxFolder.Text = "フォルダも対象とする";
			this.checkBoxFolder.UseVisualStyleBackColor = true;
			//
			// FormEnv
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 490);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEnv";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "環境設定";
			this.tabControl1.ResumeLayout(false);
			this.tab1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBoxIndex.ResumeLayout(false);
			this.groupBoxIndex.PerformLayout();
			this.groupBoxHTML.ResumeLayout(false);
			this.groupBoxHTML.PerformLayout();
			this.groupBoxText.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxSep.ResumeLayout(false);
			this.groupBoxSep.PerformLayout();
			this.groupBoxSystemHidden.ResumeLayout(false);
			this.groupBoxSystemHidden.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// [設定]クリック
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Every write below runs inside this try, so a failing SetRegistry jumps to the
			// message box and skips Close.
			try
			{
				//レジストリ操作用オブジェクトの初期化
				WinRegistry reginfo = new WinRegistry();

				//区切り文字
				if (radioButtonComma.Checked == true)
				{
					// Only one button in groupBoxSep can be checked at a time, so at most one of
					// these two writes takes effect.
					reginfo.SetRegistry("Sep_Type", CV.SEP_TYPE.Comma.ToString());
				}
				if (radioButtonTab.Checked == true)
				{
					reginfo.SetRegistry("Sep_Type", CV.SEP_TYPE.Tab.ToString());
				}

				//テキストファイル拡張子
				if (radioButtonCSV.Checked == true)
				{
					// The three extension buttons share groupBox1, so at most one of the three
					// writes runs.
					reginfo.SetRegistry("Ext", CV.EXT_TYPE.CSV.ToString());
				}
				if (radioButtonTSV.Checked == true)
				{
					reginfo.SetRegistry("Ext", CV.EXT_TYPE.TSV.ToString());
				}
				if (radioButtonTXT.Checked == true)
				{
					reginfo.SetRegistry("Ext", CV.EXT_TYPE.TXT.ToString());
				}

				//HTML拡張子
				if (radioButtonHTM.Checked == true)
				{
					reginfo.SetRegistry("HTML_Ext", CV.EXT_TYPE.HTM.ToString());
				}
				if (radioButtonHTML.Checked == true)
				{
					reginfo.SetRegistry("HTML_Ext", CV.EXT_TYPE.HTML.ToString());
				}

				//インデックス対象のHTM
				if (checkBoxHTM.Checked == false)
				{
					// Checked is a bool, so the else-if always runs when this branch does not, and
					// each flag is written as exactly "0" or "1", the two values the constructor
					// understands.
					reginfo.SetRegistry("Index_HTM", "0");
				}
				else if (checkBoxHTM.Checked == true)
				{
					reginfo.SetRegistry("Index_HTM", "1");
				}

				//インデックス対象のHTML
				if (checkBoxHTML.Checked == false)
				{
					reginfo.SetRegistry("Index_HTML", "0");
				}
				else if (checkBoxHTML.Checked == true)
				{
					reginfo.SetRegistry("Index_HTML", "1");
				}

				//インデックス対象のCSV
				if (checkBoxCSV.Checked == false)
				{
					reginfo.SetRegistry("Index_CSV", "0");
				}
				else if (checkBoxCSV.Checked == true)
				{
					reginfo.SetRegistry("Index_CSV", "1");
				}

				//インデックス対象のTSV
				if (checkBoxTSV.Checked == false)
				{
					reginfo.SetRegistry("Index_TSV", "0");
				}
				else if (checkBoxTSV.Checked == true)
				{
					reginfo.SetRegistry("Index_TSV", "1");
				}

				//インデックス対象のTXT
				if (checkBoxTXT.Checked == false)
				{
					reginfo.SetRegistry("Index_TXT", "0");
				}
				else if (checkBoxTXT.Checked == true)
				{
					reginfo.SetRegistry("Index_TXT", "1");
				}

				//ログ
				if (checkBoxLog.Checked == false)
				{
					reginfo.SetRegistry("Log", "0");
				}
				else if (checkBoxLog.Checked == true)
				{
					reginfo.SetRegistry("Log", "1");
				}

				//隠しファイル
				if (checkBoxSystemHidden.Checked == false)
				{
					reginfo.SetRegistry("SystemHidden", "0");
				}
				else if (checkBoxSystemHidden.Checked == true)
				{
					reginfo.SetRegistry("SystemHidden", "1");
				}

				//フォルダ
				if (checkBoxFolder.Checked == false)
				{
					reginfo.SetRegistry("Folder", "0");
				}
				else if (checkBoxFolder.Checked == true)
				{
					reginfo.SetRegistry("Folder", "1");
				}

				// Reached only after all writes succeed. If a write throws, the dialog stays open,
				// but keys written before the failure keep their new values.
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}


		/// <summary>
		/// [キャンセル]クリック
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Closes without touching the registry. Defaults the constructor wrote for missing
				// keys remain stored.
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

	}
}
