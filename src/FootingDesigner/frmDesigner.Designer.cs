using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FootingDesigner
{
    public partial class frmDesigner : Form
    {
        #region フォームデザイナで生成されたコード
        //*****************************
        // フォームデザイナで生成された
        // コード
        //*****************************
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDesigner));
            this.mnu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportKizukuri = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportKizukuri2x4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportSS7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportFkit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportBody = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOverWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGenerateBaseLines = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep0 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLicenseKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRecentFile0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecentFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHideAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuShowGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowBaseLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowSubLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowOutline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowLineFooting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowPointFooting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowSlabArea = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowSlabBlock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowVentHole = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowAnchorBolt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowBody = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectArea = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaMove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectMulti = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMultiMove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMultiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMultiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStretch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCalcFooting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutputResult = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDesignLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStress = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrawing = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEstimate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInitializeFooting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu3D = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMeasure = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDistanceFromLtoL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDistanceFromPtoP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArea = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAreaZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTutorialVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.sts = new System.Windows.Forms.StatusStrip();
            this.slExplain = new System.Windows.Forms.ToolStripStatusLabel();
            this.slCoordinate = new System.Windows.Forms.ToolStripStatusLabel();
            this.slNote = new System.Windows.Forms.ToolStripStatusLabel();
            this.ts1 = new System.Windows.Forms.ToolStrip();
            this.tbtNew = new System.Windows.Forms.ToolStripButton();
            this.tbtOpen = new System.Windows.Forms.ToolStripButton();
            this.tbtSave = new System.Windows.Forms.ToolStripButton();
            this.tbtOverWrite = new System.Windows.Forms.ToolStripButton();
            this.tbtPrint = new System.Windows.Forms.ToolStripButton();
            this.tbtInfo = new System.Windows.Forms.ToolStripButton();
            this.tbtLoad = new System.Windows.Forms.ToolStripButton();
            this.tsp0 = new System.Windows.Forms.ToolStripSeparator();
            this.tdbSelectArea = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmnAreaMove = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnAreaCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnAreaDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tdbSelectMulti = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmnMultiMove = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnMultiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnMultiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtStretch = new System.Windows.Forms.ToolStripButton();
            this.ts2 = new System.Windows.Forms.ToolStrip();
            this.tdbCalc = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmnCalcFooting = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnOutputResult = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmnDesignLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnStress = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtDrawing = new System.Windows.Forms.ToolStripButton();
            this.tbtList = new System.Windows.Forms.ToolStripButton();
            this.tbtEstimate = new System.Windows.Forms.ToolStripButton();
            this.tsp1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbt3D = new System.Windows.Forms.ToolStripButton();
            this.tdbMeasure = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmnDistanceFromLtoL = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnDistanceFromPtoP = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnArea = new System.Windows.Forms.ToolStripMenuItem();
            this.tdbZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmnAreaZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.tmnDisplayAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsp2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtUndo = new System.Windows.Forms.ToolStripButton();
            this.tbtRedo = new System.Windows.Forms.ToolStripButton();
            this.tslRemain = new System.Windows.Forms.ToolStripLabel();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.chkLocation = new System.Windows.Forms.CheckBox();
            this.rdoLocation = new System.Windows.Forms.RadioButton();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.chkAnchorBolt = new System.Windows.Forms.CheckBox();
            this.rdoAnchorBolt = new System.Windows.Forms.RadioButton();
            this.chkGrid = new System.Windows.Forms.CheckBox();
            this.rdoGrid = new System.Windows.Forms.RadioButton();
            this.chkOutline = new System.Windows.Forms.CheckBox();
            this.rdoOutline = new System.Windows.Forms.RadioButton();
            this.chkPointFooting = new System.Windows.Forms.CheckBox();
            this.rdoPointFooting = new System.Windows.Forms.RadioButton();
            this.chkVentHole = new System.Windows.Forms.CheckBox();
            this.rdoVentHole = new System.Windows.Forms.RadioButton();
            this.chkBody = new System.Windows.Forms.CheckBox();
            this.rdoBody = new System.Windows.Forms.RadioButton();
            this.chkLineFooting = new System.Windows.Forms.CheckBox();
            this.rdoLineFooting = new System.Windows.Forms.RadioButton();
            this.lnkCheckOff = new System.Windows.Forms.LinkLabel();
            this.lnkCheckOn = new System.Windows.Forms.LinkLabel();
            this.chkText = new System.Windows.Forms.CheckBox();
            this.rdoText = new System.Windows.Forms.RadioButton();
            this.chkSlab = new System.Windows.Forms.CheckBox();
            this.rdoSlab = new System.Windows.Forms.RadioButton();
            this.chkSubLine = new System.Windows.Forms.CheckBox();
            this.rdoSubLine = new System.Windows.Forms.RadioButton();
            this.chkBaseLine = new System.Windows.Forms.CheckBox();
            this.rdoBaseLine = new System.Windows.Forms.RadioButton();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tipProperty = new System.Windows.Forms.ToolTip(this.components);
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.tm = new System.Windows.Forms.Timer(this.components);
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.pd = new System.Drawing.Printing.PrintDocument();
            this.ctmSlab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmSlabArea = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSlabBlockRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSlabBlockPolygon = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmPCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmNCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmMove = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmPMove = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmNMove = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLinear = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmStartAndEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmStartAndLength = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmPolygon = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmBody = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmWall = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmFloorLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmCode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmShowCode = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmShowNL = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmShowNS = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmHideCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tab = new System.Windows.Forms.TabControl();
            this.tab0 = new System.Windows.Forms.TabPage();
            this.tab1 = new System.Windows.Forms.TabPage();
            this.grpLayer = new System.Windows.Forms.GroupBox();
            this.grpCommand = new System.Windows.Forms.GroupBox();
            this.dp = new SYRALIO.DrawingPanel();
            this.mnu.SuspendLayout();
            this.sts.SuspendLayout();
            this.ts1.SuspendLayout();
            this.ts2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.ctmSlab.SuspendLayout();
            this.ctmCopy.SuspendLayout();
            this.ctmMove.SuspendLayout();
            this.ctmLinear.SuspendLayout();
            this.ctmBody.SuspendLayout();
            this.ctmCode.SuspendLayout();
            this.tab.SuspendLayout();
            this.grpLayer.SuspendLayout();
            this.grpCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dp)).BeginInit();
            this.SuspendLayout();
            // 
            // mnu
            // 
            this.mnu.BackColor = System.Drawing.Color.OldLace;
            this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuEdit,
            this.mnuCalc,
            this.mnuTools,
            this.mnuHelp});
            this.mnu.Location = new System.Drawing.Point(0, 0);
            this.mnu.Name = "mnu";
            this.mnu.Size = new System.Drawing.Size(944, 24);
            this.mnu.TabIndex = 11;
            // 
            // mnuFile
            // 
            this.mnuFile.AutoToolTip = true;
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.mnuImport,
            this.mnuImportBody,
            this.mnuSave,
            this.mnuOverWrite,
            this.mnuPrint,
            this.mnuGenerateBaseLines,
            this.mnuInfo,
            this.mnuLoad,
            this.mnuSep0,
            this.mnuLicenseKey,
            this.mnuConfig,
            this.mnuParameter,
            this.mnuSep1,
            this.mnuRecentFile0,
            this.mnuRecentFile1,
            this.mnuRecentFile2,
            this.mnuSep2,
            this.mnuQuit});
            this.mnuFile.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(57, 20);
            this.mnuFile.Text = "ﾌｧｲﾙ(&F)";
            this.mnuFile.ToolTipText = "ﾌｧｲﾙ操作・初期設定等を行います。";
            // 
            // mnuNew
            // 
            this.mnuNew.AutoToolTip = true;
            this.mnuNew.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(180, 22);
            this.mnuNew.Text = "新規(&N)";
            this.mnuNew.ToolTipText = "新規ﾌﾟﾗﾝを作成します。";
            // 
            // mnuOpen
            // 
            this.mnuOpen.AutoToolTip = true;
            this.mnuOpen.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(180, 22);
            this.mnuOpen.Text = "開く(&O)";
            this.mnuOpen.ToolTipText = "ﾌﾟﾗﾝを開きます。";
            // 
            // mnuImport
            // 
            this.mnuImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImportCsv,
            this.mnuImportKizukuri,
            this.mnuImportKizukuri2x4,
            this.mnuImportSS7,
            this.mnuImportFkit});
            this.mnuImport.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuImport.Name = "mnuImport";
            this.mnuImport.Size = new System.Drawing.Size(180, 22);
            this.mnuImport.Text = "ｲﾝﾎﾟｰﾄ(&I)";
            this.mnuImport.ToolTipText = "他の形式のﾃﾞｰﾀをｲﾝﾎﾟｰﾄします。";
            // 
            // mnuImportCsv
            // 
            this.mnuImportCsv.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuImportCsv.Name = "mnuImportCsv";
            this.mnuImportCsv.Size = new System.Drawing.Size(180, 22);
            this.mnuImportCsv.Text = "CSV";
            this.mnuImportCsv.ToolTipText = "所定ﾌｫｰﾏｯﾄのCSVﾃﾞｰﾀをｲﾝﾎﾟｰﾄします。";
            // 
            // mnuImportKizukuri
            // 
            this.mnuImportKizukuri.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuImportKizukuri.Name = "mnuImportKizukuri";
            this.mnuImportKizukuri.Size = new System.Drawing.Size(180, 22);
            this.mnuImportKizukuri.Text = "KIZUKURI";
            this.mnuImportKizukuri.ToolTipText = "KIZUKURIﾃﾞｰﾀ(Jdoﾌｧｲﾙ)をｲﾝﾎﾟｰﾄします。";
            this.mnuImportKizukuri.Visible = false;
            // 
            // mnuImportKizukuri2x4
            // 
            this.mnuImportKizukuri2x4.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuImportKizukuri2x4.Name = "mnuImportKizukuri2x4";
            this.mnuImportKizukuri2x4.Size = new System.Drawing.Size(180, 22);
            this.mnuImportKizukuri2x4.Text = "KIZUKURI2x4";
            this.mnuImportKizukuri2x4.ToolTipText = "KIZUKURI2x4ﾃﾞｰﾀ(Wdoﾌｧｲﾙ)をｲﾝﾎﾟｰﾄします。";
            // 
            // mnuImportSS7
            // 
            this.mnuImportSS7.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuImportSS7.Name = "mnuImportSS7";
            this.mnuImportSS7.Size = new System.Drawing.Size(180, 22);
            this.mnuImportSS7.Text = "SS7";
            this.mnuImportSS7.ToolTipText = "SS7ﾃﾞｰﾀ(CSVﾌｧｲﾙ)をｲﾝﾎﾟｰﾄします。";
            // 
            // mnuImportFkit
            // 
            this.mnuImportFkit.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuImportFkit.Name = "mnuImportFkit";
            this.mnuImportFkit.Size = new System.Drawing.Size(180, 22);
            this.mnuImportFkit.Text = "AI-Frame";
            this.mnuImportFkit.ToolTipText = "ﾌﾚｰﾑｷｯﾄﾃﾞｰﾀ(CSVﾌｧｲﾙ)をｲﾝﾎﾟｰﾄします。";
            // 
            // mnuImportBody
            // 
            this.mnuImportBody.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuImportBody.Name = "mnuImportBody";
            this.mnuImportBody.Size = new System.Drawing.Size(180, 22);
            this.mnuImportBody.Text = "躯体をｲﾝﾎﾟｰﾄ(&B)";
            this.mnuImportBody.ToolTipText = "既存ﾃﾞｰﾀから躯体のみをｲﾝﾎﾟｰﾄします。";
            // 
            // mnuSave
            // 
            this.mnuSave.AutoToolTip = true;
            this.mnuSave.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.Size = new System.Drawing.Size(180, 22);
            this.mnuSave.Text = "名前を付けて保存(&A)";
            this.mnuSave.ToolTipText = "ﾌﾟﾗﾝに名前を付けて保存します。";
            // 
            // mnuOverWrite
            // 
            this.mnuOverWrite.AutoToolTip = true;
            this.mnuOverWrite.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuOverWrite.Name = "mnuOverWrite";
            this.mnuOverWrite.Size = new System.Drawing.Size(180, 22);
            this.mnuOverWrite.Text = "上書き保存(&S)";
            this.mnuOverWrite.ToolTipText = "ﾌﾟﾗﾝを上書き保存します。";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoToolTip = true;
            this.mnuPrint.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(180, 22);
            this.mnuPrint.Text = "印刷(&P)";
            this.mnuPrint.ToolTipText = "表示されているﾌﾟﾗﾝを印刷します。";
            // 
            // mnuGenerateBaseLines
            // 
            this.mnuGenerateBaseLines.AutoToolTip = true;
            this.mnuGenerateBaseLines.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuGenerateBaseLines.Name = "mnuGenerateBaseLines";
            this.mnuGenerateBaseLines.Size = new System.Drawing.Size(180, 22);
            this.mnuGenerateBaseLines.Text = "通り芯生成(&T)";
            this.mnuGenerateBaseLines.ToolTipText = "設定に従い、通り芯を自動生成します。";
            // 
            // mnuInfo
            // 
            this.mnuInfo.AutoToolTip = true;
            this.mnuInfo.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuInfo.Name = "mnuInfo";
            this.mnuInfo.Size = new System.Drawing.Size(180, 22);
            this.mnuInfo.Text = "物件情報(&J)";
            this.mnuInfo.ToolTipText = "物件情報を入力します。";
            // 
            // mnuLoad
            // 
            this.mnuLoad.AutoToolTip = true;
            this.mnuLoad.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuLoad.Name = "mnuLoad";
            this.mnuLoad.Size = new System.Drawing.Size(180, 22);
            this.mnuLoad.Text = "荷重設定(&L)";
            this.mnuLoad.ToolTipText = "基礎ﾃﾞｰﾀﾌｫﾙﾀﾞの設定, 基礎断面ﾃﾞｰﾀの登録を行います。";
            // 
            // mnuSep0
            // 
            this.mnuSep0.Name = "mnuSep0";
            this.mnuSep0.Size = new System.Drawing.Size(177, 6);
            // 
            // mnuLicenseKey
            // 
            this.mnuLicenseKey.AutoToolTip = true;
            this.mnuLicenseKey.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuLicenseKey.Name = "mnuLicenseKey";
            this.mnuLicenseKey.Size = new System.Drawing.Size(180, 22);
            this.mnuLicenseKey.Text = "ﾗｲｾﾝｽｷｰ(&K)";
            this.mnuLicenseKey.ToolTipText = "ﾗｲｾﾝｽｷｰの入力を行います。";
            // 
            // mnuConfig
            // 
            this.mnuConfig.AutoToolTip = true;
            this.mnuConfig.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuConfig.Name = "mnuConfig";
            this.mnuConfig.Size = new System.Drawing.Size(180, 22);
            this.mnuConfig.Text = "初期設定(&C)";
            this.mnuConfig.ToolTipText = "初期設定を行います。";
            // 
            // mnuParameter
            // 
            this.mnuParameter.AutoToolTip = true;
            this.mnuParameter.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuParameter.Name = "mnuParameter";
            this.mnuParameter.Size = new System.Drawing.Size(180, 22);
            this.mnuParameter.Text = "ﾊﾟﾗﾒｰﾀ設定(&M)";
            this.mnuParameter.ToolTipText = "ﾊﾟﾗﾒｰﾀ設定を行います。";
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            this.mnuSep1.Size = new System.Drawing.Size(177, 6);
            this.mnuSep1.Visible = false;
            // 
            // mnuRecentFile0
            // 
            this.mnuRecentFile0.AutoToolTip = true;
            this.mnuRecentFile0.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuRecentFile0.Name = "mnuRecentFile0";
            this.mnuRecentFile0.Size = new System.Drawing.Size(180, 22);
            this.mnuRecentFile0.Text = "最近使用したﾌｧｲﾙ0";
            this.mnuRecentFile0.ToolTipText = "最近使用したﾌｧｲﾙ(Recent File)";
            this.mnuRecentFile0.Visible = false;
            // 
            // mnuRecentFile1
            // 
            this.mnuRecentFile1.AutoToolTip = true;
            this.mnuRecentFile1.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuRecentFile1.Name = "mnuRecentFile1";
            this.mnuRecentFile1.Size = new System.Drawing.Size(180, 22);
            this.mnuRecentFile1.Text = "最近使用したﾌｧｲﾙ1";
            this.mnuRecentFile1.ToolTipText = "最近使用したﾌｧｲﾙ(Recent File)";
            this.mnuRecentFile1.Visible = false;
            // 
            // mnuRecentFile2
            // 
            this.mnuRecentFile2.AutoToolTip = true;
            this.mnuRecentFile2.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuRecentFile2.Name = "mnuRecentFile2";
            this.mnuRecentFile2.Size = new System.Drawing.Size(180, 22);
            this.mnuRecentFile2.Text = "最近使用したﾌｧｲﾙ2";
            this.mnuRecentFile2.ToolTipText = "最近使用したﾌｧｲﾙ(Recent File)";
            this.mnuRecentFile2.Visible = false;
            // 
            // mnuSep2
            // 
            this.mnuSep2.Name = "mnuSep2";
            this.mnuSep2.Size = new System.Drawing.Size(177, 6);
            // 
            // mnuQuit
            // 
            this.mnuQuit.AutoToolTip = true;
            this.mnuQuit.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuQuit.Name = "mnuQuit";
            this.mnuQuit.Size = new System.Drawing.Size(180, 22);
            this.mnuQuit.Text = "終了(&X)";
            this.mnuQuit.ToolTipText = "ｱﾌﾟﾘｹｰｼｮﾝを終了します。";
            // 
            // mnuView
            // 
            this.mnuView.AutoToolTip = true;
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowAll,
            this.mnuHideAll,
            this.mnuSep3,
            this.mnuShowGrid,
            this.mnuShowBaseLine,
            this.mnuShowSubLine,
            this.mnuShowOutline,
            this.mnuShowLocation,
            this.mnuShowLineFooting,
            this.mnuShowPointFooting,
            this.mnuShowSlabArea,
            this.mnuShowSlabBlock,
            this.mnuShowVentHole,
            this.mnuShowAnchorBolt,
            this.mnuShowBody,
            this.mnuShowText});
            this.mnuView.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(58, 20);
            this.mnuView.Text = "表示(&V)";
            this.mnuView.ToolTipText = "ｵﾌﾞｼﾞｪｸﾄの表示状態を切り替えます。";
            // 
            // mnuShowAll
            // 
            this.mnuShowAll.AutoToolTip = true;
            this.mnuShowAll.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowAll.Name = "mnuShowAll";
            this.mnuShowAll.Size = new System.Drawing.Size(143, 22);
            this.mnuShowAll.Text = "全て表示(&V)";
            this.mnuShowAll.ToolTipText = "全ｵﾌﾞｼﾞｪｸﾄを表示状態にします。";
            // 
            // mnuHideAll
            // 
            this.mnuHideAll.AutoToolTip = true;
            this.mnuHideAll.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuHideAll.Name = "mnuHideAll";
            this.mnuHideAll.Size = new System.Drawing.Size(143, 22);
            this.mnuHideAll.Text = "全て非表示(&I)";
            this.mnuHideAll.ToolTipText = "全ｵﾌﾞｼﾞｪｸﾄを非表示状態にします。";
            // 
            // mnuSep3
            // 
            this.mnuSep3.Name = "mnuSep3";
            this.mnuSep3.Size = new System.Drawing.Size(140, 6);
            // 
            // mnuShowGrid
            // 
            this.mnuShowGrid.AutoToolTip = true;
            this.mnuShowGrid.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowGrid.Name = "mnuShowGrid";
            this.mnuShowGrid.Size = new System.Drawing.Size(143, 22);
            this.mnuShowGrid.Text = "ｸﾞﾘｯﾄﾞ(&G)";
            this.mnuShowGrid.ToolTipText = "1階柱・壁の表示状態を切り替えます。";
            // 
            // mnuShowBaseLine
            // 
            this.mnuShowBaseLine.AutoToolTip = true;
            this.mnuShowBaseLine.Checked = true;
            this.mnuShowBaseLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowBaseLine.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowBaseLine.Name = "mnuShowBaseLine";
            this.mnuShowBaseLine.Size = new System.Drawing.Size(143, 22);
            this.mnuShowBaseLine.Text = "通り芯(&T)";
            this.mnuShowBaseLine.ToolTipText = "通り芯の表示状態を切り替えます。";
            // 
            // mnuShowSubLine
            // 
            this.mnuShowSubLine.AutoToolTip = true;
            this.mnuShowSubLine.Checked = true;
            this.mnuShowSubLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowSubLine.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowSubLine.Name = "mnuShowSubLine";
            this.mnuShowSubLine.Size = new System.Drawing.Size(143, 22);
            this.mnuShowSubLine.Text = "補助線(&H)";
            this.mnuShowSubLine.ToolTipText = "補助線の表示状態を切り替えます。";
            // 
            // mnuShowOutline
            // 
            this.mnuShowOutline.AutoToolTip = true;
            this.mnuShowOutline.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowOutline.Name = "mnuShowOutline";
            this.mnuShowOutline.Size = new System.Drawing.Size(143, 22);
            this.mnuShowOutline.Text = "外形線(&O)";
            this.mnuShowOutline.ToolTipText = "外形線の表示状態を切り替えます。";
            // 
            // mnuShowLocation
            // 
            this.mnuShowLocation.AutoToolTip = true;
            this.mnuShowLocation.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowLocation.Name = "mnuShowLocation";
            this.mnuShowLocation.Size = new System.Drawing.Size(143, 22);
            this.mnuShowLocation.Text = "2階部指定(&2)";
            this.mnuShowLocation.ToolTipText = "2階部の表示状態を切り替えます。";
            // 
            // mnuShowLineFooting
            // 
            this.mnuShowLineFooting.AutoToolTip = true;
            this.mnuShowLineFooting.Checked = true;
            this.mnuShowLineFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowLineFooting.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowLineFooting.Name = "mnuShowLineFooting";
            this.mnuShowLineFooting.Size = new System.Drawing.Size(143, 22);
            this.mnuShowLineFooting.Text = "連続基礎(&L)";
            this.mnuShowLineFooting.ToolTipText = "連続基礎の表示状態を切り替えます。";
            // 
            // mnuShowPointFooting
            // 
            this.mnuShowPointFooting.AutoToolTip = true;
            this.mnuShowPointFooting.Checked = true;
            this.mnuShowPointFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowPointFooting.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowPointFooting.Name = "mnuShowPointFooting";
            this.mnuShowPointFooting.Size = new System.Drawing.Size(143, 22);
            this.mnuShowPointFooting.Text = "独立基礎(&P)";
            this.mnuShowPointFooting.ToolTipText = "独立基礎の表示状態を切り替えます。";
            // 
            // mnuShowSlabArea
            // 
            this.mnuShowSlabArea.AutoToolTip = true;
            this.mnuShowSlabArea.Checked = true;
            this.mnuShowSlabArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowSlabArea.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowSlabArea.Name = "mnuShowSlabArea";
            this.mnuShowSlabArea.Size = new System.Drawing.Size(143, 22);
            this.mnuShowSlabArea.Text = "ｽﾗﾌﾞｴﾘｱ(&S)";
            this.mnuShowSlabArea.ToolTipText = "ｽﾗﾌﾞの表示状態を切り替えます。";
            // 
            // mnuShowSlabBlock
            // 
            this.mnuShowSlabBlock.AutoToolTip = true;
            this.mnuShowSlabBlock.Checked = true;
            this.mnuShowSlabBlock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowSlabBlock.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowSlabBlock.Name = "mnuShowSlabBlock";
            this.mnuShowSlabBlock.Size = new System.Drawing.Size(143, 22);
            this.mnuShowSlabBlock.Text = "ｽﾗﾌﾞﾌﾞﾛｯｸ(&K)";
            this.mnuShowSlabBlock.ToolTipText = "ｽﾗﾌﾞの表示状態を切り替えます。";
            // 
            // mnuShowVentHole
            // 
            this.mnuShowVentHole.AutoToolTip = true;
            this.mnuShowVentHole.Checked = true;
            this.mnuShowVentHole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowVentHole.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowVentHole.Name = "mnuShowVentHole";
            this.mnuShowVentHole.Size = new System.Drawing.Size(143, 22);
            this.mnuShowVentHole.Text = "人通口(&J)";
            this.mnuShowVentHole.ToolTipText = "人通口・ｱﾝｶｰﾎﾞﾙﾄの表示状態を切り替えます。";
            // 
            // mnuShowAnchorBolt
            // 
            this.mnuShowAnchorBolt.AutoToolTip = true;
            this.mnuShowAnchorBolt.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowAnchorBolt.Name = "mnuShowAnchorBolt";
            this.mnuShowAnchorBolt.Size = new System.Drawing.Size(143, 22);
            this.mnuShowAnchorBolt.Text = "ｱﾝｶｰﾎﾞﾙﾄ(&A)";
            this.mnuShowAnchorBolt.ToolTipText = "人通口・ｱﾝｶｰﾎﾞﾙﾄの表示状態を切り替えます。";
            // 
            // mnuShowBody
            // 
            this.mnuShowBody.AutoToolTip = true;
            this.mnuShowBody.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowBody.Name = "mnuShowBody";
            this.mnuShowBody.Size = new System.Drawing.Size(143, 22);
            this.mnuShowBody.Text = "1階躯体(&B)";
            this.mnuShowBody.ToolTipText = "1階壁の表示状態を切り替えます。";
            // 
            // mnuShowText
            // 
            this.mnuShowText.AutoToolTip = true;
            this.mnuShowText.Checked = true;
            this.mnuShowText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuShowText.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuShowText.Name = "mnuShowText";
            this.mnuShowText.Size = new System.Drawing.Size(143, 22);
            this.mnuShowText.Text = "ﾃｷｽﾄ(&T)";
            this.mnuShowText.ToolTipText = "ﾃｷｽﾄの表示状態を切り替えます。";
            // 
            // mnuEdit
            // 
            this.mnuEdit.AutoToolTip = true;
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelectArea,
            this.mnuSelectMulti,
            this.mnuStretch,
            this.mnuSep4,
            this.mnuUndo,
            this.mnuRedo});
            this.mnuEdit.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(57, 20);
            this.mnuEdit.Text = "編集(&E)";
            this.mnuEdit.ToolTipText = "割付・積算・出図等を行います。";
            // 
            // mnuSelectArea
            // 
            this.mnuSelectArea.AutoToolTip = true;
            this.mnuSelectArea.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAreaMove,
            this.mnuAreaCopy,
            this.mnuAreaDelete});
            this.mnuSelectArea.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuSelectArea.Name = "mnuSelectArea";
            this.mnuSelectArea.Size = new System.Drawing.Size(141, 22);
            this.mnuSelectArea.Text = "ｴﾘｱ選択(&A)";
            this.mnuSelectArea.ToolTipText = "ｴﾘｱ選択による移動・複写・削除を行います。";
            // 
            // mnuAreaMove
            // 
            this.mnuAreaMove.AutoToolTip = true;
            this.mnuAreaMove.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuAreaMove.Name = "mnuAreaMove";
            this.mnuAreaMove.Size = new System.Drawing.Size(117, 22);
            this.mnuAreaMove.Text = "移動(&M)";
            this.mnuAreaMove.ToolTipText = "ｴﾘｱ選択による移動を行います。";
            // 
            // mnuAreaCopy
            // 
            this.mnuAreaCopy.AutoToolTip = true;
            this.mnuAreaCopy.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuAreaCopy.Name = "mnuAreaCopy";
            this.mnuAreaCopy.Size = new System.Drawing.Size(117, 22);
            this.mnuAreaCopy.Text = "複写(&C)";
            this.mnuAreaCopy.ToolTipText = "ｴﾘｱ選択による複写を行います。";
            // 
            // mnuAreaDelete
            // 
            this.mnuAreaDelete.AutoToolTip = true;
            this.mnuAreaDelete.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuAreaDelete.Name = "mnuAreaDelete";
            this.mnuAreaDelete.Size = new System.Drawing.Size(117, 22);
            this.mnuAreaDelete.Text = "削除(&D)";
            this.mnuAreaDelete.ToolTipText = "ｴﾘｱ選択による削除を行います。";
            // 
            // mnuSelectMulti
            // 
            this.mnuSelectMulti.AutoToolTip = true;
            this.mnuSelectMulti.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMultiMove,
            this.mnuMultiCopy,
            this.mnuMultiDelete});
            this.mnuSelectMulti.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuSelectMulti.Name = "mnuSelectMulti";
            this.mnuSelectMulti.Size = new System.Drawing.Size(141, 22);
            this.mnuSelectMulti.Text = "複数選択(&M)";
            this.mnuSelectMulti.ToolTipText = "複数選択による移動・複写・削除を行います。";
            // 
            // mnuMultiMove
            // 
            this.mnuMultiMove.AutoToolTip = true;
            this.mnuMultiMove.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuMultiMove.Name = "mnuMultiMove";
            this.mnuMultiMove.Size = new System.Drawing.Size(117, 22);
            this.mnuMultiMove.Text = "移動(&M)";
            this.mnuMultiMove.ToolTipText = "ｴﾘｱ選択による移動を行います。";
            // 
            // mnuMultiCopy
            // 
            this.mnuMultiCopy.AutoToolTip = true;
            this.mnuMultiCopy.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuMultiCopy.Name = "mnuMultiCopy";
            this.mnuMultiCopy.Size = new System.Drawing.Size(117, 22);
            this.mnuMultiCopy.Text = "複写(&C)";
            this.mnuMultiCopy.ToolTipText = "ｴﾘｱ選択による複写を行います。";
            // 
            // mnuMultiDelete
            // 
            this.mnuMultiDelete.AutoToolTip = true;
            this.mnuMultiDelete.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuMultiDelete.Name = "mnuMultiDelete";
            this.mnuMultiDelete.Size = new System.Drawing.Size(117, 22);
            this.mnuMultiDelete.Text = "削除(&D)";
            this.mnuMultiDelete.ToolTipText = "ｴﾘｱ選択による削除を行います。";
            // 
            // mnuStretch
            // 
            this.mnuStretch.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuStretch.Name = "mnuStretch";
            this.mnuStretch.Size = new System.Drawing.Size(141, 22);
            this.mnuStretch.Text = "ｽﾄﾚｯﾁ(&S)";
            // 
            // mnuSep4
            // 
            this.mnuSep4.Name = "mnuSep4";
            this.mnuSep4.Size = new System.Drawing.Size(138, 6);
            // 
            // mnuUndo
            // 
            this.mnuUndo.AutoToolTip = true;
            this.mnuUndo.Enabled = false;
            this.mnuUndo.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuUndo.Size = new System.Drawing.Size(141, 22);
            this.mnuUndo.Text = "Undo(&U)";
            this.mnuUndo.ToolTipText = "操作を元に戻します。";
            // 
            // mnuRedo
            // 
            this.mnuRedo.AutoToolTip = true;
            this.mnuRedo.Enabled = false;
            this.mnuRedo.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuRedo.Name = "mnuRedo";
            this.mnuRedo.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuRedo.Size = new System.Drawing.Size(141, 22);
            this.mnuRedo.Text = "Redo(&R)";
            this.mnuRedo.ToolTipText = "元に戻した操作(Undo)をｷｬﾝｾﾙします。";
            // 
            // mnuCalc
            // 
            this.mnuCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCalcFooting,
            this.mnuOutputResult,
            this.mnuSep5,
            this.mnuDesignLoad,
            this.mnuStress,
            this.mnuDrawing,
            this.mnuList,
            this.mnuEstimate,
            this.mnuInitializeFooting});
            this.mnuCalc.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuCalc.Name = "mnuCalc";
            this.mnuCalc.Size = new System.Drawing.Size(58, 20);
            this.mnuCalc.Text = "計算(&C)";
            // 
            // mnuCalcFooting
            // 
            this.mnuCalcFooting.AutoToolTip = true;
            this.mnuCalcFooting.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuCalcFooting.Name = "mnuCalcFooting";
            this.mnuCalcFooting.Size = new System.Drawing.Size(192, 22);
            this.mnuCalcFooting.Text = "基礎・ｽﾗﾌﾞ自動算定(&A)";
            this.mnuCalcFooting.ToolTipText = "べた基礎の断面算定を行います。";
            // 
            // mnuOutputResult
            // 
            this.mnuOutputResult.AutoToolTip = true;
            this.mnuOutputResult.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuOutputResult.Name = "mnuOutputResult";
            this.mnuOutputResult.Size = new System.Drawing.Size(192, 22);
            this.mnuOutputResult.Text = "計算書作成(&C)";
            this.mnuOutputResult.ToolTipText = "確定断面に対する構造計算書を出力します。";
            // 
            // mnuSep5
            // 
            this.mnuSep5.Name = "mnuSep5";
            this.mnuSep5.Size = new System.Drawing.Size(189, 6);
            // 
            // mnuDesignLoad
            // 
            this.mnuDesignLoad.AutoToolTip = true;
            this.mnuDesignLoad.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuDesignLoad.Name = "mnuDesignLoad";
            this.mnuDesignLoad.Size = new System.Drawing.Size(192, 22);
            this.mnuDesignLoad.Text = "基礎梁の設計荷重(&W)";
            this.mnuDesignLoad.ToolTipText = "基礎梁の設計荷重を表示します。";
            // 
            // mnuStress
            // 
            this.mnuStress.AutoToolTip = true;
            this.mnuStress.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuStress.Name = "mnuStress";
            this.mnuStress.Size = new System.Drawing.Size(192, 22);
            this.mnuStress.Text = "応力図(&S)";
            this.mnuStress.ToolTipText = "応力図を表示します。";
            // 
            // mnuDrawing
            // 
            this.mnuDrawing.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuDrawing.Name = "mnuDrawing";
            this.mnuDrawing.Size = new System.Drawing.Size(192, 22);
            this.mnuDrawing.Text = "出図(&O)";
            // 
            // mnuList
            // 
            this.mnuList.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuList.Name = "mnuList";
            this.mnuList.Size = new System.Drawing.Size(192, 22);
            this.mnuList.Text = "ﾘｽﾄ(&L)";
            // 
            // mnuEstimate
            // 
            this.mnuEstimate.AutoToolTip = true;
            this.mnuEstimate.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuEstimate.Name = "mnuEstimate";
            this.mnuEstimate.Size = new System.Drawing.Size(192, 22);
            this.mnuEstimate.Text = "積算(&E)";
            this.mnuEstimate.ToolTipText = "部材の積算を実行します。";
            // 
            // mnuInitializeFooting
            // 
            this.mnuInitializeFooting.AutoToolTip = true;
            this.mnuInitializeFooting.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuInitializeFooting.Name = "mnuInitializeFooting";
            this.mnuInitializeFooting.Size = new System.Drawing.Size(192, 22);
            this.mnuInitializeFooting.Text = "基礎梁配筋初期化(I)";
            this.mnuInitializeFooting.ToolTipText = "基礎梁の配筋を初期化します。";
            // 
            // mnuTools
            // 
            this.mnuTools.AutoToolTip = true;
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoadList,
            this.mnu3D,
            this.mnuMeasure,
            this.mnuZoom});
            this.mnuTools.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(51, 20);
            this.mnuTools.Text = "ﾂｰﾙ(&T)";
            this.mnuTools.ToolTipText = "計測・ｽﾞｰﾑ等を行います。";
            // 
            // mnuLoadList
            // 
            this.mnuLoadList.Name = "mnuLoadList";
            this.mnuLoadList.Size = new System.Drawing.Size(136, 22);
            this.mnuLoadList.Text = "設計荷重(&L)";
            this.mnuLoadList.Visible = false;
            // 
            // mnu3D
            // 
            this.mnu3D.AutoToolTip = true;
            this.mnu3D.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mnu3D.Name = "mnu3D";
            this.mnu3D.Size = new System.Drawing.Size(136, 22);
            this.mnu3D.Text = "3D(&D)";
            this.mnu3D.ToolTipText = "3D表示を行います。";
            // 
            // mnuMeasure
            // 
            this.mnuMeasure.AutoToolTip = true;
            this.mnuMeasure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDistanceFromLtoL,
            this.mnuDistanceFromPtoP,
            this.mnuAngle,
            this.mnuArea});
            this.mnuMeasure.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuMeasure.Name = "mnuMeasure";
            this.mnuMeasure.Size = new System.Drawing.Size(136, 22);
            this.mnuMeasure.Text = "計測(&M)";
            this.mnuMeasure.ToolTipText = "距離・角度・面積を計測します。";
            // 
            // mnuDistanceFromLtoL
            // 
            this.mnuDistanceFromLtoL.AutoToolTip = true;
            this.mnuDistanceFromLtoL.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuDistanceFromLtoL.Name = "mnuDistanceFromLtoL";
            this.mnuDistanceFromLtoL.Size = new System.Drawing.Size(148, 22);
            this.mnuDistanceFromLtoL.Text = "2線間距離(&L)";
            this.mnuDistanceFromLtoL.ToolTipText = "指定した2線間の距離を計測します。";
            // 
            // mnuDistanceFromPtoP
            // 
            this.mnuDistanceFromPtoP.AutoToolTip = true;
            this.mnuDistanceFromPtoP.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuDistanceFromPtoP.Name = "mnuDistanceFromPtoP";
            this.mnuDistanceFromPtoP.Size = new System.Drawing.Size(148, 22);
            this.mnuDistanceFromPtoP.Text = "2点間距離(&P)";
            this.mnuDistanceFromPtoP.ToolTipText = "指定した2点間の距離を計測します。";
            // 
            // mnuAngle
            // 
            this.mnuAngle.AutoToolTip = true;
            this.mnuAngle.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuAngle.Name = "mnuAngle";
            this.mnuAngle.Size = new System.Drawing.Size(148, 22);
            this.mnuAngle.Text = "2線間角度(&A)";
            this.mnuAngle.ToolTipText = "指定した2線間の角度を計測します。";
            // 
            // mnuArea
            // 
            this.mnuArea.AutoToolTip = true;
            this.mnuArea.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuArea.Name = "mnuArea";
            this.mnuArea.Size = new System.Drawing.Size(148, 22);
            this.mnuArea.Text = "多角形面積(&S)";
            this.mnuArea.ToolTipText = "指定した多角形の面積を計測します。";
            // 
            // mnuZoom
            // 
            this.mnuZoom.AutoToolTip = true;
            this.mnuZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAreaZoom,
            this.mnuDisplayAll});
            this.mnuZoom.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuZoom.Name = "mnuZoom";
            this.mnuZoom.Size = new System.Drawing.Size(136, 22);
            this.mnuZoom.Text = "ｽﾞｰﾑ(&Z)";
            this.mnuZoom.ToolTipText = "画面表示を拡大・縮小します。";
            // 
            // mnuAreaZoom
            // 
            this.mnuAreaZoom.AutoToolTip = true;
            this.mnuAreaZoom.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuAreaZoom.Name = "mnuAreaZoom";
            this.mnuAreaZoom.Size = new System.Drawing.Size(131, 22);
            this.mnuAreaZoom.Text = "ｴﾘｱｽﾞｰﾑ(&R)";
            this.mnuAreaZoom.ToolTipText = "指定した矩形ｴﾘｱを拡大表示します。";
            // 
            // mnuDisplayAll
            // 
            this.mnuDisplayAll.AutoToolTip = true;
            this.mnuDisplayAll.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuDisplayAll.Name = "mnuDisplayAll";
            this.mnuDisplayAll.Size = new System.Drawing.Size(131, 22);
            this.mnuDisplayAll.Text = "全画面(&A)";
            this.mnuDisplayAll.ToolTipText = "全画面表示に戻します。";
            // 
            // mnuHelp
            // 
            this.mnuHelp.AutoToolTip = true;
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuManual,
            this.mnuDocument,
            this.mnuTutorialVideo,
            this.mnuVersion});
            this.mnuHelp.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(60, 20);
            this.mnuHelp.Text = "ﾍﾙﾌﾟ(&H)";
            this.mnuHelp.ToolTipText = "操作ﾏﾆｭｱﾙ・ﾊﾞｰｼﾞｮﾝ情報の表示を行います。";
            // 
            // mnuManual
            // 
            this.mnuManual.AutoToolTip = true;
            this.mnuManual.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuManual.Name = "mnuManual";
            this.mnuManual.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuManual.Size = new System.Drawing.Size(166, 22);
            this.mnuManual.Text = "操作ﾏﾆｭｱﾙ(&M)";
            this.mnuManual.ToolTipText = "PDF形式の操作ﾏﾆｭｱﾙを表示します。";
            // 
            // mnuDocument
            // 
            this.mnuDocument.AutoToolTip = true;
            this.mnuDocument.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuDocument.Name = "mnuDocument";
            this.mnuDocument.Size = new System.Drawing.Size(166, 22);
            this.mnuDocument.Text = "技術資料(&D)";
            this.mnuDocument.ToolTipText = "技術資料(Technical Document)";
            // 
            // mnuTutorialVideo
            // 
            this.mnuTutorialVideo.AutoToolTip = true;
            this.mnuTutorialVideo.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuTutorialVideo.Name = "mnuTutorialVideo";
            this.mnuTutorialVideo.Size = new System.Drawing.Size(166, 22);
            this.mnuTutorialVideo.Text = "ﾁｭｰﾄﾘｱﾙﾋﾞﾃﾞｵ(&T)";
            this.mnuTutorialVideo.ToolTipText = "操作ﾋﾞﾃﾞｵを表示します(Youtube)。";
            // 
            // mnuVersion
            // 
            this.mnuVersion.AutoToolTip = true;
            this.mnuVersion.ForeColor = System.Drawing.Color.Chocolate;
            this.mnuVersion.Name = "mnuVersion";
            this.mnuVersion.Size = new System.Drawing.Size(166, 22);
            this.mnuVersion.Text = "ﾊﾞｰｼﾞｮﾝ情報(&V)";
            this.mnuVersion.ToolTipText = "ﾊﾞｰｼﾞｮﾝ情報を表示します。";
            // 
            // sts
            // 
            this.sts.BackColor = System.Drawing.Color.OldLace;
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slExplain,
            this.slCoordinate,
            this.slNote});
            this.sts.Location = new System.Drawing.Point(0, 688);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(944, 23);
            this.sts.TabIndex = 13;
            // 
            // slExplain
            // 
            this.slExplain.AutoSize = false;
            this.slExplain.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slExplain.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.slExplain.ForeColor = System.Drawing.Color.Chocolate;
            this.slExplain.Name = "slExplain";
            this.slExplain.Size = new System.Drawing.Size(529, 18);
            this.slExplain.Spring = true;
            this.slExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slCoordinate
            // 
            this.slCoordinate.AutoSize = false;
            this.slCoordinate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slCoordinate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.slCoordinate.ForeColor = System.Drawing.Color.Chocolate;
            this.slCoordinate.Name = "slCoordinate";
            this.slCoordinate.Size = new System.Drawing.Size(200, 18);
            this.slCoordinate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slNote
            // 
            this.slNote.AutoSize = false;
            this.slNote.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.slNote.ForeColor = System.Drawing.Color.Chocolate;
            this.slNote.Name = "slNote";
            this.slNote.Size = new System.Drawing.Size(200, 18);
            this.slNote.Text = "両ﾎﾞﾀﾝﾄﾞﾗｯｸﾞ…ｽﾞｰﾑ  Home…全画面";
            this.slNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ts1
            // 
            this.ts1.BackColor = System.Drawing.Color.OldLace;
            this.ts1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtNew,
            this.tbtOpen,
            this.tbtSave,
            this.tbtOverWrite,
            this.tbtPrint,
            this.tbtInfo,
            this.tbtLoad,
            this.tsp0,
            this.tdbSelectArea,
            this.tdbSelectMulti,
            this.tbtStretch});
            this.ts1.Location = new System.Drawing.Point(0, 24);
            this.ts1.Name = "ts1";
            this.ts1.Size = new System.Drawing.Size(944, 25);
            this.ts1.TabIndex = 14;
            // 
            // tbtNew
            // 
            this.tbtNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtNew.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtNew.Image = ((System.Drawing.Image)(resources.GetObject("tbtNew.Image")));
            this.tbtNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtNew.Name = "tbtNew";
            this.tbtNew.Size = new System.Drawing.Size(52, 22);
            this.tbtNew.Text = "新規(&N)";
            this.tbtNew.ToolTipText = "新規ﾌﾟﾗﾝを作成します。";
            // 
            // tbtOpen
            // 
            this.tbtOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtOpen.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtOpen.Image = ((System.Drawing.Image)(resources.GetObject("tbtOpen.Image")));
            this.tbtOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtOpen.Name = "tbtOpen";
            this.tbtOpen.Size = new System.Drawing.Size(47, 22);
            this.tbtOpen.Text = "開く(&O)";
            this.tbtOpen.ToolTipText = "ﾌﾟﾗﾝを開きます。";
            // 
            // tbtSave
            // 
            this.tbtSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtSave.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtSave.Image = ((System.Drawing.Image)(resources.GetObject("tbtSave.Image")));
            this.tbtSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtSave.Name = "tbtSave";
            this.tbtSave.Size = new System.Drawing.Size(51, 22);
            this.tbtSave.Text = "保存(&A)";
            this.tbtSave.ToolTipText = "ﾌﾟﾗﾝに名前を付けて保存します。";
            // 
            // tbtOverWrite
            // 
            this.tbtOverWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtOverWrite.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtOverWrite.Image = ((System.Drawing.Image)(resources.GetObject("tbtOverWrite.Image")));
            this.tbtOverWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtOverWrite.Name = "tbtOverWrite";
            this.tbtOverWrite.Size = new System.Drawing.Size(49, 22);
            this.tbtOverWrite.Text = "上書(&S)";
            this.tbtOverWrite.ToolTipText = "ﾌﾟﾗﾝを上書き保存します。";
            // 
            // tbtPrint
            // 
            this.tbtPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtPrint.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtPrint.Image = ((System.Drawing.Image)(resources.GetObject("tbtPrint.Image")));
            this.tbtPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtPrint.Name = "tbtPrint";
            this.tbtPrint.Size = new System.Drawing.Size(50, 22);
            this.tbtPrint.Text = "印刷(&P)";
            this.tbtPrint.ToolTipText = "表示されているﾌﾟﾗﾝを印刷します。";
            // 
            // tbtInfo
            // 
            this.tbtInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtInfo.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtInfo.Image = ((System.Drawing.Image)(resources.GetObject("tbtInfo.Image")));
            this.tbtInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtInfo.Name = "tbtInfo";
            this.tbtInfo.Size = new System.Drawing.Size(47, 22);
            this.tbtInfo.Text = "物件(&J)";
            this.tbtInfo.ToolTipText = "物件情報を入力します。";
            // 
            // tbtLoad
            // 
            this.tbtLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtLoad.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtLoad.Image = ((System.Drawing.Image)(resources.GetObject("tbtLoad.Image")));
            this.tbtLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtLoad.Name = "tbtLoad";
            this.tbtLoad.Size = new System.Drawing.Size(49, 22);
            this.tbtLoad.Text = "荷重(&L)";
            this.tbtLoad.ToolTipText = "荷重設定を行います。";
            // 
            // tsp0
            // 
            this.tsp0.Name = "tsp0";
            this.tsp0.Size = new System.Drawing.Size(6, 25);
            // 
            // tdbSelectArea
            // 
            this.tdbSelectArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tdbSelectArea.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmnAreaMove,
            this.tmnAreaCopy,
            this.tmnAreaDelete});
            this.tdbSelectArea.ForeColor = System.Drawing.Color.Chocolate;
            this.tdbSelectArea.Image = ((System.Drawing.Image)(resources.GetObject("tdbSelectArea.Image")));
            this.tdbSelectArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tdbSelectArea.Name = "tdbSelectArea";
            this.tdbSelectArea.Size = new System.Drawing.Size(62, 22);
            this.tdbSelectArea.Text = "ｴﾘｱ選択";
            this.tdbSelectArea.ToolTipText = "ｴﾘｱ選択による移動・複写・削除を行います。";
            // 
            // tmnAreaMove
            // 
            this.tmnAreaMove.AutoToolTip = true;
            this.tmnAreaMove.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnAreaMove.Name = "tmnAreaMove";
            this.tmnAreaMove.Size = new System.Drawing.Size(98, 22);
            this.tmnAreaMove.Text = "移動";
            this.tmnAreaMove.ToolTipText = "ｴﾘｱ選択による移動を行います。";
            // 
            // tmnAreaCopy
            // 
            this.tmnAreaCopy.AutoToolTip = true;
            this.tmnAreaCopy.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnAreaCopy.Name = "tmnAreaCopy";
            this.tmnAreaCopy.Size = new System.Drawing.Size(98, 22);
            this.tmnAreaCopy.Text = "複写";
            this.tmnAreaCopy.ToolTipText = "ｴﾘｱ選択による複写を行います。";
            // 
            // tmnAreaDelete
            // 
            this.tmnAreaDelete.AutoToolTip = true;
            this.tmnAreaDelete.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnAreaDelete.Name = "tmnAreaDelete";
            this.tmnAreaDelete.Size = new System.Drawing.Size(98, 22);
            this.tmnAreaDelete.Text = "削除";
            this.tmnAreaDelete.ToolTipText = "ｴﾘｱ選択による削除を行います。";
            // 
            // tdbSelectMulti
            // 
            this.tdbSelectMulti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tdbSelectMulti.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmnMultiMove,
            this.tmnMultiCopy,
            this.tmnMultiDelete});
            this.tdbSelectMulti.ForeColor = System.Drawing.Color.Chocolate;
            this.tdbSelectMulti.Image = ((System.Drawing.Image)(resources.GetObject("tdbSelectMulti.Image")));
            this.tdbSelectMulti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tdbSelectMulti.Name = "tdbSelectMulti";
            this.tdbSelectMulti.Size = new System.Drawing.Size(68, 22);
            this.tdbSelectMulti.Text = "複数選択";
            this.tdbSelectMulti.ToolTipText = "複数選択による移動・複写・削除を行います。";
            // 
            // tmnMultiMove
            // 
            this.tmnMultiMove.AutoToolTip = true;
            this.tmnMultiMove.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnMultiMove.Name = "tmnMultiMove";
            this.tmnMultiMove.Size = new System.Drawing.Size(98, 22);
            this.tmnMultiMove.Text = "移動";
            this.tmnMultiMove.ToolTipText = "複数選択による移動を行います。";
            // 
            // tmnMultiCopy
            // 
            this.tmnMultiCopy.AutoToolTip = true;
            this.tmnMultiCopy.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnMultiCopy.Name = "tmnMultiCopy";
            this.tmnMultiCopy.Size = new System.Drawing.Size(98, 22);
            this.tmnMultiCopy.Text = "複写";
            this.tmnMultiCopy.ToolTipText = "複数選択による複写を行います。";
            // 
            // tmnMultiDelete
            // 
            this.tmnMultiDelete.AutoToolTip = true;
            this.tmnMultiDelete.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnMultiDelete.Name = "tmnMultiDelete";
            this.tmnMultiDelete.Size = new System.Drawing.Size(98, 22);
            this.tmnMultiDelete.Text = "削除";
            this.tmnMultiDelete.ToolTipText = "複数選択による削除を行います。";
            // 
            // tbtStretch
            // 
            this.tbtStretch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtStretch.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtStretch.Image = ((System.Drawing.Image)(resources.GetObject("tbtStretch.Image")));
            this.tbtStretch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtStretch.Name = "tbtStretch";
            this.tbtStretch.Size = new System.Drawing.Size(41, 22);
            this.tbtStretch.Text = "ｽﾄﾚｯﾁ";
            // 
            // ts2
            // 
            this.ts2.BackColor = System.Drawing.Color.OldLace;
            this.ts2.Dock = System.Windows.Forms.DockStyle.None;
            this.ts2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tdbCalc,
            this.tbtDrawing,
            this.tbtList,
            this.tbtEstimate,
            this.tsp1,
            this.tbt3D,
            this.tdbMeasure,
            this.tdbZoom,
            this.tsp2,
            this.tbtUndo,
            this.tbtRedo,
            this.tslRemain});
            this.ts2.Location = new System.Drawing.Point(535, 24);
            this.ts2.Name = "ts2";
            this.ts2.Size = new System.Drawing.Size(333, 25);
            this.ts2.TabIndex = 15;
            // 
            // tdbCalc
            // 
            this.tdbCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tdbCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmnCalcFooting,
            this.tmnOutputResult,
            this.toolStripSeparator1,
            this.tmnDesignLoad,
            this.tmnStress});
            this.tdbCalc.ForeColor = System.Drawing.Color.Chocolate;
            this.tdbCalc.Image = ((System.Drawing.Image)(resources.GetObject("tdbCalc.Image")));
            this.tdbCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tdbCalc.Name = "tdbCalc";
            this.tdbCalc.Size = new System.Drawing.Size(44, 22);
            this.tdbCalc.Text = "計算";
            this.tdbCalc.ToolTipText = "複数選択による移動・複写・削除を行います。";
            // 
            // tmnCalcFooting
            // 
            this.tmnCalcFooting.AutoToolTip = true;
            this.tmnCalcFooting.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnCalcFooting.Name = "tmnCalcFooting";
            this.tmnCalcFooting.Size = new System.Drawing.Size(192, 22);
            this.tmnCalcFooting.Text = "基礎・ｽﾗﾌﾞ自動算定(&A)";
            this.tmnCalcFooting.ToolTipText = "べた基礎の断面算定を行います。";
            // 
            // tmnOutputResult
            // 
            this.tmnOutputResult.AutoToolTip = true;
            this.tmnOutputResult.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnOutputResult.Name = "tmnOutputResult";
            this.tmnOutputResult.Size = new System.Drawing.Size(192, 22);
            this.tmnOutputResult.Text = "計算書作成(&C)";
            this.tmnOutputResult.ToolTipText = "確定断面に対する構造計算書を出力します。";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            // 
            // tmnDesignLoad
            // 
            this.tmnDesignLoad.AutoToolTip = true;
            this.tmnDesignLoad.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnDesignLoad.Name = "tmnDesignLoad";
            this.tmnDesignLoad.Size = new System.Drawing.Size(192, 22);
            this.tmnDesignLoad.Text = "基礎梁の設計荷重(&W)";
            this.tmnDesignLoad.ToolTipText = "基礎梁の設計荷重を表示します。";
            // 
            // tmnStress
            // 
            this.tmnStress.AutoToolTip = true;
            this.tmnStress.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnStress.Name = "tmnStress";
            this.tmnStress.Size = new System.Drawing.Size(192, 22);
            this.tmnStress.Text = "応力図(&S)";
            this.tmnStress.ToolTipText = "応力図を表示します。";
            // 
            // tbtDrawing
            // 
            this.tbtDrawing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtDrawing.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtDrawing.Image = ((System.Drawing.Image)(resources.GetObject("tbtDrawing.Image")));
            this.tbtDrawing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtDrawing.Name = "tbtDrawing";
            this.tbtDrawing.Size = new System.Drawing.Size(35, 22);
            this.tbtDrawing.Text = "出図";
            this.tbtDrawing.ToolTipText = "基礎伏図，断面リスト等をDXF形式で出図します。";
            // 
            // tbtList
            // 
            this.tbtList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtList.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtList.Image = ((System.Drawing.Image)(resources.GetObject("tbtList.Image")));
            this.tbtList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtList.Name = "tbtList";
            this.tbtList.Size = new System.Drawing.Size(29, 22);
            this.tbtList.Text = "ﾘｽﾄ";
            this.tbtList.ToolTipText = "基礎ﾘｽﾄを表示します。";
            // 
            // tbtEstimate
            // 
            this.tbtEstimate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtEstimate.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtEstimate.Image = ((System.Drawing.Image)(resources.GetObject("tbtEstimate.Image")));
            this.tbtEstimate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtEstimate.Name = "tbtEstimate";
            this.tbtEstimate.Size = new System.Drawing.Size(35, 22);
            this.tbtEstimate.Text = "積算";
            this.tbtEstimate.ToolTipText = "積算を実行します。";
            // 
            // tsp1
            // 
            this.tsp1.Name = "tsp1";
            this.tsp1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbt3D
            // 
            this.tbt3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbt3D.ForeColor = System.Drawing.Color.Chocolate;
            this.tbt3D.Image = ((System.Drawing.Image)(resources.GetObject("tbt3D.Image")));
            this.tbt3D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbt3D.Name = "tbt3D";
            this.tbt3D.Size = new System.Drawing.Size(25, 22);
            this.tbt3D.Text = "3D";
            this.tbt3D.ToolTipText = "3D表示を行います。";
            this.tbt3D.Visible = false;
            // 
            // tdbMeasure
            // 
            this.tdbMeasure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tdbMeasure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmnDistanceFromLtoL,
            this.tmnDistanceFromPtoP,
            this.tmnAngle,
            this.tmnArea});
            this.tdbMeasure.ForeColor = System.Drawing.Color.Chocolate;
            this.tdbMeasure.Image = ((System.Drawing.Image)(resources.GetObject("tdbMeasure.Image")));
            this.tdbMeasure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tdbMeasure.Name = "tdbMeasure";
            this.tdbMeasure.Size = new System.Drawing.Size(44, 22);
            this.tdbMeasure.Text = "計測";
            this.tdbMeasure.ToolTipText = "距離・角度・面積を計測します。";
            // 
            // tmnDistanceFromLtoL
            // 
            this.tmnDistanceFromLtoL.AutoToolTip = true;
            this.tmnDistanceFromLtoL.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnDistanceFromLtoL.Name = "tmnDistanceFromLtoL";
            this.tmnDistanceFromLtoL.Size = new System.Drawing.Size(148, 22);
            this.tmnDistanceFromLtoL.Text = "2線間距離(&L)";
            this.tmnDistanceFromLtoL.ToolTipText = "指定した2線間の距離を計測します。";
            // 
            // tmnDistanceFromPtoP
            // 
            this.tmnDistanceFromPtoP.AutoToolTip = true;
            this.tmnDistanceFromPtoP.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnDistanceFromPtoP.Name = "tmnDistanceFromPtoP";
            this.tmnDistanceFromPtoP.Size = new System.Drawing.Size(148, 22);
            this.tmnDistanceFromPtoP.Text = "2点間距離(&P)";
            this.tmnDistanceFromPtoP.ToolTipText = "指定した2点間の距離を計測します。";
            // 
            // tmnAngle
            // 
            this.tmnAngle.AutoToolTip = true;
            this.tmnAngle.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnAngle.Name = "tmnAngle";
            this.tmnAngle.Size = new System.Drawing.Size(148, 22);
            this.tmnAngle.Text = "2線間角度(&A)";
            this.tmnAngle.ToolTipText = "指定した2線間の角度を計測します。";
            // 
            // tmnArea
            // 
            this.tmnArea.AutoToolTip = true;
            this.tmnArea.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnArea.Name = "tmnArea";
            this.tmnArea.Size = new System.Drawing.Size(148, 22);
            this.tmnArea.Text = "多角形面積(&S)";
            this.tmnArea.ToolTipText = "指定した多角形の面積を計測します。";
            // 
            // tdbZoom
            // 
            this.tdbZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tdbZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmnAreaZoom,
            this.tmnDisplayAll});
            this.tdbZoom.ForeColor = System.Drawing.Color.Chocolate;
            this.tdbZoom.Image = ((System.Drawing.Image)(resources.GetObject("tdbZoom.Image")));
            this.tdbZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tdbZoom.Name = "tdbZoom";
            this.tdbZoom.Size = new System.Drawing.Size(44, 22);
            this.tdbZoom.Text = "ｽﾞｰﾑ";
            this.tdbZoom.ToolTipText = "画面表示を拡大・縮小します。";
            // 
            // tmnAreaZoom
            // 
            this.tmnAreaZoom.AutoToolTip = true;
            this.tmnAreaZoom.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnAreaZoom.Name = "tmnAreaZoom";
            this.tmnAreaZoom.Size = new System.Drawing.Size(131, 22);
            this.tmnAreaZoom.Text = "ｴﾘｱｽﾞｰﾑ(&R)";
            this.tmnAreaZoom.ToolTipText = "指定した矩形ｴﾘｱを拡大表示します。";
            // 
            // tmnDisplayAll
            // 
            this.tmnDisplayAll.AutoToolTip = true;
            this.tmnDisplayAll.ForeColor = System.Drawing.Color.Chocolate;
            this.tmnDisplayAll.Name = "tmnDisplayAll";
            this.tmnDisplayAll.Size = new System.Drawing.Size(131, 22);
            this.tmnDisplayAll.Text = "全画面(&A)";
            this.tmnDisplayAll.ToolTipText = "全画面表示に戻します。";
            // 
            // tsp2
            // 
            this.tsp2.Name = "tsp2";
            this.tsp2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtUndo
            // 
            this.tbtUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtUndo.Enabled = false;
            this.tbtUndo.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtUndo.Image = ((System.Drawing.Image)(resources.GetObject("tbtUndo.Image")));
            this.tbtUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtUndo.Name = "tbtUndo";
            this.tbtUndo.Size = new System.Drawing.Size(40, 22);
            this.tbtUndo.Text = "Undo";
            this.tbtUndo.ToolTipText = "操作を元に戻します。";
            // 
            // tbtRedo
            // 
            this.tbtRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtRedo.Enabled = false;
            this.tbtRedo.ForeColor = System.Drawing.Color.Chocolate;
            this.tbtRedo.Image = ((System.Drawing.Image)(resources.GetObject("tbtRedo.Image")));
            this.tbtRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtRedo.Name = "tbtRedo";
            this.tbtRedo.Size = new System.Drawing.Size(38, 22);
            this.tbtRedo.Text = "Redo";
            this.tbtRedo.ToolTipText = "元に戻した操作(Undo)をｷｬﾝｾﾙします。";
            // 
            // tslRemain
            // 
            this.tslRemain.ForeColor = System.Drawing.Color.Red;
            this.tslRemain.Name = "tslRemain";
            this.tslRemain.Size = new System.Drawing.Size(27, 22);
            this.tslRemain.Text = "残り";
            this.tslRemain.Visible = false;
            // 
            // chkLocation
            // 
            this.chkLocation.AutoSize = true;
            this.chkLocation.Enabled = false;
            this.chkLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLocation.Location = new System.Drawing.Point(10, 125);
            this.chkLocation.Name = "chkLocation";
            this.chkLocation.Size = new System.Drawing.Size(12, 11);
            this.chkLocation.TabIndex = 40;
            this.tip.SetToolTip(this.chkLocation, "2階部の表示状態を切り替えます。");
            this.chkLocation.UseVisualStyleBackColor = true;
            // 
            // rdoLocation
            // 
            this.rdoLocation.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoLocation.BackColor = System.Drawing.Color.OldLace;
            this.rdoLocation.Enabled = false;
            this.rdoLocation.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoLocation.Location = new System.Drawing.Point(25, 120);
            this.rdoLocation.Name = "rdoLocation";
            this.rdoLocation.Size = new System.Drawing.Size(85, 22);
            this.rdoLocation.TabIndex = 39;
            this.rdoLocation.Text = "2階部指定";
            this.rdoLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoLocation, "2階部ﾚｲﾔを選択します。");
            this.rdoLocation.UseVisualStyleBackColor = false;
            // 
            // chkCode
            // 
            this.chkCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCode.Location = new System.Drawing.Point(10, 325);
            this.chkCode.Name = "chkCode";
            this.chkCode.Size = new System.Drawing.Size(100, 20);
            this.chkCode.TabIndex = 38;
            this.chkCode.Text = " 符号等";
            this.tip.SetToolTip(this.chkCode, "符号・軸力等の表示状態を切り替えます。");
            this.chkCode.UseVisualStyleBackColor = true;
            // 
            // chkAnchorBolt
            // 
            this.chkAnchorBolt.AutoSize = true;
            this.chkAnchorBolt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAnchorBolt.Location = new System.Drawing.Point(10, 250);
            this.chkAnchorBolt.Name = "chkAnchorBolt";
            this.chkAnchorBolt.Size = new System.Drawing.Size(12, 11);
            this.chkAnchorBolt.TabIndex = 37;
            this.tip.SetToolTip(this.chkAnchorBolt, "ｱﾝｶｰﾎﾞﾙﾄの表示状態を切り替えます。");
            this.chkAnchorBolt.UseVisualStyleBackColor = true;
            // 
            // rdoAnchorBolt
            // 
            this.rdoAnchorBolt.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoAnchorBolt.BackColor = System.Drawing.Color.OldLace;
            this.rdoAnchorBolt.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoAnchorBolt.Location = new System.Drawing.Point(25, 245);
            this.rdoAnchorBolt.Name = "rdoAnchorBolt";
            this.rdoAnchorBolt.Size = new System.Drawing.Size(85, 22);
            this.rdoAnchorBolt.TabIndex = 36;
            this.rdoAnchorBolt.Text = "A.Bolt";
            this.rdoAnchorBolt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoAnchorBolt, "ｱﾝｶｰﾎﾞﾙﾄﾚｲﾔを選択します。");
            this.rdoAnchorBolt.UseVisualStyleBackColor = false;
            // 
            // chkGrid
            // 
            this.chkGrid.AutoSize = true;
            this.chkGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkGrid.Location = new System.Drawing.Point(10, 25);
            this.chkGrid.Name = "chkGrid";
            this.chkGrid.Size = new System.Drawing.Size(12, 11);
            this.chkGrid.TabIndex = 35;
            this.tip.SetToolTip(this.chkGrid, "ｸﾞﾘｯﾄﾞの表示状態を切り替えます。");
            this.chkGrid.UseVisualStyleBackColor = true;
            // 
            // rdoGrid
            // 
            this.rdoGrid.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoGrid.BackColor = System.Drawing.Color.OldLace;
            this.rdoGrid.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoGrid.Location = new System.Drawing.Point(25, 20);
            this.rdoGrid.Name = "rdoGrid";
            this.rdoGrid.Size = new System.Drawing.Size(85, 22);
            this.rdoGrid.TabIndex = 34;
            this.rdoGrid.Text = "ｸﾞﾘｯﾄﾞ";
            this.rdoGrid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoGrid, "ｸﾞﾘｯﾄﾞﾚｲﾔを選択します。");
            this.rdoGrid.UseVisualStyleBackColor = false;
            // 
            // chkOutline
            // 
            this.chkOutline.AutoSize = true;
            this.chkOutline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkOutline.Location = new System.Drawing.Point(10, 100);
            this.chkOutline.Name = "chkOutline";
            this.chkOutline.Size = new System.Drawing.Size(12, 11);
            this.chkOutline.TabIndex = 32;
            this.tip.SetToolTip(this.chkOutline, "外形線の表示状態を切り替えます。");
            this.chkOutline.UseVisualStyleBackColor = true;
            // 
            // rdoOutline
            // 
            this.rdoOutline.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoOutline.BackColor = System.Drawing.Color.OldLace;
            this.rdoOutline.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoOutline.Location = new System.Drawing.Point(25, 95);
            this.rdoOutline.Name = "rdoOutline";
            this.rdoOutline.Size = new System.Drawing.Size(85, 22);
            this.rdoOutline.TabIndex = 31;
            this.rdoOutline.Text = "外形線";
            this.rdoOutline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoOutline, "外形線ﾚｲﾔを選択します。");
            this.rdoOutline.UseVisualStyleBackColor = false;
            // 
            // chkPointFooting
            // 
            this.chkPointFooting.AutoSize = true;
            this.chkPointFooting.Checked = true;
            this.chkPointFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPointFooting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkPointFooting.Location = new System.Drawing.Point(10, 175);
            this.chkPointFooting.Name = "chkPointFooting";
            this.chkPointFooting.Size = new System.Drawing.Size(12, 11);
            this.chkPointFooting.TabIndex = 30;
            this.tip.SetToolTip(this.chkPointFooting, "独立基礎の表示状態を切り替えます。");
            this.chkPointFooting.UseVisualStyleBackColor = true;
            // 
            // rdoPointFooting
            // 
            this.rdoPointFooting.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoPointFooting.BackColor = System.Drawing.Color.OldLace;
            this.rdoPointFooting.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoPointFooting.Location = new System.Drawing.Point(25, 170);
            this.rdoPointFooting.Name = "rdoPointFooting";
            this.rdoPointFooting.Size = new System.Drawing.Size(85, 22);
            this.rdoPointFooting.TabIndex = 29;
            this.rdoPointFooting.Text = "独立基礎";
            this.rdoPointFooting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoPointFooting, "独立基礎ﾚｲﾔを選択します。");
            this.rdoPointFooting.UseVisualStyleBackColor = false;
            // 
            // chkVentHole
            // 
            this.chkVentHole.AutoSize = true;
            this.chkVentHole.Checked = true;
            this.chkVentHole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVentHole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkVentHole.Location = new System.Drawing.Point(10, 225);
            this.chkVentHole.Name = "chkVentHole";
            this.chkVentHole.Size = new System.Drawing.Size(12, 11);
            this.chkVentHole.TabIndex = 28;
            this.tip.SetToolTip(this.chkVentHole, "人通口の表示状態を切り替えます。");
            this.chkVentHole.UseVisualStyleBackColor = true;
            // 
            // rdoVentHole
            // 
            this.rdoVentHole.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoVentHole.BackColor = System.Drawing.Color.OldLace;
            this.rdoVentHole.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoVentHole.Location = new System.Drawing.Point(25, 220);
            this.rdoVentHole.Name = "rdoVentHole";
            this.rdoVentHole.Size = new System.Drawing.Size(85, 22);
            this.rdoVentHole.TabIndex = 27;
            this.rdoVentHole.Text = "人通口";
            this.rdoVentHole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoVentHole, "人通口ﾚｲﾔを選択します。");
            this.rdoVentHole.UseVisualStyleBackColor = false;
            // 
            // chkBody
            // 
            this.chkBody.AutoSize = true;
            this.chkBody.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBody.Location = new System.Drawing.Point(10, 275);
            this.chkBody.Name = "chkBody";
            this.chkBody.Size = new System.Drawing.Size(12, 11);
            this.chkBody.TabIndex = 26;
            this.tip.SetToolTip(this.chkBody, "1階柱・壁の表示状態を切り替えます。");
            this.chkBody.UseVisualStyleBackColor = true;
            // 
            // rdoBody
            // 
            this.rdoBody.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBody.BackColor = System.Drawing.Color.OldLace;
            this.rdoBody.Enabled = false;
            this.rdoBody.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoBody.Location = new System.Drawing.Point(25, 270);
            this.rdoBody.Name = "rdoBody";
            this.rdoBody.Size = new System.Drawing.Size(85, 22);
            this.rdoBody.TabIndex = 25;
            this.rdoBody.Text = "1階躯体";
            this.rdoBody.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoBody, "1階躯体ﾚｲﾔを選択します。");
            this.rdoBody.UseVisualStyleBackColor = false;
            // 
            // chkLineFooting
            // 
            this.chkLineFooting.AutoSize = true;
            this.chkLineFooting.Checked = true;
            this.chkLineFooting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLineFooting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLineFooting.Location = new System.Drawing.Point(10, 150);
            this.chkLineFooting.Name = "chkLineFooting";
            this.chkLineFooting.Size = new System.Drawing.Size(12, 11);
            this.chkLineFooting.TabIndex = 22;
            this.tip.SetToolTip(this.chkLineFooting, "連続基礎の表示状態を切り替えます。");
            this.chkLineFooting.UseVisualStyleBackColor = true;
            // 
            // rdoLineFooting
            // 
            this.rdoLineFooting.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoLineFooting.BackColor = System.Drawing.Color.OldLace;
            this.rdoLineFooting.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoLineFooting.Location = new System.Drawing.Point(25, 145);
            this.rdoLineFooting.Name = "rdoLineFooting";
            this.rdoLineFooting.Size = new System.Drawing.Size(85, 22);
            this.rdoLineFooting.TabIndex = 21;
            this.rdoLineFooting.Text = "連続基礎";
            this.rdoLineFooting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoLineFooting, "連続基礎ﾚｲﾔを選択します。");
            this.rdoLineFooting.UseVisualStyleBackColor = false;
            // 
            // lnkCheckOff
            // 
            this.lnkCheckOff.ForeColor = System.Drawing.Color.Chocolate;
            this.lnkCheckOff.LinkColor = System.Drawing.Color.Chocolate;
            this.lnkCheckOff.Location = new System.Drawing.Point(25, 370);
            this.lnkCheckOff.Name = "lnkCheckOff";
            this.lnkCheckOff.Size = new System.Drawing.Size(70, 15);
            this.lnkCheckOff.TabIndex = 20;
            this.lnkCheckOff.TabStop = true;
            this.lnkCheckOff.Text = "全てﾁｪｯｸｵﾌ";
            this.tip.SetToolTip(this.lnkCheckOff, "全ｵﾌﾞｼﾞｪｸﾄを非表示状態にします。");
            // 
            // lnkCheckOn
            // 
            this.lnkCheckOn.ForeColor = System.Drawing.Color.Chocolate;
            this.lnkCheckOn.LinkColor = System.Drawing.Color.Chocolate;
            this.lnkCheckOn.Location = new System.Drawing.Point(25, 350);
            this.lnkCheckOn.Name = "lnkCheckOn";
            this.lnkCheckOn.Size = new System.Drawing.Size(60, 15);
            this.lnkCheckOn.TabIndex = 19;
            this.lnkCheckOn.TabStop = true;
            this.lnkCheckOn.Text = "全てﾁｪｯｸ";
            this.tip.SetToolTip(this.lnkCheckOn, "全ｵﾌﾞｼﾞｪｸﾄを表示状態にします。");
            // 
            // chkText
            // 
            this.chkText.AutoSize = true;
            this.chkText.Checked = true;
            this.chkText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkText.Location = new System.Drawing.Point(10, 300);
            this.chkText.Name = "chkText";
            this.chkText.Size = new System.Drawing.Size(12, 11);
            this.chkText.TabIndex = 15;
            this.tip.SetToolTip(this.chkText, "ﾃｷｽﾄの表示状態を切り替えます。");
            this.chkText.UseVisualStyleBackColor = true;
            // 
            // rdoText
            // 
            this.rdoText.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoText.BackColor = System.Drawing.Color.OldLace;
            this.rdoText.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoText.Location = new System.Drawing.Point(25, 295);
            this.rdoText.Name = "rdoText";
            this.rdoText.Size = new System.Drawing.Size(85, 22);
            this.rdoText.TabIndex = 14;
            this.rdoText.Text = "ﾃｷｽﾄ";
            this.rdoText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoText, "ﾃｷｽﾄﾚｲﾔを選択します。");
            this.rdoText.UseVisualStyleBackColor = false;
            // 
            // chkSlab
            // 
            this.chkSlab.AutoSize = true;
            this.chkSlab.Checked = true;
            this.chkSlab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSlab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSlab.Location = new System.Drawing.Point(10, 200);
            this.chkSlab.Name = "chkSlab";
            this.chkSlab.Size = new System.Drawing.Size(12, 11);
            this.chkSlab.TabIndex = 11;
            this.tip.SetToolTip(this.chkSlab, "ｽﾗﾌﾞの表示状態を切り替えます。");
            this.chkSlab.UseVisualStyleBackColor = true;
            // 
            // rdoSlab
            // 
            this.rdoSlab.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoSlab.BackColor = System.Drawing.Color.OldLace;
            this.rdoSlab.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoSlab.Location = new System.Drawing.Point(25, 195);
            this.rdoSlab.Name = "rdoSlab";
            this.rdoSlab.Size = new System.Drawing.Size(85, 22);
            this.rdoSlab.TabIndex = 10;
            this.rdoSlab.Text = "ｽﾗﾌﾞ";
            this.rdoSlab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoSlab, "ｽﾗﾌﾞﾚｲﾔを選択します。");
            this.rdoSlab.UseVisualStyleBackColor = false;
            // 
            // chkSubLine
            // 
            this.chkSubLine.AutoSize = true;
            this.chkSubLine.Checked = true;
            this.chkSubLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSubLine.Location = new System.Drawing.Point(10, 75);
            this.chkSubLine.Name = "chkSubLine";
            this.chkSubLine.Size = new System.Drawing.Size(12, 11);
            this.chkSubLine.TabIndex = 3;
            this.tip.SetToolTip(this.chkSubLine, "補助線の表示状態を切り替えます。");
            this.chkSubLine.UseVisualStyleBackColor = true;
            // 
            // rdoSubLine
            // 
            this.rdoSubLine.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoSubLine.BackColor = System.Drawing.Color.OldLace;
            this.rdoSubLine.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoSubLine.Location = new System.Drawing.Point(25, 70);
            this.rdoSubLine.Name = "rdoSubLine";
            this.rdoSubLine.Size = new System.Drawing.Size(85, 22);
            this.rdoSubLine.TabIndex = 2;
            this.rdoSubLine.Text = "補助線";
            this.rdoSubLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoSubLine, "補助線ﾚｲﾔを選択します。");
            this.rdoSubLine.UseVisualStyleBackColor = false;
            // 
            // chkBaseLine
            // 
            this.chkBaseLine.AutoSize = true;
            this.chkBaseLine.Checked = true;
            this.chkBaseLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBaseLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBaseLine.Location = new System.Drawing.Point(10, 50);
            this.chkBaseLine.Name = "chkBaseLine";
            this.chkBaseLine.Size = new System.Drawing.Size(12, 11);
            this.chkBaseLine.TabIndex = 1;
            this.tip.SetToolTip(this.chkBaseLine, "通り芯の表示状態を切り替えます。");
            this.chkBaseLine.UseVisualStyleBackColor = true;
            // 
            // rdoBaseLine
            // 
            this.rdoBaseLine.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBaseLine.BackColor = System.Drawing.Color.OldLace;
            this.rdoBaseLine.Checked = true;
            this.rdoBaseLine.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoBaseLine.ForeColor = System.Drawing.Color.Chocolate;
            this.rdoBaseLine.Location = new System.Drawing.Point(25, 45);
            this.rdoBaseLine.Name = "rdoBaseLine";
            this.rdoBaseLine.Size = new System.Drawing.Size(85, 22);
            this.rdoBaseLine.TabIndex = 1;
            this.rdoBaseLine.TabStop = true;
            this.rdoBaseLine.Text = "通り芯";
            this.rdoBaseLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tip.SetToolTip(this.rdoBaseLine, "通り芯ﾚｲﾔを選択します。。");
            this.rdoBaseLine.UseVisualStyleBackColor = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.OldLace;
            this.btnDelete.ForeColor = System.Drawing.Color.Chocolate;
            this.btnDelete.Location = new System.Drawing.Point(15, 120);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "削  除";
            this.tip.SetToolTip(this.btnDelete, "ｵﾌﾞｼﾞｪｸﾄを削除します。");
            this.btnDelete.UseVisualStyleBackColor = false;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.OldLace;
            this.btnCopy.ForeColor = System.Drawing.Color.Chocolate;
            this.btnCopy.Location = new System.Drawing.Point(15, 95);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(90, 23);
            this.btnCopy.TabIndex = 11;
            this.btnCopy.Text = "複  写";
            this.tip.SetToolTip(this.btnCopy, "ｵﾌﾞｼﾞｪｸﾄを複写します。");
            this.btnCopy.UseVisualStyleBackColor = false;
            // 
            // btnMove
            // 
            this.btnMove.BackColor = System.Drawing.Color.OldLace;
            this.btnMove.ForeColor = System.Drawing.Color.Chocolate;
            this.btnMove.Location = new System.Drawing.Point(15, 70);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(90, 23);
            this.btnMove.TabIndex = 10;
            this.btnMove.Text = "移  動";
            this.tip.SetToolTip(this.btnMove, "ｵﾌﾞｼﾞｪｸﾄを移動します。");
            this.btnMove.UseVisualStyleBackColor = false;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.OldLace;
            this.btnEdit.ForeColor = System.Drawing.Color.Chocolate;
            this.btnEdit.Location = new System.Drawing.Point(15, 45);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(90, 23);
            this.btnEdit.TabIndex = 9;
            this.btnEdit.Text = "編  集";
            this.tip.SetToolTip(this.btnEdit, "ｵﾌﾞｼﾞｪｸﾄを編集します。");
            this.btnEdit.UseVisualStyleBackColor = false;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.OldLace;
            this.btnAdd.ForeColor = System.Drawing.Color.Chocolate;
            this.btnAdd.Location = new System.Drawing.Point(15, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "追  加";
            this.tip.SetToolTip(this.btnAdd, "ｵﾌﾞｼﾞｪｸﾄを追加します。");
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // ctmSlab
            // 
            this.ctmSlab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmSlabArea,
            this.ctmSlabBlockRectangle,
            this.ctmSlabBlockPolygon});
            this.ctmSlab.Name = "ctmSlab";
            this.ctmSlab.Size = new System.Drawing.Size(173, 70);
            // 
            // ctmSlabArea
            // 
            this.ctmSlabArea.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmSlabArea.Name = "ctmSlabArea";
            this.ctmSlabArea.Size = new System.Drawing.Size(172, 22);
            this.ctmSlabArea.Text = "ｽﾗﾌﾞｴﾘｱ(多角形)";
            // 
            // ctmSlabBlockRectangle
            // 
            this.ctmSlabBlockRectangle.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmSlabBlockRectangle.Name = "ctmSlabBlockRectangle";
            this.ctmSlabBlockRectangle.Size = new System.Drawing.Size(172, 22);
            this.ctmSlabBlockRectangle.Text = "ｽﾗﾌﾞﾌﾞﾛｯｸ(矩形)";
            // 
            // ctmSlabBlockPolygon
            // 
            this.ctmSlabBlockPolygon.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmSlabBlockPolygon.Name = "ctmSlabBlockPolygon";
            this.ctmSlabBlockPolygon.Size = new System.Drawing.Size(172, 22);
            this.ctmSlabBlockPolygon.Text = "ｽﾗﾌﾞﾌﾞﾛｯｸ(多角形)";
            this.ctmSlabBlockPolygon.Visible = false;
            // 
            // ctmCopy
            // 
            this.ctmCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmPCopy,
            this.ctmNCopy});
            this.ctmCopy.Name = "ctmMove";
            this.ctmCopy.Size = new System.Drawing.Size(129, 48);
            // 
            // ctmPCopy
            // 
            this.ctmPCopy.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmPCopy.Name = "ctmPCopy";
            this.ctmPCopy.Size = new System.Drawing.Size(128, 22);
            this.ctmPCopy.Text = "ﾎﾟｲﾝﾄ指定";
            // 
            // ctmNCopy
            // 
            this.ctmNCopy.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmNCopy.Name = "ctmNCopy";
            this.ctmNCopy.Size = new System.Drawing.Size(128, 22);
            this.ctmNCopy.Text = "数値指定";
            // 
            // ctmMove
            // 
            this.ctmMove.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmPMove,
            this.ctmNMove});
            this.ctmMove.Name = "ctmMove";
            this.ctmMove.Size = new System.Drawing.Size(129, 48);
            // 
            // ctmPMove
            // 
            this.ctmPMove.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmPMove.Name = "ctmPMove";
            this.ctmPMove.Size = new System.Drawing.Size(128, 22);
            this.ctmPMove.Text = "ﾎﾟｲﾝﾄ指定";
            // 
            // ctmNMove
            // 
            this.ctmNMove.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmNMove.Name = "ctmNMove";
            this.ctmNMove.Size = new System.Drawing.Size(128, 22);
            this.ctmNMove.Text = "数値指定";
            // 
            // ctmLinear
            // 
            this.ctmLinear.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmStartAndEnd,
            this.ctmStartAndLength,
            this.ctmPolygon});
            this.ctmLinear.Name = "ctmWall";
            this.ctmLinear.Size = new System.Drawing.Size(131, 70);
            // 
            // ctmStartAndEnd
            // 
            this.ctmStartAndEnd.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmStartAndEnd.Name = "ctmStartAndEnd";
            this.ctmStartAndEnd.Size = new System.Drawing.Size(130, 22);
            this.ctmStartAndEnd.Text = "始点+終点";
            // 
            // ctmStartAndLength
            // 
            this.ctmStartAndLength.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmStartAndLength.Name = "ctmStartAndLength";
            this.ctmStartAndLength.Size = new System.Drawing.Size(130, 22);
            this.ctmStartAndLength.Text = "始点+長さ";
            // 
            // ctmPolygon
            // 
            this.ctmPolygon.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmPolygon.Name = "ctmPolygon";
            this.ctmPolygon.Size = new System.Drawing.Size(130, 22);
            this.ctmPolygon.Text = "多角形";
            this.ctmPolygon.Visible = false;
            // 
            // ctmBody
            // 
            this.ctmBody.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmColumn,
            this.ctmWall,
            this.ctmFloorLoad});
            this.ctmBody.Name = "ctmBody";
            this.ctmBody.Size = new System.Drawing.Size(124, 70);
            // 
            // ctmColumn
            // 
            this.ctmColumn.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmColumn.Name = "ctmColumn";
            this.ctmColumn.Size = new System.Drawing.Size(123, 22);
            this.ctmColumn.Text = "1階柱(&C)";
            // 
            // ctmWall
            // 
            this.ctmWall.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmWall.Name = "ctmWall";
            this.ctmWall.Size = new System.Drawing.Size(123, 22);
            this.ctmWall.Text = "1階壁(&W)";
            // 
            // ctmFloorLoad
            // 
            this.ctmFloorLoad.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmFloorLoad.Name = "ctmFloorLoad";
            this.ctmFloorLoad.Size = new System.Drawing.Size(123, 22);
            this.ctmFloorLoad.Text = "1階床(&F)";
            // 
            // ctmCode
            // 
            this.ctmCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmShowCode,
            this.ctmShowNL,
            this.ctmShowNS,
            this.ctmHideCode});
            this.ctmCode.Name = "ctmMove";
            this.ctmCode.Size = new System.Drawing.Size(140, 92);
            // 
            // ctmShowCode
            // 
            this.ctmShowCode.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmShowCode.Name = "ctmShowCode";
            this.ctmShowCode.Size = new System.Drawing.Size(139, 22);
            this.ctmShowCode.Text = "符号(&C)";
            // 
            // ctmShowNL
            // 
            this.ctmShowNL.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmShowNL.Name = "ctmShowNL";
            this.ctmShowNL.Size = new System.Drawing.Size(139, 22);
            this.ctmShowNL.Text = "長期軸力(N)";
            // 
            // ctmShowNS
            // 
            this.ctmShowNS.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmShowNS.Name = "ctmShowNS";
            this.ctmShowNS.Size = new System.Drawing.Size(139, 22);
            this.ctmShowNS.Text = "短期軸力(N)";
            // 
            // ctmHideCode
            // 
            this.ctmHideCode.ForeColor = System.Drawing.Color.Chocolate;
            this.ctmHideCode.Name = "ctmHideCode";
            this.ctmHideCode.Size = new System.Drawing.Size(139, 22);
            this.ctmHideCode.Text = "非表示(&X)";
            // 
            // tab
            // 
            this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab.Controls.Add(this.tab0);
            this.tab.Controls.Add(this.tab1);
            this.tab.Location = new System.Drawing.Point(135, 50);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.ShowToolTips = true;
            this.tab.Size = new System.Drawing.Size(805, 22);
            this.tab.TabIndex = 22;
            // 
            // tab0
            // 
            this.tab0.ForeColor = System.Drawing.Color.Chocolate;
            this.tab0.Location = new System.Drawing.Point(4, 22);
            this.tab0.Name = "tab0";
            this.tab0.Size = new System.Drawing.Size(797, 0);
            this.tab0.TabIndex = 2;
            this.tab0.Text = "基礎伏";
            this.tab0.ToolTipText = "基礎伏を表示します。";
            this.tab0.UseVisualStyleBackColor = true;
            // 
            // tab1
            // 
            this.tab1.ForeColor = System.Drawing.Color.Chocolate;
            this.tab1.Location = new System.Drawing.Point(4, 22);
            this.tab1.Name = "tab1";
            this.tab1.Size = new System.Drawing.Size(797, 0);
            this.tab1.TabIndex = 3;
            this.tab1.Text = "１階躯体";
            this.tab1.ToolTipText = "1階の柱，壁，ｱﾝｶｰﾎﾞﾙﾄ等を表示します。";
            this.tab1.UseVisualStyleBackColor = true;
            // 
            // grpLayer
            // 
            this.grpLayer.Controls.Add(this.chkLocation);
            this.grpLayer.Controls.Add(this.rdoLocation);
            this.grpLayer.Controls.Add(this.chkCode);
            this.grpLayer.Controls.Add(this.chkAnchorBolt);
            this.grpLayer.Controls.Add(this.rdoAnchorBolt);
            this.grpLayer.Controls.Add(this.chkGrid);
            this.grpLayer.Controls.Add(this.rdoGrid);
            this.grpLayer.Controls.Add(this.chkOutline);
            this.grpLayer.Controls.Add(this.rdoOutline);
            this.grpLayer.Controls.Add(this.chkPointFooting);
            this.grpLayer.Controls.Add(this.rdoPointFooting);
            this.grpLayer.Controls.Add(this.chkVentHole);
            this.grpLayer.Controls.Add(this.rdoVentHole);
            this.grpLayer.Controls.Add(this.chkBody);
            this.grpLayer.Controls.Add(this.rdoBody);
            this.grpLayer.Controls.Add(this.chkLineFooting);
            this.grpLayer.Controls.Add(this.rdoLineFooting);
            this.grpLayer.Controls.Add(this.lnkCheckOff);
            this.grpLayer.Controls.Add(this.lnkCheckOn);
            this.grpLayer.Controls.Add(this.chkText);
            this.grpLayer.Controls.Add(this.rdoText);
            this.grpLayer.Controls.Add(this.chkSlab);
            this.grpLayer.Controls.Add(this.rdoSlab);
            this.grpLayer.Controls.Add(this.chkSubLine);
            this.grpLayer.Controls.Add(this.rdoSubLine);
            this.grpLayer.Controls.Add(this.chkBaseLine);
            this.grpLayer.Controls.Add(this.rdoBaseLine);
            this.grpLayer.ForeColor = System.Drawing.Color.Chocolate;
            this.grpLayer.Location = new System.Drawing.Point(5, 55);
            this.grpLayer.Name = "grpLayer";
            this.grpLayer.Size = new System.Drawing.Size(120, 400);
            this.grpLayer.TabIndex = 23;
            this.grpLayer.TabStop = false;
            this.grpLayer.Text = "ｵﾌﾞｼﾞｪｸﾄ";
            // 
            // grpCommand
            // 
            this.grpCommand.Controls.Add(this.btnDelete);
            this.grpCommand.Controls.Add(this.btnCopy);
            this.grpCommand.Controls.Add(this.btnMove);
            this.grpCommand.Controls.Add(this.btnEdit);
            this.grpCommand.Controls.Add(this.btnAdd);
            this.grpCommand.ForeColor = System.Drawing.Color.Chocolate;
            this.grpCommand.Location = new System.Drawing.Point(5, 470);
            this.grpCommand.Name = "grpCommand";
            this.grpCommand.Size = new System.Drawing.Size(120, 155);
            this.grpCommand.TabIndex = 24;
            this.grpCommand.TabStop = false;
            this.grpCommand.Text = "操作";
            // 
            // dp
            // 
            this.dp.AddGridLine = true;
            this.dp.AllowMove = false;
            this.dp.AllowObjectMove = false;
            this.dp.AllowResize = false;
            this.dp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dp.AreaZoom = false;
            this.dp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dp.BottomMargin = 80;
            this.dp.CheckApplicationName = false;
            this.dp.DrawingMode = SYRALIO.DrawingModeEnum.Normal;
            this.dp.DrawingRatio = ((float)(0f));
            this.dp.DrawingScale = ((float)(0f));
            this.dp.GridLineColor = System.Drawing.Color.White;
            this.dp.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.GridLineVisible = false;
            this.dp.GridLineWidth = ((float)(1f));
            this.dp.GridShadowColor = System.Drawing.Color.DarkGray;
            this.dp.HighSpeedSnap = true;
            this.dp.ImageData = null;
            this.dp.ImageDensity = ((float)(1f));
            this.dp.ImageOrigin = ((System.Drawing.PointF)(resources.GetObject("dp.ImageOrigin")));
            this.dp.ImageSize = new System.Drawing.Size(0, 0);
            this.dp.IsMoving = false;
            this.dp.IsResizing = false;
            this.dp.LastDrawArcLayers = null;
            this.dp.LastDrawCircleLayers = null;
            this.dp.LastDrawDimensionLayers = null;
            this.dp.LastDrawLineLayers = null;
            this.dp.LastDrawPointLayers = null;
            this.dp.LastDrawPolygonLayers = null;
            this.dp.LastDrawPolylineLayers = null;
            this.dp.LastDrawRectangleLayers = null;
            this.dp.LastDrawStringLayers = null;
            this.dp.LastDrawTableLayers = null;
            this.dp.LeftMargin = 80;
            this.dp.Location = new System.Drawing.Point(135, 70);
            this.dp.MarkerColor = System.Drawing.Color.Black;
            this.dp.MarkerFill = true;
            this.dp.MarkerRect = new System.Drawing.Rectangle[] {
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0),
        new System.Drawing.Rectangle(0, 0, 0, 0)};
            this.dp.MarkerShape = SYRALIO.PointShapeEnum.Cross;
            this.dp.MarkerSize = new System.Drawing.Size(10, 10);
            this.dp.MarkerStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dp.MarkerWidth = ((float)(1f));
            this.dp.MaxUndo = 100;
            this.dp.MaxVertex = 100;
            this.dp.MinusXGrid = 0;
            this.dp.MinusYGrid = 0;
            this.dp.Mode = SYRALIO.ModeEnum.Edit;
            this.dp.Name = "dp";
            this.dp.OffsetX = ((float)(0f));
            this.dp.OffsetY = ((float)(0f));
            this.dp.Ratio = ((float)(0.04441392f));
            this.dp.RedoFileName = "";
            this.dp.RightAngleOnly = false;
            this.dp.RightMargin = 50;
            this.dp.SelectMode = SYRALIO.SelectModeEnum.Automatic;
            this.dp.ShowCenterMarker = false;
            this.dp.ShowConerMarker = false;
            this.dp.ShowMidMarker = false;
            this.dp.Size = new System.Drawing.Size(805, 615);
            this.dp.SnapCrossPoint = false;
            this.dp.SnapDimensionEnd = false;
            this.dp.SnapGuideRectangleVertex = false;
            this.dp.SnapLineEnd = false;
            this.dp.SnapMode = SYRALIO.SnapModeEnum.Normal;
            this.dp.SnapPointObject = false;
            this.dp.SnapPolygonSideCrossPoint = false;
            this.dp.SnapPolygonVertex = false;
            this.dp.SnapRectangleVertex = false;
            this.dp.StretchPointSize = new System.Drawing.SizeF(50F, 50F);
            this.dp.TabIndex = 25;
            this.dp.TableTemp = null;
            this.dp.TabStop = false;
            this.dp.TopMargin = 50;
            this.dp.TrimR = ((float)(500f));
            this.dp.UndoFileName = "";
            this.dp.X = ((float)(0f));
            this.dp.XGrid = 24;
            this.dp.XMax = ((float)(10920f));
            this.dp.XPitch = ((float)(455f));
            this.dp.Y = ((float)(0f));
            this.dp.YGrid = 24;
            this.dp.YMax = ((float)(10920f));
            this.dp.YPitch = ((float)(455f));
            // 
            // frmDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(944, 711);
            this.Controls.Add(this.dp);
            this.Controls.Add(this.grpCommand);
            this.Controls.Add(this.grpLayer);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.ts2);
            this.Controls.Add(this.ts1);
            this.Controls.Add(this.sts);
            this.Controls.Add(this.mnu);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.Chocolate;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDesigner";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDesigner_FormClosing);
            this.Load += new System.EventHandler(this.frmDesigner_Load);
            this.Resize += new System.EventHandler(this.frmDesigner_Resize);
            this.mnu.ResumeLayout(false);
            this.mnu.PerformLayout();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.ts1.ResumeLayout(false);
            this.ts1.PerformLayout();
            this.ts2.ResumeLayout(false);
            this.ts2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ctmSlab.ResumeLayout(false);
            this.ctmCopy.ResumeLayout(false);
            this.ctmMove.ResumeLayout(false);
            this.ctmLinear.ResumeLayout(false);
            this.ctmBody.ResumeLayout(false);
            this.ctmCode.ResumeLayout(false);
            this.tab.ResumeLayout(false);
            this.grpLayer.ResumeLayout(false);
            this.grpLayer.PerformLayout();
            this.grpCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
