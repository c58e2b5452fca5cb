/*
 * Opens the source document behind the selected row of the grid dg. The row's Created_By_Tb_N_S2
 * text picks which form to build, and its Created_By_Tb_I_S2 value is parsed to a long and passed
 * as that form's id. Most cases show the form modally. The tbl_DA and tbl_PA cases first read a
 * type field for that id in the current fiscal year, then open a non-modal form owned by the main
 * form. The Dispose override releases the designer components.
 */
using ClassLayer;
using DorlaRex;
using System;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Tolid;
using DataLayer;
using DevComponents.DotNetBar;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmGardesh : Form
    {
        private void itmTransaction_Click(object sender, EventArgs e)
        {
            // An empty grid returns here, before dg.CurrentRow is read below.
            if (dg.Rows.Count <= 0) { return; }
            
            // A value that matches no case falls through the switch, so nothing opens.
            switch (dg["Created_By_Tb_N_S2", dg.CurrentRow.Index].Value.ToString())
            {
                case "tbl_FF":
                    // A non-null result for "chkForoshPro" selects frmFactor_Forosh_Pro; null
                    // falls back to frmFactor_Forosh with the same id.
                    var drData = GlobalVars.userr_class.GetSubSystems("chkForoshPro");
                    if (drData!=null)
                        new AmaliyatKala_Anbar.frmFactor_Forosh_Pro(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString())).ShowDialog();
                    else
                        new AmaliyatKala_Anbar.frmFactor_Forosh(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString())).ShowDialog();

                    break;
                case "tbl_F_Kh":
                    new AmaliyatKala_Anbar.frmFactor_Kharid(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString())).ShowDialog();
                    break;
                case "tbl_BB":
                    new AmaliyatKala_Anbar.frmBargasht_AZ_Kharid(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString())).ShowDialog();
                    break;
                case "tbl_FBB":
                    new AmaliyatKala_Anbar.frmBargasht_AZ_Forosh(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString())).ShowDialog();
                    break;
                case "tbl_Z":
                    new AmaliyatKala_Anbar.frmFactor_Zayeat(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString())).ShowDialog();
                    break;
                case "tbl_Am_D_Nz_Ma":
                    // This case and the next share frmFactor_Amani and differ only in the table
                    // name passed as the second argument.
                    new AmaliyatKala_Anbar.frmFactor_Amani(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString()), "tbl_Am_D_Nz_Ma").ShowDialog();
                    break;
                case "tbl_BAm_D_Nz_Ma":
                    new AmaliyatKala_Anbar.frmFactor_Amani(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString()), "tbl_BAm_D_Nz_Ma").ShowDialog();
                    break;
                // Both values open the same form, with "Readonly" as its second argument.
                case "tbl_TK_Tld_snd":
                case "tbl_TK_Tld_Dr":
                    new Tolid.frmTolid_Tak_Marhale(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString()), "Readonly").ShowDialog();
                    break;
                case "tbl_BS_Tld":
                    new frmSend_BronSepari(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString()),"").ShowDialog();
                    break;
                case "tbl_DS_Tld":
                    new frmDaryaft_BronSepari(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString()), "").ShowDialog();
                    break;
                case "tbl_Masraf":
                    new Anbar_Gardany.frmMasraf(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString())).ShowDialog();
                    break;
                case "tbl_DA":
                    long idDA;
                    // If the text does not parse, TryParse leaves idDA at 0, and that value goes
                    // into the query.
                    long.TryParse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString(), out idDA);
                    // The lookup is limited to GlobalVars.Global_ID_tbl_SalMaly, so a matching id
                    // from another fiscal year gives no row.
                    dtSearch = s1_class.select("select Typ_DA from tbl_DA where ID_tbl_DA=" + idDA.ToString()
                            + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // The form opens only if the lookup found a row; its Typ_DA value becomes the
                    // form's last argument.
                    if (dtSearch.Rows.Count > 0)
                    {
                        frmDaryaft temp = new frmDaryaft(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString()), 0, "",
                        dtSearch.Rows[0]["Typ_DA"].ToString());
                        // Setting the Owner to the main form and calling Show opens the form
                        // non-modally, so this handler returns at once, unlike the ShowDialog
                        // cases.
                        temp.Owner = (Form)Open_Forms.main_frm;
                        temp.Show();
                    }
                    break;
                case "tbl_PA":
                    long idPA;
                    long.TryParse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString(), out idPA);
                    // Same lookup as tbl_DA, but against tbl_PA; the Typ_PA value goes to
                    // frmPardakht.
                    dtSearch = s1_class.select("select Typ_PA from tbl_PA where ID_tbl_PA=" + idPA.ToString()
                            + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        frmPardakht temp = new frmPardakht(long.Parse(dg["Created_By_Tb_I_S2", dg.CurrentRow.Index].Value.ToString()), 0, "", 
                        dtSearch.Rows[0]["Typ_PA"].ToString());
                        temp.Owner = (Form)Open_Forms.main_frm;
                        temp.Show();
                    }
                    break;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, never when called from
            // the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
