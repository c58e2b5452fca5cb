/*
 * Lets the user pick a Moein account or a Tafsil account for the current row of the debtor-account
 * grid through modal search dialogs. Values pass to and from those dialogs only through
 * ClassLayer.GlobalVars. The handler seeds the globals from the row, opens the dialog, then copies
 * the globals back into the row's cells. After a Moein pick, the code is looked up in tbl_Sarfasl
 * to fill the hidden table-name and ID cells. A Tafsil pick first requires that the row's Moein
 * account exists in tbl_Sarfasl and has a true Tafsir_Pazir flag.
 */
using ClassLayer;
using DorlaRex;
using System;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using static System.Windows.Forms.LinkLabel;

namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : Form
    {
        /// <summary>
        /// The pressed key is never checked, so any key opens a search dialog while a Moein or
        /// Tafsil cell of the current row is selected.
        /// </summary>
        private void dgBed_Zkh_Morkhs_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Skips everything when the grid has no rows.
                if (dgBed_Zkh_Morkhs.Rows.Count > 0)
                {
                    // The Moein block runs when either Moein cell of the current row is selected.
                    // It and the Tafsil block below are separate ifs, so if cells of both kinds
                    // are selected, both run, Moein first.
                    if (dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true
                        || dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                    {
                        // Seeding the globals with the row's current values means that if the
                        // dialog leaves them untouched, the same code and name are written back
                        // below.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();

                        // Code takes precedence: if both Moein cells are selected, only the dialog
                        // focused on the code opens.
                        if (dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";

                            EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            // ShowDialog blocks until the dialog closes, so the lines after it
                            // read whatever the dialog left in the globals.
                            frm.ShowDialog();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";

                            EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // Compares the untrimmed cell text with the trimmed global, so choosing a
                        // different account clears the Tafsil pair. For example, a cell holding
                        // "1101 " against a global of "1101" also counts as a change.
                        if (dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        }

                        // An empty global code means no account is chosen. The whole row is
                        // blanked, the table-name cell is set to empty and the ID cell to "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";

                            dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes in the code are doubled before it goes into the N'...'
                            // literal. The query result replaces the form's dtSearch field.
                            dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                            // On a match, the hidden cells record tbl_Sarfasl as the source table
                            // and take the first matching row's ID.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                            {
                                // When the code is not found, the Moein cells keep the chosen code
                                // and name while the hidden table and ID cells keep their previous
                                // values, and a warning is shown.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بدهکار دخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }

                    // The Tafsil block needs a Moein account on the row before any Tafsil search
                    // can open.
                    if (dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true
                        || dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                    {
                        // With no Moein code, the Tafsil cells are cleared and the hidden cells
                        // reset to tbl_Sarfasl with ID "0". The earlier empty-global case sets the
                        // table name to empty instead.
                        if (dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";

                            return;
                        }
                        // Reads the Tafsir_Pazir flag of the row's Moein account, quoting the
                        // trimmed code the same way as the earlier query.
                        dtSearch = S1_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                        // A missing account blanks all four visible cells and resets the hidden
                        // ones, then warns and returns, so no Tafsil dialog opens.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب بدهکار دخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                        }

                        // Convert.ToBoolean parses the column's text, for example "True" or
                        // "False". Text that is neither, such as an empty string, throws
                        // FormatException and ends in the catch. A false flag clears any Tafsil
                        // pair and stops here.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // All four globals are seeded from the row, so a dialog that changes
                        // nothing leaves the row as it was, only trimmed. Both branches open the
                        // same dialog with Focus_On_Name and pass the row's untrimmed Moein code.
                        if (dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();

                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh" , dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString() , "Focus_On_Name");
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();

                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh" , dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString() , "Focus_On_Name");
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // The outer condition guarantees that one of the two branches ran. These
                        // values are therefore either the dialog's result or the values seeded
                        // before it.
                        dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                        dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs" , dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is reported only by its message. Examples are a
                // null cell Value reaching ToString and a FormatException from Convert.ToBoolean.
                // Cell changes made before the failure stay in the row.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
    }
}
