/*
 * Modal dialog for a text string, its font and an angle in degrees. The caller sets DrawingText,
 * DrawingFont and DrawingAngle, shows the form and then reads Cancel. Only OK clears Cancel and
 * stores the angle, and only once the angle box passes a numeric check. A font picked in the font
 * dialog is stored at once, so DrawingFont holds it even after a cancel, while DrawingAngle keeps
 * its earlier value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
	/// <summary>
	/// ﾃｷｽﾄ入力ﾌｫｰﾑ（文字列・ﾌｫﾝﾄ・角度）
	/// </summary>
	public class frmText : Form
	{
		#region ﾌｫｰﾑ変数
		/// <summary>
		/// Stays true when the form closes any way but OK, including the Cancel button and Escape.
		/// </summary>
		private bool m_Cancel = true;											// OKで閉じた時だけ false
		private Font m_Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular);	// 描画ﾌｫﾝﾄ
		private float m_Angle = 0f;												// 描画角度(度)

		private Label lblPrompt;
		private TextBox txtText;
		private Label lblFont;
		private TextBox txtFont;
		private Button btnFont;
		private Label lblAngle;
		private TextBox txtAngle;
		private Button btnOk;
		private Button btnCancel;
		private FontDialog dlgFont;
		private ErrorProvider err;
		private IContainer components = null;
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		public frmText()
		{
			InitializeComponent();
			// Must follow InitializeComponent because the setter writes to txtFont, which is
			// created there.
			DrawingFont = m_Font;
		}
		#endregion

		#region ﾌﾟﾛﾊﾟﾃｨ
		//	ｷｬﾝｾﾙされたか
		public bool Cancel
		{
			get { return m_Cancel; }
		}

		//	描画する文字列
		public string DrawingText
		{
			get { return txtText.Text; }
			set { txtText.Text = value; }
		}

		//	描画ﾌｫﾝﾄ
		public Font DrawingFont
		{
			get { return m_Font; }
			set
			{
				m_Font = value;
				// A 9-point font shows as its name followed by "9pt".
				txtFont.Text = value.Name + " " + value.SizeInPoints.ToString() + "pt";
			}
		}

		//	描画角度(度)
		public float DrawingAngle
		{
			get { return m_Angle; }
			set
			{
				m_Angle = value;
				txtAngle.Text = value.ToString();
			}
		}
		#endregion

		#region ﾌｫｰﾑ・ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		private void frmText_Load(object sender, EventArgs e)
		{
			try
			{
				txtText.SelectAll();
				txtText.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Placed in finally so the buttons get their handlers even if focusing the text
				// box fails.
				AddHandler();
			}
		}

		//	ﾌｫﾝﾄの選択
		private void btnFont_Click(object sender, EventArgs e)
		{
			try
			{
				dlgFont.Font = m_Font;
				if (dlgFont.ShowDialog(this) == DialogResult.OK) DrawingFont = dlgFont.Font;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//	入力値を確定して閉じる
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				err.Clear();
				// On failure the form stays open with an error mark beside the angle box, and
				// Cancel is unchanged.
				if (!Information.IsNumeric(txtAngle.Text))
				{
					err.SetError(txtAngle, "数値を入力して下さい。");
					return;
				}
				m_Angle = Convert.ToSingle(txtAngle.Text);
				m_Cancel = false;
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		//	ﾃﾞﾘｹﾞｰﾄを登録
		private void AddHandler()
		{
			btnFont.Click += new EventHandler(btnFont_Click);
			btnOk.Click += new EventHandler(btnOk_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
		}
		#endregion

		#region 後始末
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 画面レイアウト
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmText));
			this.lblPrompt = new Label();
			this.txtText = new TextBox();
			this.lblFont = new Label();
			this.txtFont = new TextBox();
			this.btnFont = new Button();
			this.lblAngle = new Label();
			this.txtAngle = new TextBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.dlgFont = new FontDialog();
			this.err = new ErrorProvider(this.components);
			((ISupportInitialize)this.err).BeginInit();
			this.SuspendLayout();
			// lblPrompt
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.ForeColor = Color.Navy;
			this.lblPrompt.Location = new Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new Size(149, 12);
			this.lblPrompt.TabIndex = 9;
			this.lblPrompt.Text = "ﾃｷｽﾄを入力して下さい。";
			// txtText
			this.txtText.Location = new Point(10, 30);
			this.txtText.Name = "txtText";
			this.txtText.Size = new Size(300, 19);
			this.txtText.TabIndex = 0;
			// lblFont
			this.lblFont.ForeColor = Color.Navy;
			this.lblFont.Location = new Point(10, 60);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new Size(60, 20);
			this.lblFont.TabIndex = 7;
			this.lblFont.Text = "ﾌｫﾝﾄ:";
			this.lblFont.TextAlign = ContentAlignment.MiddleRight;
			// txtFont
			this.txtFont.Location = new Point(70, 60);
			this.txtFont.Name = "txtFont";
			this.txtFont.ReadOnly = true;
			this.txtFont.Size = new Size(200, 19);
			this.txtFont.TabIndex = 6;
			this.txtFont.TabStop = false;
			// btnFont
			this.btnFont.Location = new Point(275, 58);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new Size(35, 23);
			this.btnFont.TabIndex = 1;
			this.btnFont.Text = "...";
			// lblAngle
			this.lblAngle.ForeColor = Color.Navy;
			this.lblAngle.Location = new Point(10, 85);
			this.lblAngle.Name = "lblAngle";
			this.lblAngle.Size = new Size(60, 20);
			this.lblAngle.TabIndex = 8;
			this.lblAngle.Text = "角度(度):";
			this.lblAngle.TextAlign = ContentAlignment.MiddleRight;
			// txtAngle
			this.txtAngle.ImeMode = ImeMode.Off;
			this.txtAngle.Location = new Point(70, 85);
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new Size(60, 19);
			this.txtAngle.TabIndex = 2;
			this.txtAngle.Text = "0";
			this.txtAngle.TextAlign = HorizontalAlignment.Right;
			// btnOk
			this.btnOk.Location = new Point(165, 115);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(70, 25);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			// btnCancel
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(240, 115);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(70, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			// dlgFont
			this.dlgFont.ShowEffects = false;
			// err
			this.err.ContainerControl = this;
			// frmText
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(324, 150);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.txtFont);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.lblAngle);
			this.Controls.Add(this.txtAngle);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmText";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.frmText_Load);
			((ISupportInitialize)this.err).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
