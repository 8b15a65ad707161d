/*
 * Asks whether to overwrite a named file, offering five answers. Each button's Tag holds the
 * OverWriteEnum value equal to its index, and one shared handler copies that Tag into Result and
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
	/// <summary>
	/// 上書き確認ﾌｫｰﾑ（はい・いいえ・全てはい・全ていいえ・ｷｬﾝｾﾙ）
	/// </summary>
	public class frmOverWrite : Form
	{
		#region ﾌｫｰﾑ変数
		private OverWriteEnum m_Result = OverWriteEnum.Cancel;		// ﾎﾞﾀﾝを押さずに閉じたらｷｬﾝｾﾙ

		private Label lblPrompt;
		private Button btnYes;
		private Button btnNo;
		private Button btnAllYes;
		private Button btnAllNo;
		private Button btnCancel;
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		public frmOverWrite(string fileName)
		{
			InitializeComponent();
			lblPrompt.Text = fileName + " は既に存在します。" + Environment.NewLine + "上書きしますか？";
		}
		#endregion

		#region ﾌﾟﾛﾊﾟﾃｨ
		//	選ばれた答え
		public OverWriteEnum Result
		{
			get { return m_Result; }
		}
		#endregion

		#region ﾌｫｰﾑ・ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		//	押されたﾎﾞﾀﾝ(Tag)を答えにして閉じる
		private void Button_Click(object sender, EventArgs e)
		{
			try
			{
				// The cast relies on OverWriteEnum values 0 to 4 following the button order set in
				// InitializeComponent.
				m_Result = (OverWriteEnum)((Button)sender).Tag;
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion

		#region 画面レイアウト
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOverWrite));
			this.lblPrompt = new Label();
			this.btnYes = new Button();
			this.btnNo = new Button();
			this.btnAllYes = new Button();
			this.btnAllNo = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// lblPrompt
			this.lblPrompt.ForeColor = Color.Navy;
			this.lblPrompt.Location = new Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new Size(370, 40);
			this.lblPrompt.TabIndex = 5;
			// btnYes .. btnCancel
			Button[] buttons = new Button[] { this.btnYes, this.btnNo, this.btnAllYes, this.btnAllNo, this.btnCancel };
			string[] names = new string[] { "btnYes", "btnNo", "btnAllYes", "btnAllNo", "btnCancel" };
			string[] texts = new string[] { "はい", "いいえ", "全てはい", "全ていいえ", "ｷｬﾝｾﾙ" };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Location = new Point(10 + 75 * i, 60);
				buttons[i].Name = names[i];
				buttons[i].Size = new Size(70, 25);
				buttons[i].TabIndex = i;
				buttons[i].Tag = (OverWriteEnum)i;
				buttons[i].Text = texts[i];
				buttons[i].Click += new EventHandler(this.Button_Click);
			}
			// frmOverWrite
			this.AcceptButton = this.btnYes;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(390, 95);
			this.Controls.Add(this.lblPrompt);
			this.Controls.AddRange(buttons);
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOverWrite";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Application.ProductName;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
