/*
 * Edits the parameters of one slab polygon, or of several at once, through a grid of item/value
 * rows backed by a DataTable, a single/double reinforcement checkbox and a schematic section drawn
 * on a DrawingPanel. The Object setter copies the polygon, turns its Info keys into table rows and
 * records each row's starting text; Load then draws the section and only afterwards attaches the
 * event handlers. Toggling double reinforcement empties the table, so the draw method refills it
 * with defaults from the Slab given to the constructor. On Update, Check validates every row,
 * SetChangedFlag compares rows with their starting text, and the Object getter writes the rows
 * back into Info and the Slab. The result then replaces the source polygon's Info, or, in multi
 * mode, only the changed fields are written to every polygon in MultiObjects.
 */
namespace FootingDesigner
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SYRALIO;
    using C1.Win.C1FlexGrid;
    using System.Data;
    using System.Text;
    using System.Drawing.Drawing2D;
    using Microsoft.VisualBasic;

    /// <summary>
    /// 床パラメータ
    /// </summary>
    public class frmSlabArea : System.Windows.Forms.Form
    {
        /// <summary>
        /// StatusStrip
        /// </summary>
        private System.Windows.Forms.StatusStrip sts;
        /// <summary>
        /// ToolStripStatusLabel
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel sl;
        /// <summary>
        /// ErrorProvider
        /// </summary>
        private System.Windows.Forms.ErrorProvider err;
        /// <summary>
        /// チェックボックス(Yの片持ち)
        /// </summary>
        private System.Windows.Forms.CheckBox chkIsYCanti;
        /// <summary>
        /// チェックボックス(Xの片持ち)
        /// </summary>
        private System.Windows.Forms.CheckBox chkIsXCanti;
        /// <summary>
        /// 更新ボタン
        /// </summary>
        private System.Windows.Forms.Button btnUpdate;
        /// <summary>
        /// ラベル(床パラメータ)
        /// </summary>
        private System.Windows.Forms.Label lblParameter;
        /// <summary>
        /// C1FlexGridEx
        /// </summary>
        private SYRALIO.C1FlexGridEx fg;
        /// <summary>
        /// チェックボックス(ダブル配筋)
        /// </summary>
        private System.Windows.Forms.CheckBox chkIsDouble;
        /// <summary>
        /// ラベル(ﾊﾟﾗﾒｰﾀを設定して下さい。)
        /// </summary>
        private System.Windows.Forms.Label lblPrompt;
        /// <summary>
        /// テキストボックス(床位置)
        /// </summary>
        private System.Windows.Forms.TextBox txtLocation;
        /// <summary>
        /// ラベル(床位置)
        /// </summary>
        private System.Windows.Forms.Label lblLocation;
        /// <summary>
        /// DrawingPanel
        /// </summary>
        private SYRALIO.DrawingPanel dp;
        /// <summary>
        /// ToolTip
        /// </summary>
        private System.Windows.Forms.ToolTip tip;
        /// <summary>
        /// Fdクラス
        /// </summary>
        private Fd m_Fd = null;
        /// <summary>
        /// Slabクラス
        /// </summary>
        private Slab m_Slab = null;
        /// <summary>
        /// Designerフォーム
        /// </summary>
        private frmDesigner m_FormDesigner = null;
        /// <summary>
        /// 床位置(インデックス)
        /// </summary>
        private int m_Index = -1;
        /// <summary>
        /// 複数の床が対象か否か
        /// </summary>
        private bool m_IsMulti = false;
        /// <summary>
        /// 床情報のソース
        /// </summary>
        private SYRALIO.PolygonObject m_Source = null;
        /// <summary>
        /// 編集用の床情報
        /// </summary>
        private SYRALIO.PolygonObject m_Object = null;
        /// <summary>
        /// 複数の床情報のソース
        /// </summary>
        private SYRALIO.Polygons m_MultiObjects = null;
        /// <summary>
        /// 床情報のデータテーブル
        /// </summary>
        private System.Data.DataTable m_Table = null;
        /// <summary>
        /// ﾚﾍﾞﾙ初期値
        /// </summary>
        private string m_InitLevel = string.Empty;
        /// <summary>
        /// t初期値
        /// </summary>
        private string m_Initt = string.Empty;
        /// <summary>
        /// kl初期値
        /// </summary>
        private string m_Initkl = string.Empty;
        /// <summary>
        /// ku初期値
        /// </summary>
        private string m_Initku = string.Empty;
        /// <summary>
        /// cl初期値
        /// </summary>
        private string m_Initcl = string.Empty;
        /// <summary>
        /// cu初期値
        /// </summary>
        private string m_Initcu = string.Empty;
        /// <summary>
        /// 横筋初期値
        /// </summary>
        private string m_InitHBar = string.Empty;
        /// <summary>
        /// 縦筋初期値
        /// </summary>
        private string m_InitVBar = string.Empty;
        /// <summary>
        /// 横筋(下端)初期値
        /// </summary>
        private string m_InitHLowerBar = string.Empty;
        /// <summary>
        /// 縦筋(下端)初期値
        /// </summary>
        private string m_InitVLowerBar = string.Empty;
        /// <summary>
        /// IsDoubleが更新されたかどうか
        /// </summary>
        private bool m_IsDoubleChanged = false;
        /// <summary>
        /// IsXCantiが更新されたかどうか
        /// </summary>
        private bool m_IsXCantiChanged = false;
        /// <summary>
        /// IsYCantiが更新されたかどうか
        /// </summary>
        private bool m_IsYCantiChanged = false;
        /// <summary>
        /// ﾚﾍﾞﾙが変更されたかどうか
        /// </summary>
        private bool m_LevelChanged = false;
        /// <summary>
        /// それぞれの変更有無
        /// </summary>
        private bool m_tChanged = false;
        /// <summary>
        /// Like m_tChanged, each of these flags is set by SetChangedFlag when its grid row's text
        /// differs from the matching m_Init string. InitializeFlag clears them all. In multi mode
        /// btnUpdate_Click writes a field into every polygon only while its flag is set, so
        /// unchanged fields keep each polygon's own value.
        /// </summary>
        private bool m_klChanged = false;
        private bool m_kuChanged = false;
        private bool m_clChanged = false;
        private bool m_cuChanged = false;
        /// <summary>
        /// Bar flags follow the same rule. The two lower-bar flags are only consulted while
        /// chkIsDouble is checked, because single reinforcement has no lower-bar rows to push.
        /// </summary>
        private bool m_HBarChanged = false;
        private bool m_VBarChanged = false;
        private bool m_HLowerBarChanged = false;
        private bool m_VLowerBarChanged = false;

        /// <summary>
        /// 必須のデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fd">Fdクラス</param>
        /// <param name="slab">床配置情報</param>
        /// <param name="frm">Designer</param>
        public frmSlabArea(Fd fd, Slab slab, frmDesigner frm)
        {
            // The controls must exist before anything else runs, because the public setters used
            // after construction (LocationInfo, HideUpdateButton, Object) write straight into
            // txtLocation, btnUpdate and the checkboxes.
            this.InitializeComponent();

            this.m_Fd = fd;
            this.m_Slab = slab;
            // The caller's Slab is overwritten here with the Slab standards for thickness, level
            // and the four bar-centre distances. DrawSingle and DrawDouble read these fields when
            // they fill an empty table, so the defaults a user sees come from these assignments.
            // DoubleThickness, kl, ku and the bar strings used by the draw methods are not reset
            // here and keep whatever the passed Slab holds.
            this.m_Slab.Thickness = Slab.StandardThickness;
            this.m_Slab.Level = Slab.StandardLevel;
            this.m_Slab.cl1 = Slab.LowerBarCenter;
            this.m_Slab.cl2 = Slab.DoubleLowerBarCenter;
            this.m_Slab.cu1 = Slab.UpperBarCenter;
            this.m_Slab.cu2 = Slab.DoubleUpperBarCenter;

            // The designer form is kept only so that its ClearSelectedObjects can be called after
            // a multi-polygon update and when this form closes.
            this.m_FormDesigner = frm;

            // Building the table in the constructor means m_Table already has its F_Item, F_Value
            // and F_Order columns before the Object setter, Load or any handler reads it.
            this.CreateTable();
        }
        /// <summary>
        /// 床位置(インデックス)を設定する
        /// </summary>
        public int Index
        {
            // -1 means "no index"; the Object setter and Load use it to decide whether the title
            // shows the index in brackets. Set it before Object so the title is right from the
            // start.
            set { this.m_Index = value; }
        }
        /// <summary>
        /// 配置情報を設定する
        /// </summary>
        public string LocationInfo
        {
            // Shown in a read-only box; nothing in this form reads it back.
            set { this.txtLocation.Text = value; }
        }
        /// <summary>
        /// 複数の床が対象かどうか
        /// </summary>
        public bool IsMulti
        {
            // Chooses the branch in btnUpdate_Click. When true, MultiObjects must be set because
            // the update loops over it, and m_Object must also exist (through Polygon or Object)
            // because the Object getter writes styles into it.
            set { this.m_IsMulti = value; }
        }
        /// <summary>
        /// 更新ボタンを表示または非表示にする
        /// </summary>
        public bool HideUpdateButton
        {
            // Inverted: true hides the button, false shows it.
            set { this.btnUpdate.Visible = !value; }
        }
        /// <summary>
        /// 床のポリゴンを設定する
        /// </summary>
        public SYRALIO.PolygonObject Polygon
        {
            set
            {
                // Unlike the Object setter, this stores the reference itself with no clone, fills
                // no table rows, captures no m_Init values and leaves m_Source untouched. Later
                // reads of Object write into this same instance. The single-polygon update path
                // needs m_Source, which only the Object setter assigns.
                this.m_Object = value;
            }
        }
        /// <summary>
        /// 変更後の床情報を取得する
        /// </summary>
        public SYRALIO.PolygonObject Object
        {
            get
            {
                // Each read stamps the fixed Fd slab-area styles onto the edited polygon and turns
                // the cross line on, so every returned object looks the same whatever styles its
                // source had.
                this.m_Object.Color = Fd.ColorSlabArea;
                this.m_Object.Width = Fd.WidthSlabArea;
                this.m_Object.Style = Fd.StyleSlabArea;
                this.m_Object.ShowCrossLine = true;
                this.m_Object.CrossColor = Fd.ColorSlabArea;
                this.m_Object.CrossWidth = 1f;
                this.m_Object.CrossStyle = Fd.StyleSlabArea;

                // Each recognised row is written twice: its text goes into Info and its parsed
                // value into m_Slab. Convert.ToSingle throws on text that is not a number, which
                // is why btnUpdate_Click runs Check before reading this property.
                if (this.m_Table != null)
                {
                    for (int i = 0; i < this.m_Table.Rows.Count; i++)
                    {
                        System.Data.DataRow dr = this.m_Table.Rows[i];

                        // Rows are matched by their display label, so these strings act as keys.
                        // They must stay identical to the labels used in the Object setter,
                        // DrawSingle, DrawDouble, SetChangedFlag, Check, fg_MouseMove and the
                        // Select filters in btnUpdate_Click.
                        if (dr["F_Item"].ToString() == "ﾚﾍﾞﾙ(GL+)")
                        {
                            this.m_Object.Info.Set("Level", dr["F_Value"].ToString());
                            this.m_Slab.Level = System.Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "ｽﾗﾌﾞ厚")
                        {
                            this.m_Object.Info.Set("t", dr["F_Value"].ToString());
                            this.m_Slab.Thickness = System.Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "kl(かぶり)")
                        {
                            this.m_Object.Info.Set("kl", dr["F_Value"].ToString());
                            this.m_Slab.kl = System.Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "ku(かぶり)")
                        {
                            this.m_Object.Info.Set("ku", dr["F_Value"].ToString());
                            this.m_Slab.ku = System.Convert.ToSingle(dr["F_Value"]);
                        }
                        else if (dr["F_Item"].ToString() == "cl(下端筋芯)")
                        {
                            // The target key depends on the checkbox at the moment of reading, not
                            // on the source's IsDouble. For example, a row "cl(下端筋芯)" = "70"
                            // becomes cl1 = 70 when unchecked and cl2 = 70 when checked; the other
                            // key is left as it was.
                            if (!this.chkIsDouble.Checked)
                            {
                                this.m_Object.Info.Set("cl1", dr["F_Value"].ToString());
                                this.m_Slab.cl1 = System.Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                this.m_Object.Info.Set("cl2", dr["F_Value"].ToString());
                                this.m_Slab.cl2 = System.Convert.ToSingle(dr["F_Value"]);
                            }

                        }
                        else if (dr["F_Item"].ToString() == "cu(上端筋芯)")
                        {
                            if (!this.chkIsDouble.Checked)
                            {
                                this.m_Object.Info.Set("cu1", dr["F_Value"].ToString());
                                this.m_Slab.cu1 = System.Convert.ToSingle(dr["F_Value"]);
                            }
                            else
                            {
                                this.m_Object.Info.Set("cu2", dr["F_Value"].ToString());
                                this.m_Slab.cu2 = System.Convert.ToSingle(dr["F_Value"]);
                            }
                        }
                        else if (dr["F_Item"].ToString() == "横筋")
                        {
                            // Bar values are stored exactly as typed, for example "D13@200", in
                            // both Info and m_Slab; only Check looks inside them.
                            this.m_Object.Info.Set("HBar", dr["F_Value"].ToString());
                            this.m_Slab.HBar = dr["F_Value"].ToString();
                        }
                        else if (dr["F_Item"].ToString() == "縦筋")
                        {
                            this.m_Object.Info.Set("VBar", dr["F_Value"].ToString());
                            this.m_Slab.VBar = dr["F_Value"].ToString();
                        }
                        else if (dr["F_Item"].ToString() == "横筋(下端)")
                        {
                            this.m_Object.Info.Set("HLowerBar", dr["F_Value"].ToString());
                            this.m_Slab.HLowerBar = dr["F_Value"].ToString();
                        }
                        else if (dr["F_Item"].ToString() == "縦筋(下端)")
                        {
                            this.m_Object.Info.Set("VLowerBar", dr["F_Value"].ToString());
                            this.m_Slab.VLowerBar = dr["F_Value"].ToString();
                        }
                    }
                }

                // Single reinforcement removes IsDouble, ku and both lower-bar keys, so a polygon
                // switched from double to single loses them. cl2 and cu2 are not removed here.
                if (this.chkIsDouble.Checked)
                    this.m_Object.Info.Set("IsDouble", true);
                else
                {
                    this.m_Object.Info.Remove("IsDouble");
                    this.m_Object.Info.Remove("ku");
                    this.m_Object.Info.Remove("HLowerBar");
                    this.m_Object.Info.Remove("VLowerBar");
                }

                // The cantilever options are stored as presence of a key with value true and are
                // removed when unchecked; the Object setter reads them back by key presence alone.
                if (this.chkIsXCanti.Checked)
                    this.m_Object.Info.Set("IsXCanti", true);
                else
                    this.m_Object.Info.Remove("IsXCanti");

                if (this.chkIsYCanti.Checked)
                    this.m_Object.Info.Set("IsYCanti", true);
                else
                    this.m_Object.Info.Remove("IsYCanti");

                // The same m_Object instance is returned on every read, so reading twice applies
                // the table twice to one object rather than building copies.
                return this.m_Object;
            }
            set
            {
                // ソースは参照情報として別に保存しておく
                this.m_Source = value;
                // 編集用の床情報を基本ポリゴンクラスに保存しておく
                this.m_Object = value.Clone();

                // The checkboxes mirror key presence. Their CheckedChanged handlers are attached
                // only in Load through AddHandler, so setting Object before the form is shown does
                // not run chkIsDouble_CheckedChanged and does not wipe the table being built
                // below.
                this.chkIsDouble.Checked = this.m_Object.Info.ContainsKey("IsDouble");
                this.chkIsXCanti.Checked = this.m_Object.Info.ContainsKey("IsXCanti");
                this.chkIsYCanti.Checked = this.m_Object.Info.ContainsKey("IsYCanti");

                if (this.m_Table != null)
                {
                    // The table is rebuilt only from keys that exist in Info. Order numbers run on
                    // without gaps. For example, Info holding Level, t and HBar gives rows "01",
                    // "02" and "03", which ShowTable uses for sorting.
                    this.m_Table.Clear();
                    System.Data.DataRow dr = null;
                    int iOrder = 0;

                    if (this.m_Object.Info.ContainsKey("Level"))
                    {
                        iOrder++;
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "ﾚﾍﾞﾙ(GL+)";
                        dr["F_Value"] = this.m_Object.Info["Level"].ToString();
                        // Two-digit text keeps the string sort on F_Order in numeric order as long
                        // as there are at most 99 rows.
                        dr["F_Order"] = iOrder.ToString("00");
                        this.m_Table.Rows.Add(dr);
                        // The starting text is kept as a string. SetChangedFlag compares strings,
                        // so "180" edited to "180.0" counts as a change even though the number is
                        // the same. Keys absent from Info leave their m_Init value as it was
                        // before.
                        this.m_InitLevel = this.m_Object.Info["Level"].ToString();
                    }

                    if (this.m_Object.Info.ContainsKey("t"))
                    {
                        iOrder++;
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "ｽﾗﾌﾞ厚";
                        dr["F_Value"] = this.m_Object.Info["t"].ToString();
                        dr["F_Order"] = iOrder.ToString("00");
                        this.m_Table.Rows.Add(dr);
                        this.m_Initt = this.m_Object.Info["t"].ToString();
                    }

                    if (this.m_Object.Info.ContainsKey("kl"))
                    {
                        iOrder++;
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "kl(かぶり)";
                        dr["F_Value"] = this.m_Object.Info["kl"].ToString();
                        dr["F_Order"] = iOrder.ToString("00");
                        this.m_Table.Rows.Add(dr);
                        this.m_Initkl = this.m_Object.Info["kl"].ToString();
                    }

                    if (this.m_Object.Info.ContainsKey("ku"))
                    {
                        iOrder++;
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "ku(かぶり)";
                        dr["F_Value"] = this.m_Object.Info["ku"].ToString();
                        dr["F_Order"] = iOrder.ToString("00");
                        this.m_Table.Rows.Add(dr);
                        this.m_Initku = this.m_Object.Info["ku"].ToString();
                    }

                    // The source's IsDouble key decides whether cl1/cu1 or cl2/cu2 feed the rows.
                    // Both map to the same two labels, so the grid always shows at most one cl row
                    // and one cu row.
                    if (!this.m_Object.Info.ContainsKey("IsDouble"))
                    {
                        if (this.m_Object.Info.ContainsKey("cl1"))
                        {
                            iOrder++;
                            dr = this.m_Table.NewRow();
                            dr["F_Item"] = "cl(下端筋芯)";
                            dr["F_Value"] = this.m_Object.Info["cl1"].ToString();
                            dr["F_Order"] = iOrder.ToString("00");
                            this.m_Table.Rows.Add(dr);
                            this.m_Initcl = this.m_Object.Info["cl1"].ToString();
                        }

                        if (this.m_Object.Info.ContainsKey("cu1"))
                        {
                            iOrder++;
                            dr = this.m_Table.NewRow();
                            dr["F_Item"] = "cu(上端筋芯)";
                            dr["F_Value"] = this.m_Object.Info["cu1"].ToString();
                            dr["F_Order"] = iOrder.ToString("00");
                            this.m_Table.Rows.Add(dr);
                            this.m_Initcu = this.m_Object.Info["cu1"].ToString();
                        }
                    }
                    else
                    {
                        if (this.m_Object.Info.ContainsKey("cl2"))
                        {
                            iOrder++;
                            dr = this.m_Table.NewRow();
                            dr["F_Item"] = "cl(下端筋芯)";
                            dr["F_Value"] = this.m_Object.Info["cl2"].ToString();
                            dr["F_Order"] = iOrder.ToString("00");
                            this.m_Table.Rows.Add(dr);
                            this.m_Initcl = this.m_Object.Info["cl2"].ToString();
                        }

                        if (this.m_Object.Info.ContainsKey("cu2"))
                        {
                            iOrder++;
                            dr = this.m_Table.NewRow();
                            dr["F_Item"] = "cu(上端筋芯)";
                            dr["F_Value"] = this.m_Object.Info["cu2"].ToString();
                            dr["F_Order"] = iOrder.ToString("00");
                            this.m_Table.Rows.Add(dr);
                            this.m_Initcu = this.m_Object.Info["cu2"].ToString();
                        }
                    }

                    if (this.m_Object.Info.ContainsKey("HBar"))
                    {
                        iOrder++;
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "横筋";
                        dr["F_Value"] = this.m_Object.Info["HBar"].ToString();
                        dr["F_Order"] = iOrder.ToString("00");
                        this.m_Table.Rows.Add(dr);
                        this.m_InitHBar = this.m_Object.Info["HBar"].ToString();
                    }

                    if (this.m_Object.Info.ContainsKey("VBar"))
                    {
                        iOrder++;
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "縦筋";
                        dr["F_Value"] = this.m_Object.Info["VBar"].ToString();
                        dr["F_Order"] = iOrder.ToString("00");
                        this.m_Table.Rows.Add(dr);
                        this.m_InitVBar = this.m_Object.Info["VBar"].ToString();
                    }

                    if (this.m_Object.Info.ContainsKey("HLowerBar"))
                    {
                        iOrder++;
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "横筋(下端)";
                        dr["F_Value"] = this.m_Object.Info["HLowerBar"].ToString();
                        dr["F_Order"] = iOrder.ToString("00");
                        this.m_Table.Rows.Add(dr);
                        this.m_InitHLowerBar = this.m_Object.Info["HLowerBar"].ToString();
                    }

                    if (this.m_Object.Info.ContainsKey("VLowerBar"))
                    {
                        iOrder++;
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "縦筋(下端)";
                        dr["F_Value"] = this.m_Object.Info["VLowerBar"].ToString();
                        dr["F_Order"] = iOrder.ToString("00");
                        this.m_Table.Rows.Add(dr);
                        this.m_InitVLowerBar = this.m_Object.Info["VLowerBar"].ToString();
                    }

                    // The table already holds rows here, so the draw method only redraws and
                    // rebinds the grid. If Info had none of the keys, the table is still empty and
                    // the draw method fills it with defaults from m_Slab instead.
                    if (this.chkIsDouble.Checked)
                        this.DrawDouble();
                    else
                        this.DrawSingle();
                }
                // Building the rows is not a user edit, so every change flag starts cleared for
                // the next Update click.
                this.InitializeFlag();

                // Gives the title "ProductName：ｽﾗﾌﾞ(n)" when an index was set, for example
                // "…：ｽﾗﾌﾞ(3)", and no bracket otherwise.
                if (this.m_Index != -1)
                    this.Text = System.Windows.Forms.Application.ProductName + "：ｽﾗﾌﾞ(" + this.m_Index.ToString() +")";
                else
                    this.Text = System.Windows.Forms.Application.ProductName + "：ｽﾗﾌﾞ";

            }
        }
        /// <summary>
        /// 複数の床情報を設定する
        /// </summary>
        public SYRALIO.Polygons MultiObjects
        {
            set
            {
                // This collection is edited in place by btnUpdate_Click when IsMulti is true; its
                // polygons are never cloned.
                this.m_MultiObjects = value;
            }
        }
        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">EventArgsクラス</param>
        private void frmSlabArea_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Load repeats the title logic because Index may have been set after Object, or
                // Object may never have been set.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if (this.m_Index != -1)
                    this.Text = System.Windows.Forms.Application.ProductName + "：ｽﾗﾌﾞ(" + this.m_Index.ToString() +")";
                else
                    this.Text = System.Windows.Forms.Application.ProductName + "：ｽﾗﾌﾞ";

                // Drawing again here covers a form shown without Object having been set. In that
                // case the table is empty and the draw method fills it with defaults. Otherwise
                // the rows from the setter are kept.
                if (this.chkIsDouble.Checked)
                    this.DrawDouble();
                else
                    this.DrawSingle();
            }
            catch (System.Exception exp)
            {
                // Exceptions from the draw methods arrive already tagged with the method name, so
                // the message box shows both.
                MessageBox.Show(exp.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Handlers are attached in finally so that the form still reacts to input when
                // drawing fails. They are attached after the checkboxes were set from the polygon,
                // so that initial state neither refills the table nor marks anything as changed.
                // Load runs once per form, so each handler is added once.
                this.AddHandler();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// FormClosedイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">FormClosedEventArgsクラス</param>
        private void frmSlabArea_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Closing always clears the designer's selection, whether or not anything was updated.
            this.m_FormDesigner.ClearSelectedObjects();
        }
        /// <summary>
        /// テキストボックスマウスEnterイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">EventArgsクラス</param>
        private void txtLocation_MouseEnter(object sender, System.EventArgs e)
        {
            // The handler switches on the sender's Name, so one method can give the status hint
            // for any of the listed controls. AddHandler attaches it to txtLocation.
            Control ctrl = (Control)sender;
            switch (ctrl.Name)
            {
                case "txtLocation":
                    this.sl.Text = "基礎位置を示します。";
                    break;
                case "chkIsDouble":
                    this.sl.Text = "ﾀﾞﾌﾞﾙ配筋の場合、ﾁｪｯｸを入れます。";
                    break;
                case "chkIsXCanti":
                    this.sl.Text = "X方向片持ちの場合、ﾁｪｯｸを入れます。";
                    break;
                case "chkIsYCanti":
                    this.sl.Text = "Y方向片持ちの場合、ﾁｪｯｸを入れます。";
                    break;
                case "btnUpdate":
                    this.sl.Text = "設定を更新します。";
                    break;
                default:
                    this.sl.Text = string.Empty;
                    break;
            }
        }
        /// <summary>
        /// コントロールマウスLeaveイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">EventArgsクラス</param>
        private void Control_MouseLeave(object sender, System.EventArgs e)
        {
            // Clears the hint set on MouseEnter so it does not stay after the pointer leaves.
            this.sl.Text = string.Empty;
        }
        /// <summary>
        /// チェックボックス(ダブル配筋)CheckedChangedイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">EventArgsクラス</param>
        private void chkIsDouble_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Saved before the refill, which resets every flag, so that any earlier cantilever
                // toggles still reach the multi-polygon update.
                bool isXCantiChanged = this.m_IsXCantiChanged;
                bool isYCantiChanged = this.m_IsYCantiChanged;

                // Emptying the table makes the draw method refill it from m_Slab defaults, so
                // values edited in the grid are lost and the row set switches. For example, going
                // from single to double with UseBarCenter off adds ku, 横筋(下端) and 縦筋(下端), and the
                // thickness comes from DoubleThickness.
                this.m_Table.Clear();
                if (this.chkIsDouble.Checked)
                {
                    this.DrawDouble();
                }
                else
                {
                    this.DrawSingle();
                }
                // The refill clears every flag, so the checkbox flags are set again after it.
                this.m_IsDoubleChanged = true;
                this.m_IsXCantiChanged = isXCantiChanged;
                this.m_IsYCantiChanged = isYCantiChanged;
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// チェックボックス(Xの片持ち)CheckedChangedイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">EventArgsクラス</param>
        private void chkIsXCanti_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only records that the option was toggled; btnUpdate_Click uses it in multi mode. The
            // checkbox is created hidden in InitializeComponent.
            this.m_IsXCantiChanged = true;
        }
        /// <summary>
        /// チェックボックス(Yの片持ち)CheckedChangedイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">EventArgsクラス</param>
        private void chkIsYCanti_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same role as the X flag, for the Y-direction cantilever option, which is also
            // created hidden.
            this.m_IsYCantiChanged = true;
        }
        /// <summary>
        /// 更新ボタンClickイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">EventArgsクラス</param>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validation runs before anything is written. A failed check leaves the sources,
                // m_Slab and the flags untouched, and the marked cells and ErrorProvider icon show
                // what to correct.
                if (!this.Check())
                {
                    MessageBox.Show("設定に不備があります。", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The flags must be computed from the table before the writes below and before
                // InitializeFlag clears them at the end.
                this.SetChangedFlag();

                if (!this.m_IsMulti)
                {
                    // Single mode copies styles and replaces the source's whole Info with a clone
                    // of the edited one. Every key is written whether it changed or not, and keys
                    // the getter removed disappear from the source.
                    SYRALIO.PolygonObject obj = this.Object;
                    this.m_Source.Color = obj.Color;
                    this.m_Source.Width = obj.Width;
                    this.m_Source.Style = obj.Style;
                    this.m_Source.ShowCrossLine = obj.ShowCrossLine;
                    this.m_Source.CrossColor = obj.CrossColor;
                    this.m_Source.CrossWidth = obj.CrossWidth;
                    this.m_Source.CrossStyle = obj.CrossStyle;
                    this.m_Source.Info.Clear();
                    this.m_Source.Info = obj.Info.Clone();
                }
                else
                {
                    // The getter is still read here because it refreshes m_Slab and supplies the
                    // styles copied to each polygon. Its Info is not copied wholesale; only
                    // flagged fields are written below.
                    SYRALIO.PolygonObject obj = this.Object;
                    for (int i = 0; i < this.m_MultiObjects.Count; i++)
                    {
                        this.m_MultiObjects[i].Color = obj.Color;
                        this.m_MultiObjects[i].Width = obj.Width;
                        this.m_MultiObjects[i].Style = obj.Style;
                        this.m_MultiObjects[i].ShowCrossLine = obj.ShowCrossLine;
                        this.m_MultiObjects[i].CrossColor = obj.CrossColor;
                        this.m_MultiObjects[i].CrossWidth = obj.CrossWidth;
                        this.m_MultiObjects[i].CrossStyle = obj.CrossStyle;

                        // IsDouble is touched only when the checkbox was toggled, so polygons keep
                        // their own mode unless the user changed it. Turning it off also strips ku
                        // and the lower bars, as the getter does.
                        if (this.m_IsDoubleChanged)
                        {
                            if (this.chkIsDouble.Checked)
                                this.m_MultiObjects[i].Info.Set("IsDouble", true);
                            else
                            {
                                this.m_MultiObjects[i].Info.Remove("IsDouble");
                                this.m_MultiObjects[i].Info.Remove("ku");
                                this.m_MultiObjects[i].Info.Remove("HLowerBar");
                                this.m_MultiObjects[i].Info.Remove("VLowerBar");
                            }
                        }

                        if (this.m_IsXCantiChanged)
                        {
                            if (this.chkIsXCanti.Checked)
                                this.m_MultiObjects[i].Info.Set("IsXCanti", true);
                            else
                                this.m_MultiObjects[i].Info.Remove("IsXCanti");
                        }

                        if (this.m_IsYCantiChanged)
                        {
                            if (this.chkIsYCanti.Checked)
                                this.m_MultiObjects[i].Info.Set("IsYCanti", true);
                            else
                                this.m_MultiObjects[i].Info.Remove("IsYCanti");
                        }

                        // Select with a filter finds the row by label among current rows. When the
                        // row does not exist (it is never deleted, since the grid forbids
                        // deletion), the key is removed from each polygon rather than left stale.
                        if (this.m_LevelChanged)
                        {
                            string Key = "F_Item = 'ﾚﾍﾞﾙ(GL+)'";
                            DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                            if (rows.Length != 0)
                                this.m_MultiObjects[i].Info.Set("Level", rows[0]["F_Value"].ToString());
                            else
                                this.m_MultiObjects[i].Info.Remove("Level");
                        }

                        if (this.m_tChanged)
                        {
                            string Key = "F_Item = 'ｽﾗﾌﾞ厚'";
                            DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                            if (rows.Length != 0)
                                this.m_MultiObjects[i].Info.Set("t", rows[0]["F_Value"].ToString());
                            else
                                this.m_MultiObjects[i].Info.Remove("t");
                        }

                        // The UseBarCenter setting decides which family survives on every polygon,
                        // flags or not. With it on, cl/cu are written when changed and kl/ku are
                        // always removed. With it off the reverse happens, and cl1, cl2, cu1 and
                        // cu2 are always removed.
                        if (Footing.UseBarCenter)
                        {
                            if (this.m_clChanged)
                            {
                                string Key = "F_Item = 'cl(下端筋芯)'";
                                DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                                if (rows.Length != 0)
                                {
                                    // Each polygon's own IsDouble decides between cl1 and cl2.
                                    // That key may have just been set or removed above, so a
                                    // toggle in the same click already applies. For example, a
                                    // single polygon switched to double here receives cl2.
                                    if (!this.m_MultiObjects[i].Info.ContainsKey("IsDouble"))
                                        this.m_MultiObjects[i].Info.Set("cl1", rows[0]["F_Value"].ToString());
                                    else
                                        this.m_MultiObjects[i].Info.Set("cl2", rows[0]["F_Value"].ToString());
                                }
                                else
                                {
                                    this.m_MultiObjects[i].Info.Remove("cl1");
                                    this.m_MultiObjects[i].Info.Remove("cl2");
                                }
                            }
                            if (this.m_cuChanged)
                            {
                                string Key = "F_Item = 'cu(上端筋芯)'";
                                DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                                if (rows.Length != 0)
                                {
                                    if (!this.m_MultiObjects[i].Info.ContainsKey("IsDouble"))
                                        this.m_MultiObjects[i].Info.Set("cu1", rows[0]["F_Value"].ToString());
                                    else
                                        this.m_MultiObjects[i].Info.Set("cu2", rows[0]["F_Value"].ToString());
                                }
                                else
                                {
                                    this.m_MultiObjects[i].Info.Remove("cu1");
                                    this.m_MultiObjects[i].Info.Remove("cu2");
                                }
                            }

                            // These removals run on every update while UseBarCenter is on, even
                            // when no cover value changed.
                            this.m_MultiObjects[i].Info.Remove("kl");
                            this.m_MultiObjects[i].Info.Remove("ku");
                        }
                        else
                        {
                            if (this.m_klChanged)
                            {
                                string Key = "F_Item = 'kl(かぶり)'";
                                DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                                if (rows.Length != 0)
                                    this.m_MultiObjects[i].Info.Set("kl", rows[0]["F_Value"].ToString());
                                else
                                    this.m_MultiObjects[i].Info.Remove("kl");
                            }
                            if (this.m_kuChanged)
                            {
                                string Key = "F_Item = 'ku(かぶり)'";
                                DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                                if (rows.Length != 0)
                                    this.m_MultiObjects[i].Info.Set("ku", rows[0]["F_Value"].ToString());
                                else
                                    this.m_MultiObjects[i].Info.Remove("ku");
                            }

                            this.m_MultiObjects[i].Info.Remove("cl1");
                            this.m_MultiObjects[i].Info.Remove("cl2");
                            this.m_MultiObjects[i].Info.Remove("cu1");
                            this.m_MultiObjects[i].Info.Remove("cu2");
                        }

                        if (this.m_HBarChanged)
                        {
                            string Key = "F_Item = '横筋'";
                            DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                            if (rows.Length != 0)
                                this.m_MultiObjects[i].Info.Set("HBar", rows[0]["F_Value"].ToString());
                            else
                                this.m_MultiObjects[i].Info.Remove("HBar");
                        }
                        if (this.m_VBarChanged)
                        {
                            string Key = "F_Item = '縦筋'";
                            DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                            if (rows.Length != 0)
                                this.m_MultiObjects[i].Info.Set("VBar", rows[0]["F_Value"].ToString());
                            else
                                this.m_MultiObjects[i].Info.Remove("VBar");
                        }
                        // Lower-bar values are written only while the checkbox is checked. When
                        // single, they were already stripped above, but only if IsDouble was
                        // toggled.
                        if (this.chkIsDouble.Checked)
                        {
                            if (this.m_HLowerBarChanged)
                            {
                                string Key = "F_Item = '横筋(下端)'";
                                DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                                if (rows.Length != 0)
                                    this.m_MultiObjects[i].Info.Set("HLowerBar", rows[0]["F_Value"].ToString());
                                else
                                    this.m_MultiObjects[i].Info.Remove("HLowerBar");
                            }
                            if (this.m_VLowerBarChanged)
                            {
                                string Key = "F_Item = '縦筋(下端)'";
                                DataRow[] rows = this.m_Table.Select(Key, string.Empty, DataViewRowState.CurrentRows);
                                if (rows.Length != 0)
                                    this.m_MultiObjects[i].Info.Set("VLowerBar", rows[0]["F_Value"].ToString());
                                else
                                    this.m_MultiObjects[i].Info.Remove("VLowerBar");
                            }
                        }
                    }
                    // The designer's selection is cleared after a multi update.
                    this.m_FormDesigner.ClearSelectedObjects();
                }

                // The flags are cleared, but the m_Init strings are not refreshed. A later click
                // therefore still compares the grid against the values captured by the Object
                // setter.
                this.InitializeFlag();
            }
            catch (System.Exception exp)
            {
                // Any failure, including a parse error in the Object getter, is shown and the
                // flags are left as they were.
                MessageBox.Show(exp.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// フレックスグリッドマウスMoveイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">MouseEventArgsクラス</param>
        private void fg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // MouseRow and MouseCol give the cell under the pointer.
                int iRow = this.fg.MouseRow;
                int iCol = this.fg.MouseCol;

                // Row 0 is the header and column 0 is the zero-width fixed column, so hints appear
                // only over data cells.
                if (iRow > 0 && iCol > 0)
                {
                    // The item is read by column name, so the hint follows the row even if the
                    // columns are reordered. Labels not listed, such as the two lower-bar rows,
                    // leave the previous text in place.
                    switch (this.fg[iRow, "F_Item"].ToString())
                    {
                        case "ﾚﾍﾞﾙ(GL+)":
                            // sts.Items[0] is the sl label, the same one the other hint handlers
                            // write to.
                            sts.Items[0].Text = "GL～ｽﾗﾌﾞ天端(mm)を入力します。";
                            break;
                        case "ｽﾗﾌﾞ厚":
                            sts.Items[0].Text = "ｽﾗﾌﾞ厚(mm)を入力します。";
                            break;
                        case "cl(下端筋芯)":
                            sts.Items[0].Text = "ｽﾗﾌﾞ下面～下端筋中心(mm)を入力します。";
                            break;
                        case "cu(上端筋芯)":
                            sts.Items[0].Text = "ｽﾗﾌﾞ上面～上端筋中心(mm)を入力します。";
                            break;
                        case "kl(かぶり)":
                            sts.Items[0].Text = "下側かぶり(mm)を入力します。";
                            break;
                        case "ku(かぶり)":
                            sts.Items[0].Text = "ﾀﾞﾌﾞﾙ配筋時の上側かぶり(mm)を入力します。";
                            break;
                        case "横筋":
                            // The format is bar size "@" pitch. Check accepts a bare bar size too,
                            // because it cuts at "@" before comparing.
                            sts.Items[0].Text = "東西方向のｽﾗﾌﾞ筋径とﾋﾟｯﾁを入力します。ex.D13@200 ※自動算定する場合は鉄筋径のみ入力";
                            break;
                        case "縦筋":
                            sts.Items[0].Text = "南北方向のｽﾗﾌﾞ筋径とﾋﾟｯﾁを入力します。ex.D13@200 ※自動算定する場合は鉄筋径のみ入力";
                            break;
                    }
                }
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// フレックスグリッドマウスLeaveイベント
        /// </summary>
        /// <param name="sender">objectインスタンス</param>
        /// <param name="e">EventArgsクラス</param>
        private void fg_MouseLeave(object sender, System.EventArgs e)
        {
            // Clears the grid hint when the pointer leaves the grid.
            this.sl.Text = string.Empty;
        }
        /// <summary>
        /// イベントハンドラを追加する
        /// </summary>
        private void AddHandler()
        {
            // Only these control events are wired, and only once, from Load. FormClosed and Load
            // themselves are wired in InitializeComponent.
            this.txtLocation.MouseEnter += new System.EventHandler(this.txtLocation_MouseEnter);
            this.txtLocation.MouseLeave += new EventHandler(Control_MouseLeave);
            this.chkIsDouble.CheckedChanged += new EventHandler(this.chkIsDouble_CheckedChanged);
            this.chkIsXCanti.CheckedChanged += new EventHandler(this.chkIsXCanti_CheckedChanged);
            this.chkIsYCanti.CheckedChanged += new EventHandler(this.chkIsYCanti_CheckedChanged);
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.fg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fg_MouseMove);
            this.fg.MouseLeave += new EventHandler(this.fg_MouseLeave);
        }
        /// <summary>
        /// 床情報のデータテーブルを構成する
        /// </summary>
        private void CreateTable()
        {
            System.Data.DataColumn dtcl = null;
            try
            {
                // Every column is a string, so numbers are kept as typed and parsed only in Check
                // and the Object getter. F_Order is text so that its "00" format sorts correctly.
                this.m_Table = new System.Data.DataTable();

                dtcl = new DataColumn("F_Item", typeof(string));
                this.m_Table.Columns.Add(dtcl);

                dtcl = new DataColumn("F_Value", typeof(string));
                this.m_Table.Columns.Add(dtcl);

                dtcl = new DataColumn("F_Order", typeof(string));
                this.m_Table.Columns.Add(dtcl);
            }
            catch (System.Exception exp)
            {
                // Only the message is carried over, so the caller sees the text but not the
                // original exception type.
                throw new System.ApplicationException(exp.Message);
            }
            finally
            {
                if (dtcl != null)
                    dtcl.Dispose();
            }
        }
        /// <summary>
        /// Flagを初期設定する
        /// </summary>
        private void InitializeFlag()
        {
            // All thirteen flags are cleared. This is called after building rows from the polygon,
            // after filling defaults, and after a successful update.
            this.m_IsDoubleChanged = false;
            this.m_IsXCantiChanged = false;
            this.m_IsYCantiChanged = false;
            this.m_LevelChanged = false;
            this.m_tChanged = false;
            this.m_klChanged = false;
            this.m_kuChanged = false;
            this.m_clChanged = false;
            this.m_cuChanged = false;
            this.m_HBarChanged = false;
            this.m_VBarChanged = false;
            this.m_HLowerBarChanged = false;
            this.m_VLowerBarChanged = false;
        }
        /// <summary>
        /// 変更Flagをセットする
        /// </summary>
        private void SetChangedFlag()
        {
            // Flags are only ever set here, never cleared, and each is a plain string comparison
            // with the starting text. For example, a thickness row left at "180" when m_Initt is
            // "180" sets nothing, while "200" sets m_tChanged.
            if (this.m_Table != null)
            {
                for (int i = 0; i < this.m_Table.Rows.Count; i++)
                {
                    System.Data.DataRow dr = this.m_Table.Rows[i];
                    string sItem = dr["F_Item"].ToString();
                    string sValue = dr["F_Value"].ToString();

                    if (sItem == "ﾚﾍﾞﾙ(GL+)")
                    {
                        if (sValue != this.m_InitLevel) this.m_LevelChanged = true;
                    }
                    else if (sItem == "ｽﾗﾌﾞ厚")
                    {
                        if (sValue != this.m_Initt) this.m_tChanged = true;
                    }
                    else if (sItem == "kl(かぶり)")
                    {
                        if (sValue != this.m_Initkl) this.m_klChanged = true;
                    }
                    else if (sItem == "ku(かぶり)")
                    {
                        if (sValue != this.m_Initku) this.m_kuChanged = true;
                    }
                    else if (sItem == "cl(下端筋芯)")
                    {
                        if (sValue != this.m_Initcl) this.m_clChanged = true;
                    }
                    else if (sItem == "cu(上端筋芯)")
                    {
                        if (sValue != this.m_Initcu) this.m_cuChanged = true;
                    }
                    else if (sItem == "横筋")
                    {
                        if (sValue != this.m_InitHBar) this.m_HBarChanged = true;
                    }
                    else if (sItem == "縦筋")
                    {
                        if (sValue != this.m_InitVBar) this.m_VBarChanged = true;
                    }
                    else if (sItem == "横筋(下端)")
                    {
                        if (sValue != this.m_InitHLowerBar) this.m_HLowerBarChanged = true;
                    }
                    else if (sItem == "縦筋(下端)")
                    {
                        if (sValue != this.m_InitVLowerBar) this.m_VLowerBarChanged = true;
                    }
                }
            }
        }
        /// <summary>
        /// 単配筋の場合を描画する
        /// </summary>
        private void DrawSingle()
        {
            try
            {
                // Clearing first keeps repeated single/double toggles from stacking drawings. The
                // argument false is passed through to the panel as given.
                this.dp.ClearAll(false);

                // The picture is a fixed schematic in drawing units. None of these numbers come
                // from the table, so editing values in the grid does not change the drawing.
                float GridSize = 16f;                           // 鉄筋径
                PointF pCenter = PointF.Empty;                  // センター
                float T = 50;
                float P31X = 850;
                float P32X = 650;
                float P33X = 1450;
                float P31Y = 1200;
                float P32Y = 300;
                float d = 180;                                  // ｽﾗﾌﾞ厚
                float C32l = 75;                                // かぶり


                // 下枠
                PointF s = new PointF(T, P32Y - GridSize / 2 - C32l + d);
                PointF e = new PointF(P31X, P32Y - GridSize / 2 - C32l + d);
                string text = string.Empty;
                Color col = Color.DarkGray;
                float wid = 2;
                DashStyle style = DashStyle.Solid;
                LineObject line = new LineObject(s, e, text, col, wid, style);
                this.dp.Lines.Add(line);

                // 下枠の線
                s = new PointF(T, P32Y - GridSize / 2 - C32l);
                e = new PointF(P31X, P32Y - GridSize / 2 - C32l);
                wid = 2;
                DashStyle sty = DashStyle.Solid;
                line = new LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 下枠
                s = new PointF(P31Y + GridSize / 2 + C32l, P32X);
                e = new PointF(P31Y + GridSize / 2 + C32l, P33X);
                line = new LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 下枠の線
                s = new PointF(P31Y + GridSize / 2 + C32l - d, P32X);
                e = new PointF(P31Y + GridSize / 2 + C32l - d, P33X);
                line = new LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 上端筋
                s = new PointF(T, P32Y + GridSize * 1.5f);
                e = new PointF(P31X, P32Y + GridSize * 1.5f);
                col = Color.Magenta;
                wid = 1;
                sty = DashStyle.Solid;
                line = new LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 上端筋
                s = new PointF(T, P32Y + GridSize * 2.5f);
                e = new PointF(P31X, P32Y + GridSize * 2.5f);
                line = new LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 下端筋
                s = new PointF(P31Y - GridSize / 2, P32X);
                e = new PointF(P31Y - GridSize / 2, P33X);
                col = Color.SkyBlue;
                line = new LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 下端筋
                s = new PointF(P31Y + GridSize / 2, P32X);
                e = new PointF(P31Y + GridSize / 2, P33X);
                line = new LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 中央
                float T32X = 150;                       // 上端筋の中央150               
                float T31X = 150;                       // 下端筋の中央150
                float T32Y = 750;                       // 上端筋の中央縦750

                // Five bays at a 150 pitch: xx = 150, 300, …, 750 across the horizontal section
                // and yy = 750, 900, …, 1350 down the vertical one. Each bay draws two outline
                // lines and one circle per section.
                for (int i = 0; i < 5; i++)
                {
                    float xx = T31X + T32X * i;

                    // 下端筋
                    s = new PointF(xx - GridSize / 2, P32X);
                    e = new PointF(xx - GridSize / 2, P33X);
                    col = Color.SkyBlue;
                    wid = 1;
                    sty = DashStyle.Solid;

                    line = new LineObject(s, e, text, col, wid, sty);
                    this.dp.Lines.Add(line);

                    // 下端筋
                    s = new PointF(xx + GridSize / 2, P32X);
                    e = new PointF(xx + GridSize / 2, P33X);
                    line = new LineObject(s, e, text, col, wid, sty);
                    this.dp.Lines.Add(line);

                    // 下端筋
                    pCenter = new PointF(xx, P32Y);
                    col = Color.Blue;
                    // The circle's size argument is 0.8 × 16 = 12.8, placed on y = 300 in the
                    // horizontal section.
                    SYRALIO.CircleObject c3 = new SYRALIO.CircleObject(pCenter, 0.8f * GridSize, text, col, wid, sty, string.Empty);
                    this.dp.Circles.Add(c3);

                    float yy = T32Y + T32X * i;

                    // 上端筋
                    s = new PointF(T, yy - GridSize / 2);
                    e = new PointF(P31X, yy - GridSize / 2);
                    col = Color.Magenta;
                    line = new LineObject(s, e, text, col, wid, sty);
                    this.dp.Lines.Add(line);

                    // 上端筋
                    s = new PointF(T, yy + GridSize / 2);
                    e = new PointF(P31X, yy + GridSize / 2);
                    line = new LineObject(s, e, text, col, wid, sty);
                    this.dp.Lines.Add(line);

                    // 上端筋
                    pCenter = new PointF(P31Y - GridSize * 2, yy);
                    col = Color.Red;
                    c3 = new SYRALIO.CircleObject(pCenter, 0.8f * GridSize, text, col, wid, sty, string.Empty);
                    this.dp.Circles.Add(c3);
                }

                // The dimension appearance is set on the panel's shared Dimensions object before
                // any dimension is added, so every dimension below uses open arrows, green text
                // and an 8-point font.
                this.dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.ArrowOpen;
                this.dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.ArrowOpen;
                this.dp.Dimensions.StartSize = new SizeF(15, 15);
                this.dp.Dimensions.EndSize = new SizeF(15, 15);
                this.dp.Dimensions.Font = new System.Drawing.Font("ＭＳ ゴシック", 8);
                this.dp.Dimensions.Color = System.Drawing.Color.Green;

                float offsetY = 50;
                // offsetX = 50 × 1.5 = 75. The t dimensions use twice that, 150, so they stand
                // outside cl, cu and kl.
                float offsetX = offsetY * 1.5f;
                string name = string.Empty;

                // The setting chosen here must match the rows filled below: with bar centres the
                // picture labels cl and cu, otherwise it labels the cover kl.
                if (Footing.UseBarCenter)
                {
                    // cl
                    s = new PointF(P31X, P32Y - GridSize / 2 - C32l);
                    e = new PointF(P31X, P32Y);
                    name = "cl";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // cu
                    s = new PointF(P31X, P32Y + GridSize * 2);
                    e = new PointF(P31X, P32Y - GridSize / 2 - C32l + d);
                    name = "cu";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // t
                    s = new PointF(P31X, P32Y - GridSize / 2 - C32l);
                    e = new PointF(P31X, P32Y - GridSize / 2 - C32l + d);
                    name = "t";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                    // px
                    s = new PointF(T31X + T32X, P32Y - C32l);
                    e = new PointF(T31X + T32X * 2, P32Y - C32l);
                    name = "px";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // cl
                    s = new PointF(P31Y, P32X);
                    e = new PointF(P31Y + GridSize / 2 + C32l, P32X);
                    name = "cl";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // cu
                    s = new PointF(P31Y + GridSize / 2 + C32l - d, P32X);
                    e = new PointF(P31Y - GridSize * 2, P32X);
                    name = "cu";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // t
                    s = new PointF(P31Y + GridSize / 2 + C32l - d, P32X);
                    e = new PointF(P31Y + GridSize / 2 + C32l, P32X);
                    name = "t";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                    // py
                    s = new PointF(P31Y + d - C32l, T32Y + T32X);
                    e = new PointF(P31Y + d - C32l, T32Y + T32X * 2);
                    name = "py";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    // kl
                    s = new PointF(P31X, P32Y - GridSize / 2 - C32l);
                    e = new PointF(P31X, P32Y - GridSize / 2);
                    name = "kl";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // t
                    s = new PointF(P31X, P32Y - GridSize / 2 - C32l);
                    e = new PointF(P31X, P32Y - GridSize / 2 - C32l + d);
                    name = "t";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                    // px
                    s = new PointF(T31X + T32X, P32Y - C32l);
                    e = new PointF(T31X + T32X * 2, P32Y - C32l);
                    name = "px";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // kl
                    s = new PointF(P31Y + GridSize / 2, P32X);
                    e = new PointF(P31Y + GridSize / 2 + C32l, P32X);
                    name = "kl";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // t
                    s = new PointF(P31Y + GridSize / 2 + C32l - d, P32X);
                    e = new PointF(P31Y + GridSize / 2 + C32l, P32X);
                    name = "t";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                    // py
                    s = new PointF(P31Y + d - C32l, T32Y + T32X);
                    e = new PointF(P31Y + d - C32l, T32Y + T32X * 2);
                    name = "py";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // Defaults are filled only into an empty table, that is, on first show without
                // Object or after a toggle cleared it. These rows get no F_Order value, unlike the
                // rows the Object setter adds.
                if (this.m_Table.Rows.Count == 0)
                {
                    // 初期値でテーブルを埋める
                    System.Data.DataRow dr = this.m_Table.NewRow();
                    dr["F_Item"] = "ﾚﾍﾞﾙ(GL+)";
                    // Numbers are turned into text here. Check and the Object getter parse them
                    // back.
                    dr["F_Value"] = this.m_Slab.Level.ToString();
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["F_Item"] = "ｽﾗﾌﾞ厚";
                    dr["F_Value"] = this.m_Slab.Thickness.ToString();
                    this.m_Table.Rows.Add(dr);

                    // The set of rows mirrors the dimension labels above: cl and cu with bar
                    // centres, otherwise kl alone. The single layout has no ku row.
                    if (Footing.UseBarCenter)
                    {
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "cl(下端筋芯)";
                        dr["F_Value"] = this.m_Slab.cl1.ToString();
                        this.m_Table.Rows.Add(dr);

                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "cu(上端筋芯)";
                        dr["F_Value"] = this.m_Slab.cu1.ToString();
                        this.m_Table.Rows.Add(dr);
                    }
                    else
                    {
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "kl(かぶり)";
                        dr["F_Value"] = this.m_Slab.kl.ToString();
                        this.m_Table.Rows.Add(dr);
                    }

                    dr = this.m_Table.NewRow();
                    dr["F_Item"] = "横筋";
                    dr["F_Value"] = this.m_Slab.HBar;
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["F_Item"] = "縦筋";
                    dr["F_Value"] = this.m_Slab.VBar;
                    this.m_Table.Rows.Add(dr);

                    // Putting in defaults does not count as an edit. Because the m_Init strings
                    // stay as they were, SetChangedFlag may still see the default text as
                    // different from them.
                    this.InitializeFlag();
                }

                // The grid is rebound after every redraw so that it shows the refilled or kept
                // rows.
                this.ShowTable();
            }
            catch (System.Exception exp)
            {
                // The method name is appended and the exception rethrown. Load and
                // chkIsDouble_CheckedChanged catch it and show the message.
                throw new System.ApplicationException(exp.Message + "(" + this.Name + ".DrawSingle)");
            }
        }
        /// <summary>
        /// ダブル配筋の場合を描画する
        /// </summary>
        private void DrawDouble()
        {
            try
            {
                // The double layout clears the panel and redraws from scratch, as DrawSingle does.
                this.dp.ClearAll(false);

                // Fixed schematic values for two bar layers: a 280 slab and 65 cover on both
                // faces. They are independent of the grid.
                float GridSize = 16f;                           // 鉄筋径
                PointF pCenter = PointF.Empty;                  // センター
                float T = 50;
                float P31X = 850;
                float P32X = 650;
                float P33X = 1450;
                float P31Y = 1280;
                float P32Y = 230;
                float d = 280;                                  // ｽﾗﾌﾞ厚
                float kl = 65;                                  // 下端筋のかぶり
                float ku = 65;                                  // 上端筋のかぶり


                // 下枠
                PointF s = new PointF(T, P32Y - GridSize / 2 - kl + d);
                PointF e = new PointF(P31X, P32Y - GridSize / 2 - kl + d);
                string text = string.Empty;
                Color col = Color.DarkGray;
                float wid = 2;
                DashStyle sty = DashStyle.Solid;
                LineObject line = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 下枠の線
                s = new PointF(T, P32Y - GridSize / 2 - kl);
                e = new PointF(P31X, P32Y - GridSize / 2 - kl);
                LineObject line2 = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line2);

                //下枠の線
                s = new PointF(P31Y + GridSize / 2 + kl, P32X);
                e = new PointF(P31Y + GridSize / 2 + kl, P33X);
                line = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 下枠
                s = new PointF(P31Y + GridSize / 2 + kl - d, P32X);
                e = new PointF(P31Y + GridSize / 2 + kl - d, P33X);
                line2 = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line2);

                // 上端筋の線
                s = new PointF(T, P32Y - GridSize / 2);
                e = new PointF(P31X, P32Y - GridSize / 2);
                col = Color.Magenta;
                wid = 1;
                sty = DashStyle.Solid;
                line = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 上端筋の線
                s = new PointF(T, P32Y + GridSize / 2);
                e = new PointF(P31X, P32Y + GridSize / 2);
                line2 = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line2);

                // 上端筋の線
                s = new PointF(T, P32Y - GridSize / 2 - kl + d - ku);
                e = new PointF(P31X, P32Y - GridSize / 2 - kl + d - ku);
                line = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 上端筋の線
                s = new PointF(T, P32Y - GridSize / 2 - kl + d - ku - GridSize);
                e = new PointF(P31X, P32Y - GridSize / 2 - kl + d - ku - GridSize);
                line2 = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line2);

                // 下端筋の線
                s = new PointF(P31Y - GridSize, P32X);
                e = new PointF(P31Y - GridSize, P33X);
                col = Color.SkyBlue;
                line = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 下端筋の線
                s = new PointF(P31Y - GridSize * 2, P32X);
                e = new PointF(P31Y - GridSize * 2, P33X);
                line2 = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line2);

                // 下端筋の線
                s = new PointF(P31Y + GridSize / 2 + kl - d + ku + GridSize * 1.5f, P32X);
                e = new PointF(P31Y + GridSize / 2 + kl - d + ku + GridSize * 1.5f, P33X);
                line = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line);

                // 下端筋の線
                s = new PointF(P31Y + GridSize / 2 + kl - d + ku + GridSize * 2.5f, P32X);
                e = new PointF(P31Y + GridSize / 2 + kl - d + ku + GridSize * 2.5f, P33X);
                line2 = new SYRALIO.LineObject(s, e, text, col, wid, sty);
                this.dp.Lines.Add(line2);

                // 中央
                float T32X = 150;                       // 上端筋の中央150               
                float T31X = 150;                       // 下端筋の中央150
                float T32Y = 750;                       // 上端筋の中央縦750

                // Same five bays as DrawSingle, but each bay draws two circles per section, one
                // for each layer.
                for (int i = 0; i < 5; i++)
                {
                    float xx = T31X + T32X * i;

                    // 下端筋
                    s = new PointF(xx - GridSize / 2, P32X);
                    e = new PointF(xx - GridSize / 2, P33X);
                    col = Color.SkyBlue;
                    wid = 1;
                    sty = DashStyle.Solid;

                    line = new LineObject(s, e, text, col, wid, sty);
                    this.dp.Lines.Add(line);

                    // 下端筋
                    s = new PointF(xx + GridSize / 2, P32X);
                    e = new PointF(xx + GridSize / 2, P33X);
                    line2 = new LineObject(s, e, text, col, wid, sty);
                    this.dp.Lines.Add(line2);

                    // 下端筋
                    pCenter = new PointF(xx, P32Y + GridSize * 1.5f);
                    col = Color.Blue;
                    SYRALIO.CircleObject c3 = new SYRALIO.CircleObject(pCenter, 0.8f * GridSize, text, col, wid, sty, string.Empty);
                    this.dp.Circles.Add(c3);
                    pCenter = new PointF(xx, P32Y - GridSize / 2 - kl + d - ku - GridSize * 2);
                    c3 = new SYRALIO.CircleObject(pCenter, 0.8f * GridSize, text, col, wid, sty, string.Empty);
                    this.dp.Circles.Add(c3);

                    float yy = T32Y + T32X * i;

                    // 上端筋
                    s = new PointF(T, yy - GridSize / 2);
                    e = new PointF(P31X, yy - GridSize / 2);
                    col = Color.Magenta;
                    line = new LineObject(s, e, text, col, wid, sty);
                    this.dp.Lines.Add(line);

                    // 上端筋
                    s = new PointF(T, yy + GridSize / 2);
                    e = new PointF(P31X, yy + GridSize / 2);
                    line2 = new LineObject(s, e, text, col, wid, sty);
                    this.dp.Lines.Add(line2);

                    // 上端筋
                    pCenter = new PointF(P31Y, yy);
                    col = Color.Red;
                    c3 = new SYRALIO.CircleObject(pCenter, 0.8f * GridSize, text, col, wid, sty, string.Empty);
                    this.dp.Circles.Add(c3);
                    pCenter = new PointF(P31Y + GridSize / 2 + kl - d + ku + GridSize / 2, yy);
                    c3 = new SYRALIO.CircleObject(pCenter, 0.8f * GridSize, text, col, wid, sty, string.Empty);
                    this.dp.Circles.Add(c3);
                }

                this.dp.Dimensions.StartShape = SYRALIO.LineEndShapeEnum.ArrowOpen;
                this.dp.Dimensions.EndShape = SYRALIO.LineEndShapeEnum.ArrowOpen;
                this.dp.Dimensions.StartSize = new SizeF(15, 15);
                this.dp.Dimensions.EndSize = new SizeF(15, 15);
                this.dp.Dimensions.Font = new System.Drawing.Font("ＭＳ ゴシック", 8);
                this.dp.Dimensions.Color = System.Drawing.Color.Green;

                float offsetY = 50;
                float offsetX = offsetY * 1.5f;
                string name = string.Empty;

                // The double layout adds bottom and top pitch dimensions (pxb/pxt, pyb/pyt) to the
                // cover and thickness ones, so both branches add ten dimensions.
                if (Footing.UseBarCenter)
                {
                    // cl
                    s = new PointF(P31X, P32Y - GridSize / 2 - kl);
                    e = new PointF(P31X, P32Y);
                    name = "cl";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // cu
                    s = new PointF(P31X, P32Y - GridSize / 2 - kl + d - ku - GridSize / 2);
                    e = new PointF(P31X, P32Y - GridSize / 2 - kl + d);
                    name = "cu";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // t
                    s = new PointF(P31X, P32Y - GridSize / 2 - kl);
                    e = new PointF(P31X, P32Y - GridSize / 2 - kl + d);
                    name = "t";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                    // px
                    s = new PointF(T31X + T32X, P32Y - kl);
                    e = new PointF(T31X + T32X * 2, P32Y - kl);
                    name = "pxb";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    s = new PointF(T31X + T32X, P32Y - kl + d);
                    e = new PointF(T31X + T32X * 2, P32Y - kl + d);
                    name = "pxt";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.NoDirection, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // cl
                    s = new PointF(P31Y, P32X);
                    e = new PointF(P31Y + GridSize / 2 + kl, P32X);
                    name = "cl";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // cu
                    s = new PointF(P31Y + GridSize / 2 + kl - d, P32X);
                    e = new PointF(P31Y + GridSize / 2 + kl - d + ku + GridSize / 2, P32X);
                    name = "cu";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // t
                    s = new PointF(P31Y + GridSize / 2 + kl - d, P32X);
                    e = new PointF(P31Y + GridSize / 2 + kl, P32X);
                    name = "t";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                    // py
                    s = new PointF(P31Y + kl, T32Y + T32X);
                    e = new PointF(P31Y + kl, T32Y + T32X * 2);
                    name = "pyb";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    s = new PointF(P31Y + kl - d, T32Y + T32X);
                    e = new PointF(P31Y + kl - d, T32Y + T32X * 2);
                    name = "pyt";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.VerticalDown, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }
                else
                {
                    // kl
                    s = new PointF(P31X, P32Y - GridSize / 2 - kl);
                    e = new PointF(P31X, P32Y - GridSize / 2);
                    name = "kl";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // ku
                    s = new PointF(P31X, P32Y - GridSize / 2 - kl + d - ku);
                    e = new PointF(P31X, P32Y - GridSize / 2 - kl + d);
                    name = "ku";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // t
                    s = new PointF(P31X, P32Y - GridSize / 2 - kl);
                    e = new PointF(P31X, P32Y - GridSize / 2 - kl + d);
                    name = "t";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                    // px
                    s = new PointF(T31X + T32X, P32Y - kl);
                    e = new PointF(T31X + T32X * 2, P32Y - kl);
                    name = "pxb";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    s = new PointF(T31X + T32X, P32Y - kl + d);
                    e = new PointF(T31X + T32X * 2, P32Y - kl + d);
                    name = "pxt";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.NoDirection, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // kl
                    s = new PointF(P31Y + GridSize / 2, P32X);
                    e = new PointF(P31Y + GridSize / 2 + kl, P32X);
                    name = "kl";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // ku
                    s = new PointF(P31Y + GridSize / 2 + kl - d, P32X);
                    e = new PointF(P31Y + GridSize / 2 + kl - d + ku, P32X);
                    name = "ku";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    // t
                    s = new PointF(P31Y + GridSize / 2 + kl - d, P32X);
                    e = new PointF(P31Y + GridSize / 2 + kl, P32X);
                    name = "t";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Horizontal, DimTextLocationEnum.Above, offsetY, 2 * offsetX, LayerEnum.Dimension.ToString());

                    // py
                    s = new PointF(P31Y + kl, T32Y + T32X);
                    e = new PointF(P31Y + kl, T32Y + T32X * 2);
                    name = "pyb";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.Vertical, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());

                    s = new PointF(P31Y + kl - d, T32Y + T32X);
                    e = new PointF(P31Y + kl - d, T32Y + T32X * 2);
                    name = "pyt";

                    this.dp.Dimensions.Add(s, e, name, DimLayoutEnum.VerticalDown, DimTextLocationEnum.Above, offsetY, offsetX, LayerEnum.Dimension.ToString());
                }

                // Double defaults take thickness from DoubleThickness and cl/cu from cl2/cu2, or
                // kl and ku when bar centres are off, and always add both lower-bar rows.
                if (this.m_Table.Rows.Count == 0)
                {
                    // 初期値でテーブルを埋める
                    System.Data.DataRow dr = this.m_Table.NewRow();
                    dr["F_Item"] = "ﾚﾍﾞﾙ(GL+)";
                    dr["F_Value"] = this.m_Slab.Level.ToString();
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["F_Item"] = "ｽﾗﾌﾞ厚";
                    dr["F_Value"] = this.m_Slab.DoubleThickness.ToString();
                    this.m_Table.Rows.Add(dr);

                    if (Footing.UseBarCenter)
                    {
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "cl(下端筋芯)";
                        dr["F_Value"] = this.m_Slab.cl2.ToString();
                        this.m_Table.Rows.Add(dr);

                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "cu(上端筋芯)";
                        dr["F_Value"] = this.m_Slab.cu2.ToString();
                        this.m_Table.Rows.Add(dr);
                    }
                    else
                    {
                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "kl(かぶり)";
                        dr["F_Value"] = this.m_Slab.kl.ToString();
                        this.m_Table.Rows.Add(dr);

                        dr = this.m_Table.NewRow();
                        dr["F_Item"] = "ku(かぶり)";
                        dr["F_Value"] = this.m_Slab.ku.ToString();
                        this.m_Table.Rows.Add(dr);
                    }

                    dr = this.m_Table.NewRow();
                    dr["F_Item"] = "横筋";
                    dr["F_Value"] = this.m_Slab.HBar;
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["F_Item"] = "縦筋";
                    dr["F_Value"] = this.m_Slab.VBar;
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["F_Item"] = "横筋(下端)";
                    dr["F_Value"] = this.m_Slab.HLowerBar;
                    this.m_Table.Rows.Add(dr);

                    dr = this.m_Table.NewRow();
                    dr["F_Item"] = "縦筋(下端)";
                    dr["F_Value"] = this.m_Slab.VLowerBar;
                    this.m_Table.Rows.Add(dr);

                    this.InitializeFlag();
                }

                this.ShowTable();
            }
            catch (System.Exception exp)
            {
                throw new System.ApplicationException(exp.Message + "(" + this.Name + ".DrawDouble)");
            }
        }
        /// <summary>
        /// データテーブルをマスグリッド(Fg)に表示する
        /// </summary>
        private void ShowTable()
        {
            // Redraw is switched off for the whole rebind and switched back on in finally, so a
            // failure does not leave the grid frozen.
            try
            {
                // 再描画を停止する
                this.fg.Redraw = false;

                string Filter = string.Empty;
                string Sort = "F_Order";

                // The view shows current rows sorted by F_Order. Grid edits go through this view
                // into m_Table, which is where Check, SetChangedFlag and the Object getter read
                // them.
                System.Data.DataView dv = new DataView(this.m_Table, Filter, Sort, DataViewRowState.CurrentRows);

                this.fg.DataSource = dv;

                //フレックスグリッドの設定
                this.fg.ShowCursor = true;
                // With add, delete and sort disabled, the row set and its order stay exactly as
                // the Object setter or the draw method built them; only values can be edited.
                this.fg.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
                this.fg.AllowAddNew = false;
                this.fg.AllowEditing = true;
                this.fg.AllowDelete = false;
                this.fg.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
                // Freezing column 1 keeps the item labels in view when the grid scrolls sideways.
                this.fg.Cols.Frozen = 1;

                //フレックスグリッドの表示書式
                this.fg[0, 1] = "ﾊﾟﾗﾒｰﾀ";
                this.fg[0, 2] = "値";
                this.fg[0, 3] = "表示順";
                for (int i = 1; i < this.fg.Cols.Count; i++)
                {
                    this.fg.Cols[i].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                    this.fg.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                }
                // Width 0 hides the fixed column, and column 3 (the sort key) is hidden too,
                // leaving only the label and value visible.
                this.fg.Cols[0].Width = 0;
                this.fg.Cols[1].Width = 100;
                this.fg.Cols[2].Width = 70;

                this.fg.Cols[3].Visible = false;

                this.fg.Rows.MinSize = 19;

                // スタイルの設定
                this.fg.Styles.Add("AutoCalc");
                this.fg.Styles["AutoCalc"].ForeColor = System.Drawing.Color.Green;
                this.fg.Styles["AutoCalc"].Font = new System.Drawing.Font("ＭＳ ゴシック",
                                                                    9f,
                                                                    System.Drawing.FontStyle.Underline);

                // IndexOf matches all four bar labels, including the two lower-bar ones. Only the
                // label cell in column 1 gets the green underlined style, not the value cell.
                for (int i = 1; i < this.fg.Rows.Count; i++)
                {
                    string s = this.fg[i, "F_Item"].ToString();
                    if ((s.IndexOf("横筋") != -1) || (s.IndexOf("縦筋") != -1))
                    {
                        C1.Win.C1FlexGrid.CellRange cr = this.fg.GetCellRange(i, 1);
                        cr.Style = this.fg.Styles["AutoCalc"];
                    }
                }
            }
            catch (System.Exception exp)
            {
                throw new System.ApplicationException(exp.Message + "(" + this.Name + ".ShowTable)");
            }
            finally
            {
                // 再描画を開始する
                this.fg.Redraw = true;
            }
        }
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>True(Ok):False(error)</returns>
        public bool Check()
        {
            // Every row is checked and ok only accumulates failures, so all faulty cells are
            // marked in one pass rather than stopping at the first.
            bool ok = true;

            // Earlier marks are cleared first, so only this run's findings show.
            Fd.ClearErrIcon(this.err, this);
            Fd.ClearGridErr(this.m_Table);

            // 筋のチェック
            List<string> barList = Footing.GetBarList(true);

            // Rows with labels not listed in the switch pass without checks. The bar list is
            // fetched once before the loop and reused for all four bar rows.
            for (int i = 0; i < this.m_Table.Rows.Count; i++)
            {
                System.Data.DataRow dr = this.m_Table.Rows[i];
                string sItem = dr["F_Item"].ToString();
                string sValue = dr["F_Value"].ToString();
                string sTarget;

                switch (sItem)
                {
                    case "ﾚﾍﾞﾙ(GL+)":
                        // Level only has to be numeric; zero and negative values pass.
                        if (!Information.IsNumeric(sValue))
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "数値を入力して下さい。");
                        }
                        break;
                    case "ｽﾗﾌﾞ厚":
                        // A non-numeric thickness gets the same message as one that is not above
                        // 0.
                        if (Information.IsNumeric(sValue))
                        {
                            float fT = System.Convert.ToSingle(sValue);
                            if (fT <= 0)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                            }
                            // With the span table on, thickness also decides the mode. For
                            // example, 220 must be double, 180 must be single, and 140 always
                            // fails. Mode errors go on the chkIsDouble icon rather than the cell.
                            if (this.m_Fd.UseSpanTable)
                            {
                                if (fT >= 200)
                                {
                                    if (!this.chkIsDouble.Checked)
                                    {
                                        ok = false;
                                        this.err.SetError(this.chkIsDouble, "ｽﾊﾟﾝ表を使用する場合、ｽﾗﾌﾞ厚200mm以上であればﾀﾞﾌﾞﾙ配筋として下さい。");
                                    }
                                }
                                else if (fT >= 150)
                                {
                                    if (this.chkIsDouble.Checked)
                                    {
                                        ok = false;
                                        this.err.SetError(this.chkIsDouble, "ｽﾊﾟﾝ表を使用する場合、ｽﾗﾌﾞ厚200mm未満であればﾀﾞﾌﾞﾙ配筋として下さい。");
                                    }
                                }
                                else
                                {
                                    ok = false;
                                    this.err.SetError(this.chkIsDouble, "ｽﾊﾟﾝ表を使用する場合、ｽﾗﾌﾞ厚を150mm以上として下さい。");
                                }
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "0より大きい数値を入力して下さい。");
                        }
                        break;
                    case "kl(かぶり)":
                    case "ku(かぶり)":
                    case "cl(下端筋芯)":
                    case "cu(上端筋芯)":
                        // The four cover/centre rows share one lower bound. For example, 60 passes
                        // and 55 fails, and a non-numeric value gets the same message.
                        if (Information.IsNumeric(sValue))
                        {
                            float fCover = System.Convert.ToSingle(sValue);
                            if (fCover < 60)
                            {
                                ok = false;
                                dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                            }
                        }
                        else
                        {
                            ok = false;
                            dr.SetColumnError("F_Value", "60以上の数値を入力して下さい。");
                        }
                        break;
                    case "横筋":
                    case "縦筋":
                    case "横筋(下端)":
                    case "縦筋(下端)":
                        // "@"があればその左側の文字列で判定する
                        sTarget = sValue;
                        int index = sTarget.IndexOf("@");

                        if (index != -1)
                            sTarget = sValue.Substring(0, index);

                        // On a miss the message lists every allowed bar, comma-separated. For
                        // example, a list of D10, D13 gives "D10,D13のいずれかを入力して下さい。"
                        if (!barList.Contains(sTarget))
                        {
                            // エラーの場合はすべて表示する
                            StringBuilder sb = new StringBuilder();
                            for (int j = 0; j < barList.Count; j++)
                            {
                                sb.Append(barList[j]);
                                if (j < barList.Count - 1) sb.Append(",");
                            }

                            ok = false;
                            dr.SetColumnError("F_Value", sb.ToString() + "のいずれかを入力して下さい。");
                        }
                        break;
                }
            }

            // True only when no row and no mode rule failed.
            return ok;
        }
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The ErrorProvider and ToolTip were
            // created with it and go with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSlabArea));
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.chkIsYCanti = new System.Windows.Forms.CheckBox();
            this.chkIsXCanti = new System.Windows.Forms.CheckBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblParameter = new System.Windows.Forms.Label();
            this.fg = new SYRALIO.C1FlexGridEx();
            this.chkIsDouble = new System.Windows.Forms.CheckBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.dp = new SYRALIO.DrawingPanel();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).BeginInit();
            this.SuspendLayout();
            // 
            // sts
            // 
            this.sts.BackColor = System.Drawing.Color.OldLace;
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 409);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(474, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 9;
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
            // chkIsYCanti
            // 
            this.chkIsYCanti.AutoSize = true;
            this.chkIsYCanti.BackColor = System.Drawing.Color.OldLace;
            this.chkIsYCanti.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsYCanti.ForeColor = System.Drawing.Color.Chocolate;
            this.chkIsYCanti.Location = new System.Drawing.Point(355, 45);
            this.chkIsYCanti.Name = "chkIsYCanti";
            this.chkIsYCanti.Size = new System.Drawing.Size(108, 16);
            this.chkIsYCanti.TabIndex = 2;
            this.chkIsYCanti.Text = "片持ち(Y方向):";
            this.chkIsYCanti.UseVisualStyleBackColor = false;
            this.chkIsYCanti.Visible = false;
            // 
            // chkIsXCanti
            // 
            this.chkIsXCanti.AutoSize = true;
            this.chkIsXCanti.BackColor = System.Drawing.Color.OldLace;
            this.chkIsXCanti.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsXCanti.ForeColor = System.Drawing.Color.Chocolate;
            this.chkIsXCanti.Location = new System.Drawing.Point(355, 25);
            this.chkIsXCanti.Name = "chkIsXCanti";
            this.chkIsXCanti.Size = new System.Drawing.Size(108, 16);
            this.chkIsXCanti.TabIndex = 1;
            this.chkIsXCanti.Text = "片持ち(X方向):";
            this.chkIsXCanti.UseVisualStyleBackColor = false;
            this.chkIsXCanti.Visible = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.ForeColor = System.Drawing.Color.Chocolate;
            this.btnUpdate.Location = new System.Drawing.Point(395, 375);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(70, 25);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "更新";
            // 
            // lblParameter
            // 
            this.lblParameter.ForeColor = System.Drawing.Color.Chocolate;
            this.lblParameter.Location = new System.Drawing.Point(295, 65);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(180, 20);
            this.lblParameter.TabIndex = 8;
            this.lblParameter.Text = "ﾊﾟﾗﾒｰﾀ:寸法単位は(mm)とする。";
            this.lblParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fg
            // 
            this.fg.BackColor = System.Drawing.Color.FloralWhite;
            this.fg.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fg.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.fg.Location = new System.Drawing.Point(295, 85);
            this.fg.Name = "fg";
            this.fg.Rows.DefaultSize = 18;
            this.fg.Size = new System.Drawing.Size(175, 280);
            this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
            this.fg.TabIndex = 4;
            // 
            // chkIsDouble
            // 
            this.chkIsDouble.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsDouble.ForeColor = System.Drawing.Color.Chocolate;
            this.chkIsDouble.Location = new System.Drawing.Point(17, 60);
            this.chkIsDouble.Name = "chkIsDouble";
            this.chkIsDouble.Size = new System.Drawing.Size(85, 20);
            this.chkIsDouble.TabIndex = 3;
            this.chkIsDouble.Text = "ﾀﾞﾌﾞﾙ配筋:";
            this.chkIsDouble.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsDouble.UseVisualStyleBackColor = true;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.ForeColor = System.Drawing.Color.Chocolate;
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(149, 12);
            this.lblPrompt.TabIndex = 6;
            this.lblPrompt.Text = "ﾊﾟﾗﾒｰﾀを設定して下さい。";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLocation
            // 
            this.txtLocation.BackColor = System.Drawing.Color.OldLace;
            this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtLocation.Location = new System.Drawing.Point(85, 35);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(205, 19);
            this.txtLocation.TabIndex = 0;
            // 
            // lblLocation
            // 
            this.lblLocation.ForeColor = System.Drawing.Color.Chocolate;
            this.lblLocation.Location = new System.Drawing.Point(10, 35);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(75, 20);
            this.lblLocation.TabIndex = 7;
            this.lblLocation.Text = "配置(面積):";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dp
            // 
            this.dp.AddGridLine = true;
            this.dp.AreaZoom = false;
            this.dp.BackColor = System.Drawing.Color.FloralWhite;
            this.dp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dp.BottomMargin = 0;
            this.dp.CheckApplicationName = false;
            this.dp.DrawingMode = SYRALIO.DrawingModeEnum.Normal;
            this.dp.GridLineColor = System.Drawing.Color.White;
            this.dp.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.GridLineVisible = false;
            this.dp.GridLineWidth = 1F;
            this.dp.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dp.HighSpeedSnap = true;
            this.dp.ImageData = null;
            this.dp.ImageDensity = 1F;
            this.dp.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dp.ImageOrigin")));
            this.dp.ImageSize = new System.Drawing.Size(0, 0);
            this.dp.LeftMargin = 0;
            this.dp.Location = new System.Drawing.Point(10, 85);
            this.dp.MaxUndo = 100;
            this.dp.MaxVertex = 100;
            this.dp.MinusXGrid = 0;
            this.dp.MinusYGrid = 0;
            this.dp.Mode = SYRALIO.ModeEnum.None;
            this.dp.Name = "dp";
            this.dp.OffsetX = 0F;
            this.dp.OffsetY = 0F;
            this.dp.RedoFileName = "";
            this.dp.RightAngleOnly = false;
            this.dp.RightMargin = 0;
            this.dp.SelectMode = SYRALIO.SelectModeEnum.Single;
            this.dp.Size = new System.Drawing.Size(280, 280);
            this.dp.SnapCrossPoint = false;
            this.dp.SnapDimensionEnd = false;
            this.dp.SnapGuideRectangleVertex = false;
            this.dp.SnapLineEnd = false;
            this.dp.SnapMode = SYRALIO.SnapModeEnum.None;
            this.dp.SnapPointObject = false;
            this.dp.SnapPolygonSideCrossPoint = false;
            this.dp.SnapPolygonVertex = false;
            this.dp.SnapRectangleVertex = false;
            this.dp.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dp.TabIndex = 68;
            this.dp.TabStop = false;
            this.dp.TopMargin = 0;
            this.dp.TrimR = 500F;
            this.dp.UndoFileName = "";
            this.dp.XGrid = 30;
            this.dp.XMax = 1500F;
            this.dp.XPitch = 50F;
            this.dp.YGrid = 30;
            this.dp.YMax = 1500F;
            this.dp.YPitch = 50F;
            // 
            // frmSlabArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(474, 431);
            this.Controls.Add(this.chkIsYCanti);
            this.Controls.Add(this.chkIsXCanti);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.fg);
            this.Controls.Add(this.chkIsDouble);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.dp);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.Chocolate;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSlabArea";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSlabArea_FormClosed);
            this.Load += new System.EventHandler(this.frmSlabArea_Load);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
