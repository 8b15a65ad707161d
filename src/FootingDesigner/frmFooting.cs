/*
 * Holds the controls and state of a form for entering footing shape details, tied to one Footing
 * object passed in at construction. The constructor builds the controls, writes standard height,
 * depth, slab thickness and bar-center values onto that Footing, keeps the other two arguments,
 * then calls CreateTable. Callers then configure the form through write-only properties for index,
 * location text, multi mode, update-button visibility and target line. Parallel fields keep an
 * initial text and a changed flag for each shape and bar parameter.
 */
namespace FootingDesigner {
    #region using Directives.
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using SYRALIO;
    using OpenTK;
    using OpenTK.Graphics;
    using OpenTK.Graphics.OpenGL;
    #endregion

    /// <summary>
    /// 形状情報を入力するフォームクラスです。
    /// </summary>
    public partial class frmFooting : Form {
        #region フィールド.
        private StatusStrip sts;
        private ToolStripStatusLabel sl;

        private ErrorProvider err;
        private TextBox txtCode;
        private Label lblCode;
        private C1FlexGridEx fg;
        private CheckBox chkIsCanti;
        private Button btnUpdate;
        private CheckBox chkExcept;
        private TextBox txtLocation;
        private Label lblLocation;
        private Label lblParameter;
        private ComboBox cboShape;
        private Label lblShape;
        private RadioButton rdoDokuritu;
        private RadioButton rdoBeta;
        private Label lblType;
        private RadioButton rdoNuno;
        private Label lblPrompt;
        private DrawingPanel dp;
        private Fd m_Fd = null;
        /// <summary>
        /// The footing being edited, set in the constructor; the standard values the constructor
        /// assigns are written directly into this object.
        /// </summary>
        private Footing m_Fg = null;
        private frmDesigner m_FormDesigner = null;

        /// <summary>
        /// Starts at -1; the Index setter overwrites it with whatever value is given.
        /// </summary>
        private int m_Index = -1;

        private bool m_IsMulti = false;

        /// <summary>
        /// The Line property writes m_LObject; m_LSource is a separate field of the same type that
        /// assigning Line leaves unchanged.
        /// </summary>
        private LineObject m_LSource = null;
        private LineObject m_LObject = null;

        private PointObject m_PSource = null;
        private PointObject m_PObject = null;

        /// <summary>
        /// Both collections start as null.
        /// </summary>
        private Lines m_MultiLObjects = null;
        private Points m_MultiPObjects = null;

        private DataTable m_Table = null;
        private ToolTip tip;

        /// <summary>
        /// Each string starts empty and shares its suffix with one of the changed flags below, for
        /// example m_Initb with m_bChanged and m_InitStirrup with m_StirrupChanged.
        /// </summary>
        private string m_Initb = string.Empty;
        private string m_Inith1 = string.Empty;
        private string m_Inith2 = string.Empty;
        private string m_Inith3 = string.Empty;
        private string m_Initdh = string.Empty;
        private string m_InitBs = string.Empty;
        private string m_InitBStart = string.Empty;
        private string m_InitBuStart = string.Empty;
        private string m_InitBIncrement = string.Empty;
        private string m_InitBuIncrement = string.Empty;
        private string m_InitB = string.Empty;
        private string m_InitB1 = string.Empty;
        private string m_InitB2 = string.Empty;
        private string m_Initt = string.Empty;
        private string m_InitDeltaS = string.Empty;
        private string m_Initct = string.Empty;
        private string m_Initcb = string.Empty;
        private string m_Initcl = string.Empty;
        private string m_Initkt = string.Empty;
        private string m_Initkb = string.Empty;
        private string m_Initkl = string.Empty;
        private string m_InitUpperMainBar = string.Empty;
        private string m_InitLowerMainBar = string.Empty;
        private string m_InitMidBar = string.Empty;
        private string m_InitStirrup = string.Empty;
        private string m_InitTransmitBar = string.Empty;
        private string m_InitBaseBar = string.Empty;
        private string m_InitStirrupLength = string.Empty;
        private string m_InitBaseBarLength = string.Empty;

        /// <summary>
        /// Every flag starts false when the form is created.
        /// </summary>
        private bool m_TypeChanged = false;
        private bool m_ShapeChanged = false;
        private bool m_CodeChanged = false;
        private bool m_IsCantiChanged = false;
        private bool m_ExceptChanged = false;
        private bool m_bChanged = false;
        private bool m_h1Changed = false;
        private bool m_h2Changed = false;
        private bool m_h3Changed = false;
        private bool m_dhChanged = false;
        private bool m_BsChanged = false;
        private bool m_BStartChanged = false;
        private bool m_BuStartChanged = false;
        private bool m_BIncrementChanged = false;
        private bool m_BuIncrementChanged = false;
        private bool m_BChanged = false;
        private bool m_B1Changed = false;
        private bool m_B2Changed = false;
        private bool m_tChanged = false;
        private bool m_DeltaSChanged = false;
        private bool m_ctChanged = false;
        private bool m_cbChanged = false;
        private bool m_clChanged = false;
        private bool m_ktChanged = false;
        private bool m_kbChanged = false;
        private bool m_klChanged = false;
        private bool m_UpperMainBarChanged = false;
        private bool m_LowerMainBarChanged = false;
        private bool m_MidBarChanged = false;
        private bool m_StirrupChanged = false;
        private bool m_TransmitBarChanged = false;
        private bool m_BaseBarChanged = false;
        private bool m_StirrupLengthChanged = false;
        private bool m_BaseBarLengthChanged = false;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;
        #endregion

        #region コンストラクタ.
        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <param name="fd">使用しない引数です。</param>
        /// <param name="fg">対象とする基礎情報を指すオブジェクト。</param>
        /// <param name="frm">「配筋図面情報入力フォーム」オブジェクト。</param>
        public frmFooting(Fd fd, Footing fg, frmDesigner frm) {
            // Runs first, so txtLocation and btnUpdate exist by the time the constructor returns
            // and the LocationInfo and HideUpdateButton setters can write to them.
            InitializeComponent();

            m_Fd = fd;
            // The next line dereferences fg, so a null fg throws a NullReferenceException there,
            // before any default is set.
            m_Fg = fg;
            // Whatever values the caller had put in these seven members are replaced; the slab
            // thickness t comes from Slab rather than Footing, and the single and dual bar centers
            // are filled as separate pairs.
            m_Fg.h1 = Footing.StandardHeight;
            m_Fg.h2 = Footing.StandardDepth;
            m_Fg.t  = Slab.StandardThickness;
            m_Fg.ct1 = Footing.UpperBarCenter;
            m_Fg.ct2 = Footing.DualUpperBarCenter;
            m_Fg.cb1 = Footing.LowerBarCenter;
            m_Fg.cb2 = Footing.DualLowerBarCenter;
            m_FormDesigner = frm;

            // Runs last, after m_Fg already holds the standard defaults above.
            CreateTable();
        }
        #endregion

        #region プロパティ.
        /// <summary>
        /// インデックスを設定します。
        /// </summary>
        public int Index {
            set {
                // No range check, so any int is stored, including negative values.
                m_Index = value;
            }
        }

        /// <summary>
        /// 場所情報を設定します。
        /// </summary>
        public string LocationInfo {
            set {
                // Writes straight into the location text box, replacing any text it held.
                txtLocation.Text = value;
            }
        }

        /// <summary>
        /// 複数かどうかを設定します。
        /// </summary>
        public bool IsMulti {
            set {
                m_IsMulti = value;
            }
        }

        /// <summary>
        /// 更新ボタンを非表示にするかどうかを設定します。
        /// </summary>
        public bool HideUpdateButton {
            set {
                // The value is inverted: passing true hides the update button and passing false
                // shows it again.
                btnUpdate.Visible = !value;
            }
        }

        /// <summary>
        /// 対象とする線分オブジェクトを設定します。
        /// </summary>
        public LineObject Line {
            set {
                // Stores the given reference as-is, with no null check.
                m_LObject = value;
            }
        }
        #endregion
    }
}
