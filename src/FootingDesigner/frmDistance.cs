/*
 * Modal dialog that asks for an X and a Y distance and hands them back through X, Y and Cancel.
 * The caller sets Prompt, ShowBaseLineName and the starting X and Y before ShowDialog, then reads
 * Cancel. Cancel starts true and only OK sets it false, after both boxes pass
 * Information.IsNumeric and are converted; a box that fails gets an ErrorProvider mark and the
 * dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
	/// <summary>
	/// 距離入力ﾌｫｰﾑ（長さ・移動・複写・ｽﾄﾚｯﾁ）
	/// </summary>
	public class frmDistance : Form
	{
		#region ﾌｫｰﾑ変数
		private bool m_Cancel = true;	// OKで閉じた時だけ false
		private float m_X = 0f;			// X方向の距離
		private float m_Y = 0f;			// Y方向の距離

		private Label lblPrompt;
		private Label lblX;
		private TextBox txtX;
		private Label lblY;
		private TextBox txtY;
		private Button btnOk;
		private Button btnCancel;
		private ErrorProvider err;
		private IContainer components = null;
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		public frmDistance()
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

		//	入力を促すﾒｯｾｰｼﾞ
		public string Prompt
		{
			set { lblPrompt.Text = value; }
		}

		//	X方向の距離(mm)
		public float X
		{
			get { return m_X; }
			set
			{
				// The typed text is read back into m_X only when OK succeeds.
				m_X = value;
				txtX.Text = value.ToString();
			}
		}

		//	Y方向の距離(mm)
		public float Y
		{
			get { return m_Y; }
			set
			{
				m_Y = value;
				txtY.Text = value.ToString();
			}
		}

		//	X・Yを通り芯の方向として表示するか
		public bool ShowBaseLineName
		{
			set
			{
				lblX.Text = value ? "X通り方向(mm):" : "X(mm):";
				lblY.Text = value ? "Y通り方向(mm):" : "Y(mm):";
			}
		}
		#endregion

		#region ﾌｫｰﾑ・ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		private void frmDistance_Load(object sender, EventArgs e)
		{
			try
			{
				txtX.SelectAll();
				txtX.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// The button handlers are attached in finally, so they are wired even if focusing
				// fails; InitializeComponent attaches only Load.
				AddHandler();
			}
		}

		//	入力値を確定して閉じる
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				err.Clear();
				if (!Information.IsNumeric(txtX.Text)) err.SetError(txtX, "数値を入力して下さい。");
				if (!Information.IsNumeric(txtY.Text)) err.SetError(txtY, "数値を入力して下さい。");
				// Both boxes are checked before returning, so both errors show at once.
				if (err.GetError(txtX) != string.Empty || err.GetError(txtY) != string.Empty) return;
				m_X = Convert.ToSingle(txtX.Text);
				m_Y = Convert.ToSingle(txtY.Text);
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDistance));
			this.lblPrompt = new Label();
			this.lblX = new Label();
			this.txtX = new TextBox();
			this.lblY = new Label();
			this.txtY = new TextBox();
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
			this.lblPrompt.Size = new Size(161, 12);
			this.lblPrompt.TabIndex = 4;
			this.lblPrompt.Text = "距離を入力して下さい。";
			// lblX
			this.lblX.ForeColor = Color.Navy;
			this.lblX.Location = new Point(10, 35);
			this.lblX.Name = "lblX";
			this.lblX.Size = new Size(100, 20);
			this.lblX.TabIndex = 5;
			this.lblX.Text = "X通り方向(mm):";
			this.lblX.TextAlign = ContentAlignment.MiddleRight;
			// txtX
			this.txtX.ImeMode = ImeMode.Off;
			this.txtX.Location = new Point(110, 35);
			this.txtX.Name = "txtX";
			this.txtX.Size = new Size(90, 19);
			this.txtX.Text = "0";
			this.txtX.TabIndex = 0;
			this.txtX.TextAlign = HorizontalAlignment.Right;
			// lblY
			this.lblY.ForeColor = Color.Navy;
			this.lblY.Location = new Point(10, 60);
			this.lblY.Name = "lblY";
			this.lblY.Size = new Size(100, 20);
			this.lblY.TabIndex = 6;
			this.lblY.Text = "Y通り方向(mm):";
			this.lblY.TextAlign = ContentAlignment.MiddleRight;
			// txtY
			this.txtY.ImeMode = ImeMode.Off;
			this.txtY.Location = new Point(110, 60);
			this.txtY.Name = "txtY";
			this.txtY.Size = new Size(90, 19);
			this.txtY.Text = "0";
			this.txtY.TabIndex = 1;
			this.txtY.TextAlign = HorizontalAlignment.Right;
			// btnOk
			this.btnOk.Location = new Point(100, 90);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(70, 25);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			// btnCancel
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(175, 90);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(70, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			// err
			this.err.ContainerControl = this;
			// frmDistance
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(254, 124);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.txtX);
			this.Controls.Add(this.lblY);
			this.Controls.Add(this.txtY);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDistance";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.frmDistance_Load);
			((ISupportInitialize)this.err).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
