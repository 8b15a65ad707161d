/*
 * Runs the main designer window. It holds the current mode, command, layer, file paths and any
 * open child forms, and it drives the drawing panel dp. On load it reads configuration and builds
 * tables through m_Fd in a fixed order, sets up snapping and undo on dp, and draws the base lines.
 * It then clears the change and undo state so that the start-up drawing is not an edit, and opens
 * whichever saved or imported file exists. Resizing keeps open child forms docked to dp's
 * top-right corner. Closing asks for confirmation and saves configuration, and the wheel and
 * navigation keys zoom or pan dp and then call SetLayerStatus.
 */
using SYRALIO;
using FootingDesigner.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace FootingDesigner
{
  public partial class frmDesigner : Form
  {
    /// <summary>
    /// Assigned from the constructor argument only after InitializeComponent; Load and FormClosing
    /// call methods on it, so it must not be null by the time the form is shown.
    /// </summary>
    private Fd m_Fd;
    /// <summary>
    /// Null until frmDesigner_Load replaces it, and m_Slab, with fresh instances.
    /// </summary>
    private Footing m_Fg;
    private Slab m_Slab;
    /// <summary>
    /// Starts as BaseLine and is changed here only through the write-only Mode property.
    /// </summary>
    private frmDesigner.SelectedModeEnum m_Mode;
    private frmDesigner.SelectedCommandEnum m_Command;
    private LayerEnum m_Layer;
    private string m_FileName;
    /// <summary>
    /// Both undo and redo paths sit in a FootingDesigner subfolder of the per-user application-data
    /// folder and are passed to dp during Load; this code does not create the folder.
    /// </summary>
    private string m_UndoFileName;
    private string m_RedoFileName;
    /// <summary>
    /// Each child-form field is null while that form is not open; frmDesigner_Resize repositions
    /// only the non-null ones.
    /// </summary>
    private frmFooting m_FormFooting;
    private frmVentHole m_FormVentHole;
    private frmSlabArea m_FormSlabArea;
    private frmWall m_FormWall;
    private frmWall4Go m_FormWall4Go;
    private frmColumn m_FormColumn;
    private frmFloor m_FormFloor;
    private frmDesignLoad m_FormDesignLoad;
    private frmStress m_FormStress;
    private List<Footing> m_Footings;
    /// <summary>
    /// Start as Default and are exposed read-only through PrevMode and PrevLayer.
    /// </summary>
    private frmDesigner.SelectedModeEnum m_PrevMode;
    private LayerEnum m_PrevLayer;
    private float m_PrevX;
    private float m_PrevY;
    private string m_ABoltType;
    private string m_ABoltStart;
    /// <summary>
    /// Starts as the text "0", unlike the bolt type and start, which start empty.
    /// </summary>
    private string m_ABoltPitch;
    private bool m_AvoidLayerStatusChanged;
    private IContainer components;
    private MenuStrip mnu;
    private ToolStripMenuItem mnuFile;
    private ToolStripMenuItem mnuNew;
    private ToolStripMenuItem mnuOpen;
    private ToolStripMenuItem mnuImportBody;
    private ToolStripMenuItem mnuSave;
    private ToolStripMenuItem mnuOverWrite;
    private ToolStripMenuItem mnuPrint;
    private ToolStripMenuItem mnuGenerateBaseLines;
    private ToolStripMenuItem mnuInfo;
    private ToolStripMenuItem mnuLoad;
    private ToolStripSeparator mnuSep0;
    private ToolStripMenuItem mnuLicenseKey;
    private ToolStripMenuItem mnuConfig;
    private ToolStripMenuItem mnuParameter;
    private ToolStripSeparator mnuSep1;
    private ToolStripMenuItem mnuRecentFile0;
    private ToolStripMenuItem mnuRecentFile1;
    private ToolStripMenuItem mnuRecentFile2;
    private ToolStripSeparator mnuSep2;
    private ToolStripMenuItem mnuQuit;
    private ToolStripMenuItem mnuView;
    private ToolStripMenuItem mnuShowAll;
    private ToolStripMenuItem mnuHideAll;
    private ToolStripSeparator mnuSep3;
    private ToolStripMenuItem mnuShowGrid;
    private ToolStripMenuItem mnuShowBaseLine;
    private ToolStripMenuItem mnuShowSubLine;
    private ToolStripMenuItem mnuShowOutline;
    private ToolStripMenuItem mnuShowLocation;
    private ToolStripMenuItem mnuShowLineFooting;
    private ToolStripMenuItem mnuShowPointFooting;
    private ToolStripMenuItem mnuShowSlabArea;
    private ToolStripMenuItem mnuShowSlabBlock;
    private ToolStripMenuItem mnuShowVentHole;
    private ToolStripMenuItem mnuShowAnchorBolt;
    private ToolStripMenuItem mnuShowBody;
    private ToolStripMenuItem mnuShowText;
    private ToolStripMenuItem mnuEdit;
    private ToolStripMenuItem mnuSelectArea;
    private ToolStripMenuItem mnuAreaMove;
    private ToolStripMenuItem mnuAreaCopy;
    private ToolStripMenuItem mnuAreaDelete;
    private ToolStripMenuItem mnuSelectMulti;
    private ToolStripMenuItem mnuMultiMove;
    private ToolStripMenuItem mnuMultiCopy;
    private ToolStripMenuItem mnuMultiDelete;
    private ToolStripMenuItem mnuStretch;
    private ToolStripSeparator mnuSep4;
    private ToolStripMenuItem mnuUndo;
    private ToolStripMenuItem mnuRedo;
    private ToolStripMenuItem mnuCalc;
    private ToolStripMenuItem mnuCalcFooting;
    private ToolStripMenuItem mnuOutputResult;
    private ToolStripSeparator mnuSep5;
    private ToolStripMenuItem mnuDesignLoad;
    private ToolStripMenuItem mnuStress;
    private ToolStripMenuItem mnuDrawing;
    private ToolStripMenuItem mnuList;
    private ToolStripMenuItem mnuEstimate;
    private ToolStripMenuItem mnuInitializeFooting;
    private ToolStripMenuItem mnuTools;
    private ToolStripMenuItem mnu3D;
    private ToolStripMenuItem mnuMeasure;
    private ToolStripMenuItem mnuDistanceFromLtoL;
    private ToolStripMenuItem mnuDistanceFromPtoP;
    private ToolStripMenuItem mnuAngle;
    private ToolStripMenuItem mnuArea;
    private ToolStripMenuItem mnuZoom;
    private ToolStripMenuItem mnuAreaZoom;
    private ToolStripMenuItem mnuDisplayAll;
    private ToolStripMenuItem mnuHelp;
    private ToolStripMenuItem mnuManual;
    private ToolStripMenuItem mnuDocument;
    private ToolStripMenuItem mnuTutorialVideo;
    private ToolStripMenuItem mnuVersion;
    private StatusStrip sts;
    private ToolStripStatusLabel slExplain;
    private ToolStripStatusLabel slCoordinate;
    private ToolStripStatusLabel slNote;
    private ToolStrip ts1;
    private ToolStripButton tbtNew;
    private ToolStripButton tbtOpen;
    private ToolStripButton tbtSave;
    private ToolStripButton tbtOverWrite;
    private ToolStripButton tbtPrint;
    private ToolStripButton tbtInfo;
    private ToolStripButton tbtLoad;
    private ToolStripSeparator tsp0;
    private ToolStripDropDownButton tdbSelectArea;
    private ToolStripMenuItem tmnAreaMove;
    private ToolStripMenuItem tmnAreaCopy;
    private ToolStripMenuItem tmnAreaDelete;
    private ToolStripDropDownButton tdbSelectMulti;
    private ToolStripMenuItem tmnMultiMove;
    private ToolStripMenuItem tmnMultiCopy;
    private ToolStripMenuItem tmnMultiDelete;
    private ToolStripButton tbtStretch;
    private ToolStrip ts2;
    private ToolStripDropDownButton tdbCalc;
    private ToolStripMenuItem tmnCalcFooting;
    private ToolStripMenuItem tmnOutputResult;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem tmnDesignLoad;
    private ToolStripMenuItem tmnStress;
    private ToolStripButton tbtDrawing;
    private ToolStripButton tbtList;
    private ToolStripButton tbtEstimate;
    private ToolStripSeparator tsp1;
    private ToolStripButton tbt3D;
    private ToolStripDropDownButton tdbMeasure;
    private ToolStripMenuItem tmnDistanceFromLtoL;
    private ToolStripMenuItem tmnDistanceFromPtoP;
    private ToolStripMenuItem tmnAngle;
    private ToolStripMenuItem tmnArea;
    private ToolStripDropDownButton tdbZoom;
    private ToolStripMenuItem tmnAreaZoom;
    private ToolStripMenuItem tmnDisplayAll;
    private ToolStripSeparator tsp2;
    private ToolStripButton tbtUndo;
    private ToolStripButton tbtRedo;
    private ToolStripLabel tslRemain;
    private ToolTip tip;
    private ToolTip tipProperty;
    private ErrorProvider err;
    private DrawingPanel dp;
    private GroupBox grpCommand;
    private Button btnDelete;
    private Button btnCopy;
    private Button btnMove;
    private Button btnEdit;
    private Button btnAdd;
    private GroupBox grpLayer;
    private CheckBox chkLocation;
    private RadioButton rdoLocation;
    private CheckBox chkCode;
    private CheckBox chkAnchorBolt;
    private RadioButton rdoAnchorBolt;
    private CheckBox chkGrid;
    private RadioButton rdoGrid;
    private CheckBox chkOutline;
    private RadioButton rdoOutline;
    private CheckBox chkPointFooting;
    private RadioButton rdoPointFooting;
    private CheckBox chkVentHole;
    private RadioButton rdoVentHole;
    private CheckBox chkBody;
    private RadioButton rdoBody;
    private CheckBox chkLineFooting;
    private RadioButton rdoLineFooting;
    private LinkLabel lnkCheckOff;
    private LinkLabel lnkCheckOn;
    private CheckBox chkText;
    private RadioButton rdoText;
    private CheckBox chkSlab;
    private RadioButton rdoSlab;
    private CheckBox chkSubLine;
    private RadioButton rdoSubLine;
    private CheckBox chkBaseLine;
    private RadioButton rdoBaseLine;
    private TabControl tab;
    private TabPage tab0;
    private TabPage tab1;
    private Timer tm;
    private OpenFileDialog ofd;
    private SaveFileDialog sfd;
    private PrintDocument pd;
    private ContextMenuStrip ctmSlab;
    private ToolStripMenuItem ctmSlabArea;
    private ToolStripMenuItem ctmSlabBlockRectangle;
    private ToolStripMenuItem ctmSlabBlockPolygon;
    private ContextMenuStrip ctmCopy;
    private ToolStripMenuItem ctmPCopy;
    private ToolStripMenuItem ctmNCopy;
    private ContextMenuStrip ctmMove;
    private ToolStripMenuItem ctmPMove;
    private ToolStripMenuItem ctmNMove;
    private ContextMenuStrip ctmLinear;
    private ToolStripMenuItem ctmStartAndEnd;
    private ToolStripMenuItem ctmStartAndLength;
    private ToolStripMenuItem ctmPolygon;
    private ContextMenuStrip ctmBody;
    private ToolStripMenuItem ctmColumn;
    private ToolStripMenuItem ctmWall;
    private ToolStripMenuItem ctmFloorLoad;
    private ContextMenuStrip ctmCode;
    private ToolStripMenuItem ctmShowCode;
    private ToolStripMenuItem ctmShowNL;
    private ToolStripMenuItem ctmShowNS;
    private ToolStripMenuItem ctmHideCode;
    private ToolStripMenuItem mnuImport;
    private ToolStripMenuItem mnuImportCsv;
    private ToolStripMenuItem mnuImportKizukuri;
    private ToolStripMenuItem mnuImportKizukuri2x4;
    private ToolStripMenuItem mnuLoadList;
    private ToolStripMenuItem mnuImportSS7;
    private ToolStripMenuItem mnuImportFkit;
    /// <summary>
    /// Sets every field default before InitializeComponent, and stores fd only afterwards.
    /// </summary>
    public frmDesigner(Fd fd)
    {
      this.m_Fd = null;
      this.m_Fg = null;
      this.m_Slab = null;
      this.m_Mode = frmDesigner.SelectedModeEnum.BaseLine;
      this.m_Command = frmDesigner.SelectedCommandEnum.Neutral;
      this.m_Layer = LayerEnum.BaseLine;
      this.m_FileName = string.Empty;
      this.m_UndoFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FootingDesigner\\Undo.xml";
      this.m_RedoFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FootingDesigner\\Redo.xml";
      this.m_FormFooting = null;
      this.m_FormVentHole = null;
      this.m_FormSlabArea = null;
      this.m_FormWall = null;
      this.m_FormWall4Go = null;
      this.m_FormColumn = null;
      this.m_FormFloor = null;
      this.m_FormDesignLoad = null;
      this.m_FormStress = null;
      this.m_Footings = new List<Footing>();
      this.m_PrevMode = frmDesigner.SelectedModeEnum.Default;
      this.m_PrevLayer = LayerEnum.Default;
      this.m_PrevX = 0.0f;
      this.m_PrevY = 0.0f;
      this.m_ABoltType = string.Empty;
      this.m_ABoltStart = string.Empty;
      this.m_ABoltPitch = "0";
      this.m_AvoidLayerStatusChanged = false;
      this.InitializeComponent();
      this.m_Fd = fd;
    }

    /// <summary>
    /// Write-only: it stores the mode without touching dp or the display.
    /// </summary>
    public frmDesigner.SelectedModeEnum Mode
    {
      set
      {
        this.m_Mode = value;
      }
    }

    public frmDesigner.SelectedModeEnum PrevMode
    {
      get
      {
        return this.m_PrevMode;
      }
    }

    /// <summary>
    /// Besides storing the value, the setter uses the enum's numeric value to pick the layer from
    /// dp.Layers. For example, a member whose value is 3 selects dp.Layers[3], and a value past the
    /// end of the list throws. It then recolours and shows that layer and makes it the edit layer.
    /// </summary>
    public LayerEnum Layer
    {
      set
      {
        this.m_Layer = value;
        // 各ﾚｲﾔのIndexは OpenSolidの LayerList と一致している必要がある
        int index = (int)value;
        // ごり押しかも
        Layer layer = dp.Layers[index];
        layer.LineColor = Fd.GetLayerColor(value);
        layer.Visible = true;
        // EditLayer is set to the enum member's name, so the layer in dp must carry exactly that
        // name.
        dp.EditLayer = value.ToString();
        // XML情報表示更新
        this.InfoDisplayUpdate();
      }
    }

    public LayerEnum PrevLayer
    {
      get
      {
        return this.m_PrevLayer;
      }
    }

    private void frmDesigner_Load(object sender, EventArgs e)
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;
        // The title is set and the form refreshed before the slow reads below, so the window is
        // drawn during loading.
        this.Text = Application.ProductName + "：新規";
        this.Refresh();
        // Configuration is read before the IsFraud check, and that check is the first thing that
        // uses it.
        this.m_Fd.ReadConfig();
        if (Fd.IsFraud)
        {
          MessageBox.Show("ｼｽﾃﾑｸﾛｯｸの不正が検知されました。ｱﾌﾟﾘｹｰｼｮﾝを終了します。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          this.Close();
        }
        // The span table file is copied before parameters and the load, quake and wind tables are
        // built; these steps run in this order on every start.
        this.m_Fd.CopySpanTableFile();
        this.m_Fd.ReadParameter();
        this.m_Fd.CreateDeadLoadTable();
        this.m_Fd.CreateLiveLoadTable();
        this.m_Fd.CreateSnowLoadTable();
        this.m_Fd.ReadHardware();
        this.m_Fd.ReadLoadItem();
        this.m_Fd.CreateQuakeTable();
        this.m_Fd.CreateWindTable();
        this.m_Fg = new Footing();
        this.m_Slab = new Slab();
        this.UpdateRecentFileMenu();
        this.SetCommandStatus();
        // dp starts in Neutral mode with snapping to line ends and point objects, and keeps up to
        // 30 undo steps in the files set above.
        this.dp.Mode = ModeEnum.Neutral;
        this.dp.SnapLineEnd = true;
        this.dp.SnapPointObject = true;
        this.dp.UndoFileName = this.m_UndoFileName;
        this.dp.RedoFileName = this.m_RedoFileName;
        this.dp.MaxUndo = 30;
        // The base lines are drawn first; then Changed is reset and both stacks are cleared, so
        // the start-up drawing neither asks to be saved on exit nor can be undone.
        this.DrawBaseLine();
        this.dp.Changed = false;
        this.dp.UndoStack.Clear();
        this.dp.RedoStack.Clear();
        // The TimeSpan is truncated to whole days. Expiry 12 days ahead gives 12 and shows the
        // label; 31 or more, or a date already past (negative), leaves the label as it is.
        int totalDays = (int) (Fd.ExpirationDate - DateTime.Today).TotalDays;
        if (0 <= totalDays && totalDays < 31)
        {
          this.tslRemain.Visible = true;
          this.tslRemain.Text = "ﾗｲｾﾝｽｷｰ有効期限まで残り" + totalDays.ToString() + "日";
        }
        // An empty MyName means setup has not been done, so the Config menu handler is run
        // directly after the notice.
        if (this.m_Fd.MyName == string.Empty)
        {
          MessageBox.Show("初期設定を行って下さい。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          this.mnuConfig_Click(this, EventArgs.Empty);
        }
        // The Syralio file takes priority; the CSV file is loaded only when no Syralio file exists. If
        // neither exists, loading stops here, and the finally block still runs.
        if (System.IO.File.Exists(this.m_Fd.FdFileName))
          this.mnuRecentFile_Click(new ToolStripMenuItem() { Tag = this.m_Fd.FdFileName }, EventArgs.Empty);
        else if (System.IO.File.Exists(this.m_Fd.SyralioFileName))
        {
          // Reached only when FdFileName is absent. That file, when present, is opened through the
          // recent-file handler by putting its path in the Tag of a throwaway menu item.
          this.LoadSyralioData(this.m_Fd.SyralioFileName);
          // After either import the Info menu handler runs; the FdFileName branch does not call
          // it.
          this.mnuInfo_Click(this, EventArgs.Empty);
        }
        else
        {
          if (!System.IO.File.Exists(this.m_Fd.CsvFileName))
            return;
          this.LoadCsvData(this.m_Fd.CsvFileName);
          this.mnuInfo_Click(this, EventArgs.Empty);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      finally
      {
        // Being in finally, AddHandler runs on every exit: after a normal load, after an
        // exception, and after the early return when no file exists.
        this.AddHandler();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Each open child form is placed with its right edge on dp's right edge and its top on dp's
    /// top, converted to screen coordinates. For example, dp.Left 200, dp.Width 800 and a form
    /// width of 250 give client x 750.
    /// </summary>
    private void frmDesigner_Resize(object sender, EventArgs e)
    {
      try
      {
        if (this.m_FormFooting != null)
          this.m_FormFooting.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFooting.Width, this.dp.Top));
        if (this.m_FormVentHole != null)
          this.m_FormVentHole.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormVentHole.Width, this.dp.Top));
        if (this.m_FormSlabArea != null)
          this.m_FormSlabArea.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormSlabArea.Width, this.dp.Top));
        if (this.m_FormWall != null)
          this.m_FormWall.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall.Width, this.dp.Top));
        if (this.m_FormWall4Go != null)
          this.m_FormWall4Go.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall4Go.Width, this.dp.Top));
        if (this.m_FormColumn != null)
          this.m_FormColumn.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormColumn.Width, this.dp.Top));
        if (this.m_FormFloor != null)
          this.m_FormFloor.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFloor.Width, this.dp.Top));
        if (this.m_FormDesignLoad != null)
          this.m_FormDesignLoad.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormDesignLoad.Width, this.dp.Top));
        // The stress form is handled last because this early return ends the method once the
        // others have been placed.
        if (this.m_FormStress == null)
          return;
        this.m_FormStress.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormStress.Width, this.dp.Top));
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Two prompts: one warns that changes will be discarded when dp.Changed is set, the other is a
    /// plain quit confirmation; Cancel on either sets e.Cancel and keeps the window open.
    /// </summary>
    private void frmDesigner_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // When IsFraud is set the method returns without a prompt, and the finally block also
        // skips WriteConfig.
        if (Fd.IsFraud)
          return;
        if (this.dp.Changed)
        {
          if (MessageBox.Show("ﾃﾞｰﾀは変更されています。\n変更を破棄してｱﾌﾟﾘｹｰｼｮﾝを終了します。\nよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
          {
            e.Cancel = true;
            return;
          }
        }
        else if (MessageBox.Show("ｱﾌﾟﾘｹｰｼｮﾝを終了します。\nよろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
        {
          e.Cancel = true;
          return;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      finally
      {
        // Being in finally, WriteConfig also runs when the user cancels the close, so
        // configuration is saved even though the form stays open.
        if (!Fd.IsFraud)
          this.m_Fd.WriteConfig();
      }
    }

    /// <summary>
    /// A negative Delta zooms by 0.8 and any other Delta, including zero, by 1.2. The zoom is
    /// centred on the mouse position in dp's client coordinates.
    /// </summary>
    private void frmDesign_MouseWheel(object sender, MouseEventArgs e)
    {
      Point client = this.dp.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
      if (e.Delta < 0)
        this.dp.Zoom(client, 0.8f);
      else
        this.dp.Zoom(client, 1.2f);
      // After zooming, the mouse cursor is moved to the centre of dp.
      Cursor.Position = this.PointToScreen(new Point(this.dp.Left + this.dp.Width / 2, this.dp.Top + this.dp.Height / 2));
      this.SetLayerStatus();
    }

    /// <summary>
    /// Masking with Keys.KeyCode drops modifier bits, so Ctrl or Shift with these keys behaves like
    /// the plain key. Returning true marks the key as handled, so arrow keys pan dp instead of
    /// moving focus between controls.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      Point client = this.dp.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
      switch (keyData & Keys.KeyCode)
      {
        case Keys.Prior:
          this.dp.Zoom(client, 1.2f);
          this.SetLayerStatus();
          return true;
        case Keys.Next:
          this.dp.Zoom(client, 0.8f);
          this.SetLayerStatus();
          return true;
        case Keys.Left:
          // Each arrow press shifts dp by 200 units; Up passes a positive y and Down a negative
          // one.
          this.dp.Shift(-200f, 0.0f);
          this.SetLayerStatus();
          return true;
        case Keys.Up:
          this.dp.Shift(0.0f, 200f);
          this.SetLayerStatus();
          return true;
        case Keys.Right:
          this.dp.Shift(200f, 0.0f);
          this.SetLayerStatus();
          return true;
        case Keys.Down:
          this.dp.Shift(0.0f, -200f);
          this.SetLayerStatus();
          return true;
        // Home zooms by a factor of 1 around the mouse position.
        case Keys.Home:
          this.dp.Zoom(client, 1f);
          this.SetLayerStatus();
          return true;
        default:
          // Every other key goes to the base Form handling unchanged.
          return base.ProcessCmdKey(ref msg, keyData);
      }
    }
  }
}
