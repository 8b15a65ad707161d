/*
 * Shows a design-load calculation trace as read-only, scrollable text supplied through Value. The
 * window is created with the main designer form. When it closes, for any reason, it tells that
 * form to clear its selected objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
	/// <summary>
	/// 基礎梁の設計荷重表示ﾌｫｰﾑ
	/// </summary>
	public class frmDesignLoad : Form
	{
		#region ﾌｫｰﾑ変数
		private frmDesigner m_FormDesigner = null;	// 親ﾌｫｰﾑへの参照

		private Label lblPrompt;
		private TextBox txtValue;
		private Button btnClose;
		private IContainer components = null;
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		public frmDesignLoad(frmDesigner frm)
		{
			InitializeComponent();
			m_FormDesigner = frm;
		}
		#endregion

		#region ﾌﾟﾛﾊﾟﾃｨ
		//	設計荷重の計算過程
		public string Value
		{
			set { txtValue.Text = value; }
		}
		#endregion

		#region ﾌｫｰﾑ・ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		private void frmDesignLoad_Load(object sender, EventArgs e)
		{
			Text = Application.ProductName + "：設計荷重";
		}

		//	選択状態を解除する
		private void frmDesignLoad_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs on every close, including Esc through CancelButton, so the selection is cleared
			// however the window is dismissed.
			m_FormDesigner.ClearSelectedObjects();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDesignLoad));
			this.lblPrompt = new Label();
			this.txtValue = new TextBox();
			this.btnClose = new Button();
			this.SuspendLayout();
			// lblPrompt
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.ForeColor = Color.Navy;
			this.lblPrompt.Location = new Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new Size(161, 12);
			this.lblPrompt.TabIndex = 2;
			this.lblPrompt.Text = "基礎梁の設計荷重(kN/m)";
			// txtValue
			this.txtValue.BackColor = Color.White;
			this.txtValue.Location = new Point(10, 30);
			this.txtValue.Multiline = true;
			this.txtValue.Name = "txtValue";
			this.txtValue.ReadOnly = true;
			this.txtValue.ScrollBars = ScrollBars.Both;
			this.txtValue.Size = new Size(380, 200);
			this.txtValue.TabIndex = 1;
			this.txtValue.WordWrap = false;
			// btnClose
			this.btnClose.FlatStyle = FlatStyle.System;
			this.btnClose.Location = new Point(320, 240);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(70, 25);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "閉じる";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// frmDesignLoad
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Lavender;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(400, 275);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.btnClose);
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = Color.Blue;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDesignLoad";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.FormClosed += new FormClosedEventHandler(this.frmDesignLoad_FormClosed);
			this.Load += new EventHandler(this.frmDesignLoad_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
