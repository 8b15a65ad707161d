using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace FootingDesigner
{
    public partial class frmResult : System.Windows.Forms.Form
    {
        private enum PlanOptionEnum
        {
            DrawFootingPlan = 0,
            DrawSlabPlan = 1,
            DrawFootingBeamPlan = 2
        }

        //オブジェクトリストを返す
        private SYRALIO.LineObject[] GetBaseLineList()
        {
            List<SYRALIO.LineObject> colLn = new List<SYRALIO.LineObject>();

            for (int i = 0; i < this.m_Dp.Lines.Count; i++)
            {
                // A case-sensitive substring match, so any layer name containing "Wall" qualifies.
                if (this.m_Dp.Lines[i].Layer.IndexOf("Wall") != -1)
                {
                    SYRALIO.LineObject ln = (SYRALIO.LineObject)this.m_Dp.Lines[i];

                    if (ln.Tag.IndexOf("Bearing") != -1)
                    {
                        SYRALIO.LineObject bl = (SYRALIO.LineObject)this.m_Dp.BaseLines.GetOverlapped(ln);

                        // Walls with no overlapping base line add nothing.
                        if (bl != null)
                        {
                            // Several bearing walls over the same base line add it only once.
                            if (!colLn.Contains(bl)) colLn.Add(bl);
                        }
                    }
                }
            }

            //ソート
            SYRALIO.LineSortComparer comparer = new SYRALIO.LineSortComparer();
            colLn.Sort(comparer);

            //コピー
            SYRALIO.LineObject[] ret = new SYRALIO.LineObject[colLn.Count];

            int j = 0;

            // Each pass keeps the sorted order, so vertical lines come first and horizontal ones
            // after, each in comparer order. Any line that is neither leaves a null slot at the
            // end of the array.
            for (int i = 0; i < colLn.Count; i++)
            {
                if (colLn[i].IsVertical == true)
                {
                    ret[j] = colLn[i];
                    j++;
                }
            }

            for (int i = 0; i < colLn.Count; i++)
            {
                if (colLn[i].IsHorizontal == true)
                {
                    ret[j] = colLn[i];
                    j++;
                }
            }

            return ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResult));
            pd = new PrintDocument();
            sts = new StatusStrip();
            sl = new ToolStripStatusLabel();
            mnu = new MenuStrip();
            mnuFile = new ToolStripMenuItem();
            mnuPrint = new ToolStripMenuItem();
            mnuSep0 = new ToolStripSeparator();
            mnuClose = new ToolStripMenuItem();
            mnuHelp = new ToolStripMenuItem();
            mnuManual = new ToolStripMenuItem();
            mnuVersion = new ToolStripMenuItem();
            prd = new PrintDialog();
            lblItem = new System.Windows.Forms.Label();
            cboItem = new System.Windows.Forms.ComboBox();
            prv = new PrintPreviewControl();
            lblDummy = new System.Windows.Forms.Label();

            this.sts.SuspendLayout();
            this.mnu.SuspendLayout();
            this.SuspendLayout();

            this.sts.BackColor = System.Drawing.Color.SeaShell;
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { sl });
            this.sts.Location = new System.Drawing.Point(0, 540);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(834, 22);
            this.sts.TabIndex = 4;

            this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);

            this.mnu.BackColor = System.Drawing.Color.SeaShell;
            this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFile, mnuHelp });
            this.mnu.Location = new System.Drawing.Point(0, 0);
            this.mnu.Name = "mnu";
            this.mnu.Size = new System.Drawing.Size(834, 24);
            this.mnu.TabIndex = 2;
            this.mnu.Text = "menuStrip1";

            this.mnuFile.AutoToolTip = true;
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuPrint, mnuSep0, mnuClose });
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(57, 20);
            this.mnuFile.Text = "ﾌｧｲﾙ(&F)";
            this.mnuFile.ToolTipText = "ﾌｧｲﾙ(File)";

            this.mnuPrint.AutoToolTip = true;
            this.mnuPrint.Image = (System.Drawing.Image)resources.GetObject("mnuPrint.Image");
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(119, 22);
            this.mnuPrint.Text = "印刷(&P)";
            this.mnuPrint.ToolTipText = "印刷(Print)";

            this.mnuSep0.Name = "mnuSep0";
            this.mnuSep0.Size = new System.Drawing.Size(116, 6);

            this.mnuClose.AutoToolTip = true;
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Size = new System.Drawing.Size(119, 22);
            this.mnuClose.Text = "閉じる(&X)";
            this.mnuClose.ToolTipText = "閉じる(Save And Close)";

            this.mnuHelp.AutoToolTip = true;
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuManual, mnuVersion });
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(60, 20);
            this.mnuHelp.Text = "ﾍﾙﾌﾟ(&H)";
            this.mnuHelp.ToolTipText = "ﾍﾙﾌﾟ(Help)";

            this.mnuManual.AutoToolTip = true;
            this.mnuManual.Image = (System.Drawing.Image)resources.GetObject("mnuManual.Image");
            this.mnuManual.Name = "mnuManual";
            this.mnuManual.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuManual.Size = new System.Drawing.Size(155, 22);
            this.mnuManual.Text = "ﾏﾆｭｱﾙ(&M)";
            this.mnuManual.ToolTipText = "ﾏﾆｭｱﾙ(Manual)";

            this.mnuVersion.AutoToolTip = true;
            this.mnuVersion.Image = (System.Drawing.Image)resources.GetObject("mnuVersion.Image");
            this.mnuVersion.Name = "mnuVersion";
            this.mnuVersion.Size = new System.Drawing.Size(155, 22);
            this.mnuVersion.Text = "ﾊﾞｰｼﾞｮﾝ情報(&V)";
            this.mnuVersion.ToolTipText = "ﾊﾞｰｼﾞｮﾝ情報(Version)";
            //
            //prd
            //
            this.prd.Document = this.pd;
            this.prd.UseEXDialog = true;
            //
            //lblItem
            //
            this.lblItem.BackColor = System.Drawing.Color.SeaShell;
            this.lblItem.Location = new System.Drawing.Point(10, 30);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(45, 20);
            this.lblItem.TabIndex = 3;
            this.lblItem.Text = "項目:";
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //cboItem
            //
            this.cboItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItem.FormattingEnabled = true;
            this.cboItem.Location = new System.Drawing.Point(55, 30);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(760, 20);
            this.cboItem.TabIndex = 0;
            //
            //prv
            //
            this.prv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.prv.AutoZoom = false;
            this.prv.BackColor = System.Drawing.Color.SeaShell;
            this.prv.Document = this.pd;
            this.prv.Location = new System.Drawing.Point(0, 55);
            this.prv.Name = "prv";
            this.prv.Rows = 100;
            this.prv.Size = new System.Drawing.Size(835, 475);
            this.prv.TabIndex = 1;
            this.prv.Zoom = 1.0;
            //
            //lblDummy
            //
            this.lblDummy.AutoSize = true;
            this.lblDummy.Location = new System.Drawing.Point(820, 35);
            this.lblDummy.Name = "lblDummy";
            this.lblDummy.Size = new System.Drawing.Size(0, 12);
            this.lblDummy.TabIndex = 5;
            //
            //frmResult
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OldLace;
            this.ClientSize = new System.Drawing.Size(834, 562);
            this.Controls.Add(this.lblDummy);
            this.Controls.Add(this.prv);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.cboItem);
            this.Controls.Add(this.sts);
            this.Controls.Add(this.mnu);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.Chocolate;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(frmResult_Load);

            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.mnu.ResumeLayout(false);
            this.mnu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
