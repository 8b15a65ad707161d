/*
 * Shows a settings dialog for company details, user name, registered office and architect info, a
 * job folder, an optional drawing-frame folder and the CAD choice. Callers pre-fill it through the
 * public properties, show it, and read the values back afterwards. Load sets the title and wires
 * every event handler through AddHandler. Hovering a wired control puts a hint in the status
 * label. OK runs Check, which flags each bad field with the error icon; only a passing Check
 * clears the Cancel flag and closes the form, so callers should test Cancel before reading the
 * values, above all Cad.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace FootingDesigner
{
	public partial class frmConfig : System.Windows.Forms.Form
	{
		public frmConfig()
		{
			//この呼び出しはデザイナで必要です。
			InitializeComponent();
		}
		/// <summary>
		/// Starts true and only btnOk_Click sets it false after Check passes, so closing by the
		/// Cancel button, Esc or the title bar all report a cancel.
		/// </summary>
		private bool m_Cancel = true;
		//キャンセル
		public bool Cancel {
			get { return m_Cancel; }
		}
		//会社名
		public string CompanyName {
			// Each getter returns the trimmed text while each setter stores the value as given, so
			// setting " Name " reads back as "Name".
			get { return txtCompanyName.Text.Trim(); }
			set { txtCompanyName.Text = value; }
		}
		//会社住所
		public string CompanyAddress {
			get { return txtCompanyAddress.Text.Trim(); }
			set { txtCompanyAddress.Text = value; }
		}
		//会社連絡先
		public string CompanyPhone {
			get { return txtCompanyPhone.Text.Trim(); }
			set { txtCompanyPhone.Text = value; }
		}
		//会社URL
		public string CompanyUrl {
			get { return txtCompanyUrl.Text.Trim(); }
			set { txtCompanyUrl.Text = value; }
		}
		//登録事務所情報
		public string OfficeInfo {
			get { return txtOfficeInfo.Text.Trim(); }
			set { txtOfficeInfo.Text = value; }
		}
		//管理建築士情報
		public string ArchitectInfo {
			get { return txtArchitectInfo.Text.Trim(); }
			set { txtArchitectInfo.Text = value; }
		}
		//ﾕｰｻﾞｰ名
		public string User {
			get { return txtUser.Text.Trim(); }
			set { txtUser.Text = value; }
		}
		//物件ﾌｫﾙﾀﾞ
		public string JobFolder {
			get { return txtJobFolder.Text.Trim(); }
			set { txtJobFolder.Text = value; }
		}
		//図枠ﾌｫﾙﾀﾞ
		public string DrawingFrameFolder {
			get { return txtDrawingFrameFolder.Text.Trim(); }
			set { txtDrawingFrameFolder.Text = value; }
		}
		//使用CAD
		public SYRALIO.CadEnum Cad {
			// The combo items must match the names of SYRALIO.CadEnum exactly. With nothing selected
			// the text is empty and Enum.Parse throws, so read this only after the check has
			// passed.
			get { return (SYRALIO.CadEnum)Enum.Parse(typeof(SYRALIO.CadEnum), cboCad.Text); }
			set { cboCad.Text = value.ToString(); }
		}
		private void frmConfig_Load(object sender, System.EventArgs e)
		{
			// AddHandler sits in finally so the hints and the OK and folder button clicks are
			// still wired if setting the title throws; without it those buttons would do nothing.
			try {
				//ｶｰｿﾙ
				this.Cursor = Cursors.WaitCursor;

				//ﾀｲﾄﾙ
				this.Text = Application.ProductName + "：初期設定";
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally {
				//ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ登録
				AddHandler();

				//ｶｰｿﾙ
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Picks the hint by the sender's Name, so renaming a control in the designer silently
		/// sends it to the default case and blanks the hint.
		/// </summary>
		private void Control_MouseEnter(object sender, EventArgs e)
		{
			Font drawFont = null;
			Graphics g = null;
			SizeF drawSize = SizeF.Empty;
			try {
				Control sn = (Control)sender;
				switch (sn.Name) {
					case "txtCompanyName":
						sl.Text = "会社名を入力します。";
						break;
					case "txtCompanyAddress":
						sl.Text = "会社住所を入力します。";
						break;
					case "txtCompanyPhone":
						sl.Text = "会社連絡先を入力します。";
						break;
					case "txtCompanyUrl":
						sl.Text = "会社URLを入力します。";
						break;
					case "txtUser":
						sl.Text = "ﾕｰｻﾞｰ名を入力します。";
						break;
					case "txtOfficeInfo":
						sl.Text = "事務所登録情報を入力します。";
						break;
					case "txtArchitectInfo":
						sl.Text = "管理建築士情報を入力します。";
						break;
					case "txtJobFolder":
						sl.Text = "物件ﾃﾞｰﾀの保存先ﾌｫﾙﾀﾞをﾌﾙﾊﾟｽで入力します。";
						drawFont = txtJobFolder.Font;
						g = txtJobFolder.CreateGraphics();
						drawSize = g.MeasureString(txtJobFolder.Text, drawFont);
						// The full path becomes a tooltip only when it is wider than the box; a
						// string measuring 412.7 px truncates to 412, which exceeds the 330 px
						// width, so the tooltip is set.
						if ((int)drawSize.Width > txtJobFolder.Width)
							tip.SetToolTip(txtJobFolder, txtJobFolder.Text);
						break;
					case "txtDrawingFrameFolder":
						sl.Text = "図枠ﾃﾞｰﾀの保存先ﾌｫﾙﾀﾞをﾌﾙﾊﾟｽで入力します(特注図枠を使用する場合のみ)。";
						drawFont = txtDrawingFrameFolder.Font;
						g = txtDrawingFrameFolder.CreateGraphics();
						drawSize = g.MeasureString(txtDrawingFrameFolder.Text, drawFont);
						if ((int)drawSize.Width > txtDrawingFrameFolder.Width)
							tip.SetToolTip(txtDrawingFrameFolder, txtDrawingFrameFolder.Text);
						break;
					case "btnJobFolder":
						sl.Text = "物件ﾃﾞｰﾀの保存先ﾌｫﾙﾀﾞをﾀﾞｲｱﾛｸﾞから指定します。";
						break;
					case "btnDrawingFrameFolder":
						sl.Text = "図枠ﾃﾞｰﾀの保存先ﾌｫﾙﾀﾞをﾀﾞｲｱﾛｸﾞから指定します。";
						break;
					case "btnOk":
						sl.Text = "設定を保存してﾒﾆｭｰを閉じます。";
						break;
					case "btnCancel":
						sl.Text = "設定をｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
						break;
					default:
						sl.Text = string.Empty;
						break;
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally {
				// The Graphics from CreateGraphics exists only for the two folder boxes and is
				// released here whether or not measuring threw.
				if (g != null)
					g.Dispose();
			}
		}
		private void Control_MouseLeave(object sender, EventArgs e)
		{
			sl.Text = string.Empty;
		}
		private void btnJobFolder_Click(object sender, EventArgs e)
		{
			fbd.Description = "物件ﾃﾞｰﾀの保存先ﾌｫﾙﾀﾞを指定して下さい。";
			fbd.ShowNewFolderButton = true;
			// Opens the dialog at the current folder when it exists; otherwise the path is cleared
			// and browsing starts at the desktop. Only an OK result copies the chosen path back.
			if (System.IO.Directory.Exists(txtJobFolder.Text))
				fbd.SelectedPath = txtJobFolder.Text;
			else {
				fbd.SelectedPath = string.Empty;
				fbd.RootFolder = Environment.SpecialFolder.Desktop;
			}
			if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				txtJobFolder.Text = fbd.SelectedPath;
				txtJobFolder.Focus();
			}
		}
		private void btnDrawingFrameFolder_Click(object sender, EventArgs e)
		{
			fbd.Description = "図枠ﾃﾞｰﾀの保存先ﾌｫﾙﾀﾞを指定して下さい。";
			fbd.ShowNewFolderButton = true;
			if (System.IO.Directory.Exists(txtDrawingFrameFolder.Text))
				fbd.SelectedPath = txtDrawingFrameFolder.Text;
			else {
				fbd.SelectedPath = string.Empty;
				fbd.RootFolder = Environment.SpecialFolder.Desktop;
			}
			if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				txtDrawingFrameFolder.Text = fbd.SelectedPath;
				txtDrawingFrameFolder.Focus();
			}
		}
		/// <summary>
		/// On failure the form stays open with the error icons Check left, so the user can correct
		/// and retry.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (Check() == false) {
				MessageBox.Show("入力したﾃﾞｰﾀに不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} else {
				m_Cancel = false;
				this.Close();
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Each call adds another subscription, so a second call would run every handler twice; it
		/// is meant to run once, from Load.
		/// </summary>
		private void AddHandler()
		{
			txtCompanyName.MouseEnter += Control_MouseEnter;
			txtCompanyAddress.MouseEnter += Control_MouseEnter;
			txtCompanyPhone.MouseEnter += Control_MouseEnter;
			txtCompanyUrl.MouseEnter += Control_MouseEnter;
			txtUser.MouseEnter += Control_MouseEnter;
			txtOfficeInfo.MouseEnter += Control_MouseEnter;
			txtArchitectInfo.MouseEnter += Control_MouseEnter;
			txtJobFolder.MouseEnter += Control_MouseEnter;
			txtDrawingFrameFolder.MouseEnter += Control_MouseEnter;
			btnJobFolder.MouseEnter += Control_MouseEnter;
			btnDrawingFrameFolder.MouseEnter += Control_MouseEnter;
			btnOk.MouseEnter += Control_MouseEnter;
			btnCancel.MouseEnter += Control_MouseEnter;

			txtCompanyName.MouseLeave += Control_MouseLeave;
			txtCompanyAddress.MouseLeave += Control_MouseLeave;
			txtCompanyPhone.MouseLeave += Control_MouseLeave;
			txtCompanyUrl.MouseLeave += Control_MouseLeave;
			txtUser.MouseLeave += Control_MouseLeave;
			txtOfficeInfo.MouseLeave += Control_MouseLeave;
			txtArchitectInfo.MouseLeave += Control_MouseLeave;
			txtJobFolder.MouseLeave += Control_MouseLeave;
			txtDrawingFrameFolder.MouseLeave += Control_MouseLeave;
			btnJobFolder.MouseLeave += Control_MouseLeave;
			btnDrawingFrameFolder.MouseLeave += Control_MouseLeave;
			btnOk.MouseLeave += Control_MouseLeave;
			btnCancel.MouseLeave += Control_MouseLeave;

			btnJobFolder.Click += btnJobFolder_Click;
			btnDrawingFrameFolder.Click += btnDrawingFrameFolder_Click;
			btnOk.Click += btnOk_Click;
			btnCancel.Click += btnCancel_Click;
		}
		/// <summary>
		/// Runs every rule without stopping early so all failing fields are flagged in one pass.
		/// Company name and user are required; the job folder is required and must exist; the
		/// drawing-frame folder may be blank but must exist if given. Folder errors sit on the
		/// browse buttons, not the text boxes. Whitespace-only input trims to empty and counts as
		/// missing.
		/// </summary>
		private bool Check()
		{
			bool ok = true;
			//ﾒｯｾｰｼﾞのｸﾘｱ
			Fd.ClearErrIcon(err, this);

			if (txtCompanyName.Text.Trim() == string.Empty) {
				ok = false;
				err.SetError(txtCompanyName, "入力して下さい。");
			}
			if (txtUser.Text.Trim() == string.Empty) {
				ok = false;
				err.SetError(txtUser, "入力して下さい。");
			}
			if (txtJobFolder.Text.Trim() != string.Empty) {
				if (!System.IO.Directory.Exists(txtJobFolder.Text)) {
					err.SetError(btnJobFolder, "指定したﾌｫﾙﾀﾞが見つかりません。ﾌｫﾙﾀﾞを選択して下さい。");
					ok = false;
				}
			} else {
				err.SetError(btnJobFolder, "ﾌｫﾙﾀﾞを選択して下さい。");
				ok = false;
			}
			if (txtDrawingFrameFolder.Text.Trim() != string.Empty) {
				if (!System.IO.Directory.Exists(txtDrawingFrameFolder.Text)) {
					err.SetError(btnDrawingFrameFolder, "指定したﾌｫﾙﾀﾞが見つかりません。ﾌｫﾙﾀﾞを選択して下さい。");
					ok = false;
				}
			}
			// Requiring a selection here is what lets the Cad getter parse the combo text after a
			// passing Check.
			if (cboCad.SelectedIndex == -1) {
				err.SetError(cboCad, "選択して下さい。");
				ok = false;
			}

			return ok;
		}
	}
}
