/*
 * Draws the bending-moment diagram (upper half) and the shear diagram (lower half) for one footing
 * beam, taken from a list of computed results. Setting the Footing property finds the result by
 * name, shows its location and repaints. Paint scales each half so that its largest absolute value
 * reaches 80% of a quarter of the panel height. Each opening gets its long-term curves sampled at
 * 21 points, plus straight lines for the horizontal-force cases. Closing the form clears the
 * parent's selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// 基礎梁の応力図ﾌｫｰﾑ（上段：曲げﾓｰﾒﾝﾄ図、下段：せん断力図。実線は長期、破線・点線は水平力時の正・負加力）
	/// </summary>
	public class frmStress : Form
	{
		#region ﾌｫｰﾑ変数
		private Fd m_Fd = null;
		private DrawingPanel m_Dp = null;
		private List<Footing> m_Footings = null;	// 算定した基礎梁
		private frmDesigner m_FormDesigner = null;	// 親ﾌｫｰﾑへの参照
		private Footing m_Fg = null;				// 表示中の基礎梁

		private Label lblLocation;
		private TextBox txtLocation;
		private PictureBox pic;
		private Button btnClose;
		private IContainer components = null;
		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		public frmStress(Fd fd, DrawingPanel dp, List<Footing> footings, frmDesigner frm)
		{
			InitializeComponent();
			m_Fd = fd;
			m_Dp = dp;
			m_Footings = footings;
			m_FormDesigner = frm;
		}
		#endregion

		#region ﾌﾟﾛﾊﾟﾃｨ
		//	応力図を表示する基礎梁（名称で算定結果を探す）
		public LineObject Footing
		{
			set
			{
				// Find returns null when no result has this name; Paint then shows the
				// not-computed message.
				m_Fg = m_Footings.Find(f => f.Name == value.Name);
				txtLocation.Text = Fd.GetLineInfo(m_Dp, value, m_Fd.IsReverse);
				pic.Invalidate();
			}
		}
		#endregion

		#region ﾌｫｰﾑ・ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		private void frmStress_Load(object sender, EventArgs e)
		{
			Text = Application.ProductName + "：応力図";
		}

		//	選択状態を解除する
		private void frmStress_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_FormDesigner.ClearSelectedObjects();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void pic_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				Graphics g = e.Graphics;
				if (m_Fg == null || m_Fg.Openings.Count == 0)
				{
					g.DrawString("応力が算定されていません。", Font, Brushes.Black, 10f, 10f);
					return;
				}
				// rx converts beam length to pixels. Example: width 520 with 40 px margins gives
				// 440 px, so a length of 8000 gives rx = 0.055.
				float margin = 40f, rx = (pic.Width - 2f * margin) / m_Fg.Length;
				// The baselines sit at one quarter and three quarters of the height, the middle of
				// each half.
				float yM = pic.Height / 4f, yQ = pic.Height * 3f / 4f;
				// 最大値が段の高さの8割になる縮尺
				float mMax = m_Fg.Openings.Max(o => new float[] { o.MLleft, o.MLmid, o.MLright, o.MHupperPlus, o.MHlowerPlus, o.MHupperMinus, o.MHlowerMinus }.Max(v => Math.Abs(v)));
				float qMax = m_Fg.Openings.Max(o => Math.Max(Math.Abs(o.QL), o.QH));
				// The 0.001 floor avoids dividing by zero when every value is zero. Example:
				// height 320 gives yM = 80, and mMax 200 gives sM = 0.32, so 200 plots 64 px from
				// the baseline.
				float sM = 0.8f * yM / Math.Max(mMax, 0.001f), sQ = 0.8f * yM / Math.Max(qMax, 0.001f);
				g.DrawString("M (kN･m)", Font, Brushes.Navy, 2f, 2f);
				g.DrawString("Q (kN)", Font, Brushes.Navy, 2f, pic.Height / 2f + 2f);
				g.DrawLine(Pens.Gray, margin, yM, pic.Width - margin, yM);
				g.DrawLine(Pens.Gray, margin, yQ, pic.Width - margin, yQ);
				using (Pen pen = new Pen(Color.Blue, 1.5f))
				using (Pen plus = new Pen(Color.Brown) { DashStyle = DashStyle.Dash })
				using (Pen minus = new Pen(Color.Brown) { DashStyle = DashStyle.Dot })
				{
					foreach (Opening op in m_Fg.Openings)
					{
						// x0 is the opening's start, measured from the beam's left end and
						// converted to pixels.
						float x0 = margin + rx * Position(op.Start), l = op.Length;
						// 長期：等分布荷重のﾓｰﾒﾝﾄとせん断力（片持ちは自由端で0）
						PointF[] m = new PointF[21], q = new PointF[21];
						// Samples at l/20 steps. Indices 0, 10 and 20 are the left, middle and
						// right points, where the labels are placed.
						for (int i = 0; i <= 20; i++)
						{
							float x = l * i / 20f, r = x / l;
							// For a span, shear runs linearly from QL at the left through zero at
							// midspan to -QL at the right.
							float mv = op.GetML(x), qv = op.QL * (1f - 2f * r);
							// Free left end: moment grows as r² from 0 to MLright, and shear runs
							// from 0 to -QL. Otherwise the free end is on the right and the curves
							// are mirrored.
							if (op.IsCanti && op.LeftEnd == FootingEndStatusEnum.Free) { mv = op.MLright * r * r; qv = -op.QL * r; }
							else if (op.IsCanti) { mv = op.MLleft * (1f - r) * (1f - r); qv = op.QL * (1f - r); }
							// Screen y grows downward, so positive values are drawn above the
							// baseline.
							m[i] = new PointF(x0 + rx * x, yM - sM * mv);
							q[i] = new PointF(x0 + rx * x, yQ - sQ * qv);
						}
						g.DrawLines(pen, m);
						g.DrawLines(pen, q);
						// The two vertical segments close the shear diagram down to its baseline
						// at both ends of the opening.
						g.DrawLine(pen, x0, yQ, q[0].X, q[0].Y);
						g.DrawLine(pen, q[20].X, q[20].Y, q[20].X, yQ);
						g.DrawString(op.MLleft.ToString("0.0"), Font, Brushes.Blue, m[0]);
						g.DrawString(op.MLmid.ToString("0.0"), Font, Brushes.Blue, m[10]);
						g.DrawString(op.MLright.ToString("0.0"), Font, Brushes.Blue, m[20]);
						g.DrawString(op.QL.ToString("0.0"), Font, Brushes.Blue, q[0]);
						// 水平力時：MHは端部の値を結ぶ直線、QHはその勾配
						for (int k = 0; k < 2; k++)
						{
							// Uses the horizontal-force result whose range matches this opening; a
							// missing result or one with both end moments zero draws nothing.
							BeamStress bs = (k == 0 ? m_Fg.MhPlus : m_Fg.MhMinus).Find(s => s.Range.IsDuplicate(op.Object));
							if (bs == null || (bs.StartValue == 0f && bs.EndValue == 0f)) continue;
							// Shear is the slope of the end moments. Example: start -30, end 50, l
							// 4000 gives 80 / 4 = 20, drawn as a constant line.
							float qh = (bs.EndValue - bs.StartValue) / (l / 1000f);
							g.DrawLine(k == 0 ? plus : minus, x0, yM - sM * bs.StartValue, x0 + rx * l, yM - sM * bs.EndValue);
							g.DrawLine(k == 0 ? plus : minus, x0, yQ - sQ * qh, x0 + rx * l, yQ - sQ * qh);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// 描画のたびに出るﾒｯｾｰｼﾞﾎﾞｯｸｽではなく図の中に示す
				e.Graphics.DrawString(ex.Message, Font, Brushes.Red, 10f, 10f);
			}
		}

		//	基礎梁の左(下)端からの距離(mm)
		private float Position(PointF point)
		{
			// Distance from the beam's left end point, used to place each opening along the
			// diagram.
			return DrawingPanel.GetDistanceFromPtoP(m_Fg.LObject.Left, point);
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmStress));
			this.lblLocation = new Label();
			this.txtLocation = new TextBox();
			this.pic = new PictureBox();
			this.btnClose = new Button();
			((ISupportInitialize)this.pic).BeginInit();
			this.SuspendLayout();
			// lblLocation
			this.lblLocation.ForeColor = Color.Navy;
			this.lblLocation.Location = new Point(10, 10);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new Size(45, 20);
			this.lblLocation.TabIndex = 3;
			this.lblLocation.Text = "配置:";
			this.lblLocation.TextAlign = ContentAlignment.MiddleRight;
			// txtLocation
			this.txtLocation.Location = new Point(55, 10);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.ReadOnly = true;
			this.txtLocation.Size = new Size(475, 19);
			this.txtLocation.TabIndex = 0;
			// pic
			this.pic.BackColor = Color.White;
			this.pic.BorderStyle = BorderStyle.FixedSingle;
			this.pic.Location = new Point(10, 40);
			this.pic.Name = "pic";
			this.pic.Size = new Size(520, 320);
			this.pic.TabIndex = 2;
			this.pic.TabStop = false;
			this.pic.Paint += new PaintEventHandler(this.pic_Paint);
			// btnClose
			this.btnClose.FlatStyle = FlatStyle.System;
			this.btnClose.Location = new Point(460, 370);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(70, 25);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "閉じる";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// frmStress
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Lavender;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(540, 405);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.pic);
			this.Controls.Add(this.btnClose);
			this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = Color.Blue;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStress";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.FormClosed += new FormClosedEventHandler(this.frmStress_FormClosed);
			this.Load += new EventHandler(this.frmStress_Load);
			((ISupportInitialize)this.pic).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
