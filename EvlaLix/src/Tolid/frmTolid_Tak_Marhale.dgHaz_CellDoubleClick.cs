/*
 * Handles a double-click on the dgHaz grid by letting the user pick accounts for the current row
 * through modal search dialogs, for two parallel column sets: the _Bed columns and the _Bes
 * columns. Each set has a moein pair (Code_HsMt_S2_* / Name_Hesab_Sarfasl_Moein_*) and a dependent
 * tafsil pair (Code_Hst_S2_* / Name_Hesab_Sarfasl_*), plus a table-name and ID pair that records
 * which row the choice links to. Data moves through the static GlobalVars fields. They are seeded
 * from the row, a dialog is shown, and whatever they hold afterwards is written back. Lookups
 * against tbl_Sarfasl check that a moein code still exists and whether it accepts a tafsil. A
 * tafsil pick is refused until a moein code is set.
 */
#region Using_Partition
using System;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Search_Select;
using DorlaRex;
#endregion

namespace EvlaLix.Tolid
{
    public partial class frmTolid_Tak_Marhale : Form
    {
        /// <summary>
        /// Which section runs is decided by which cells are Selected, not by e.RowIndex or
        /// e.ColumnIndex. The four section checks are separate if statements, so more than one can
        /// run in a single call. The debit tafsil section can return early and skip both _Bes
        /// sections.
        /// </summary>
        private void dgHaz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // All work sits inside one try. Any exception goes to the catch at the end, for
            // example ToString on a null cell Value, a Tafsir_Pazir text that Convert.ToBoolean
            // cannot parse, or a failing query.
            try
            {
                // An empty grid does nothing, because every branch below indexes dgHaz by
                // CurrentRow.Index.
                if (dgHaz.Rows.Count > 0)
                {
                    #region مقابل حساب های بدهکار بدهکار

                    // Moein section for the _Bed side. It runs when either its code cell or its
                    // name cell is selected.
                    if (dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Selected || dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Selected)
                    {
                        // Seeds the globals with the row's current code and name before any dialog
                        // opens. If the dialog leaves them unchanged, the same values are written
                        // back and the comparison further down sees no change.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();

                        #region جستجوی کد

                        // Only one dialog opens here, even if both cells are selected, because the
                        // else-if checks the name cell only when the code cell is not selected.
                        if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The moein dialog gets an empty second argument, while the tafsil
                            // dialogs below pass the moein code there. The third argument differs
                            // between the code and name branches.
                            frmSearch_Select_Moein shmw = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            shmw.StartPosition = FormStartPosition.CenterParent;
                            shmw.ShowDialog();
                        }

                        #endregion

                        #region جستجوی نام

                        else if (dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein shmw = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            shmw.StartPosition = FormStartPosition.CenterParent;
                            shmw.ShowDialog();
                        }

                        #endregion

                        #region انتخاب

                        // A tafsil belongs to its moein, so a new moein code clears the tafsil
                        // pair. Example: the row holds "1101" and the globals come back as "1102",
                        // so the strings differ and the tafsil code and name become "". The cell
                        // text is compared untrimmed against the trimmed global, so padding spaces
                        // in the cell also count as a change.
                        if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";
                        }

                        // An empty code from the globals empties the whole _Bed set. The
                        // table-name cell becomes "" here, whereas the tafsil clear paths below
                        // set it to "tbl_Sarfasl".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Value = "";

                            dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            // An ID of "0" is written wherever no linked row is recorded.
                            dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The chosen code and name are written before the lookup. They
                            // therefore stay in the row even when the lookup below finds nothing.
                            dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled for the N'...' SQL literal. For example, a
                            // code of ab'c becomes N'ab''c'. The query result is stored in the
                            // form's dtSearch field, which every lookup in this handler
                            // overwrites. Only ID_tbl_Sarfasl is read from the result.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // If no tbl_Sarfasl row has this code, the message says the selected
                            // account was removed from the system. The table-name and ID cells
                            // keep their earlier values.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین(بدهکار) انتخاب شده برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                        #endregion
                    }

                    #endregion

                    #region تفصیلی(بدهکار) حسابداری بدهکار

                    // Tafsil section for the _Bed side. It depends on the moein code already in
                    // the row, which the section above may have just changed in this same call.
                    if (dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Selected || dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Selected)
                    {
                        // With no moein code there is nothing to attach a tafsil to. The tafsil
                        // pair is emptied, the link is reset to tbl_Sarfasl with ID "0", and the
                        // handler stops.
                        if (dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";

                            dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                            // This return also skips both _Bes sections for this double-click.
                            return;
                        }
                        else
                        {
                            // Reads only the Tafsir_Pazir flag for the row's moein code. The code
                            // is trimmed and quote-doubled the same way as the moein lookup.
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                            // A moein code that no longer exists in tbl_Sarfasl makes the whole
                            // _Bed set invalid. Both pairs are cleared, the link is reset, and a
                            // message is shown before returning.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                                dgHaz["Name_Hesab_Sarfasl_Moein_Bed", dgHaz.CurrentRow.Index].Value = "";

                                dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                                dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";

                                dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";

                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین(بدهکار) در ردیف جاری برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // The flag is converted from its string form, so "True" and "False"
                            // parse. When it is false, the moein accepts no tafsil, so the tafsil
                            // pair is cleared and the handler returns without a dialog.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = "";
                                dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = "";

                                dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = "0";
                                return;
                            }

                            #region جستجوی کد

                            // As with the moein dialogs, the else-if means only one of the two
                            // dialogs opens.
                            if (dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                // All four tafsil globals are seeded from the row. After the
                                // dialog they are copied back into the same four cells, so a
                                // dialog that leaves them alone leaves the row as it was.
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                // Table name and ID travel with the code and name, so a pick can
                                // set the link columns directly. The moein section instead fixes
                                // them to tbl_Sarfasl.
                                GlobalVars.Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();

                                // Passes the row's moein code, untrimmed, as the second argument,
                                // in contrast to the empty string given to the moein dialog.
                                frmSearch_Select_Tafsil2 shmw = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                shmw.StartPosition = FormStartPosition.CenterParent;
                                shmw.ShowDialog();
                            }

                            #endregion

                            #region جستجوی نام

                            else if (dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString().Trim();

                                frmSearch_Select_Tafsil2 shmw = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bed", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                shmw.StartPosition = FormStartPosition.CenterParent;
                                shmw.ShowDialog();
                            }

                            #endregion

                            // This write-back runs whichever branch opened a dialog. One of the
                            // two always has, because the enclosing condition needs one of these
                            // cells to be selected.
                            dgHaz["Code_Hst_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHaz["Name_Hesab_Sarfasl_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // The link columns take the global type and ID as they are. No
                            // tbl_Sarfasl lookup follows, unlike the moein path.
                            dgHaz["Name_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                            dgHaz["ID_tbl_Self_Hesab_S2_Bed", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                        }
                    }

                    #endregion

                    #region مقابل حساب های بدهکار بستانکار

                    // Moein section for the _Bes side. It follows the _Bed moein steps with the
                    // _Bes columns and its own message text.
                    if (dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Selected || dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Selected)
                    {
                        // The same seed-before-dialog order as on the _Bed side keeps an unchanged
                        // pick from clearing the _Bes tafsil pair.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();

                        #region جستجوی کد

                        if (dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein shmw = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            shmw.StartPosition = FormStartPosition.CenterParent;
                            shmw.ShowDialog();
                        }

                        #endregion

                        #region جستجوی نام

                        else if (dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein shmw = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            shmw.StartPosition = FormStartPosition.CenterParent;
                            shmw.ShowDialog();
                        }

                        #endregion

                        #region انتخاب

                        // A changed _Bes moein code empties the _Bes tafsil pair. The _Bed columns
                        // are not touched here.
                        if (dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";
                        }

                        // An empty result clears all six _Bes cells, with ID "0" and an empty
                        // table name.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Value = "";

                            dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Looks up ID_tbl_Sarfasl for the new _Bes code. As on the _Bed side,
                            // the code and name are already written if no row is found.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین(بستانکار) انتخاب شده برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                        #endregion
                    }

                    #endregion

                    #region تفصیلی(بستانکار) حسابداری بستانکار

                    // Tafsil section for the _Bes side, using the _Bes moein code for its checks
                    // and dialog.
                    if (dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Selected || dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Selected)
                    {
                        // With no _Bes moein code, the tafsil pair is emptied and the link reset.
                        // There is no return here, but this is the last section, so control
                        // reaches the end of the method anyway.
                        if (dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";

                            dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Reads Tafsir_Pazir for the _Bes moein code. Like the other lookups,
                            // it replaces dtSearch.
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                            // A missing _Bes moein row clears both _Bes pairs and resets the link
                            // before the message and return.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                                dgHaz["Name_Hesab_Sarfasl_Moein_Bes", dgHaz.CurrentRow.Index].Value = "";

                                dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                                dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";

                                dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "0";

                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین(بستانکار) در ردیف جاری برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // When tafsil is not accepted, only the _Bes tafsil pair and link are
                            // reset. The _Bes moein pair stays.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = "";
                                dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = "";

                                dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = "0";
                                return;
                            }

                            #region جستجوی کد

                            // The code and name branches seed the same four globals and open the
                            // dialog with the same arguments.
                            if (dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();

                                // The _Bes moein code, untrimmed, is given to the tafsil dialog as
                                // its second argument.
                                frmSearch_Select_Tafsil2 shmw = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                shmw.StartPosition = FormStartPosition.CenterParent;
                                shmw.ShowDialog();
                            }
                            #endregion
                            #region جستجوی نام

                            else if (dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString().Trim();

                                frmSearch_Select_Tafsil2 shmw = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgHaz["Code_HsMt_S2_Bes", dgHaz.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                shmw.StartPosition = FormStartPosition.CenterParent;
                                shmw.ShowDialog();
                            }

                            #endregion

                            // Copies the four globals back into the _Bes tafsil and link cells
                            // after whichever dialog was shown.
                            dgHaz["Code_Hst_S2_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHaz["Name_Hesab_Sarfasl_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            dgHaz["Name_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                            dgHaz["ID_tbl_Self_Hesab_S2_Bes", dgHaz.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                        }
                    }

                    #endregion
                }
            }
            catch (Exception en)
            {
                // Shows the exception's own message with the same message-box settings used for
                // the lookup errors. Cells already changed before the failure keep their new
                // values.
                FarsiMessageBox.MsgBox.ShowMessage(0, en.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
