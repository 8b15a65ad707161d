using System.Diagnostics;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace FootingDesigner
{
	[DesignerGenerated()]
	public partial class frmConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolTip tip;

		private System.Windows.Forms.ErrorProvider err;

		private System.Windows.Forms.StatusStrip sts;

		private System.Windows.Forms.ToolStripStatusLabel sl;
		private System.Windows.Forms.FolderBrowserDialog fbd;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cboCad;
		private System.Windows.Forms.Label lblCad;
		private System.Windows.Forms.TextBox txtCompanyUrl;
		private System.Windows.Forms.Label lblCompanyUrl;
		private System.Windows.Forms.TextBox txtCompanyPhone;
		private System.Windows.Forms.Label lblCompanyPhone;
		private System.Windows.Forms.TextBox txtCompanyAddress;
		private System.Windows.Forms.Label lblCompanyAddress;
		private System.Windows.Forms.TextBox txtDrawingFrameFolder;
		private System.Windows.Forms.TextBox txtArchitectInfo;
		private System.Windows.Forms.TextBox txtOfficeInfo;
		private System.Windows.Forms.TextBox txtJobFolder;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.Label lblDrawingFrameFolder;
		private System.Windows.Forms.Label lblArchitectInfo;
		private System.Windows.Forms.Label lblOfficeInfo;
		private System.Windows.Forms.Label lblJobFolder;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.Button btnDrawingFrameFolder;
		private System.Windows.Forms.Button btnJobFolder;
		//Form は、Dispose を使用してコンポーネント一覧を消去するようにオーバーライドします。
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です
		private System.ComponentModel.IContainer components;
		//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更してください。  
		//コード エディタは使用しないでください。
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
			this.tip = new System.Windows.Forms.ToolTip(this.components);
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.fbd = new System.Windows.Forms.FolderBrowserDialog();
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			this.cboCad = new System.Windows.Forms.ComboBox();
			this.lblCad = new System.Windows.Forms.Label();
			this.txtCompanyUrl = new System.Windows.Forms.TextBox();
			this.lblCompanyUrl = new System.Windows.Forms.Label();
			this.txtCompanyPhone = new System.Windows.Forms.TextBox();
			this.lblCompanyPhone = new System.Windows.Forms.Label();
			this.txtCompanyAddress = new System.Windows.Forms.TextBox();
			this.lblCompanyAddress = new System.Windows.Forms.Label();
			this.txtDrawingFrameFolder = new System.Windows.Forms.TextBox();
			this.txtArchitectInfo = new System.Windows.Forms.TextBox();
			this.txtOfficeInfo = new System.Windows.Forms.TextBox();
			this.txtJobFolder = new System.Windows.Forms.TextBox();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.lblDrawingFrameFolder = new System.Windows.Forms.Label();
			this.lblArchitectInfo = new System.Windows.Forms.Label();
			this.lblOfficeInfo = new System.Windows.Forms.Label();
			this.lblJobFolder = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnDrawingFrameFolder = new System.Windows.Forms.Button();
			this.btnJobFolder = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this.err).BeginInit();
			this.sts.SuspendLayout();
			this.SuspendLayout();
			//
			//err
			//
			this.err.ContainerControl = this;
			//
			//sts
			//
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.sl });
			this.sts.Location = new System.Drawing.Point(0, 319);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(444, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 25;
			//
			//sl
			//
			this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			this.sl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//cboCad
			//
			this.cboCad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCad.FormattingEnabled = true;
			this.cboCad.Items.AddRange(new object[] { "Jww", "AutoCad", "DynaCad" });
			this.cboCad.Location = new System.Drawing.Point(85, 260);
			this.cboCad.Name = "cboCad";
			this.cboCad.Size = new System.Drawing.Size(120, 20);
			this.cboCad.TabIndex = 11;
			//
			//lblCad
			//
			this.lblCad.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
			this.lblCad.Location = new System.Drawing.Point(10, 260);
			this.lblCad.Name = "lblCad";
			this.lblCad.Size = new System.Drawing.Size(75, 20);
			this.lblCad.TabIndex = 24;
			this.lblCad.Text = "使用CAD:";
			this.lblCad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtCompanyUrl
			//
			this.txtCompanyUrl.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtCompanyUrl.Location = new System.Drawing.Point(85, 110);
			this.txtCompanyUrl.Name = "txtCompanyUrl";
			this.txtCompanyUrl.Size = new System.Drawing.Size(330, 19);
			this.txtCompanyUrl.TabIndex = 3;
			//
			//lblCompanyUrl
			//
			this.lblCompanyUrl.Location = new System.Drawing.Point(10, 110);
			this.lblCompanyUrl.Name = "lblCompanyUrl";
			this.lblCompanyUrl.Size = new System.Drawing.Size(75, 20);
			this.lblCompanyUrl.TabIndex = 18;
			this.lblCompanyUrl.Text = "会社URL:";
			this.lblCompanyUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtCompanyPhone
			//
			this.txtCompanyPhone.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtCompanyPhone.Location = new System.Drawing.Point(85, 85);
			this.txtCompanyPhone.Name = "txtCompanyPhone";
			this.txtCompanyPhone.Size = new System.Drawing.Size(330, 19);
			this.txtCompanyPhone.TabIndex = 2;
			//
			//lblCompanyPhone
			//
			this.lblCompanyPhone.Location = new System.Drawing.Point(10, 85);
			this.lblCompanyPhone.Name = "lblCompanyPhone";
			this.lblCompanyPhone.Size = new System.Drawing.Size(75, 20);
			this.lblCompanyPhone.TabIndex = 17;
			this.lblCompanyPhone.Text = "会社TEL:";
			this.lblCompanyPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtCompanyAddress
			//
			this.txtCompanyAddress.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtCompanyAddress.Location = new System.Drawing.Point(85, 60);
			this.txtCompanyAddress.Name = "txtCompanyAddress";
			this.txtCompanyAddress.Size = new System.Drawing.Size(330, 19);
			this.txtCompanyAddress.TabIndex = 1;
			//
			//lblCompanyAddress
			//
			this.lblCompanyAddress.Location = new System.Drawing.Point(10, 60);
			this.lblCompanyAddress.Name = "lblCompanyAddress";
			this.lblCompanyAddress.Size = new System.Drawing.Size(75, 20);
			this.lblCompanyAddress.TabIndex = 16;
			this.lblCompanyAddress.Text = "会社住所:";
			this.lblCompanyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//txtDrawingFrameFolder
			//
			this.txtDrawingFrameFolder.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtDrawingFrameFolder.Location = new System.Drawing.Point(85, 235);
			this.txtDrawingFrameFolder.Name = "txtDrawingFrameFolder";
			this.txtDrawingFrameFolder.Size = new System.Drawing.Size(330, 19);
			this.txtDrawingFrameFolder.TabIndex = 9;
			//
			//txtArchitectInfo
			//
			this.txtArchitectInfo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtArchitectInfo.Location = new System.Drawing.Point(85, 185);
			this.txtArchitectInfo.Name = "txtArchitectInfo";
			this.txtArchitectInfo.Size = new System.Drawing.Size(330, 19);
			this.txtArchitectInfo.TabIndex = 6;
			//
			//txtOfficeInfo
			//
			this.txtOfficeInfo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtOfficeInfo.Location = new System.Drawing.Point(85, 160);
			this.txtOfficeInfo.Name = "txtOfficeInfo";
			this.txtOfficeInfo.Size = new System.Drawing.Size(330, 19);
			this.txtOfficeInfo.TabIndex = 5;
			//
			//txtJobFolder
			//
			this.txtJobFolder.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtJobFolder.Location = new System.Drawing.Point(85, 210);
			this.txtJobFolder.Name = "txtJobFolder";
			this.txtJobFolder.Size = new System.Drawing.Size(330, 19);
			this.txtJobFolder.TabIndex = 7;
			//
			//txtUser
			//
			this.txtUser.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtUser.Location = new System.Drawing.Point(85, 135);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(330, 19);
			this.txtUser.TabIndex = 4;
			//
			//txtCompanyName
			//
			this.txtCompanyName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtCompanyName.Location = new System.Drawing.Point(85, 35);
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Size = new System.Drawing.Size(330, 19);
			this.txtCompanyName.TabIndex = 0;
			//
			//lblPrompt
			//
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(293, 12);
			this.lblPrompt.TabIndex = 14;
			this.lblPrompt.Text = "下記項目を設定して下さい（下線付きは必須入力）。";
			this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblDrawingFrameFolder
			//
			this.lblDrawingFrameFolder.Location = new System.Drawing.Point(10, 235);
			this.lblDrawingFrameFolder.Name = "lblDrawingFrameFolder";
			this.lblDrawingFrameFolder.Size = new System.Drawing.Size(75, 20);
			this.lblDrawingFrameFolder.TabIndex = 23;
			this.lblDrawingFrameFolder.Text = "図枠ﾌｫﾙﾀﾞ:";
			this.lblDrawingFrameFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lblArchitectInfo
			//
			this.lblArchitectInfo.Location = new System.Drawing.Point(10, 185);
			this.lblArchitectInfo.Name = "lblArchitectInfo";
			this.lblArchitectInfo.Size = new System.Drawing.Size(75, 20);
			this.lblArchitectInfo.TabIndex = 21;
			this.lblArchitectInfo.Text = "管理建築士:";
			this.lblArchitectInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lblOfficeInfo
			//
			this.lblOfficeInfo.Location = new System.Drawing.Point(10, 160);
			this.lblOfficeInfo.Name = "lblOfficeInfo";
			this.lblOfficeInfo.Size = new System.Drawing.Size(75, 20);
			this.lblOfficeInfo.TabIndex = 20;
			this.lblOfficeInfo.Text = "登録事務所:";
			this.lblOfficeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lblJobFolder
			//
			this.lblJobFolder.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
			this.lblJobFolder.Location = new System.Drawing.Point(10, 210);
			this.lblJobFolder.Name = "lblJobFolder";
			this.lblJobFolder.Size = new System.Drawing.Size(75, 20);
			this.lblJobFolder.TabIndex = 22;
			this.lblJobFolder.Text = "物件ﾌｫﾙﾀﾞ:";
			this.lblJobFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lblUser
			//
			this.lblUser.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
			this.lblUser.Location = new System.Drawing.Point(10, 135);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(75, 20);
			this.lblUser.TabIndex = 19;
			this.lblUser.Text = "ﾕｰｻﾞｰ名:";
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//lblCompanyName
			//
			this.lblCompanyName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
			this.lblCompanyName.Location = new System.Drawing.Point(10, 35);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Size = new System.Drawing.Size(75, 20);
			this.lblCompanyName.TabIndex = 15;
			this.lblCompanyName.Text = "会社名:";
			this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//btnCancel
			//
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(365, 285);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 25);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			//
			//btnOk
			//
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(290, 285);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(70, 25);
			this.btnOk.TabIndex = 12;
			this.btnOk.Text = "OK";
			//
			//btnDrawingFrameFolder
			//
			this.btnDrawingFrameFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDrawingFrameFolder.Location = new System.Drawing.Point(415, 235);
			this.btnDrawingFrameFolder.Name = "btnDrawingFrameFolder";
			this.btnDrawingFrameFolder.Size = new System.Drawing.Size(19, 19);
			this.btnDrawingFrameFolder.TabIndex = 10;
			this.btnDrawingFrameFolder.Text = "…";
			//
			//btnJobFolder
			//
			this.btnJobFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnJobFolder.Location = new System.Drawing.Point(415, 210);
			this.btnJobFolder.Name = "btnJobFolder";
			this.btnJobFolder.Size = new System.Drawing.Size(19, 19);
			this.btnJobFolder.TabIndex = 8;
			this.btnJobFolder.Text = "…";
			//
			//frmConfig
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(444, 341);
			this.Controls.Add(this.btnDrawingFrameFolder);
			this.Controls.Add(this.btnJobFolder);
			this.Controls.Add(this.cboCad);
			this.Controls.Add(this.lblCad);
			this.Controls.Add(this.txtCompanyUrl);
			this.Controls.Add(this.lblCompanyUrl);
			this.Controls.Add(this.txtCompanyPhone);
			this.Controls.Add(this.lblCompanyPhone);
			this.Controls.Add(this.txtCompanyAddress);
			this.Controls.Add(this.lblCompanyAddress);
			this.Controls.Add(this.txtDrawingFrameFolder);
			this.Controls.Add(this.txtArchitectInfo);
			this.Controls.Add(this.txtOfficeInfo);
			this.Controls.Add(this.txtJobFolder);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.txtCompanyName);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.lblDrawingFrameFolder);
			this.Controls.Add(this.lblArchitectInfo);
			this.Controls.Add(this.lblOfficeInfo);
			this.Controls.Add(this.lblJobFolder);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblCompanyName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.sts);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(128));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmConfig_Load);
			((System.ComponentModel.ISupportInitialize)this.err).EndInit();
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
