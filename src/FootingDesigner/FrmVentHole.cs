/*
 * Dialog for editing the attributes of one 人通口 opening object, or of several at once, as strings
 * in a PointObject's Info dictionary: type name, code, width and height in mm, beam depth D, upper
 * and lower main bars, stirrups and middle bars. The caller sets Index, IsMulti and LocationInfo,
 * and then Object (or MultiObjects) to fill the text boxes. Load fills default sizes and only then
 * attaches the TextChanged handlers, which raise per-field dirty flags. The update button runs
 * Check. In single mode it writes the edited copy back into the source object; in multi mode it
 * writes only the flagged fields into every object of MultiObjects.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
    public class frmVentHole : Form
    {
        private StatusStrip sts;
        private ToolStripStatusLabel sl;
        private ToolTip tip;
        private ErrorProvider err;
        private TextBox txtMidBar;
        private Label lblMidBar;
        private TextBox txtD;
        private Label lblD;
        private TextBox txtStirrup;
        private Label lblStirrup;
        private TextBox txtLowerMainBar;
        private Label lblLowerMainBar;
        private TextBox txtUpperMainBar;
        private Label lblUpperMainBar;
        private TextBox txtCode;
        private Label lblCode;
        private TextBox txtLocation;
        private Label lblLocation;
        private Button btnUpdate;
        private TextBox txtHeight;
        private Label lblX0;
        private TextBox txtWidth;
        private Label lblSize;
        private TextBox txtTypeName;
        private Label lblTypeName;
        private Label lblPrompt;
        /// <summary>
        /// Stored by the constructor; Check calls the static Fd.ClearErrIcon rather than this
        /// instance.
        /// </summary>
        private Fd m_Fd = null;
        /// <summary>
        /// Owning designer form, whose selection is cleared when this dialog closes and after a
        /// multi-object update.
        /// </summary>
        private frmDesigner m_FormDesigner = null;
        /// <summary>
        /// -1 means no index; the Object setter and Load add the index to the window title only
        /// when it is not -1.
        /// </summary>
        private int m_Index = -1;
        /// <summary>
        /// Object handed in through the Object setter; a single-mode update replaces its Info,
        /// while m_Object holds the clone that the text boxes are read into.
        /// </summary>
        private PointObject m_Source = null;
        private PointObject m_Object = null;
        /// <summary>
        /// Targets of a multi-mode update; only read when m_IsMulti is true.
        /// </summary>
        private Points m_MultiObjects = null;
        private bool m_IsMulti = false;
        /// <summary>
        /// Dirty flags, one per field (width and height share m_SizeChanged). TextChanged handlers
        /// set them, and InitializeFlag clears them. In multi mode a field is written to the
        /// objects only if its flag is set, so untouched fields keep each object's own value.
        /// </summary>
        private bool m_TypeNameChanged = false;
        private bool m_SizeChanged = false;
        private bool m_DChanged = false;
        private bool m_CodeChanged = false;
        private bool m_UpperMainBarChanged = false;
        private bool m_LowerMainBarChanged = false;
        private bool m_StirrupChanged = false;
        private bool m_MidBarChanged = false;
        private IContainer components = null;

        /// <summary>
        /// Only stores the arguments; the boxes stay empty or at designer defaults until Object is
        /// set.
        /// </summary>
        public frmVentHole(Fd fd, frmDesigner frm)
        {
            this.InitializeComponent();

            m_Fd = fd;
            m_FormDesigner = frm;
        }

        /// <summary>
        /// Read by both the Object setter and Load to build the title, so set it before either
        /// runs.
        /// </summary>
        public int Index
        {
            set
            {
                m_Index = value;
            }
        }

        /// <summary>
        /// Shown in the read-only location box only; the Object getter never writes it back into
        /// Info.
        /// </summary>
        public string LocationInfo
        {
            set
            {
                txtLocation.Text = value;
            }
        }

        /// <summary>
        /// Chooses between the single-object and multi-object branches of btnUpdate_Click.
        /// </summary>
        public bool IsMulti
        {
            set
            {
                m_IsMulti = value;
            }
        }

        /// <summary>
        /// true hides the update button, false shows it.
        /// </summary>
        public bool HideUpdateButton
        {
            set
            {
                btnUpdate.Visible = !value;
            }
        }

        /// <summary>
        /// Replaces the working object without filling the text boxes or setting m_Source.
        /// </summary>
        public PointObject Point
        {
            set
            {
                m_Object = value;
            }
        }

        /// <summary>
        /// Each read copies the current box texts into m_Object.Info and returns that same object,
        /// so the getter changes m_Object. TypeName, Width, Height and Stirrup are always set, even
        /// to an empty string. Code and the three bar fields are removed when empty. D is kept only
        /// when numeric, e.g. "abc" removes the D key and "600" stores "600".
        /// </summary>
        public PointObject Object
        {
            get
            {
                m_Object.Info.Set("TypeName", txtTypeName.Text);

                if (txtCode.Text != string.Empty)
                    m_Object.Info.Set("Code", txtCode.Text);
                else
                    m_Object.Info.Remove("Code");

                m_Object.Info.Set("Width", txtWidth.Text);
                m_Object.Info.Set("Height", txtHeight.Text);

                if (Information.IsNumeric(txtD.Text))
                    m_Object.Info.Set("D", txtD.Text);
                else
                    m_Object.Info.Remove("D");

                if (txtUpperMainBar.Text != string.Empty)
                    m_Object.Info.Set("UpperMainBar", txtUpperMainBar.Text);
                else
                    m_Object.Info.Remove("UpperMainBar");

                if (txtLowerMainBar.Text != string.Empty)
                    m_Object.Info.Set("LowerMainBar", txtLowerMainBar.Text);
                else
                    m_Object.Info.Remove("LowerMainBar");

                m_Object.Info.Set("Stirrup", txtStirrup.Text);

                if (txtMidBar.Text != string.Empty)
                    m_Object.Info.Set("MidBar", txtMidBar.Text);
                else
                    m_Object.Info.Remove("MidBar");

                return m_Object;
            }
            // The caller's object is kept in m_Source and a clone is edited, so typed changes
            // reach the source only through btnUpdate_Click. Missing keys clear their box, except
            // TypeName, which keeps its current text (the designer default 人通口 on a fresh form).
            set
            {
                m_Source = value;
                m_Object = value.Clone();

                if (m_Object.Info.ContainsKey("TypeName"))
                    txtTypeName.Text = m_Object.Info["TypeName"].ToString();

                if (m_Object.Info.ContainsKey("Code"))
                    txtCode.Text = m_Object.Info["Code"].ToString();
                else
                    txtCode.Text = string.Empty;

                if (m_Object.Info.ContainsKey("Width"))
                    txtWidth.Text = m_Object.Info["Width"].ToString();
                else
                    txtWidth.Text = string.Empty;

                if (m_Object.Info.ContainsKey("Height"))
                    txtHeight.Text = m_Object.Info["Height"].ToString();
                else
                    txtHeight.Text = string.Empty;

                if (m_Object.Info.ContainsKey("D"))
                    txtD.Text = m_Object.Info["D"].ToString();
                else
                    txtD.Text = string.Empty;

                if (m_Object.Info.ContainsKey("UpperMainBar"))
                    txtUpperMainBar.Text = m_Object.Info["UpperMainBar"].ToString();
                else
                    txtUpperMainBar.Text = string.Empty;

                if (m_Object.Info.ContainsKey("LowerMainBar"))
                    txtLowerMainBar.Text = m_Object.Info["LowerMainBar"].ToString();
                else
                    txtLowerMainBar.Text = string.Empty;

                if (m_Object.Info.ContainsKey("Stirrup"))
                    txtStirrup.Text = m_Object.Info["Stirrup"].ToString();
                else
                    txtStirrup.Text = string.Empty;

                if (m_Object.Info.ContainsKey("MidBar"))
                    txtMidBar.Text = m_Object.Info["MidBar"].ToString();
                else
                    txtMidBar.Text = string.Empty;

                // Setting Text above raises TextChanged once the handlers are attached, so the
                // flags are reset afterwards; otherwise loading an object would look like an edit.
                InitializeFlag();

                if (m_Index != -1)
                    Text = Application.ProductName + "：人通口(" + m_Index.ToString() + ")";
                else
                    Text = Application.ProductName + "：人通口";
            }
        }

        public Points MultiObjects
        {
            set
            {
                m_MultiObjects = value;
            }
        }

        /// <summary>
        /// Fills empty width and height with 700 and 350 before AddHandler runs, so these defaults
        /// do not raise m_SizeChanged.
        /// </summary>
        private void frmVentHole_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (m_Index != -1)
                    Text = Application.ProductName + "：人通口(" + m_Index.ToString() + ")";
                else
                    Text = Application.ProductName + "：人通口";

                if (txtWidth.Text == string.Empty)
                    txtWidth.Text = "700";

                if (txtHeight.Text == string.Empty)
                    txtHeight.Text = "350";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Kept in finally so the handlers are attached even when the code above throws.
                AddHandler();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the designer's selection whenever this dialog closes, whatever the update
        /// outcome.
        /// </summary>
        private void frmVentHole_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_FormDesigner.ClearSelectedObjects();
        }

        /// <summary>
        /// Picks a status-bar hint by the control's Name. The branches writing sts.Items[0] reach
        /// the same label as sl, because sl is the only item added to sts. Unknown names clear the
        /// text.
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            Control c = (Control)sender;

            switch (c.Name)
            {
                case "txtLocation":
                    sl.Text = "人通口位置を示します。";
                    break;

                case "txtTypeName":
                    sl.Text = "名称(ex. 人通口)を入力します。";
                    break;

                case "txtCode":
                    sl.Text = "人通口符号を入力します。符号付は基礎・ｽﾗﾌﾞ自動算定時もしくはﾘｽﾄ表示で行って下さい。";
                    break;

                case "txtWidth":
                    sl.Text = "人通口幅(mm)を入力します。";
                    break;

                case "txtHeight":
                    sl.Text = "人通口高さ(mm)を入力します。";
                    break;

                case "txtD":
                    sl.Text = "梁せい(mm)を入力します。";
                    break;

                case "txtUpperMainBar":
                    sts.Items[0].Text = "上端筋を入力します。ex.1-D16 ※自動算定する場合は空欄";
                    break;

                case "txtLowerMainBar":
                    sts.Items[0].Text = "下端筋を入力します。ex.1-D16 ※自動算定する場合は空欄";
                    break;

                case "txtStirrup":
                    sts.Items[0].Text = "ｽﾀｰﾗｯﾌﾟ径とﾋﾟｯﾁを入力します。ex.D10@200 ※自動算定する場合は鉄筋径のみ入力";
                    break;

                case "txtMidBar":
                    sts.Items[0].Text = "腹筋を入力します。ex.1-D10";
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
        /// Shared by every hinted control, so leaving any of them empties the hint.
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            sl.Text = string.Empty;
        }

        private void txtTypeName_TextChanged(object sender, EventArgs e)
        {
            m_TypeNameChanged = true;
        }

        /// <summary>
        /// Attached to both width and height, so editing either one marks both to be written in
        /// multi mode.
        /// </summary>
        private void Size_Changed(object sender, EventArgs e)
        {
            m_SizeChanged = true;
        }

        private void txtD_TextChanged(object sender, EventArgs e)
        {
            m_DChanged = true;
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            m_CodeChanged = true;
        }

        private void txtUpperMainBar_TextChanged(object sender, EventArgs e)
        {
            m_UpperMainBarChanged = true;
        }

        private void txtLowerMainBar_TextChanged(object sender, EventArgs e)
        {
            m_LowerMainBarChanged = true;
        }

        private void txtStirrup_TextChanged(object sender, EventArgs e)
        {
            m_StirrupChanged = true;
        }

        private void txtMidBar_TextChanged(object sender, EventArgs e)
        {
            m_MidBarChanged = true;
        }

        /// <summary>
        /// Validates first; on failure Check has already set error icons, a message is shown and
        /// nothing is written.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Check())
                {
                    MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (!m_IsMulti)
                {
                    // The getter pushes the box texts into the clone; the source's Info is then
                    // cleared and set to a clone of that edited Info.
                    PointObject obj = Object;
                    m_Source.Info.Clear();
                    m_Source.Info = obj.Info.Clone();
                }
                else
                {
                    // Every object gets the same edits, but only for flagged fields. A flagged
                    // field with empty text removes the key from each object instead of storing
                    // "".
                    for (int i = 0; i < m_MultiObjects.Count; i++)
                    {
                        if (m_TypeNameChanged)
                        {
                            if (txtTypeName.Text != string.Empty)
                                m_MultiObjects[i].Info.Set("TypeName", txtTypeName.Text);
                            else
                                m_MultiObjects[i].Info.Remove("TypeName");
                        }

                        // Width and height are written or removed together: both are stored only
                        // when both texts are numeric.
                        if (m_SizeChanged)
                        {
                            if (Information.IsNumeric(txtWidth.Text) && Information.IsNumeric(txtHeight.Text))
                            {
                                m_MultiObjects[i].Info.Set("Width", txtWidth.Text);
                                m_MultiObjects[i].Info.Set("Height", txtHeight.Text);
                            }
                            else
                            {
                                m_MultiObjects[i].Info.Remove("Width");
                                m_MultiObjects[i].Info.Remove("Height");
                            }
                        }

                        if (m_DChanged)
                        {
                            if (Information.IsNumeric(txtD.Text))
                                m_MultiObjects[i].Info.Set("D", txtD.Text);
                            else
                                m_MultiObjects[i].Info.Remove("D");
                        }

                        if (m_CodeChanged)
                        {
                            if (txtCode.Text != string.Empty)
                                m_MultiObjects[i].Info.Set("Code", txtCode.Text);
                            else
                                m_MultiObjects[i].Info.Remove("Code");
                        }

                        if (m_UpperMainBarChanged)
                        {
                            if (txtUpperMainBar.Text != string.Empty)
                                m_MultiObjects[i].Info.Set("UpperMainBar", txtUpperMainBar.Text);
                            else
                                m_MultiObjects[i].Info.Remove("UpperMainBar");
                        }

                        if (m_LowerMainBarChanged)
                        {
                            if (txtLowerMainBar.Text != string.Empty)
                                m_MultiObjects[i].Info.Set("LowerMainBar", txtLowerMainBar.Text);
                            else
                                m_MultiObjects[i].Info.Remove("LowerMainBar");
                        }

                        if (m_StirrupChanged)
                        {
                            if (txtStirrup.Text != string.Empty)
                                m_MultiObjects[i].Info.Set("Stirrup", txtStirrup.Text);
                            else
                                m_MultiObjects[i].Info.Remove("Stirrup");
                        }

                        if (m_MidBarChanged)
                        {
                            if (txtMidBar.Text != string.Empty)
                                m_MultiObjects[i].Info.Set("MidBar", txtMidBar.Text);
                            else
                                m_MultiObjects[i].Info.Remove("MidBar");
                        }
                    }

                    // Clears the designer's selection after a multi update; the single-object
                    // branch leaves the selection as it is.
                    m_FormDesigner.ClearSelectedObjects();
                }

                // Resets the flags only after a successful write, so a later multi update applies
                // only edits made since; after a failed Check or an exception the flags stay set.
                InitializeFlag();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Called once from Load's finally block; calling it again would attach every handler a
        /// second time.
        /// </summary>
        private void AddHandler()
        {
            txtLocation.MouseEnter += new EventHandler(Control_MouseEnter);
            txtTypeName.MouseEnter += new EventHandler(Control_MouseEnter);
            txtCode.MouseEnter += new EventHandler(Control_MouseEnter);
            txtWidth.MouseEnter += new EventHandler(Control_MouseEnter);
            txtHeight.MouseEnter += new EventHandler(Control_MouseEnter);
            txtD.MouseEnter += new EventHandler(Control_MouseEnter);
            txtUpperMainBar.MouseEnter += new EventHandler(Control_MouseEnter);
            txtLowerMainBar.MouseEnter += new EventHandler(Control_MouseEnter);
            txtStirrup.MouseEnter += new EventHandler(Control_MouseEnter);
            txtMidBar.MouseEnter += new EventHandler(Control_MouseEnter);
            btnUpdate.MouseEnter += new EventHandler(Control_MouseEnter);

            txtLocation.MouseLeave += new EventHandler(Control_MouseLeave);
            txtTypeName.MouseLeave += new EventHandler(Control_MouseLeave);
            txtCode.MouseLeave += new EventHandler(Control_MouseLeave);
            txtWidth.MouseLeave += new EventHandler(Control_MouseLeave);
            txtHeight.MouseLeave += new EventHandler(Control_MouseLeave);
            txtD.MouseLeave += new EventHandler(Control_MouseLeave);
            txtUpperMainBar.MouseLeave += new EventHandler(Control_MouseLeave);
            txtLowerMainBar.MouseLeave += new EventHandler(Control_MouseLeave);
            txtStirrup.MouseLeave += new EventHandler(Control_MouseLeave);
            txtMidBar.MouseLeave += new EventHandler(Control_MouseLeave);
            btnUpdate.MouseLeave += new EventHandler(Control_MouseLeave);

            txtTypeName.TextChanged += new EventHandler(txtTypeName_TextChanged);
            txtWidth.TextChanged += new EventHandler(Size_Changed);
            txtHeight.TextChanged += new EventHandler(Size_Changed);
            txtD.TextChanged += new EventHandler(txtD_TextChanged);
            txtCode.TextChanged += new EventHandler(txtCode_TextChanged);
            txtUpperMainBar.TextChanged += new EventHandler(txtUpperMainBar_TextChanged);
            txtLowerMainBar.TextChanged += new EventHandler(txtLowerMainBar_TextChanged);
            txtStirrup.TextChanged += new EventHandler(txtStirrup_TextChanged);
            txtMidBar.TextChanged += new EventHandler(txtMidBar_TextChanged);
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
        }

        /// <summary>
        /// Marks all fields as unchanged; used after loading an object and after each successful
        /// update.
        /// </summary>
        private void InitializeFlag()
        {
            m_TypeNameChanged = false;
            m_SizeChanged = false;
            m_DChanged = false;
            m_CodeChanged = false;
            m_UpperMainBarChanged = false;
            m_LowerMainBarChanged = false;
            m_StirrupChanged = false;
            m_MidBarChanged = false;
        }

        /// <summary>
        /// Clears the old error icons, then checks every field and does not stop at the first
        /// failure, so all bad boxes get an icon at once. It returns false if any check failed.
        /// Only the diameters in bars are accepted.
        /// </summary>
        public bool Check()
        {
            bool blnResult = true;
            Fd.ClearErrIcon(err, this);

            string[] bars = new[] { "D10", "D13", "D16", "D19", "D22", "D25" };

            // TypeName
            if (txtTypeName.Text == string.Empty)
            {
                blnResult = false;
                err.SetError(txtTypeName, "入力して下さい。");
            }

            // Width
            if (Information.IsNumeric(txtWidth.Text))
            {
                // IsNumeric passing first keeps Convert.ToSingle from throwing; "0" and "-5" both
                // fail the > 0 check.
                float f = Convert.ToSingle(txtWidth.Text);

                if (f <= 0)
                {
                    blnResult = false;
                    err.SetError(txtWidth, "0より大きい数値を入力して下さい。");
                }
            }
            else
            {
                blnResult = false;
                err.SetError(txtWidth, "0より大きい数値を入力して下さい。");
            }

            // Height
            if (Information.IsNumeric(txtHeight.Text))
            {
                float f = Convert.ToSingle(txtHeight.Text);

                if (f <= 0)
                {
                    blnResult = false;
                    err.SetError(txtHeight, "0より大きい数値を入力して下さい。");
                }
            }
            else
            {
                blnResult = false;
                err.SetError(txtHeight, "0より大きい数値を入力して下さい。");
            }

            // D
            if (Information.IsNumeric(txtD.Text))
            {
                // D is optional: non-numeric or empty text gets no error here, and the Object
                // getter drops the key instead.
                float f = Convert.ToSingle(txtD.Text);

                if (f <= 0)
                {
                    blnResult = false;
                    err.SetError(txtD, "0より大きい数値を入力して下さい。");
                }
            }

            // UpperMainBar
            if (txtUpperMainBar.Text != string.Empty)
            {
                // Comma-separated groups of "n-Dxx", where n is a positive integer with no leading
                // zero. "2-D16,1-D13" passes. "02-D16" fails the regex, "2-D17" fails the bars
                // list, and "2-D16, 1-D13" fails because " 1" has a leading space. One error
                // message covers any number of bad groups.
                var members = txtUpperMainBar.Text.Split(new[] { ',' });

                for (int i = 0; i < members.Length; i++)
                {
                    var words = members[i].Split(new[] { '-' });

                    // A group with no dash or more than one dash, such as "D16" or "2-D16-x",
                    // splits into other than two words and is rejected.
                    if (words.Length == 2)
                    {
                        var m = Regex.Match(words[0], @"^[1-9][0-9]*$");

                        if (!m.Success || !bars.Contains(words[1]))
                        {
                            blnResult = false;
                            err.SetError(txtUpperMainBar, "n-Dxxの形式で入力して下さい。");
                        }
                    }
                    else
                    {
                        blnResult = false;
                        err.SetError(txtUpperMainBar, "n-Dxxの形式で入力して下さい。");
                    }
                }
            }

            // LowerMainBar
            if (txtLowerMainBar.Text != string.Empty)
            {
                // Same rules as the upper bars: "n-Dxx" groups joined by commas, n a positive
                // integer with no leading zero, diameter from bars.
                var members = txtLowerMainBar.Text.Split(new[] { ',' });

                for (int i = 0; i < members.Length; i++)
                {
                    var words = members[i].Split(new[] { '-' });

                    if (words.Length == 2)
                    {
                        var m = Regex.Match(words[0], @"^[1-9][0-9]*$");

                        if (!m.Success || !bars.Contains(words[1]))
                        {
                            blnResult = false;
                            err.SetError(txtLowerMainBar, "n-Dxxの形式で入力して下さい。");
                        }
                    }
                    else
                    {
                        blnResult = false;
                        err.SetError(txtLowerMainBar, "n-Dxxの形式で入力して下さい。");
                    }
                }
            }

            // Stirrup
            if (txtStirrup.Text != string.Empty)
            {
                // Required. The part before the first "@" must be a listed diameter, and the pitch
                // after it must be numeric when present. "D10@200" and "D10" pass, "D10@" passes
                // with an empty pitch, "D10@abc" gets the pitch message and "10@200" gets the
                // diameter message.
                string barname = txtStirrup.Text;
                string pitch = string.Empty;

                int pos = barname.IndexOf("@");

                if (pos != -1)
                {
                    barname = txtStirrup.Text.Substring(0, pos);
                    pitch = txtStirrup.Text.Substring(pos + 1);
                }

                if (!bars.Contains(barname))
                {
                    blnResult = false;
                    err.SetError(txtStirrup, "D10, D13, D16, D19, D22, D25のいずれかを入力して下さい。");
                }
                else if (pitch != string.Empty && !Information.IsNumeric(pitch))
                {
                    blnResult = false;
                    err.SetError(txtStirrup, "Dxx@Pの形式(Pはﾋﾟｯﾁ)で入力して下さい。");
                }
            }
            else
            {
                blnResult = false;
                err.SetError(txtStirrup, "DxxまたはDxx@Pの形式(Pはﾋﾟｯﾁ)で入力して下さい。");
            }

            // MidBar
            if (txtMidBar.Text != string.Empty)
            {
                // Optional. Only the text after the first "-" is checked against bars, so "D10"
                // and "1-D10" both pass and the part before the dash is not validated.
                string barname = txtMidBar.Text;

                int pos = txtMidBar.Text.IndexOf("-");

                if (pos != -1)
                    barname = txtMidBar.Text.Substring(pos + 1);

                if (!bars.Contains(barname))
                {
                    blnResult = false;
                    err.SetError(txtMidBar, "D10, D13, D16, D19, D22, D25のいずれかを入力して下さい。");
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Disposes the components container (tooltip and error provider) before the base form's
        /// own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout. Numeric and code boxes have the IME turned off and the
        /// name box opens in Hiragana. The name box starts as 人通口. Only FormClosed and Load are
        /// wired here; the remaining handlers are attached in AddHandler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVentHole));
            sts = new StatusStrip();
            sl = new ToolStripStatusLabel();
            tip = new ToolTip(components);
            txtMidBar = new TextBox();
            txtD = new TextBox();
            txtStirrup = new TextBox();
            txtLowerMainBar = new TextBox();
            txtUpperMainBar = new TextBox();
            txtCode = new TextBox();
            btnUpdate = new Button();
            txtHeight = new TextBox();
            txtWidth = new TextBox();
            txtTypeName = new TextBox();
            err = new ErrorProvider(components);
            lblMidBar = new Label();
            lblD = new Label();
            lblStirrup = new Label();
            lblLowerMainBar = new Label();
            lblUpperMainBar = new Label();
            lblCode = new Label();
            txtLocation = new TextBox();
            lblLocation = new Label();
            lblX0 = new Label();
            lblSize = new Label();
            lblTypeName = new Label();
            lblPrompt = new Label();
            sts.SuspendLayout();
            ((ISupportInitialize)err).BeginInit();
            SuspendLayout();

            // sts
            sts.BackColor = Color.OldLace;
            sts.Items.AddRange(new ToolStripItem[] { sl });
            sts.Location = new System.Drawing.Point(0, 199);
            sts.Name = "sts";
            sts.Size = new Size(344, 22);
            sts.SizingGrip = false;
            sts.TabIndex = 22;

            // sl
            sl.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            sl.Name = "sl";
            sl.Size = new Size(0, 17);

            // txtMidBar
            txtMidBar.ImeMode = ImeMode.Off;
            txtMidBar.Location = new System.Drawing.Point(245, 135);
            txtMidBar.Name = "txtMidBar";
            txtMidBar.Size = new Size(85, 19);
            txtMidBar.TabIndex = 9;
            tip.SetToolTip(txtMidBar, "腹筋を入力します。");

            // txtD
            txtD.ImeMode = ImeMode.Off;
            txtD.Location = new System.Drawing.Point(280, 85);
            txtD.Name = "txtD";
            txtD.Size = new Size(50, 19);
            txtD.TabIndex = 5;
            tip.SetToolTip(txtD, "梁せい(mm)を入力します。");

            // txtStirrup
            txtStirrup.ImeMode = ImeMode.Off;
            txtStirrup.Location = new System.Drawing.Point(90, 135);
            txtStirrup.Name = "txtStirrup";
            txtStirrup.Size = new Size(85, 19);
            txtStirrup.TabIndex = 8;
            tip.SetToolTip(txtStirrup, "ｽﾀｰﾗｯﾌﾟを入力します。");

            // txtLowerMainBar
            txtLowerMainBar.ImeMode = ImeMode.Off;
            txtLowerMainBar.Location = new System.Drawing.Point(245, 110);
            txtLowerMainBar.Name = "txtLowerMainBar";
            txtLowerMainBar.Size = new Size(85, 19);
            txtLowerMainBar.TabIndex = 7;
            tip.SetToolTip(txtLowerMainBar, "下端筋を入力します。");

            // txtUpperMainBar
            txtUpperMainBar.ImeMode = ImeMode.Off;
            txtUpperMainBar.Location = new System.Drawing.Point(90, 110);
            txtUpperMainBar.Name = "txtUpperMainBar";
            txtUpperMainBar.Size = new Size(85, 19);
            txtUpperMainBar.TabIndex = 6;
            tip.SetToolTip(txtUpperMainBar, "上端筋を入力します。");

            // txtCode
            txtCode.ImeMode = ImeMode.Off;
            txtCode.Location = new System.Drawing.Point(245, 60);
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(85, 19);
            txtCode.TabIndex = 2;
            tip.SetToolTip(txtCode, "人通口符号を入力します。");

            // btnUpdate
            btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnUpdate.ForeColor = Color.Chocolate;
            btnUpdate.Location = new System.Drawing.Point(260, 165);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(70, 25);
            btnUpdate.TabIndex = 10;
            btnUpdate.Text = "更新";
            tip.SetToolTip(btnUpdate, "設定を更新します。");

            // txtHeight
            txtHeight.ImeMode = ImeMode.Off;
            txtHeight.Location = new System.Drawing.Point(160, 85);
            txtHeight.Name = "txtHeight";
            txtHeight.Size = new Size(50, 19);
            txtHeight.TabIndex = 4;
            tip.SetToolTip(txtHeight, "人通口の高さ(mm)を入力します。");

            // txtWidth
            txtWidth.ImeMode = ImeMode.Off;
            txtWidth.Location = new System.Drawing.Point(90, 85);
            txtWidth.Name = "txtWidth";
            txtWidth.Size = new Size(50, 19);
            txtWidth.TabIndex = 3;
            tip.SetToolTip(txtWidth, "人通口の幅(mm)を入力します。");

            // txtTypeName
            txtTypeName.ImeMode = ImeMode.Hiragana;
            txtTypeName.Location = new System.Drawing.Point(90, 60);
            txtTypeName.Name = "txtTypeName";
            txtTypeName.Size = new Size(85, 19);
            txtTypeName.TabIndex = 1;
            txtTypeName.Text = "人通口";
            tip.SetToolTip(txtTypeName, "人通口(換気口)の名称を入力します。");

            // err
            err.ContainerControl = this;

            // lblMidBar
            lblMidBar.Location = new System.Drawing.Point(185, 135);
            lblMidBar.Name = "lblMidBar";
            lblMidBar.Size = new Size(60, 20);
            lblMidBar.TabIndex = 21;
            lblMidBar.Text = "腹筋:";
            lblMidBar.TextAlign = ContentAlignment.MiddleRight;

            // lblD
            lblD.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            lblD.Location = new System.Drawing.Point(220, 85);
            lblD.Name = "lblD";
            lblD.Size = new Size(60, 20);
            lblD.TabIndex = 17;
            lblD.Text = "梁せい:";
            lblD.TextAlign = ContentAlignment.MiddleRight;

            // lblStirrup
            lblStirrup.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(128)));
            lblStirrup.Location = new System.Drawing.Point(10, 135);
            lblStirrup.Name = "lblStirrup";
            lblStirrup.Size = new Size(80, 20);
            lblStirrup.TabIndex = 20;
            lblStirrup.Text = "ｽﾀｰﾗｯﾌﾟ:";
            lblStirrup.TextAlign = ContentAlignment.MiddleRight;

            // lblLowerMainBar
            lblLowerMainBar.Location = new System.Drawing.Point(185, 110);
            lblLowerMainBar.Name = "lblLowerMainBar";
            lblLowerMainBar.Size = new Size(60, 20);
            lblLowerMainBar.TabIndex = 19;
            lblLowerMainBar.Text = "主筋(下):";
            lblLowerMainBar.TextAlign = ContentAlignment.MiddleRight;

            // lblUpperMainBar
            lblUpperMainBar.Location = new System.Drawing.Point(10, 110);
            lblUpperMainBar.Name = "lblUpperMainBar";
            lblUpperMainBar.Size = new Size(80, 20);
            lblUpperMainBar.TabIndex = 18;
            lblUpperMainBar.Text = "主筋(上):";
            lblUpperMainBar.TextAlign = ContentAlignment.MiddleRight;

            // lblCode
            lblCode.Location = new System.Drawing.Point(185, 60);
            lblCode.Name = "lblCode";
            lblCode.Size = new Size(60, 20);
            lblCode.TabIndex = 14;
            lblCode.Text = "符号:";
            lblCode.TextAlign = ContentAlignment.MiddleRight;

            // txtLocation
            txtLocation.ImeMode = ImeMode.Off;
            txtLocation.Location = new System.Drawing.Point(90, 35);
            txtLocation.Name = "txtLocation";
            txtLocation.ReadOnly = true;
            txtLocation.Size = new Size(240, 19);
            txtLocation.TabIndex = 0;

            // lblLocation
            lblLocation.BackColor = Color.OldLace;
            lblLocation.Location = new System.Drawing.Point(10, 35);
            lblLocation.Name = "lblLocation";
            lblLocation.Size = new Size(80, 20);
            lblLocation.TabIndex = 12;
            lblLocation.Text = "配置:";
            lblLocation.TextAlign = ContentAlignment.MiddleRight;

            // lblX0
            lblX0.Location = new System.Drawing.Point(140, 85);
            lblX0.Name = "lblX0";
            lblX0.Size = new Size(20, 20);
            lblX0.TabIndex = 16;
            lblX0.Text = "x";
            lblX0.TextAlign = ContentAlignment.MiddleCenter;

            // lblSize
            lblSize.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(128)));
            lblSize.Location = new System.Drawing.Point(10, 85);
            lblSize.Name = "lblSize";
            lblSize.Size = new Size(80, 20);
            lblSize.TabIndex = 15;
            lblSize.Text = "人通口(WxH):";
            lblSize.TextAlign = ContentAlignment.MiddleRight;

            // lblTypeName
            lblTypeName.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(128)));
            lblTypeName.Location = new System.Drawing.Point(10, 60);
            lblTypeName.Name = "lblTypeName";
            lblTypeName.Size = new Size(80, 20);
            lblTypeName.TabIndex = 13;
            lblTypeName.Text = "名称:";
            lblTypeName.TextAlign = ContentAlignment.MiddleRight;

            // lblPrompt
            lblPrompt.AutoSize = true;
            lblPrompt.Location = new System.Drawing.Point(10, 10);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Size = new Size(161, 12);
            lblPrompt.TabIndex = 11;
            lblPrompt.Text = "下記項目を設定して下さい。";
            lblPrompt.TextAlign = ContentAlignment.MiddleLeft;

            // frmVentHole
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.OldLace;
            ClientSize = new Size(344, 221);
            Controls.Add(txtMidBar);
            Controls.Add(lblMidBar);
            Controls.Add(txtD);
            Controls.Add(lblD);
            Controls.Add(txtStirrup);
            Controls.Add(lblStirrup);
            Controls.Add(txtLowerMainBar);
            Controls.Add(lblLowerMainBar);
            Controls.Add(txtUpperMainBar);
            Controls.Add(lblUpperMainBar);
            Controls.Add(txtCode);
            Controls.Add(lblCode);
            Controls.Add(txtLocation);
            Controls.Add(lblLocation);
            Controls.Add(btnUpdate);
            Controls.Add(txtHeight);
            Controls.Add(lblX0);
            Controls.Add(txtWidth);
            Controls.Add(lblSize);
            Controls.Add(txtTypeName);
            Controls.Add(lblTypeName);
            Controls.Add(lblPrompt);
            Controls.Add(sts);
            Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            ForeColor = Color.Chocolate;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            Name = "frmVentHole";
            StartPosition = FormStartPosition.Manual;
            FormClosed += new FormClosedEventHandler(frmVentHole_FormClosed);
            Load += new EventHandler(frmVentHole_Load);
            sts.ResumeLayout(false);
            sts.PerformLayout();
            ((ISupportInitialize)err).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
