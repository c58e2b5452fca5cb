/*
 * Fills the work-record form for the record held in ID_tbl_Sabt_Karkard1 and decides whether it
 * can still be edited. Load_Information confirms the header row exists and reloads its detail rows
 * into dt. It then selects the month radio button from the first row, builds one grid row per
 * detail row and fills the per-leave and per-shift columns from further queries. Finally it walks
 * every grid row and, at the first person with a blocking record in the current fiscal year, shows
 * a warning and disables the tools through Change_Enable_Tools(false). Load_Dt refreshes dt and
 * dt_Old_Update and reruns three of those checks on the grid as it stands. Both methods share the
 * form fields dt, dtSearch, dt_Old_Update, Error, i and Current_Index_Mah.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
namespace EvlaLix.Hogog
{
    public partial class frmSabt_Karkard : Form
    {
        /// <summary>
        /// Loads the header, the detail rows and their dependent cells, then runs the blocking
        /// checks. Each failure path ends with the tools disabled, either by an early return or in
        /// the catch block. This method only adds rows to dg and never clears it, so any rows
        /// already in the grid stay ahead of the new ones.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                // Existence check only: the query returns just the ID column, so an empty result
                // means no header row matches the stored ID.
                dtSearch = S1_Class.select("select ID_tbl_Sabt_Karkard from tbl_Sabt_Karkard where ID_tbl_Sabt_Karkard=" + ID_tbl_Sabt_Karkard1.ToString());
                if (dtSearch.Rows.Count < 1)
                {
                    // With no matching header the stored ID is reset to 0 and the tools are
                    // disabled; nothing else on the form is changed.
                    ID_tbl_Sabt_Karkard1 = 0;
                    Change_Enable_Tools(false);
                    return;
                }
                // dt receives the detail rows of this record, narrowed by the extra condition
                // string. The header values (number and month) are read from row 0 only, so an
                // empty dt makes Rows[0] throw and control passes to the catch block.
                dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Load", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and  tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=" + ID_tbl_Sabt_Karkard1.ToString(), "frmSabt_Karkard");
                // dt_Old_Update holds the last-update result returned for this record in table
                // tbl_Sabt_Karkard; this file only stores it.
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Sabt_Karkard1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Sabt_Karkard", "frmSabt_Karkard");
                txtN_Sabt_Karkard.Text = dt.Rows[0]["N_Sabt_Karkard"].ToString();
                // Int32.Parse throws on an empty or non-numeric Mh, which lands in the catch block
                // and disables the tools.
                Current_Index_Mah = Int32.Parse(dt.Rows[0]["Mh"].ToString());
                // Each handler is called directly after setting Checked because WinForms raises
                // CheckedChanged only when the value changes; if that button was already checked,
                // its handler would otherwise not run. A value outside 1 to 12 matches no case and
                // leaves the radio buttons as they were.
                switch (Current_Index_Mah)
                {
                    case 1:
                        this.rdo1.Checked = true;
                        this.rdo1_CheckedChanged(null, null);
                        break;
                    case 2:
                        this.rdo2.Checked = true;
                        this.rdo2_CheckedChanged(null, null);
                        break;
                    case 3:
                        this.rdo3.Checked = true;
                        this.rdo3_CheckedChanged(null, null);
                        break;
                    case 4:
                        this.rdo4.Checked = true;
                        this.rdo4_CheckedChanged(null, null);
                        break;
                    case 5:
                        this.rdo5.Checked = true;
                        this.rdo5_CheckedChanged(null, null);
                        break;
                    case 6:
                        this.rdo6.Checked = true;
                        this.rdo6_CheckedChanged(null, null);
                        break;
                    case 7:
                        this.rdo7.Checked = true;
                        this.rdo7_CheckedChanged(null, null);
                        break;
                    case 8:
                        this.rdo8.Checked = true;
                        this.rdo8_CheckedChanged(null, null);
                        break;
                    case 9:
                        this.rdo9.Checked = true;
                        this.rdo9_CheckedChanged(null, null);
                        break;
                    case 10:
                        this.rdo10.Checked = true;
                        this.rdo10_CheckedChanged(null, null);
                        break;
                    case 11:
                        this.rdo11.Checked = true;
                        this.rdo11_CheckedChanged(null, null);
                        break;
                    case 12:
                        this.rdo12.Checked = true;
                        this.rdo12_CheckedChanged(null, null);
                        break;
                }
                // i is a form field rather than a local, so this loop and the checking loop below
                // both overwrite it. One grid row is added per dt row, in dt's order.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    int newRowIndex = this.dg.Rows.Add();
                    DataGridViewRow w1 = this.dg.Rows[newRowIndex];
                    // clmRadif is left empty here.
                    w1.Cells["clmRadif"].Value = "";
                    w1.Cells["Code_TarafHesab"].Value = dt.Rows[i]["Code_TarafHesab"].ToString();
                    w1.Cells["Name_TarafHesab"].Value = dt.Rows[i]["Name_TarafHesab"].ToString();
                    w1.Cells["ID_tbl_TarafHesab"].Value = dt.Rows[i]["ID_tbl_TarafHesab"].ToString();
                    w1.Cells["ID_tbl_Sdr_Hkm"].Value = dt.Rows[i]["ID_tbl_Sdr_Hkm"].ToString();
                    w1.Cells["Nam_Vszman"].Value = dt.Rows[i]["Nam_Vszman"].ToString();
                    w1.Cells["ID_tbl_VSzman"].Value = dt.Rows[i]["ID_tbl_VSzman"].ToString();
                    w1.Cells["Karkard_Roz"].Value = dt.Rows[i]["Karkard_Roz"].ToString();
                    // Paired source columns are joined with a colon: for example, Karkard_Sat "8"
                    // and Karkard_Sat1 "30" give "8:30". The same pattern holds for every cell
                    // built from a column and its "1" twin, and an empty pair yields ":" alone.
                    w1.Cells["Karkard_Sat"].Value = dt.Rows[i]["Karkard_Sat"].ToString() + ":" + dt.Rows[i]["Karkard_Sat1"].ToString();
                    w1.Cells["Karkard"].Value = dt.Rows[i]["Karkard"].ToString();
                    w1.Cells["Karkard_K_Rz"].Value = dt.Rows[i]["Karkard_K_Rz"].ToString();
                    w1.Cells["Karkard_Roz_Bim"].Value = dt.Rows[i]["Karkard_Roz_Bim"].ToString();
                    w1.Cells["EzefKar_Sat_Sat"].Value = dt.Rows[i]["EzefKar_Sat_Sat"].ToString() + ":" + dt.Rows[i]["EzefKar_Sat_Sat1"].ToString();
                    w1.Cells["EzefKar_Tatil_Sat"].Value = dt.Rows[i]["EzefKar_Tatil_Sat"].ToString() + ":" + dt.Rows[i]["EzefKar_Tatil_Sat1"].ToString();
                    w1.Cells["Kar_Tatil_Sat"].Value = dt.Rows[i]["Kar_Tatil_Sat"].ToString() + ":" + dt.Rows[i]["Kar_Tatil_Sat1"].ToString();
                    w1.Cells["Ezef_Tld_Sat"].Value = dt.Rows[i]["Ezef_Tld_Sat"].ToString() + ":" + dt.Rows[i]["Ezef_Tld_Sat1"].ToString();
                    w1.Cells["Mamor_Roz"].Value = dt.Rows[i]["Mamor_Roz"].ToString();
                    w1.Cells["Mamor_Sat"].Value = dt.Rows[i]["Mamor_Sat"].ToString() + ":" + dt.Rows[i]["Mamor_Sat1"].ToString();
                    w1.Cells["Morkhs_Roz"].Value = dt.Rows[i]["Morkhs_Roz"].ToString();
                    w1.Cells["Morkhs_Sat"].Value = dt.Rows[i]["Morkhs_Sat"].ToString() + ":" + dt.Rows[i]["Morkhs_Sat1"].ToString();
                    // M_R_S and M_R_S1 are copied into separate cells instead of being joined.
                    w1.Cells["M_R_S"].Value = dt.Rows[i]["M_R_S"].ToString();
                    w1.Cells["M_R_S1"].Value = dt.Rows[i]["M_R_S1"].ToString();
                    w1.Cells["Zkh_Morkhs"].Value = dt.Rows[i]["Zkh_Morkhs"].ToString();
                    w1.Cells["Ghibt_Roz"].Value = dt.Rows[i]["Ghibt_Roz"].ToString();
                    w1.Cells["Bimary_Roz"].Value = dt.Rows[i]["Bimary_Roz"].ToString();
                    w1.Cells["Takhir_Sat"].Value = dt.Rows[i]["Takhir_Sat"].ToString() + ":" + dt.Rows[i]["Takhir_Sat1"].ToString();
                    w1.Cells["Kasr_Kar_Sat"].Value = dt.Rows[i]["Kasr_Kar_Sat"].ToString() + ":" + dt.Rows[i]["Kasr_Kar_Sat1"].ToString();
                    w1.Cells["Kasr_Kar_Sat_Bedon_Tamas"].Value = dt.Rows[i]["Kasr_Kar_Sat_Bedon_Tamas"].ToString() + ":" + dt.Rows[i]["Kasr_Kar_Sat_Bedon_Tamas1"].ToString();
                    w1.Cells["Baz_Kh_Morkhs_Roz"].Value = dt.Rows[i]["Baz_Kh_Morkhs_Roz"].ToString();
                    w1.Cells["Sat_Baz_Kh_Morkhs"].Value = dt.Rows[i]["Sat_Baz_Kh_Morkhs"].ToString() + ":" + dt.Rows[i]["Sat_Baz_Kh_Morkhs1"].ToString();
                    // This ID is also the key for the two per-row lookups below.
                    w1.Cells["ID_tbl_Aglm_Sabt_Karkard"].Value = dt.Rows[i]["ID_tbl_Aglm_Sabt_Karkard"].ToString();

                    // Fetches the leave records for this detail row. long.Parse throws if the ID
                    // value is empty, which sends control to the catch block.
                    dtMorakhasi = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Morakhasi", "call_in_load_sabat_karkard", long.Parse(dt.Rows[i]["ID_tbl_Aglm_Sabt_Karkard"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSabt_Karkard");
                    for (int k = 0; k < dtMorakhasi.Rows.Count; k++)
                    {
                        // The column scan makes each write conditional: a record whose
                        // "Morakhasi"+ID column is not in dg is skipped silently instead of
                        // failing on the cell indexer.
                        for (int z = 0; z < dg.Columns.Count; z++)
                        {
                            if (dg.Columns[z].Name == "Morakhasi" + dtMorakhasi.Rows[k]["ID_tbl_Morakhasi"].ToString())
                            {
                                // Type "0" writes the Rz_Morakhasi value and type "1" writes the
                                // Sat_Morakhasi pair joined with a colon. Any other type leaves
                                // the value cell as it was but still fills the ID cell below.
                                if (dtMorakhasi.Rows[k]["Type_Morakhasi"].ToString() == "0")
                                    w1.Cells["Morakhasi" + dtMorakhasi.Rows[k]["ID_tbl_Morakhasi"].ToString()].Value = dtMorakhasi.Rows[k]["Rz_Morakhasi"].ToString();
                                if (dtMorakhasi.Rows[k]["Type_Morakhasi"].ToString() == "1")
                                    w1.Cells["Morakhasi" + dtMorakhasi.Rows[k]["ID_tbl_Morakhasi"].ToString()].Value = dtMorakhasi.Rows[k]["Sat_Morakhasi"].ToString() + ":" + dtMorakhasi.Rows[k]["Sat_Morakhasi1"].ToString();
                                // Only the value column is tested for existence. The companion
                                // "ID_tbl_Morakhasi"+ID column must also exist, otherwise the
                                // indexer throws ArgumentException and the catch block runs.
                                w1.Cells["ID_tbl_Morakhasi" + dtMorakhasi.Rows[k]["ID_tbl_Morakhasi"].ToString()].Value = dtMorakhasi.Rows[k]["ID_tbl_Morakhasi"].ToString();
                            }
                        }
                    }
                    // dtSearch is reused here for shift records. For each one, Mbg goes into the
                    // "Nobat"+ID column and the ID into "ID_tbl_Nbt"+ID, under the same existence
                    // rule as the leave columns.
                    dtSearch = S1_Class.select("select ID_tbl_Nbt,Mbg from tbl_Aglm_NobatKar_Sabt_Karkard where ID_tbl_Aglm_Sabt_Karkard=" + dt.Rows[i]["ID_tbl_Aglm_Sabt_Karkard"].ToString());
                    for (int k = 0; k < dtSearch.Rows.Count; k++)
                    {
                        for (int z = 0; z < dg.Columns.Count; z++)
                        {
                            if (dg.Columns[z].Name == "Nobat" + dtSearch.Rows[k]["ID_tbl_Nbt"].ToString())
                            {
                                w1.Cells["Nobat" + dtSearch.Rows[k]["ID_tbl_Nbt"].ToString()].Value = dtSearch.Rows[k]["Mbg"].ToString();
                                w1.Cells["ID_tbl_Nbt" + dtSearch.Rows[k]["ID_tbl_Nbt"].ToString()].Value = dtSearch.Rows[k]["ID_tbl_Nbt"].ToString();
                            }
                        }
                    }
                }
                // The checks run only after every row has been filled, so the loaded data stays
                // visible even when editing is refused. Rows are tested in grid order and the
                // first hit returns, so later rows are not checked.
                for (i = 0; i < this.dg.Rows.Count; i++)
                {
                    //گشتن در تمامی ماه های سال برای بررسی اینکه آیا محاسبه حقوقی برای ماهی که کارکرد در آن وجود دارد آمده است یا خیر
                    dtSearch = S1_Class.select("select N_Moh from tbl_Moh_Hog\r\n                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog\r\n                                                 where Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_TarafHesab=" + this.dg["ID_tbl_TarafHesab", i].Value.ToString());
                    // Blocks when a record exists for exactly the selected month (Mh equals
                    // Current_Index_Mah) for this person in the current fiscal year. The message
                    // uses Current_Text_Mah, the number from the first matching record and the
                    // one-based row number i + 1.
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " محاسبه حقوق برای ماه " + Current_Text_Mah + Environment.NewLine;
                        Error = Error + " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل " + this.dg["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                        Error = Error + " در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                        Error = Error + @".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }
                    // Unlike the first check, this one uses Mh >= the selected month, so a record
                    // in a later month also blocks. With month 5 selected, a record at month 7
                    // matches but one at month 4 does not.
                    dtSearch = S1_Class.select("select N_Pyk from tbl_Pyk \r\n                                            inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk\r\n                                            where Mh>=" + Current_Index_Mah.ToString() + " AND ID_tbl_TarafHesab=" + this.dg["ID_tbl_TarafHesab", i].Value.ToString() + "  and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " بدلیل پایانکار محاسبه شده به شماره " + dtSearch.Rows[0]["N_Pyk"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        Error = Error + @".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }
                    // Same month rule as the previous check (Mh >=), applied to another table with
                    // its own warning text.
                    dtSearch = S1_Class.select("select N_Eyd from tbl_Eyd \r\n                                            inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd\r\n                                            where Mh>=" + Current_Index_Mah.ToString() + " AND ID_tbl_TarafHesab=" + this.dg["ID_tbl_TarafHesab", i].Value.ToString() + "  and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " بدلیل عیدی محاسبه شده به شماره " + dtSearch.Rows[0]["N_Eyd"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        Error = Error + @".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }

                    // This check ignores the month entirely: any record for the person in the
                    // current fiscal year blocks editing.
                    dtSearch = S1_Class.select("select tbl_San.ID_tbl_San from tbl_San\r\n                                            inner join tbl_Aglm_San on tbl_San.ID_tbl_San=tbl_Aglm_San.ID_tbl_San\r\n                                            where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND ID_tbl_TarafHesab=" + this.dg["ID_tbl_TarafHesab", i].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = @"ذخیره سنوات سالیانه پرسنل" + Environment.NewLine;
                        Error = Error + " برای پرسنل در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                        Error = Error + @".امکان ثبت/ویرایش کارکرد پرسنل وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }

                }

            }
            catch (Exception ms)
            {
                // Any exception during loading, including parse errors and missing grid columns,
                // disables the tools before the exception message is shown. The cursor is then
                // reset to the default.
                Change_Enable_Tools(false);
                MsgBox.ShowMessage(0, ms.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Refreshes dt and dt_Old_Update with the same two calls as Load_Information but leaves
        /// the grid and the month selection untouched. It then reruns the first three checks
        /// against the rows dg currently holds and the current Current_Index_Mah. The fiscal-year
        /// check on tbl_San is not part of this method.
        /// </summary>
        void Load_Dt()
        {
            
            try
            {
                // No existence check comes first here, so dt receives whatever the procedure
                // returns for the stored ID, including for 0.
                dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Load", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and  tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=" + ID_tbl_Sabt_Karkard1.ToString(), "frmSabt_Karkard");
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Sabt_Karkard1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Sabt_Karkard", "frmSabt_Karkard");

                // With an empty grid the loop does not run, and the method ends after the refresh
                // without disabling anything.
                for (i = 0; i < this.dg.Rows.Count; i++)
                {
                    //گشتن در تمامی ماه های سال برای بررسی اینکه آیا محاسبه حقوقی برای ماهی که کارکرد در آن وجود دارد آمده است یا خیر
                    dtSearch = S1_Class.select("select N_Moh from tbl_Moh_Hog\r\n                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog\r\n                                                 where Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_TarafHesab=" + this.dg["ID_tbl_TarafHesab", i].Value.ToString());
                    // Same exact-month test as in Load_Information; the first hit warns, disables
                    // the tools and returns.
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " محاسبه حقوق برای ماه " + Current_Text_Mah + Environment.NewLine;
                        Error = Error + " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل " + this.dg["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                        Error = Error + " در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                        Error = Error + @".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }
                    // Mh >= the selected month, as in Load_Information, so later months also
                    // block.
                    dtSearch = S1_Class.select("select N_Pyk from tbl_Pyk \r\n                                            inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk\r\n                                            where Mh>=" + Current_Index_Mah.ToString() + " AND ID_tbl_TarafHesab=" + this.dg["ID_tbl_TarafHesab", i].Value.ToString() + "  and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " بدلیل پایانکار محاسبه شده به شماره " + dtSearch.Rows[0]["N_Pyk"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        Error = Error + @".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }
                    dtSearch = S1_Class.select("select N_Eyd from tbl_Eyd \r\n                                            inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd\r\n                                            where Mh>=" + Current_Index_Mah.ToString() + " AND ID_tbl_TarafHesab=" + this.dg["ID_tbl_TarafHesab", i].Value.ToString() + "  and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " بدلیل عیدی محاسبه شده به شماره " + dtSearch.Rows[0]["N_Eyd"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                        Error = Error + @".امکان ثبت/ویرایش کارکرد پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }
                }
            }
            catch (Exception ms)
            {
                 // Unlike Load_Information's handler, this one only shows the message: the tools
                 // stay as they are and the cursor is not reset.
                 MsgBox.ShowMessage(0, ms.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }


    }
}
