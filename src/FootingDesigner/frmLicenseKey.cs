/*
 * Dialog that checks a typed license key against a serial code and stores it. The caller sets
 * SerialCode and Launched before showing it. On OK the trimmed key is checked by
 * SYRALIO.LicenseKey with values from Fd and the serial code. A match is saved through
 * Fd.WriteSetup, sets ExpirationDate and clears Cancel; a wrong key marks the box and keeps the
 * dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
	/// <summary>
	/// ﾗｲｾﾝｽｷｰ登録ﾌｫｰﾑ
	/// </summary>
	public class frmLicenseKey : Form
	{
		#region ﾌｫｰﾑ変数
		private bool m_Cancel = true;			// 登録できた時だけ false
		private string m_SerialCode = string.Empty;	// ｼﾘｱﾙｺｰﾄﾞ
		private DateTime m_ExpirationDate;		// 登録したｷｰの有効期限

		private Label lblPrompt;
		private Label lblSerialCodeTitle;
		private TextBox txtSerialCode;
		private Label lblLicenseKeyTitle;
		private TextBox txtLicenseKey;
		private Button btnOk;
		private Button btnCancel;
		private ErrorProvider err;
		private IContainer components = null;
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		public frmLicenseKey()
		{
			InitializeComponent();
		}
		#endregion

		#region ﾌﾟﾛﾊﾟﾃｨ
		//	ｷｬﾝｾﾙされたか
		public bool Cancel
		{
			get { return m_Cancel; }
		}

		//	起動後にﾒﾆｭｰから開いたか（起動時はｷｬﾝｾﾙでﾌﾟﾛｸﾞﾗﾑを終了する）
		public bool Launched
		{
			// Only the caption changes; the button closes the form either way, and the caller
			// decides from Cancel.
			set { btnCancel.Text = value ? "ｷｬﾝｾﾙ" : "終了"; }
		}

		//	ｼﾘｱﾙｺｰﾄﾞ
		public string SerialCode
		{
			set
			{
				m_SerialCode = value;
				// txtSerialCode is read-only, so this setter is how it gets its text.
				txtSerialCode.Text = value;
			}
		}

		//	有効期限
		public DateTime ExpirationDate
		{
			get { return m_ExpirationDate; }
		}
		#endregion

		#region ﾌｫｰﾑ・ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		private void frmLicenseKey_Load(object sender, EventArgs e)
		{
			try
			{
				this.Text = Application.ProductName + "：ﾗｲｾﾝｽｷｰ登録";
				txtLicenseKey.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// The button handlers are attached in finally, so they are wired even if focusing
				// fails.
				AddHandler();
			}
		}

		//	ﾗｲｾﾝｽｷｰを照合して登録
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				err.Clear();
				string key = txtLicenseKey.Text.Trim();
				SYRALIO.LicenseKey lk = new SYRALIO.LicenseKey();
				lk.OfflineCode = Fd.OfflineCode;
				lk.ProductsCode = Fd.ProductsCode;
				lk.Shift = Fd.Shift;
				lk.SerialCode = m_SerialCode;
				if (!lk.CheckKey(key))
				{
					// The form stays open for another key.
					err.SetError(txtLicenseKey, "ﾗｲｾﾝｽｷｰが正しくありません。");
					return;
				}
				m_ExpirationDate = lk.ExpirationDate;
				// An exception from saving is caught below before Cancel is cleared, so the form
				// stays open with Cancel still true.
				Fd.LicenseKey = key;
				Fd.WriteSetup();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLicenseKey));
			this.lblPrompt = new Label();
			this.lblSerialCodeTitle = new Label();
			this.txtSerialCode = new TextBox();
			this.lblLicenseKeyTitle = new Label();
			this.txtLicenseKey = new TextBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.err = new ErrorProvider(this.components);
			((ISupportInitialize)this.err).BeginInit();
			this.SuspendLayout();
			// lblPrompt
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.ForeColor = Color.Navy;
			this.lblPrompt.Location = new Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new Size(329, 12);
			this.lblPrompt.TabIndex = 4;
			this.lblPrompt.Text = "ｼﾘｱﾙｺｰﾄﾞに対して発行されたﾗｲｾﾝｽｷｰを入力して下さい。";
			// lblSerialCodeTitle
			this.lblSerialCodeTitle.ForeColor = Color.Navy;
			this.lblSerialCodeTitle.Location = new Point(10, 35);
			this.lblSerialCodeTitle.Name = "lblSerialCodeTitle";
			this.lblSerialCodeTitle.Size = new Size(90, 20);
			this.lblSerialCodeTitle.TabIndex = 5;
			this.lblSerialCodeTitle.Text = "ｼﾘｱﾙｺｰﾄﾞ：";
			this.lblSerialCodeTitle.TextAlign = ContentAlignment.MiddleRight;
			// txtSerialCode
			this.txtSerialCode.Location = new Point(100, 35);
			this.txtSerialCode.Name = "txtSerialCode";
			this.txtSerialCode.ReadOnly = true;
			this.txtSerialCode.Size = new Size(250, 19);
			this.txtSerialCode.TabIndex = 6;
			this.txtSerialCode.TabStop = false;
			// lblLicenseKeyTitle
			this.lblLicenseKeyTitle.ForeColor = Color.Navy;
			this.lblLicenseKeyTitle.Location = new Point(10, 60);
			this.lblLicenseKeyTitle.Name = "lblLicenseKeyTitle";
			this.lblLicenseKeyTitle.Size = new Size(90, 20);
			this.lblLicenseKeyTitle.TabIndex = 7;
			this.lblLicenseKeyTitle.Text = "ﾗｲｾﾝｽｷｰ：";
			this.lblLicenseKeyTitle.TextAlign = ContentAlignment.MiddleRight;
			// txtLicenseKey
			this.txtLicenseKey.ImeMode = ImeMode.Off;
			this.txtLicenseKey.Location = new Point(100, 60);
			this.txtLicenseKey.Name = "txtLicenseKey";
			this.txtLicenseKey.Size = new Size(250, 19);
			this.txtLicenseKey.TabIndex = 0;
			// btnOk
			this.btnOk.Location = new Point(205, 95);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(70, 25);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "登録";
			// btnCancel
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(280, 95);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(70, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "終了";
			// err
			this.err.ContainerControl = this;
			// frmLicenseKey
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(374, 130);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.lblSerialCodeTitle);
			this.Controls.Add(this.txtSerialCode);
			this.Controls.Add(this.lblLicenseKeyTitle);
			this.Controls.Add(this.txtLicenseKey);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLicenseKey";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.frmLicenseKey_Load);
			((ISupportInitialize)this.err).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
