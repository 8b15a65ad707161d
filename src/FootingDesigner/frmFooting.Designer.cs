using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
    public partial class frmFooting : Form
    {
        #region 画面レイアウト
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFooting));
            this.sts = new StatusStrip();
            this.sl = new ToolStripStatusLabel();
            this.err = new ErrorProvider(this.components);
            this.tip = new ToolTip(this.components);
            this.lblPrompt = new Label();
            this.lblLocation = new Label();
            this.txtLocation = new TextBox();
            this.lblType = new Label();
            this.rdoNuno = new RadioButton();
            this.rdoBeta = new RadioButton();
            this.rdoDokuritu = new RadioButton();
            this.lblShape = new Label();
            this.cboShape = new ComboBox();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.chkIsCanti = new CheckBox();
            this.chkExcept = new CheckBox();
            this.dp = new SYRALIO.DrawingPanel();
            this.lblParameter = new Label();
            this.fg = new SYRALIO.C1FlexGridEx();
            this.btnUpdate = new Button();
            this.sts.SuspendLayout();
            ((ISupportInitialize)this.err).BeginInit();
            ((ISupportInitialize)this.fg).BeginInit();
            ((ISupportInitialize)this.dp).BeginInit();
            this.SuspendLayout();
            // sts
            this.sts.BackColor = Color.OldLace;
            this.sts.Items.AddRange(new ToolStripItem[] { this.sl });
            this.sts.Location = new Point(0, 449);
            this.sts.Name = "sts";
            this.sts.Size = new Size(494, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 17;
            // sl
            this.sl.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.sl.Name = "sl";
            this.sl.Size = new Size(0, 17);
            // err
            this.err.ContainerControl = this;
            // lblPrompt
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new Size(221, 12);
            this.lblPrompt.TabIndex = 12;
            this.lblPrompt.Text = "基礎梁の形状とﾊﾟﾗﾒｰﾀを設定して下さい。";
            this.lblPrompt.TextAlign = ContentAlignment.MiddleLeft;
            // lblLocation
            this.lblLocation.Location = new Point(10, 35);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new Size(75, 20);
            this.lblLocation.TabIndex = 13;
            this.lblLocation.Text = "配置:";
            this.lblLocation.TextAlign = ContentAlignment.MiddleRight;
            // txtLocation
            this.txtLocation.BackColor = Color.OldLace;
            this.txtLocation.ImeMode = ImeMode.Off;
            this.txtLocation.Location = new Point(85, 35);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new Size(400, 19);
            this.txtLocation.TabIndex = 0;
            // lblType
            this.lblType.Location = new Point(10, 60);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(75, 20);
            this.lblType.TabIndex = 14;
            this.lblType.Text = "ﾀｲﾌﾟ:";
            this.lblType.TextAlign = ContentAlignment.MiddleRight;
            // rdoNuno
            this.rdoNuno.Location = new Point(90, 60);
            this.rdoNuno.Name = "rdoNuno";
            this.rdoNuno.Size = new Size(70, 20);
            this.rdoNuno.TabIndex = 1;
            this.rdoNuno.Text = "布基礎";
            // rdoBeta
            this.rdoBeta.Location = new Point(165, 60);
            this.rdoBeta.Name = "rdoBeta";
            this.rdoBeta.Size = new Size(80, 20);
            this.rdoBeta.TabIndex = 2;
            this.rdoBeta.Text = "べた基礎";
            // rdoDokuritu
            this.rdoDokuritu.Location = new Point(250, 60);
            this.rdoDokuritu.Name = "rdoDokuritu";
            this.rdoDokuritu.Size = new Size(80, 20);
            this.rdoDokuritu.TabIndex = 3;
            this.rdoDokuritu.Text = "独立基礎";
            // lblShape
            this.lblShape.Location = new Point(10, 85);
            this.lblShape.Name = "lblShape";
            this.lblShape.Size = new Size(75, 20);
            this.lblShape.TabIndex = 15;
            this.lblShape.Text = "形状:";
            this.lblShape.TextAlign = ContentAlignment.MiddleRight;
            // cboShape
            this.cboShape.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboShape.Location = new Point(85, 85);
            this.cboShape.Name = "cboShape";
            this.cboShape.Size = new Size(150, 20);
            this.cboShape.TabIndex = 4;
            // lblCode
            this.lblCode.Location = new Point(250, 85);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(50, 20);
            this.lblCode.TabIndex = 16;
            this.lblCode.Text = "符号:";
            this.lblCode.TextAlign = ContentAlignment.MiddleRight;
            // txtCode
            this.txtCode.ImeMode = ImeMode.Off;
            this.txtCode.Location = new Point(300, 85);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(80, 19);
            this.txtCode.TabIndex = 5;
            // chkIsCanti
            this.chkIsCanti.CheckAlign = ContentAlignment.MiddleRight;
            this.chkIsCanti.Location = new Point(10, 110);
            this.chkIsCanti.Name = "chkIsCanti";
            this.chkIsCanti.Size = new Size(89, 20);
            this.chkIsCanti.TabIndex = 6;
            this.chkIsCanti.Text = "片持:";
            this.chkIsCanti.TextAlign = ContentAlignment.MiddleRight;
            // chkExcept
            this.chkExcept.CheckAlign = ContentAlignment.MiddleRight;
            this.chkExcept.Location = new Point(120, 110);
            this.chkExcept.Name = "chkExcept";
            this.chkExcept.Size = new Size(100, 20);
            this.chkExcept.TabIndex = 7;
            this.chkExcept.Text = "検討対象外:";
            this.chkExcept.TextAlign = ContentAlignment.MiddleRight;
            // dp
            this.dp.BackColor = Color.FloralWhite;
            this.dp.BorderStyle = BorderStyle.FixedSingle;
            this.dp.CheckApplicationName = false;
            this.dp.GridLineVisible = false;
            this.dp.ImageOrigin = ((PointF)(resources.GetObject("dp.ImageOrigin")));
            this.dp.Location = new Point(10, 140);
            this.dp.Mode = SYRALIO.ModeEnum.None;
            this.dp.Name = "dp";
            this.dp.Size = new Size(265, 280);
            this.dp.TabIndex = 8;
            this.dp.TabStop = false;
            this.dp.XGrid = 20;
            this.dp.XPitch = 50F;
            this.dp.YGrid = 20;
            this.dp.YPitch = 50F;
            // lblParameter
            this.lblParameter.Location = new Point(280, 115);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new Size(205, 20);
            this.lblParameter.TabIndex = 9;
            this.lblParameter.Text = "ﾊﾟﾗﾒｰﾀ:寸法単位は(mm)とする。";
            this.lblParameter.TextAlign = ContentAlignment.MiddleLeft;
            // fg
            this.fg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.fg.BackColor = Color.FloralWhite;
            this.fg.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fg.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.fg.Location = new Point(280, 140);
            this.fg.Name = "fg";
            this.fg.Rows.DefaultSize = 18;
            this.fg.Size = new Size(205, 280);
            this.fg.StyleInfo = resources.GetString("fg.StyleInfo");
            this.fg.TabIndex = 10;
            // btnUpdate
            this.btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnUpdate.Location = new Point(415, 424);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(70, 23);
            this.btnUpdate.TabIndex = 11;
            this.btnUpdate.Text = "更新";
            // frmFooting
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.OldLace;
            this.ClientSize = new Size(494, 471);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.rdoNuno);
            this.Controls.Add(this.rdoBeta);
            this.Controls.Add(this.rdoDokuritu);
            this.Controls.Add(this.lblShape);
            this.Controls.Add(this.cboShape);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.chkIsCanti);
            this.Controls.Add(this.chkExcept);
            this.Controls.Add(this.dp);
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.fg);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.sts);
            this.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = Color.Chocolate;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmFooting";
            this.StartPosition = FormStartPosition.Manual;
            this.FormClosed += new FormClosedEventHandler(this.frmFooting_FormClosed);
            this.Load += new System.EventHandler(this.frmFooting_Load);
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            ((ISupportInitialize)this.err).EndInit();
            ((ISupportInitialize)this.fg).EndInit();
            ((ISupportInitialize)this.dp).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
