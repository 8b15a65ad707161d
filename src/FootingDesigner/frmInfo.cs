/*
 * Modal dialog that collects a job's management data, building and footing data, per-floor seismic
 * and wind forces and a free-text design policy, and can save them to or load them from a
 * key/value XML file. Callers set the public properties before showing the form, then read Cancel
 * and the properties after it closes. Most properties map to a single control. The four force
 * arrays are buffered in fields and copied into m_Table, which the grid edits. Load builds that
 * table, binds the grid and only then attaches the event handlers. OK runs Check, which marks
 * every invalid input in one pass, and only when all pass is the cancel flag cleared.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic;

namespace FootingDesigner {
	/// <summary>
	/// FormInfo の概要の説明です。
	/// </summary>
	public class frmInfo : System.Windows.Forms.Form {
		private System.Windows.Forms.MenuStrip mnu;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuOpen;
		private System.Windows.Forms.ToolStripMenuItem mnuSave;
		private System.Windows.Forms.ToolStripMenuItem mnuOverWrite;
		private System.Windows.Forms.ToolStripSeparator mnuSep0;
		private System.Windows.Forms.ToolStripMenuItem mnuClose;
		private System.Windows.Forms.ToolStripMenuItem mnuCancel;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuManual;
		private System.Windows.Forms.ToolStripMenuItem mnuVersion;
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.ErrorProvider err;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage tab0;
		private System.Windows.Forms.TextBox txtMemo;
		private System.Windows.Forms.Label lblMemo;
		private System.Windows.Forms.ComboBox cboGridPitch;
		private System.Windows.Forms.Label lblGridPitch;
		private System.Windows.Forms.Label lblArchitect;
		private System.Windows.Forms.TextBox txtArchitect;
		private System.Windows.Forms.Label lblOffice;
		private System.Windows.Forms.TextBox txtOffice;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.TextBox txtCompany;
		private System.Windows.Forms.TextBox txtBuildAddress;
		private System.Windows.Forms.Label lblJobTitle;
		private System.Windows.Forms.TextBox txtJobTitle;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblClient;
		private System.Windows.Forms.TextBox txtClient;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Label lblStaff;
		private System.Windows.Forms.TextBox txtStaff;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label lblBuildAddress;
		private System.Windows.Forms.TextBox txtY;
		private System.Windows.Forms.Label lblDrawingArea;
		private System.Windows.Forms.TextBox txtX;
		private System.Windows.Forms.Label lblMulti;
		private System.Windows.Forms.TabPage tab1;
		private System.Windows.Forms.Label lblInflection;
		private System.Windows.Forms.TextBox txtInflection;
		private System.Windows.Forms.Label lblWallHeight;
		private System.Windows.Forms.TextBox txtWallHeight;
		private System.Windows.Forms.TextBox txtBaseThickness;
		private System.Windows.Forms.Label lblBaseThickness;
		private System.Windows.Forms.ComboBox cboBuildSpec;
		private System.Windows.Forms.Label lblBuildSpec;
		private System.Windows.Forms.ComboBox cboSnowSpec;
		private System.Windows.Forms.Label lblSnowSpec;
		private System.Windows.Forms.Label lblTotalArea;
		private System.Windows.Forms.TextBox txtTotalArea;
		private System.Windows.Forms.ComboBox cboStructure;
		private System.Windows.Forms.Label lblStructure;
		private System.Windows.Forms.TextBox txtConstruction;
		private System.Windows.Forms.Label lblConstruction;
		private System.Windows.Forms.Label lblFloorHeight4;
		private System.Windows.Forms.TextBox txtFloorHeight4;
		private System.Windows.Forms.CheckBox chkHasPentHouse;
		private System.Windows.Forms.Label lblFtsSmall;
		private System.Windows.Forms.Label lblFc;
		private System.Windows.Forms.TextBox txtFtsSmall;
		private System.Windows.Forms.TextBox txtFtlSmall;
		private System.Windows.Forms.Label lblFtlSmall;
		private System.Windows.Forms.TextBox txtFc;
		private System.Windows.Forms.CheckBox chkHasStirrupHook;
		private System.Windows.Forms.TextBox txtSlabLevel;
		private System.Windows.Forms.Label lblSlabLevel;
		private System.Windows.Forms.TextBox txtSlabThickness;
		private System.Windows.Forms.Label lblSlabThickness;
		private System.Windows.Forms.ComboBox cboSoilType;
		private System.Windows.Forms.Label lblSoilType;
		private System.Windows.Forms.GroupBox grpSep0;
		private System.Windows.Forms.TextBox txtFootingDepth;
		private System.Windows.Forms.Label lblFootingDepth;
		private System.Windows.Forms.TextBox txtFootingHeight;
		private System.Windows.Forms.Label lblFootingHeight;
		private System.Windows.Forms.ComboBox cboFootingType;
		private System.Windows.Forms.Label lblFootingType;
		private System.Windows.Forms.TextBox txtSoilCapacity;
		private System.Windows.Forms.Label lblSoilCapacity;
		private System.Windows.Forms.Label lblFloorLevel;
		private System.Windows.Forms.TextBox txtFloorLevel;
		private System.Windows.Forms.Label lblHorizontalForce;

		/// <summary>
		/// Grid that ShowTable binds to a view of m_Table. Column 0 is hidden, and columns 1 to 5
		/// show floor, QuakeX, QuakeY, WindX and WindY in the table's column order.
		/// </summary>
		private SYRALIO.C1FlexGridEx fg;

		private System.Windows.Forms.ComboBox cboFireProof;
		private System.Windows.Forms.Label lblFireProof;
		private System.Windows.Forms.ComboBox cboWindSpeed;
		private System.Windows.Forms.ComboBox cboRoughness;
		private System.Windows.Forms.Label lblWindSpeed;
		private System.Windows.Forms.Label lblRoughness;
		private System.Windows.Forms.ComboBox cboQuakeZoneCoef;
		private System.Windows.Forms.ComboBox cboBuildRegion;
		private System.Windows.Forms.Label lblQuakeZoneCoef;
		private System.Windows.Forms.Label lblBuildRegion;
		private System.Windows.Forms.ComboBox cboBuildSize;
		private System.Windows.Forms.Label lblBuildSize;
		private System.Windows.Forms.TextBox txtMaxHeight;
		private System.Windows.Forms.Label lblMaxHeight;
		private System.Windows.Forms.Label lblEaveHeight;
		private System.Windows.Forms.TextBox txtEaveHeight;
		private System.Windows.Forms.Label lblFloorHeight3;
		private System.Windows.Forms.TextBox txtFloorHeight3;
		private System.Windows.Forms.Label lblFloorHeight2;
		private System.Windows.Forms.TextBox txtFloorHeight2;
		private System.Windows.Forms.Label lblFloorHeight1;
		private System.Windows.Forms.TextBox txtFloorHeight1;
		private System.Windows.Forms.TabPage tab2;
		private System.Windows.Forms.TextBox txtPolicy;
		private System.Windows.Forms.Label lblPolicy;
		/// <summary>
		/// Reused on every open. mnuOpen_Click clears its FileName and sets filter and start folder
		/// each time.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog ofd;
		/// <summary>
		/// Reused on every save. FileName is not cleared, so the dialog offers the last name
		/// chosen.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog sfd;
		private System.Windows.Forms.CheckBox chkHasBaseBarHook;
		private System.Windows.Forms.Label lblFtsLarge;
		private System.Windows.Forms.TextBox txtFtsLarge;
		private System.Windows.Forms.TextBox txtFtlLarge;
		private System.Windows.Forms.Label lblFtlLarge;
		/// <summary>
		/// Reference passed to the constructor and stored without checks. It is read for the two
		/// job folders used as dialog start points and for DrawingArea in DrawingAreaChanged, so it
		/// must be non-null before those are used.
		/// </summary>
		private Fd m_Fd = null;
		/// <summary>
		/// Per-floor force table with string columns. It is created once in the constructor and
		/// refilled by AddRecord. After Load it is what the force getters, SaveData and Check read,
		/// so grid edits reach callers only through it.
		/// </summary>
		private DataTable m_Table = null;
		/// <summary>
		/// Four-slot buffers, index 0 for floor 1 up to index 3 for floor 4. The setters and
		/// LoadData write them, AddRecord copies them into m_Table, and the getters copy m_Table
		/// back into them and return these same arrays rather than copies.
		/// </summary>
		private	float[] m_WindX = new float[4];
		private	float[] m_WindY = new float[4];
		private	float[] m_QuakeX = new float[4];
		private	float[] m_QuakeY = new float[4];
		/// <summary>
		/// Path of the last file opened or saved. It stays empty until then, so overwrite falls
		/// back to the Save As dialog.
		/// </summary>
		private string m_FileName = string.Empty;
		/// <summary>
		/// Starts true and is set false only by mnuClose_Click after Check passes. Every other way
		/// of closing the form therefore reports a cancel.
		/// </summary>
		private bool m_Cancel = true;
		/// <summary>
		///  必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmInfo(Fd fd) {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			m_Fd = fd;
			// The table must exist before Load, because AddRecord fills it and ShowTable binds it
			// there.
			CreateTable();
		}

/// <summary>
/// Cancel
/// </summary>
/// <value>Cancel</value>
/// <returns>Cancel</returns>

public bool Cancel {
	get { return m_Cancel; }
}
		/// <summary>
		/// CreationDate
		/// </summary>
		/// <value>CreationDate</value>
		/// <returns>CreationDate</returns>

		public DateTime CreationDate {
			set {
				dtpDate.Value = value;
			}
			get {
				return dtpDate.Value;
			}
		}
		/// <summary>
		/// JobTitle
		/// </summary>
		/// <value>JobTitle</value>
		/// <returns>JobTitle</returns>

		public string JobTitle {
			set {
				txtJobTitle.Text = value;
			}
			get {
				return txtJobTitle.Text;
			}
		}
		/// <summary>
		/// Client
		/// </summary>
		/// <value>Client</value>
		/// <returns>Client</returns>

		public string Client {
			set {
				txtClient.Text = value;
			}
			get {
				return txtClient.Text;
			}
		}
		/// <summary>
		/// 建設地住所
		/// </summary>
		/// <value>建設地住所</value>
		/// <returns>建設地住所</returns>

		public string BuildAddress {
			set {
				txtBuildAddress.Text = value;
			}
			get {
				return txtBuildAddress.Text;
			}
		}
		/// <summary>
		/// Company
		/// </summary>
		/// <value>Company</value>
		/// <returns>Company</returns>

		public string Company {
			set {
				txtCompany.Text = value;
			}
			get {
				return txtCompany.Text;
			}
		}
		/// <summary>
		/// Office
		/// </summary>
		/// <value>Office</value>
		/// <returns>Office</returns>

		public string Office {
			set {
				txtOffice.Text = value;
			}
			get {
				return txtOffice.Text;
			}
		}
		/// <summary>
		/// Staff
		/// </summary>
		/// <value>Staff</value>
		/// <returns>Staff</returns>

		public string Staff {
			set {
				txtStaff.Text = value;
			}
			get {
				return txtStaff.Text;
			}
		}
		/// <summary>
		/// 管理建築士No
		/// </summary>
		/// <value>管理建築士No</value>
		/// <returns>管理建築士No</returns>

		public string Architect {
			set {
				txtArchitect.Text = value;
			}
			get {
				return txtArchitect.Text;
			}
		}
		/// <summary>
		/// Title
		/// </summary>
		/// <value>Title</value>
		/// <returns>Title</returns>

		public string Title {
			set {
				txtTitle.Text = value;
			}
			get {
				return txtTitle.Text;
			}
		}
		/// <summary>
		/// 描画エリア
		/// </summary>
		/// <value>描画エリア</value>
		/// <returns>描画エリア</returns>

		public SizeF DrawingArea {
			// Sizes are written with the culture-dependent ToString and read back with
			// Convert.ToSingle, so a round trip follows the same culture.
			set {
				txtX.Text = value.Width.ToString();
				txtY.Text = value.Height.ToString();
			}
			get {
				// Throws if either box holds text that is not a number. Check rejects such text
				// and values of 0 or less before OK can close the form.
				return new SizeF(Convert.ToSingle(txtX.Text), Convert.ToSingle(txtY.Text));
			}
		}
		/// <summary>
		/// 基本グリッド
		/// </summary>
		/// <value>基本グリッド</value>
		/// <returns>基本グリッド</returns>

		public float GridPitch {
			set {
				cboGridPitch.Text = value.ToString();
			}
			get {
				// The combo has the default editable style, so any typed text reaches this getter.
				// Non-numeric text makes Convert.ToSingle throw.
				return Convert.ToSingle(cboGridPitch.Text);
			}
		}
		/// <summary>
		/// 備考
		/// </summary>
		/// <value>備考</value>
		/// <returns>備考</returns>

		public string Memo {
			set {
				txtMemo.Text = value;
			}
			get {
				return txtMemo.Text;
			}
		}
		/// <summary>
		/// 工法名
		/// </summary>
		/// <value>工法名</value>
		/// <returns>工法名</returns>

		public string Construction {
			set {
				txtConstruction.Text = value;
			}
			get {
				return txtConstruction.Text;
			}
		}
		/// <summary>
		/// 構造区分
		/// </summary>
		/// <value>構造区分</value>
		/// <returns>構造区分</returns>

		public string Structure {
			set {
				// The handler is called directly because no event handlers are attached until
				// Load. It enables or clears the wall inputs and the span-table choices to match
				// the new structure. After Load the event fires as well, so the handler runs twice
				// with the same result.
				cboStructure.Text = value;
				cboStructure_SelectedIndexChanged(this, EventArgs.Empty);
			}
			get {
				return cboStructure.Text;
			}
		}
		/// <summary>
		/// 建物階数
		/// </summary>
		/// <value>建物階数</value>
		/// <returns>建物階数</returns>

		public string BuildSize {
			set {
				cboBuildSize.Text = value;
				// Brings the floor-height boxes in line with the new storey count. If no item ends
				// up selected, the handler returns without changes.
				cboBuildSize_SelectedIndexChanged(this, EventArgs.Empty);
			}
			get {
				return cboBuildSize.Text;
			}
		}
		/// <summary>
		/// ﾍﾟﾝﾄﾊｳｽ
		/// </summary>
		/// <value>ﾍﾟﾝﾄﾊｳｽ</value>
		/// <returns>ﾍﾟﾝﾄﾊｳｽ</returns>

		public bool HasPentHouse {
			set {
				chkHasPentHouse.Checked = value;
				// Reuses the build-size handler, because the penthouse adds one floor to
				// NofStories.
				cboBuildSize_SelectedIndexChanged(this, EventArgs.Empty);
			}
			get {
				return chkHasPentHouse.Checked;
			}
		}
		/// <summary>
		/// NofStories
		/// </summary>
		/// <value>NofStories</value>
		/// <returns>NofStories</returns>

		public int NofStories {
			get {
				// Index 0 (平屋建て) gives 1, ２階建て gives 2 and ３階建て gives 3, and a checked penthouse
				// adds 1. So ３階建て with a penthouse gives 4, the highest floor the table holds.
				// With nothing selected the result is 0, or 1 with the penthouse.
				int nIndex = cboBuildSize.SelectedIndex + 1;
				if(chkHasPentHouse.Checked) nIndex++;
				return nIndex;
			}
		}
		/// <summary>
		/// 建設地域
		/// </summary>
		/// <value>建設地域</value>
		/// <returns>建設地域</returns>

		public string BuildRegion {
			set {
				cboBuildRegion.Text = value;
				// When the structure is ｽﾊﾟﾝ表使用, the handler rebuilds the snow-spec list for the
				// new region, which drops the current SnowSpec choice. Set BuildRegion after
				// Structure and before SnowSpec.
				cboBuildRegion_SelectedIndexChanged(this, EventArgs.Empty);
			}
			get {
				return cboBuildRegion.Text;
			}
		}
		/// <summary>
		/// 防耐火区分
		/// </summary>
		/// <value>防耐火区分</value>
		/// <returns>防耐火区分</returns>

		public string FireProof {
			set {
				cboFireProof.Text = value;
			}
			get {
				return cboFireProof.Text;
			}
		}
		/// <summary>
		/// 地震地域係数
		/// </summary>
		/// <value>地震地域係数</value>
		/// <returns>地震地域係数</returns>

		public float QuakeZoneCoef {
			set {
				// Formats with one decimal, so 1 becomes "1.0" and matches the list item text. The
				// combo is editable, so a value not in the list is still shown as typed text.
				cboQuakeZoneCoef.Text = value.ToString("0.0");
			}
			get {
				return Convert.ToSingle(cboQuakeZoneCoef.Text);
			}
		}
		/// <summary>
		/// 粗度区分
		/// </summary>
		/// <value>粗度区分</value>
		/// <returns>粗度区分</returns>

		public string Roughness {
			set {
				cboRoughness.Text = value;
			}
			get {
				return cboRoughness.Text;
			}
		}
		/// <summary>
		/// 基準風速
		/// </summary>
		/// <value>基準風速</value>
		/// <returns>基準風速</returns>

		public float WindSpeed {
			set {
				// Plain ToString, so 34 shows as "34" and matches the list items from 30 to 46.
				cboWindSpeed.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(cboWindSpeed.Text);
			}
		}
		/// <summary>
		/// 建物最高さ
		/// </summary>
		/// <value>建物最高さ</value>
		/// <returns>建物最高さ</returns>

		public float MaxHeight {
			set {
				txtMaxHeight.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtMaxHeight.Text);
			}
		}
		/// <summary>
		/// 軒高
		/// </summary>
		/// <value>軒高</value>
		/// <returns>軒高</returns>

		public float EaveHeight {
			set {
				txtEaveHeight.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtEaveHeight.Text);
			}
		}
		/// <summary>
		/// 階高
		/// </summary>
		/// <value>階高</value>
		/// <returns>階高</returns>

		public float[] FloorHeight {
			set {
				// Only floors up to NofStories are written, so set BuildSize and HasPentHouse
				// first. A zero entry leaves that box's current text. value[0] is always read, and
				// later entries are read only while n exceeds their index, so the array needs at
				// least max(1, NofStories) elements.
				int n = NofStories;
				if(value[0] != 0) txtFloorHeight1.Text = value[0].ToString();
				if(n > 1 && value[1] != 0) txtFloorHeight2.Text = value[1].ToString();
				if(n > 2 && value[2] != 0) txtFloorHeight3.Text = value[2].ToString();
				if(n > 3 && value[3] != 0) txtFloorHeight4.Text = value[3].ToString();
			}
			get {
				int n = NofStories;
				// The result length equals NofStories, from 1 to 4. If NofStories is 0, writing
				// rslt[0] throws IndexOutOfRangeException. Each box read must hold numeric text,
				// or Convert.ToSingle throws.
				float[] rslt = new float[n];
				rslt[0] = Convert.ToSingle(txtFloorHeight1.Text);
				if(n > 1) rslt[1] = Convert.ToSingle(txtFloorHeight2.Text);
				if(n > 2) rslt[2] = Convert.ToSingle(txtFloorHeight3.Text);
				if(n > 3) rslt[3] = Convert.ToSingle(txtFloorHeight4.Text);
				return rslt;
			}
		}
		/// <summary>
		/// 1階の床高さ(構造高さ)
		/// </summary>
		/// <value>1階の床高さ(構造高さ)</value>
		/// <returns>1階の床高さ(構造高さ)</returns>

		public float FloorLevel {
			set {
				txtFloorLevel.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtFloorLevel.Text);
			}
		}
		/// <summary>
		/// 延べ面積
		/// </summary>
		/// <value>延べ面積</value>
		/// <returns>延べ面積</returns>

		public float TotalArea {
			set {
				txtTotalArea.Text = value.ToString();
			}
			get {
				// An empty box reads as 0. This matches Check, which rejects only a negative
				// number here and lets an empty box pass.
				return txtTotalArea.Text == string.Empty ? 0f : Convert.ToSingle(txtTotalArea.Text);
			}
		}
		/// <summary>
		/// 1階の壁高さ
		/// </summary>
		/// <value>1階の壁高さ</value>
		/// <returns>1階の壁高さ</returns>

		public float WallHeight {
			set {
				txtWallHeight.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtWallHeight.Text);
			}
		}
		/// <summary>
		/// 1階の反曲点高比
		/// </summary>
		/// <value>1階の反曲点高比</value>
		/// <returns>1階の反曲点高比</returns>

		public float Inflection {
			set {
				txtInflection.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtInflection.Text);
			}
		}
		/// <summary>
		/// 積雪仕様
		/// </summary>
		/// <value>積雪仕様</value>
		/// <returns>積雪仕様</returns>

		public string SnowSpec {
			set {
				cboSnowSpec.Text = value;
			}
			get {
				return cboSnowSpec.Text;
			}
		}
		/// <summary>
		/// 建物仕様
		/// </summary>
		/// <value>建物仕様</value>
		/// <returns>建物仕様</returns>

		public string BuildSpec {
			set {
				cboBuildSpec.Text = value;
			}
			get {
				return cboBuildSpec.Text;
			}
		}
		/// <summary>
		/// 風圧力
		/// </summary>
		/// <value>風圧力</value>
		/// <returns>風圧力(X)</returns>

		public float[] WindX {
			set {
				// The values fill the dialog's four floors (a longer array gives its first four) and
				// reach the grid only when AddRecord runs (at Load or after LoadData), so set them
				// before the form is shown.
				Array.Copy(value, m_WindX, Math.Min(value.Length, m_WindX.Length));
			}
			get {
				// Filters the table to floors up to NofStories in ascending floor order, then
				// copies each row's text into m_WindX starting at index 0. With two storeys,
				// indexes 0 and 1 are refreshed and 2 and 3 keep earlier values. Floor numbers are
				// single digits, so text order equals numeric order. Returns the four-element
				// field itself.
				string sFilterString = "F_Floor <= " + NofStories.ToString();
				DataView dv = new DataView(m_Table, sFilterString, "F_Floor", DataViewRowState.CurrentRows);
				for(int ii=0; ii<dv.Count; ii++) {
					m_WindX[ii] = Convert.ToSingle(dv[ii].Row["F_WindX"]);
				}
				return m_WindX;
			}
		}
		/// <summary>
		/// 風圧力
		/// </summary>
		/// <value>風圧力</value>
		/// <returns>風圧力(Ｙ)</returns>

		public float[] WindY {
			set {
				Array.Copy(value, m_WindY, Math.Min(value.Length, m_WindY.Length));
			}
			get {
				// Same filter and copy as WindX, reading the Y wind column into m_WindY.
				string sFilterString = "F_Floor <= " + NofStories.ToString();
				DataView dv = new DataView(m_Table, sFilterString, "F_Floor", DataViewRowState.CurrentRows);
				for(int ii=0; ii<dv.Count; ii++) {
					m_WindY[ii] = Convert.ToSingle(dv[ii].Row["F_WindY"]);
				}
				return m_WindY;
			}
		}
		/// <summary>
		/// 地震力
		/// </summary>
		/// <value>地震力</value>
		/// <returns>地震力(X)</returns>

		public float[] QuakeX {
			set {
				Array.Copy(value, m_QuakeX, Math.Min(value.Length, m_QuakeX.Length));
			}
			get {
				// Same filter and copy as WindX, reading the X quake column into m_QuakeX.
				string sFilterString = "F_Floor <= " + NofStories.ToString();
				DataView dv = new DataView(m_Table, sFilterString, "F_Floor", DataViewRowState.CurrentRows);
				for(int ii=0; ii<dv.Count; ii++) {
					m_QuakeX[ii] = Convert.ToSingle(dv[ii].Row["F_QuakeX"]);
				}
				return m_QuakeX;
			}
		}
		/// <summary>
		/// 地震力
		/// </summary>
		/// <value>地震力</value>
		/// <returns>地震力(Ｙ)</returns>

		public float[] QuakeY {
			set {
				Array.Copy(value, m_QuakeY, Math.Min(value.Length, m_QuakeY.Length));
			}
			get {
				// Same filter and copy as WindX, reading the Y quake column into m_QuakeY.
				string sFilterString = "F_Floor <= " + NofStories.ToString();
				DataView dv = new DataView(m_Table, sFilterString, "F_Floor", DataViewRowState.CurrentRows);
				for(int ii=0; ii<dv.Count; ii++) {
					m_QuakeY[ii] = Convert.ToSingle(dv[ii].Row["F_QuakeY"]);
				}
				return m_QuakeY;
			}
		}
		/// <summary>
		/// 地盤種別
		/// </summary>
		/// <value>地盤種別</value>
		/// <returns>地盤種別</returns>

		public string SoilType {
			set {
				cboSoilType.Text = value;
			}
			get {
				return cboSoilType.Text;
			}
		}
		/// <summary>
		/// 基礎種別
		/// </summary>
		/// <value>基礎種別</value>
		/// <returns>基礎種別</returns>

		public string FootingType {
			set {
				cboFootingType.Text = value;
				// The handler also overwrites slab level and thickness, or base thickness, with
				// standard values. Set those properties after FootingType or they will be
				// replaced.
				cboFootingType_SelectedIndexChanged(this, EventArgs.Empty);
			}
			get {
				return cboFootingType.Text;
			}
		}
		/// <summary>
		/// 地耐力
		/// </summary>
		/// <value>地耐力</value>
		/// <returns>地耐力</returns>

		public float SoilCapacity {
			set {
				txtSoilCapacity.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtSoilCapacity.Text);
			}
		}
		/// <summary>
		/// 立上り高さ
		/// </summary>
		/// <value>立上り高さ</value>
		/// <returns>立上り高さ</returns>

		public float FootingHeight {
			set {
				txtFootingHeight.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtFootingHeight.Text);
			}
		}
		/// <summary>
		/// 根入れ深さ
		/// </summary>
		/// <value>FootingDepth</value>
		/// <returns>FootingDepth</returns>

		public float FootingDepth {
			set {
				txtFootingDepth.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtFootingDepth.Text);
			}
		}
		/// <summary>
		/// スラブ天端（GL-）
		/// </summary>
		/// <value>SlabLevel</value>
		/// <returns>SlabLevel</returns>

		public float SlabLevel {
			set {
				txtSlabLevel.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtSlabLevel.Text);
			}
		}
		/// <summary>
		/// スラブ厚
		/// </summary>
		/// <value>SlabThickness</value>
		/// <returns>SlabThickness</returns>

		public float SlabThickness {
			set {
				txtSlabThickness.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtSlabThickness.Text);
			}
		}
		/// <summary>
		/// ベース厚
		/// </summary>
		/// <value>BaseThickness</value>
		/// <returns>BaseThickness</returns>

		public float BaseThickness {
			set {
				txtBaseThickness.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtBaseThickness.Text);
			}
		}
		/// <summary>
		/// スターラップフック付き
		/// </summary>
		/// <value>HasStirrupHook</value>
		/// <returns>HasStirrupHook</returns>

		public bool HasStirrupHook {
			set {
				chkHasStirrupHook.Checked = value;
			}
			get {
				return chkHasStirrupHook.Checked;
			}
		}
		/// <summary>
		/// ベース筋フック付き
		/// </summary>
		/// <value>HasBaseBarHook</value>
		/// <returns>HasBaseBarHook</returns>

		public bool HasBaseBarHook {
			set {
				chkHasBaseBarHook.Checked = value;
			}
			get {
				// Reports false for べた基礎 whatever the box shows. The footing handler also unchecks
				// and disables the box for that type.
				if(cboFootingType.Text == "べた基礎") return false;
				else return chkHasBaseBarHook.Checked;
			}
		}
		/// <summary>
		/// コンクリートの設計基準強度
		/// </summary>
		/// <value>Fc</value>
		/// <returns>Fc</returns>

		public float Fc {
			set {
				txtFc.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtFc.Text);
			}
		}
		/// <summary>
		/// 細径鉄筋長期応力
		/// </summary>
		/// <value>ftlSmall</value>
		/// <returns>ftlSmall</returns>

		public float ftlSmall {
			set {
				txtFtlSmall.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtFtlSmall.Text);
			}
		}
		/// <summary>
		/// 細径鉄筋短期応力
		/// </summary>
		/// <value>ftsSmall</value>
		/// <returns>ftsSmall</returns>

		public float ftsSmall {
			set {
				txtFtsSmall.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtFtsSmall.Text);
			}
		}
		/// <summary>
		/// 太径鉄筋長期応力
		/// </summary>
		/// <value>ftlLarge</value>
		/// <returns>ftlLarge</returns>

		public float ftlLarge {
			set {
				txtFtlLarge.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtFtlLarge.Text);
			}
		}
		/// <summary>
		/// 太径鉄筋短期応力
		/// </summary>
		/// <value>ftsLarge</value>
		/// <returns>ftsLarge</returns>

		public float ftsLarge {
			set {
				txtFtsLarge.Text = value.ToString();
			}
			get {
				return Convert.ToSingle(txtFtsLarge.Text);
			}
		}
		/// <summary>
		/// 方針
		/// </summary>
		/// <value>Policy</value>
		/// <returns>Policy</returns>

		public string Policy {
			set {
				txtPolicy.Text = value;
			}
			get {
				return txtPolicy.Text;
			}
		}
		/// <summary>
		/// 描画エリアの大きさの変更があったかどうか
		/// </summary>
		/// <value>DrawingAreaChanged</value>
		/// <returns>DrawingAreaChanged</returns>

		public bool DrawingAreaChanged {
			get {
				// Compares the parsed txtX and txtY size with m_Fd.DrawingArea using exact float
				// equality. Non-numeric text makes the DrawingArea getter throw here.
				return (this.DrawingArea != m_Fd.DrawingArea);
			}
		}

		private void frmInfo_Load(object sender, EventArgs e) {
			try {
				Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + ":物件情報";
				// AddRecord reads NofStories and the force buffers, so the caller's storey
				// settings and force arrays must already be set when the form is shown.
				AddRecord();
				ShowTable();
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally {
				// Runs in finally, so handlers are attached even if building or binding the table
				// failed. Before this point no value change raises a handler, which is why several
				// setters call the handlers themselves.
				AddHandler();
				Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Looks up a status-bar hint by the sender's Name. A name without a case leaves the label
		/// unchanged, and Control_MouseLeave clears it. A control shows a hint only if AddHandler
		/// wires it and a case here matches its Name. The hints give the units the numeric fields
		/// use: lengths in mm, area in m2, soil capacity in kN/m2, strengths in N/mm2 and grid
		/// forces in kN.
		/// </summary>
		private void Control_MouseEnter(object sender, EventArgs e) {
			Control ctl = (Control)sender;
			switch(ctl.Name) {
				case "dtpDate":
					sl.Text = "作成日付を選択します。";
					break;
				case "txtJobTitle":
					sl.Text = "物件名を入力します。";
					break;
				case "txtClient":
					sl.Text = "建築主を入力します。";
					break;
				case "txtBuildAddress":
					sl.Text = "建築地住所を入力します。";
					break;
				case "txtCompany":
					sl.Text = "会社名を入力します。";
					break;
				case "txtOffice":
					sl.Text = "事務所登録情報を入力します。";
					break;
				case "txtStaff":
					sl.Text = "設計担当者名を入力します。";
					break;
				case "txtArchitect":
					sl.Text = "管理建築士情報を入力します。";
					break;
				case "txtTitle":
					sl.Text = "構造計算書ﾀｲﾄﾙを入力します。";
					break;
				case "txtX":
					sl.Text = "描画ｴﾘｱの横方向の長さ(mm)を入力します。";
					break;
				case "txtY":
					sl.Text = "描画ｴﾘｱの縦方向の長さ(mm)を入力します。";
					break;
				case "cboGridPitch":
					sl.Text = "基本ｸﾞﾘｯﾄﾞ(mm)を選択します。";
					break;
				case "txtMemo":
					sl.Text = "備考を入力します。";
					break;
				case "txtConstruction":
					sl.Text = "工法名を入力します。ex.枠組壁工法";
					break;
				case "cboStructure":
					sl.Text = "構造区分を選択します。※4号建築物でｽﾊﾟﾝ表を使用する場合は「ｽﾊﾟﾝ表使用」を選択します。";
					break;
				case "cboBuildSize":
					sl.Text = "建物階数を選択します。";
					break;
				case "chkHasPentHouse":
					sl.Text = "ﾍﾟﾝﾄﾊｳｽがある場合、ﾁｪｯｸします。";
					break;
				case "cboBuildRegion":
					sl.Text = "建設地域を選択します。";
					break;
				case "cboFireProof":
					sl.Text = "防耐火区分を選択します。";
					break;
				case "cboQuakeZoneCoef":
					sl.Text = "地震地域係数を選択します。";
					break;
				case "cboShearCoef":
					sl.Text = "標準せん断力係数を選択します。";
					break;
				case "cboRoughness":
					sl.Text = "粗度区分を選択します。";
					break;
				case "cboWindSpeed":
					sl.Text = "基準風速(m/s)を選択します。";
					break;
				case "txtMaxHeight":
					sl.Text = "建物最高高さ(mm)を入力します。";
					break;
				case "txtEaveHeight":
					sl.Text = "軒高(mm)を入力します。";
					break;
				case "txtFloorHeight4":
					sl.Text = "PH階の階高(mm)を入力します。";
					break;
				case "txtFloorHeight3":
					sl.Text = "3階の階高(mm)を入力します。";
					break;
				case "txtFloorHeight2":
					sl.Text = "2階の階高(mm)を入力します。";
					break;
				case "txtFloorHeight1":
					sl.Text = "1階の階高(mm)を入力します。";
					break;
				case "txtFloorLevel":
					sl.Text = "1階の構造床高(mm)を入力します。";
					break;
				case "txtTotalArea":
					sl.Text = "延べ床面積(m2)を入力します。";
					break;
				case "txtWallHeight":
					sl.Text = "1階の壁高さ(mm)を入力します。";
					break;
				case "txtInflection":
					sl.Text = "1階の反曲点高比(0～1)を入力します。";
					break;
				case "cboSnowSpec":
					sl.Text = "積雪深度・耐積雪等級の組合せを選択します。※ｽﾊﾟﾝ表使用時に選択";
					break;
				case "cboBuildSpec":
					sl.Text = "建物重量・軒庇の出の組合せを選択します。※ｽﾊﾟﾝ表使用時に選択";
					break;
				case "cboSoilType":
					sl.Text = "地盤種別(第1～3種)を選択します。";
					break;
				case "cboFootingType":
					sl.Text = "基礎種別(布基礎, べた基礎)を選択します。";
					break;
				case "txtSoilCapacity":
					sl.Text = "地耐力(kN/m2)を入力します。";
					break;
				case "txtFootingTopLevel":
					sl.Text = "立上り高さ(mm)を入力します。";
					break;
				case "txtFootingDepth":
					sl.Text = "根入れ深さ(mm)を入力します。";
					break;
				case "txtSlabLevel":
					sl.Text = "べた基礎時のGL～ｽﾗﾌﾞ天端(mm)を入力します。";
					break;
				case "txtSlabThickness":
					sl.Text = "べた基礎時のｽﾗﾌﾞ厚(mm)を入力します。";
					break;
				case "txtBaseThickness":
					sl.Text = "布基礎時のﾍﾞｰｽ厚(mm)を入力します。";
					break;
				case "chkHasStirrupHook":
					sl.Text = "ﾌｯｸ付きのｽﾀｰﾗｯﾌﾟを使用する場合、ﾁｪｯｸします。";
					break;
				case "txtFc":
					sl.Text = "ｺﾝｸﾘｰﾄの設計基準強度(N/mm2)を入力します。";
					break;
				case "txtFtlSmall":
					sl.Text = "細径鉄筋(D10～D16)の長期許容引張応力度(N/mm2)";
					break;
				case "txtFtsSmall":
					sl.Text = "細径鉄筋(D10～D16)の短期許容引張応力度(N/mm2)";
					break;
				case "txtFtlLarge":
					sl.Text = "太径鉄筋(D19～)の長期許容引張応力度(N/mm2)";
					break;
				case "txtFtsLarge":
					sl.Text = "太径鉄筋(D19～)の短期許容引張応力度(N/mm2)";
					break;
				case "txtPolicy":
					sl.Text = "設計方針を自由記述します。※構造計算書の「設計方針」にそのまま出力されます。";
					break;
				case "mnuClose":
				case "btnOk":
					sl.Text = "設定を保存してﾒﾆｭｰを閉じます。";
					break;
				case "mnuCancel":
				case "btnCancel":
					sl.Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
					break;
			}
		}
		/// <summary>
		/// Shared by every control AddHandler wires, so any exit blanks the hint.
		/// </summary>
		private void Control_MouseLeave(object sender, EventArgs e) {
			sl.Text = string.Empty;
		}
		private void cboStructure_SelectedIndexChanged(object sender, EventArgs e) {
			// 壁構造 makes wall height and inflection ratio editable. It deselects and locks both
			// span-table combos, because only ｽﾊﾟﾝ表使用 uses them.
			if(cboStructure.Text == "壁構造") {
				txtWallHeight.Enabled = true;
				txtInflection.Enabled = true;
				cboSnowSpec.SelectedIndex = -1;
				cboBuildSpec.SelectedIndex = -1;
				cboSnowSpec.Enabled = false;
				cboBuildSpec.Enabled = false;
			}
			else if(cboStructure.Text == "軸組構造") {
				// 軸組構造 needs neither the wall inputs nor the span-table choices, so all four are
				// blanked and disabled.
				txtWallHeight.Text = string.Empty;
				txtInflection.Text = string.Empty;
				txtWallHeight.Enabled = false;
				txtInflection.Enabled = false;
				cboSnowSpec.SelectedIndex = -1;
				cboBuildSpec.SelectedIndex = -1;
				cboSnowSpec.Enabled = false;
				cboBuildSpec.Enabled = false;
			}
			else {
				// Any other text, meaning ｽﾊﾟﾝ表使用 or no selection, blanks the wall inputs and
				// rebuilds the snow-spec list from the region. 一般地域 gets one depth option, and any
				// other region gets six depth and grade pairs. Clearing the items drops the
				// current snow selection, while cboBuildSpec keeps its fixed list.
				txtWallHeight.Text = string.Empty;
				txtInflection.Text = string.Empty;
				txtWallHeight.Enabled = false;
				txtInflection.Enabled = false;
				cboSnowSpec.Items.Clear();
				if(cboBuildRegion.Text == "一般地域") {
					cboSnowSpec.Items.Add("100cm以下");
				}
				else {
					cboSnowSpec.Items.Add("100cm以下・耐積雪等級１");
					cboSnowSpec.Items.Add("100cm以下・耐積雪等級２");
					cboSnowSpec.Items.Add("150cm以下・耐積雪等級１");
					cboSnowSpec.Items.Add("150cm以下・耐積雪等級２");
					cboSnowSpec.Items.Add("200cm以下・耐積雪等級１");
					cboSnowSpec.Items.Add("200cm以下・耐積雪等級２");
				}
				cboSnowSpec.Enabled = true;
				cboBuildSpec.Enabled = true;
			}
		}
		/// <summary>
		/// Returns early when no storey count is chosen, so toggling the penthouse alone then
		/// changes nothing. Otherwise boxes 2 to 4 are disabled and re-enabled up to NofStories;
		/// for example, ２階建て with a penthouse gives 3 and enables boxes 2 and 3. Box 1 is never
		/// changed, and disabling a box keeps its text.
		/// </summary>
		private void cboBuildSize_SelectedIndexChanged(object sender, EventArgs e) {
			if(cboBuildSize.SelectedIndex == -1) return;
			txtFloorHeight2.Enabled = false;
			txtFloorHeight3.Enabled = false;
			txtFloorHeight4.Enabled = false;
			int nFloor = NofStories;
			if(nFloor > 1) txtFloorHeight2.Enabled = true;
			if(nFloor > 2) txtFloorHeight3.Enabled = true;
			if(nFloor > 3) txtFloorHeight4.Enabled = true;
		}
		/// <summary>
		/// Acts only for ｽﾊﾟﾝ表使用, applying the same region rule as the structure handler. A region
		/// change therefore refreshes the snow options and discards the earlier snow choice.
		/// </summary>
		private void cboBuildRegion_SelectedIndexChanged(object sender, EventArgs e) {
			if(cboStructure.Text == "ｽﾊﾟﾝ表使用") {
				cboSnowSpec.Items.Clear();
				if(cboBuildRegion.Text == "一般地域") {
					cboSnowSpec.Items.Add("100cm以下");
				}
				else {
					cboSnowSpec.Items.Add("100cm以下・耐積雪等級１");
					cboSnowSpec.Items.Add("100cm以下・耐積雪等級２");
					cboSnowSpec.Items.Add("150cm以下・耐積雪等級１");
					cboSnowSpec.Items.Add("150cm以下・耐積雪等級２");
					cboSnowSpec.Items.Add("200cm以下・耐積雪等級１");
					cboSnowSpec.Items.Add("200cm以下・耐積雪等級２");
				}
				cboSnowSpec.Enabled = true;
				cboBuildSpec.Enabled = true;
			}
		}
		/// <summary>
		/// べた基礎 switches to slab inputs, filled with Slab.StandardLevel and Slab.StandardThickness,
		/// and blanks the base thickness and its hook box. Any other text, including 布基礎, does the
		/// reverse and fills Footing.StandardBaseThickness. Typed values in these boxes are
		/// replaced every time this runs.
		/// </summary>
		private void cboFootingType_SelectedIndexChanged(object sender, EventArgs e) {
			if(cboFootingType.Text == "べた基礎") {
				txtSlabLevel.Enabled = true;
				txtSlabThickness.Enabled = true;
				txtBaseThickness.Enabled = false;
				txtBaseThickness.Text = string.Empty;
				chkHasBaseBarHook.Enabled = false;
				chkHasBaseBarHook.Checked = false;
				txtSlabLevel.Text = Slab.StandardLevel.ToString();
				txtSlabThickness.Text = Slab.StandardThickness.ToString();
			}
			else {
				txtSlabThickness.Enabled = false;
				txtSlabLevel.Enabled = false;
				txtBaseThickness.Enabled = true;
				txtSlabThickness.Text = string.Empty;
				txtSlabLevel.Text = string.Empty;
				chkHasBaseBarHook.Enabled = true;
				txtBaseThickness.Text = Footing.StandardBaseThickness.ToString();
			}
		}
		/// <summary>
		/// Delegates to the build-size handler because the penthouse changes NofStories and so
		/// which floor-height boxes are editable.
		/// </summary>
		private void chkHasPentHouse_CheckedChanged(object sender, EventArgs e) {
			cboBuildSize_SelectedIndexChanged(chkHasPentHouse, EventArgs.Empty);
		}
		/// <summary>
		/// Runs on every edit after Load and replaces the whole report title, discarding manual
		/// changes. For example, Job1 gives "Job1 基礎構造計算書".
		/// </summary>
		private void txtJobTitle_TextChanged(object sender, EventArgs e) {
			txtTitle.Text = txtJobTitle.Text + " 基礎構造計算書";
		}
		private void mnuOpen_Click(object sender, EventArgs e) {
			try {
				ofd.FileName = string.Empty;
				ofd.Filter = "物件情報ﾌｧｲﾙ (*.Info.xml)|*.Info.xml";
				// The start folder is the first that exists of m_Fd.CurrentJobFolder and
				// m_Fd.JobFolder, falling back to the desktop.
				if(Directory.Exists(m_Fd.CurrentJobFolder)) ofd.InitialDirectory = m_Fd.CurrentJobFolder;
				else {
					if(Directory.Exists(m_Fd.JobFolder)) ofd.InitialDirectory = m_Fd.JobFolder;
					else ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				}
				if(ofd.ShowDialog() == DialogResult.OK) {
					Cursor = Cursors.WaitCursor;
					// The file chosen is read before its name is normalised. If loading throws,
					// the catch skips the rest and m_FileName stays as it was.
					LoadData(ofd.FileName);
					// The suffix is found case-insensitively and rewritten to the exact casing
					// ".Info.xml". For example, A.INFO.XML is remembered as A.Info.xml for later
					// overwrites.
					int nIndex = ofd.FileName.ToUpper().IndexOf(".INFO.XML");
					if(nIndex != -1) {
						string extension = ofd.FileName.Substring(nIndex);
						if(extension != ".Info.xml") ofd.FileName = ofd.FileName.Substring(0, nIndex) + ".Info.xml";
					}
					m_FileName = ofd.FileName;
				}
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally {
				Cursor = Cursors.Default;
			}
		}
		private void mnuSave_Click(object sender, EventArgs e) {
			try {
				if(Directory.Exists(m_Fd.CurrentJobFolder)) sfd.InitialDirectory = m_Fd.CurrentJobFolder;
				else {
					if(Directory.Exists(m_Fd.JobFolder)) sfd.InitialDirectory = m_Fd.JobFolder;
					else sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				}
				sfd.Filter = "物件情報ﾌｧｲﾙ (*.Info.xml)|*.Info.xml";
				if(sfd.ShowDialog() == DialogResult.OK) {
					Cursor = Cursors.WaitCursor;
					// A ".Info.xml" suffix in any casing gets the exact casing. Otherwise the
					// first ".xml" and everything after it is replaced, so plan.xml becomes
					// plan.Info.xml. A name with neither is saved as given.
					int nIndex = sfd.FileName.ToUpper().IndexOf(".INFO.XML");
					if(nIndex != -1) {
						string extension = sfd.FileName.Substring(nIndex);
						if(extension != ".Info.xml") sfd.FileName = sfd.FileName.Substring(0, nIndex) + ".Info.xml";
					}
					else {
						nIndex = sfd.FileName.ToUpper().IndexOf(".XML");
						if(nIndex != -1) sfd.FileName = sfd.FileName.Substring(0, nIndex) + ".Info.xml";
					}
					// m_FileName is updated only after SaveData returns, because an exception
					// jumps to the catch.
					SaveData(sfd.FileName);
					m_FileName = sfd.FileName;
				}
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally {
				Cursor = Cursors.Default;
			}
		}
		private void mnuOverWrite_Click(object sender, EventArgs e) {
			try {
				// With no remembered path, or a file that no longer exists, this falls back to the
				// Save As handler. Otherwise it asks for confirmation and rewrites the same path.
				if(File.Exists(m_FileName)) {
					DialogResult result = MessageBox.Show(m_FileName + "\nに上書きします。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
					if(result == DialogResult.OK) {
						Cursor = Cursors.WaitCursor;
						SaveData(m_FileName);
					}
				}
				else mnuSave_Click(this, EventArgs.Empty);
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally {
				Cursor = Cursors.Default;
			}
		}
		private void mnuClose_Click(object sender, EventArgs e) {
			// Shared by the save-and-close menu and btnOk, which is also the AcceptButton, so
			// Enter arrives here too. A failed Check keeps the form open with its error marks
			// visible.
			if(!Check()) {
				MessageBox.Show("入力したﾃﾞｰﾀに不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The only place the cancel flag is cleared, and only after validation succeeds.
			m_Cancel = false;
			Close();
		}
		/// <summary>
		/// Leaves m_Cancel true. It is also bound to btnCancel, the form's CancelButton, so Esc
		/// arrives here too.
		/// </summary>
		private void mnuCancel_Click(object sender, EventArgs e) {
			Close();
		}
		/// <summary>
		/// Looks for マニュアル.pdf in the application folder and passes it to Process.Start, which
		/// opens it with the program associated with the file type. A missing file gets a message
		/// instead.
		/// </summary>
		private void mnuManual_Click(object sender, EventArgs e) {
			try {
				string fileName = Application.StartupPath + "\\マニュアル.pdf";
				if(File.Exists(fileName)) Process.Start(fileName);
				else MessageBox.Show(fileName + "\nが見つかりません。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// Shows the version dialog modally and disposes it once it closes.
		/// </summary>
		private void mnuVersion_Click(object sender, EventArgs e) {
			frmVersion frm = new frmVersion();
			frm.ShowDialog();
			frm.Dispose();
		}
		/// <summary>
		/// Chooses a hint by the column under the pointer when it enters, using the column layout
		/// from ShowTable. sts.Items[0] is the label sl, so Control_MouseLeave and fg_MouseLeave
		/// clear the same text. Entering over any other column leaves the label unchanged.
		/// </summary>
		private void fg_MouseEnter(object sender, EventArgs e) {
			switch(fg.MouseCol) {
				case 1:
					sts.Items[0].Text = "階";
					break;
				case 2:
					sts.Items[0].Text = "X方向地震力(kN)を入力します。";
					break;
				case 3:
					sts.Items[0].Text = "Y方向地震力(kN)を入力します。";
					break;
				case 4:
					sts.Items[0].Text = "X方向風圧力(kN)を入力します。";
					break;
				case 5:
					sts.Items[0].Text = "Y方向風圧力(kN)を入力します。";
					break;
			}
		}
		/// <summary>
		/// Clears the grid hint the same way the other controls' leave handler does.
		/// </summary>
		private void fg_MouseLeave(object sender, EventArgs e) {
			sl.Text = string.Empty;
		}
		#region private method
		/// <summary>
		/// Called once, from the finally block of frmInfo_Load. A second call would subscribe every
		/// handler again, and each would then run twice per event.
		/// </summary>
		private void AddHandler() {
			this.dtpDate.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtJobTitle.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtClient.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtBuildAddress.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtCompany.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtOffice.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtStaff.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtArchitect.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtTitle.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtX.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtY.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboGridPitch.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtMemo.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtConstruction.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboStructure.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboBuildSize.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboBuildRegion.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboFireProof.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboQuakeZoneCoef.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboRoughness.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboWindSpeed.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtMaxHeight.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtEaveHeight.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFloorHeight3.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFloorHeight2.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFloorHeight1.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFloorLevel.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtTotalArea.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtWallHeight.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtInflection.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboSnowSpec.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboBuildSpec.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboSoilType.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.cboFootingType.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtSoilCapacity.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFootingHeight.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFootingDepth.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtSlabLevel.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtSlabThickness.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtBaseThickness.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.chkHasStirrupHook.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFc.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFtlSmall.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFtsSmall.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFtlLarge.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.txtFtsLarge.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.btnOk.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.btnCancel.MouseEnter += new EventHandler(this.Control_MouseEnter);
			this.dtpDate.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtJobTitle.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtClient.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtBuildAddress.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtCompany.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtOffice.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtStaff.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtArchitect.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtTitle.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtX.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtY.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboGridPitch.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtMemo.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtConstruction.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboStructure.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboBuildSize.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboBuildRegion.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboFireProof.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboQuakeZoneCoef.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboRoughness.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboWindSpeed.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtMaxHeight.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtEaveHeight.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFloorHeight3.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFloorHeight2.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFloorHeight1.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFloorLevel.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtTotalArea.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtWallHeight.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtInflection.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboSnowSpec.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboBuildSpec.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboSoilType.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.cboFootingType.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtSoilCapacity.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFootingHeight.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFootingDepth.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtSlabLevel.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtSlabThickness.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtBaseThickness.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.chkHasStirrupHook.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFc.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFtlSmall.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFtsSmall.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFtlLarge.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.txtFtsLarge.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.btnOk.MouseLeave += new EventHandler(this.Control_MouseLeave);
			this.btnCancel.MouseLeave += new EventHandler(this.Control_MouseLeave);
			// From here on, setting these controls' values, including from LoadData, raises the
			// change handlers through events as well.
			this.cboStructure.SelectedIndexChanged += new EventHandler(this.cboStructure_SelectedIndexChanged);
			this.cboBuildSize.SelectedIndexChanged += new EventHandler(this.cboBuildSize_SelectedIndexChanged);
			this.cboBuildRegion.SelectedIndexChanged += new EventHandler(this.cboBuildRegion_SelectedIndexChanged);
			this.cboFootingType.SelectedIndexChanged += new EventHandler(this.cboFootingType_SelectedIndexChanged);
			this.chkHasPentHouse.CheckedChanged += new EventHandler(this.chkHasPentHouse_CheckedChanged);
			this.txtJobTitle.TextChanged += new EventHandler(this.txtJobTitle_TextChanged);
			this.mnuOpen.Click += new EventHandler(this.mnuOpen_Click);
			this.mnuSave.Click += new EventHandler(this.mnuSave_Click);
			this.mnuOverWrite.Click += new EventHandler(this.mnuOverWrite_Click);
			this.mnuClose.Click += new EventHandler(this.mnuClose_Click);
			// OK and the save-and-close menu share one handler, as do the two cancel commands.
			this.btnOk.Click += new EventHandler(this.mnuClose_Click);
			this.mnuCancel.Click += new EventHandler(this.mnuCancel_Click);
			this.btnCancel.Click += new EventHandler(this.mnuCancel_Click);
			this.mnuManual.Click += new EventHandler(this.mnuManual_Click);
			this.mnuVersion.Click += new EventHandler(this.mnuVersion_Click);
			this.fg.MouseEnter += new EventHandler(this.fg_MouseEnter);
			this.fg.MouseLeave += new EventHandler(this.fg_MouseLeave);
		}
		/// <summary>
		/// All five columns hold strings. Values stay as the grid shows them, floors are matched as
		/// text '1' to '4', and readers convert with Convert.ToSingle. The column order is the
		/// order of grid columns 1 to 5.
		/// </summary>
		private void CreateTable() {
			m_Table = new DataTable();
			DataColumn column;
			column = new DataColumn("F_Floor", typeof(string));
			m_Table.Columns.Add(column);
			column = new DataColumn("F_QuakeX", typeof(string));
			m_Table.Columns.Add(column);
			column = new DataColumn("F_QuakeY", typeof(string));
			m_Table.Columns.Add(column);
			column = new DataColumn("F_WindX", typeof(string));
			m_Table.Columns.Add(column);
			column = new DataColumn("F_WindY", typeof(string));
			m_Table.Columns.Add(column);
			column.Dispose();
		}
		/// <summary>
		/// Clears the table and adds four rows, floor 4 first. The table is reused, so the grid's
		/// view of it picks up the new rows.
		/// </summary>
		private void AddRecord() {
			m_Table.Clear();
			for(int ii=4; ii>0; ii--) {
				DataRow row = m_Table.NewRow();
				row["F_Floor"] = ii.ToString();
				// Floors within NofStories take the buffers with one decimal; higher floors get
				// "0". For two storeys with m_QuakeX = {12.34, 5, 7, 9}, floor 1 shows 12.3, floor
				// 2 shows 5.0, and floors 3 and 4 show 0.
				if(ii <= NofStories) {
					row["F_QuakeX"] = m_QuakeX[ii-1].ToString("0.0");
					row["F_QuakeY"] = m_QuakeY[ii-1].ToString("0.0");
					row["F_WindX"] = m_WindX[ii-1].ToString("0.0");
					row["F_WindY"] = m_WindY[ii-1].ToString("0.0");
				}
				else {
					row["F_QuakeX"] = "0";
					row["F_QuakeY"] = "0";
					row["F_WindX"] = "0";
					row["F_WindY"] = "0";
				}
				m_Table.Rows.Add(row);
			}
		}
		/// <summary>
		/// Reads the key/value Info table and pushes each known key into its control or force
		/// buffer, in file order. Unknown keys are ignored, and missing keys leave current values.
		/// Order matters: Structure, BuildSize and FootingType reset dependent fields, and the rows
		/// for those fields come later in the order SaveData writes, so they overwrite the resets.
		/// </summary>
		private void LoadData(string fileName) {
			DataSet DS = null;
			DataTable DT = null;
			FileStream fs = null;
			XmlTextReader reader = null;
			try {
				DS = new DataSet("FootingDesigner");
				// Opens for reading while letting other processes keep the file open for reading
				// or writing.
				fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				reader = new XmlTextReader(fs);
				// With no resolver, the reader resolves no external entities or DTD references.
				reader.XmlResolver = null;
				DS.ReadXml(reader);
				reader.Close();
				fs.Close();
				// A file without an Info table changes nothing, and the grid is not rebuilt.
				if(DS.Tables.Contains("Info")) {
					for(int ii=0; ii<DS.Tables["Info"].Rows.Count; ii++) {
						DataRow row = DS.Tables["Info"].Rows[ii];
						// Opening happens from the menu after Load, so setting txtJobTitle.Text
						// here fires txtJobTitle_TextChanged and rewrites txtTitle. The saved
						// Title row comes later and restores the stored title.
						if(row["F_Key"].ToString() == "Date") dtpDate.Value = Convert.ToDateTime(row["F_Value"]);
						else if(row["F_Key"].ToString() == "JobTitle") txtJobTitle.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Client") txtClient.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "BuildAddress") txtBuildAddress.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Company") txtCompany.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Office") txtOffice.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Staff") txtStaff.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Architect") txtArchitect.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Title") txtTitle.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "X") txtX.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Y") txtY.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "GridPitch") cboGridPitch.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Memo") txtMemo.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Construction") txtConstruction.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Structure") {
							cboStructure.Text = row["F_Value"].ToString();
							// Resets the wall inputs or rebuilds the snow list for the current
							// region. BuildRegion and SnowSpec rows come later, and the region
							// change refreshes the list again before SnowSpec is applied.
							cboStructure_SelectedIndexChanged(this, EventArgs.Empty);
						}
						else if(row["F_Key"].ToString() == "BuildSize") {
							cboBuildSize.Text = row["F_Value"].ToString();
							// BuildSize and HasPentHouse come before the floor heights and force
							// keys, so NofStories is final before AddRecord runs at the end.
							cboBuildSize_SelectedIndexChanged(this, EventArgs.Empty);
						}
						else if(row["F_Key"].ToString() == "HasPentHouse") chkHasPentHouse.Checked = Convert.ToBoolean(row["F_Value"]);
						else if(row["F_Key"].ToString() == "BuildRegion") cboBuildRegion.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FireProof") cboFireProof.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "QuakeZoneCoef") cboQuakeZoneCoef.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Roughness") cboRoughness.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "WindSpeed") cboWindSpeed.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "MaxHeight") txtMaxHeight.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "EaveHeight") txtEaveHeight.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FloorHeight4") txtFloorHeight4.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FloorHeight3") txtFloorHeight3.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FloorHeight2") txtFloorHeight2.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FloorHeight1") txtFloorHeight1.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FloorLevel") txtFloorLevel.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "TotalArea") txtTotalArea.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "WallHeight") txtWallHeight.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "Inflection") txtInflection.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "SnowSpec") cboSnowSpec.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "BuildSpec") cboBuildSpec.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "SoilType") cboSoilType.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FootingType") {
							cboFootingType.Text = row["F_Value"].ToString();
							// Fills slab or base fields with standard values. The SlabLevel,
							// SlabThickness or BaseThickness rows that follow replace them.
							cboFootingType_SelectedIndexChanged(this, EventArgs.Empty);
						}
						else if(row["F_Key"].ToString() == "SoilCapacity") txtSoilCapacity.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FootingHeight") txtFootingHeight.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "FootingDepth") txtFootingDepth.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "SlabLevel") txtSlabLevel.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "SlabThickness") txtSlabThickness.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "BaseThickness") txtBaseThickness.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "HasStirrupHook") chkHasStirrupHook.Checked = Convert.ToBoolean(row["F_Value"]);
						else if(row["F_Key"].ToString() == "Fc") txtFc.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "ftlSmall") txtFtlSmall.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "ftsSmall") txtFtsSmall.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "ftlLarge") txtFtlLarge.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "ftsLarge") txtFtsLarge.Text = row["F_Value"].ToString();
						else if(row["F_Key"].ToString() == "QuakeX1") m_QuakeX[0] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "QuakeX2") m_QuakeX[1] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "QuakeX3") m_QuakeX[2] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "QuakeX4") m_QuakeX[3] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "QuakeY1") m_QuakeY[0] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "QuakeY2") m_QuakeY[1] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "QuakeY3") m_QuakeY[2] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "QuakeY4") m_QuakeY[3] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "WindX1") m_WindX[0] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "WindX2") m_WindX[1] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "WindX3") m_WindX[2] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "WindX4") m_WindX[3] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "WindY1") m_WindY[0] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "WindY2") m_WindY[1] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "WindY3") m_WindY[2] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "WindY4") m_WindY[3] = Convert.ToSingle(row["F_Value"]);
						else if(row["F_Key"].ToString() == "Policy" || row["F_Key"].ToString() == "Polycy") txtPolicy.Text = row["F_Value"].ToString();
					}
					// Rebuilds the grid rows from the force buffers just read and the loaded
					// storey count. Force keys missing from the file keep their earlier buffer
					// values.
					AddRecord();
				}
			}
			catch(Exception ex) {
				// Adds the method name to the message, for example "...(frmInfo.LoadData)", for
				// the message box in mnuOpen_Click. Controls set before the failing row keep their
				// new values.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".LoadData)");
			}
			finally {
				// Runs on success and failure. The reader is closed again only if it is still
				// open, and closing the stream twice does no harm.
				if(DS != null) DS.Dispose();
				if(DT != null) DT.Dispose();
				if(reader != null) {
					if(reader.ReadState != ReadState.Closed) reader.Close();
				}
				if(fs != null)fs.Close();
			}
		}
		/// <summary>
		/// Writes every setting as an F_Key/F_Value string row in a table named Info, in the order
		/// LoadData depends on. It then writes the DataSet as indented XML to the given path.
		/// </summary>
		private void SaveData(string fileName) {
			DataSet DS = null;
			DataTable DT = null;
			DataColumn col = null;
			DataRow row;
			FileStream fs = null;
			XmlTextWriter writer = null;
			try {
				DS = new DataSet("Shc");
				DT = new DataTable("Info");
				col = new DataColumn("F_Key", typeof(System.String));
				DT.Columns.Add(col);
				col = new DataColumn("F_Value", typeof(System.String));
				DT.Columns.Add(col);
				row = DT.NewRow();
				row["F_Key"] = "Date";
				// The date is stored as yyyy/MM/dd text without a time part. LoadData parses it
				// back with Convert.ToDateTime.
				row["F_Value"] = dtpDate.Value.ToString("yyyy/MM/dd");
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "JobTitle";
				row["F_Value"] = txtJobTitle.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Client";
				row["F_Value"] = txtClient.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "BuildAddress";
				row["F_Value"] = txtBuildAddress.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Company";
				row["F_Value"] = txtCompany.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Office";
				row["F_Value"] = txtOffice.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Staff";
				row["F_Value"] = txtStaff.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Architect";
				row["F_Value"] = txtArchitect.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Title";
				row["F_Value"] = txtTitle.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "X";
				row["F_Value"] = txtX.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Y";
				row["F_Value"] = txtY.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "GridPitch";
				row["F_Value"] = cboGridPitch.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Memo";
				row["F_Value"] = txtMemo.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Construction";
				row["F_Value"] = txtConstruction.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Structure";
				row["F_Value"] = cboStructure.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "BuildSize";
				row["F_Value"] = cboBuildSize.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "HasPentHouse";
				row["F_Value"] = chkHasPentHouse.Checked.ToString();
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "BuildRegion";
				row["F_Value"] = cboBuildRegion.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FireProof";
				row["F_Value"] = cboFireProof.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "QuakeZoneCoef";
				row["F_Value"] = cboQuakeZoneCoef.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Roughness";
				row["F_Value"] = cboRoughness.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "WindSpeed";
				row["F_Value"] = cboWindSpeed.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "MaxHeight";
				row["F_Value"] = txtMaxHeight.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "EaveHeight";
				row["F_Value"] = txtEaveHeight.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FloorHeight4";
				row["F_Value"] = txtFloorHeight4.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FloorHeight3";
				row["F_Value"] = txtFloorHeight3.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FloorHeight2";
				row["F_Value"] = txtFloorHeight2.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FloorHeight1";
				row["F_Value"] = txtFloorHeight1.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FloorLevel";
				row["F_Value"] = txtFloorLevel.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "TotalArea";
				row["F_Value"] = txtTotalArea.Text;
				DT.Rows.Add(row);
				// Wall inputs are written only for 壁構造 and span-table choices only for ｽﾊﾟﾝ表使用,
				// the same fields the structure handler leaves enabled.
				if(cboStructure.Text == "壁構造") {
					row = DT.NewRow();
					row["F_Key"] = "WallHeight";
					row["F_Value"] = txtWallHeight.Text;
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "Inflection";
					row["F_Value"] = txtInflection.Text;
					DT.Rows.Add(row);
				}
				else if(cboStructure.Text == "ｽﾊﾟﾝ表使用") {
					row = DT.NewRow();
					row["F_Key"] = "SnowSpec";
					row["F_Value"] = cboSnowSpec.Text;
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "BuildSpec";
					row["F_Value"] = cboBuildSpec.Text;
					DT.Rows.Add(row);
				}
				row = DT.NewRow();
				row["F_Key"] = "SoilType";
				row["F_Value"] = cboSoilType.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FootingType";
				row["F_Value"] = cboFootingType.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "SoilCapacity";
				row["F_Value"] = txtSoilCapacity.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FootingHeight";
				row["F_Value"] = txtFootingHeight.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "FootingDepth";
				row["F_Value"] = txtFootingDepth.Text;
				DT.Rows.Add(row);
				// In the same way, slab level and thickness are written for べた基礎 and base
				// thickness for any other footing.
				if(cboFootingType.Text == "べた基礎") {
					row = DT.NewRow();
					row["F_Key"] = "SlabLevel";
					row["F_Value"] = txtSlabLevel.Text;
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "SlabThickness";
					row["F_Value"] = txtSlabThickness.Text;
					DT.Rows.Add(row);
				}
				else {
					row = DT.NewRow();
					row["F_Key"] = "BaseThickness";
					row["F_Value"] = txtBaseThickness.Text;
					DT.Rows.Add(row);
				}
				row = DT.NewRow();
				row["F_Key"] = "HasStirrupHook";
				row["F_Value"] = chkHasStirrupHook.Checked.ToString();
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "Fc";
				row["F_Value"] = txtFc.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "ftlSmall";
				row["F_Value"] = txtFtlSmall.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "ftsSmall";
				row["F_Value"] = txtFtsSmall.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "ftlLarge";
				row["F_Value"] = txtFtlLarge.Text;
				DT.Rows.Add(row);
				row = DT.NewRow();
				row["F_Key"] = "ftsLarge";
				row["F_Value"] = txtFtsLarge.Text;
				DT.Rows.Add(row);
				// Force values come from the table the grid edits rather than from the buffers, so
				// current grid edits are saved. Each floor row found adds four keys. After Load
				// the table holds floors 1 to 4, so all sixteen keys are written, with floors
				// above NofStories as 0.
				DataRow[] rows = m_Table.Select("F_Floor = '1'", string.Empty, DataViewRowState.CurrentRows);
				if(rows.Length != 0) {
					row = DT.NewRow();
					row["F_Key"] = "QuakeX1";
					row["F_Value"] = rows[0]["F_QuakeX"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "QuakeY1";
					row["F_Value"] = rows[0]["F_QuakeY"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "WindX1";
					row["F_Value"] = rows[0]["F_WindX"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "WindY1";
					row["F_Value"] = rows[0]["F_WindY"].ToString();
					DT.Rows.Add(row);
				}
				rows = m_Table.Select("F_Floor = '2'", string.Empty, DataViewRowState.CurrentRows);
				if(rows.Length != 0) {
					row = DT.NewRow();
					row["F_Key"] = "QuakeX2";
					row["F_Value"] = rows[0]["F_QuakeX"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "QuakeY2";
					row["F_Value"] = rows[0]["F_QuakeY"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "WindX2";
					row["F_Value"] = rows[0]["F_WindX"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "WindY2";
					row["F_Value"] = rows[0]["F_WindY"].ToString();
					DT.Rows.Add(row);
				}
				rows = m_Table.Select("F_Floor = '3'", string.Empty, DataViewRowState.CurrentRows);
				if(rows.Length != 0) {
					row = DT.NewRow();
					row["F_Key"] = "QuakeX3";
					row["F_Value"] = rows[0]["F_QuakeX"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "QuakeY3";
					row["F_Value"] = rows[0]["F_QuakeY"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "WindX3";
					row["F_Value"] = rows[0]["F_WindX"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "WindY3";
					row["F_Value"] = rows[0]["F_WindY"].ToString();
					DT.Rows.Add(row);
				}
				rows = m_Table.Select("F_Floor = '4'", string.Empty, DataViewRowState.CurrentRows);
				if(rows.Length != 0) {
					row = DT.NewRow();
					row["F_Key"] = "QuakeX4";
					row["F_Value"] = rows[0]["F_QuakeX"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "QuakeY4";
					row["F_Value"] = rows[0]["F_QuakeY"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "WindX4";
					row["F_Value"] = rows[0]["F_WindX"].ToString();
					DT.Rows.Add(row);
					row = DT.NewRow();
					row["F_Key"] = "WindY4";
					row["F_Value"] = rows[0]["F_WindY"].ToString();
					DT.Rows.Add(row);
				}
				row = DT.NewRow();
				// Stored under the key Polycy; LoadData accepts both this key and Policy.
				row["F_Key"] = "Polycy";
				row["F_Value"] = txtPolicy.Text;
				DT.Rows.Add(row);
				DS.Tables.Add(DT);
				// FileMode.Create replaces an existing file at the same path.
				fs = new FileStream(fileName, FileMode.Create);
				// Shift-JIS is used for the bytes and named in the XML declaration that
				// WriteStartDocument writes.
				writer = new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				DS.WriteXml(writer);
				writer.Close();
				fs.Close();
			}
			catch(Exception ex) {
				// Adds the method name to the message, for example "...(frmInfo.SaveData)", for
				// the message boxes in the save handlers.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".SaveData)");
			}
			finally {
				if(DS != null) DS.Dispose();
				if(DT != null) DT.Dispose();
				if(col != null) col.Dispose();
				if(writer != null) {
					if(writer.WriteState != WriteState.Closed) writer.Close();
				}
				if(fs != null) fs.Close();
			}
		}
		/// <summary>
		/// Binds the grid to a view of m_Table sorted by floor descending, so floor 4 is the top
		/// data row, then lays out headers, alignment and widths. Redraw is off during setup and
		/// restored in finally even if a step throws, and the exception is rethrown with the method
		/// name for frmInfo_Load.
		/// </summary>
		private void ShowTable() {
			try {
				fg.Redraw = false;
				string rowFilter = string.Empty;
				string sortString = "F_Floor DESC";
				DataView dv = new DataView(m_Table, rowFilter, sortString, DataViewRowState.CurrentRows);
				fg.DataSource = dv;
				fg.ShowCursor = true;
				fg.HighLight = HighLightEnum.Always;
				fg.AllowAddNew = false;
				fg.AllowEditing = true;
				fg.AllowDelete = false;
				fg.AllowSorting = AllowSortingEnum.None;
				fg.AllowMerging = AllowMergingEnum.RestrictCols;
				// Row 0 repeats each force caption over its X and Y columns, and column 1 holds 階
				// in both header rows. These merge settings let identical neighbouring captions
				// join into one cell.
				fg.Rows[0].AllowMerging = true;
				fg.Cols[1].AllowMerging = true;
				fg.Cols[2].AllowMerging = true;
				// Two fixed rows: row 0 names the force type and row 1 the direction, and data
				// rows start at index 2.
				fg.Rows.Fixed = 2;
				fg.ShowSortPosition = ShowSortPositionEnum.None;
				fg[0, 1] = "階";
				fg[0, 2] = "地震力(kN)";
				fg[0, 3] = "地震力(kN)";
				fg[0, 4] = "風圧力(kN)";
				fg[0, 5] = "風圧力(kN)";
				fg[1, 1] = "階";
				fg[1, 2] = "X";
				fg[1, 3] = "Y";
				fg[1, 4] = "X";
				fg[1, 5] = "Y";
				// Captions are centred and numbers right-aligned; column 1, the floor, is then
				// centred as well.
				for(int nCol=1; nCol<fg.Cols.Count; nCol++) {
					fg.Cols[nCol].TextAlignFixed = TextAlignEnum.CenterCenter;
					fg.Cols[nCol].TextAlign = TextAlignEnum.RightCenter;
				}
				fg.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
				// Hiding column 0 leaves the five table columns at indexes 1 to 5, which
				// fg_MouseEnter relies on.
				fg.Cols[0].Visible = false;
				fg.Cols[1].Width = 45;
				fg.Cols[2].Width = 55;
				fg.Cols[3].Width = 55;
				fg.Cols[4].Width = 55;
				fg.Cols[5].Width = 55;
				fg.Rows.MinSize = 19;
			}
			catch(Exception ex) {
				throw new ApplicationException(ex.Message + "(" + this.Name + ".ShowTable)");
			}
			finally {
				fg.Redraw = true;
			}
		}
		/// <summary>
		/// Validates every input and keeps going after a failure. All bad controls get an err mark
		/// and all bad grid cells get a column error in a single pass. Returns true only if nothing
		/// failed.
		/// </summary>
		private bool Check() {
			bool rslt = true;
			//エラーアイコンのクリア
			Fd.ClearErrIcon(err, this);
			Fd.ClearGridErr(m_Table);
			//日付
			if(!Information.IsDate(dtpDate.Value)) {
				rslt = false;
				err.SetError(dtpDate, "選択して下さい。");
			}
			// Job title, company, staff and report title are required. Client, address, office,
			// architect and memo may be empty.
			if(txtJobTitle.Text == string.Empty) {
				rslt = false;
				err.SetError(txtJobTitle, "入力して下さい。");
			}
			if(txtCompany.Text == string.Empty) {
				rslt = false;
				err.SetError(txtCompany, "入力して下さい。");
			}
			if(txtStaff.Text == string.Empty) {
				rslt = false;
				err.SetError(txtStaff, "入力して下さい。");
			}
			if(txtTitle.Text == string.Empty) {
				rslt = false;
				err.SetError(txtTitle, "入力して下さい。");
			}
			// Each numeric test calls Information.IsNumeric before Convert.ToSingle, so bad text
			// is marked rather than thrown. Drawing width, height and grid pitch must be greater
			// than 0.
			if(Information.IsNumeric(txtX.Text)) {
				float s = Convert.ToSingle(txtX.Text);
				if(s <= 0){
					rslt = false;
					err.SetError(txtX, "0より大きい数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtX, "0より大きい数値を入力して下さい。");
			}
			if(Information.IsNumeric(txtY.Text)) {
				float s = Convert.ToSingle(txtY.Text);
				if(s <= 0){
					rslt = false;
					err.SetError(txtY, "0より大きい数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtY, "0より大きい数値を入力して下さい。");
			}
			if(Information.IsNumeric(cboGridPitch.Text)) {
				float s = Convert.ToSingle(cboGridPitch.Text);
				if(s <= 0){
					rslt = false;
					err.SetError(cboGridPitch, "0より大きい数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(cboGridPitch, "0より大きい数値を入力して下さい。");
			}
			if(txtConstruction.Text == string.Empty) {
				rslt = false;
				err.SetError(txtConstruction, "入力して下さい。");
			}
			//構造区分
			if(cboStructure.SelectedIndex == -1) {
				rslt = false;
				err.SetError(cboStructure, "選択して下さい。");
			}
			//建物階数
			if(cboBuildSize.SelectedIndex != -1) {
				// Span tables are refused for ３階建て. A missing storey count is reported on its own
				// in the else branch.
				if(cboStructure.Text == "ｽﾊﾟﾝ表使用" && cboBuildSize.Text == "３階建て") {
					rslt = false;
					err.SetError(cboBuildSize, "3階建てにはｽﾊﾟﾝ表を使用できません。");
				}
			}
			else {
				rslt = false;
				err.SetError(cboBuildSize, "選択して下さい。");
			}
			if(cboBuildRegion.SelectedIndex == -1) {
				rslt = false;
				err.SetError(cboBuildRegion, "選択して下さい。");
			}
			if(cboFireProof.SelectedIndex == -1) {
				rslt = false;
				err.SetError(cboFireProof, "選択して下さい。");
			}
			// The quake zone coefficient must be at least 1.0 and the wind speed at least 30. Both
			// combos are editable, so typed values go through these tests too.
			if(Information.IsNumeric(cboQuakeZoneCoef.Text)) {
				float s = Convert.ToSingle(cboQuakeZoneCoef.Text);
				if(s < 1){
					rslt = false;
					err.SetError(cboQuakeZoneCoef, "1.0以上の数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(cboQuakeZoneCoef, "1.0以上の数値を入力して下さい。");
			}
			if(cboRoughness.SelectedIndex == -1) {
				rslt = false;
				err.SetError(cboRoughness, "選択して下さい。");
			}
			if(Information.IsNumeric(cboWindSpeed.Text)) {
				float s = Convert.ToSingle(cboWindSpeed.Text);
				if(s < 30){
					rslt = false;
					err.SetError(cboWindSpeed, "30以上の数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(cboWindSpeed, "30以上の数値を入力して下さい。");
			}
			// Maximum height and eave height must be greater than 0.
			if(Information.IsNumeric(txtMaxHeight.Text)) {
				float s = Convert.ToSingle(txtMaxHeight.Text);
				if(s <= 0){
					rslt = false;
					err.SetError(txtMaxHeight, "0以上の数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtMaxHeight, "0以上の数値を入力して下さい。");
			}
			if(Information.IsNumeric(txtEaveHeight.Text)) {
				float s = Convert.ToSingle(txtEaveHeight.Text);
				if(s <= 0){
					rslt = false;
					err.SetError(txtEaveHeight, "0以上の数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtEaveHeight, "0以上の数値を入力して下さい。");
			}
			// Floor heights are checked only when a storey count is chosen, and only up to
			// NofStories. For example, ２階建て with a penthouse checks boxes 1 to 3.
			if(cboBuildSize.SelectedIndex != -1) {
				int n = NofStories;
				if(Information.IsNumeric(txtFloorHeight1.Text)) {
					float s = Convert.ToSingle(txtFloorHeight1.Text);
					if(s <= 0){
						rslt = false;
						err.SetError(txtFloorHeight1, "0より大きい数値を入力して下さい。");
					}
				}
				else {
					rslt = false;
					err.SetError(txtFloorHeight1, "0より大きい数値を入力して下さい。");
				}
				if(n > 1) {
					if(Information.IsNumeric(txtFloorHeight2.Text)) {
						float s = Convert.ToSingle(txtFloorHeight2.Text);
						if(s <= 0){
							rslt = false;
							err.SetError(txtFloorHeight2, "0より大きい数値を入力して下さい。");
						}
					}
					else {
						rslt = false;
						err.SetError(txtFloorHeight2, "0より大きい数値を入力して下さい。");
					}
				}
				if(n > 2) {
					if(Information.IsNumeric(txtFloorHeight3.Text)) {
						float s = Convert.ToSingle(txtFloorHeight3.Text);
						if(s <= 0){
							rslt = false;
							err.SetError(txtFloorHeight3, "0より大きい数値を入力して下さい。");
						}
					}
					else {
						rslt = false;
						err.SetError(txtFloorHeight3, "0より大きい数値を入力して下さい。");
					}
				}
				if(n > 3) {
					if(Information.IsNumeric(txtFloorHeight4.Text)) {
						float s = Convert.ToSingle(txtFloorHeight4.Text);
						if(s <= 0){
							rslt = false;
							err.SetError(txtFloorHeight4, "0より大きい数値を入力して下さい。");
						}
					}
					else {
						rslt = false;
						err.SetError(txtFloorHeight4, "0より大きい数値を入力して下さい。");
					}
				}
			}
			if(Information.IsNumeric(txtFloorLevel.Text)) {
				float s = Convert.ToSingle(txtFloorLevel.Text);
				if(s <= 0){
					rslt = false;
					err.SetError(txtFloorLevel, "0より大きい数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtFloorLevel, "0より大きい数値を入力して下さい。");
			}
			// Total area is optional: empty or non-numeric text passes, and only a negative number
			// fails.
			if(Information.IsNumeric(txtTotalArea.Text)) {
				float s = Convert.ToSingle(txtTotalArea.Text);
				if(s < 0){
					rslt = false;
					err.SetError(txtTotalArea, "0以上の数値を入力して下さい。");
				}
			}
			// 壁構造 needs a wall height above 0 and an inflection ratio from 0 to 1 inclusive.
			// ｽﾊﾟﾝ表使用 needs both span-table choices. 軸組構造 adds no checks here.
			if(cboStructure.Text == "壁構造") {
				if(Information.IsNumeric(txtWallHeight.Text)) {
					float s = Convert.ToSingle(txtWallHeight.Text);
					if(s <= 0){
						rslt = false;
						err.SetError(txtWallHeight, "0より大きい数値を入力して下さい。");
					}
				}
				else {
					rslt = false;
					err.SetError(txtWallHeight, "0より大きい数値を入力して下さい。");
				}
				if(Information.IsNumeric(txtInflection.Text)) {
					float s = Convert.ToSingle(txtInflection.Text);
					if(s < 0 || s > 1){
						rslt = false;
						err.SetError(txtInflection, "0～1の数値を入力して下さい。");
					}
				}
				else {
					rslt = false;
					err.SetError(txtInflection, "0～1の数値を入力して下さい。");
				}
			}
			else if(cboStructure.Text == "ｽﾊﾟﾝ表使用") {
				if(cboSnowSpec.SelectedIndex == -1) {
					rslt = false;
					err.SetError(cboSnowSpec, "選択して下さい。");
				}
				if(cboBuildSpec.SelectedIndex == -1) {
					rslt = false;
					err.SetError(cboBuildSpec, "選択して下さい。");
				}
			}
			if(cboSoilType.SelectedIndex == -1) {
				rslt = false;
				err.SetError(cboSoilType, "選択して下さい。");
			}
			if(cboFootingType.SelectedIndex == -1) {
				rslt = false;
				err.SetError(cboFootingType, "選択して下さい。");
			}
			// Soil capacity, rise height and embedment depth accept 0 and above.
			if(Information.IsNumeric(txtSoilCapacity.Text)) {
				float s = Convert.ToSingle(txtSoilCapacity.Text);
				if(s < 0){
					rslt = false;
					err.SetError(txtSoilCapacity, "0以上の数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtSoilCapacity, "0以上の数値を入力して下さい。");
			}
			if(Information.IsNumeric(txtFootingHeight.Text)) {
				float s = Convert.ToSingle(txtFootingHeight.Text);
				if(s < 0){
					rslt = false;
					err.SetError(txtFootingHeight, "0以上の数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtFootingHeight, "0以上の数値を入力して下さい。");
			}
			if(Information.IsNumeric(txtFootingDepth.Text)) {
				float s = Convert.ToSingle(txtFootingDepth.Text);
				if(s < 0){
					rslt = false;
					err.SetError(txtFootingDepth, "0以上の数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtFootingDepth, "0以上の数値を入力して下さい。");
			}
			// べた基礎 accepts any numeric slab level, including zero or negative, and needs a slab
			// thickness above 0. Other footings need a base thickness above 0.
			if(cboFootingType.Text == "べた基礎") {
				if(!(Information.IsNumeric(txtSlabLevel.Text))) {
					rslt = false;
					err.SetError(txtSlabLevel, "数値を入力して下さい。");
				}
				if(Information.IsNumeric(txtSlabThickness.Text)) {
					float s = Convert.ToSingle(txtSlabThickness.Text);
					if(s <= 0){
						rslt = false;
						err.SetError(txtSlabThickness, "0より大きい数値を入力して下さい。");
					}
				}
				else {
					rslt = false;
					err.SetError(txtSlabThickness, "0より大きい数値を入力して下さい。");
				}
			}
			else {
				if(Information.IsNumeric(txtBaseThickness.Text)) {
					float s = Convert.ToSingle(txtBaseThickness.Text);
					if(s <= 0){
						rslt = false;
						err.SetError(txtBaseThickness, "0より大きい数値を入力して下さい。");
					}
				}
				else {
					rslt = false;
					err.SetError(txtBaseThickness, "0より大きい数値を入力して下さい。");
				}
			}
			// Concrete strength must be above 0. The four steel stress boxes are read-only in the
			// designer and are not checked.
			if(Information.IsNumeric(txtFc.Text)) {
				float s = Convert.ToSingle(txtFc.Text);
				if(s <= 0){
					rslt = false;
					err.SetError(txtFc, "0より大きい数値を入力して下さい。");
				}
			}
			else {
				rslt = false;
				err.SetError(txtFc, "0より大きい数値を入力して下さい。");
			}
			// Rows for floors above NofStories are skipped, so their values never block OK. Each
			// of the four force columns must be numeric and at least 0, and failures are attached
			// to the row's column with SetColumnError.
			for(int nRow=0; nRow<m_Table.Rows.Count; nRow++) {
				DataRow row = m_Table.Rows[nRow];
				int nFloor = Convert.ToInt32(row["F_Floor"]);
				if(nFloor <= NofStories) {
					if(Information.IsNumeric(row["F_QuakeX"])) {
						float s = Convert.ToSingle(row["F_QuakeX"]);
						if(s < 0){
							rslt = false;
							row.SetColumnError("F_QuakeX", "0以上の数値を入力して下さい。");
						}
					}
					else {
						rslt = false;
						row.SetColumnError("F_QuakeX", "0以上の数値を入力して下さい。");
					}
					if(Information.IsNumeric(row["F_QuakeY"])) {
						float s = Convert.ToSingle(row["F_QuakeY"]);
						if(s < 0){
							rslt = false;
							row.SetColumnError("F_QuakeY", "0以上の数値を入力して下さい。");
						}
					}
					else {
						rslt = false;
						row.SetColumnError("F_QuakeY", "0以上の数値を入力して下さい。");
					}
					if(Information.IsNumeric(row["F_WindX"])) {
						float s = Convert.ToSingle(row["F_WindX"]);
						if(s < 0){
							rslt = false;
							row.SetColumnError("F_WindX", "0以上の数値を入力して下さい。");
						}
					}
					else {
						rslt = false;
						row.SetColumnError("F_WindX", "0以上の数値を入力して下さい。");
					}
					if(Information.IsNumeric(row["F_WindY"])) {
						float s = Convert.ToSingle(row["F_WindY"]);
						if(s < 0){
							rslt = false;
							row.SetColumnError("F_WindY", "0以上の数値を入力して下さい。");
						}
					}
					else {
						rslt = false;
						row.SetColumnError("F_WindY", "0以上の数値を入力して下さい。");
					}
				}
			}
			return rslt;
		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The designer container owns components such as err. base.Dispose then releases the
			// form and its controls.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfo));
			this.mnu = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOverWrite = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSep0 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCancel = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuManual = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.tab = new System.Windows.Forms.TabControl();
			this.tab0 = new System.Windows.Forms.TabPage();
			this.txtMemo = new System.Windows.Forms.TextBox();
			this.lblMemo = new System.Windows.Forms.Label();
			this.cboGridPitch = new System.Windows.Forms.ComboBox();
			this.lblGridPitch = new System.Windows.Forms.Label();
			this.lblArchitect = new System.Windows.Forms.Label();
			this.txtArchitect = new System.Windows.Forms.TextBox();
			this.lblOffice = new System.Windows.Forms.Label();
			this.txtOffice = new System.Windows.Forms.TextBox();
			this.lblCompany = new System.Windows.Forms.Label();
			this.txtCompany = new System.Windows.Forms.TextBox();
			this.txtBuildAddress = new System.Windows.Forms.TextBox();
			this.lblJobTitle = new System.Windows.Forms.Label();
			this.txtJobTitle = new System.Windows.Forms.TextBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblClient = new System.Windows.Forms.Label();
			this.txtClient = new System.Windows.Forms.TextBox();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.lblStaff = new System.Windows.Forms.Label();
			this.txtStaff = new System.Windows.Forms.TextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.lblBuildAddress = new System.Windows.Forms.Label();
			this.txtY = new System.Windows.Forms.TextBox();
			this.lblDrawingArea = new System.Windows.Forms.Label();
			this.txtX = new System.Windows.Forms.TextBox();
			this.lblMulti = new System.Windows.Forms.Label();
			this.tab1 = new System.Windows.Forms.TabPage();
			this.lblFtsLarge = new System.Windows.Forms.Label();
			this.txtFtsLarge = new System.Windows.Forms.TextBox();
			this.txtFtlLarge = new System.Windows.Forms.TextBox();
			this.lblFtlLarge = new System.Windows.Forms.Label();
			this.chkHasBaseBarHook = new System.Windows.Forms.CheckBox();
			this.lblInflection = new System.Windows.Forms.Label();
			this.txtInflection = new System.Windows.Forms.TextBox();
			this.lblWallHeight = new System.Windows.Forms.Label();
			this.txtWallHeight = new System.Windows.Forms.TextBox();
			this.txtBaseThickness = new System.Windows.Forms.TextBox();
			this.lblBaseThickness = new System.Windows.Forms.Label();
			this.cboBuildSpec = new System.Windows.Forms.ComboBox();
			this.lblBuildSpec = new System.Windows.Forms.Label();
			this.cboSnowSpec = new System.Windows.Forms.ComboBox();
			this.lblSnowSpec = new System.Windows.Forms.Label();
			this.lblTotalArea = new System.Windows.Forms.Label();
			this.txtTotalArea = new System.Windows.Forms.TextBox();
			this.cboStructure = new System.Windows.Forms.ComboBox();
			this.lblStructure = new System.Windows.Forms.Label();
			this.txtConstruction = new System.Windows.Forms.TextBox();
			this.lblConstruction = new System.Windows.Forms.Label();
			this.lblFloorHeight4 = new System.Windows.Forms.Label();
			this.txtFloorHeight4 = new System.Windows.Forms.TextBox();
			this.chkHasPentHouse = new System.Windows.Forms.CheckBox();
			this.lblFtsSmall = new System.Windows.Forms.Label();
			this.lblFc = new System.Windows.Forms.Label();
			this.txtFtsSmall = new System.Windows.Forms.TextBox();
			this.txtFtlSmall = new System.Windows.Forms.TextBox();
			this.lblFtlSmall = new System.Windows.Forms.Label();
			this.txtFc = new System.Windows.Forms.TextBox();
			this.chkHasStirrupHook = new System.Windows.Forms.CheckBox();
			this.txtSlabLevel = new System.Windows.Forms.TextBox();
			this.lblSlabLevel = new System.Windows.Forms.Label();
			this.txtSlabThickness = new System.Windows.Forms.TextBox();
			this.lblSlabThickness = new System.Windows.Forms.Label();
			this.cboSoilType = new System.Windows.Forms.ComboBox();
			this.lblSoilType = new System.Windows.Forms.Label();
			this.grpSep0 = new System.Windows.Forms.GroupBox();
			this.txtFootingDepth = new System.Windows.Forms.TextBox();
			this.lblFootingDepth = new System.Windows.Forms.Label();
			this.txtFootingHeight = new System.Windows.Forms.TextBox();
			this.lblFootingHeight = new System.Windows.Forms.Label();
			this.cboFootingType = new System.Windows.Forms.ComboBox();
			this.lblFootingType = new System.Windows.Forms.Label();
			this.txtSoilCapacity = new System.Windows.Forms.TextBox();
			this.lblSoilCapacity = new System.Windows.Forms.Label();
			this.lblFloorLevel = new System.Windows.Forms.Label();
			this.txtFloorLevel = new System.Windows.Forms.TextBox();
			this.lblHorizontalForce = new System.Windows.Forms.Label();
			this.fg = new SYRALIO.C1FlexGridEx();
			this.cboFireProof = new System.Windows.Forms.ComboBox();
			this.lblFireProof = new System.Windows.Forms.Label();
			this.cboWindSpeed = new System.Windows.Forms.ComboBox();
			this.cboRoughness = new System.Windows.Forms.ComboBox();
			this.lblWindSpeed = new System.Windows.Forms.Label();
			this.lblRoughness = new System.Windows.Forms.Label();
			this.cboQuakeZoneCoef = new System.Windows.Forms.ComboBox();
			this.cboBuildRegion = new System.Windows.Forms.ComboBox();
			this.lblQuakeZoneCoef = new System.Windows.Forms.Label();
			this.lblBuildRegion = new System.Windows.Forms.Label();
			this.cboBuildSize = new System.Windows.Forms.ComboBox();
			this.lblBuildSize = new System.Windows.Forms.Label();
			this.txtMaxHeight = new System.Windows.Forms.TextBox();
			this.lblMaxHeight = new System.Windows.Forms.Label();
			this.lblEaveHeight = new System.Windows.Forms.Label();
			this.txtEaveHeight = new System.Windows.Forms.TextBox();
			this.lblFloorHeight3 = new System.Windows.Forms.Label();
			this.txtFloorHeight3 = new System.Windows.Forms.TextBox();
			this.lblFloorHeight2 = new System.Windows.Forms.Label();
			this.txtFloorHeight2 = new System.Windows.Forms.TextBox();
			this.lblFloorHeight1 = new System.Windows.Forms.Label();
			this.txtFloorHeight1 = new System.Windows.Forms.TextBox();
			this.tab2 = new System.Windows.Forms.TabPage();
			this.txtPolicy = new System.Windows.Forms.TextBox();
			this.lblPolicy = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.mnu.SuspendLayout();
			this.sts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			this.tab.SuspendLayout();
			this.tab0.SuspendLayout();
			this.tab1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.tab2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnu
			// 
			this.mnu.BackColor = System.Drawing.SystemColors.Window;
			this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuHelp});
			this.mnu.Location = new System.Drawing.Point(0, 0);
			this.mnu.Name = "mnu";
			this.mnu.Size = new System.Drawing.Size(654, 24);
			this.mnu.TabIndex = 2;
			this.mnu.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.AutoToolTip = true;
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOpen,
			this.mnuSave,
			this.mnuOverWrite,
			this.mnuSep0,
			this.mnuClose,
			this.mnuCancel});
			this.mnuFile.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(57, 20);
			this.mnuFile.Text = "ﾌｧｲﾙ(&F)";
			this.mnuFile.ToolTipText = "ﾌｧｲﾙ(File)";
			// 
			// mnuOpen
			// 
			this.mnuOpen.AutoToolTip = true;
			this.mnuOpen.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuOpen.Image")));
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.Size = new System.Drawing.Size(166, 22);
			this.mnuOpen.Text = "開く(&O)";
			this.mnuOpen.ToolTipText = "開く(Open)";
			// 
			// mnuSave
			// 
			this.mnuSave.AutoToolTip = true;
			this.mnuSave.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuSave.Image")));
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.Size = new System.Drawing.Size(166, 22);
			this.mnuSave.Text = "保存(&S)";
			this.mnuSave.ToolTipText = "名前を付けて保存(Save)";
			// 
			// mnuOverWrite
			// 
			this.mnuOverWrite.AutoToolTip = true;
			this.mnuOverWrite.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuOverWrite.Image = ((System.Drawing.Image)(resources.GetObject("mnuOverWrite.Image")));
			this.mnuOverWrite.Name = "mnuOverWrite";
			this.mnuOverWrite.Size = new System.Drawing.Size(166, 22);
			this.mnuOverWrite.Text = "上書(&W)";
			this.mnuOverWrite.ToolTipText = "上書保存(Overwrite)";
			// 
			// mnuSep0
			// 
			this.mnuSep0.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuSep0.Name = "mnuSep0";
			this.mnuSep0.Size = new System.Drawing.Size(163, 6);
			// 
			// mnuClose
			// 
			this.mnuClose.AutoToolTip = true;
			this.mnuClose.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuClose.Name = "mnuClose";
			this.mnuClose.Size = new System.Drawing.Size(166, 22);
			this.mnuClose.Text = "保存して閉じる(&X)";
			this.mnuClose.ToolTipText = "設定を保存して閉じる(Save And Close)";
			// 
			// mnuCancel
			// 
			this.mnuCancel.AutoToolTip = true;
			this.mnuCancel.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuCancel.Name = "mnuCancel";
			this.mnuCancel.Size = new System.Drawing.Size(166, 22);
			this.mnuCancel.Text = "ｷｬﾝｾﾙして閉じる(&C)";
			this.mnuCancel.ToolTipText = "ｷｬﾝｾﾙして閉じる(Cancel And Close)";
			// 
			// mnuHelp
			// 
			this.mnuHelp.AutoToolTip = true;
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuManual,
			this.mnuVersion});
			this.mnuHelp.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(60, 20);
			this.mnuHelp.Text = "ﾍﾙﾌﾟ(&H)";
			this.mnuHelp.ToolTipText = "ﾍﾙﾌﾟ(Help)";
			// 
			// mnuManual
			// 
			this.mnuManual.AutoToolTip = true;
			this.mnuManual.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuManual.Image = ((System.Drawing.Image)(resources.GetObject("mnuManual.Image")));
			this.mnuManual.Name = "mnuManual";
			this.mnuManual.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.mnuManual.Size = new System.Drawing.Size(155, 22);
			this.mnuManual.Text = "ﾏﾆｭｱﾙ(&M)";
			this.mnuManual.ToolTipText = "ﾏﾆｭｱﾙ(Manual)";
			// 
			// mnuVersion
			// 
			this.mnuVersion.AutoToolTip = true;
			this.mnuVersion.ForeColor = System.Drawing.Color.Chocolate;
			this.mnuVersion.Image = ((System.Drawing.Image)(resources.GetObject("mnuVersion.Image")));
			this.mnuVersion.Name = "mnuVersion";
			this.mnuVersion.Size = new System.Drawing.Size(155, 22);
			this.mnuVersion.Text = "ﾊﾞｰｼﾞｮﾝ情報(&V)";
			this.mnuVersion.ToolTipText = "ﾊﾞｰｼﾞｮﾝ情報(Version)";
			// 
			// sts
			// 
			this.sts.BackColor = System.Drawing.Color.OldLace;
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sl});
			this.sts.Location = new System.Drawing.Point(0, 539);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(654, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 3;
			// 
			// sl
			// 
			this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// err
			// 
			this.err.ContainerControl = this;
			// 
			// ofd
			// 
			this.ofd.Tag = "";
			// 
			// tab
			// 
			this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tab.Controls.Add(this.tab0);
			this.tab.Controls.Add(this.tab1);
			this.tab.Controls.Add(this.tab2);
			this.tab.Location = new System.Drawing.Point(5, 30);
			this.tab.Name = "tab";
			this.tab.SelectedIndex = 0;
			this.tab.Size = new System.Drawing.Size(655, 465);
			this.tab.TabIndex = 4;
			// 
			// tab0
			// 
			this.tab0.BackColor = System.Drawing.Color.OldLace;
			this.tab0.Controls.Add(this.txtMemo);
			this.tab0.Controls.Add(this.lblMemo);
			this.tab0.Controls.Add(this.cboGridPitch);
			this.tab0.Controls.Add(this.lblGridPitch);
			this.tab0.Controls.Add(this.lblArchitect);
			this.tab0.Controls.Add(this.txtArchitect);
			this.tab0.Controls.Add(this.lblOffice);
			this.tab0.Controls.Add(this.txtOffice);
			this.tab0.Controls.Add(this.lblCompany);
			this.tab0.Controls.Add(this.txtCompany);
			this.tab0.Controls.Add(this.txtBuildAddress);
			this.tab0.Controls.Add(this.lblJobTitle);
			this.tab0.Controls.Add(this.txtJobTitle);
			this.tab0.Controls.Add(this.lblDate);
			this.tab0.Controls.Add(this.lblClient);
			this.tab0.Controls.Add(this.txtClient);
			this.tab0.Controls.Add(this.dtpDate);
			this.tab0.Controls.Add(this.lblStaff);
			this.tab0.Controls.Add(this.txtStaff);
			this.tab0.Controls.Add(this.lblTitle);
			this.tab0.Controls.Add(this.txtTitle);
			this.tab0.Controls.Add(this.lblBuildAddress);
			this.tab0.Controls.Add(this.txtY);
			this.tab0.Controls.Add(this.lblDrawingArea);
			this.tab0.Controls.Add(this.txtX);
			this.tab0.Controls.Add(this.lblMulti);
			this.tab0.ForeColor = System.Drawing.Color.Chocolate;
			this.tab0.Location = new System.Drawing.Point(4, 22);
			this.tab0.Name = "tab0";
			this.tab0.Padding = new System.Windows.Forms.Padding(3);
			this.tab0.Size = new System.Drawing.Size(647, 439);
			this.tab0.TabIndex = 0;
			this.tab0.Text = "管理情報";
			// 
			// txtMemo
			// 
			this.txtMemo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtMemo.Location = new System.Drawing.Point(110, 190);
			this.txtMemo.Multiline = true;
			this.txtMemo.Name = "txtMemo";
			this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtMemo.Size = new System.Drawing.Size(485, 80);
			this.txtMemo.TabIndex = 12;
			// 
			// lblMemo
			// 
			this.lblMemo.BackColor = System.Drawing.Color.OldLace;
			this.lblMemo.ForeColor = System.Drawing.Color.Chocolate;
			this.lblMemo.Location = new System.Drawing.Point(10, 190);
			this.lblMemo.Name = "lblMemo";
			this.lblMemo.Size = new System.Drawing.Size(100, 20);
			this.lblMemo.TabIndex = 25;
			this.lblMemo.Text = "備考:";
			this.lblMemo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboGridPitch
			// 
			this.cboGridPitch.FormattingEnabled = true;
			this.cboGridPitch.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cboGridPitch.Items.AddRange(new object[] {
			"455",
			"500"});
			this.cboGridPitch.Location = new System.Drawing.Point(405, 165);
			this.cboGridPitch.Name = "cboGridPitch";
			this.cboGridPitch.Size = new System.Drawing.Size(85, 20);
			this.cboGridPitch.TabIndex = 11;
			// 
			// lblGridPitch
			// 
			this.lblGridPitch.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblGridPitch.Location = new System.Drawing.Point(305, 165);
			this.lblGridPitch.Name = "lblGridPitch";
			this.lblGridPitch.Size = new System.Drawing.Size(100, 20);
			this.lblGridPitch.TabIndex = 24;
			this.lblGridPitch.Text = "基本ｸﾞﾘｯﾄﾞ(mm):";
			this.lblGridPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblArchitect
			// 
			this.lblArchitect.BackColor = System.Drawing.Color.OldLace;
			this.lblArchitect.ForeColor = System.Drawing.Color.Chocolate;
			this.lblArchitect.Location = new System.Drawing.Point(305, 115);
			this.lblArchitect.Name = "lblArchitect";
			this.lblArchitect.Size = new System.Drawing.Size(100, 20);
			this.lblArchitect.TabIndex = 20;
			this.lblArchitect.Text = "管理建築士No:";
			this.lblArchitect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtArchitect
			// 
			this.txtArchitect.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtArchitect.Location = new System.Drawing.Point(405, 115);
			this.txtArchitect.Name = "txtArchitect";
			this.txtArchitect.Size = new System.Drawing.Size(190, 19);
			this.txtArchitect.TabIndex = 7;
			// 
			// lblOffice
			// 
			this.lblOffice.BackColor = System.Drawing.Color.OldLace;
			this.lblOffice.ForeColor = System.Drawing.Color.Chocolate;
			this.lblOffice.Location = new System.Drawing.Point(305, 90);
			this.lblOffice.Name = "lblOffice";
			this.lblOffice.Size = new System.Drawing.Size(100, 20);
			this.lblOffice.TabIndex = 18;
			this.lblOffice.Text = "事務所登録No:";
			this.lblOffice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOffice
			// 
			this.txtOffice.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtOffice.Location = new System.Drawing.Point(405, 90);
			this.txtOffice.Name = "txtOffice";
			this.txtOffice.Size = new System.Drawing.Size(190, 19);
			this.txtOffice.TabIndex = 5;
			// 
			// lblCompany
			// 
			this.lblCompany.BackColor = System.Drawing.Color.OldLace;
			this.lblCompany.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCompany.ForeColor = System.Drawing.Color.Chocolate;
			this.lblCompany.Location = new System.Drawing.Point(10, 90);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(100, 20);
			this.lblCompany.TabIndex = 17;
			this.lblCompany.Text = "会社名:";
			this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCompany
			// 
			this.txtCompany.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtCompany.Location = new System.Drawing.Point(110, 90);
			this.txtCompany.Name = "txtCompany";
			this.txtCompany.Size = new System.Drawing.Size(190, 19);
			this.txtCompany.TabIndex = 4;
			// 
			// txtBuildAddress
			// 
			this.txtBuildAddress.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtBuildAddress.Location = new System.Drawing.Point(110, 65);
			this.txtBuildAddress.Name = "txtBuildAddress";
			this.txtBuildAddress.Size = new System.Drawing.Size(485, 19);
			this.txtBuildAddress.TabIndex = 3;
			// 
			// lblJobTitle
			// 
			this.lblJobTitle.BackColor = System.Drawing.Color.OldLace;
			this.lblJobTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblJobTitle.ForeColor = System.Drawing.Color.Chocolate;
			this.lblJobTitle.Location = new System.Drawing.Point(10, 40);
			this.lblJobTitle.Name = "lblJobTitle";
			this.lblJobTitle.Size = new System.Drawing.Size(100, 20);
			this.lblJobTitle.TabIndex = 14;
			this.lblJobTitle.Text = "物件名:";
			this.lblJobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtJobTitle
			// 
			this.txtJobTitle.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtJobTitle.Location = new System.Drawing.Point(110, 40);
			this.txtJobTitle.Name = "txtJobTitle";
			this.txtJobTitle.Size = new System.Drawing.Size(190, 19);
			this.txtJobTitle.TabIndex = 1;
			// 
			// lblDate
			// 
			this.lblDate.BackColor = System.Drawing.Color.OldLace;
			this.lblDate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDate.ForeColor = System.Drawing.Color.Chocolate;
			this.lblDate.Location = new System.Drawing.Point(10, 15);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(100, 20);
			this.lblDate.TabIndex = 13;
			this.lblDate.Text = "日付:";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblClient
			// 
			this.lblClient.BackColor = System.Drawing.Color.OldLace;
			this.lblClient.ForeColor = System.Drawing.Color.Chocolate;
			this.lblClient.Location = new System.Drawing.Point(305, 40);
			this.lblClient.Name = "lblClient";
			this.lblClient.Size = new System.Drawing.Size(100, 20);
			this.lblClient.TabIndex = 15;
			this.lblClient.Text = "建築主:";
			this.lblClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtClient
			// 
			this.txtClient.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtClient.Location = new System.Drawing.Point(405, 40);
			this.txtClient.Name = "txtClient";
			this.txtClient.Size = new System.Drawing.Size(190, 19);
			this.txtClient.TabIndex = 2;
			// 
			// dtpDate
			// 
			this.dtpDate.CustomFormat = "yyyy年M月d日 (ddd)";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDate.Location = new System.Drawing.Point(110, 15);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(190, 19);
			this.dtpDate.TabIndex = 0;
			// 
			// lblStaff
			// 
			this.lblStaff.BackColor = System.Drawing.Color.OldLace;
			this.lblStaff.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblStaff.ForeColor = System.Drawing.Color.Chocolate;
			this.lblStaff.Location = new System.Drawing.Point(10, 115);
			this.lblStaff.Name = "lblStaff";
			this.lblStaff.Size = new System.Drawing.Size(100, 20);
			this.lblStaff.TabIndex = 19;
			this.lblStaff.Text = "設計者:";
			this.lblStaff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtStaff
			// 
			this.txtStaff.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtStaff.Location = new System.Drawing.Point(110, 115);
			this.txtStaff.Name = "txtStaff";
			this.txtStaff.Size = new System.Drawing.Size(190, 19);
			this.txtStaff.TabIndex = 6;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.OldLace;
			this.lblTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.ForeColor = System.Drawing.Color.Chocolate;
			this.lblTitle.Location = new System.Drawing.Point(10, 140);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(100, 20);
			this.lblTitle.TabIndex = 21;
			this.lblTitle.Text = "構造計算書ﾀｲﾄﾙ:";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTitle
			// 
			this.txtTitle.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtTitle.Location = new System.Drawing.Point(110, 140);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(485, 19);
			this.txtTitle.TabIndex = 8;
			// 
			// lblBuildAddress
			// 
			this.lblBuildAddress.BackColor = System.Drawing.Color.OldLace;
			this.lblBuildAddress.ForeColor = System.Drawing.Color.Chocolate;
			this.lblBuildAddress.Location = new System.Drawing.Point(10, 65);
			this.lblBuildAddress.Name = "lblBuildAddress";
			this.lblBuildAddress.Size = new System.Drawing.Size(100, 20);
			this.lblBuildAddress.TabIndex = 16;
			this.lblBuildAddress.Text = "建設地住所:";
			this.lblBuildAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtY
			// 
			this.txtY.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtY.Location = new System.Drawing.Point(215, 165);
			this.txtY.Name = "txtY";
			this.txtY.Size = new System.Drawing.Size(85, 19);
			this.txtY.TabIndex = 10;
			// 
			// lblDrawingArea
			// 
			this.lblDrawingArea.BackColor = System.Drawing.Color.OldLace;
			this.lblDrawingArea.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDrawingArea.ForeColor = System.Drawing.Color.Chocolate;
			this.lblDrawingArea.Location = new System.Drawing.Point(10, 165);
			this.lblDrawingArea.Name = "lblDrawingArea";
			this.lblDrawingArea.Size = new System.Drawing.Size(100, 20);
			this.lblDrawingArea.TabIndex = 22;
			this.lblDrawingArea.Text = "描画ｴﾘｱ(横x縦):";
			this.lblDrawingArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtX
			// 
			this.txtX.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtX.Location = new System.Drawing.Point(110, 165);
			this.txtX.Name = "txtX";
			this.txtX.Size = new System.Drawing.Size(85, 19);
			this.txtX.TabIndex = 9;
			// 
			// lblMulti
			// 
			this.lblMulti.BackColor = System.Drawing.Color.OldLace;
			this.lblMulti.ForeColor = System.Drawing.Color.Chocolate;
			this.lblMulti.Location = new System.Drawing.Point(195, 165);
			this.lblMulti.Name = "lblMulti";
			this.lblMulti.Size = new System.Drawing.Size(20, 20);
			this.lblMulti.TabIndex = 23;
			this.lblMulti.Text = "×";
			this.lblMulti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tab1
			// 
			this.tab1.BackColor = System.Drawing.Color.OldLace;
			this.tab1.Controls.Add(this.lblFtsLarge);
			this.tab1.Controls.Add(this.txtFtsLarge);
			this.tab1.Controls.Add(this.txtFtlLarge);
			this.tab1.Controls.Add(this.lblFtlLarge);
			this.tab1.Controls.Add(this.chkHasBaseBarHook);
			this.tab1.Controls.Add(this.lblInflection);
			this.tab1.Controls.Add(this.txtInflection);
			this.tab1.Controls.Add(this.lblWallHeight);
			this.tab1.Controls.Add(this.txtWallHeight);
			this.tab1.Controls.Add(this.txtBaseThickness);
			this.tab1.Controls.Add(this.lblBaseThickness);
			this.tab1.Controls.Add(this.cboBuildSpec);
			this.tab1.Controls.Add(this.lblBuildSpec);
			this.tab1.Controls.Add(this.cboSnowSpec);
			this.tab1.Controls.Add(this.lblSnowSpec);
			this.tab1.Controls.Add(this.lblTotalArea);
			this.tab1.Controls.Add(this.txtTotalArea);
			this.tab1.Controls.Add(this.cboStructure);
			this.tab1.Controls.Add(this.lblStructure);
			this.tab1.Controls.Add(this.txtConstruction);
			this.tab1.Controls.Add(this.lblConstruction);
			this.tab1.Controls.Add(this.lblFloorHeight4);
			this.tab1.Controls.Add(this.txtFloorHeight4);
			this.tab1.Controls.Add(this.chkHasPentHouse);
			this.tab1.Controls.Add(this.lblFtsSmall);
			this.tab1.Controls.Add(this.lblFc);
			this.tab1.Controls.Add(this.txtFtsSmall);
			this.tab1.Controls.Add(this.txtFtlSmall);
			this.tab1.Controls.Add(this.lblFtlSmall);
			this.tab1.Controls.Add(this.txtFc);
			this.tab1.Controls.Add(this.chkHasStirrupHook);
			this.tab1.Controls.Add(this.txtSlabLevel);
			this.tab1.Controls.Add(this.lblSlabLevel);
			this.tab1.Controls.Add(this.txtSlabThickness);
			this.tab1.Controls.Add(this.lblSlabThickness);
			this.tab1.Controls.Add(this.cboSoilType);
			this.tab1.Controls.Add(this.lblSoilType);
			this.tab1.Controls.Add(this.grpSep0);
			this.tab1.Controls.Add(this.txtFootingDepth);
			this.tab1.Controls.Add(this.lblFootingDepth);
			this.tab1.Controls.Add(this.txtFootingHeight);
			this.tab1.Controls.Add(this.lblFootingHeight);
			this.tab1.Controls.Add(this.cboFootingType);
			this.tab1.Controls.Add(this.lblFootingType);
			this.tab1.Controls.Add(this.txtSoilCapacity);
			this.tab1.Controls.Add(this.lblSoilCapacity);
			this.tab1.Controls.Add(this.lblFloorLevel);
			this.tab1.Controls.Add(this.txtFloorLevel);
			this.tab1.Controls.Add(this.lblHorizontalForce);
			this.tab1.Controls.Add(this.fg);
			this.tab1.Controls.Add(this.cboFireProof);
			this.tab1.Controls.Add(this.lblFireProof);
			this.tab1.Controls.Add(this.cboWindSpeed);
			this.tab1.Controls.Add(this.cboRoughness);
			this.tab1.Controls.Add(this.lblWindSpeed);
			this.tab1.Controls.Add(this.lblRoughness);
			this.tab1.Controls.Add(this.cboQuakeZoneCoef);
			this.tab1.Controls.Add(this.cboBuildRegion);
			this.tab1.Controls.Add(this.lblQuakeZoneCoef);
			this.tab1.Controls.Add(this.lblBuildRegion);
			this.tab1.Controls.Add(this.cboBuildSize);
			this.tab1.Controls.Add(this.lblBuildSize);
			this.tab1.Controls.Add(this.txtMaxHeight);
			this.tab1.Controls.Add(this.lblMaxHeight);
			this.tab1.Controls.Add(this.lblEaveHeight);
			this.tab1.Controls.Add(this.txtEaveHeight);
			this.tab1.Controls.Add(this.lblFloorHeight3);
			this.tab1.Controls.Add(this.txtFloorHeight3);
			this.tab1.Controls.Add(this.lblFloorHeight2);
			this.tab1.Controls.Add(this.txtFloorHeight2);
			this.tab1.Controls.Add(this.lblFloorHeight1);
			this.tab1.Controls.Add(this.txtFloorHeight1);
			this.tab1.Location = new System.Drawing.Point(4, 22);
			this.tab1.Name = "tab1";
			this.tab1.Padding = new System.Windows.Forms.Padding(3);
			this.tab1.Size = new System.Drawing.Size(647, 439);
			this.tab1.TabIndex = 1;
			this.tab1.Text = "建物情報";
			// 
			// lblFtsLarge
			// 
			this.lblFtsLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFtsLarge.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFtsLarge.Location = new System.Drawing.Point(345, 410);
			this.lblFtsLarge.Name = "lblFtsLarge";
			this.lblFtsLarge.Size = new System.Drawing.Size(240, 20);
			this.lblFtsLarge.TabIndex = 71;
			this.lblFtsLarge.Text = "鉄筋(D19～)の短期許容引張応力度(N/mm2):";
			this.lblFtsLarge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFtsLarge
			// 
			this.txtFtsLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFtsLarge.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFtsLarge.Location = new System.Drawing.Point(585, 410);
			this.txtFtsLarge.Name = "txtFtsLarge";
			this.txtFtsLarge.ReadOnly = true;
			this.txtFtsLarge.Size = new System.Drawing.Size(50, 19);
			this.txtFtsLarge.TabIndex = 69;
			// 
			// txtFtlLarge
			// 
			this.txtFtlLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFtlLarge.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFtlLarge.Location = new System.Drawing.Point(585, 385);
			this.txtFtlLarge.Name = "txtFtlLarge";
			this.txtFtlLarge.ReadOnly = true;
			this.txtFtlLarge.Size = new System.Drawing.Size(50, 19);
			this.txtFtlLarge.TabIndex = 68;
			// 
			// lblFtlLarge
			// 
			this.lblFtlLarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFtlLarge.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFtlLarge.Location = new System.Drawing.Point(345, 385);
			this.lblFtlLarge.Name = "lblFtlLarge";
			this.lblFtlLarge.Size = new System.Drawing.Size(240, 20);
			this.lblFtlLarge.TabIndex = 70;
			this.lblFtlLarge.Text = "鉄筋(D19～)の長期許容引張応力度(N/mm2):";
			this.lblFtlLarge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkHasBaseBarHook
			// 
			this.chkHasBaseBarHook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkHasBaseBarHook.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHasBaseBarHook.Location = new System.Drawing.Point(180, 410);
			this.chkHasBaseBarHook.Name = "chkHasBaseBarHook";
			this.chkHasBaseBarHook.Size = new System.Drawing.Size(108, 20);
			this.chkHasBaseBarHook.TabIndex = 67;
			this.chkHasBaseBarHook.Text = "ﾍﾞｰｽ筋ﾌｯｸ付き:";
			this.chkHasBaseBarHook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHasBaseBarHook.UseVisualStyleBackColor = true;
			// 
			// lblInflection
			// 
			this.lblInflection.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblInflection.Location = new System.Drawing.Point(185, 215);
			this.lblInflection.Name = "lblInflection";
			this.lblInflection.Size = new System.Drawing.Size(90, 20);
			this.lblInflection.TabIndex = 50;
			this.lblInflection.Text = "反曲点高比:";
			this.lblInflection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtInflection
			// 
			this.txtInflection.Enabled = false;
			this.txtInflection.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtInflection.Location = new System.Drawing.Point(275, 215);
			this.txtInflection.Name = "txtInflection";
			this.txtInflection.Size = new System.Drawing.Size(70, 19);
			this.txtInflection.TabIndex = 18;
			// 
			// lblWallHeight
			// 
			this.lblWallHeight.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblWallHeight.Location = new System.Drawing.Point(185, 190);
			this.lblWallHeight.Name = "lblWallHeight";
			this.lblWallHeight.Size = new System.Drawing.Size(90, 20);
			this.lblWallHeight.TabIndex = 49;
			this.lblWallHeight.Text = "１階壁高(mm):";
			this.lblWallHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWallHeight
			// 
			this.txtWallHeight.Enabled = false;
			this.txtWallHeight.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtWallHeight.Location = new System.Drawing.Point(275, 190);
			this.txtWallHeight.Name = "txtWallHeight";
			this.txtWallHeight.Size = new System.Drawing.Size(70, 19);
			this.txtWallHeight.TabIndex = 17;
			// 
			// txtBaseThickness
			// 
			this.txtBaseThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtBaseThickness.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtBaseThickness.Location = new System.Drawing.Point(270, 360);
			this.txtBaseThickness.Name = "txtBaseThickness";
			this.txtBaseThickness.Size = new System.Drawing.Size(70, 19);
			this.txtBaseThickness.TabIndex = 29;
			// 
			// lblBaseThickness
			// 
			this.lblBaseThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblBaseThickness.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblBaseThickness.Location = new System.Drawing.Point(180, 360);
			this.lblBaseThickness.Name = "lblBaseThickness";
			this.lblBaseThickness.Size = new System.Drawing.Size(90, 20);
			this.lblBaseThickness.TabIndex = 63;
			this.lblBaseThickness.Text = "ﾍﾞｰｽ厚(mm):";
			this.lblBaseThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBuildSpec
			// 
			this.cboBuildSpec.BackColor = System.Drawing.SystemColors.Window;
			this.cboBuildSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBuildSpec.Enabled = false;
			this.cboBuildSpec.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboBuildSpec.FormattingEnabled = true;
			this.cboBuildSpec.Items.AddRange(new object[] {
			"重い・軒庇の出900cm以下",
			"重い・軒庇の出450cm以下",
			"軽い・軒庇の出900cm以下",
			"軽い・軒庇の出450cm以下"});
			this.cboBuildSpec.Location = new System.Drawing.Point(275, 240);
			this.cboBuildSpec.Name = "cboBuildSpec";
			this.cboBuildSpec.Size = new System.Drawing.Size(175, 20);
			this.cboBuildSpec.TabIndex = 19;
			// 
			// lblBuildSpec
			// 
			this.lblBuildSpec.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblBuildSpec.Location = new System.Drawing.Point(185, 240);
			this.lblBuildSpec.Name = "lblBuildSpec";
			this.lblBuildSpec.Size = new System.Drawing.Size(90, 20);
			this.lblBuildSpec.TabIndex = 53;
			this.lblBuildSpec.Text = "建物仕様:";
			this.lblBuildSpec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboSnowSpec
			// 
			this.cboSnowSpec.BackColor = System.Drawing.SystemColors.Window;
			this.cboSnowSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSnowSpec.Enabled = false;
			this.cboSnowSpec.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSnowSpec.FormattingEnabled = true;
			this.cboSnowSpec.Location = new System.Drawing.Point(275, 265);
			this.cboSnowSpec.Name = "cboSnowSpec";
			this.cboSnowSpec.Size = new System.Drawing.Size(175, 20);
			this.cboSnowSpec.TabIndex = 20;
			// 
			// lblSnowSpec
			// 
			this.lblSnowSpec.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSnowSpec.Location = new System.Drawing.Point(185, 265);
			this.lblSnowSpec.Name = "lblSnowSpec";
			this.lblSnowSpec.Size = new System.Drawing.Size(90, 20);
			this.lblSnowSpec.TabIndex = 52;
			this.lblSnowSpec.Text = "積雪仕様:";
			this.lblSnowSpec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTotalArea
			// 
			this.lblTotalArea.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTotalArea.Location = new System.Drawing.Point(185, 165);
			this.lblTotalArea.Name = "lblTotalArea";
			this.lblTotalArea.Size = new System.Drawing.Size(90, 20);
			this.lblTotalArea.TabIndex = 51;
			this.lblTotalArea.Text = "延べ面積(m2):";
			this.lblTotalArea.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtTotalArea
			// 
			this.txtTotalArea.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtTotalArea.Location = new System.Drawing.Point(275, 165);
			this.txtTotalArea.Name = "txtTotalArea";
			this.txtTotalArea.Size = new System.Drawing.Size(70, 19);
			this.txtTotalArea.TabIndex = 16;
			// 
			// cboStructure
			// 
			this.cboStructure.BackColor = System.Drawing.SystemColors.Window;
			this.cboStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStructure.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboStructure.FormattingEnabled = true;
			this.cboStructure.Items.AddRange(new object[] {
			"壁構造",
			"軸組構造",
			"ｽﾊﾟﾝ表使用"});
			this.cboStructure.Location = new System.Drawing.Point(100, 40);
			this.cboStructure.Name = "cboStructure";
			this.cboStructure.Size = new System.Drawing.Size(70, 20);
			this.cboStructure.TabIndex = 1;
			// 
			// lblStructure
			// 
			this.lblStructure.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblStructure.Location = new System.Drawing.Point(10, 40);
			this.lblStructure.Name = "lblStructure";
			this.lblStructure.Size = new System.Drawing.Size(90, 20);
			this.lblStructure.TabIndex = 35;
			this.lblStructure.Text = "構造区分:";
			this.lblStructure.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtConstruction
			// 
			this.txtConstruction.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtConstruction.Location = new System.Drawing.Point(100, 15);
			this.txtConstruction.Name = "txtConstruction";
			this.txtConstruction.Size = new System.Drawing.Size(245, 19);
			this.txtConstruction.TabIndex = 0;
			// 
			// lblConstruction
			// 
			this.lblConstruction.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblConstruction.Location = new System.Drawing.Point(10, 15);
			this.lblConstruction.Name = "lblConstruction";
			this.lblConstruction.Size = new System.Drawing.Size(90, 20);
			this.lblConstruction.TabIndex = 34;
			this.lblConstruction.Text = "工法名:";
			this.lblConstruction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFloorHeight4
			// 
			this.lblFloorHeight4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFloorHeight4.Location = new System.Drawing.Point(185, 40);
			this.lblFloorHeight4.Name = "lblFloorHeight4";
			this.lblFloorHeight4.Size = new System.Drawing.Size(90, 20);
			this.lblFloorHeight4.TabIndex = 44;
			this.lblFloorHeight4.Text = "4階階高(mm):";
			this.lblFloorHeight4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFloorHeight4
			// 
			this.txtFloorHeight4.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFloorHeight4.Location = new System.Drawing.Point(275, 40);
			this.txtFloorHeight4.Name = "txtFloorHeight4";
			this.txtFloorHeight4.Size = new System.Drawing.Size(70, 19);
			this.txtFloorHeight4.TabIndex = 11;
			// 
			// chkHasPentHouse
			// 
			this.chkHasPentHouse.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHasPentHouse.Location = new System.Drawing.Point(5, 90);
			this.chkHasPentHouse.Name = "chkHasPentHouse";
			this.chkHasPentHouse.Size = new System.Drawing.Size(108, 20);
			this.chkHasPentHouse.TabIndex = 3;
			this.chkHasPentHouse.Text = "ﾍﾟﾝﾄﾊｳｽ:";
			this.chkHasPentHouse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHasPentHouse.UseVisualStyleBackColor = true;
			// 
			// lblFtsSmall
			// 
			this.lblFtsSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFtsSmall.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFtsSmall.Location = new System.Drawing.Point(345, 360);
			this.lblFtsSmall.Name = "lblFtsSmall";
			this.lblFtsSmall.Size = new System.Drawing.Size(240, 20);
			this.lblFtsSmall.TabIndex = 66;
			this.lblFtsSmall.Text = "鉄筋(～D16)の短期許容引張応力度(N/mm2):";
			this.lblFtsSmall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFc
			// 
			this.lblFc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFc.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFc.Location = new System.Drawing.Point(345, 310);
			this.lblFc.Name = "lblFc";
			this.lblFc.Size = new System.Drawing.Size(240, 20);
			this.lblFc.TabIndex = 64;
			this.lblFc.Text = "ｺﾝｸﾘｰﾄの設計基準強度(N/mm2):";
			this.lblFc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFtsSmall
			// 
			this.txtFtsSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFtsSmall.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFtsSmall.Location = new System.Drawing.Point(585, 360);
			this.txtFtsSmall.Name = "txtFtsSmall";
			this.txtFtsSmall.ReadOnly = true;
			this.txtFtsSmall.Size = new System.Drawing.Size(50, 19);
			this.txtFtsSmall.TabIndex = 33;
			// 
			// txtFtlSmall
			// 
			this.txtFtlSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFtlSmall.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFtlSmall.Location = new System.Drawing.Point(585, 335);
			this.txtFtlSmall.Name = "txtFtlSmall";
			this.txtFtlSmall.ReadOnly = true;
			this.txtFtlSmall.Size = new System.Drawing.Size(50, 19);
			this.txtFtlSmall.TabIndex = 32;
			// 
			// lblFtlSmall
			// 
			this.lblFtlSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFtlSmall.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFtlSmall.Location = new System.Drawing.Point(345, 335);
			this.lblFtlSmall.Name = "lblFtlSmall";
			this.lblFtlSmall.Size = new System.Drawing.Size(240, 20);
			this.lblFtlSmall.TabIndex = 65;
			this.lblFtlSmall.Text = "鉄筋(～D16)の長期許容引張応力度(N/mm2):";
			this.lblFtlSmall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFc
			// 
			this.txtFc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFc.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFc.Location = new System.Drawing.Point(585, 310);
			this.txtFc.Name = "txtFc";
			this.txtFc.Size = new System.Drawing.Size(50, 19);
			this.txtFc.TabIndex = 31;
			// 
			// chkHasStirrupHook
			// 
			this.chkHasStirrupHook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkHasStirrupHook.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHasStirrupHook.Location = new System.Drawing.Point(180, 385);
			this.chkHasStirrupHook.Name = "chkHasStirrupHook";
			this.chkHasStirrupHook.Size = new System.Drawing.Size(108, 20);
			this.chkHasStirrupHook.TabIndex = 30;
			this.chkHasStirrupHook.Text = "STPﾌｯｸ付き:";
			this.chkHasStirrupHook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHasStirrupHook.UseVisualStyleBackColor = true;
			// 
			// txtSlabLevel
			// 
			this.txtSlabLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtSlabLevel.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSlabLevel.Location = new System.Drawing.Point(270, 310);
			this.txtSlabLevel.Name = "txtSlabLevel";
			this.txtSlabLevel.Size = new System.Drawing.Size(70, 19);
			this.txtSlabLevel.TabIndex = 27;
			// 
			// lblSlabLevel
			// 
			this.lblSlabLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSlabLevel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSlabLevel.Location = new System.Drawing.Point(180, 310);
			this.lblSlabLevel.Name = "lblSlabLevel";
			this.lblSlabLevel.Size = new System.Drawing.Size(90, 20);
			this.lblSlabLevel.TabIndex = 61;
			this.lblSlabLevel.Text = "ｽﾗﾌﾞ天端(mm):";
			this.lblSlabLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSlabThickness
			// 
			this.txtSlabThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtSlabThickness.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSlabThickness.Location = new System.Drawing.Point(270, 335);
			this.txtSlabThickness.Name = "txtSlabThickness";
			this.txtSlabThickness.Size = new System.Drawing.Size(70, 19);
			this.txtSlabThickness.TabIndex = 28;
			// 
			// lblSlabThickness
			// 
			this.lblSlabThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSlabThickness.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSlabThickness.Location = new System.Drawing.Point(180, 335);
			this.lblSlabThickness.Name = "lblSlabThickness";
			this.lblSlabThickness.Size = new System.Drawing.Size(90, 20);
			this.lblSlabThickness.TabIndex = 62;
			this.lblSlabThickness.Text = "ｽﾗﾌﾞ厚(mm):";
			this.lblSlabThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboSoilType
			// 
			this.cboSoilType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboSoilType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSoilType.FormattingEnabled = true;
			this.cboSoilType.Items.AddRange(new object[] {
			"第１種",
			"第２種",
			"第３種"});
			this.cboSoilType.Location = new System.Drawing.Point(100, 310);
			this.cboSoilType.Name = "cboSoilType";
			this.cboSoilType.Size = new System.Drawing.Size(70, 20);
			this.cboSoilType.TabIndex = 22;
			// 
			// lblSoilType
			// 
			this.lblSoilType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSoilType.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSoilType.Location = new System.Drawing.Point(10, 310);
			this.lblSoilType.Name = "lblSoilType";
			this.lblSoilType.Size = new System.Drawing.Size(90, 20);
			this.lblSoilType.TabIndex = 56;
			this.lblSoilType.Text = "地盤種別:";
			this.lblSoilType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpSep0
			// 
			this.grpSep0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpSep0.Location = new System.Drawing.Point(5, 295);
			this.grpSep0.Name = "grpSep0";
			this.grpSep0.Size = new System.Drawing.Size(635, 2);
			this.grpSep0.TabIndex = 55;
			this.grpSep0.TabStop = false;
			// 
			// txtFootingDepth
			// 
			this.txtFootingDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFootingDepth.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFootingDepth.Location = new System.Drawing.Point(100, 410);
			this.txtFootingDepth.Name = "txtFootingDepth";
			this.txtFootingDepth.Size = new System.Drawing.Size(70, 19);
			this.txtFootingDepth.TabIndex = 26;
			// 
			// lblFootingDepth
			// 
			this.lblFootingDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFootingDepth.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFootingDepth.Location = new System.Drawing.Point(10, 410);
			this.lblFootingDepth.Name = "lblFootingDepth";
			this.lblFootingDepth.Size = new System.Drawing.Size(90, 20);
			this.lblFootingDepth.TabIndex = 60;
			this.lblFootingDepth.Text = "根入深さ(mm):";
			this.lblFootingDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFootingHeight
			// 
			this.txtFootingHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFootingHeight.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFootingHeight.Location = new System.Drawing.Point(100, 385);
			this.txtFootingHeight.Name = "txtFootingHeight";
			this.txtFootingHeight.Size = new System.Drawing.Size(70, 19);
			this.txtFootingHeight.TabIndex = 25;
			// 
			// lblFootingHeight
			// 
			this.lblFootingHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFootingHeight.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFootingHeight.Location = new System.Drawing.Point(10, 385);
			this.lblFootingHeight.Name = "lblFootingHeight";
			this.lblFootingHeight.Size = new System.Drawing.Size(90, 20);
			this.lblFootingHeight.TabIndex = 59;
			this.lblFootingHeight.Text = "立上り高(mm):";
			this.lblFootingHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboFootingType
			// 
			this.cboFootingType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboFootingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFootingType.FormattingEnabled = true;
			this.cboFootingType.Items.AddRange(new object[] {
			"布基礎",
			"べた基礎"});
			this.cboFootingType.Location = new System.Drawing.Point(100, 335);
			this.cboFootingType.Name = "cboFootingType";
			this.cboFootingType.Size = new System.Drawing.Size(70, 20);
			this.cboFootingType.TabIndex = 23;
			// 
			// lblFootingType
			// 
			this.lblFootingType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFootingType.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFootingType.Location = new System.Drawing.Point(10, 335);
			this.lblFootingType.Name = "lblFootingType";
			this.lblFootingType.Size = new System.Drawing.Size(90, 20);
			this.lblFootingType.TabIndex = 57;
			this.lblFootingType.Text = "基礎種別:";
			this.lblFootingType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSoilCapacity
			// 
			this.txtSoilCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtSoilCapacity.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSoilCapacity.Location = new System.Drawing.Point(100, 360);
			this.txtSoilCapacity.Name = "txtSoilCapacity";
			this.txtSoilCapacity.Size = new System.Drawing.Size(70, 19);
			this.txtSoilCapacity.TabIndex = 24;
			// 
			// lblSoilCapacity
			// 
			this.lblSoilCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSoilCapacity.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSoilCapacity.Location = new System.Drawing.Point(10, 360);
			this.lblSoilCapacity.Name = "lblSoilCapacity";
			this.lblSoilCapacity.Size = new System.Drawing.Size(90, 20);
			this.lblSoilCapacity.TabIndex = 58;
			this.lblSoilCapacity.Text = "地耐力(kN/m2):";
			this.lblSoilCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFloorLevel
			// 
			this.lblFloorLevel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFloorLevel.Location = new System.Drawing.Point(185, 140);
			this.lblFloorLevel.Name = "lblFloorLevel";
			this.lblFloorLevel.Size = new System.Drawing.Size(90, 20);
			this.lblFloorLevel.TabIndex = 48;
			this.lblFloorLevel.Text = "１階床高(mm):";
			this.lblFloorLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFloorLevel
			// 
			this.txtFloorLevel.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFloorLevel.Location = new System.Drawing.Point(275, 140);
			this.txtFloorLevel.Name = "txtFloorLevel";
			this.txtFloorLevel.Size = new System.Drawing.Size(70, 19);
			this.txtFloorLevel.TabIndex = 15;
			// 
			// lblHorizontalForce
			// 
			this.lblHorizontalForce.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblHorizontalForce.Location = new System.Drawing.Point(360, 40);
			this.lblHorizontalForce.Name = "lblHorizontalForce";
			this.lblHorizontalForce.Size = new System.Drawing.Size(110, 20);
			this.lblHorizontalForce.TabIndex = 54;
			this.lblHorizontalForce.Text = "地震力及び風圧力:";
			this.lblHorizontalForce.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fg
			// 
			this.fg.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.fg.Location = new System.Drawing.Point(355, 60);
			this.fg.Name = "fg";
			this.fg.Rows.DefaultSize = 18;
			this.fg.Size = new System.Drawing.Size(275, 150);
			this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
			this.fg.TabIndex = 21;
			// 
			// cboFireProof
			// 
			this.cboFireProof.BackColor = System.Drawing.SystemColors.Window;
			this.cboFireProof.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFireProof.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboFireProof.FormattingEnabled = true;
			this.cboFireProof.Items.AddRange(new object[] {
			"準耐火",
			"耐火"});
			this.cboFireProof.Location = new System.Drawing.Point(100, 140);
			this.cboFireProof.Name = "cboFireProof";
			this.cboFireProof.Size = new System.Drawing.Size(70, 20);
			this.cboFireProof.TabIndex = 5;
			// 
			// lblFireProof
			// 
			this.lblFireProof.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFireProof.Location = new System.Drawing.Point(10, 140);
			this.lblFireProof.Name = "lblFireProof";
			this.lblFireProof.Size = new System.Drawing.Size(90, 20);
			this.lblFireProof.TabIndex = 38;
			this.lblFireProof.Text = "防耐火区分:";
			this.lblFireProof.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboWindSpeed
			// 
			this.cboWindSpeed.FormattingEnabled = true;
			this.cboWindSpeed.Items.AddRange(new object[] {
			"30",
			"32",
			"34",
			"36",
			"38",
			"40",
			"42",
			"44",
			"46"});
			this.cboWindSpeed.Location = new System.Drawing.Point(100, 215);
			this.cboWindSpeed.Name = "cboWindSpeed";
			this.cboWindSpeed.Size = new System.Drawing.Size(70, 20);
			this.cboWindSpeed.TabIndex = 8;
			// 
			// cboRoughness
			// 
			this.cboRoughness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRoughness.FormattingEnabled = true;
			this.cboRoughness.Items.AddRange(new object[] {
			"Ⅰ",
			"Ⅱ",
			"Ⅲ",
			"Ⅳ"});
			this.cboRoughness.Location = new System.Drawing.Point(100, 190);
			this.cboRoughness.Name = "cboRoughness";
			this.cboRoughness.Size = new System.Drawing.Size(70, 20);
			this.cboRoughness.TabIndex = 7;
			// 
			// lblWindSpeed
			// 
			this.lblWindSpeed.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblWindSpeed.Location = new System.Drawing.Point(10, 215);
			this.lblWindSpeed.Name = "lblWindSpeed";
			this.lblWindSpeed.Size = new System.Drawing.Size(90, 20);
			this.lblWindSpeed.TabIndex = 41;
			this.lblWindSpeed.Text = "基準風速(m/s):";
			this.lblWindSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRoughness
			// 
			this.lblRoughness.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblRoughness.Location = new System.Drawing.Point(10, 190);
			this.lblRoughness.Name = "lblRoughness";
			this.lblRoughness.Size = new System.Drawing.Size(90, 20);
			this.lblRoughness.TabIndex = 40;
			this.lblRoughness.Text = "粗度区分:";
			this.lblRoughness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboQuakeZoneCoef
			// 
			this.cboQuakeZoneCoef.FormattingEnabled = true;
			this.cboQuakeZoneCoef.Items.AddRange(new object[] {
			"1.2",
			"1.0",
			"0.9",
			"0.8",
			"0.7"});
			this.cboQuakeZoneCoef.Location = new System.Drawing.Point(100, 165);
			this.cboQuakeZoneCoef.Name = "cboQuakeZoneCoef";
			this.cboQuakeZoneCoef.Size = new System.Drawing.Size(70, 20);
			this.cboQuakeZoneCoef.TabIndex = 6;
			// 
			// cboBuildRegion
			// 
			this.cboBuildRegion.BackColor = System.Drawing.SystemColors.Window;
			this.cboBuildRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBuildRegion.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboBuildRegion.FormattingEnabled = true;
			this.cboBuildRegion.Items.AddRange(new object[] {
			"一般地域",
			"多雪区域"});
			this.cboBuildRegion.Location = new System.Drawing.Point(100, 115);
			this.cboBuildRegion.Name = "cboBuildRegion";
			this.cboBuildRegion.Size = new System.Drawing.Size(70, 20);
			this.cboBuildRegion.TabIndex = 4;
			// 
			// lblQuakeZoneCoef
			// 
			this.lblQuakeZoneCoef.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblQuakeZoneCoef.Location = new System.Drawing.Point(10, 165);
			this.lblQuakeZoneCoef.Name = "lblQuakeZoneCoef";
			this.lblQuakeZoneCoef.Size = new System.Drawing.Size(90, 20);
			this.lblQuakeZoneCoef.TabIndex = 39;
			this.lblQuakeZoneCoef.Text = "地域係数:";
			this.lblQuakeZoneCoef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBuildRegion
			// 
			this.lblBuildRegion.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblBuildRegion.Location = new System.Drawing.Point(10, 115);
			this.lblBuildRegion.Name = "lblBuildRegion";
			this.lblBuildRegion.Size = new System.Drawing.Size(90, 20);
			this.lblBuildRegion.TabIndex = 37;
			this.lblBuildRegion.Text = "建設地域:";
			this.lblBuildRegion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBuildSize
			// 
			this.cboBuildSize.BackColor = System.Drawing.SystemColors.Window;
			this.cboBuildSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBuildSize.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboBuildSize.FormattingEnabled = true;
			this.cboBuildSize.Items.AddRange(new object[] {
			"平屋建て",
			"２階建て",
			"３階建て"});
			this.cboBuildSize.Location = new System.Drawing.Point(100, 65);
			this.cboBuildSize.Name = "cboBuildSize";
			this.cboBuildSize.Size = new System.Drawing.Size(70, 20);
			this.cboBuildSize.TabIndex = 2;
			// 
			// lblBuildSize
			// 
			this.lblBuildSize.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblBuildSize.Location = new System.Drawing.Point(10, 65);
			this.lblBuildSize.Name = "lblBuildSize";
			this.lblBuildSize.Size = new System.Drawing.Size(90, 20);
			this.lblBuildSize.TabIndex = 36;
			this.lblBuildSize.Text = "建物階数:";
			this.lblBuildSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMaxHeight
			// 
			this.txtMaxHeight.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtMaxHeight.Location = new System.Drawing.Point(100, 240);
			this.txtMaxHeight.Name = "txtMaxHeight";
			this.txtMaxHeight.Size = new System.Drawing.Size(70, 19);
			this.txtMaxHeight.TabIndex = 9;
			// 
			// lblMaxHeight
			// 
			this.lblMaxHeight.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMaxHeight.Location = new System.Drawing.Point(10, 240);
			this.lblMaxHeight.Name = "lblMaxHeight";
			this.lblMaxHeight.Size = new System.Drawing.Size(90, 20);
			this.lblMaxHeight.TabIndex = 42;
			this.lblMaxHeight.Text = "最高高さ(mm):";
			this.lblMaxHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEaveHeight
			// 
			this.lblEaveHeight.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblEaveHeight.Location = new System.Drawing.Point(10, 265);
			this.lblEaveHeight.Name = "lblEaveHeight";
			this.lblEaveHeight.Size = new System.Drawing.Size(90, 20);
			this.lblEaveHeight.TabIndex = 43;
			this.lblEaveHeight.Text = "軒高(mm):";
			this.lblEaveHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtEaveHeight
			// 
			this.txtEaveHeight.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtEaveHeight.Location = new System.Drawing.Point(100, 265);
			this.txtEaveHeight.Name = "txtEaveHeight";
			this.txtEaveHeight.Size = new System.Drawing.Size(70, 19);
			this.txtEaveHeight.TabIndex = 10;
			// 
			// lblFloorHeight3
			// 
			this.lblFloorHeight3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFloorHeight3.Location = new System.Drawing.Point(185, 65);
			this.lblFloorHeight3.Name = "lblFloorHeight3";
			this.lblFloorHeight3.Size = new System.Drawing.Size(90, 20);
			this.lblFloorHeight3.TabIndex = 45;
			this.lblFloorHeight3.Text = "３階階高(mm):";
			this.lblFloorHeight3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFloorHeight3
			// 
			this.txtFloorHeight3.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFloorHeight3.Location = new System.Drawing.Point(275, 65);
			this.txtFloorHeight3.Name = "txtFloorHeight3";
			this.txtFloorHeight3.Size = new System.Drawing.Size(70, 19);
			this.txtFloorHeight3.TabIndex = 12;
			// 
			// lblFloorHeight2
			// 
			this.lblFloorHeight2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFloorHeight2.Location = new System.Drawing.Point(185, 90);
			this.lblFloorHeight2.Name = "lblFloorHeight2";
			this.lblFloorHeight2.Size = new System.Drawing.Size(90, 20);
			this.lblFloorHeight2.TabIndex = 46;
			this.lblFloorHeight2.Text = "２階階高(mm):";
			this.lblFloorHeight2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFloorHeight2
			// 
			this.txtFloorHeight2.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFloorHeight2.Location = new System.Drawing.Point(275, 90);
			this.txtFloorHeight2.Name = "txtFloorHeight2";
			this.txtFloorHeight2.Size = new System.Drawing.Size(70, 19);
			this.txtFloorHeight2.TabIndex = 13;
			// 
			// lblFloorHeight1
			// 
			this.lblFloorHeight1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFloorHeight1.Location = new System.Drawing.Point(185, 115);
			this.lblFloorHeight1.Name = "lblFloorHeight1";
			this.lblFloorHeight1.Size = new System.Drawing.Size(90, 20);
			this.lblFloorHeight1.TabIndex = 47;
			this.lblFloorHeight1.Text = "１階階高(mm):";
			this.lblFloorHeight1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFloorHeight1
			// 
			this.txtFloorHeight1.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFloorHeight1.Location = new System.Drawing.Point(275, 115);
			this.txtFloorHeight1.Name = "txtFloorHeight1";
			this.txtFloorHeight1.Size = new System.Drawing.Size(70, 19);
			this.txtFloorHeight1.TabIndex = 14;
			// 
			// tab2
			// 
			this.tab2.BackColor = System.Drawing.Color.OldLace;
			this.tab2.Controls.Add(this.txtPolicy);
			this.tab2.Controls.Add(this.lblPolicy);
			this.tab2.Location = new System.Drawing.Point(4, 22);
			this.tab2.Name = "tab2";
			this.tab2.Size = new System.Drawing.Size(647, 439);
			this.tab2.TabIndex = 2;
			this.tab2.Text = "設計方針";
			// 
			// txtPolicy
			// 
			this.txtPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtPolicy.BackColor = System.Drawing.Color.FloralWhite;
			this.txtPolicy.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtPolicy.Location = new System.Drawing.Point(10, 35);
			this.txtPolicy.Multiline = true;
			this.txtPolicy.Name = "txtPolicy";
			this.txtPolicy.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtPolicy.Size = new System.Drawing.Size(620, 395);
			this.txtPolicy.TabIndex = 0;
			// 
			// lblPolicy
			// 
			this.lblPolicy.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblPolicy.Location = new System.Drawing.Point(10, 15);
			this.lblPolicy.Name = "lblPolicy";
			this.lblPolicy.Size = new System.Drawing.Size(120, 20);
			this.lblPolicy.TabIndex = 1;
			this.lblPolicy.Text = "設計方針(自由記述)";
			this.lblPolicy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.SeaShell;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(575, 505);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 25);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.BackColor = System.Drawing.Color.SeaShell;
			this.btnOk.Location = new System.Drawing.Point(500, 505);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(70, 25);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = false;
			// 
			// frmInfo
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.OldLace;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(654, 561);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.tab);
			this.Controls.Add(this.mnu);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.Color.Chocolate;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmInfo_Load);
			this.mnu.ResumeLayout(false);
			this.mnu.PerformLayout();
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			this.tab.ResumeLayout(false);
			this.tab0.ResumeLayout(false);
			this.tab0.PerformLayout();
			this.tab1.ResumeLayout(false);
			this.tab1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.tab2.ResumeLayout(false);
			this.tab2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
