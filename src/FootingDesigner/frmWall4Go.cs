/*
 * Edits one wall line, or a batch of them, through a small form with a wall type and, for each
 * column base, three linked combo boxes that are kept at one shared index. The Object setter takes
 * the caller's line, keeps a clone to edit, and fills the controls from the clone's NCLeft and
 * NCRight Info values. The getter stamps fixed dashed styling and the current pull-out values onto
 * that clone. The update button validates with Check, then either copies the clone's fields back
 * onto the caller's line, or in multi mode applies only the inputs flagged as changed to every
 * line in MultiObjects. The Object setter reads IsMulti and Index and the update reads
 * MultiObjects, so those must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
    /// <summary>
    /// 壁をコントロールするClassです。
    /// </summary>
    public partial class frmWall4Go : Form
    {
        private Fd m_Fd = null;
        /// <summary>
        /// Designer form whose selection is cleared when this form closes and after a multi update.
        /// </summary>
        private frmDesigner m_FormDesigner = null;
        private int m_Index = -1;
        /// <summary>
        /// Caller's line as handed to the Object setter; in single mode it is written only when the
        /// update button succeeds, so closing the form without updating leaves it as it was.
        /// </summary>
        private SYRALIO.LineObject m_Source = null;
        /// <summary>
        /// Working copy the controls edit; the Object getter writes styling and pull-out values
        /// into it on every read.
        /// </summary>
        private SYRALIO.LineObject m_Object = null;
        private SYRALIO.Lines m_MultiObjects = null;
        /// <summary>
        /// When true, the Object setter stops right after cloning and does not fill the controls,
        /// and the update writes to MultiObjects instead of m_Source.
        /// </summary>
        private bool m_IsMulti = false;
        /// <summary>
        /// Change flags set by the SelectedIndexChanged handlers and cleared by InitializeFlag;
        /// only the multi update reads them, so that it touches just the fields the user changed.
        /// </summary>
        private bool m_TypeChanged = false;
        private bool m_NcLeftChanged = false;
        private bool m_NcRightChanged = false;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="fd">モデルデータ</param>
        /// <param name="frm">親フォーム</param>
        public frmWall4Go(Fd fd, frmDesigner frm)
        {
            InitializeComponent();

            m_Fd = fd;
            m_FormDesigner = frm;
        }

        /// <summary>
        /// 入力データを取得または設定します。
        /// </summary>
        public SYRALIO.LineObject Object
        {
            // Each read overwrites the tag and all line and end styling with fixed values,
            // whatever the source had, and stores the Nc combo texts under NCLeft and NCRight;
            // Color and FillColor keep their cloned values. m_Object starts null, so Object or
            // Line must have been set before this is read.
            get
            {
                m_Object.Tag = WallTypeEnum.NativeBearing.ToString();
                m_Object.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                m_Object.Width = 2.0F;
                m_Object.Thickness = 0.0F;
                m_Object.IsFill = false;
                m_Object.StartShape = SYRALIO.LineEndShapeEnum.Circle;
                m_Object.StartSize = new SizeF(150.0F, 150.0F);
                m_Object.StartColor = Color.Aqua;
                m_Object.StartWidth = 1.0F;
                m_Object.EndShape = SYRALIO.LineEndShapeEnum.Circle;
                m_Object.EndSize = new SizeF(150.0F, 150.0F);
                m_Object.EndColor = Color.Aqua;
                m_Object.EndWidth = 1.0F;
                m_Object.Info.Set("NCLeft", cboNcLeft.Text);
                m_Object.Info.Set("NCRight", cboNcRight.Text);
                return m_Object;
            }
            set
            {
                m_Source = value;
                m_Object = value.Clone();

                // In multi mode the controls are not loaded from this line, so they keep whatever
                // selection they already had.
                if (m_IsMulti == true) return;

                if (m_Object.Tag == WallTypeEnum.NativeBearing.ToString())
                    cboType.Text = "在来耐力壁";

                // A missing key clears the selection; the sync call below then spreads the -1 to
                // the N and notice combos, and Check later rejects the empty text.
                if (m_Object.Info.ContainsKey("NCLeft"))
                    cboNcLeft.Text = m_Object.Info["NCLeft"].ToString();
                else
                    cboNcLeft.SelectedIndex = -1;

                if (m_Object.Info.ContainsKey("NCRight"))
                    cboNcRight.Text = m_Object.Info["NCRight"].ToString();
                else
                    cboNcRight.SelectedIndex = -1;

                // Called directly with the Nc combo as sender so that the N and notice combos
                // follow the loaded value even before AddHandler has run; for example Nc "7.5" at
                // index 3 moves N to "1.4" and notice to "(に)". These calls set the change flags,
                // so InitializeFlag must follow, or loaded values would count as user changes.
                cboNcLeft_SelectedIndexChanged(cboNcLeft, EventArgs.Empty);
                cboNcRight_SelectedIndexChanged(cboNcRight, EventArgs.Empty);
                InitializeFlag();

                // The title uses the value given through Index, so Index must be assigned before
                // Object for it to appear here; Load sets the title again.
                if (m_Index != -1)
                    Text = Application.ProductName + "：壁(" + m_Index.ToString() + ")";
                else
                    Text = Application.ProductName + "：壁";
            }
        }

        /// <summary>
        /// 複数オブジェクトを設定します。
        /// </summary>
        public SYRALIO.Lines MultiObjects
        {
            set
            {
                m_MultiObjects = value;
            }
        }

        /// <summary>
        /// 線オブジェクトを設定します。
        /// </summary>
        public SYRALIO.LineObject Line
        {
            set
            {
                // Unlike the Object setter, this neither clones nor fills the controls and leaves
                // m_Source unchanged, so the getter writes straight onto the object given here.
                m_Object = value;
            }
        }

        /// <summary>
        /// 配置番号を設定します。
        /// </summary>
        public int Index
        {
            set
            {
                m_Index = value;
            }
        }

        /// <summary>
        /// 配置場所を設定します。
        /// </summary>
        public string LocationInfo
        {
            set
            {
                txtLocation.Text = value;
            }
        }

        /// <summary>
        /// 複数オブジェクトであるかを設定します。
        /// </summary>
        public bool IsMulti
        {
            set
            {
                m_IsMulti = value;
            }
        }

        /// <summary>
        /// 更新ボタンを表示／非表示設定します
        /// </summary>
        public bool HideUpdateButton
        {
            set
            {
                btnUpdate.Visible = !value;
            }
        }

        /// <summary>
        /// ロードイベントです。
        /// </summary>
        private void frmWall4Go_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                //タイトル設定
                if (m_Index != -1)
                    Text = Application.ProductName + "：壁(" + m_Index.ToString() + ")";
                else
                    Text = Application.ProductName + "：壁";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Handlers are attached in finally so they exist even if setting the title throws,
                // and only from Load on, so combo changes made by setters before Load raise no
                // handler calls.
                AddHandler();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// フォーム閉じた時のイベントです。
        /// </summary>
        private void frmWall4Go_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_FormDesigner.ClearSelectedObjects();
        }

        /// <summary>
        /// 入力エリアにマウスが入った時のイベントです。
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;

            // Matches the Name strings assigned in InitializeComponent; a renamed control falls
            // through to default and shows an empty status text.
            switch (ctrl.Name)
            {
                case "txtLocation":
                    sl.Text = "壁位置を示します。";
                    break;
                case "cboType":
                    sl.Text = "壁種別を選択します。";
                    break;
                case "cboNoticeLeft":
                case "cboNoticeRight":
                    sl.Text = "告示表三の補強仕様を選択します。";
                    break;
                case "cboNLeft":
                case "cboNRight":
                    sl.Text = "倍率Nの値を選択します。";
                    break;
                case "cboNcLeft":
                case "cboNcRight":
                    sl.Text = "引抜力(kN)を選択します。";
                    break;
                case "btnUpdate":
                    sl.Text = "設定を更新します。";
                    break;
                default:
                    sl.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// 入力エリアからマウスが出た時のイベントです。
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }

        /// <summary>
        /// 壁種別選択変更時のイベントメソッドです。
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_TypeChanged = true;
        }

        /// <summary>
        /// 左柱脚補強仕様変更時のイベントメソッドです。
        /// </summary>
        private void cboNcLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            // One handler serves all three left combos and branches on the sender's Name. Setting
            // another combo's index raises this handler again for that combo, but the indexes it
            // then sets already match, so all three settle on one index. Example: picking "0.65"
            // in cboNLeft (index 1) sets the notice combo to "(ろ)" and Nc to "3.4". The flag is
            // set on every one of these calls.
            m_NcLeftChanged = true;

            ComboBox cbo = (ComboBox)sender;
            if (cbo.Name == "cboNoticeLeft")
            {
                cboNLeft.SelectedIndex = cboNoticeLeft.SelectedIndex;
                cboNcLeft.SelectedIndex = cboNoticeLeft.SelectedIndex;
            }
            else if (cbo.Name == "cboNLeft")
            {
                cboNoticeLeft.SelectedIndex = cboNLeft.SelectedIndex;
                cboNcLeft.SelectedIndex = cboNLeft.SelectedIndex;
            }
            else if (cbo.Name == "cboNcLeft")
            {
                cboNLeft.SelectedIndex = cboNcLeft.SelectedIndex;
                cboNoticeLeft.SelectedIndex = cboNcLeft.SelectedIndex;
            }
        }

        /// <summary>
        /// 右柱脚補強仕様変更時のイベントメソッドです。
        /// </summary>
        private void cboNcRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the left handler for the right-side combos, with the same index sync and
            // flag behaviour.
            m_NcRightChanged = true;

            ComboBox cbo= (ComboBox)sender;
            if (cbo.Name == "cboNoticeRight")
            {
                cboNRight.SelectedIndex = cboNoticeRight.SelectedIndex;
                cboNcRight.SelectedIndex = cboNoticeRight.SelectedIndex;
            }
            else if (cbo.Name == "cboNRight")
            {
                cboNoticeRight.SelectedIndex = cboNRight.SelectedIndex;
                cboNcRight.SelectedIndex = cboNRight.SelectedIndex;
            }
            else if (cbo.Name == "cboNcRight")
            {
                cboNRight.SelectedIndex = cboNcRight.SelectedIndex;
                cboNoticeRight.SelectedIndex = cboNcRight.SelectedIndex;
            }
        }

        /// <summary>
        /// 更新ボタンの Click イベントです。
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Check has already marked each failing control with an error icon, so this
                // message only reports that something is wrong.
                if (Check() == false)
                {
                    MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (m_IsMulti == false)
                {
                    // Reading Object refreshes the clone's styling and NCLeft/NCRight from the
                    // combos; the fields are then copied one by one onto the caller's line.
                    SYRALIO.LineObject obj = Object;

                    m_Source.Tag = obj.Tag;
                    m_Source.Color = obj.Color;
                    m_Source.Style = obj.Style;
                    m_Source.Width = obj.Width;
                    m_Source.Thickness = obj.Thickness;
                    m_Source.IsFill = obj.IsFill;
                    m_Source.FillColor = obj.FillColor;
                    m_Source.StartShape = obj.StartShape;
                    m_Source.StartSize = obj.StartSize;
                    m_Source.StartColor = obj.StartColor;
                    m_Source.StartWidth = obj.StartWidth;
                    m_Source.EndShape = obj.EndShape;
                    m_Source.EndSize = obj.EndSize;
                    m_Source.EndColor = obj.EndColor;
                    m_Source.EndWidth = obj.EndWidth;
                    // The source's Info is emptied and then replaced from the edited Info, whose
                    // NCLeft and NCRight the getter has just set.
                    m_Source.Info.Clear();
                    m_Source.Info = obj.Info.Clone();
                }
                else
                {
                    SYRALIO.LineObject obj = Object;

                    // Each line keeps its own values except for the inputs flagged as changed
                    // since the last reset; for example, after an update has reset the flags,
                    // changing only the right Nc combo rewrites NCRight on every line and leaves
                    // their tag, style and NCLeft untouched.
                    for (int i = 0; i < m_MultiObjects.Count; i++)
                    {
                        if (m_TypeChanged == true)
                        {
                            // The one listed type gets the same fixed styling that the Object
                            // getter applies.
                            if (cboType.Text == "在来耐力壁")
                            {
                                m_MultiObjects[i].Tag = WallTypeEnum.NativeBearing.ToString();
                                m_MultiObjects[i].Style = System.Drawing.Drawing2D.DashStyle.Dash;
                                m_MultiObjects[i].Width = 2.0F;
                                m_MultiObjects[i].Thickness = 0.0F;
                                m_MultiObjects[i].IsFill = false;
                                m_MultiObjects[i].StartShape = SYRALIO.LineEndShapeEnum.Circle;
                                m_MultiObjects[i].StartSize = new SizeF(150.0F, 150.0F);
                                m_MultiObjects[i].StartColor = Color.Aqua;
                                m_MultiObjects[i].StartWidth = 1.0F;
                                m_MultiObjects[i].EndShape = SYRALIO.LineEndShapeEnum.Circle;
                                m_MultiObjects[i].EndSize = new SizeF(150.0F, 150.0F);
                                m_MultiObjects[i].EndColor = Color.Aqua;
                                m_MultiObjects[i].EndWidth = 1.0F;
                            }
                        }

                        if (m_NcLeftChanged == true)
                        {
                            // IsNumeric from Microsoft.VisualBasic accepts "0" and the listed
                            // decimals; an empty text, as left by SelectedIndex -1, fails it.
                            if (Microsoft.VisualBasic.Information.IsNumeric(cboNcLeft.Text))
                                m_MultiObjects[i].Info.Set("NCLeft", cboNcLeft.Text);
                            else
                                m_MultiObjects[i].Info.Remove("NCLeft");
                        }

                        if (m_NcRightChanged == true)
                        {
                            if (Microsoft.VisualBasic.Information.IsNumeric(cboNcRight.Text))
                                m_MultiObjects[i].Info.Set("NCRight", cboNcRight.Text);
                            else
                                m_MultiObjects[i].Info.Remove("NCRight");
                        }
                    }

                    // The designer's selection is cleared after a batch update; the single update
                    // leaves it in place.
                    m_FormDesigner.ClearSelectedObjects();
                }

                // Flags are reset only after a successful update, so in multi mode a second click
                // applies nothing unless a combo changes again; a failed Check or an exception
                // leaves them set.
                InitializeFlag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// コントロールのハンドラーを設定します。
        /// </summary>
        private void AddHandler()
        {
            txtLocation.MouseEnter += new EventHandler(Control_MouseEnter);
            cboType.MouseEnter += new EventHandler(Control_MouseEnter);
            cboNoticeLeft.MouseEnter += new EventHandler(Control_MouseEnter);
            cboNoticeRight.MouseEnter += new EventHandler(Control_MouseEnter);
            cboNLeft.MouseEnter += new EventHandler(Control_MouseEnter);
            cboNRight.MouseEnter += new EventHandler(Control_MouseEnter);
            cboNcLeft.MouseEnter += new EventHandler(Control_MouseEnter);
            cboNcRight.MouseEnter += new EventHandler(Control_MouseEnter);
            btnUpdate.MouseEnter += new EventHandler(Control_MouseEnter);

            txtLocation.MouseLeave += new EventHandler(Control_MouseLeave);
            cboType.MouseLeave += new EventHandler(Control_MouseLeave);
            cboNoticeLeft.MouseLeave += new EventHandler(Control_MouseLeave);
            cboNoticeRight.MouseLeave += new EventHandler(Control_MouseLeave);
            cboNLeft.MouseLeave += new EventHandler(Control_MouseLeave);
            cboNRight.MouseLeave += new EventHandler(Control_MouseLeave);
            cboNcLeft.MouseLeave += new EventHandler(Control_MouseLeave);
            cboNcRight.MouseLeave += new EventHandler(Control_MouseLeave);
            btnUpdate.MouseLeave += new EventHandler(Control_MouseLeave);

            // The three left combos share one SelectedIndexChanged handler and the three right
            // combos share another; each handler tells its combos apart by Name.
            cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);
            cboNoticeLeft.SelectedIndexChanged += new EventHandler(cboNcLeft_SelectedIndexChanged);
            cboNLeft.SelectedIndexChanged += new EventHandler(cboNcLeft_SelectedIndexChanged);
            cboNcLeft.SelectedIndexChanged += new EventHandler(cboNcLeft_SelectedIndexChanged);
            cboNoticeRight.SelectedIndexChanged += new EventHandler(cboNcRight_SelectedIndexChanged);
            cboNRight.SelectedIndexChanged += new EventHandler(cboNcRight_SelectedIndexChanged);
            cboNcRight.SelectedIndexChanged += new EventHandler(cboNcRight_SelectedIndexChanged);

            btnUpdate.Click += new EventHandler(btnUpdate_Click);
        }

        /// <summary>
        /// フラグを初期化します。
        /// </summary>
        private void InitializeFlag()
        {
            m_TypeChanged = false;
            m_NcLeftChanged = false;
            m_NcRightChanged = false;
        }
        /// <summary>
        /// 入力内容をチェックします。
        /// </summary>
        public bool Check()
        {
            // Every check runs even after one fails, so each bad control gets its own error icon,
            // and the result is false if any check fails.
            bool ret = true;

            Fd.ClearErrIcon(err, this);

            // cboType is only filled by the Object setter when the tag is NativeBearing, so a line
            // with any other tag must have its type picked here before an update passes.
            if (cboType.SelectedIndex == -1)
            {
                ret = false;
                err.SetError(cboType, "選択して下さい。");
            }

            if (Microsoft.VisualBasic.Information.IsNumeric(cboNcLeft.Text) == false)
            {
                ret = false;
                err.SetError(cboNcLeft, "選択して下さい。");
            }

            if (Microsoft.VisualBasic.Information.IsNumeric(cboNcRight.Text) == false)
            {
                ret = false;
                err.SetError(cboNcRight, "選択して下さい。");
            }

            return ret;
        }
    }
}
