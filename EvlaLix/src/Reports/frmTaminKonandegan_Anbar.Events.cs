using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Search_Select;

namespace EvlaLix.Reports
{
    /// <summary>
    /// The input handlers that frmTaminKonandegan_Anbar's designer hooks up and no other piece
    /// holds: number boxes take digits only, the date buttons put today's Shamsi date in or clear
    /// it, and the goods combo (criterion row 4: "نام کالا/کد کالا" or "گروه کالا") is filled only
    /// from the goods or goods-group picker, opened with Space or the drop-down, as in
    /// frmMoshtary_Forosh.
    /// </summary>
    public partial class frmTaminKonandegan_Anbar : Form
    {
        private void txtNumber_Mosavi_KeyDown(object sender, KeyEventArgs e)
        {
            //--------------------------------حذف کنترل زدن کپی پیست
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Mosavi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits 0 to 9 and character 8 (Backspace) are let through.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void txtNumber_Bozorgtar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Bozorgtar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void txtNumber_Kochektar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Kochektar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void btnDel_Date_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = "";
        }

        private void btnDate_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = "";
        }

        private void btnDate_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date_Kochektar_Click(object sender, EventArgs e)
        {
            txtDate_Kochektar.Text = "";
        }

        private void btnDate_Kochektar_Click(object sender, EventArgs e)
        {
            txtDate_Kochektar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void cmb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed: the combo's text is set only by the pickers.
            e.Handled = true;
        }

        private void cmb_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)//شروع جستجو
                    Select_Cmb_Item();
                //-------------------------------واجلوگیری از باز شدن جستجوی ویندوزی
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                //--------------------------------حذف کنترل زدن کپی پیست
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmb_DropDown(object sender, EventArgs e)
        {
            try
            {
                Select_Cmb_Item();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the picker of the selected criterion below the combo and keeps its choice in
        /// JugArr[4]: the name in [0], the ID in [1].
        /// </summary>
        void Select_Cmb_Item()
        {
            GlobalVars.Global_Search_Str = "";
            Point p2 = this.PointToScreen(new Point((cmb.Left + 300), cmb.Bottom));
            if (ListKala.Text == "گروه کالا")
            {
                frmSelect_Group_Kala frmS = new frmSelect_Group_Kala("fmKala(Kala)");
                frmS.Location = p2;
                frmS.ShowDialog();
                cmb.Text = GlobalVars.Global_Ful_Bach_Nam;
                JugArr[4][0] = GlobalVars.Global_Ful_Bach_Nam;
                JugArr[4][1] = GlobalVars.Global_ID_tbl_G_Tee.ToString();
            }
            else
            {
                GlobalVars.Global_ID_tbl_Kala = 0;
                frmSearch_Select_Kala frmS = new frmSearch_Select_Kala("tbl_Kala");
                frmS.Location = p2;
                frmS.ShowDialog();
                if (GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmb.Text = "";
                    JugArr[4][0] = "";
                    JugArr[4][1] = "0";
                }
                else
                {
                    dtSearch = Kharid_class.select("SELECT Name_Kala from tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmb.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                    JugArr[4][0] = cmb.Text;
                    JugArr[4][1] = GlobalVars.Global_ID_tbl_Kala.ToString();
                }
            }
        }

        /// <summary>
        /// Finds the Crystal Reports designer among the installer folders in the registry, as
        /// frmHesabdary does: the first value name containing fileName, or null when none does.
        /// </summary>
        string GetPathForExe_CrystalReport(string fileName)
        {
            string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\Folders";
            var localMachineX64View = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64);
            var regKey = localMachineX64View.OpenSubKey(key);
            if (regKey == null)
            {
                var localMachineX86View = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
                regKey = localMachineX86View.OpenSubKey(key);
            }
            return regKey != null ? regKey.GetValueNames().FirstOrDefault(kv => kv.Contains(fileName)) : "ERROR";
        }
    }
}
