namespace FootingDesigner
{
    partial class frmWall4Go
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWall4Go));
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblNSRight = new System.Windows.Forms.Label();
            this.cboNcRight = new System.Windows.Forms.ComboBox();
            this.lblNcRight = new System.Windows.Forms.Label();
            this.lblNoticeRight = new System.Windows.Forms.Label();
            this.cboNoticeRight = new System.Windows.Forms.ComboBox();
            this.lblNRight = new System.Windows.Forms.Label();
            this.cboNRight = new System.Windows.Forms.ComboBox();
            this.lblNSLeft = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.cboNcLeft = new System.Windows.Forms.ComboBox();
            this.lblNcLeft = new System.Windows.Forms.Label();
            this.lblNoticeLeft = new System.Windows.Forms.Label();
            this.cboNoticeLeft = new System.Windows.Forms.ComboBox();
            this.lblNLeft = new System.Windows.Forms.Label();
            this.cboNLeft = new System.Windows.Forms.ComboBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.grpAxForce = new System.Windows.Forms.GroupBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // sts
            // 
            this.sts.BackColor = System.Drawing.Color.Lavender;
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 189);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(354, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 21;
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
            // lblNSRight
            // 
            this.lblNSRight.ForeColor = System.Drawing.Color.Navy;
            this.lblNSRight.Location = new System.Drawing.Point(10, 125);
            this.lblNSRight.Name = "lblNSRight";
            this.lblNSRight.Size = new System.Drawing.Size(95, 20);
            this.lblNSRight.TabIndex = 17;
            this.lblNSRight.Text = "右柱脚補強仕様:";
            this.lblNSRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboNcRight
            // 
            this.cboNcRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNcRight.FormattingEnabled = true;
            this.cboNcRight.Items.AddRange(new object[] {
            "0",
            "3.4",
            "5.1",
            "7.5",
            "8.5",
            "10.0",
            "15.0",
            "20.0",
            "25.0",
            "30.0"});
            this.cboNcRight.Location = new System.Drawing.Point(295, 125);
            this.cboNcRight.Name = "cboNcRight";
            this.cboNcRight.Size = new System.Drawing.Size(50, 20);
            this.cboNcRight.TabIndex = 7;
            // 
            // lblNcRight
            // 
            this.lblNcRight.ForeColor = System.Drawing.Color.Navy;
            this.lblNcRight.Location = new System.Drawing.Point(265, 125);
            this.lblNcRight.Name = "lblNcRight";
            this.lblNcRight.Size = new System.Drawing.Size(30, 20);
            this.lblNcRight.TabIndex = 20;
            this.lblNcRight.Text = "引抜";
            this.lblNcRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNoticeRight
            // 
            this.lblNoticeRight.ForeColor = System.Drawing.Color.Navy;
            this.lblNoticeRight.Location = new System.Drawing.Point(105, 125);
            this.lblNoticeRight.Name = "lblNoticeRight";
            this.lblNoticeRight.Size = new System.Drawing.Size(30, 20);
            this.lblNoticeRight.TabIndex = 18;
            this.lblNoticeRight.Text = "告示";
            this.lblNoticeRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboNoticeRight
            // 
            this.cboNoticeRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNoticeRight.FormattingEnabled = true;
            this.cboNoticeRight.Items.AddRange(new object[] {
            "(い)",
            "(ろ)",
            "(は)",
            "(に)",
            "(ほ)",
            "(と)",
            "(ち)",
            "(り)",
            "(ぬ)"});
            this.cboNoticeRight.Location = new System.Drawing.Point(135, 125);
            this.cboNoticeRight.Name = "cboNoticeRight";
            this.cboNoticeRight.Size = new System.Drawing.Size(50, 20);
            this.cboNoticeRight.TabIndex = 5;
            // 
            // lblNRight
            // 
            this.lblNRight.ForeColor = System.Drawing.Color.Navy;
            this.lblNRight.Location = new System.Drawing.Point(185, 125);
            this.lblNRight.Name = "lblNRight";
            this.lblNRight.Size = new System.Drawing.Size(30, 20);
            this.lblNRight.TabIndex = 19;
            this.lblNRight.Text = "N";
            this.lblNRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboNRight
            // 
            this.cboNRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNRight.FormattingEnabled = true;
            this.cboNRight.Items.AddRange(new object[] {
            "0",
            "0.65",
            "1.0",
            "1.4",
            "1.6",
            "1.8",
            "2.8",
            "3.7",
            "4.7",
            "5.6"});
            this.cboNRight.Location = new System.Drawing.Point(215, 125);
            this.cboNRight.Name = "cboNRight";
            this.cboNRight.Size = new System.Drawing.Size(50, 20);
            this.cboNRight.TabIndex = 6;
            // 
            // lblNSLeft
            // 
            this.lblNSLeft.ForeColor = System.Drawing.Color.Navy;
            this.lblNSLeft.Location = new System.Drawing.Point(10, 100);
            this.lblNSLeft.Name = "lblNSLeft";
            this.lblNSLeft.Size = new System.Drawing.Size(95, 20);
            this.lblNSLeft.TabIndex = 13;
            this.lblNSLeft.Text = "左柱脚補強仕様:";
            this.lblNSLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.ForeColor = System.Drawing.Color.Navy;
            this.btnUpdate.Location = new System.Drawing.Point(270, 155);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(70, 25);
            this.btnUpdate.TabIndex = 8;
            this.btnUpdate.Text = "更新";
            // 
            // cboNcLeft
            // 
            this.cboNcLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNcLeft.FormattingEnabled = true;
            this.cboNcLeft.Items.AddRange(new object[] {
            "0",
            "3.4",
            "5.1",
            "7.5",
            "8.5",
            "10.0",
            "15.0",
            "20.0",
            "25.0",
            "30.0"});
            this.cboNcLeft.Location = new System.Drawing.Point(295, 100);
            this.cboNcLeft.Name = "cboNcLeft";
            this.cboNcLeft.Size = new System.Drawing.Size(50, 20);
            this.cboNcLeft.TabIndex = 4;
            // 
            // lblNcLeft
            // 
            this.lblNcLeft.ForeColor = System.Drawing.Color.Navy;
            this.lblNcLeft.Location = new System.Drawing.Point(265, 100);
            this.lblNcLeft.Name = "lblNcLeft";
            this.lblNcLeft.Size = new System.Drawing.Size(30, 20);
            this.lblNcLeft.TabIndex = 16;
            this.lblNcLeft.Text = "引抜";
            this.lblNcLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNoticeLeft
            // 
            this.lblNoticeLeft.ForeColor = System.Drawing.Color.Navy;
            this.lblNoticeLeft.Location = new System.Drawing.Point(105, 100);
            this.lblNoticeLeft.Name = "lblNoticeLeft";
            this.lblNoticeLeft.Size = new System.Drawing.Size(30, 20);
            this.lblNoticeLeft.TabIndex = 14;
            this.lblNoticeLeft.Text = "告示";
            this.lblNoticeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboNoticeLeft
            // 
            this.cboNoticeLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNoticeLeft.FormattingEnabled = true;
            this.cboNoticeLeft.Items.AddRange(new object[] {
            "(い)",
            "(ろ)",
            "(は)",
            "(に)",
            "(ほ)",
            "(と)",
            "(ち)",
            "(り)",
            "(ぬ)"});
            this.cboNoticeLeft.Location = new System.Drawing.Point(135, 100);
            this.cboNoticeLeft.Name = "cboNoticeLeft";
            this.cboNoticeLeft.Size = new System.Drawing.Size(50, 20);
            this.cboNoticeLeft.TabIndex = 2;
            // 
            // lblNLeft
            // 
            this.lblNLeft.ForeColor = System.Drawing.Color.Navy;
            this.lblNLeft.Location = new System.Drawing.Point(185, 100);
            this.lblNLeft.Name = "lblNLeft";
            this.lblNLeft.Size = new System.Drawing.Size(30, 20);
            this.lblNLeft.TabIndex = 15;
            this.lblNLeft.Text = "N";
            this.lblNLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboNLeft
            // 
            this.cboNLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNLeft.FormattingEnabled = true;
            this.cboNLeft.Items.AddRange(new object[] {
            "0",
            "0.65",
            "1.0",
            "1.4",
            "1.6",
            "1.8",
            "2.8",
            "3.7",
            "4.7",
            "5.6"});
            this.cboNLeft.Location = new System.Drawing.Point(215, 100);
            this.cboNLeft.Name = "cboNLeft";
            this.cboNLeft.Size = new System.Drawing.Size(50, 20);
            this.cboNLeft.TabIndex = 3;
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "在来耐力壁"});
            this.cboType.Location = new System.Drawing.Point(105, 70);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(240, 20);
            this.cboType.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.ForeColor = System.Drawing.Color.Navy;
            this.lblType.Location = new System.Drawing.Point(10, 70);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(95, 20);
            this.lblType.TabIndex = 12;
            this.lblType.Text = "壁種別:";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpAxForce
            // 
            this.grpAxForce.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAxForce.Location = new System.Drawing.Point(5, 55);
            this.grpAxForce.Name = "grpAxForce";
            this.grpAxForce.Size = new System.Drawing.Size(352, 10);
            this.grpAxForce.TabIndex = 11;
            this.grpAxForce.TabStop = false;
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtLocation.Location = new System.Drawing.Point(105, 30);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(240, 19);
            this.txtLocation.TabIndex = 0;
            // 
            // lblLocation
            // 
            this.lblLocation.BackColor = System.Drawing.Color.Lavender;
            this.lblLocation.ForeColor = System.Drawing.Color.Navy;
            this.lblLocation.Location = new System.Drawing.Point(10, 30);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(95, 20);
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
            this.lblPrompt.Size = new System.Drawing.Size(233, 12);
            this.lblPrompt.TabIndex = 9;
            this.lblPrompt.Text = "壁種別, 柱脚補強仕様を入力して下さい。";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmWall4Go
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(354, 211);
            this.Controls.Add(this.lblNSRight);
            this.Controls.Add(this.cboNcRight);
            this.Controls.Add(this.lblNcRight);
            this.Controls.Add(this.lblNoticeRight);
            this.Controls.Add(this.cboNoticeRight);
            this.Controls.Add(this.lblNRight);
            this.Controls.Add(this.cboNRight);
            this.Controls.Add(this.lblNSLeft);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.cboNcLeft);
            this.Controls.Add(this.lblNcLeft);
            this.Controls.Add(this.lblNoticeLeft);
            this.Controls.Add(this.cboNoticeLeft);
            this.Controls.Add(this.lblNLeft);
            this.Controls.Add(this.cboNLeft);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.grpAxForce);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.sts);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.Blue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmWall4Go";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWall4Go_FormClosed);
            this.Load += new System.EventHandler(this.frmWall4Go_Load);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.Label lblNSRight;
        private System.Windows.Forms.ComboBox cboNcRight;
        private System.Windows.Forms.Label lblNcRight;
        private System.Windows.Forms.Label lblNoticeRight;
        private System.Windows.Forms.ComboBox cboNoticeRight;
        private System.Windows.Forms.Label lblNRight;
        private System.Windows.Forms.ComboBox cboNRight;
        private System.Windows.Forms.Label lblNSLeft;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ComboBox cboNcLeft;
        private System.Windows.Forms.Label lblNcLeft;
        private System.Windows.Forms.Label lblNoticeLeft;
        private System.Windows.Forms.ComboBox cboNoticeLeft;
        private System.Windows.Forms.Label lblNLeft;
        private System.Windows.Forms.ComboBox cboNLeft;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.GroupBox grpAxForce;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblPrompt;
    }
}
