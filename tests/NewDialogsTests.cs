using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FootingDesigner;
using SYRALIO;
using Xunit;

namespace Tests
{
	public class NewDialogsTests
	{
		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		[Fact]
		public void LoadDialogEditsComeBackInTheTablesTheDesignerStores()
		{
			Fd fd = new Fd();
			fd.CreateDeadLoadTable();
			fd.CreateLiveLoadTable();
			fd.CreateSnowLoadTable();
			fd.DeadLoadTable.Rows.Add("1階床", "床A", "床A: 畳 200 = 200", "001");
			fd.DeadLoadTable.Rows.Add("その他", "床B", "床B: 300", "002");
			fd.DeadLoadTable.AcceptChanges();	// as read from a .Load.xml
			using (frmLoad form = new frmLoad(fd, "A.Load.xml"))
			{
				form.Show();
				C1FlexGridEx fg = Find<C1FlexGridEx>(form, "fgDead");
				// the second row is deleted, an item is added to the first one's breakdown
				fg.Select(2, 1, 2, 1);
				Find<Button>(form, "btnDelete").PerformClick();
				fg.Select(1, 1, 1, 1);
				Find<ComboBox>(form, "cboItem").Text = "根太 400";
				Find<Button>(form, "btnAddItem").PerformClick();
				// the snow items the designer reads are offered
				C1FlexGridEx snow = Find<C1FlexGridEx>(form, "fgSnow");
				snow[1, "F_Value"] = "30";
				snow[2, "F_Value"] = "20";
				snow[3, "F_Value"] = "10";
				Find<Button>(form, "btnOk").PerformClick();
				Assert.False(form.Cancel);
				// frmDesigner.mnuLoad_Click reads the snow values from fd's table before it stores the dialog's
				Assert.Equal("30", fd.SnowLoadTable.Select("F_Item = '垂直積雪量(cm)'")[0]["F_Value"]);
				// as frmDesigner.mnuLoad_Click stores them
				fd.DeadLoadTable = form.DeadLoadTable.Copy();
				fd.LiveLoadTable = form.LiveLoadTable.Copy();
				fd.SnowLoadTable = form.SnowLoadTable.Copy();
			}
			Assert.Equal("床A: 畳 200 + 根太 400 = 600", fd.DeadLoadTable.Rows[0]["F_Detail"]);
			Assert.Equal(600f, fd.GetDeadLoad("床A"));
			Assert.Equal(0f, fd.GetDeadLoad("床B"));
			Assert.Equal("30", fd.SnowLoadTable.Select("F_Item = '垂直積雪量(cm)'")[0]["F_Value"]);
			Assert.Equal(5, fd.SnowLoadTable.Rows.Count);
			// 30 cm x 20 N/cm/m2 x sqrt(cos(1.5 x 45°)) = 371 N/m2, rounded up to 380
			Assert.Equal(380f, fd.GetSnowLoad());
			string file = Path.GetTempFileName();
			fd.WriteLoadTable(file);
			File.Delete(file);
		}

		[Fact]
		public void LicenseKeyDialogRefusesATypedKey()
		{
			using (frmLicenseKey form = new frmLicenseKey())
			{
				form.SerialCode = "FTDSPL-0123456789AB";
				form.Show();
				Find<TextBox>(form, "txtLicenseKey").Text = "ABCD-EFGH-IJKL";
				Find<Button>(form, "btnOk").PerformClick();
				Assert.True(form.Visible);
				Assert.True(form.Cancel);
				Assert.Equal(default(DateTime), form.ExpirationDate);
			}
		}
	}
}
