/*
 * Shows the version dialog. On Load it fills the title bar, the application and runtime version
 * labels, and the serial code, license key and expiration labels from Fd, then attaches the link
 * and OK click handlers. The handlers are attached in the Load handler's finally block rather than
 * in the constructor, so they only work once Load has run, and they are still attached when
 * filling the labels throws. Clicking the link opens a fixed web address through the shell, and OK
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
    /// <summary>
    /// バージョン情報フォーム
    /// </summary>
    public class frmVersion : Form
    {
        #region コンストラクタ

        /// <summary>
        /// バージョン情報イニシャライズ処理
        /// </summary>
        public frmVersion()
        {
            //この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }
        #endregion

        #region 画面のイベント

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVersion_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Shows the wait cursor while the labels are filled; the finally block always puts
                // the default cursor back, even when a lookup throws.
                this.Cursor = Cursors.WaitCursor;

                //タイトルバーに製品名を表示します。
                this.Text = Application.ProductName + "－ﾊﾞｰｼﾞｮﾝ情報";

                //バージョンの設定（アプリケーションとフレームワーク）
                string strAppVer = Application.ProductVersion 
                                 + " (Updated " 
                                 + System.IO.File.GetLastWriteTime(Application .ExecutablePath ).ToShortDateString() 
                                 +")";
                // Takes only Major.Minor.Build of the running CLR and drops Revision, so a runtime
                // version of 4.0.30319.42000 is shown as "4.0.30319".
                string strFrmVer = Environment.Version.Major.ToString() + "."
                                 + Environment.Version.Minor.ToString() + "."
                                 + Environment.Version.Build.ToString();
                this.lblApplicationVersion.Text = strAppVer;
                this.lblFrameworkVersion.Text = strFrmVer;

                //ライセンスキーの設定
                this.lblSerialCode .Text = Fd.SerialCode;
                this.lblLicenseKey.Text = Fd.LicenseKey;
                // The check is an exact, case-sensitive string comparison. Only "Standard" shows
                // the bare date; every other value, including null, gets the sample-edition
                // suffix. Both branches use the same yyyy/MM/dd format.
                if (Fd.Edition == "Standard")
                    this.lblExpiration.Text = Fd.ExpirationDate.ToString("yyyy/MM/dd");
                else
                    this.lblExpiration.Text = Fd.ExpirationDate.ToString("yyyy/MM/dd") + " (ｻﾝﾌﾟﾙ版)";
            }
            catch (Exception ex)
            {
                // Any failure is shown as a warning and is not rethrown. The dialog still opens,
                // and labels not yet set keep their designer placeholder text.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs even after an exception, so the link and OK button stay usable.
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// LinkLabelのクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkUrl_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }

        /// <summary>
        /// OKボタンのクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // btnOk also has DialogResult set, which already ends a ShowDialog call. Close makes
            // the button work when the form is shown modelessly as well.
            this.Close ();
        }
        #endregion

        #region 標準処理

        /// <summary>
        /// ハンドラの追加
        /// </summary>
        private void AddHandler()
        {
            this.lnkUrl.Click += new EventHandler(lnkUrl_Click);
            this.btnOk .Click += new EventHandler(btnOk_Click);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        #region フィールド

        private Label lblSubTitle;
        private Label lblSerialCode;
        private Label lblExpiration;
        private Label lblLicenseKey;
        private Label lblSerialCodeTitle;
        private Label lblExpirationTitle;
        private Label lblLicenseKeyTitle;
        private Label lblFrameworkVersion;
        private Label lblApplicationVersion;
        private Label lblFramework;
        private Label lblApplication;
        private LinkLabel lnkUrl;
        private Label lblTitle;
        private GroupBox grpSeparator;
        private Button btnOk;
        private Label lblManufacturer;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Disposeオーバーライド
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a components container here, so components stays
            // null and the check skips it. base.Dispose still disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVersion));
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblSerialCode = new System.Windows.Forms.Label();
            this.lblExpiration = new System.Windows.Forms.Label();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.lblSerialCodeTitle = new System.Windows.Forms.Label();
            this.lblExpirationTitle = new System.Windows.Forms.Label();
            this.lblLicenseKeyTitle = new System.Windows.Forms.Label();
            this.lblFrameworkVersion = new System.Windows.Forms.Label();
            this.lblApplicationVersion = new System.Windows.Forms.Label();
            this.lblFramework = new System.Windows.Forms.Label();
            this.lblApplication = new System.Windows.Forms.Label();
            this.lnkUrl = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpSeparator = new System.Windows.Forms.GroupBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblSubTitle.Location = new System.Drawing.Point(195, 18);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(185, 12);
            this.lblSubTitle.TabIndex = 2;
            this.lblSubTitle.Text = "（住宅基礎構造設計プログラム）";
            // 
            // lblSerialCode
            // 
            this.lblSerialCode.AutoSize = true;
            this.lblSerialCode.Location = new System.Drawing.Point(140, 95);
            this.lblSerialCode.Name = "lblSerialCode";
            this.lblSerialCode.Size = new System.Drawing.Size(23, 12);
            this.lblSerialCode.TabIndex = 8;
            this.lblSerialCode.Text = "XXX";
            this.lblSerialCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExpiration
            // 
            this.lblExpiration.AutoSize = true;
            this.lblExpiration.Location = new System.Drawing.Point(140, 145);
            this.lblExpiration.Name = "lblExpiration";
            this.lblExpiration.Size = new System.Drawing.Size(65, 12);
            this.lblExpiration.TabIndex = 12;
            this.lblExpiration.Text = "2000/01/01";
            this.lblExpiration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new System.Drawing.Point(140, 120);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(23, 12);
            this.lblLicenseKey.TabIndex = 10;
            this.lblLicenseKey.Text = "XXX";
            this.lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSerialCodeTitle
            // 
            this.lblSerialCodeTitle.Location = new System.Drawing.Point(5, 95);
            this.lblSerialCodeTitle.Name = "lblSerialCodeTitle";
            this.lblSerialCodeTitle.Size = new System.Drawing.Size(135, 15);
            this.lblSerialCodeTitle.TabIndex = 7;
            this.lblSerialCodeTitle.Text = "ｼﾘｱﾙｺｰﾄﾞ：";
            this.lblSerialCodeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExpirationTitle
            // 
            this.lblExpirationTitle.Location = new System.Drawing.Point(5, 145);
            this.lblExpirationTitle.Name = "lblExpirationTitle";
            this.lblExpirationTitle.Size = new System.Drawing.Size(135, 15);
            this.lblExpirationTitle.TabIndex = 11;
            this.lblExpirationTitle.Text = "ﾗｲｾﾝｽｷｰ有効期限：";
            this.lblExpirationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLicenseKeyTitle
            // 
            this.lblLicenseKeyTitle.Location = new System.Drawing.Point(5, 120);
            this.lblLicenseKeyTitle.Name = "lblLicenseKeyTitle";
            this.lblLicenseKeyTitle.Size = new System.Drawing.Size(135, 15);
            this.lblLicenseKeyTitle.TabIndex = 9;
            this.lblLicenseKeyTitle.Text = "ﾗｲｾﾝｽｷｰ：";
            this.lblLicenseKeyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFrameworkVersion
            // 
            this.lblFrameworkVersion.AutoSize = true;
            this.lblFrameworkVersion.Location = new System.Drawing.Point(140, 70);
            this.lblFrameworkVersion.Name = "lblFrameworkVersion";
            this.lblFrameworkVersion.Size = new System.Drawing.Size(29, 12);
            this.lblFrameworkVersion.TabIndex = 6;
            this.lblFrameworkVersion.Text = "ver.";
            this.lblFrameworkVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblApplicationVersion
            // 
            this.lblApplicationVersion.AutoSize = true;
            this.lblApplicationVersion.Location = new System.Drawing.Point(140, 45);
            this.lblApplicationVersion.Name = "lblApplicationVersion";
            this.lblApplicationVersion.Size = new System.Drawing.Size(29, 12);
            this.lblApplicationVersion.TabIndex = 4;
            this.lblApplicationVersion.Text = "ver.";
            this.lblApplicationVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFramework
            // 
            this.lblFramework.Location = new System.Drawing.Point(5, 70);
            this.lblFramework.Name = "lblFramework";
            this.lblFramework.Size = new System.Drawing.Size(135, 15);
            this.lblFramework.TabIndex = 5;
            this.lblFramework.Text = "Framework Version：";
            this.lblFramework.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblApplication
            // 
            this.lblApplication.Location = new System.Drawing.Point(5, 45);
            this.lblApplication.Name = "lblApplication";
            this.lblApplication.Size = new System.Drawing.Size(135, 15);
            this.lblApplication.TabIndex = 3;
            this.lblApplication.Text = "Application Version：";
            this.lblApplication.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lnkUrl
            // 
            this.lnkUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkUrl.AutoSize = true;
            this.lnkUrl.LinkColor = System.Drawing.Color.Chocolate;
            this.lnkUrl.Location = new System.Drawing.Point(5, 210);
            this.lnkUrl.Name = "lnkUrl";
            this.lnkUrl.Size = new System.Drawing.Size(143, 12);
            this.lnkUrl.TabIndex = 15;
            this.lnkUrl.TabStop = true;
            this.lnkUrl.Text = "http://www.vendor.example/";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(5, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(176, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Footing Designer";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpSeparator
            // 
            this.grpSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSeparator.Location = new System.Drawing.Point(5, 170);
            this.grpSeparator.Name = "grpSeparator";
            this.grpSeparator.Size = new System.Drawing.Size(395, 8);
            this.grpSeparator.TabIndex = 13;
            this.grpSeparator.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.ForeColor = System.Drawing.Color.Navy;
            this.btnOk.Location = new System.Drawing.Point(320, 205);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblManufacturer.Location = new System.Drawing.Point(5, 185);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(310, 20);
            this.lblManufacturer.TabIndex = 14;
            this.lblManufacturer.Text = "Copyright(C) 2015-2023 Vendor All Rights Reserved.";
            this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmVersion
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(404, 241);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.lblSerialCode);
            this.Controls.Add(this.lblExpiration);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.lblSerialCodeTitle);
            this.Controls.Add(this.lblExpirationTitle);
            this.Controls.Add(this.lblLicenseKeyTitle);
            this.Controls.Add(this.lblFrameworkVersion);
            this.Controls.Add(this.lblApplicationVersion);
            this.Controls.Add(this.lblFramework);
            this.Controls.Add(this.lblApplication);
            this.Controls.Add(this.lnkUrl);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grpSeparator);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblManufacturer);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.Chocolate;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmVersion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }

}
