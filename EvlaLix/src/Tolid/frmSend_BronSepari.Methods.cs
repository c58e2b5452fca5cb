/*
 * Drives the outsourcing dispatch form apart from saving. On Load it either numbers a new dispatch
 * or calls Load_Dt to read a saved one. The contractor picker and Add Row fill the header and the
 * grid, and they exchange values with the pickers through ClassLayer.GlobalVars fields. Every grid
 * change ends in dg_CellEndEdit, which rebuilds Tedad_Radif_Nahayi (the per-row quantities that
 * btnSave_Click writes) and then refreshes stock through Load_Mnd_Kala. Load_Dt also fills
 * dt_Old_S, dtOld_BS_Tolid and Variable_ID_tbl_S1, which an edit save depends on, and errors are
 * shown in a message box rather than rethrown.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmSend_BronSepari : Form
    {
        // The next dispatch number is the fiscal year's highest number plus one, or 1 when the
        // year has none yet.
        private void Create_Number()
        {
            try
            {
                // Last_N is asked for the current fiscal year. For example, a LastNumber_BS_Tld of
                // 57 shows 58. A value that long.Parse rejects throws and ends in the message box,
                // leaving the number field as it was.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BS_Tld", "Last_N", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_BronSepari");
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["LastNumber_BS_Tld"].ToString() == "")
                    txtNumber_BS_Tld.Text = "1";
                else
                    txtNumber_BS_Tld.Text = (long.Parse(dtSearch.Rows[0]["LastNumber_BS_Tld"].ToString()) + 1).ToString();
                txtNumber_BS_Tld.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Rebuilds each row's quantity in main units (V_Fare x factor + V_Asl for a secondary
        // unit, V_Asl alone for the main unit) into Tedad and Tedad_Radif_Nahayi, then refreshes
        // the stock column.
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // i is declared outside the try so that the FormatException handler can tell which row
            // failed.
            int i = 0;
            try
            {
                // The array is reallocated on every call, so its length always matches the current
                // row count. btnSave_Click indexes it by grid row, so it is only complete after
                // this loop has passed the last row.
                Tedad_Radif_Nahayi = new double[dg.Rows.Count];
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // A null or blank input is written back into the cell as "0". The parse below
                    // and the V_Asl / V_Fare values read at save time therefore never see an empty
                    // value.
                    if (dg["V_Asl", i].Value == null || dg["V_Asl", i].Value.ToString().Trim() == "") dg["V_Asl", i].Value = "0";
                    if (dg["V_Fare", i].Value == null || dg["V_Fare", i].Value.ToString().Trim() == "") dg["V_Fare", i].Value = "0";
                    double Tedad = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                    if (dg["Vahede_Name", i].Value != null && dg["Vahede_Name", i].Value.ToString() != "")
                    {
                        // The unit ID is re-read from the unit name shown in the row, and if no
                        // unit has that name the old ID is kept. Doubling the quotes keeps a name
                        // containing an apostrophe inside the N'...' literal.
                        dtSearch = s1_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dg["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0) dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                    }
                    dtSearch = s1_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()).ToString());
                    // Each conversion row whose secondary unit is the row's unit, and whose main
                    // unit is not, adds V_Fare × Zarib. For example, V_Asl 2 and V_Fare 3 in a
                    // secondary unit with Zarib 12 give 2 + 36 = 38. In the main unit no row
                    // matches, so Tedad stays 2.
                    for (int s = 0; s < dtSearch.Rows.Count; s++)
                        if (dtSearch.Rows[s]["ID_tblVahede_Asli"].ToString() != Convert.ToString(dg["ID_tblVahede_Kala", i].Value)
                            && dtSearch.Rows[s]["ID_tblVahede_Farei"].ToString() == Convert.ToString(dg["ID_tblVahede_Kala", i].Value))
                            Tedad += double.Parse(dg["V_Fare", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[s]["Zarib"].ToString());
                    dg["Tedad", i].Value = Tedad.ToString();
                    Tedad_Radif_Nahayi[i] = Tedad;
                }
                // Stock is refreshed only after every row has parsed; the FormatException path
                // skips it.
                Load_Mnd_Kala();
            }
            catch (FormatException)
            {
                // The row number shown is i + 1, so it counts from one. That row's V_Asl, V_Fare
                // and Tedad are reset to "0". Its Tedad_Radif_Nahayi entry and those of all later
                // rows stay 0 until the next pass that succeeds.
                MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                dg["V_Asl", i].Value = "0";
                dg["V_Fare", i].Value = "0";
                dg["Tedad", i].Value = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Shows every row's stock in its warehouse up to the dispatch date; the stock source
        // (invoices or receipts and issues) follows the setting, as on the other production forms.
        private void Load_Mnd_Kala()
        {
            try
            {
                // The setting is read from the first settings row as a boolean string. A value
                // that Convert.ToBoolean cannot read throws before any row is refreshed.
                string Proc = Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) ? "Proc_Mnd_Kala1" : "Proc_Mnd_Kala";
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // The range runs from the fiscal year's start to the dispatch date on screen,
                    // with quotes doubled. The form name is appended to the same argument after an
                    // "@".
                    xxx = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_BS_Tld.Text.Replace("'", "''") + "'";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala(Proc, long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_BronSepari");
                    // A good with no stock row shows "0". An exception on one row leaves the later
                    // rows with their old stock values.
                    dg["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Mnd_Kala"].ToString() : "0";
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Loads the dispatch ID_tbl_BS_Tld1: the change snapshots, the header, the voucher and
        // the material rows, then quantities and stock.
        private void Load_Dt()
        {
            try
            {
                // dt_Old_Update holds the dispatch's last-update record for tbl_BS_Tld.
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_BS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_BS_Tld", "frmSend_BronSepari");
                dtOld_BS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BS_Tld", "Load_Dt", ID_tbl_BS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_BronSepari");
                // An ID with no header row returns here. The fields, the grid and the Delete and
                // Voucher buttons are left as they were.
                if (dtOld_BS_Tolid.Rows.Count <= 0) return;
                txtNumber_BS_Tld.Text = dtOld_BS_Tolid.Rows[0]["Number_BS_Tld"].ToString();
                txtDt_BS_Tld.Text = dtOld_BS_Tolid.Rows[0]["Dt_BS_Tld"].ToString();
                txtDc_BS_Tld.Text = dtOld_BS_Tolid.Rows[0]["Dc_BS_Tld"].ToString();
                txtID_tbl_TarafHesab.Text = dtOld_BS_Tolid.Rows[0]["ID_tbl_TarafHesab"].ToString();
                cmbName_TarafHesab.Text = dtOld_BS_Tolid.Rows[0]["Name_TarafHesab"].ToString();
                // An empty voucher link reads as 0. The edit branch of btnSave_Click updates the
                // voucher with this ID.
                Variable_ID_tbl_S1 = dtOld_BS_Tolid.Rows[0]["ID_tbl_S1"].ToString() == "" ? 0 : long.Parse(dtOld_BS_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                // dt_Old_S is read once, here. An edit save deletes the rows in it that were
                // created by tbl_BS_Tld before writing new lines, so lines added after this load
                // are not in the list.
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_S1", "frmSend_BronSepari");

                dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BS_Tld", "Load_Aglam", ID_tbl_BS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_BronSepari");
                // Clearing first keeps a reload from appending to the old rows. Each row keeps its
                // stored ID_tbl_F_Aglm, so a later save updates it instead of inserting it.
                dg.Rows.Clear();
                for (int i = 0; i < dtSearch1.Rows.Count; i++)
                {
                    dg.Rows.Add();
                    dg["ID_tbl_F_Aglm", i].Value = dtSearch1.Rows[i]["ID_tbl_F_Aglm"].ToString();
                    dg["ID_tbl_Kala_Mavad", i].Value = dtSearch1.Rows[i]["ID_tbl_Kala"].ToString();
                    dg["Name_Kala_Mavad", i].Value = dtSearch1.Rows[i]["Name_Kala"].ToString();
                    dg["ID_tbl_Anbar_Mavad", i].Value = dtSearch1.Rows[i]["ID_tbl_Anbar"].ToString();
                    dg["Name_Anbar_Mavad", i].Value = dtSearch1.Rows[i]["Name_Anbar"].ToString();
                    dg["ID_tblVahede_Kala", i].Value = dtSearch1.Rows[i]["ID_tblVahede_Kala"].ToString();
                    dg["Vahede_Name", i].Value = dtSearch1.Rows[i]["Vahede_Name"].ToString();
                    dg["V_Asl", i].Value = dtSearch1.Rows[i]["V_Asl"].ToString();
                    dg["V_Fare", i].Value = dtSearch1.Rows[i]["V_Fare"].ToString();
                    dg["Tedad", i].Value = dtSearch1.Rows[i]["Tedad"].ToString();
                    dg["Fi", i].Value = dtSearch1.Rows[i]["Fi_Sadere"].ToString();
                    dg["Mablagh_Koll", i].Value = dtSearch1.Rows[i]["Mablagh_Sadere"].ToString();
                    // "False" is the ungrouped state that the warehouse totals in btnSave_Click
                    // look for.
                    dg["Mogayese_Shode_Ast", i].Value = "False";
                }
                // Nulls can be passed because the handler reads neither argument. The call
                // recomputes Tedad over the stored value and fills Tedad_Radif_Nahayi, which a
                // save needs.
                dg_CellEndEdit(null, null);
                btnSanad.Enabled = true;
                btnDel.Enabled = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // The contractor, picked among the suppliers as on the outsourcing receipt.
        private void cmbName_TarafHesab_DropDown(object sender, EventArgs e)
        {
            // These globals are the picker's input (the current name, ID and search text) and,
            // once ShowDialog returns, its output.
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text.Trim();
            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = "";
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
            ClassLayer.GlobalVars.Global_Search_Str = cmbName_TarafHesab.Text.Trim();
            Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmSend_BronSepari", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Name");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            cmbName_TarafHesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            // An empty ID returned by the picker becomes "0", so long.Parse in btnSave_Click still
            // succeeds.
            txtID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl == "" ? "0" : ClassLayer.GlobalVars.Global_ID_tbl;
            Save_Final_Factor = "Not_Saved";
        }

        // A material row for the good picked: its first warehouse and its main unit, with no
        // quantity yet (typed in V_Asl / V_Fare).
        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            try
            {
                // The goods ID is zeroed first, so a picker closed without a choice looks up good
                // 0 rather than the previous pick.
                ClassLayer.GlobalVars.Global_Search_Str = "";
                ClassLayer.GlobalVars.Global_ID_tbl_Kala = 0;
                Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // The warehouse is the part of ID_tbl_AnbarHa before the first '-', so "3-7-9"
                // gives 3 and "4" gives 4. The unit is the highest ID_tblVahede_Asli listed for
                // the good in tbl_Zarayeb. The left joins keep the good even when either of these
                // is missing.
                dtSearch = s1_class.select(@"select Name_Kala,ID_tbl_AnbarHa,tbl_Anbar.ID_tbl_Anbar,Name_Anbar,tblVahede_Kala.ID_tblVahede_Kala,Vahede_Name from tbl_Kala
                    left join tbl_Anbar on tbl_Anbar.ID_tbl_Anbar=(case when charindex(N'-',ID_tbl_AnbarHa)>0 then left(ID_tbl_AnbarHa,charindex(N'-',ID_tbl_AnbarHa)-1) else ID_tbl_AnbarHa end)
                    left join tblVahede_Kala on tblVahede_Kala.ID_tblVahede_Kala=(select max(ID_tblVahede_Asli) from tbl_Zarayeb where tbl_Zarayeb.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala)
                    where tbl_Kala.ID_tbl_Kala=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                // When no good matches, no row is added.
                if (dtSearch.Rows.Count <= 0) return;
                int i = dg.Rows.Add();
                // An ID_tbl_F_Aglm of "0" marks the row as not yet stored, so the edit branch of
                // btnSave_Click inserts it instead of updating it.
                dg["ID_tbl_F_Aglm", i].Value = "0";
                dg["ID_tbl_Kala_Mavad", i].Value = ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString();
                dg["Name_Kala_Mavad", i].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                dg["ID_tbl_Anbar_Mavad", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                dg["Name_Anbar_Mavad", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                dg["Vahede_Name", i].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                dg["Fi", i].Value = "0";
                dg["Mablagh_Koll", i].Value = "0";
                dg["Mogayese_Shode_Ast", i].Value = "False";
                Save_Final_Factor = "Not_Saved";
                // The blank quantities become "0" here, and stock for the new row is loaded.
                dg_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // A new dispatch gets today's date and the next number; a saved one is loaded.
        private void frmSend_BronSepari_Load(object sender, EventArgs e)
        {
            try
            {
                // The date is set before Load_Dt, which replaces it with the stored date when a
                // saved dispatch is opened.
                txtDt_BS_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                txtID_tbl_TarafHesab.Text = "0";
                // An ID_tbl_BS_Tld1 above zero means a saved dispatch is being opened; otherwise
                // the next number is fetched.
                if (ID_tbl_BS_Tld1 > 0) Load_Dt();
                else Create_Number();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
