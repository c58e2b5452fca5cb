/*
 * Drives the consumption slip form's data steps. On load it sets today's date and one blank
 * account row, then either loads the saved slip or proposes the next number. Load_Dt_Rasid fills
 * both grids and then calls dg_CellEndEdit, which recomputes every row's quantity and the totals.
 * Check_TextBoxs validates the fields before a save. Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber
 * parses item, warehouse and quantity without guarding empties, so it depends on Check_TextBoxs
 * having passed first. Every method catches its own exceptions and shows the message.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmMasraf : Form
    {
        // The next slip number is the fiscal year's highest number plus one, or 1 when the year
        // has none yet.
        private void Create_Number_Rasid()
        {
            try
            {
                // "Last_N" asks the procedure for the year's highest number; the id argument is
                // unused as 0.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "Last_N", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmMasraf");
                // A null column reads as "" through ToString, which also gives 1. Example: a last
                // number of 41 gives 42.
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["LastNumber_Masraf"].ToString() == "")
                    txtN_Masraf.Text = "1";
                else
                    txtN_Masraf.Text = (long.Parse(dtSearch.Rows[0]["LastNumber_Masraf"].ToString()) + 1).ToString();
                txtN_Masraf.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Checks the slip before it is saved and stops at the first fault with one message.
        private bool Check_TextBoxs()
        {
            try
            {
                // For a saved slip, a failed Chek_AllReady_Updated against the load-time snapshot
                // closes the form and returns false, so nothing is saved.
                if (ID_tbl_Masraf1 > 0 && !masraf_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Masraf1))
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return false;
                }
                // The empty test comes first so long.Parse never sees ""; non-numeric text throws
                // and ends in the catch, which returns false.
                if (txtN_Masraf.Text.Trim() == "" || !(long.Parse(txtN_Masraf.Text.Trim()) > 0))
                {
                    MsgBox.ShowMessage(0, ".شماره برگه مصرف وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtN_Masraf.Focus();
                    return false;
                }
                // The box's mask is "####/##/##", so the text checked is in that shape.
                if (Tarikh_Shamsi.Check_Date(txtDt_Masraf.Text) == false)
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Masraf.Focus();
                    return false;
                }
                // AllowUserToAddRows is false, so a count of 0 means no item row at all.
                if (dg.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".هیچ کالایی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // The quantity is parsed only after its emptiness test; the message gives the
                    // 1-based row number.
                    if (Convert.ToString(dg["ID_tbl_Kala", i].Value).Trim() == "" || Convert.ToString(dg["ID_tbl_Anbar", i].Value).Trim() == ""
                        || Convert.ToString(dg["Tedad", i].Value).Trim() == "" || !(double.Parse(dg["Tedad", i].Value.ToString()) > 0))
                    {
                        MsgBox.ShowMessage(0, " کالا، انبار و تعداد ردیف " + (i + 1).ToString() + " کامل نیست ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                if (dg1.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".حساب مصرف انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        // Every row's item must have enough stock in its warehouse up to the slip date, counting
        // all rows of the same item and warehouse together; rows already saved give their own
        // quantity back first. An item that may go negative asks before it goes on.
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            try
            {
                // Each row sums the quantities of every row with the same item and warehouse. A
                // pair on several rows is therefore checked, and may be asked about, once per row.
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    double Tedad = 0;
                    double Tedad_Old = 0;
                    for (int j = 0; j < dg.Rows.Count; j++)
                    {
                        if (dg["ID_tbl_Kala", j].Value.ToString().Trim() != dg["ID_tbl_Kala", i].Value.ToString().Trim()
                            || dg["ID_tbl_Anbar", j].Value.ToString().Trim() != dg["ID_tbl_Anbar", i].Value.ToString().Trim()) continue;
                        // Example: item 7 in warehouse 2 on rows of 3 and 4 gives a quantity of 7
                        // for both rows.
                        Tedad += double.Parse(dg["Tedad", j].Value.ToString().Trim());
                        // An empty row id becomes "0", so only rows already stored look up their
                        // old quantity.
                        if (long.Parse(Convert.ToString(dg["ID_tbl_F_Aglm", j].Value) == "" ? "0" : dg["ID_tbl_F_Aglm", j].Value.ToString()) > 0)
                        {
                            // The stored quantity is read from tbl_F_Aglm, not from the grid, so
                            // edits made since loading do not change it.
                            dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dg["ID_tbl_F_Aglm", j].Value.ToString()).ToString());
                            if (dtSearch1.Rows.Count > 0) Tedad_Old += double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                        }
                    }
                    // Builds "'B' AND 'D'" from the year's start B and the slip date D, with
                    // single quotes doubled. "@frmMasraf" is appended when it is passed on.
                    string xxx = "'" + GlobalVars.Global_BeginDate_SalMaly.Replace("'", "''") + "' AND '" + txtDt_Masraf.Text.Replace("'", "''") + "'";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(dg["ID_tbl_Anbar", i].Value.ToString().Trim()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmMasraf");
                    // No row or an empty remainder counts as 0 stock.
                    double Mnd = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Mnd_Kala"].ToString() != "" ? double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) : 0;
                    // Example: stock 5, stored quantity 3, new total 6; 5 + 3 = 8 is at least 6,
                    // so this row passes.
                    if (Mnd + Tedad_Old >= Tedad) continue;

                    dtSearch1 = Aglam_Factor_class.select("select Alw_To_Mnus from tbl_Kala where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                    string st = "امکان کاهش موجودی کالا وجود ندارد:" + dg["Name_Kala", i].Value.ToString() + Environment.NewLine;
                    st += " تا تاریخ برگه مصرف جاری : " + txtDt_Masraf.Text + Environment.NewLine;
                    st += ".موجوی کالا منفی می شود" + Environment.NewLine;
                    // A missing item row, an empty flag or false all block the save with the
                    // message.
                    if (dtSearch1.Rows.Count <= 0 || dtSearch1.Rows[0]["Alw_To_Mnus"].ToString() == "" || !Convert.ToBoolean(dtSearch1.Rows[0]["Alw_To_Mnus"].ToString()))
                    {
                        st += ".کالا مجوز موجودی منفی ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // An item allowed to go negative is not blocked outright; the user is asked
                    // for each such row.
                    st += ".کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                    st += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                    if (MsgBox.ShowMessage(0, st, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                        return false;
                }
                // Reached only when every row passed or was answered.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        // Loads the slip ID_tbl_Masraf1 into the form: the change snapshot, the header, the item
        // rows and the expense account.
        private void Load_Dt_Rasid()
        {
            try
            {
                // The snapshot is taken before the slip is read, so the later check compares
                // against the state at load time.
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Masraf1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Masraf", "frmMasraf");
                dtOld_Masraf = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "Load_Dt", ID_tbl_Masraf1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmMasraf");
                // Without a header row the fields keep the load defaults, and no number is
                // created.
                if (dtOld_Masraf.Rows.Count <= 0) return;
                txtN_Masraf.Text = dtOld_Masraf.Rows[0]["N_Masraf"].ToString();
                txtDt_Masraf.Text = dtOld_Masraf.Rows[0]["Dt_Masraf"].ToString();
                txtDc_Masraf.Text = dtOld_Masraf.Rows[0]["Dc_Masraf"].ToString();
                Variable_ID_tbl_S1 = dtOld_Masraf.Rows[0]["ID_tbl_S1"].ToString() == "" ? 0 : long.Parse(dtOld_Masraf.Rows[0]["ID_tbl_S1"].ToString());

                // The blank row added by frmMasraf_Load is replaced by one row holding the saved
                // account.
                dg1.Rows.Clear();
                dg1.Rows.Add();
                dg1["Cd_Moen_Masraf", 0].Value = dtOld_Masraf.Rows[0]["Cd_Moen_Masraf"].ToString();
                dg1["Nam_Moen_Masraf", 0].Value = dtOld_Masraf.Rows[0]["Nam_Moen_Masraf"].ToString();
                dg1["Cd_Tafsl_Masraf", 0].Value = dtOld_Masraf.Rows[0]["Cd_Tafsl_Masraf"].ToString();
                dg1["Nam_Tafsl_Masraf", 0].Value = dtOld_Masraf.Rows[0]["Nam_Tafsl_Masraf"].ToString();
                dg1["Name_tbl_Hesab_Masraf", 0].Value = dtOld_Masraf.Rows[0]["Name_tbl_Hesab_Masraf"].ToString();
                dg1["ID_tbl_Hesab_Masraf", 0].Value = dtOld_Masraf.Rows[0]["ID_tbl_Hesab_Masraf"].ToString();

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Masraf", "Load_Aglam", ID_tbl_Masraf1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmMasraf");
                // With no new row in the grid, Rows.Add puts row i at index i, so the cells can be
                // set by index.
                dg.Rows.Clear();
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    dg.Rows.Add();
                    dg["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[i]["ID_tbl_F_Aglm"].ToString();
                    dg["ID_tbl_Kala", i].Value = dtSearch.Rows[i]["ID_tbl_Kala"].ToString();
                    dg["Name_Kala", i].Value = dtSearch.Rows[i]["Name_Kala"].ToString();
                    dg["ID_tbl_Anbar", i].Value = dtSearch.Rows[i]["ID_tbl_Anbar"].ToString();
                    dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[i]["ID_tblVahede_Kala"].ToString();
                    dg["V_Asl", i].Value = dtSearch.Rows[i]["V_Asl"].ToString();
                    dg["V_Fare", i].Value = dtSearch.Rows[i]["V_Fare"].ToString();
                    dg["Tedad", i].Value = dtSearch.Rows[i]["Tedad"].ToString();
                    // The row's cost is taken from the stored Mablagh_Sadere.
                    dg["Mablagh_Bah_Radif", i].Value = dtSearch.Rows[i]["Mablagh_Sadere"].ToString();
                    dg["Mogayese_Shode_Ast", i].Value = "False";
                }
                // Called with nulls to rebuild Tedad and the totals from the loaded unit counts;
                // this overwrites the Tedad just loaded.
                dg_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // A row's quantity is its main-unit count plus its sub-unit count times the item's factor;
        // the boxes under the grid show the totals of both counts.
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every row is recomputed whichever cell was edited, so it also works when called with
            // null arguments.
            try
            {
                double Jam_Asl = 0;
                double Jam_Fare = 0;
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    double V_Asl = Convert.ToString(dg["V_Asl", i].Value).Trim() == "" ? 0 : double.Parse(dg["V_Asl", i].Value.ToString());
                    double V_Fare = Convert.ToString(dg["V_Fare", i].Value).Trim() == "" ? 0 : double.Parse(dg["V_Fare", i].Value.ToString());
                    // The factor is looked up only when there is a sub-unit count and an item.
                    // With no tbl_Zarayeb row it stays 0, so sub-units add nothing.
                    double Zarib = 0;
                    if (V_Fare != 0 && Convert.ToString(dg["ID_tbl_Kala", i].Value).Trim() != "")
                    {
                        dtSearch1 = Aglam_Factor_class.select("select Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala", i].Value.ToString()).ToString());
                        if (dtSearch1.Rows.Count > 0) Zarib = double.Parse(dtSearch1.Rows[0]["Zarib"].ToString());
                    }
                    // Example: 2 main units, 3 sub-units and a factor of 12 give 2 + 3 × 12 = 38.
                    dg["Tedad", i].Value = (V_Asl + V_Fare * Zarib).ToString();
                    Jam_Asl += V_Asl;
                    // The second total sums sub-unit counts, not the computed quantity.
                    Jam_Fare += V_Fare;
                }
                txtTedad_Asli.Text = Jam_Asl.ToString();
                txtTedad_Farei.Text = Jam_Fare.ToString();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // A new slip gets today's date, the next number and an empty expense account row; a
        // saved one is loaded.
        private void frmMasraf_Load(object sender, EventArgs e)
        {
            try
            {
                // Set before loading, so a saved slip's date replaces it.
                txtDt_Masraf.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                dg1.Rows.Clear();
                dg1.Rows.Add();
                // Every account cell starts as an empty string and its id as "0", so code reading
                // the row finds text rather than null.
                for (int c = 0; c < dg1.Columns.Count; c++) dg1[c, 0].Value = "";
                dg1["ID_tbl_Hesab_Masraf", 0].Value = "0";
                if (ID_tbl_Masraf1 > 0) Load_Dt_Rasid();
                else Create_Number_Rasid();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
