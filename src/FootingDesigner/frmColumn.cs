/*
 * Dialog for entering the long-term axial force (NL, in kN) of one selected grid point or of
 * several at once. The caller sets Index and IsMulti before Object, because the Object setter
 * reads both: it clones the point and fills the text box and title only in single mode. The Update
 * button validates the input, then either copies the edited clone's Info back to the source point
 * or writes NL into every point of MultiObjects. Event handlers are attached only in Load, and
 * closing the form clears the designer's selection.
 */
using SYRALIO;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
	//------------------------------------------------------------
	//	柱入力画面
	//------------------------------------------------------------

	public class frmColumn : Form
	{
		// コントロール
		private StatusStrip sts;
		private ToolStripStatusLabel sl;
		private ErrorProvider err;
		private Label lblNS;
		private TextBox txtNS;
		private Label lblNL;
		private TextBox txtNL;
		private GroupBox grpAxForce;
		private Button btnUpdate;
		private TextBox txtLocation;
		private Label lblLocation;
		private Label lblPrompt;
		private ToolTip tip;

		// フォームグローバル変数
		Fd m_Fd = null;
		frmDesigner m_FormDesigner = null;
		PointObject m_Source = null;	// 柱ダイアログ上の右クリック選択格子点
		/// <summary>
		/// Edits go to this clone until Update replaces the source's Info, so an unconfirmed edit
		/// never touches m_Source.
		/// </summary>
		PointObject m_Object = null;	// 柱ダイアログ上の右クリック選択格子点のコピー
		/// <summary>
		/// These points are changed directly in btnUpdate_Click, with no copy.
		/// </summary>
		Points m_MultiObjects = null;	// 柱ダイアログ上の右クリック選択格子点集合のコピー
		/// <summary>
		/// -1 gives the title "：柱" without a number in parentheses.
		/// </summary>
		int m_Index = -1;				// 柱番号
		bool m_IsMulti = false;			// 複数編集か
		/// <summary>
		/// Set by any text change once handlers are attached, and reset by InitializeFlag after
		/// loading or updating.
		/// </summary>
		bool m_NLChanged = false;		// 長期軸力が変更されたか
		bool m_NSChanged = false;		// 短期軸力が変更されたか

		private IContainer components = null;

		//------------------------------------------------------------
		//	コンストラクタ
		//------------------------------------------------------------

		public frmColumn(Fd fd, frmDesigner frm)
		{
			InitializeComponent();
			m_Fd = fd;
			m_FormDesigner = frm;
		}

		//------------------------------------------------------------
		//	プロパティ
		//------------------------------------------------------------

		//	柱過重のX, Y座標系表現での、柱番号
		public int Index
		{
			set	{ m_Index = value; }
		}

		//	柱ダイアログ上の右クリック選択格子点の配置
		public string LocationInfo
		{
			set { txtLocation.Text = value; }
		}

		//	複数編集か
		public bool IsMulti
		{
			set { m_IsMulti = value; }
		}

		//	[更新]ボタンを隠すか
		public bool HideUpdateButton
		{
			set {btnUpdate.Visible = !value;}
		}

		//	柱ダイアログ上の右クリック選択格子点(コピーせずに設定)
		public PointObject Point
		{
			// Unlike the Object setter, this leaves m_Source, the text box and the title
			// unchanged.
			set { m_Object = value; }
		}

		//	柱ダイアログ上の右クリック選択格子点の物点
		public PointObject Object
		{
			get
			{
				// Each read writes the current, unvalidated text box value into the copy, so
				// callers see the pending input.
				m_Object.Info.Set("NL", txtNL.Text);
				return m_Object;
			}
			set
			{
				m_Source = value;
				m_Object = value.Clone();
				// In multi mode the text box and title stay as they are, so IsMulti must be set
				// before Object.
				if (m_IsMulti) return;
				if (m_Object.Info.ContainsKey("NL"))
					txtNL.Text = m_Object.Info["NL"].ToString();
				else 
					txtNL.Text = "0";
				// Resets the flag so that the programmatic fill above does not count as a user
				// edit.
				InitializeFlag();
				if (m_Index != -1)
					this.Text = Application.ProductName + "：柱(" + m_Index.ToString() + ")";
				else
					this.Text = Application.ProductName + "：柱";
			}
		}

		//	選択格子点の配置複数編集時の複数格子点
		public Points MultiObjects
		{
			set { m_MultiObjects = value; }
		}

		//------------------------------------------------------------
		//	パブリックメソッド
		//------------------------------------------------------------

		//	長期軸力入力欄にフォーカスを設定
		public void Select1st()
		{
			txtNL.Focus();
		}

		//	入力チェック
		public bool Check()
		{
			bool rc = true;
			Fd.ClearErrIcon(err,this);
			// Information.IsNumeric decides validity: "12.5" passes, while "" or "abc" fails and
			// shows the error icon next to txtNL.
			if (! Information.IsNumeric(txtNL.Text))
			{
				rc = false;
				err.SetError(txtNL,"数値を入力して下さい。");
			}
			return rc;
		}

		//------------------------------------------------------------
		//	プライベートイベント
		//------------------------------------------------------------
		// frmColumn ロード
		private void frmColumn_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				if (m_Index != -1)
					this.Text = Application.ProductName + "：柱(" + m_Index.ToString() + ")";
				else
					this.Text = Application.ProductName + "：柱";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// This is in finally, so the handlers are attached even if setting the title
				// throws.
				AddHandler();
				this.Cursor = Cursors.Default;
			}
		}

		//	選択状態を解除する
		private void frmColumn_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_FormDesigner.ClearSelectedObjects();
		}

		//	コントロールにカーソルが入った
		private void Control_MouseEnter(object sender,EventArgs e)
		{
			Control ctl = (Control)sender;
			// These cases match the Name values assigned in InitializeComponent; other controls
			// clear the status text.
			switch(ctl.Name)
			{
				case "txtLocation":	sl.Text	= "柱位置を示します。"; break;
				case "txtNL":		sl.Text	= "長期軸力(kN)を入力します。"; break;
				case "txtNS":		sl.Text	= "短期軸力(kN)を入力します。"; break;
				case "btnUpdate":	sl.Text	= "設定を更新します。"; break;
				default:			sl.Text	= String.Empty; break;
			}
		}

		//	コントロールからカーソルが離れた
		private void Control_MouseLeave(object sender,EventArgs e)
		{
			sl.Text = String.Empty;
		}

		//	長期軸力が変更された
		private void txtNL_TextChanged(object sender,EventArgs e)
		{
			m_NLChanged = true;
		}

		//	設定を更新
		private void btnUpdate_Click(object sender,EventArgs e)
		{
			try
			{
				if (!Check())
				{
					MessageBox.Show("設定に不備があります。",
						Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				if (!m_IsMulti)
				{
					// Reading Object first pushes the typed NL into the copy; assigning a clone
					// keeps later edits of the copy out of the source.
					PointObject po = this.Object;
					m_Source.Info.Clear();
					m_Source.Info = po.Info.Clone();
				}
				else
				{
					for (int i=0;i<m_MultiObjects.Count;i++)
					{
						// NL is written only if it was edited since the last reset, so Update
						// without typing leaves each point's own value intact.
						if (m_NLChanged)
						{
							if (Information.IsNumeric(txtNL.Text))
								m_MultiObjects[i].Info.Set("NL",txtNL.Text);
							else
								m_MultiObjects[i].Info.Remove("NL");
						}
					}
					m_FormDesigner.ClearSelectedObjects();
				}
				// Resets the change flags, so a further Update rewrites the points only after a
				// new edit.
				InitializeFlag();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//	デリゲートを登録
		private void AddHandler()
		{
			// MouseEnter
			txtLocation.MouseEnter += new EventHandler(Control_MouseEnter);
			txtNL.MouseEnter += new EventHandler(Control_MouseEnter);
			txtNS.MouseEnter += new EventHandler(Control_MouseEnter);
			btnUpdate.MouseEnter += new EventHandler(Control_MouseEnter);
			// MouseLeave
			txtLocation.MouseLeave += new EventHandler(Control_MouseLeave);
			txtNL.MouseLeave += new EventHandler(Control_MouseLeave);
			txtNS.MouseLeave += new EventHandler(Control_MouseLeave);
			btnUpdate.MouseLeave += new EventHandler(Control_MouseLeave);
			// TextChanged
			txtNL.TextChanged += new EventHandler(txtNL_TextChanged);
			// Click
			btnUpdate.Click += new EventHandler(btnUpdate_Click);
		}

		//	アイテムの変更を確認するフラグを初期化
		private void InitializeFlag()
		{
			m_NLChanged = false;
			m_NSChanged = false;
		}

		//------------------------------------------------------------
		//	後始末
		//------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//------------------------------------------------------------
		//	画面レイアウト
		//------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmColumn));
			this.sts = new StatusStrip();
			this.sl = new ToolStripStatusLabel();
			this.err = new ErrorProvider(this.components);
			this.tip = new ToolTip(this.components);
			this.lblNS = new Label();
			this.txtNS = new TextBox();
			this.lblNL = new Label();
			this.txtNL = new TextBox();
			this.grpAxForce = new GroupBox();
			this.btnUpdate = new Button();
			this.txtLocation = new TextBox();
			this.lblLocation = new Label();
			this.lblPrompt = new Label();
			this.sts.SuspendLayout();
			((ISupportInitialize)this.err).BeginInit();
			this.SuspendLayout();
			// sts
			this.sts.BackColor = Color.Lavender;
			this.sts.Items.AddRange(new ToolStripItem[] { this.sl });
			this.sts.Location = new System.Drawing.Point(0, 149);
			this.sts.Name = "sts";
			this.sts.Size = new Size(274, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 9;
			// sl
			this.sl.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.sl.Name = "sl";
			this.sl.Size = new Size(0, 17);
			// err
			this.err.ContainerControl = this;
			// lblNS
			this.lblNS.BackColor = Color.Lavender;
			this.lblNS.ForeColor = Color.Navy;
			this.lblNS.Location = new System.Drawing.Point(10, 95);
			this.lblNS.Name = "lblNS";
			this.lblNS.Size = new Size(90, 20);
			this.lblNS.TabIndex = 8;
			this.lblNS.Text = "短期軸力(kN):";
			this.lblNS.TextAlign = ContentAlignment.MiddleRight;
			this.lblNS.Visible = false;
			// txtNS
			this.txtNS.ImeMode = ImeMode.Off;
			this.txtNS.Location = new System.Drawing.Point(100, 95);
			this.txtNS.Name = "txtNS";
			this.txtNS.Size = new Size(60, 19);
			this.txtNS.TabIndex = 2;
			this.txtNS.TextAlign = HorizontalAlignment.Right;
			this.txtNS.Visible = false;
			// lblNL
			this.lblNL.BackColor = Color.Lavender;
			this.lblNL.ForeColor = Color.Navy;
			this.lblNL.Location = new System.Drawing.Point(10, 70);
			this.lblNL.Name = "lblNL";
			this.lblNL.Size = new Size(90, 20);
			this.lblNL.TabIndex = 7;
			this.lblNL.Text = "長期軸力(kN):";
			this.lblNL.TextAlign = ContentAlignment.MiddleRight;
			// txtNL
			this.txtNL.ImeMode = ImeMode.Off;
			this.txtNL.Location = new System.Drawing.Point(100, 70);
			this.txtNL.Name = "txtNL";
			this.txtNL.Size = new Size(60, 19);
			this.txtNL.TabIndex = 1;
			this.txtNL.TextAlign = HorizontalAlignment.Right;
			// grpAxForce
			this.grpAxForce.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.grpAxForce.Location = new System.Drawing.Point(5, 55);
			this.grpAxForce.Name = "grpAxForce";
			this.grpAxForce.Size = new Size(260, 10);
			this.grpAxForce.TabIndex = 6;
			this.grpAxForce.TabStop = false;
			// btnUpdate
			this.btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnUpdate.BackColor = Color.Lavender;
			this.btnUpdate.ForeColor = Color.Navy;
			this.btnUpdate.Location = new System.Drawing.Point(190, 115);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new Size(70, 25);
			this.btnUpdate.TabIndex = 3;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.UseVisualStyleBackColor = false;
			// txtLocation
			this.txtLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtLocation.ImeMode = ImeMode.Off;
			this.txtLocation.Location = new System.Drawing.Point(55, 30);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.ReadOnly = true;
			this.txtLocation.Size = new Size(210, 19);
			this.txtLocation.TabIndex = 0;
			// lblLocation
			this.lblLocation.BackColor = Color.Lavender;
			this.lblLocation.ForeColor = Color.Navy;
			this.lblLocation.Location = new System.Drawing.Point(10, 30);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new Size(45, 20);
			this.lblLocation.TabIndex = 5;
			this.lblLocation.Text = "配置:";
			this.lblLocation.TextAlign = ContentAlignment.MiddleRight;
			// lblPrompt
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.BackColor = Color.Lavender;
			this.lblPrompt.ForeColor = Color.Navy;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new Size(161, 12);
			this.lblPrompt.TabIndex = 4;
			this.lblPrompt.Text = "軸力(kN)を入力して下さい。";
			this.lblPrompt.TextAlign = ContentAlignment.MiddleLeft;
			// frmColumn
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Lavender;
			this.ClientSize = new Size(274, 171);
			this.Controls.Add(this.lblNS);
			this.Controls.Add(this.txtNS);
			this.Controls.Add(this.lblNL);
			this.Controls.Add(this.txtNL);
			this.Controls.Add(this.grpAxForce);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.sts);
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = Color.Blue;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmColumn";
			this.StartPosition = FormStartPosition.Manual;
			this.FormClosed += new FormClosedEventHandler(this.frmColumn_FormClosed);
			this.Load += new EventHandler(this.frmColumn_Load);
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			((ISupportInitialize)this.err).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
