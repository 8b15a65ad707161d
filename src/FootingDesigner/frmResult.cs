/*
 * Shows a structural calculation report in a print preview and prints it. Every page is built by
 * one PrintPage handler that works as a state machine. The caller sets the item lists, tables,
 * member lists and font sizes through the write-only properties before the form loads. Load fills
 * the item combo from Selected and only then attaches the event handlers. Each PrintPage call
 * renders one page for m_OutputItems[m_CurrentIndex], using m_ProcItem for stages within an item
 * and m_Break to repeat a stage, and records page numbers in m_Pages and m_ItemPage. Choosing a
 * combo entry or printing resets the counters, so the next pass starts again from the first item.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// frmResult の概要の説明です。
	/// </summary>
	public partial class frmResult : System.Windows.Forms.Form
	{
		#region メンバ変数の定義

		#region コントロール

		private System.Drawing.Printing.PrintDocument pd;
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.MenuStrip mnu;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuPrint;
		private System.Windows.Forms.ToolStripSeparator mnuSep0;
		private System.Windows.Forms.ToolStripMenuItem mnuClose;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuManual;
		private System.Windows.Forms.ToolStripMenuItem mnuVersion;
		private System.Windows.Forms.PrintDialog prd;
		private System.Windows.Forms.Label lblItem;
		private System.Windows.Forms.ComboBox cboItem;
		private System.Windows.Forms.PrintPreviewControl prv;
		private System.Windows.Forms.Label lblDummy;
		#endregion

		#region その他よく使うメンバ変数

		/// <summary>
		/// m_St is created in the constructor only when m_Fd.UseSpanTable is true, so otherwise it
		/// stays null.
		/// </summary>
		private Fd m_Fd = null;
		private DrawingPanel m_Dp = null;
		private SpanTable m_St = null;

		/// <summary>
		/// m_Selected fills the combo and the contents page. m_OutputItems is the sequence
		/// pd_PrintPage walks through, and the combo replaces it.
		/// </summary>
		private string[] m_AllItems = null;
		private string[] m_Selected = null;
		private string[] m_OutputItems = null;

		/// <summary>
		/// Maps the untrimmed item text to the page number where that item first appeared.
		/// OutputContents reads it to print page numbers.
		/// </summary>
		private HashtableEx m_Pages = null;
		private DataTable m_DesignLoad = null;
		private DataTable m_DeadLoadDetail = null;
		private DataTable m_Quake = null;
		private DataTable m_Wind = null;
		private List<Slab> m_SlabList = null;
		private Slab m_SlabAll = null;
		private List<Footing> m_FootingList = null;
		private List<VentHole> m_VentHoleList = null;

		/// <summary>
		/// m_CurrentPage counts the pages emitted in the current pass, including the unnumbered
		/// cover and contents pages. m_CurrentIndex is the position in m_OutputItems being
		/// rendered.
		/// </summary>
		private int m_CurrentPage = 0;
		private int m_CurrentIndex = 0;
		/// <summary>
		/// m_ProcItem names the stage within a multi-stage item, and an empty string means its
		/// first stage. The two indexes are reset to 0 whenever pd_PrintPage moves to another stage
		/// or item.
		/// </summary>
		private int m_ProcIndex = 0;
		private int m_ProcSubIndex = 0;
		private string m_ProcItem = string.Empty;
		/// <summary>
		/// When true after a stage has been drawn, pd_PrintPage asks for another page but keeps the
		/// same stage and item.
		/// </summary>
		private Boolean m_Break = false;
		private HashtableEx m_ItemPage = null;

		private float m_Bottom = 277F;
		private System.Drawing.Font m_Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
		private System.Drawing.Font m_PlanFont = new System.Drawing.Font("ＭＳ ゴシック", 8F);
		private System.Drawing.Font m_StressFont = new System.Drawing.Font("ＭＳ ゴシック", 8F);
		/// <summary>
		/// The units are millimetres, because pd_PrintPage sets PageUnit to Millimeter before any
		/// drawing.
		/// </summary>
		private PointF m_PagePosition = new PointF(190F, 280F);

		private StringBuilder m_Sb = new StringBuilder();

		/// <summary>
		/// Set by pd_EndPrint and exposed through EndPrint.
		/// </summary>
		private Boolean m_EndPrint = false;

		/// <summary>
		/// True only between the plus page and the minus page of a plan item.
		/// </summary>
		private Boolean m_Minus = false;

		#endregion

		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// fd must not be null, because the constructor reads UseSpanTable from it.
		/// </summary>
		public frmResult(Fd fd, DrawingPanel dp)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			m_Fd = fd;
			m_Dp = dp;
			// Only span-table mode needs a SpanTable. The 4Go output methods are the ones chosen
			// in that mode.
			if (m_Fd.UseSpanTable) m_St = new SpanTable(m_Fd, m_Dp);
			m_Pages= new HashtableEx();
			m_ItemPage= new HashtableEx();
		}

		#region 公開プロパティ

		public string[] AllItems
		{
			set
			{
				m_AllItems = value;
			}
		}

		/// <summary>
		/// Must be set before the form loads, because SetItem and OutputContents loop over it
		/// without a null check.
		/// </summary>
		public string[] Selected
		{
			set
			{
				m_Selected = value;
			}
		}

		/// <summary>
		/// Gives the item sequence for the first render, before any combo choice replaces it.
		/// </summary>
		public string[] OutputItems
		{
			set
			{
				m_OutputItems = value;
			}
		}

		public DataTable DesignLoad
		{
			set
			{
				m_DesignLoad = value;
			}
		}

		public DataTable DeadLoadDetail
		{
			set
			{
				m_DeadLoadDetail = value;
			}
		}

		public DataTable Quake
		{
			set
			{
				m_Quake = value;
			}
		}

		public DataTable Wind
		{
			set
			{
				m_Wind = value;
			}
		}

		public List<Slab> SlabList
		{
			set
			{
				m_SlabList = value;
			}
		}

		public Slab SlabAll
		{
			set
			{
				m_SlabAll = value;
			}
		}

		public List<Footing> FootingList
		{
			set
			{
				m_FootingList = value;
			}
		}

		public List<VentHole> VentHoleList
		{
			set
			{
				m_VentHoleList = value;
			}
		}

		/// <summary>
		/// Each font setter creates a new font of that size. m_Font is used for the entries on the
		/// contents page.
		/// </summary>
		public float FontSize
		{
			set
			{
				m_Font= new System.Drawing.Font("ＭＳ ゴシック", value);
			}
		}

		public float PlanFontSize
		{
			set
			{
				m_PlanFont = new System.Drawing.Font("ＭＳ ゴシック", value);
			}
		}

		public float StressFontSize
		{
			set
			{
				m_StressFont = new System.Drawing.Font("ＭＳ ゴシック", value);
			}
		}

		/// <summary>
		/// Returns whatever text has been collected in m_Sb.
		/// </summary>
		public string Message
		{
			get
			{
				return m_Sb.ToString();
			}
		}

		/// <summary>
		/// Becomes true once the PrintDocument raises EndPrint. The preview control also raises
		/// that event when it renders the document.
		/// </summary>
		public Boolean EndPrint
		{
			get
			{
				return m_EndPrint;
			}
		}

		#endregion

		#region イベント

		/// <summary>
		/// Titles the window, fills the combo and focuses the preview. Any error is shown in a
		/// message box.
		/// </summary>
		private void frmResult_Load(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				Text = Application.ProductName + "：構造計算書出力";
				SetItem();
				prv.Focus();
				Refresh();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// Handlers are attached in finally, after the combo is filled. Filling the combo
				// therefore cannot trigger SelectedIndexChanged, and the handlers are attached
				// even when loading fails.
				AddHandler();
				Cursor = Cursors.Default;
			}
		}

		#region コントロール関連

		/// <summary>
		/// Shows a hint in the status bar only for cboItem. Any other control clears the status
		/// text.
		/// </summary>
		private void Control_MouseEnter(object sender, System.EventArgs e)
		{
			Control ctl = (Control)sender;
			switch (ctl.Name)
			{
				case ("cboItem"):
					sl.Text = "表示したい計算書の項目を選択します。";
					break;
				default:
					sl.Text = string.Empty;
					break;
			}
		}

		private void Control_MouseLeave(object sender, System.EventArgs e)
		{
			sl.Text = string.Empty;
		}

		/// <summary>
		/// Rebuilds m_OutputItems from the combo choice and restarts the preview from the first
		/// page.
		/// </summary>
		private void cboItem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			List<string> lst = new List<string>();
			try
			{
				// Index 0 is the "全て" entry added first by SetItem.
				if (cboItem.SelectedIndex == 0)
				{
					for (int i = 0; i < m_Selected.Length; i++)
					{
						// Keeps every selected item except those whose text contains 一般事項 or
						// 基礎の設計. For example, of three selected items where one contains 一般事項, two
						// are output.
						if (m_Selected[i].IndexOf("一般事項")== -1 && m_Selected[i].IndexOf("基礎の設計")== -1) lst.Add(m_Selected[i]);
					}
					m_OutputItems = lst.ToArray();
				}
				else
				{
					m_OutputItems = new string[] { cboItem.Text};
				}
				// The counters go back to the start so that the regenerated preview begins at the
				// first item.
				m_CurrentPage = 0;
				m_CurrentIndex = 0;
				m_ProcIndex = 0;
				m_ProcItem = string.Empty;
				// Makes the preview control run the PrintDocument again, which calls pd_PrintPage
				// once for each page.
				prv.InvalidatePreview();
				lblDummy.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				lst = null;
			}
		}

		#endregion

		#region メニュー関連

		/// <summary>
		/// Prints through the printer the user picks, using the same page handler as the preview.
		/// </summary>
		private void mnuPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The Sample edition only shows a message and never opens the print dialog.
				if (Fd.Edition == "Sample")
				{
					MessageBox.Show("サンプル版では利用できません。");
					return;
				}
				// Fresh settings make the dialog start from the default printer rather than from
				// the previous choice.
				prd.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
				if (prd.ShowDialog() == DialogResult.OK)
				{
					// Resets the page state, because the preview pass has left the counters at the
					// last page.
					m_CurrentIndex = 0;
					m_CurrentPage = 0;
					m_ProcIndex = 0;
					m_ProcItem = string.Empty;
					// Only the printer name is copied from the dialog to pd.
					pd.PrinterSettings.PrinterName = prd.PrinterSettings.PrinterName;
					pd.Print();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Draws one page per call. It sets e.HasMorePages to true while another page is needed:
		/// either the same stage again (m_Break), the next stage of the item, or the next item. On
		/// the last item it leaves HasMorePages false, which ends the pass.
		/// </summary>
		private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			System.Drawing.Graphics g = null;
			try
			{
				g = e.Graphics;
				// All coordinates in the Output methods and in m_PagePosition are in millimetres
				// from here on.
				g.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
				System.Drawing.SolidBrush sd= new System.Drawing.SolidBrush(System.Drawing.Color.Black);
				System.Drawing.Font fn = new System.Drawing.Font("ＭＳ ゴシック", 9F); 
				// The item text is trimmed for matching and for m_ItemPage, but m_Pages uses the
				// untrimmed text, which matches the keys OutputContents looks up.
				string p = m_OutputItems[m_CurrentIndex].Trim();
				// The branches test in order and most match on a substring, so an item containing
				// two keywords goes to the first matching branch. An item that matches no branch
				// draws nothing and leaves HasMorePages false, so the pass stops there.
				if (p == "表紙")
				{
					OutputCover(g);
					// The cover and contents pages are counted but not numbered. With both
					// selected, the first numbered page shows 3.
					m_CurrentPage++;
					// Entries are added only when the key is absent, so the first page an item was
					// drawn on is kept across stages and passes.
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					// The index advances only while another item follows. On the last item
					// HasMorePages stays false.
					if (m_CurrentIndex < m_OutputItems.Length - 1)
					{
						m_CurrentIndex++;
						e.HasMorePages = true;
					}
				}
				else if (p == "目次")
				{
					OutputContents(g);
					m_CurrentPage++;
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					if (m_CurrentIndex < m_OutputItems.Length - 1)
					{
						m_CurrentIndex++;
						e.HasMorePages = true;
					}
				}
				else if (p.IndexOf("建物概要") != -1)
				{
					OutputOutline(g);
					m_CurrentPage++;
					g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
					if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					if (m_CurrentIndex < m_OutputItems.Length - 1)
					{
						m_CurrentIndex++;
						e.HasMorePages = true;
					}
				}
				else if (p.IndexOf("設計方針") != -1)
				{
					OutputPolicy(g);
					m_CurrentPage++;
					g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
					if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					// While m_Break is set, the same item is drawn again and m_CurrentIndex does
					// not move.
					if (m_Break)
					{
						e.HasMorePages = true;
					}
					else
					{
						if (m_CurrentIndex < m_OutputItems.Length - 1)
						{
							m_CurrentIndex++;
							e.HasMorePages = true;
						}
					}
				}
				else if (p.IndexOf("許容応力度") != -1)
				{
					OutputAllowableStress(g);
					m_CurrentPage++;
					g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
					if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					if (m_CurrentIndex < m_OutputItems.Length - 1)
					{
						m_CurrentIndex++;
						e.HasMorePages = true;
					}
				}
				else if (p.IndexOf("設計荷重") != -1)
				{
					// An empty m_ProcItem marks the first stage of this item. That stage always
					// asks for another page.
					if (m_ProcItem == string.Empty)
					{
						OutputDeadLoad(g);
						m_CurrentPage++;
						g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
						if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
						if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
						e.HasMorePages = true;
					}
					else if (m_ProcItem == "設計荷重")
					{
						OutputDesignLoad(g);
						m_CurrentPage++;
						g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
						if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
						if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
						if (m_CurrentIndex < m_OutputItems.Length - 1)
						{
							m_CurrentIndex++;
							m_ProcIndex = 0;
							m_ProcItem = string.Empty;
							e.HasMorePages = true;
						}
					}
				}
				else if (p.IndexOf("軸力図") != -1 || p.IndexOf("柱・壁配置図") != -1)
				{
					// With a frame structure, the plan is drawn twice, first with plus and then
					// with m_Minus set. m_Minus is set back to false once the minus version has
					// been drawn.
					Boolean plus = !m_Minus;
					OutputPlan(g,plus);
					m_CurrentPage++;
					g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
					if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					if (m_Fd.IsFrameStructure && plus)
					{
						m_Minus = true;
						m_ProcIndex = 0;
						m_ProcItem = string.Empty;
						e.HasMorePages = true;
					}
					else
					{
						m_Minus = false;
						if (m_CurrentIndex < m_OutputItems.Length - 1)
						{
							m_CurrentIndex++;
							m_ProcIndex = 0;
							m_ProcItem = string.Empty;
							e.HasMorePages = true;
						}
					}
				}
				else if (p.IndexOf("地震力・風圧力")!= -1)
				{
					OutputQuakeForce(g);
					m_CurrentPage++;
					g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
					if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					if (m_CurrentIndex < m_OutputItems.Length - 1)
					{
						m_CurrentIndex++;
						m_ProcIndex = 0;
						m_ProcItem = string.Empty;
						e.HasMorePages = true;
					}
				}
				else if (p.IndexOf("基礎伏図") != -1)
				{
					OutputFootingPlan(g,PlanOptionEnum.DrawFootingPlan);
					m_CurrentPage++;
					g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
					if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					if (m_CurrentIndex < m_OutputItems.Length - 1)
					{
						m_CurrentIndex++;
						m_ProcIndex = 0;
						m_ProcItem = string.Empty;
						e.HasMorePages = true;
					}
				}
				else if (p.IndexOf("スラブの検討") != -1)
				{
					// This item has two stages: a list page, then detail pages that repeat while
					// m_Break is set.
					if (m_ProcItem == string.Empty)
					{
						// In span-table mode the list page is counted and numbered but nothing
						// else is drawn on it.
						if(!m_Fd.UseSpanTable) OutputCheckSlabList(g);
						m_CurrentPage++;
						g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
						if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
						if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
						e.HasMorePages = true;
						// The stage moves on only when the list did not ask for a continuation
						// page. Otherwise the list stage runs again.
						if (!m_Break)
						{
							m_ProcIndex = 0;
							m_ProcSubIndex = 0;
							m_ProcItem = "スラブ詳細検定";
						}
					}
					else if (m_ProcItem == "スラブ詳細検定")
					{
						if (!m_Fd.UseSpanTable) OutputCheckSlab(g);
						else OutputCheck4GoSlab(g);
						m_CurrentPage++;
						g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
						if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
						if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
						if (m_Break)
						{
							e.HasMorePages = true;
						}
						else
						{
							if (m_CurrentIndex < m_OutputItems.Length - 1)
							{
								m_CurrentIndex++;
								m_ProcIndex = 0;
								m_ProcSubIndex = 0;
								m_ProcItem = string.Empty;
								e.HasMorePages = true;
							}
						}
					}
				}
				else if (p.IndexOf("ベースの検討") != -1)
				{
					// Repeats on further pages while m_Break is set, then moves to the next item.
					if(!m_Fd.UseSpanTable)OutputCheckBase(g);
					else OutputCheck4GoBase(g);
					m_CurrentPage++;
					g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
					if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
					if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
					if (m_Break)
					{
						e.HasMorePages = true;
					}
					else
					{
						if (m_CurrentIndex < m_OutputItems.Length - 1)
						{
							m_CurrentIndex++;
							m_ProcIndex = 0;
							m_ProcSubIndex = 0;
							m_ProcItem = string.Empty;
							e.HasMorePages = true;
						}
					}
				}
				else if (p.IndexOf("基礎梁の検討") != -1)
				{
					// Runs four stages in order: the footing beam list, the 人通口 list, the beam
					// details and the 人通口 details. Each stage moves to the next only once m_Break
					// is false.
					if (m_ProcItem == string.Empty)
					{
						OutputCheckFootingList(g,"基礎梁");
						m_CurrentPage++;
						g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
						if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
						if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
						e.HasMorePages = true;
						if (!m_Break)
						{
							m_ProcIndex = 0;
							m_ProcSubIndex = 0;
							m_ProcItem = "人通口";
						}
					}
					else if (m_ProcItem == "人通口")
					{
						OutputCheckFootingList(g,"人通口");
						m_CurrentPage++;
						g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
						if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
						if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
						e.HasMorePages = true;
						if (!m_Break)
						{
							m_ProcIndex = 0;
							m_ProcSubIndex = 0;
							m_ProcItem = "基礎梁詳細検定";
						}
					}
					else if (m_ProcItem == "基礎梁詳細検定")
					{
						// Without span tables, the wall structure (壁構造) uses OutputCheckFooting
						// and every other structure uses OutputCheckFootingJiku.
						if (!m_Fd.UseSpanTable)
						{
							if (m_Fd.Structure== "壁構造") OutputCheckFooting(g);
							else OutputCheckFootingJiku(g);
						}
						else
						{
							OutputCheck4GoFooting(g);
						}
						m_CurrentPage++;
						g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
						if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
						if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
						e.HasMorePages = true;
						if (!m_Break)
						{
							m_ProcIndex = 0;
							m_ProcSubIndex = 0;
							m_ProcItem = "人通口詳細検定";
						}
					}
					else if (m_ProcItem == "人通口詳細検定")
					{
						if (!m_Fd.UseSpanTable) OutputCheckVentHole(g);
						else OutputCheck4GoVentHole(g);
						// The last "人通口" stage asks for more while m_Break is true. Once it
						// finishes, m_CurrentIndex advances to the next item.
						m_CurrentPage++;
						g.DrawString(m_CurrentPage.ToString(), fn, sd, m_PagePosition);
						if (!(m_Pages).Contains(m_OutputItems[m_CurrentIndex])) m_Pages.Set(m_OutputItems[m_CurrentIndex], m_CurrentPage);
						if (!(m_ItemPage).ContainsKey(p)) m_ItemPage.Set(p, m_CurrentPage);
						if (m_Break)
						{
							e.HasMorePages = true;
						}
						else
						{
							if (m_CurrentIndex < m_OutputItems.Length - 1)
							{
								m_CurrentIndex++;
								m_ProcIndex = 0;
								m_ProcSubIndex = 0;
								m_ProcItem = string.Empty;
								e.HasMorePages = true;
							}
						}
					}
				}
				// Gives the preview one row for each page produced so far plus one. After three
				// pages it shows four rows.
				prv.Rows = m_CurrentPage + 1;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				if (g != null) g.Dispose();
			}
		}

		/// <summary>
		/// Fires at the end of both a print run and a preview render.
		/// </summary>
		private void pd_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			m_EndPrint = true;
		}

		private void mnuClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void mnuManual_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Looks for the manual in the folder the program started from and opens it with
				// the shell's default handler. A missing file shows its path in a message.
				string f = Application.StartupPath + @"\マニュアル.pdf";
				if (File.Exists(f)) System.Diagnostics.Process.Start(f);
				else MessageBox.Show(f + "\nが見つかりません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void mnuVersion_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal, and the form is disposed after it closes.
			frmVersion p = new frmVersion();
			p.ShowDialog();
			p.Dispose();
		}

		#endregion
		#endregion

		#region プライベートメソッド

		/// <summary>
		/// Attaches every runtime handler. It is called once from Load, so calling it again would
		/// make each event fire its handler twice.
		/// </summary>
		private void AddHandler()
		{
			cboItem.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			cboItem.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			cboItem.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
			mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
			mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
			mnuManual.Click += new System.EventHandler(this.mnuManual_Click);
			mnuVersion.Click += new System.EventHandler(this.mnuVersion_Click);
			prv.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.prv_MouseWheel);
			pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);
			pd.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.pd_EndPrint);
		}

		/// <summary>
		/// The combo always starts with "全て" at index 0, followed by the selected items in order.
		/// cboItem_SelectedIndexChanged relies on that position.
		/// </summary>
		private void SetItem()
		{
			cboItem.Items.Clear();
			cboItem.Items.Add("全て");
			for (int i = 0; i < m_Selected.Length; i++)
			{
				cboItem.Items.Add(m_Selected[i]);
			}
		}

		#region コントロールイベント
		private void prv_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		#endregion

		#region 出力メソッド

		/// <summary>
		/// Draws the title in 12-point type and the project details in 9-point type, centred on x =
		/// 105 mm.
		/// </summary>
		private void OutputCover(Graphics g)
		{
			System.Drawing.SolidBrush sd = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

			string txt = m_Fd.Title;
			System.Drawing.Font fn = new System.Drawing.Font("ＭＳ ゴシック", 12F);
			SizeF sf = g.MeasureString(txt, fn);
			// The left edge is 105 minus half the measured width. A text 60 mm wide starts at x =
			// 75.
			g.DrawString(txt, fn, sd, new PointF(105F - sf.Width / 2, 80F));

			txt = "物件名：" + m_Fd.JobTitle;
			fn = new System.Drawing.Font("ＭＳ ゴシック", 9F);
			sf = g.MeasureString(txt, fn);
			g.DrawString(txt, fn, sd, new PointF(105F - sf.Width / 2, 200F));

			txt = "建設場所：" + m_Fd.BuildAddress;
			// These lines reuse the width of the 物件名 line, so they all start at its left edge
			// rather than being centred one by one.
			g.DrawString(txt, fn, sd, new PointF(105F - sf.Width / 2, 208F));
			txt = "建設主：" + m_Fd.Client;
			g.DrawString(txt, fn, sd, new PointF(105F - sf.Width / 2, 216F));
			txt = "設計者：" + m_Fd.Staff + " " + m_Fd.Architect;
			g.DrawString(txt, fn, sd, new PointF(105F - sf.Width / 2, 224F));
			txt = "日  付：" + DateTime.Today.ToString("yyyy年MM月dd日");
			g.DrawString(txt, fn, sd, new PointF(105F - sf.Width / 2, 232F));

			txt = "使用プログラム：Footing Designer ver." + Application.ProductVersion;
			// The program name and version are placed at a fixed x of 100 mm near the bottom of
			// the page.
			g.DrawString(txt, fn, sd, new PointF(100F, 270F));
		}

		/// <summary>
		/// Lists every selected item except the cover and the contents, one row 6 mm below the
		/// last, starting under the 目次 heading at 10 mm.
		/// </summary>
		private void OutputContents(Graphics g)
		{
			float l = 20F;
			float t = 10F;
			float h = 6F;
			System.Drawing.SolidBrush sd = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

			string txt = "目次";
			System.Drawing.Font fn= new System.Drawing.Font("ＭＳ ゴシック", 9F);
			g.DrawString(txt, fn, sd, new PointF(l, t));

			// m_Selected is used here rather than m_OutputItems, so the contents list every
			// selected item even when the combo limits the output.
			for (int i = 0; i < m_Selected.Length; i++)
			{
				if (m_Selected[i].IndexOf("表紙") == -1 && m_Selected[i].IndexOf("目次")== -1)
				{
					t += h;
					txt = m_Selected[i];
					g.DrawString(txt, m_Font, sd, new PointF(l + 10F, t));
					
					// A page number is shown only when m_Pages already holds that item, meaning
					// some pass on this form has drawn it.
					if(m_Pages.Contains(m_Selected[i]))
					{
						txt = m_Pages[m_Selected[i]].ToString();
						SizeF sf = g.MeasureString(txt, m_Font);
						// The number is right-aligned to x = l + 140 = 160 mm by subtracting its
						// measured width.
						g.DrawString(txt, m_Font, sd, new PointF(l + 140F - sf.Width, t));
					}
				}
			}
		}

		#endregion

		#endregion
	}
}
