/*
 * Dialog that edits a MonthsOfTheYear bit mask with twelve month check boxes. The caller sets MOY,
 * calls SetForm so the boxes show it, then shows the form. OK rebuilds MOY from the boxes before
 * closing, while Cancel or the close box leaves MOY unchanged.
 */
using System;
using System.Windows.Forms;
using TaskScheduler;

namespace FATask
{
	/// <summary>
	/// 実行する月の選択フォーム
	/// </summary>
	public class FormMonths : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox[] checkBoxMonths = new System.Windows.Forms.CheckBox[12];
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private MonthsOfTheYear _MOY = 0;

		public FormMonths()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 実行する月（1月が0x1、12月が0x800）
		/// </summary>
		public MonthsOfTheYear MOY
		{
			get { return _MOY; }
			set { _MOY = value; }
		}

		/// <summary>
		/// MOYの月にチェックを入れる
		/// </summary>
		public void SetForm()
		{
			for (int i = 0; i < 12; i++)
			{
				checkBoxMonths[i].Checked = ((int)MOY & (1 << i)) != 0;
			}
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// checkBoxMonths（1月～12月、4列3行）
			//
			for (int i = 0; i < 12; i++)
			{
				this.checkBoxMonths[i] = new System.Windows.Forms.CheckBox();
				this.checkBoxMonths[i].AutoSize = true;
				this.checkBoxMonths[i].Location = new System.Drawing.Point(16 + (i % 4) * 60, 16 + (i / 4) * 26);
				this.checkBoxMonths[i].Name = "checkBoxMonth" + (i + 1);
				this.checkBoxMonths[i].TabIndex = i;
				this.checkBoxMonths[i].Text = (i + 1) + "月";
				this.checkBoxMonths[i].UseVisualStyleBackColor = true;
				this.Controls.Add(this.checkBoxMonths[i]);
			}
			//
			// buttonOK
			//
			this.buttonOK.Location = new System.Drawing.Point(76, 100);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 12;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			//
			// buttonCancel
			//
			this.buttonCancel.Location = new System.Drawing.Point(157, 100);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			//
			// FormMonths
			//
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(256, 136);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMonths";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "実行する月の選択";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// [OK]クリック
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			MonthsOfTheYear moy = 0;
			for (int i = 0; i < 12; i++)
			{
				if (checkBoxMonths[i].Checked == true)
				{
					// Box i sets bit 1 << i, so ticking 3月 (i = 2) adds 0x4; with no box ticked,
					// MOY becomes 0.
					moy = moy | (MonthsOfTheYear)(1 << i);
				}
			}
			MOY = moy;
			Close();
		}

		/// <summary>
		/// [キャンセル]クリック
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
