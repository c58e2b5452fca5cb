using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    public partial class frmSettings
    {
        /// <summary>
        /// The account grids of the form, each with one row whose columns are, in order: ledger
        /// code, ledger name, detail code, detail name, detail table and detail row ID.
        /// </summary>
        private DataGridView[] Account_Grids()
        {
            return new DataGridView[] { dgKsr_Anb, dgEz_Anb, dgE_Anb, dgDarAmad_Khedmat, dgMalyat_Khedmat, dgAvarez_Khedmat, dgTakhfif_Khedmat, dgPorsMojry_Khedmat, dgPorsBzy_Khedmat, dgBargasht_Khedmat,
                                        dgMal_Kh_D, dgAV_Kh_D, dgTkh_Kh_D, dgMal_BKh_D, dgAV_BKh_D, dgTkh_BKh_D, dgMal_Kh_V, dgAV_Kh_V, dgTkh_Kh_V, dgMMa_Kh_V, dgMal_BKh_V, dgAV_BKh_V, dgTkh_BKh_V,
                                        dgF_D, dgBF_D, dgMal_F_D, dgAV_F_D, dgTkh_F_D, dgBah_F_D, dgPors_F_D, dgJayeze_F_D, dgF_V, dgBF_V, dgMal_F_V, dgAV_F_V, dgTkh_F_V, dgBah_F_V, dgPors_F_V, dgJayeze_F_V,
                                        dgF_Am1, dgF_Am2, dgJaryan_Tld, dgHog_Tld, dgBronSepari_Tld };
        }

        /// <summary>
        /// Gives every account grid its one empty row (no ledger, no detail account, ID 0), so the
        /// handlers and the save that read row 0 find it.
        /// </summary>
        private void Init_DataGridView()
        {
            foreach (DataGridView dg in Account_Grids())
            {
                dg.Rows.Clear();
                dg.Rows.Add("", "", "", "", "", "0");
            }
        }

        /// <summary>
        /// Checks row 0 of every account grid before the save: a ledger code that is filled in must
        /// exist in tbl_Sarfasl, and when that ledger takes detail accounts the detail account must
        /// be chosen. The first failure is shown and gives false.
        /// </summary>
        private bool Check_Hesabs()
        {
            try
            {
                foreach (DataGridView dg in Account_Grids())
                {
                    if (dg.Rows.Count <= 0) continue;

                    string Cd_Moen = Convert.ToString(dg[0, 0].Value).Trim();
                    if (Cd_Moen == "") continue;

                    string Title = dg.Parent != null ? dg.Parent.Text : dg.Name;

                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Cd_Moen.Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dg.Focus();
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای " + Title + " در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        string Cd_Tafsl = Convert.ToString(dg[2, 0].Value).Trim();
                        string Name_tbl_Hesab = Convert.ToString(dg[4, 0].Value).Trim();
                        long ID_tbl_Hesab;
                        if (Cd_Tafsl == "" || Name_tbl_Hesab == "" || !long.TryParse(Convert.ToString(dg[5, 0].Value).Trim(), out ID_tbl_Hesab) || ID_tbl_Hesab <= 0)
                        {
                            dg.Focus();
                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای " + Title + " نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
