/*
 * Provides a progress dialog that the caller drives during long work. It sets Status, PgbMin,
 * PgbMax and PgbValue and polls Cancel. The Status and PgbValue setters call Refresh, which
 * repaints at once, so the text and bar update even while the caller keeps the UI thread busy. The
 * cancel button only raises a flag: the form never stops the work or closes itself, and the caller
 * must read Cancel and act on it. The form has no control box, so the caller is also responsible
 * for closing it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace FootingDesigner
{
    /// <summary>
    /// 処理中フォマット
    /// </summary>
    public class frmWaiting : Form 
    {
        #region フィールド

        private Button btnCancel;
        private ProgressBar pgbWaiting;
        private Label lblStatus;
        /// <summary>
        /// Becomes true only through a button click or the Cancel setter. Nothing resets it, so a
        /// reused instance needs Cancel set back to false.
        /// </summary>
        private bool m_Cancel = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// ウィンドウイニシャライズ処理
        /// </summary>
        public frmWaiting()
        {
            //この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 処理中止ボタン表示
        /// </summary>
        public bool ShowCancelButton 
        {
            // The Visible getter reports false while the form itself is not shown, even after true
            // has been set.
            get { return this.btnCancel.Visible; }
            set { this.btnCancel.Visible = value; }
        }

        /// <summary>
        /// 処理中止フラグ
        /// </summary>
        public bool Cancel 
        {
            get { return this.m_Cancel; }
            set { this.m_Cancel = value; }
        }
        /// <summary>
        /// 処理中ラベルに表示する文字
        /// </summary>
        public string Status 
        {
            get { return this.lblStatus.Text; }
            set 
            {
                this.lblStatus.Text = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// プログレスバー最大値（セット）
        /// </summary>
        public int PgbMax 
        {
            // Set this before PgbValue. ProgressBar throws when Value falls outside
            // Minimum..Maximum.
            get { return this.pgbWaiting.Maximum; }
            set { this.pgbWaiting.Maximum = value; }
        }
        /// <summary>
        /// プログレスバー最小値（セット）
        /// </summary>
        public int PgbMin 
        {
            // A negative value throws. A minimum above the current maximum also raises Maximum to
            // match.
            get { return this.pgbWaiting.Minimum; }
            set { this.pgbWaiting.Minimum = value; }
        }
        /// <summary>
        /// プログレスバー現在値（セット）
        /// </summary>
        public int PgbValue 
        {
            get { return this.pgbWaiting.Value; }
            set 
            {
                // Throws ArgumentOutOfRangeException when out of range. For example, with a range
                // of 0 to 100, setting 101 fails.
                this.pgbWaiting.Value = value;
                this.Refresh();
            }
        }
        #endregion

        #region 画面のイベント
        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWaiting_Load(object sender, System.EventArgs e)
        {
            try
            {
                // A failure while setting the title is ignored, and the finally block still
                // attaches the cancel handler.
                this.Text = Application.ProductName;
            }
            catch { }
            finally
            {
                AddHandler();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only records the request; the polling caller decides when to stop.
            this.m_Cancel = true;
        }
        #endregion

        #region 標準処理
        /// <summary>
        /// ハンドラー登録
        /// </summary>
        private void AddHandler()
        {
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        #region Disposeオーバーライド
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null here. The
            // child controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent（画面デザイン）
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWaiting));
            this.btnCancel = new System.Windows.Forms.Button();
            this.pgbWaiting = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(110, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // pgbWaiting
            // 
            this.pgbWaiting.BackColor = System.Drawing.Color.AntiqueWhite;
            this.pgbWaiting.Location = new System.Drawing.Point(15, 50);
            this.pgbWaiting.Name = "pgbWaiting";
            this.pgbWaiting.Size = new System.Drawing.Size(255, 20);
            this.pgbWaiting.TabIndex = 5;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(30, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(101, 12);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "処理中です・・・";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmWaiting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 124);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pgbWaiting);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWaiting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmWaiting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion


    }
}
