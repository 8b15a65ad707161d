namespace FootingDesigner {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	using SYRALIO;

	/// <summary>
	/// Dialog for editing one wall line or a batch of them: the Object setter loads a clone into
	/// the controls, the Object getter writes the controls back into that clone, and
	/// btnUpdate_Click commits the result to the original or to every batch member. Change flags
	/// track which fields the user touched, so a batch update only overwrites those fields.
	/// </summary>
	public class frmWall : System.Windows.Forms.Form {

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Marks each field that fails Check with an error icon next to it.
		/// </summary>
		private System.Windows.Forms.ErrorProvider err;
		private System.Windows.Forms.TextBox txtNLRight;
		private System.Windows.Forms.Label lblNLRightPlus;
		private System.Windows.Forms.Label lblNLLeftPls;
		private System.Windows.Forms.ComboBox cboType;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblNS;
		private System.Windows.Forms.GroupBox grpAxForce;
		private System.Windows.Forms.Label lblNSRightPlus;
		private System.Windows.Forms.TextBox txtNSRightPlus;
		private System.Windows.Forms.Label lblNSLeftPlus;
		private System.Windows.Forms.TextBox txtNSLeftPlus;
		private System.Windows.Forms.Label lblNL;
		private System.Windows.Forms.TextBox txtNL;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.StatusStrip sts;
		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.Label lblNSRightMinus;
		private System.Windows.Forms.TextBox txtNSRightMinus;
		private System.Windows.Forms.Label lblNSLeftMinus;
		private System.Windows.Forms.TextBox txtNSLeftMinus;
		private System.Windows.Forms.Label lblMinus;
		private System.Windows.Forms.Label lblPlus;
		private System.Windows.Forms.Button btnInvert;

		/// <summary>
		/// InitializeComponent must run first so the controls exist, and m_Fd must be stored before
		/// SetComboList because that method reads IsFrameStructure from it.
		/// </summary>
		public frmWall(Fd fd, frmDesigner frm) {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			m_Fd = fd;
			m_FormDesigner = frm;
			SetComboList();

			// Right-end long-term force, minus-loading short-term forces and the invert button
			// apply only to frame structures, so they are hidden for any other structure.
			if (!this.m_Fd.IsFrameStructure) {
				this.lblNLLeftPls.Visible = false;
				this.lblNLRightPlus.Visible = false;
				this.txtNLRight.Visible = false;
				this.lblNSLeftMinus.Visible = false;
				this.lblNSRightMinus.Visible = false;
				this.txtNSLeftMinus.Visible = false;
				this.txtNSRightMinus.Visible = false;
				this.lblPlus.Visible = false;
				this.lblMinus.Visible = false;
				this.btnInvert.Visible = false;
			}
		}

		/// <summary>
		/// Each read changes m_Object in place and returns that same instance, so Object or Line
		/// must have been set first. Only the properties named in the chosen branch are
		/// overwritten; all others keep the values cloned from the source.
		/// </summary>
		public LineObject Object {
			get {
				// If the combo text matches none of the four types, the tag and drawing properties
				// are left as they were.
				if (this.cboType.Text == "耐力壁") {
					this.m_Object.Tag = WallTypeEnum.Bearing.ToString();
					this.m_Object.Thickness = 100;
					this.m_Object.IsFill = true;
					this.m_Object.FillColor = Color.Blue;
				}
				else if (this.cboType.Text == "支持壁") {
					this.m_Object.Tag = WallTypeEnum.Support.ToString();
					this.m_Object.Width = 2;
					this.m_Object.Thickness = 100;
					this.m_Object.IsFill = false;
				}
				else if (this.cboType.Text == "間仕切壁") {
					this.m_Object.Tag = WallTypeEnum.Partition.ToString();
					this.m_Object.Width = 1;
					this.m_Object.Thickness = 60;
					this.m_Object.IsFill = false;
				}
				else if (this.cboType.Text == "軸組耐力壁") {
					this.m_Object.Tag = WallTypeEnum.FrameBearing.ToString();
					this.m_Object.Style = System.Drawing.Drawing2D.DashStyle.Dash;
					this.m_Object.Width = 2;
					this.m_Object.Thickness = 0;
					this.m_Object.IsFill = false;
					this.m_Object.StartShape = LineEndShapeEnum.BearingJoint;
					this.m_Object.StartSize = new SizeF(150,150);
					this.m_Object.StartColor = Color.Aqua;
					this.m_Object.StartWidth = 1;
					this.m_Object.EndShape = LineEndShapeEnum.BearingJoint;
					this.m_Object.EndSize = new SizeF(150,150);
					this.m_Object.EndColor = Color.Aqua;
					this.m_Object.EndWidth = 1;
				}
				// The name is derived after the tag is set so it reflects the newly chosen wall
				// type.
				this.m_Object.Name = Fd.GetLineName(this.m_Object);
				// Wall structures keep one NL key, while other structures keep NLLeft and NLRight;
				// the other scheme's keys are removed so only one set remains. An empty right box
				// leaves any existing NLRight value untouched.
				if (m_Fd.Structure == "壁構造") {
					this.m_Object.Info.Set("NL",this.txtNL.Text);
					this.m_Object.Info.Remove("NLLeft");
					this.m_Object.Info.Remove("NLRight");
				}
				else {
					this.m_Object.Info.Set("NLLeft",this.txtNL.Text);
					if (this.txtNLRight.Text != string.Empty) this.m_Object.Info.Set("NLRight",this.txtNLRight.Text);
					this.m_Object.Info.Remove("NL");
				}

				// Both Bearing and FrameBearing contain "Bearing", so both keep short-term forces.
				// Plus values go under the plain NSLeft/NSRight keys and under the Plus keys, and
				// minus values are written only when their boxes are filled.
				if (this.m_Object.Tag.IndexOf("Bearing") != -1) {
					this.m_Object.Info.Set("NSLeft",this.txtNSLeftPlus.Text);
					this.m_Object.Info.Set("NSRight",this.txtNSRightPlus.Text);
					this.m_Object.Info.Set("NSLeftPlus",this.txtNSLeftPlus.Text);
					this.m_Object.Info.Set("NSRightPlus",this.txtNSRightPlus.Text);
					if (this.txtNSLeftMinus.Text != string.Empty) this.m_Object.Info.Set("NSLeftMinus",this.txtNSLeftMinus.Text);
					if (this.txtNSRightMinus.Text != string.Empty) this.m_Object.Info.Set("NSRightMinus",this.txtNSRightMinus.Text);
				}
				else {
					// Walls that are not bearing walls carry no short-term forces, so every
					// short-term key is dropped.
					this.m_Object.Info.Remove("NSLeft");
					this.m_Object.Info.Remove("NSRight");
					this.m_Object.Info.Remove("NSLeftPlus");
					this.m_Object.Info.Remove("NSRightPlus");
					this.m_Object.Info.Remove("NSLeftMinus");
					this.m_Object.Info.Remove("NSRightMinus");
				}

				return this.m_Object;
			}
			// The original is kept in m_Source and only a clone is edited, so the source stays
			// unchanged until Update copies values back. In batch mode the setter stops here,
			// leaving the controls and flags untouched.
			set {
				this.m_Source = value;
				this.m_Object = value.Clone();
				if(this.m_IsMulti) {
					return;
				}

				// An unknown tag leaves the combo on its previous selection. Once handlers are
				// attached, this assignment can fire cboType_SelectedIndexChanged, which zeroes
				// the short-term boxes, so the boxes are cleared and refilled afterwards.
				if (this.m_Object.Tag == WallTypeEnum.Bearing.ToString()) this.cboType.Text = "耐力壁";
				else if (this.m_Object.Tag == WallTypeEnum.Support.ToString()) this.cboType.Text = "支持壁";
				else if (this.m_Object.Tag == WallTypeEnum.Partition.ToString()) this.cboType.Text = "間仕切壁";
				else if (this.m_Object.Tag == WallTypeEnum.FrameBearing.ToString()) this.cboType.Text = "軸組耐力壁";
				
				// Clear every box first so keys missing from this object don't show values left
				// over from a previously loaded wall.
				this.txtNL.Text = string.Empty;
				this.txtNLRight.Text = string.Empty;
				this.txtNSLeftPlus.Text = string.Empty;
				this.txtNSRightPlus.Text = string.Empty;
				this.txtNSLeftMinus.Text = string.Empty;
				this.txtNSRightMinus.Text = string.Empty;

				if (m_Fd.Structure == "壁構造") {
					if (this.m_Object.Info.ContainsKey("NL")) this.txtNL.Text = this.m_Object.Info["NL"].ToString();
				}
				else {
					if (this.m_Object.Info.ContainsKey("NLLeft")) this.txtNL.Text = this.m_Object.Info["NLLeft"].ToString();
					if (this.m_Object.Info.ContainsKey("NLRight")) this.txtNLRight.Text = this.m_Object.Info["NLRight"].ToString();
				}

				// Plus keys take precedence; the plain NSLeft/NSRight keys are used only when no
				// Plus key exists.
				if (this.m_Object.Info.ContainsKey("NSLeftPlus")) this.txtNSLeftPlus.Text = this.m_Object.Info["NSLeftPlus"].ToString();
				else if (this.m_Object.Info.ContainsKey("NSLeft")) this.txtNSLeftPlus.Text = this.m_Object.Info["NSLeft"].ToString();
				if (this.m_Object.Info.ContainsKey("NSRightPlus")) this.txtNSRightPlus.Text = this.m_Object.Info["NSRightPlus"].ToString();
				else if (this.m_Object.Info.ContainsKey("NSRight")) this.txtNSRightPlus.Text = this.m_Object.Info["NSRight"].ToString();
				if (m_Object.Info.ContainsKey("NSLeftMinus")) this.txtNSLeftMinus.Text = this.m_Object.Info["NSLeftMinus"].ToString();
				if (m_Object.Info.ContainsKey("NSRightMinus")) this.txtNSRightMinus.Text = this.m_Object.Info["NSRightMinus"].ToString();


				// Filling the boxes fires the TextChanged handlers and sets the change flags, so
				// they are reset only after loading is done.
				this.InitializeFlag();

				// An index of -1 means no number is shown in the title.
				if (this.m_Index != -1) this.Text = Application.ProductName + "：壁(" + this.m_Index.ToString() + ")";
				else this.Text = Application.ProductName + "：壁";
			}
		}

		/// <summary>
		/// Unlike the Object setter, this stores the given instance itself without cloning it and
		/// without setting m_Source, so later reads of Object modify that instance directly.
		/// </summary>
		public LineObject Line {
			set {
				this.m_Object = value;
			}
		}

		/// <summary>
		/// Target list for batch updates; used only when IsMulti is true.
		/// </summary>
		public Lines MultiObjects {
			set {
				this.m_MultiObjects = value;
			}
		}

		public int Index {
			set {
				this.m_Index = value;
			}
		}

		public string LocationInfo {
			set {
				this.txtLocation.Text = value;
			}
		}

		/// <summary>
		/// Must be set before Object, because the Object setter checks it to skip loading values
		/// into the controls.
		/// </summary>
		public bool IsMulti {
			set {
				this.m_IsMulti = value;
			}
		}

		public bool HideUpdateButton {
			set {
				this.btnUpdate.Visible = !value;
			}
		}

		public void Select1st() {
			this.txtNL.Focus();
		}

		/// <summary>
		/// Handlers are attached in finally so they are registered even if setting the title
		/// throws. Because they are attached only at load time, values filled in before the form
		/// loads don't set any change flags.
		/// </summary>
		private void frmWall_Load(object sender, System.EventArgs e) {
			try {
				this.Cursor = Cursors.WaitCursor;
				if (this.m_Index != -1) this.Text = Application.ProductName + "：壁(" + this.m_Index.ToString() + ")";
				else this.Text = Application.ProductName + "：壁";
			}
			catch (Exception ex) {
				MessageBox.Show (ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally {
				this.AddHandler();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Releases the designer's selection whenever the dialog closes, however it was closed.
		/// </summary>
		private void frmWall_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			m_FormDesigner.ClearSelectedObjects();
		}

		/// <summary>
		/// Shows a status-bar hint chosen by the hovered control's Name.
		/// </summary>
		private void Control_MouseEnter(object sender, System.EventArgs e) {
			Control ctl = (Control)sender;
			switch (ctl.Name) {
				case "txtLocation":
					this.sl.Text = "壁位置を示します。";
					break;
				case "txtType":
					this.sl.Text = "壁種別を選択します。";
					break;
				// The same box means the single long-term force for wall structures and the
				// left-column force for any other structure, so the hint follows m_Fd.Structure.
				case "txtNL":
					if(this.m_Fd.Structure=="壁構造") this.sl.Text = "長期軸力(kN)を入力します。";
					else this.sl.Text = "左端柱の長期軸力(kN)を入力します。";
					break;
				case "txtNLRight":
					this.sl.Text = "右端柱の長期軸力(kN)を入力します。";
					break;
				case "txtNSLeftPlus":
					if (this.m_Fd.Structure == "壁構造") this.sl.Text = "左端の短期軸力(kN)を入力します。";
					else this.sl.Text = "正加力時の左端の短期軸力(kN)を入力します。";
					break;
				case "txtNSRightPlus":
					if (this.m_Fd.Structure == "壁構造") this.sl.Text = "右端の短期軸力(kN)を入力します。";
					else this.sl.Text = "正加力時の右端の短期軸力(kN)を入力します。";
					break;
				case "txtNSLeftMinus":
					this.sl.Text = "負加力時の左端の短期軸力(kN)を入力します。";
					break;
				case "txtNSRightMinus":
					this.sl.Text = "負加力時の右端の短期軸力(kN)を入力します。";
					break;
				case "btnInvert":
					this.sl.Text = "正加力時の符号を反転して負加力時の短期軸力に転記します。";
					break;
				case "btnUpdate":
					this.sl.Text = "設定を更新します。";
					break;
				default:
					this.sl.Text = string.Empty;
					break;
			}
		}

		private void Control_MouseLeave(object sender, System.EventArgs e) {
			this.sl.Text = string.Empty;
		}

		/// <summary>
		/// Both bearing-wall items contain the substring "耐力壁", so only the support and partition
		/// types zero the four short-term boxes. Each box whose text actually changes also raises
		/// its NS change flag.
		/// </summary>
		private void cboType_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.m_TypeChanged = true;
			if (this.cboType.Text.IndexOf("耐力壁") == -1) {
				this.txtNSLeftPlus.Text = "0";
				this.txtNSRightPlus.Text = "0";
				this.txtNSLeftMinus.Text = "0";
				this.txtNSRightMinus.Text = "0";
			}
		}

		private void txtNL_TextChanged(object sender, EventArgs e) {
			this.m_NLChanged = true;
		}

		private void txtNLRight_TextChanged(object sender, EventArgs e) {
			this.m_NLRightChanged = true;
		}

		/// <summary>
		/// One handler serves all four short-term boxes and tells them apart by reference.
		/// </summary>
		private void txtNS_TextChanged(object sender, EventArgs e) {
			TextBox txt = (TextBox)sender;
			if (txt == this.txtNSLeftPlus) this.m_NSLeftPlusChanged = true;
			else if (txt == this.txtNSRightPlus) this.m_NSRightPlusChanged = true;
			else if (txt == this.txtNSLeftMinus) this.m_NSLeftMinusChanged = true;
			else if (txt == this.txtNSRightMinus) this.m_NSRightMinusChanged = true;
		}

		/// <summary>
		/// Runs only when both plus values are numeric; otherwise nothing changes. Example: left
		/// "12.5" and right "-3" give minus values "-12.5" and "3", and writing them sets both
		/// minus change flags.
		/// </summary>
		private void btnInvert_Click(object sender, EventArgs e) {
			if (Microsoft.VisualBasic.Information.IsNumeric(this.txtNSLeftPlus.Text) && Microsoft.VisualBasic.Information.IsNumeric(this.txtNSRightPlus.Text)) {
				float left = Convert.ToSingle(this.txtNSLeftPlus.Text);
				float right = Convert.ToSingle(this.txtNSRightPlus.Text);
				this.txtNSLeftMinus.Text = (-left).ToString();
				this.txtNSRightMinus.Text = (-right).ToString();
			}
		}

		/// <summary>
		/// Nothing is committed unless Check passes.
		/// </summary>
		private void btnUpdate_Click(object sender, System.EventArgs e) {
			try {
				if (!this.Check()) {
					MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (!this.m_IsMulti) {
					// Copies values property by property onto the original instance rather than
					// replacing it, so anything else that references m_Source sees the update.
					LineObject Line = this.Object;
					this.m_Source.Tag = Line.Tag;
					this.m_Source.Color = Line.Color;
					this.m_Source.Style = Line.Style;
					this.m_Source.Width = Line.Width;
					this.m_Source.Thickness = Line.Thickness;
					this.m_Source.IsFill = Line.IsFill;
					this.m_Source.FillColor = Line.FillColor;
					this.m_Source.StartShape = Line.StartShape;
					this.m_Source.StartSize = Line.StartSize;
					this.m_Source.StartColor = Line.StartColor;
					this.m_Source.StartWidth = Line.StartWidth;
					this.m_Source.EndShape = Line.EndShape;
					this.m_Source.EndSize = Line.EndSize;
					this.m_Source.EndColor = Line.EndColor;
					this.m_Source.EndWidth = Line.EndWidth;
					this.m_Source.Info.Clear();
					// A cloned dictionary is assigned so later edits to m_Object's Info don't
					// reach the source.
					this.m_Source.Info = Line.Info.Clone();
				}
				else {

					LineObject civil = this.Object;
					// For each selected object, only the fields whose change flag is set are
					// overwritten, so untouched fields keep their per-object values.
					for (int i = 0; i < this.m_MultiObjects.Count; i++) {
						// Type defaults mirror the Object getter and are reapplied only when the
						// combo selection changed.
						if (this.m_TypeChanged) {
							if (this.cboType.Text == "耐力壁") {
								this.m_MultiObjects[i].Tag = WallTypeEnum.Bearing.ToString();
								this.m_MultiObjects[i].Thickness = 100;
								this.m_MultiObjects[i].IsFill = true;
								this.m_MultiObjects[i].FillColor = Color.Blue;
							}
							else if (this.cboType.Text == "支持壁") {
								this.m_MultiObjects[i].Tag = WallTypeEnum.Support.ToString();
								this.m_MultiObjects[i].Width = 2;
								this.m_MultiObjects[i].Thickness = 100;
								this.m_MultiObjects[i].IsFill = false;
							}
							else if (this.cboType.Text == "間仕切壁") {
								this.m_MultiObjects[i].Tag = WallTypeEnum.Partition.ToString();
								this.m_MultiObjects[i].Width = 1;
								this.m_MultiObjects[i].Thickness = 60;
								this.m_MultiObjects[i].IsFill = false;
							}
							else if (this.cboType.Text == "軸組耐力壁") {
								this.m_MultiObjects[i].Tag = WallTypeEnum.FrameBearing.ToString();
								this.m_MultiObjects[i].Style = System.Drawing.Drawing2D.DashStyle.Dash;
								this.m_MultiObjects[i].Width = 2;
								this.m_MultiObjects[i].Thickness = 0;
								this.m_MultiObjects[i].IsFill = false;
								this.m_MultiObjects[i].StartShape = LineEndShapeEnum.BearingJoint;
								this.m_MultiObjects[i].StartSize = new SizeF(150,150);
								this.m_MultiObjects[i].StartColor = Color.Aqua;
								this.m_MultiObjects[i].StartWidth = 1;
								this.m_MultiObjects[i].EndShape = LineEndShapeEnum.BearingJoint;
								this.m_MultiObjects[i].EndSize = new SizeF(150,150);
								this.m_MultiObjects[i].EndColor = Color.Aqua;
								this.m_MultiObjects[i].EndWidth = 1;
							}
						}
						if (m_Fd.Structure == "壁構造") {
							if (this.m_NLChanged) {
								// Non-numeric text removes the key rather than storing it.
								// Example: if the user clears the NL box, the flag is set,
								// IsNumeric fails on the empty text, and NL is removed from every
								// selected object.
								if (Microsoft.VisualBasic.Information.IsNumeric(this.txtNL.Text)) this.m_MultiObjects[i].Info.Set("NL", this.txtNL.Text);
								else this.m_MultiObjects[i].Info.Remove("NL");
							}
						}
						else {
							if (this.m_NLChanged) {
								if (Microsoft.VisualBasic.Information.IsNumeric(this.txtNL.Text)) this.m_MultiObjects[i].Info.Set("NLLeft", this.txtNL.Text);
								else this.m_MultiObjects[i].Info.Remove("NLLeft");
							}
							if (this.m_NLRightChanged) {
								if (Microsoft.VisualBasic.Information.IsNumeric(this.txtNLRight.Text)) this.m_MultiObjects[i].Info.Set("NLRight", this.txtNLRight.Text);
								else this.m_MultiObjects[i].Info.Remove("NLRight");
							}
						}

						// As in the Object getter, plus values are stored under both the plain and
						// the Plus keys, and both are removed together.
						if (this.m_NSLeftPlusChanged) {
							if (Microsoft.VisualBasic.Information.IsNumeric(this.txtNSLeftPlus.Text)) {
								this.m_MultiObjects[i].Info.Set("NSLeft", this.txtNSLeftPlus.Text);
								this.m_MultiObjects[i].Info.Set("NSLeftPlus", this.txtNSLeftPlus.Text);
							}
							else {
								this.m_MultiObjects[i].Info.Remove("NSLeft");
								this.m_MultiObjects[i].Info.Remove("NSLeftPlus");
							}
						}
						if (this.m_NSRightPlusChanged) {
							if (Microsoft.VisualBasic.Information.IsNumeric(this.txtNSRightPlus.Text)) {
								this.m_MultiObjects[i].Info.Set("NSRight", this.txtNSRightPlus.Text);
								this.m_MultiObjects[i].Info.Set("NSRightPlus", this.txtNSRightPlus.Text);
							}
							else {
								this.m_MultiObjects[i].Info.Remove("NSRight");
								this.m_MultiObjects[i].Info.Remove("NSRightPlus");
							}
						}

						if (this.m_NSLeftMinusChanged) {
							if (Microsoft.VisualBasic.Information.IsNumeric(this.txtNSLeftMinus.Text)) {
								this.m_MultiObjects[i].Info.Set("NSLeftMinus", this.txtNSLeftMinus.Text);
							}
							else {
								this.m_MultiObjects[i].Info.Remove("NSLeftMinus");
							}
						}
						if (this.m_NSRightMinusChanged) {
							if (Microsoft.VisualBasic.Information.IsNumeric(this.txtNSRightMinus.Text)) {
								this.m_MultiObjects[i].Info.Set("NSRightMinus", this.txtNSRightMinus.Text);
							}
							else {
								this.m_MultiObjects[i].Info.Remove("NSRightMinus");
							}
						}
					}
					// Clears the designer's selection after a batch update.
					this.m_FormDesigner.ClearSelectedObjects();
				}
				// Resets the flags so the next Update applies only edits made after this one.
				this.InitializeFlag();
			}
			catch (Exception ex) {
				MessageBox.Show (ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Called once, from the Load handler.
		/// </summary>
		private void AddHandler() {
			//Event handlers for MouseEnter
			this.txtLocation.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.cboType.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.txtNL.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.txtNLRight.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.txtNSLeftPlus.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.txtNSRightPlus.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.txtNSLeftMinus.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.txtNSRightMinus.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.btnInvert.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
			this.btnUpdate.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

			//Event handlers for MouseLeave
			this.txtLocation.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.cboType.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.txtNL.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.txtNLRight.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.txtNSLeftPlus.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.txtNSRightPlus.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.txtNSLeftMinus.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.txtNSRightMinus.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.btnInvert.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
			this.btnUpdate.MouseLeave += new System.EventHandler(this.Control_MouseLeave);

			//Event handlers for value changes and clicks
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
			this.txtNL.TextChanged += new System.EventHandler(this.txtNL_TextChanged);
			this.txtNLRight.TextChanged += new System.EventHandler(this.txtNLRight_TextChanged);
			this.txtNSLeftPlus.TextChanged += new System.EventHandler(this.txtNS_TextChanged);
			this.txtNSRightPlus.TextChanged += new System.EventHandler(this.txtNS_TextChanged);
			this.txtNSLeftMinus.TextChanged += new System.EventHandler(this.txtNS_TextChanged);
			this.txtNSRightMinus.TextChanged += new System.EventHandler(this.txtNS_TextChanged);
			this.btnInvert.Click += new System.EventHandler(this.btnInvert_Click);
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);

		}

		private void InitializeFlag() {
			this.m_TypeChanged = false;
			this.m_NLChanged = false;
			this.m_NLRightChanged = false;
			this.m_NSLeftPlusChanged = false;
			this.m_NSRightPlusChanged = false;
			this.m_NSLeftMinusChanged = false;
			this.m_NSRightMinusChanged = false;
		}

		/// <summary>
		/// Replaces the designer's four items: non-frame structures get the three plain wall types,
		/// and frame structures get only the frame bearing wall.
		/// </summary>
		private void SetComboList() {
			this.cboType.Items.Clear();
			if (!this.m_Fd.IsFrameStructure) {
				this.cboType.Items.Add("耐力壁");
				this.cboType.Items.Add("支持壁");
				this.cboType.Items.Add("間仕切壁");
			}
			else {
				this.cboType.Items.Add("軸組耐力壁");
			}
		}

		/// <summary>
		/// Checks every field instead of stopping at the first failure, so all invalid fields are
		/// marked at once, and returns false if any check failed. The right long-term force and the
		/// minus forces are required only when Structure equals "軸組構造".
		/// </summary>
		public bool Check() {
			bool blnReturn = true;
			// Clears earlier error icons so fields that have been corrected lose their marks.
			Fd.ClearErrIcon(err, this);
			// The index is -1 when nothing is selected, for example when the loaded tag matched
			// none of the items SetComboList added.
			if (this.cboType.SelectedIndex ==-1) {
				blnReturn = false;
				err.SetError(this.cboType, "選択して下さい。");
			}
			if (!Microsoft.VisualBasic.Information.IsNumeric(txtNL.Text)) {
				blnReturn = false;
				err.SetError(this.txtNL, "数値を入力して下さい。");
			}
			if (m_Fd.Structure == "軸組構造") {
				if (!Microsoft.VisualBasic.Information.IsNumeric(txtNLRight.Text)) {
					blnReturn = false;
					err.SetError(this.txtNLRight, "数値を入力して下さい。");
				}
			}
			if (!Microsoft.VisualBasic.Information.IsNumeric(txtNSLeftPlus.Text)) {
				blnReturn = false;
				err.SetError(this.txtNSLeftPlus, "数値を入力して下さい。");
			}
			if (!Microsoft.VisualBasic.Information.IsNumeric(txtNSRightPlus.Text)) {
				blnReturn = false;
				err.SetError(this.txtNSRightPlus, "数値を入力して下さい。");
			}
			if (m_Fd.Structure == "軸組構造") {
				if (!Microsoft.VisualBasic.Information.IsNumeric(txtNSLeftMinus.Text)) {
					blnReturn = false;
					err.SetError(this.txtNSLeftMinus, "数値を入力して下さい。");
				}
				if (!Microsoft.VisualBasic.Information.IsNumeric(txtNSRightMinus.Text)) {
					blnReturn = false;
					err.SetError(this.txtNSRightMinus, "数値を入力して下さい。");
				}
			}
			return blnReturn;
		}


		#region Dispose
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, and with it the ErrorProvider, only on explicit
			// disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWall));
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.txtNLRight = new System.Windows.Forms.TextBox();
			this.lblNLRightPlus = new System.Windows.Forms.Label();
			this.lblNLLeftPls = new System.Windows.Forms.Label();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.lblNS = new System.Windows.Forms.Label();
			this.grpAxForce = new System.Windows.Forms.GroupBox();
			this.lblNSRightPlus = new System.Windows.Forms.Label();
			this.txtNSRightPlus = new System.Windows.Forms.TextBox();
			this.lblNSLeftPlus = new System.Windows.Forms.Label();
			this.txtNSLeftPlus = new System.Windows.Forms.TextBox();
			this.lblNL = new System.Windows.Forms.Label();
			this.txtNL = new System.Windows.Forms.TextBox();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.lblNSRightMinus = new System.Windows.Forms.Label();
			this.txtNSRightMinus = new System.Windows.Forms.TextBox();
			this.lblNSLeftMinus = new System.Windows.Forms.Label();
			this.txtNSLeftMinus = new System.Windows.Forms.TextBox();
			this.lblPlus = new System.Windows.Forms.Label();
			this.lblMinus = new System.Windows.Forms.Label();
			this.btnInvert = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			this.sts.SuspendLayout();
			this.SuspendLayout();
			// 
			// err
			// 
			this.err.ContainerControl = this;
			// 
			// sts
			// 
			this.sts.BackColor = System.Drawing.Color.Lavender;
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 209);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(334, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 23;
			// 
			// sl
			// 
			this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// txtNLRight
			// 
			this.txtNLRight.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtNLRight.Location = new System.Drawing.Point(205, 95);
			this.txtNLRight.Name = "txtNLRight";
			this.txtNLRight.Size = new System.Drawing.Size(60, 19);
			this.txtNLRight.TabIndex = 3;
			this.txtNLRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNLRightPlus
			// 
			this.lblNLRightPlus.ForeColor = System.Drawing.Color.Navy;
			this.lblNLRightPlus.Location = new System.Drawing.Point(185, 95);
			this.lblNLRightPlus.Name = "lblNLRightPlus";
			this.lblNLRightPlus.Size = new System.Drawing.Size(20, 20);
			this.lblNLRightPlus.TabIndex = 15;
			this.lblNLRightPlus.Text = "右";
			this.lblNLRightPlus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNLLeftPls
			// 
			this.lblNLLeftPls.ForeColor = System.Drawing.Color.Navy;
			this.lblNLLeftPls.Location = new System.Drawing.Point(95, 95);
			this.lblNLLeftPls.Name = "lblNLLeftPls";
			this.lblNLLeftPls.Size = new System.Drawing.Size(20, 20);
			this.lblNLLeftPls.TabIndex = 14;
			this.lblNLLeftPls.Text = "左";
			this.lblNLLeftPls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboType
			// 
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.FormattingEnabled = true;
			this.cboType.Items.AddRange(new object[] {
            "耐力壁",
            "支持壁",
            "間仕切壁",
            "軸組耐力壁"});
			this.cboType.Location = new System.Drawing.Point(95, 70);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(170, 20);
			this.cboType.TabIndex = 1;
			// 
			// lblType
			// 
			this.lblType.ForeColor = System.Drawing.Color.Navy;
			this.lblType.Location = new System.Drawing.Point(10, 70);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(85, 20);
			this.lblType.TabIndex = 12;
			this.lblType.Text = "壁種別:";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNS
			// 
			this.lblNS.ForeColor = System.Drawing.Color.Navy;
			this.lblNS.Location = new System.Drawing.Point(10, 120);
			this.lblNS.Name = "lblNS";
			this.lblNS.Size = new System.Drawing.Size(85, 20);
			this.lblNS.TabIndex = 16;
			this.lblNS.Text = "短期軸力(kN):";
			this.lblNS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpAxForce
			// 
			this.grpAxForce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.grpAxForce.Location = new System.Drawing.Point(5, 55);
			this.grpAxForce.Name = "grpAxForce";
			this.grpAxForce.Size = new System.Drawing.Size(320, 10);
			this.grpAxForce.TabIndex = 11;
			this.grpAxForce.TabStop = false;
			// 
			// lblNSRightPlus
			// 
			this.lblNSRightPlus.ForeColor = System.Drawing.Color.Navy;
			this.lblNSRightPlus.Location = new System.Drawing.Point(185, 120);
			this.lblNSRightPlus.Name = "lblNSRightPlus";
			this.lblNSRightPlus.Size = new System.Drawing.Size(20, 20);
			this.lblNSRightPlus.TabIndex = 18;
			this.lblNSRightPlus.Text = "右";
			this.lblNSRightPlus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNSRightPlus
			// 
			this.txtNSRightPlus.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtNSRightPlus.Location = new System.Drawing.Point(205, 120);
			this.txtNSRightPlus.Name = "txtNSRightPlus";
			this.txtNSRightPlus.Size = new System.Drawing.Size(60, 19);
			this.txtNSRightPlus.TabIndex = 5;
			this.txtNSRightPlus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNSLeftPlus
			// 
			this.lblNSLeftPlus.ForeColor = System.Drawing.Color.Navy;
			this.lblNSLeftPlus.Location = new System.Drawing.Point(95, 120);
			this.lblNSLeftPlus.Name = "lblNSLeftPlus";
			this.lblNSLeftPlus.Size = new System.Drawing.Size(20, 20);
			this.lblNSLeftPlus.TabIndex = 17;
			this.lblNSLeftPlus.Text = "左";
			this.lblNSLeftPlus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNSLeftPlus
			// 
			this.txtNSLeftPlus.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtNSLeftPlus.Location = new System.Drawing.Point(115, 120);
			this.txtNSLeftPlus.Name = "txtNSLeftPlus";
			this.txtNSLeftPlus.Size = new System.Drawing.Size(60, 19);
			this.txtNSLeftPlus.TabIndex = 4;
			this.txtNSLeftPlus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNL
			// 
			this.lblNL.ForeColor = System.Drawing.Color.Navy;
			this.lblNL.Location = new System.Drawing.Point(10, 95);
			this.lblNL.Name = "lblNL";
			this.lblNL.Size = new System.Drawing.Size(85, 20);
			this.lblNL.TabIndex = 13;
			this.lblNL.Text = "長期軸力(kN):";
			this.lblNL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNL
			// 
			this.txtNL.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtNL.Location = new System.Drawing.Point(115, 95);
			this.txtNL.Name = "txtNL";
			this.txtNL.Size = new System.Drawing.Size(60, 19);
			this.txtNL.TabIndex = 2;
            this.txtNL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdate.ForeColor = System.Drawing.Color.Navy;
			this.btnUpdate.Location = new System.Drawing.Point(250, 175);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(70, 25);
			this.btnUpdate.TabIndex = 8;
			this.btnUpdate.Text = "更新";
			// 
			// txtLocation
			// 
			this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtLocation.Location = new System.Drawing.Point(95, 30);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.ReadOnly = true;
			this.txtLocation.Size = new System.Drawing.Size(230, 19);
			this.txtLocation.TabIndex = 0;
			// 
			// lblLocation
			// 
			this.lblLocation.BackColor = System.Drawing.Color.Lavender;
			this.lblLocation.ForeColor = System.Drawing.Color.Navy;
			this.lblLocation.Location = new System.Drawing.Point(10, 30);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(85, 20);
			this.lblLocation.TabIndex = 10;
			this.lblLocation.Text = "配置(長さ):";
			this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.ForeColor = System.Drawing.Color.Navy;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(269, 12);
			this.lblPrompt.TabIndex = 9;
			this.lblPrompt.Text = "壁種別, 軸力を入力して下さい(下向きがﾌﾟﾗｽ)。";
			this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNSRightMinus
			// 
			this.lblNSRightMinus.ForeColor = System.Drawing.Color.Navy;
			this.lblNSRightMinus.Location = new System.Drawing.Point(185, 145);
			this.lblNSRightMinus.Name = "lblNSRightMinus";
			this.lblNSRightMinus.Size = new System.Drawing.Size(20, 20);
			this.lblNSRightMinus.TabIndex = 21;
			this.lblNSRightMinus.Text = "右";
			this.lblNSRightMinus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNSRightMinus
			// 
			this.txtNSRightMinus.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtNSRightMinus.Location = new System.Drawing.Point(205, 145);
			this.txtNSRightMinus.Name = "txtNSRightMinus";
			this.txtNSRightMinus.Size = new System.Drawing.Size(60, 19);
			this.txtNSRightMinus.TabIndex = 7;
			this.txtNSRightMinus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNSLeftMinus
			// 
			this.lblNSLeftMinus.ForeColor = System.Drawing.Color.Navy;
			this.lblNSLeftMinus.Location = new System.Drawing.Point(95, 145);
			this.lblNSLeftMinus.Name = "lblNSLeftMinus";
			this.lblNSLeftMinus.Size = new System.Drawing.Size(20, 20);
			this.lblNSLeftMinus.TabIndex = 20;
			this.lblNSLeftMinus.Text = "左";
			this.lblNSLeftMinus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNSLeftMinus
			// 
			this.txtNSLeftMinus.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtNSLeftMinus.Location = new System.Drawing.Point(115, 145);
			this.txtNSLeftMinus.Name = "txtNSLeftMinus";
			this.txtNSLeftMinus.Size = new System.Drawing.Size(60, 19);
			this.txtNSLeftMinus.TabIndex = 6;
			this.txtNSLeftMinus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPlus
			// 
			this.lblPlus.ForeColor = System.Drawing.Color.Navy;
			this.lblPlus.Location = new System.Drawing.Point(270, 120);
			this.lblPlus.Name = "lblPlus";
			this.lblPlus.Size = new System.Drawing.Size(55, 20);
			this.lblPlus.TabIndex = 19;
			this.lblPlus.Text = "…正加力";
			this.lblPlus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMinus
			// 
			this.lblMinus.ForeColor = System.Drawing.Color.Navy;
			this.lblMinus.Location = new System.Drawing.Point(270, 145);
			this.lblMinus.Name = "lblMinus";
			this.lblMinus.Size = new System.Drawing.Size(55, 20);
			this.lblMinus.TabIndex = 22;
			this.lblMinus.Text = "…負加力";
			this.lblMinus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnInvert
			// 
			this.btnInvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInvert.ForeColor = System.Drawing.Color.Navy;
			this.btnInvert.Location = new System.Drawing.Point(50, 142);
			this.btnInvert.Name = "btnInvert";
			this.btnInvert.Size = new System.Drawing.Size(40, 25);
			this.btnInvert.TabIndex = 24;
			this.btnInvert.Text = "反転";
			// 
			// frmWall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(334, 231);
			this.Controls.Add(this.btnInvert);
			this.Controls.Add(this.lblMinus);
			this.Controls.Add(this.lblPlus);
			this.Controls.Add(this.lblNSRightMinus);
			this.Controls.Add(this.txtNSRightMinus);
			this.Controls.Add(this.lblNSLeftMinus);
			this.Controls.Add(this.txtNSLeftMinus);
			this.Controls.Add(this.txtNLRight);
			this.Controls.Add(this.lblNLRightPlus);
			this.Controls.Add(this.lblNLLeftPls);
			this.Controls.Add(this.cboType);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.lblNS);
			this.Controls.Add(this.grpAxForce);
			this.Controls.Add(this.lblNSRightPlus);
			this.Controls.Add(this.txtNSRightPlus);
			this.Controls.Add(this.lblNSLeftPlus);
			this.Controls.Add(this.txtNSLeftPlus);
			this.Controls.Add(this.lblNL);
			this.Controls.Add(this.txtNL);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.Color.Blue;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmWall";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWall_FormClosed);
			this.Load += new System.EventHandler(this.frmWall_Load);
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region variables
		/// <summary>
		/// Supplies IsFrameStructure and Structure, which decide which fields are shown, stored and
		/// validated.
		/// </summary>
		private Fd m_Fd = null;
		/// <summary>
		/// Designer whose selection is cleared on close and after a batch update.
		/// </summary>
		private frmDesigner m_FormDesigner = null;
		/// <summary>
		/// -1 means the title shows no index number.
		/// </summary>
		private int m_Index = -1;
		/// <summary>
		/// Original line that receives the values when Update is clicked in single mode.
		/// </summary>
		private LineObject m_Source = null;
		/// <summary>
		/// Working clone that the controls are read into and written from.
		/// </summary>
		private LineObject m_Object = null;
		private Lines m_MultiObjects = null;
		private bool m_IsMulti = false;
		/// <summary>
		/// Set by the change handlers and cleared by InitializeFlag; a batch update applies only
		/// the fields whose flag is true.
		/// </summary>
		private Boolean m_TypeChanged = false;
		private Boolean m_NLChanged = false;
		private Boolean m_NLRightChanged = false;
		private Boolean m_NSLeftPlusChanged = false;
		private Boolean m_NSRightPlusChanged = false;
		private Boolean m_NSLeftMinusChanged = false;
		private Boolean m_NSRightMinusChanged = false;
		#endregion

	}
}
