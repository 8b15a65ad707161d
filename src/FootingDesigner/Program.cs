/*
 * Starts the Windows Forms designer. In the Standard edition it first requires a LAN adapter and a
 * matching, unexpired license key, and it opens the license key dialog when the key is missing,
 * invalid or expired. It then opens the designer, passing along one existing file named on the
 * command line. Any exception is shown in a warning box rather than escaping Main.
 */
using System;
using System.Management;

namespace FootingDesigner
{
  internal static class Program
  {
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      string obj = "";
      try
      {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

        if (Fd.Edition == "Standard")
        {
          Fd.ReadProfile();
          SYRALIO.LicenseKey lk = new SYRALIO.LicenseKey();
          // オフラインコードを設定
          lk.OfflineCode = Fd.OfflineCode;

          obj = lk.GetMacAddress();
          // An empty MAC address ends startup after the message, before any key check runs.
          if (obj == string.Empty)
          {
            System.Windows.Forms.MessageBox.Show("LANｱﾀﾞﾌﾟﾀが見つかりません。本ｱﾌﾟﾘｹｰｼｮﾝはLAN環境を必要とするため、\nｱﾌﾟﾘｹｰｼｮﾝを起動できません。",
              System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            return;
          }

          lk.ProductsCode = Fd.ProductsCode;
          lk.Shift = Fd.Shift;
          // This default is kept unless a valid key or the dialog supplies a date, and it is what
          // gets stored at the end.
          DateTime expiration_date = new DateTime(2000,1,1);
          bool key_agree = false;
          bool key_expired = false;
          //キーを呼出す
          Fd.ReadSetup();

          // If either the serial or the key is missing, the check is skipped and key_agree stays
          // false, so the dialog below opens.
          if (Fd.SerialCode != string.Empty && Fd.LicenseKey != string.Empty)
          {
            lk.SerialCode = Fd.SerialCode;
            key_agree = lk.CheckKey(Fd.LicenseKey);
            if (key_agree)
            {
              expiration_date = lk.ExpirationDate; //有効期限取得
              // A key whose expiration date is today still counts as valid; it expires only from
              // the next day.
              key_expired = (DateTime.Today > expiration_date); //有効期限を過ぎている→true
            }
          }

          if (key_expired)
          {
            System.Windows.Forms.MessageBox.Show("ﾗｲｾﾝｽｷｰ有効期限 " + lk.ExpirationDate.ToString("yyyy/MM/dd") + " を過ぎています。"
              + "\n継続してご利用の場合は、新しいﾗｲｾﾝｽｷｰをご購入下さい。",
              System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
  
          }
          if (!key_agree | key_expired)
          {
            // A serial is generated and saved only when none is stored, so an existing serial is
            // reused for the new key.
            if (Fd.SerialCode == string.Empty)
            {
              Fd.SerialCode = lk.GetSerialCode();
              Fd.WriteSetup();
            }

            frmLicenseKey lic = new frmLicenseKey();
            lic.SerialCode = Fd.SerialCode;
            lic.ShowDialog();
            // Cancelling ends startup without opening the designer.
            if(lic.Cancel)
              return;
            else
              expiration_date = lic.ExpirationDate;
          }
          Fd.ExpirationDate = expiration_date; //有効期限格納
        }

        Fd fd = new Fd();

        // The extension is compared upper-cased, so case doesn't matter, and any extension other
        // than FTD.XML or CSV goes to SyralioFileName. A missing file, or any argument count other
        // than one, opens the designer with no file set.
        if (args.Length == 1)
        {
          if (System.IO.File.Exists(args[0]))
          {
            string ext = Fd.GetFileExtension(args[0],true);
            if (ext.ToUpper() == "FTD.XML") fd.FdFileName = args[0];
            else if (ext.ToUpper() == "CSV") fd.CsvFileName = args[0];
            else fd.SyralioFileName = args[0];
          }
        }

        frmDesigner frm = new frmDesigner(fd);
        frm.ShowDialog();
      }
      catch (Exception ex)
      {
        System.Windows.Forms.MessageBox.Show(ex.Message,
          System.Windows.Forms.Application.ProductName,
          System.Windows.Forms.MessageBoxButtons.OK,
          System.Windows.Forms.MessageBoxIcon.Warning);
      }
    }
  }
}
