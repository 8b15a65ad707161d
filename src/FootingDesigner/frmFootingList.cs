/*
 * Builds an editable list of the footings in a drawing and the vent holes that lie on them, so the
 * user can assign a code to each. On load, CreateTable wraps every line on the LineFooting layer
 * in a Footing and every VentHole point on that line in a VentHole. It sorts both lists and writes
 * them into m_Table, giving each group of identical items one shared F_Number. ShowTable binds a
 * sorted view of m_Table to the grid, and only then does AddHandler attach the event handlers.
 * While the form is open, selecting a row highlights the matching object on m_Dp, and OK checks
 * that every row has a code before clearing m_Cancel. After the form closes, the caller reads
 * Cancel and Table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

using SYRALIO;
using C1.Win.C1FlexGrid;

namespace FootingDesigner
{
	/// <summary>
	/// frmFootingList の概要の説明です。
	/// </summary>
	public class frmFootingList : System.Windows.Forms.Form
	{
		#region　デザイナ管理コード
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Context menu attached to the grid; its single item, ctmPaste, copies a code to every row
		/// in the same group.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip ctm;
		private System.Windows.Forms.ToolStripMenuItem ctmPaste;
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Grid bound to a DataView over m_Table in ShowTable; grid column c shows table column
		/// c-1, because column 0 is the row header.
		/// </summary>
		private SYRALIO.C1FlexGridEx fg;

		//////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 基礎出力
		/// </summary>
		private Fd m_Fd = null;
		/// <summary>
		/// 作図中の図面版
		/// </summary>
		private SYRALIO.DrawingPanel m_Dp = null;
		/// <summary>
		/// Tableに登録
		/// </summary>
		private DataTable m_Table = null;
		/// <summary>
		/// Cancel情報ｆ
		/// </summary>
		private bool m_Cancel = true;
		//////////////////////////////////////////////////////////////////////
		public frmFootingList(Fd fd, SYRALIO.DrawingPanel dp)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Both references are kept for the form's lifetime: m_Fd is passed into every Footing
			// and VentHole, and m_Dp is read to build the list and to highlight the selected row.
			m_Fd = fd;
			m_Dp = dp;
		}

		/// <summary>
		/// Holds the rows and any codes the user edited; it is null until Load has run CreateTable.
		/// </summary>
		public DataTable Table
		{
			get{ return m_Table;}
		}

		/// <summary>
		/// Starts true and becomes false only when OK is pressed and Check passes, so closing by
		/// Cancel, Esc or the window button all report a cancel.
		/// </summary>
		public bool Cancel
		{
			get{ return m_Cancel;}
		}
		/// <summary>
		/// 使用しているリソースに後始末をします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; m_Table and m_Dp are not disposed by
			// this form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFootingList));
			this.ctm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctmPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.fg = new SYRALIO.C1FlexGridEx();
			this.ctm.SuspendLayout();
			this.sts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// ctm
			// 
			this.ctm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmPaste});
			this.ctm.Name = "ctm";
			this.ctm.Size = new System.Drawing.Size(195, 26);
			// 
			// ctmPaste
			// 
			this.ctmPaste.AutoToolTip = true;
			this.ctmPaste.Name = "ctmPaste";
			this.ctmPaste.Size = new System.Drawing.Size(194, 22);
			this.ctmPaste.Text = "同一基礎に符号ｺﾋﾟｰ(&P)";
			this.ctmPaste.ToolTipText = "同一形状の基礎に名称をｺﾋﾟｰします。";
			// 
			// sts
			// 
			this.sts.BackColor = System.Drawing.Color.OldLace;
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 339);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(584, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 4;
			// 
			// sl
			// 
			this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.ForeColor = System.Drawing.Color.Chocolate;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(161, 12);
			this.lblPrompt.TabIndex = 3;
			this.lblPrompt.Text = "基礎符号を編集して下さい。";
			this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.Color.Chocolate;
			this.btnCancel.Location = new System.Drawing.Point(505, 305);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.ForeColor = System.Drawing.Color.Chocolate;
			this.btnOk.Location = new System.Drawing.Point(430, 305);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(70, 25);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// fg
			// 
			this.fg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fg.BackColor = System.Drawing.Color.FloralWhite;
			this.fg.ColumnInfo = "10,1,0,0,0,-1,Columns:";
			this.fg.ContextMenuStrip = this.ctm;
			this.fg.Location = new System.Drawing.Point(5, 30);
			this.fg.Name = "fg";
			this.fg.Size = new System.Drawing.Size(575, 265);
			this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
			this.fg.TabIndex = 0;
			// 
			// frmFootingList
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.OldLace;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(584, 361);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.Color.Chocolate;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmFootingList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFootingList_FormClosing);
			this.Load += new System.EventHandler(this.frmFootingList_Load);
			this.ctm.ResumeLayout(false);
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#endregion

		/// <summary>
		///  ユーザーコントロールがロードされた時	
		/// </summary>
		private void frmFootingList_Load(object sender, System.EventArgs e)
		{
			// A failure in CreateTable or ShowTable comes back as an ApplicationException tagged
			// with the method name, and is shown as a warning here rather than closing the form.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + "：基礎ﾘｽﾄ";
				CreateTable();
				ShowTable();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			finally
			{
				// Handlers are attached only after the grid is bound and styled, so binding does
				// not fire fg_RowColChange and select objects on the panel. Because this runs in
				// finally, they are attached even when loading failed.
				AddHandler();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// FormClosing
		/// </summary>
		private void frmFootingList_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Removes the highlight that fg_RowColChange left on the drawing, so the panel does
			// not keep a selection after the list closes.
			m_Dp.ClearSelectedObject();
			m_Dp.Refresh();
		}
		//============================================
		// 状態ﾊﾞｰの設定。各ｺﾝﾄﾛｰﾙの説明(MouseEnter,MouseLeave共通)
		//============================================
		private void Control_MouseEnter(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Control c = (System.Windows.Forms.Control)sender;
			// Dispatches on the control's Name, so renaming a button in the designer silently
			// stops its hint; any other name leaves the status text unchanged.
			switch(c.Name)
			{
				case "btnOk":
					this.sl.Text="入力した符号を保存してﾒﾆｭｰを閉じます。";
					break;
				case "btnCancel":
					this.sl.Text="ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
					break;
			}
		}

		private void Control_MouseLeave(object sender, System.EventArgs e)
		{
			// Shared by the buttons; clears whatever hint Control_MouseEnter set.
			this.sl.Text=string.Empty;
		}

		private void ctmPaste_Click(object sender, System.EventArgs e)
		{
			// Row 0 is the fixed header row, so a current row below 1 means there is no data row
			// to copy from.
			if(this.fg.Row<1){return;}
			int r=this.fg.Row;
			// The indexer reads through the sorted DataView, so r must be the grid row, not an
			// index into m_Table.Rows.
			string vsCode=this.fg[r,"F_Code"].ToString();
			string vsNumber=this.fg[r,"F_Number"].ToString();
			// An empty code is not copied, so this menu item can never blank out the codes of a
			// group.
			if(vsCode != string.Empty)
			{
				// F_Number is always a three-digit string such as "004", so quoting it makes an
				// exact string match on the group number that CreateTable assigned to identical
				// footings or vent holes.
				string vsFilter="F_Number = '" + vsNumber + "'" ;
				DataRow[] vRow=this.m_Table.Select(vsFilter,String.Empty,DataViewRowState.CurrentRows);
				for(int i=0;i<vRow.Length;i++)
				{
					// Writing to the DataRow updates the bound grid, which shows the new code on
					// every row in the group, including the source row.
					vRow[i]["F_Code"]=vsCode;
				}	
			}
		}
		/// <summary>
		/// OKボタン。
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Check marks each row with an empty code with a column error, and the grid shows it
			// because ShowErrors is on; the form stays open so the user can fill the codes in.
			if(Check()==false)
			{
				MessageBox.Show("設定に不備があります。",Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			else
			{
				// Cleared before Close so the caller sees the accepted state once the form has
				// closed.
				m_Cancel=false;
				this.Close();
			}
		}
		/// <summary>
		/// Cancelボタン。
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// btnCancel also has DialogResult.Cancel and is the form's CancelButton, so m_Cancel
			// stays at its initial true.
			this.Close();
		}
		/// <summary>
		/// fg.MouseMove。
		/// </summary>
		private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// MouseCol is the grid column under the pointer, where column 4 is the editable code
			// column; header, hidden and out-of-range columns fall to default and clear the text.
			switch(this.fg.MouseCol)
			{
				case 3:
					this.sl.Text="基礎種別";
					break;
				case 4:
					this.sl.Text="基礎符号(ex. FG1)を入力します。";
					break;
				case 5:
					this.sl.Text="基礎位置";
					break;
		
				case 6:
					this.sl.Text="立上り幅(mm)";
					break;
				case 7:
					this.sl.Text="底盤幅(mm)";
					break;
				case 8:
					this.sl.Text="基礎梁下端幅(mm)";
					break;
				case 9:
					this.sl.Text="ﾊﾝﾁ幅(mm)";
					break;

				case 10:
					this.sl.Text="立上り高(mm)";
					break;
				case 11:
					this.sl.Text="根入れ深さ(mm)";
					break;
				case 12:
					this.sl.Text="ﾊﾝﾁ高(mm)";
					break;
				case 13:
					this.sl.Text="底盤厚(mm)";
					break;
				case 14:
					this.sl.Text="ｽﾗﾌﾞ段差(mm)";
					break;
				case 15:
					this.sl.Text="埋め戻し内外差(mm)";
					break;

				case 16:
					this.sl.Text="ﾀﾞﾌﾞﾙ配筋か否か";
					break;
				case 17:
					this.sl.Text="片持ちか否か";
					break;

				case 18:
					this.sl.Text="上端筋";
					break;
				case 19:
					this.sl.Text="下端筋";
					break;
				case 20:
					this.sl.Text="ｽﾀｰﾗｯﾌﾟ";
					break;

				case 21:
					this.sl.Text="ﾍﾞｰｽ筋";
					break;
				case 22:
					this.sl.Text="腹筋";
					break;
				case 23:
					this.sl.Text="配力筋(ﾍﾞｰｽ補助筋)";
					break;
				default:
					this.sl.Text=String.Empty;
					break;	
			}
		}

		private void fg_MouseLeave(object sender, System.EventArgs e)
		{
			// Clears the column hint when the pointer leaves the grid, so a stale hint does not
			// stay in the status bar.
			this.sl.Text=string.Empty;
		}

		private void fg_RowColChange(object sender, System.EventArgs e)
		{
			try
			{
				// Ignores moves to the header row, which would otherwise read column titles as a
				// name.
				if(this.fg.Row<1){return;}
				// Clears first so only the object for the current row stays selected, not every
				// row visited.
				m_Dp.ClearSelectedObject();
				string[] vLayer = {LayerEnum.LineFooting.ToString()};
				string[] vLayer2={LayerEnum.VentHole.ToString()};

				int r=this.fg.Row;
				// F_Name is in the hidden grid column 1 but can still be read by name; it links
				// the row back to its object on the panel.
				string vsName=this.fg[r,"F_Name"].ToString();
				LineObject vLine = null;
				// Footing lines are searched first; only the first match is used when several
				// lines share the name.
				Lines vLines=m_Dp.Lines.SearchByName(vLayer,vsName);
				if(vLines.Count>0){vLine=vLines[0];}
				if(vLine != null)
				{
					m_Dp.SelectedLines.Add(vLine);
					m_Dp.Refresh();
				}
				else
				{
					// No line matched, so the row is treated as a vent hole point; if neither is
					// found, nothing is selected and the panel is not refreshed.
					PointObject vPoint=m_Dp.Points.SearchByName(vLayer2,vsName);
					if(vPoint != null)
					{
						m_Dp.SelectedPoints.Add(vPoint);
						m_Dp.Refresh();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void AddHandler()
		{
			this.btnOk.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.btnOk.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.ctmPaste.Click+= new System.EventHandler(this.ctmPaste_Click);
			this.btnOk.Click+= new System.EventHandler(this.btnOk_Click);
			this.btnCancel.Click+= new System.EventHandler(this.btnCancel_Click);
			this.fg.MouseMove+= new System.Windows.Forms.MouseEventHandler(this.fg_MouseMove);
			this.fg.MouseLeave+= new System.EventHandler(this.fg_MouseLeave);
			this.fg.RowColChange+=new System.EventHandler(this.fg_RowColChange);
		}

		/// <summary>
		/// Table
		/// </summary>
		private void CreateTable()
		{
			// Each column object is assigned to dc and then handed to m_Table, so only the last
			// one is still referenced when finally runs.
			DataColumn dc=null;
			List<Footing> vFoot=new List<Footing>();
			List<VentHole> vVent=new List<VentHole>();
			try
			{
				m_Table=new DataTable();
				// Twenty-five columns are added in a fixed order; ShowTable addresses them by grid
				// index (table index + 1), so adding or reordering columns here shifts every index
				// there and in fg_MouseMove.
				dc=new DataColumn("F_Name",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_Type",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_Shape",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_Code",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_Location",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_bw",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_B",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_B1",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_B2",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_h1",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_h2",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_h3",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_t",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_Dh",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_DeltaS",typeof(System.String));
				m_Table.Columns.Add(dc);
				// Only F_IsDouble and F_IsCanti are Boolean; every other value is stored as text,
				// including the measurements.
				dc=new DataColumn("F_IsDouble",typeof(System.Boolean));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_IsCanti",typeof(System.Boolean));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_UpperMainBar",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_LowerMainBar",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_Stirrup",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_BaseBar",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_MidBar",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_TransmitBar",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_Number",typeof(System.String));
				m_Table.Columns.Add(dc);
				dc=new DataColumn("F_Order",typeof(System.String));
				m_Table.Columns.Add(dc);
				// Vent holes are looked for only on the VentHole layer and only on lines already
				// accepted as footings.
				string[] vLayer={LayerEnum.VentHole.ToString()};
				for(int i=0;i<m_Dp.Lines.Count;i++)
				{
					if(m_Dp.Lines[i].Layer==LayerEnum.LineFooting.ToString())
					{
						LineObject vLine=m_Dp.Lines[i];
						Footing vFooting=new Footing(m_Fd,m_Dp,vLine);
						vFoot.Add(vFooting);
						
						// Every VentHole keeps a reference to the footing it lies on; its type,
						// IsDouble and IsCanti later come from that footing.
						Points vPoints=m_Dp.Points.SearchOnLine(vLayer,vLine,false);
						for (int k=0;k<vPoints.Count;k++)
						{
							PointObject vPoint=vPoints[k];
							VentHole vVentH=new VentHole(m_Fd,m_Dp,vPoint,vFooting);
							vVent.Add(vVentH);
						}
						
					}
				}
				//-----------------------------------
				FootingSortComparer vComP=new FootingSortComparer();
				// With CompareShape set, the comparer also takes shape into account, which decides
				// which footing in a group is met first and so leads that group.
				vComP.CompareShape=true;
				vFoot.Sort(vComP);//Sort
				//-----------------------------------
				VentHoleSortComparer vComV=new VentHoleSortComparer();
				vVent.Sort(vComV);//Sort
				//-----------------------------------
				int vCount=0;
				for (int i=0;i<vFoot.Count;i++)
				{
					Footing vFooting=vFoot[i];
					// Done is set on every row written, so a footing already placed in an earlier
					// group is skipped here and cannot open a second group.
					if(vFooting.Done==false)
					{
						vCount++;

						DataRow vRow=m_Table.NewRow();
						vRow["F_Name"]=vFooting.Name;
						vRow["F_Type"]=vFooting.Type;
						vRow["F_Shape"]=Footing.GetShape(vFooting.Type,vFooting.Shape);
						// An empty code leaves F_Code as DBNull, which Check later treats as
						// missing because its ToString() is empty.
						if(vFooting.Code != String.Empty){vRow["F_Code"]=vFooting.Code;}
						vRow["F_Location"]=vFooting.LocationAndRange;
						vRow["F_bw"]=vFooting.b.ToString();
						// The "べた基礎" type fills B1, B2, h3 and dh, and every other type fills B,
						// DeltaS and BaseBar instead; the unused columns stay DBNull and ShowTable
						// hides them.
						if(vFooting.Type=="べた基礎")
						{
							vRow["F_B1"]=vFooting.B1.ToString();
							vRow["F_B2"]=vFooting.B2.ToString();
							vRow["F_h3"]=vFooting.h3.ToString();
							vRow["F_Dh"]=vFooting.dh.ToString();
						}
						else
						{
							vRow["F_B"]=vFooting.B.ToString();
							vRow["F_DeltaS"]=vFooting.DeltaS.ToString();
							vRow["F_BaseBar"]=vFooting.BaseBar;
						}
						vRow["F_h1"]=vFooting.h1.ToString();
						vRow["F_h2"]=vFooting.h2.ToString();
						vRow["F_t"]=vFooting.t.ToString();
						vRow["F_IsDouble"]=vFooting.IsDouble;
						vRow["F_IsCanti"]=vFooting.IsCanti;
						vRow["F_UpperMainBar"]=vFooting.UpperMainBar;
						vRow["F_LowerMainBar"]=vFooting.LowerMainBar;
						vRow["F_Stirrup"]=vFooting.Stirrup;
						vRow["F_MidBar"]=vFooting.MidBar;
						vRow["F_TransmitBar"]=vFooting.TransmitBar;
						// Example: sorted footings A, B, C where C IsSame as A give A
						// "001"/"1000", C "001"/"1002" and B "002"/"1001", and sorting by F_Number
						// then F_Order shows A, C, B.
						vRow["F_Number"]=vCount.ToString("000");
						// The leading "1" keeps footing rows ahead of vent hole rows, which use
						// "2" when F_Order values are compared as text.
						vRow["F_Order"]="1"+i.ToString("000");
						m_Table.Rows.Add(vRow);
						vFooting.Done=true;

						// Only later items are scanned, and each is compared against the group's
						// first footing, so membership depends on IsSame with that first footing.
						for (int k=i+1;k<vFoot.Count;k++)
						{
							if(vFoot[k].IsSame(vFooting)==true)
							{
								Footing vFoot2=vFoot[k];
								vRow=m_Table.NewRow();
								vRow["F_Name"]=vFoot2.Name;
								vRow["F_Type"]=vFoot2.Type;
								vRow["F_Shape"]=Footing.GetShape(vFoot2.Type,vFoot2.Shape);
								if(vFoot2.Code != String.Empty){vRow["F_Code"]=vFoot2.Code;}
								vRow["F_Location"]=vFoot2.LocationAndRange;
								vRow["F_bw"]=vFoot2.b.ToString();
								if(vFoot2.Type=="べた基礎")
								{
									vRow["F_B1"]=vFoot2.B1.ToString();
									vRow["F_B2"]=vFoot2.B2.ToString();
									vRow["F_h3"]=vFoot2.h3.ToString();
									vRow["F_Dh"]=vFoot2.dh.ToString();
								}
								else
								{
									vRow["F_B"]=vFoot2.B.ToString();
									vRow["F_DeltaS"]=vFoot2.DeltaS.ToString();
									vRow["F_BaseBar"]=vFoot2.BaseBar;
								}
								vRow["F_h1"]=vFoot2.h1.ToString();
								vRow["F_h2"]=vFoot2.h2.ToString();
								vRow["F_t"]=vFoot2.t.ToString();
								vRow["F_IsDouble"]=vFoot2.IsDouble;
								vRow["F_IsCanti"]=vFoot2.IsCanti;
								vRow["F_UpperMainBar"]=vFoot2.UpperMainBar;
								vRow["F_LowerMainBar"]=vFoot2.LowerMainBar;
								vRow["F_Stirrup"]=vFoot2.Stirrup;
								vRow["F_MidBar"]=vFoot2.MidBar;
								vRow["F_TransmitBar"]=vFoot2.TransmitBar;
								vRow["F_Number"]=vCount.ToString("000");
								vRow["F_Order"]="1" + k.ToString("000");
								m_Table.Rows.Add(vRow);
								vFoot2.Done=true;
							}
						}//for k
					}//if
				}//for i

				// Vent holes are grouped the same way as footings, but with their own Done flags
				// and the "2" order prefix.
				for (int i=0;i<vVent.Count;i++)
				{
					VentHole vVentH=vVent[i];
					if(vVentH.Done==false)
					{
						vCount++;

						DataRow vRow=m_Table.NewRow();
						vRow["F_Name"]=vVentH.Name;
						// The type column is fixed to "人通口" for vent holes, while the shape still
						// comes from the parent footing's type through FootingType.
						vRow["F_Type"]="人通口";
						vRow["F_Shape"]=Footing.GetShape(vVentH.FootingType,vVentH.Shape);
						if(vVentH.Code != String.Empty){vRow["F_Code"]=vVentH.Code;}
						vRow["F_Location"]=vVentH.Location;
						vRow["F_bw"]=vVentH.b.ToString();
						// The branch depends on the parent footing's type, since a vent hole has
						// no type of its own.
						if(vVentH.Footing.Type=="べた基礎")
						{
							vRow["F_B1"]=vVentH.B1.ToString();
							vRow["F_B2"]=vVentH.B2.ToString();
							vRow["F_h3"]=vVentH.h3.ToString();
							vRow["F_Dh"]=vVentH.dh.ToString();
						}
						else
						{
							vRow["F_B"]=vVentH.B.ToString();
							vRow["F_DeltaS"]=vVentH.DeltaS.ToString();
							vRow["F_BaseBar"]=vVentH.BaseBar;
						}
						vRow["F_h1"]=vVentH.h1.ToString();
						vRow["F_h2"]=vVentH.h2.ToString();
						vRow["F_t"]=vVentH.t.ToString();
						vRow["F_IsDouble"]=vVentH.Footing.IsDouble;
						vRow["F_IsCanti"]=vVentH.Footing.IsCanti;
						vRow["F_UpperMainBar"]=vVentH.UpperMainBar;
						vRow["F_LowerMainBar"]=vVentH.LowerMainBar;
						vRow["F_Stirrup"]=vVentH.Stirrup;
						// Vent holes never carry a mid bar, so this column is set to an empty
						// string rather than left DBNull.
						vRow["F_MidBar"]="";
						vRow["F_TransmitBar"]=vVentH.TransmitBar;
						vRow["F_Number"]=vCount.ToString("000");
						vRow["F_Order"]="2"+i.ToString("000");
						m_Table.Rows.Add(vRow);
						vVentH.Done=true;

						for (int k=i+1;k<vVent.Count;k++)
						{
							if(vVent[k].IsSame(vVentH)==true)
							{
								VentHole vVentH2=vVent[k];
								vRow=m_Table.NewRow();
								vRow["F_Name"]=vVentH2.Name;
								vRow["F_Type"]="人通口";
								vRow["F_Shape"]=Footing.GetShape(vVentH2.FootingType,vVentH2.Shape);
								if(vVentH2.Code != String.Empty){vRow["F_Code"]=vVentH2.Code;}
								vRow["F_Location"]=vVentH2.Location;
								vRow["F_bw"]=vVentH2.Footing.b.ToString();
								if(vVentH2.Footing.Type=="べた基礎")
								{
									vRow["F_B1"]=vVentH2.B1.ToString();
									vRow["F_B2"]=vVentH2.B2.ToString();
									vRow["F_h3"]=vVentH2.h3.ToString();
									vRow["F_Dh"]=vVentH2.dh.ToString();
								}
								else
								{
									vRow["F_B"]=vVentH2.B.ToString();
									vRow["F_DeltaS"]=vVentH2.DeltaS.ToString();
									vRow["F_BaseBar"]=vVentH2.BaseBar;
								}
								vRow["F_h1"]=vVentH2.h1.ToString();
								vRow["F_h2"]=vVentH2.h2.ToString();
								vRow["F_t"]=vVentH2.t.ToString();
								vRow["F_IsDouble"]=vVentH2.Footing.IsDouble;
								vRow["F_IsCanti"]=vVentH2.Footing.IsCanti;
								vRow["F_UpperMainBar"]=vVentH2.UpperMainBar;
								vRow["F_LowerMainBar"]=vVentH2.LowerMainBar;
								vRow["F_Stirrup"]=vVentH2.Stirrup;
								vRow["F_MidBar"]="";
								vRow["F_TransmitBar"]=vVentH2.TransmitBar;
								vRow["F_Number"]=vCount.ToString("000");
								vRow["F_Order"]="2" + k.ToString("000");
								m_Table.Rows.Add(vRow);
								vVentH2.Done=true;
							}
						}//for k
					}//if
				}//for i
			}
			catch(Exception ex)
			{
				// The inner message is kept and the method name is added, so the dialog in
				// frmFootingList_Load shows where the failure happened.
				throw new ApplicationException(ex.Message + "(" +  this.Name + ".CreateTable)");
			}
			finally
			{
				if(dc != null){dc.Dispose();}
				vFoot=null;
				vVent=null;
			}
		}

		/// <summary>
		/// Show
		/// </summary>
		private void ShowTable()
		{
			try
			{
				// Drawing is paused while columns and styles are set; the finally block turns it
				// back on even when something throws.
				this.fg.Redraw=false;

				string vsFilter=string.Empty;
				// Sorting by F_Number and then F_Order keeps each group of identical items
				// together, with the group's first item on top; both are compared as text.
				string vsSort="F_Number, F_Order";
				DataView vDataView=new DataView(m_Table,vsFilter,vsSort,DataViewRowState.CurrentRows);

                // The grid edits m_Table through this view, so codes typed by the user end up in
                // the DataTable that Table returns.
                this.fg.DataSource = vDataView;
				this.fg.ShowCursor=true;
				this.fg.ShowErrors=true;
				this.fg.HighLight=HighLightEnum.WithFocus;
				this.fg.AllowAddNew=false;
				this.fg.AllowEditing=true;
				this.fg.AllowDelete=false;
				this.fg.AllowSorting=AllowSortingEnum.None;

				this.fg[0,1]="Name";
				this.fg[0,2]="種別";
				this.fg[0,3]="形状";
				this.fg[0,4]="符号";
				this.fg[0,5]="配置";
				this.fg[0,6]="b";
				this.fg[0,7]="B";
				this.fg[0,8]="B1";
				this.fg[0,9]="B2";
				this.fg[0,10]="h1";
				this.fg[0,11]="h2";
				this.fg[0,12]="h3";
				this.fg[0,13]="t";
				this.fg[0,14]="dh";
				this.fg[0,15]="ΔS";
				this.fg[0,16]="ﾀﾞﾌﾞﾙ";
				this.fg[0,17]="片持";
				this.fg[0,18]="上端筋";
				this.fg[0,19]="下端筋";
				this.fg[0,20]="STP";
				this.fg[0,21]="ﾍﾞｰｽ筋";
				this.fg[0,22]="腹筋";
				this.fg[0,23]="配力筋";
				this.fg[0,24]="分類番号";
				this.fg[0,25]="表示順";
		
				//-----------------------------------------
				for (int c=1;c<this.fg.Cols.Count;c++)
				{
					// Column 4 (F_Code) is the only one the user can edit; all other columns are
					// read-only.
					if(c != 4){this.fg.Cols[c].AllowEditing=false;}
					this.fg.Cols[c].TextAlignFixed=TextAlignEnum.CenterCenter;
					this.fg.Cols[c].TextAlign=TextAlignEnum.LeftCenter;
				}

				this.fg.Cols[6].TextAlign= TextAlignEnum.RightCenter;		//b
				this.fg.Cols[7].TextAlign= TextAlignEnum.RightCenter;		//B
				this.fg.Cols[8].TextAlign= TextAlignEnum.RightCenter;		//B1
				this.fg.Cols[9].TextAlign= TextAlignEnum.RightCenter;		//B2
				
				this.fg.Cols[10].TextAlign= TextAlignEnum.RightCenter;		//h1
				this.fg.Cols[11].TextAlign= TextAlignEnum.RightCenter;		//h2
				this.fg.Cols[12].TextAlign= TextAlignEnum.RightCenter;		//h3
				this.fg.Cols[13].TextAlign= TextAlignEnum.RightCenter;		//t
				this.fg.Cols[14].TextAlign= TextAlignEnum.RightCenter;		//dh

				this.fg.Cols[15].TextAlign= TextAlignEnum.RightCenter;		//ΔS

				this.fg.Cols[16].TextAlign= TextAlignEnum.CenterCenter;		//ﾀﾞﾌﾞﾙ
				this.fg.Cols[17].TextAlign= TextAlignEnum.CenterCenter;		//片持

				//-----------------------------------------
				this.fg.Cols[0].Width=20;;
				this.fg.Cols[1].Visible=false;
				this.fg.Cols[2].Width=60;
				this.fg.Cols[3].Width=100;
				this.fg.Cols[4].Width=60;
				this.fg.Cols[5].Width=120;

				this.fg.Cols[6].Width=50;
                // Column visibility follows the static Footing.FootingType for the whole list, not
                // each row's own type.
                if (Footing.FootingType=="べた基礎")
                {
                    this.fg.Cols[7].Visible = false;//B
                    this.fg.Cols[15].Visible = false;//ΔS
                    this.fg.Cols[21].Visible = false;//ベース筋

                    this.fg.Cols[8].Width = 50;//B1
                    this.fg.Cols[9].Width = 50;//B2
                    this.fg.Cols[12].Width = 50;//h3
                    this.fg.Cols[14].Width = 50;//dh
                }
                else
                {
                    this.fg.Cols[8].Visible = false;//B1
                    this.fg.Cols[9].Visible = false;//B2
                    this.fg.Cols[12].Visible = false;//h3
                    this.fg.Cols[14].Visible = false;//dh

                    this.fg.Cols[7].Width = 50;//B
                    this.fg.Cols[15].Width = 50;//ΔS
                    this.fg.Cols[21].Width = 100;//ベース筋
                }
				this.fg.Cols[10].Width=50;
				this.fg.Cols[11].Width=50;
				this.fg.Cols[13].Width=50;
				this.fg.Cols[16].Width=50;
				this.fg.Cols[17].Width=50;

				this.fg.Cols[18].Width=100;
				this.fg.Cols[19].Width=100;
				this.fg.Cols[20].Width=100;

				this.fg.Cols[22].Width=100;
				this.fg.Cols[23].Width=100;
				//-----------------------------------------
				this.fg.Cols[24].Visible=false;
				this.fg.Cols[25].Visible=false;

				this.fg.Rows.MinSize=19;
			
				//-----------------------------------------
				//色
				//-----------------------------------------
				this.fg.Styles.Add("Even");
				this.fg.Styles["Even"].BackColor=Color.White;
				this.fg.Styles.Add("Odd");
				this.fg.Styles["Odd"].BackColor=Color.LightYellow;
				// Rows are coloured by group parity, so every row in a group shares one colour:
				// group "001" is LightYellow and "002" is White.
				for (int r=1; r < this.fg.Rows.Count; r++)
				{
					// Convert.ToInt32 reads the zero-padded text, so "003" becomes 3.
					int vNo=Convert.ToInt32(this.fg[r,"F_Number"].ToString());
					if(vNo % 2==0)
						this.fg.Rows[r].Style = this.fg.Styles["Even"];
					else
						this.fg.Rows[r].Style = this.fg.Styles["Odd"];
				}
				//-----------------------------------------
				this.fg.Styles.Add("NG");
				this.fg.Styles["NG"].ForeColor= Color.Red;
				// Runs after the parity pass, so a flagged row takes the red NG style in place of
				// its group background.
				for (int i=1; i < this.fg.Rows.Count; i++)
				{
					string vType=this.fg[i,"F_Type"].ToString();
					string vU=this.fg[i,"F_UpperMainBar"].ToString();
					string vL=this.fg[i,"F_LowerMainBar"].ToString();
					string vSP=this.fg[i,"F_Stirrup"].ToString();
					string vBase=this.fg[i,"F_BaseBar"].ToString();
					// A row is flagged when either main bar is empty or the stirrup text has no
					// "@"; the base bar is also checked, but only for the "布基礎" type.
					if(vU==string.Empty || vL==string.Empty || vSP.IndexOf("@")==-1)
					{
						this.fg.Rows[i].Style = this.fg.Styles["NG"];
					}
					else if (vType=="布基礎" && vBase.IndexOf("@")==-1)
					{
						this.fg.Rows[i].Style = this.fg.Styles["NG"];
					}
				}
			}
			catch(Exception ex)
			{
				throw new ApplicationException(ex.Message + "(" +  this.Name + ".ShowTable)");
			}
			finally
			{
				// Drawing is always restored, even when ShowTable fails partway through.
				this.fg.Redraw=true;
			}
		}

		/// <summary>
		/// Check
		/// </summary>
		private bool Check()
		{
			bool vRet=true;
			DataRow vRow;
			// Every row is checked, not only the first failure, so all rows with missing codes are
			// marked at once.
			for (int r=0;r<m_Table.Rows.Count;r++)
			{
				vRow=m_Table.Rows[r];
				if(vRow["F_Code"].ToString()==string.Empty)
				{
					vRet=false;
					// The error is attached to the F_Code cell, and the grid shows it next to the
					// value.
					vRow.SetColumnError("F_Code","入力して下さい。");
				}
			}
			return vRet;
		}
		
	}
}
