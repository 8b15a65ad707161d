/*
 * Shows a dialog for editing the floor-load attributes of one or more polygons, which are the
 * dead, live and snow load names and a load-share width held in each polygon's Info dictionary.
 * The caller sets IsMulti, Index and MultiObjects before assigning Object, because the Object
 * setter reads them. In single mode that setter clones the source polygon and fills the combo
 * lists and value boxes from its Info. Load attaches the change handlers afterwards, so filling
 * the controls does not count as an edit. Update validates the input, then copies the edited clone
 * back onto the source, or onto every polygon in MultiObjects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SYRALIO;

namespace FootingDesigner
{
	// 1階床設定クラス
	public class frmFloor : Form
	{

		#region フィールド

		// ステータスバー関連
		private StatusStrip sts;
		/// <summary>
		/// Status label whose text changes to a hint for whichever control the mouse is over, and
		/// is emptied when the mouse leaves.
		/// </summary>
		private ToolStripStatusLabel sl;

		// コントロールプロバイダ
		private ErrorProvider err;

		private Label lblWidth;
		private TextBox txtWidth;
		private Label lblLoadShare;
		private RadioButton rdoAll;
		private RadioButton rdoPartial;
		private ComboBox cboSnowLoad;
		private ComboBox cboLiveLoad;
		private ComboBox cboDeadLoad;
		private Label lblSnowLoad;
		private TextBox txtLocation;
		private TextBox txtLiveLoadForQuake;
		private TextBox txtDeadLoad;
		private Label lblLocation;
		private TextBox txtSnowLoad;
		private TextBox txtLiveLoadForStructure;
		private TextBox txtLiveLoadForFloor;
		private Button btnUpdate;
		private Label lblLiveLoad;
		private Label lblDeadLoad;
		private Label lblPrompt;

		// コンポーネントデザイナに必要
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Supplies the selectable load names and looks up the load value for each name.
		/// </summary>
		private Fd m_Fd = null;
		private frmDesigner m_FormDesigner = null;	// 親フォームへの参照
		/// <summary>
		/// Stays -1 unless Index is set, and only changes the window title.
		/// </summary>
		private int m_Index = -1;
		/// <summary>
		/// m_Source is the polygon written to on update, and m_Object is the clone that the
		/// controls are read into, so the source is untouched until Update succeeds.
		/// </summary>
		private PolygonObject m_Source = null;
		private PolygonObject m_Object = null;
		private Polygons m_MultiObjects = null;
		/// <summary>
		/// Must be set before Object, because the Object setter returns early in multi mode.
		/// </summary>
		private bool m_IsMulti = false;

		// フラグ
		private bool m_DeadLoadNameChanged = false;
		/// <summary>
		/// These flags are set by the change handlers and cleared by InitializeFlag. In multi mode
		/// only flagged groups are written, so fields the user did not touch keep each polygon's
		/// own value.
		/// </summary>
		private bool m_LiveLoadNameChanged = false;
		private bool m_SnowLoadNameChanged = false;
		private bool m_LoadShareChanged = false;

		#endregion

		#region コンストラクタ（1/1）

		public frmFloor(Fd fd, frmDesigner frm)
		{

			InitializeComponent();

			// フィールドに格納
			m_Fd = fd;
			// Used to clear the designer's selection when the dialog closes and after a multi
			// update.
			m_FormDesigner = frm;			// 親フォームへの参照

		}

		#endregion

		#region パブリックプロパティ（Index）

		// 詳細画面のポリゴンインデックス
		public int Index
		{
			// Set this before Object so the setter can put the index in the title.
			set
			{
				m_Index = value;
			}
		}

		#endregion

		#region パブリックプロパティ（LocationInfo）

		// 設置場所情報
		public string LocationInfo
		{
			set
			{
				this.txtLocation.Text = value;
			}
		}

		#endregion

		#region パブリックプロパティ（IsMulti）

		// 複数選択するかどうか
		public bool IsMulti
		{
			set
			{
				m_IsMulti = value;
			}
		}

		#endregion

		#region パブリックプロパティ（HideUpdateButton）

		// 更新ボタン表示
		public bool HideUpdateButton
		{
			set
			{
				// Hidden when value is true, so a caller can embed the dialog without its own
				// commit button.
				this.btnUpdate.Visible = !value;
			}
		}

		#endregion

		#region パブリックプロパティ（Polygon）

		// ポリゴン本体（ハイライトするため）
		public PolygonObject Polygon
		{
			set
			{
				// Assigns m_Object directly without setting m_Source, and a later Object
				// assignment replaces it with a clone.
				m_Object = value;
			}
		}

		#endregion

		#region パブリックプロパティ（Object）

		// 基礎属性
		public PolygonObject Object
		{
			// Each read writes the current control state into m_Object.Info before returning it.
			// The choice "無し" removes the key instead of storing it. In multi mode only groups
			// whose flag is set are written.
			get
			{

				// 固定荷重
				if (!m_IsMulti || m_DeadLoadNameChanged) {
					if (cboDeadLoad.Text != "無し") {
						m_Object.Info.Set("DeadLoadName", cboDeadLoad.Text);
					} else {	// 設定無し
						m_Object.Info.Remove("DeadLoadName");
					}
				}

				// 積載荷重
				if (!m_IsMulti || m_LiveLoadNameChanged) {
					if (cboLiveLoad.Text != "無し") {
						m_Object.Info.Set("LiveLoadName", cboLiveLoad.Text);
					} else {	// 設定無し
						m_Object.Info.Remove("LiveLoadName");
					}
				}

				// 積雪荷重
				if (!m_IsMulti || m_SnowLoadNameChanged) {
					if (cboSnowLoad.Text != "無し") {
						m_Object.Info.Set("SnowLoadName", cboSnowLoad.Text);
					} else {	// 設定無し
						m_Object.Info.Remove("SnowLoadName");
					}
				}

				// 荷重負担
				if (!m_IsMulti || m_LoadShareChanged) {
					if (rdoPartial.Checked) {
						// The width is stored as the raw text the user typed, and choosing rdoAll
						// removes the key.
						m_Object.Info.Set("LoadShareWidth", txtWidth.Text);
					} else {	// 設定無し
						m_Object.Info.Remove("LoadShareWidth");
					}
				}

				// ポリゴンオブジェクトを返す
				return m_Object;

			}
			// Takes a clone, then in single mode fills the lists, shows the stored names and
			// values, and picks the load-share mode. The setter ends by resetting the flags, so
			// any change events raised while the controls were filled do not count as edits.
			set
			{

				// ポリゴンオブジェクト
				m_Source = value;
				m_Object = value.Clone();

				// 複数バージョンは初期化をスキップする
				if (m_IsMulti)
				{
					// In multi mode the combos keep their designer state: the dead and live lists
					// are empty and the snow list holds "有り" and "無し". Check rejects a combo with
					// no selection, so the user must pick in each combo before Update succeeds.
					return;
				}

				// 荷重名称のリストを設定
				SetDeadLoadList();
				SetLiveLoadList();

				// 荷重名称を設定
				if (m_Object.Info.ContainsKey("DeadLoadName")) {
					cboDeadLoad.Text = m_Object.Info["DeadLoadName"].ToString();
					float deadLoad = (float)m_Fd.GetDeadLoad(cboDeadLoad.Text);
					txtDeadLoad.Text = deadLoad.ToString();
				}
				else
				{
					cboDeadLoad.Text = "無し";
					txtDeadLoad.Text = "0";
				}
				if (m_Object.Info.ContainsKey("LiveLoadName")) {
					cboLiveLoad.Text = m_Object.Info["LiveLoadName"].ToString();
					// Indexes 0, 1 and 2 fill the floor, frame-design and seismic live-load boxes
					// in that order.
					float[] liveLoad = m_Fd.GetLiveLoad(cboLiveLoad.Text);
					txtLiveLoadForFloor.Text = liveLoad[0].ToString();
					txtLiveLoadForStructure.Text = liveLoad[1].ToString();
					txtLiveLoadForQuake.Text = liveLoad[2].ToString();
				}
				else
				{
					cboLiveLoad.Text = "無し";
					txtLiveLoadForFloor.Text = "0";
					txtLiveLoadForStructure.Text = "0";
					txtLiveLoadForQuake.Text = "0";
				}
				if (m_Object.Info.ContainsKey("SnowLoadName")) {
					cboSnowLoad.Text = m_Object.Info["SnowLoadName"].ToString();
					// Unlike the other loads, the snow value is not looked up by name, because
					// GetSnowLoad takes no argument.
					float snowLoad = m_Fd.GetSnowLoad();
					txtSnowLoad.Text = snowLoad.ToString();
				}
				else
				{
					cboSnowLoad.Text = "無し";
					txtSnowLoad.Text = "0";
				}
				// 荷重負担
				if (m_Object.Info.ContainsKey("LoadShareWidth")) {
					rdoPartial.Checked = true;
					txtWidth.Text = m_Object.Info["LoadShareWidth"].ToString();
				}
				else
				{
					// When no width is stored, the foundation type decides the default. For "べた基礎"
					// all load is carried and width entry is disabled, and for any other type a
					// width is expected.
					if (Footing.FootingType == "べた基礎") {
						rdoAll.Checked = true;
						txtWidth.Enabled = false;
					} else {
						rdoPartial.Checked = true;
						txtWidth.Enabled = true;
					}
				}

				// フラグ初期化
				InitializeFlag();

				// タイトル設定
				if (m_Index == -1) {
					// Same title rule as in Load, so the title is correct whichever of the two
					// runs last.
					this.Text = Application.ProductName + "：1階床";
				} else {
					this.Text = Application.ProductName + "：1階床(index=" + m_Index + ")";
				}

			}
		}

		#endregion

		#region パブリックプロパティ（MultiObjects）

		// 複数のポリゴン
		public Polygons MultiObjects
		{
			set
			{
				m_MultiObjects = value;
			}
		}

		#endregion

		#region イベント処理（frmFloor_Load）

		// ロード時
		private void frmFloor_Load(object sender, System.EventArgs e)
		{

			// AddHandler sits in the finally block, so the hints and change tracking are attached
			// even if setting the title throws. Each call to AddHandler subscribes again, and Load
			// normally runs once per form.
			try
			{

				// マウスカーソルを待機カーソルに設定
				this.Cursor = Cursors.WaitCursor;

				// タイトル設定
				if (m_Index == -1) {
					this.Text = Application.ProductName + "：1階床";
				} else {
					this.Text = Application.ProductName + "：1階床(index=" + m_Index + ")";
				}

			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// コントロール追加イベントハンドラを追加
				AddHandler();
				// マウスカーソルを通常に設定
				this.Cursor = Cursors.Default;
			}

		}

		#endregion

		#region イベント処理（frmFloor_FormClosed）

		// 画面が閉じた時
		private void frmFloor_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// 選択解除
			m_FormDesigner.ClearSelectedObjects();
		}

		#endregion

		#region イベント処理（Control_MouseEnter）

		// コントロールにマウスが進入した
		private void Control_MouseEnter(object sender, System.EventArgs e)
		{
			// The cases match the Name values assigned in InitializeComponent. Any other name
			// clears the hint.
			Control ctl = (Control)sender;
			switch (ctl.Name)
			{
				case "txtLocation":
					sl.Text = "床ﾚﾍﾞﾙを示します。";
					break;
				case "cboDeadLoad":
					sl.Text = "固定荷重を選択します。";
					break;
				case "cboLiveLoad":
					sl.Text = "積載荷重を選択します。";
					break;
				case "cboSnowLoad":
					sl.Text = "積雪荷重を選択します。";
					break;
				case "txtDeadLoad":
					sl.Text = "固定荷重(N/m2)を示します。";
					break;
				case "txtLiveLoadForFloor":
					sl.Text = "床設計用積載荷重(N/m2)を示します。";
					break;
				case "txtLiveLoadForStructure":
					sl.Text = "架構設計用積載荷重(N/m2)を示します。";
					break;
				case "txtLiveLoadForQuake":
					sl.Text = "地震力算定用積載荷重(N/m2)を示します。";
					break;
				case "txtSnowLoad":
					sl.Text = "積雪荷重(N/m2)を示します。";
					break;
				case "rdoPartial":
					sl.Text = "基礎から指定幅だけ荷重を負担します。布基礎はこちらを選択します。";
					break;
				case "rdoAll":
					sl.Text = "全荷重を負担します。べた基礎はこちらを選択します。";
					break;
				case "txtWidth":
					sl.Text = "負担幅(m)を入力します。";
					break;
				case "btnUpdate":
					sl.Text = "設定を更新します。";
					break;
				default:
					sl.Text = string.Empty;
					break;
			}
		}

		#endregion

		#region イベント処理（Control_MouseLeave）

		// コントロールからマウスが離れた
		private void Control_MouseLeave(object sender, System.EventArgs e)
		{
			// One handler serves every control, so leaving any of them clears the hint.
			sl.Text = string.Empty;
		}

		#endregion

		#region イベント処理（cboDeadLoad_SelectedIndexChanged）

		// 固定荷重コンボボックスに新しいアイテムを選択した時に発生する
		private void cboDeadLoad_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// 未選択の場合はスキップ
			if (cboDeadLoad.SelectedIndex == -1)
				return;

			// フラグ
			m_DeadLoadNameChanged = true;

			// 「無し」以外の場合
			if (cboDeadLoad.Text != "無し") {
				// Shows the value registered for the selected name, and "無し" shows 0. Selecting a
				// name marks it as changed even if the name is the same as before.
				float deadLoad = (float)m_Fd.GetDeadLoad(cboDeadLoad.Text);
				txtDeadLoad.Text = deadLoad.ToString();
			} else {   // 「無し」の場合は未設定とする
				txtDeadLoad.Text = "0";
			}

		}

		#endregion

		#region イベント処理（cboLiveLoad_SelectedIndexChanged）

		// 積載荷重コンボボックスに新しいアイテムを選択した時に発生する
		private void cboLiveLoad_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// 未選択の場合はスキップ
			if (cboLiveLoad.SelectedIndex == -1)
				return;

			// フラグ
			m_LiveLoadNameChanged = true;

			// 「無し」以外の場合
			if (cboLiveLoad.Text != "無し") {
				// Looks up all three live-load values for the chosen name at once and shows them
				// together.
				float[] liveLoad = m_Fd.GetLiveLoad(cboLiveLoad.Text);
				txtLiveLoadForFloor.Text = liveLoad[0].ToString();
				txtLiveLoadForStructure.Text = liveLoad[1].ToString();
				txtLiveLoadForQuake.Text = liveLoad[2].ToString();
			} else {   // 「無し」の場合は未設定とする
				txtLiveLoadForFloor.Text = "0";
				txtLiveLoadForStructure.Text = "0";
				txtLiveLoadForQuake.Text = "0";
			}

		}

		#endregion

		#region イベント処理（cboSnowLoad_SelectedIndexChanged）

		// 積雪荷重コンボボックスに新しいアイテムを選択した時に発生する
		private void cboSnowLoad_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			// 未選択の場合はスキップ
			if (cboSnowLoad.SelectedIndex == -1)
				return;

			// フラグ
			m_SnowLoadNameChanged = true;

			// 「無し」以外の場合
			if (cboSnowLoad.Text != "無し") {
				// Every choice other than "無し" shows the single snow value from GetSnowLoad.
				txtSnowLoad.Text = m_Fd.GetSnowLoad().ToString();
			} else {   // 「無し」の場合は未設定とする
				txtSnowLoad.Text = "0";
			}

		}

		#endregion


		#region イベント処理（rdo_CheckedChanged）

		// ラジオボタンが値が変更された時
		private void rdo_CheckedChanged(object sender, System.EventArgs e)
		{

			// フラグ
			m_LoadShareChanged = true;

			// 指定幅ラジオボタンのみ、入力できるようにする
			RadioButton rdo = (RadioButton)sender;
			// Both radio buttons share this handler. Width entry is enabled only when the sender
			// is rdoPartial, and any other sender clears and disables it.
			if (rdo.Equals(rdoPartial)) {
				txtWidth.Enabled = true;
			} else {
				// Clearing the text also raises txtWidth_TextChanged, which sets the same flag
				// again.
				txtWidth.Text = string.Empty;
				txtWidth.Enabled = false;
			}

		}

		#endregion

		#region イベント処理（txtWidth_TextChanged）

		// 幅員が変更された時
		private void txtWidth_TextChanged(object sender, System.EventArgs e)
		{
			// Any edit to the width counts as a load-share change, even if the text ends up the
			// same as before.
			m_LoadShareChanged = true;
		}

		#endregion

		#region イベント処理（btnUpdate_Click）

		// 更新クリック時
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{

			// Check runs first, so invalid input leaves every polygon unchanged. Exceptions are
			// shown as a warning instead of being thrown.
			try
			{

				// 設定チェック
				if (!Check())
				{
					MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				// 単数ポリゴン編集の場合
				if (!m_IsMulti)
				{
					// 属性値を格納
					PolygonObject obj = Object;
					// Reading Object runs its getter, which copies the controls into the clone.
					// The style fields and Tag are then copied onto the source one by one.
					m_Source.Color = obj.Color;
					m_Source.Width = obj.Width;
					m_Source.Style = obj.Style;
					m_Source.ShowCrossLine = obj.ShowCrossLine;
					m_Source.CrossColor = obj.CrossColor;
					m_Source.CrossWidth = obj.CrossWidth;
					m_Source.CrossStyle = obj.CrossStyle;
					m_Source.Tag = obj.Tag;
					((System.Collections.IDictionary)m_Source.Info).Clear();
					// The source's Info dictionary is emptied and then replaced with
					// obj.Info.Clone().
					m_Source.Info = obj.Info.Clone();
				}
				// 複数ポリゴン編集の場合
				else
				{
					// 属性値を格納
					PolygonObject obj = Object;
					// Every polygon receives the style fields of obj, which was cloned from the
					// polygon last assigned to Object. Tag is not copied in this mode.
					for (int i = 0; i < m_MultiObjects.Count; i++)
					{
						m_MultiObjects[i].Color = obj.Color;
						m_MultiObjects[i].Width = obj.Width;
						m_MultiObjects[i].Style = obj.Style;
						m_MultiObjects[i].ShowCrossLine = obj.ShowCrossLine;
						m_MultiObjects[i].CrossColor = obj.CrossColor;
						m_MultiObjects[i].CrossWidth = obj.CrossWidth;
						m_MultiObjects[i].CrossStyle = obj.CrossStyle;
						if (m_DeadLoadNameChanged)
						{
							m_MultiObjects[i].Info.Set("DeadLoadName", cboDeadLoad.Text);
						}
						if (m_LiveLoadNameChanged)
						{
							m_MultiObjects[i].Info.Set("LiveLoadName", cboLiveLoad.Text);
						}
						if (m_SnowLoadNameChanged)
						{
							if (cboSnowLoad.Text != "無し")
								m_MultiObjects[i].Info.Set("SnowLoadName", cboSnowLoad.Text);
							else
								m_MultiObjects[i].Info.Remove("SnowLoadName");
						}
						// Load names and width are written only when their flag is set, so a group
						// the user did not edit keeps each polygon's existing value.
						if (m_LoadShareChanged)
						{
							if (rdoPartial.Checked)
								m_MultiObjects[i].Info.Set("LoadShareWidth", txtWidth.Text);
							else
								m_MultiObjects[i].Info.Remove("LoadShareWidth");
						}
					}
					// 複数選択解除
					m_FormDesigner.ClearSelectedObjects();
				}

				// フラグをリセット
				InitializeFlag();

			}
			catch (System.Exception ex)
			{
				// This also catches a failed width conversion or a null MultiObjects. Because the
				// flags are reset only after a successful write, an edit stays pending after a
				// failure.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		#endregion


		#region メソッド（AddHandler）

		// フォームロード時に発生させるイベントハンドラを追加する
		private void AddHandler()
		{

			// マウスが進入した時
			this.txtLocation.MouseEnter += Control_MouseEnter;
			// MouseEnter and MouseLeave hints are attached to the same thirteen controls, so each
			// hint has a matching clear.
			this.cboDeadLoad.MouseEnter += Control_MouseEnter;
			this.cboLiveLoad.MouseEnter += Control_MouseEnter;
			this.cboSnowLoad.MouseEnter += Control_MouseEnter;
			this.txtDeadLoad.MouseEnter += Control_MouseEnter;
			this.txtLiveLoadForFloor.MouseEnter += Control_MouseEnter;
			this.txtLiveLoadForStructure.MouseEnter += Control_MouseEnter;
			this.txtLiveLoadForQuake.MouseEnter += Control_MouseEnter;
			this.txtSnowLoad.MouseEnter += Control_MouseEnter;
			this.rdoPartial.MouseEnter += Control_MouseEnter;
			this.rdoAll.MouseEnter += Control_MouseEnter;
			this.txtWidth.MouseEnter += Control_MouseEnter;
			this.btnUpdate.MouseEnter += Control_MouseEnter;

			// マウスが離れた時
			this.txtLocation.MouseLeave += Control_MouseLeave;
			this.cboDeadLoad.MouseLeave += Control_MouseLeave;
			this.cboLiveLoad.MouseLeave += Control_MouseLeave;
			this.cboSnowLoad.MouseLeave += Control_MouseLeave;
			this.txtDeadLoad.MouseLeave += Control_MouseLeave;
			this.txtLiveLoadForFloor.MouseLeave += Control_MouseLeave;
			this.txtLiveLoadForStructure.MouseLeave += Control_MouseLeave;
			this.txtLiveLoadForQuake.MouseLeave += Control_MouseLeave;
			this.txtSnowLoad.MouseLeave += Control_MouseLeave;
			this.rdoPartial.MouseLeave += Control_MouseLeave;
			this.rdoAll.MouseLeave += Control_MouseLeave;
			this.txtWidth.MouseLeave += Control_MouseLeave;
			this.btnUpdate.MouseLeave += Control_MouseLeave;

			// 値が変わった時
			this.cboDeadLoad.SelectedIndexChanged += cboDeadLoad_SelectedIndexChanged;
			// The value-change and Click handlers are attached here rather than in
			// InitializeComponent. This keeps the Object setter, which runs before Load, from
			// raising them through the handlers.
			this.cboLiveLoad.SelectedIndexChanged += cboLiveLoad_SelectedIndexChanged;
			this.cboSnowLoad.SelectedIndexChanged += cboSnowLoad_SelectedIndexChanged;
			this.rdoPartial.CheckedChanged += rdo_CheckedChanged;
			this.rdoAll.CheckedChanged += rdo_CheckedChanged;
			this.txtWidth.TextChanged += txtWidth_TextChanged;
			// クリックした時
			this.btnUpdate.Click += btnUpdate_Click;

		}

		#endregion

		#region メソッド（InitializeFlag）

		// フラグを初期化
		private void InitializeFlag()
		{
			// Called after the controls are filled and after each successful update, so each flag
			// then reflects only user edits made since.
			m_DeadLoadNameChanged = false;
			m_LiveLoadNameChanged = false;
			m_SnowLoadNameChanged = false;
			m_LoadShareChanged = false;
		}

		#endregion

		#region メソッド（SetDeadLoadList）

		// 固定荷重のリストを設定
		private void SetDeadLoadList()
		{

			// 階取得
			int floorStoreyNo = Convert.ToInt32(m_Object.Layer.Substring(m_Object.Layer.Length - 1));
			// The floor number comes from the last character of Layer, so a layer ending in "1"
			// gives "1階床", and one ending in "12" gives 2. Convert.ToInt32 throws if that
			// character is not a digit.
			string location = floorStoreyNo + "階床";

			// コンボボックスに値を設定（追加候補）
			string[] list = m_Fd.GetDeadLoadList(location, true).ToArray();
			// The list is cleared first so assigning Object again does not duplicate items, and
			// "無し" is appended after the lookup results.
			cboDeadLoad.Items.Clear();
			cboDeadLoad.Items.AddRange(list);

			// 削除データのコンボボックス表示用に「無し」を追加
			cboDeadLoad.Items.Add("無し");

		}

		#endregion

		#region メソッド（SetLiveLoadList）

		// 積載荷重のリストを設定
		private void SetLiveLoadList()
		{

			// 階取得
			int floorStoreyNo = Convert.ToInt32(m_Object.Layer.Substring(m_Object.Layer.Length - 1));
			// The live-load key drops the "床" suffix used for dead loads, so floor 1 gives "1階".
			string location = floorStoreyNo + "階";

			// コンボボックスに値を設定（追加候補）
			string[] list = m_Fd.GetLiveLoadList(location, true);
			cboLiveLoad.Items.Clear();
			cboLiveLoad.Items.AddRange(list);

			// 削除データのコンボボックス表示用に「無し」を追加
			cboLiveLoad.Items.Add("無し");

		}

		#endregion


		#region メソッド（Check）

		// 設定チェック
		public bool Check()
		{

			// Every field is checked before returning, so all problems get error icons at once.
			bool returnValue = true;
			// Icons from the previous check are removed first, so only current errors remain.
			Fd.ClearErrIcon(err, this);

			// 固定荷重
			if (cboDeadLoad.SelectedIndex == -1) {
				returnValue = false;
				err.SetError(cboDeadLoad, "選択して下さい。");
			}

			// 積載荷重
			if (cboLiveLoad.SelectedIndex == -1) {
				returnValue = false;
				err.SetError(cboLiveLoad, "選択して下さい。");
			}

			// 積雪荷重
			if (cboSnowLoad.SelectedIndex == -1) {
				returnValue = false;
				err.SetError(cboSnowLoad, "選択して下さい。");
			}

			// 指定幅
			if (rdoPartial.Checked) {
				// The width matters only when rdoPartial is checked. "abc" and "-5" are flagged,
				// while "0" and "2.5" pass.
				if (Information.IsNumeric(txtWidth.Text))
				{
					float width = Convert.ToSingle(txtWidth.Text);
					if (width < 0)
					{
						returnValue = false;
						err.SetError(txtWidth, "0以上の数値を入力して下さい。");
					}
				} else {
					returnValue = false;
					err.SetError(txtWidth, "0以上の数値を入力して下さい。");
				}
			}

			// Returns false if any check failed, and callers decide what message to show.
			return returnValue;

		}

		#endregion


		#region デザイナで生成されたコード

		// 使用しているリソースに後処理を実行します。
		protected override void Dispose(bool disposing)
		{
			// The components container owns the ErrorProvider, so disposing the container releases
			// it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		// デザイナのサポートに必要なメソッドです。
		// コードエディタで変更することはできません。
		//
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFloor));
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblWidth = new System.Windows.Forms.Label();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.lblLoadShare = new System.Windows.Forms.Label();
			this.rdoAll = new System.Windows.Forms.RadioButton();
			this.rdoPartial = new System.Windows.Forms.RadioButton();
			this.cboSnowLoad = new System.Windows.Forms.ComboBox();
			this.cboLiveLoad = new System.Windows.Forms.ComboBox();
			this.cboDeadLoad = new System.Windows.Forms.ComboBox();
			this.lblSnowLoad = new System.Windows.Forms.Label();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.txtLiveLoadForQuake = new System.Windows.Forms.TextBox();
			this.txtDeadLoad = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtSnowLoad = new System.Windows.Forms.TextBox();
			this.txtLiveLoadForStructure = new System.Windows.Forms.TextBox();
			this.txtLiveLoadForFloor = new System.Windows.Forms.TextBox();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.lblLiveLoad = new System.Windows.Forms.Label();
			this.lblDeadLoad = new System.Windows.Forms.Label();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.sts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			this.SuspendLayout();
			// 
			// sts
			// 
			this.sts.BackColor = System.Drawing.Color.Lavender;
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 219);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(374, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 20;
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
			// lblWidth
			// 
			this.lblWidth.BackColor = System.Drawing.Color.Lavender;
			this.lblWidth.ForeColor = System.Drawing.Color.Navy;
			this.lblWidth.Location = new System.Drawing.Point(220, 135);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(80, 20);
			this.lblWidth.TabIndex = 19;
			this.lblWidth.Text = "指定幅(mm):";
			this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtWidth
			// 
			this.txtWidth.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtWidth.Location = new System.Drawing.Point(300, 135);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new System.Drawing.Size(60, 19);
			this.txtWidth.TabIndex = 10;
			this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblLoadShare
			// 
			this.lblLoadShare.BackColor = System.Drawing.Color.Lavender;
			this.lblLoadShare.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblLoadShare.ForeColor = System.Drawing.Color.Navy;
			this.lblLoadShare.Location = new System.Drawing.Point(10, 135);
			this.lblLoadShare.Name = "lblLoadShare";
			this.lblLoadShare.Size = new System.Drawing.Size(60, 20);
			this.lblLoadShare.TabIndex = 18;
			this.lblLoadShare.Text = "荷重負担:";
			this.lblLoadShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rdoAll
			// 
			this.rdoAll.BackColor = System.Drawing.Color.Lavender;
			this.rdoAll.ForeColor = System.Drawing.Color.Navy;
			this.rdoAll.Location = new System.Drawing.Point(70, 160);
			this.rdoAll.Name = "rdoAll";
			this.rdoAll.Size = new System.Drawing.Size(140, 20);
			this.rdoAll.TabIndex = 11;
			this.rdoAll.Text = "全荷重を負担";
			this.rdoAll.UseVisualStyleBackColor = false;
			// 
			// rdoPartial
			// 
			this.rdoPartial.BackColor = System.Drawing.Color.Lavender;
			this.rdoPartial.Checked = true;
			this.rdoPartial.ForeColor = System.Drawing.Color.Navy;
			this.rdoPartial.Location = new System.Drawing.Point(70, 135);
			this.rdoPartial.Name = "rdoPartial";
			this.rdoPartial.Size = new System.Drawing.Size(165, 20);
			this.rdoPartial.TabIndex = 9;
			this.rdoPartial.TabStop = true;
			this.rdoPartial.Text = "指定幅の荷重を負担";
			this.rdoPartial.UseVisualStyleBackColor = false;
			// 
			// cboSnowLoad
			// 
			this.cboSnowLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSnowLoad.FormattingEnabled = true;
			this.cboSnowLoad.Items.AddRange(new object[] {
            "有り",
            "無し"});
			this.cboSnowLoad.Location = new System.Drawing.Point(70, 110);
			this.cboSnowLoad.Name = "cboSnowLoad";
			this.cboSnowLoad.Size = new System.Drawing.Size(100, 20);
			this.cboSnowLoad.TabIndex = 7;
			// 
			// cboLiveLoad
			// 
			this.cboLiveLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLiveLoad.FormattingEnabled = true;
			this.cboLiveLoad.Location = new System.Drawing.Point(70, 85);
			this.cboLiveLoad.Name = "cboLiveLoad";
			this.cboLiveLoad.Size = new System.Drawing.Size(100, 20);
			this.cboLiveLoad.TabIndex = 3;
			// 
			// cboDeadLoad
			// 
			this.cboDeadLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDeadLoad.FormattingEnabled = true;
			this.cboDeadLoad.Location = new System.Drawing.Point(70, 60);
			this.cboDeadLoad.Name = "cboDeadLoad";
			this.cboDeadLoad.Size = new System.Drawing.Size(100, 20);
			this.cboDeadLoad.TabIndex = 1;
			// 
			// lblSnowLoad
			// 
			this.lblSnowLoad.BackColor = System.Drawing.Color.Lavender;
			this.lblSnowLoad.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSnowLoad.ForeColor = System.Drawing.Color.Navy;
			this.lblSnowLoad.Location = new System.Drawing.Point(10, 110);
			this.lblSnowLoad.Name = "lblSnowLoad";
			this.lblSnowLoad.Size = new System.Drawing.Size(60, 20);
			this.lblSnowLoad.TabIndex = 17;
			this.lblSnowLoad.Text = "積雪荷重:";
			this.lblSnowLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtLocation
			// 
			this.txtLocation.BackColor = System.Drawing.SystemColors.Control;
			this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtLocation.Location = new System.Drawing.Point(70, 35);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.ReadOnly = true;
			this.txtLocation.Size = new System.Drawing.Size(100, 19);
			this.txtLocation.TabIndex = 0;
			// 
			// txtLiveLoadForQuake
			// 
			this.txtLiveLoadForQuake.BackColor = System.Drawing.SystemColors.Window;
			this.txtLiveLoadForQuake.Enabled = false;
			this.txtLiveLoadForQuake.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtLiveLoadForQuake.Location = new System.Drawing.Point(300, 85);
			this.txtLiveLoadForQuake.Name = "txtLiveLoadForQuake";
			this.txtLiveLoadForQuake.ReadOnly = true;
			this.txtLiveLoadForQuake.Size = new System.Drawing.Size(60, 19);
			this.txtLiveLoadForQuake.TabIndex = 6;
			this.txtLiveLoadForQuake.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtDeadLoad
			// 
			this.txtDeadLoad.BackColor = System.Drawing.SystemColors.Window;
			this.txtDeadLoad.Enabled = false;
			this.txtDeadLoad.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtDeadLoad.Location = new System.Drawing.Point(180, 60);
			this.txtDeadLoad.Name = "txtDeadLoad";
			this.txtDeadLoad.ReadOnly = true;
			this.txtDeadLoad.Size = new System.Drawing.Size(60, 19);
			this.txtDeadLoad.TabIndex = 2;
			this.txtDeadLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblLocation
			// 
			this.lblLocation.BackColor = System.Drawing.Color.Lavender;
			this.lblLocation.ForeColor = System.Drawing.Color.Navy;
			this.lblLocation.Location = new System.Drawing.Point(10, 35);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(60, 20);
			this.lblLocation.TabIndex = 14;
			this.lblLocation.Text = "配置:";
			this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSnowLoad
			// 
			this.txtSnowLoad.BackColor = System.Drawing.SystemColors.Window;
			this.txtSnowLoad.Enabled = false;
			this.txtSnowLoad.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtSnowLoad.Location = new System.Drawing.Point(180, 110);
			this.txtSnowLoad.Name = "txtSnowLoad";
			this.txtSnowLoad.ReadOnly = true;
			this.txtSnowLoad.Size = new System.Drawing.Size(60, 19);
			this.txtSnowLoad.TabIndex = 8;
			this.txtSnowLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtLiveLoadForStructure
			// 
			this.txtLiveLoadForStructure.BackColor = System.Drawing.SystemColors.Window;
			this.txtLiveLoadForStructure.Enabled = false;
			this.txtLiveLoadForStructure.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtLiveLoadForStructure.Location = new System.Drawing.Point(240, 85);
			this.txtLiveLoadForStructure.Name = "txtLiveLoadForStructure";
			this.txtLiveLoadForStructure.ReadOnly = true;
			this.txtLiveLoadForStructure.Size = new System.Drawing.Size(60, 19);
			this.txtLiveLoadForStructure.TabIndex = 5;
			this.txtLiveLoadForStructure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtLiveLoadForFloor
			// 
			this.txtLiveLoadForFloor.BackColor = System.Drawing.SystemColors.Window;
			this.txtLiveLoadForFloor.Enabled = false;
			this.txtLiveLoadForFloor.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtLiveLoadForFloor.Location = new System.Drawing.Point(180, 85);
			this.txtLiveLoadForFloor.Name = "txtLiveLoadForFloor";
			this.txtLiveLoadForFloor.ReadOnly = true;
			this.txtLiveLoadForFloor.Size = new System.Drawing.Size(60, 19);
			this.txtLiveLoadForFloor.TabIndex = 4;
			this.txtLiveLoadForFloor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.BackColor = System.Drawing.Color.Lavender;
			this.btnUpdate.ForeColor = System.Drawing.Color.Navy;
			this.btnUpdate.Location = new System.Drawing.Point(290, 180);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(70, 25);
			this.btnUpdate.TabIndex = 12;
			this.btnUpdate.Text = "更新";
			this.btnUpdate.UseVisualStyleBackColor = false;
			// 
			// lblLiveLoad
			// 
			this.lblLiveLoad.BackColor = System.Drawing.Color.Lavender;
			this.lblLiveLoad.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblLiveLoad.ForeColor = System.Drawing.Color.Navy;
			this.lblLiveLoad.Location = new System.Drawing.Point(10, 85);
			this.lblLiveLoad.Name = "lblLiveLoad";
			this.lblLiveLoad.Size = new System.Drawing.Size(60, 20);
			this.lblLiveLoad.TabIndex = 16;
			this.lblLiveLoad.Text = "積載荷重:";
			this.lblLiveLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDeadLoad
			// 
			this.lblDeadLoad.BackColor = System.Drawing.Color.Lavender;
			this.lblDeadLoad.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDeadLoad.ForeColor = System.Drawing.Color.Navy;
			this.lblDeadLoad.Location = new System.Drawing.Point(10, 60);
			this.lblDeadLoad.Name = "lblDeadLoad";
			this.lblDeadLoad.Size = new System.Drawing.Size(60, 20);
			this.lblDeadLoad.TabIndex = 15;
			this.lblDeadLoad.Text = "固定荷重:";
			this.lblDeadLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.BackColor = System.Drawing.Color.Lavender;
			this.lblPrompt.ForeColor = System.Drawing.Color.Navy;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(149, 12);
			this.lblPrompt.TabIndex = 13;
			this.lblPrompt.Text = "床荷重を設定して下さい。";
			// 
			// frmFloor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(374, 241);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.txtWidth);
			this.Controls.Add(this.lblLoadShare);
			this.Controls.Add(this.rdoAll);
			this.Controls.Add(this.rdoPartial);
			this.Controls.Add(this.cboSnowLoad);
			this.Controls.Add(this.cboLiveLoad);
			this.Controls.Add(this.cboDeadLoad);
			this.Controls.Add(this.lblSnowLoad);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.txtLiveLoadForQuake);
			this.Controls.Add(this.txtDeadLoad);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.txtSnowLoad);
			this.Controls.Add(this.txtLiveLoadForStructure);
			this.Controls.Add(this.txtLiveLoadForFloor);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.lblLiveLoad);
			this.Controls.Add(this.lblDeadLoad);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.Color.Blue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmFloor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFloor_FormClosed);
			this.Load += new System.EventHandler(this.frmFloor_Load);
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
