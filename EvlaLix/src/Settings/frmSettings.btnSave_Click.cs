/*
 * Saves the settings form in three stages. First come guard checks on the background image path
 * and on each enabled reminder day count. Then every control is copied into the shared
 * setting_class object. Then each default-account grid gets its own lookup against tbl_Sarfasl,
 * which decides whether the chosen ledger code keeps its detail code. Two members of the form
 * carry the state: setting_class gathers values until its single Update call, and dtSearch is
 * overwritten by each lookup. After the write, the main window's picture box and the
 * GlobalVars.dtSettings cache are refreshed, so both see the new values only after Update has run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region    Events
        /// <summary>
        /// Validates the form, copies every control into setting_class, resolves each default
        /// ledger account, writes the single settings row, then refreshes the main window
        /// background and the cached settings. Any exception jumps to the catch block, so nothing
        /// after the failing line runs. Fields already copied into setting_class keep their new
        /// values even though Update is never reached.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region    کنترل عکس
                // This guard runs before the wait cursor is set and before any assignment, so
                // returning here needs no cursor reset and leaves setting_class as it was.
                // File.Exists returns false for an empty string, so checking the box with a blank
                // path also stops here: text of "   " trims to "" and fails. A path to an existing
                // folder fails too, because File.Exists is true only for files.
                if (chkChange_Background_Image.Checked == true && File.Exists(txtBackground_Image_Path.Text.Trim()) == false)
                {
                    // Every guard shows its text through this same MsgBox.ShowMessage argument
                    // pattern and then returns. Only the message text and title change from check
                    // to check, and the success and error calls further down reuse the pattern
                    // with their own icon.
                    MsgBox.ShowMessage(0, "!مسیر عکس انتخاب شده برای زمینه نرم افزار نادرست می باشد", "خطا", "تایید", "بله", "انصراف",
                          MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // Stopping here means none of the later guards run, so one click reports one
                    // problem. After the image path is fixed, the next click may stop at a zero
                    // day count further down.
                    return;
                }
                #endregion

                #region    کنترل زمان هشدار پشتیبان گیری

                // This nested if has no braces, so the day count is checked only when its warning
                // is enabled. int.Parse throws on empty or non-numeric text, and the catch block
                // then shows the parser's message instead of this one.
                if (chkBackup_Warining.Checked == true)
                    if (int.Parse(txtBackup_Warning_Day.Text.Trim()) <= 0)
                    {
                        // The guards run in a fixed order: the image path, then the backup count,
                        // then the Sarresid_DChek, Sarresid_PChek, Sarresid_GestD and
                        // Sarresid_GestP counts, then PayanSal. If several enabled counts are
                        // zero, a click reports only the first one in this order.
                        MsgBox.ShowMessage(0, "!زمان هشدار تهیه نسخه پشتیبان بر روی عدد صفر تنظیم شده است", "خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // A count of 1 passes, while 0 or -5 returns here. There is no upper
                        // limit: 2147483647 passes, but 2147483648 makes int.Parse throw
                        // OverflowException, and the catch block reports that instead of this
                        // message.
                        return;
                    }
                #endregion

                #region   کنترل  زمان هشدار سررسید چک های دریافتی

                // Same rule as the backup warning: the day count is checked only when enabled and
                // must be greater than zero.
                if (chkSarresid_DChek_Warning.Checked == true)
                    if (int.Parse(txtSarresid_DChek_Warning_Day.Text.Trim()) <= 0)
                    {
                        // This message can appear only when chkSarresid_DChek_Warning is checked.
                        // With the box cleared, a count of 0 passes this guard and is later stored
                        // as 0.
                        MsgBox.ShowMessage(0, "!زمان هشدار سررسید چک های دریافتی بر روی عدد صفر تنظیم شده است", "خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // This return happens before Cursor is switched, so the form keeps its
                        // normal cursor and setting_class is untouched. By this point the image
                        // and backup guards have already passed.
                        return;
                    }
                #endregion

                #region    کنترل زمان هشدار سررسید چک های پرداختی

                // Same rule: the day count is checked only when enabled and must be greater than
                // zero.
                if (chkSarresid_PChek_Warning.Checked == true)
                    if (int.Parse(txtSarresid_PChek_Warning_Day.Text.Trim()) <= 0)
                    {
                        // int.Parse accepts surrounding spaces and a leading sign, but Trim runs
                        // first anyway. Text such as "7 days" or "7.5" throws FormatException, and
                        // the catch block then shows the parser's message rather than this one.
                        MsgBox.ShowMessage(0, "!زمان هشدار سررسید چک های پرداختی بر روی عدد صفر تنظیم شده است", "خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // Like the other guards, this return ends the click without any database
                        // call. Nothing is written until every guard and the account check have
                        // passed.
                        return;
                    }
                #endregion

                #region    کنترل زمان هشدار سررسید قسط های دریافتی

                // Same rule: the day count is checked only when enabled and must be greater than
                // zero.
                if (chkSarresid_GestD_Warning.Checked == true)
                    if (int.Parse(txtSarresid_GestD_Warning_Day.Text.Trim()) <= 0)
                    {
                        // The Sarresid_GestD text is parsed twice, here and again when the value
                        // is stored, each time after the same Trim. A value that passes here, for
                        // example "15", therefore becomes 15 in setting_class below.
                        MsgBox.ShowMessage(0, "!زمان هشدار سررسید قسط های دریافتی بر روی عدد صفر تنظیم شده است", "خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }
                #endregion

                #region    کنترل زمان هشدار سررسید قسط های پرداختی

                // Same rule: the day count is checked only when enabled and must be greater than
                // zero.
                if (chkSarresid_GestP_Warning.Checked == true)
                    if (int.Parse(txtSarresid_GestP_Warning_Day.Text.Trim()) <= 0)
                    {
                        // Same rule for the Sarresid_GestP count. A value of "0" with the box
                        // checked stops the save here, while the same "0" with the box cleared is
                        // saved.
                        MsgBox.ShowMessage(0, "!زمان هشدار سررسید قسط های پرداختی بر روی عدد صفر تنظیم شده است", "خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }
                #endregion

                #region    کنترل زمان یادآوری عملیات پایان سال

                // Same rule: the day count is checked only when enabled and must be greater than
                // zero.
                if (chkPayanSal_Warning.Checked == true)
                    if (int.Parse(txtPayanSal_Warning_Day.Text.Trim()) <= 0)
                    {
                        // The PayanSal guard is the last check on the form fields. After it come
                        // the cursor change and the account check.
                        MsgBox.ShowMessage(0, "!زمان یادآوری عملیات پایان سال بر روی عدد صفر تنظیم شده است", "خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // Passing every guard proves only two things: each enabled count is a
                        // positive int, and, when its box is checked, the trimmed background path
                        // names an existing file.
                        return;
                    }
                #endregion

                // From here on every exit path must restore the default cursor: the early return,
                // the normal end and the catch block.
                Cursor = Cursors.WaitCursor;

                // Check_Hesabs runs before any assignment, so a rejected account leaves
                // setting_class untouched. The cursor has to be reset here because this return
                // skips the later reset.
                if (Check_Hesabs()==false)
                {
                    Cursor = Cursors.Default;
                    // This method shows no message on this path, and the return happens before any
                    // assignment to setting_class.
                    return;
                }

                // The combo boxes are stored by their Text, not by index, so the saved value is
                // whatever string is displayed. An empty combo stores an empty string, and if a
                // box allows typing, text that is not in its list is stored as well.
                setting_class._Tem = cmbTem.Text;
                setting_class._Language = cmbLanguage.Text;
                setting_class._Calender = cmbCalender.Text;

                // Checkbox values are copied straight from Checked. A three-state box in the
                // indeterminate state reports Checked as true, so it is saved as true.
                setting_class._chkChangeKeyboard = chkChangeKeyboard.Checked;
                // The flag and the path are stored as a pair. The guard above checked the path
                // only when this flag is set, so with the flag cleared any text, including a path
                // that does not exist, is saved as typed.
                setting_class._chkChange_Background_Image = chkChange_Background_Image.Checked;
                // The path is stored trimmed, but the reload further down uses the untrimmed text.
                setting_class._Background_Image_Path = txtBackground_Image_Path.Text.Trim();
    
                setting_class._chkPassword_requirement = chkPassword_requirement.Checked;

                // The warning flag is stored apart from its day count, so turning the warning off
                // keeps whatever count is in the box. That count is still parsed and saved just
                // below.
                setting_class._chkBackup_Warining = chkBackup_Warining.Checked;

                // Day counts are parsed even when their warning is disabled. Non-numeric text in a
                // disabled field still throws here, after earlier fields have already been
                // assigned.
                setting_class._Backup_Warning_Day = int.Parse(txtBackup_Warning_Day.Text.Trim());

                setting_class._chkOwgat = chkOwgat.Checked;

                // The default backup path is trimmed but not checked for existence, unlike the
                // background image path. For example, "  Backup  " is stored as "Backup" whether
                // or not such a folder exists.
                setting_class._Default_Backup_Path = txtDefault_Backup_Path.Text.Trim();

                setting_class._chkSarresid_DChek_Warning = chkSarresid_DChek_Warning.Checked;

                // When chkSarresid_DChek_Warning is cleared, the guard above was skipped, so a 0
                // or negative count typed into this box is saved here without any message.
                setting_class._Sarresid_DChek_Warning_Day = int.Parse(txtSarresid_DChek_Warning_Day.Text.Trim());

                setting_class._chkSarresid_PChek_Warning = chkSarresid_PChek_Warning.Checked;

                // Values are parsed in assignment order. If this box holds "abc", the backup and
                // Sarresid_DChek values above are already in setting_class when the exception
                // jumps to the catch block.
                setting_class._Sarresid_PChek_Warning_Day = int.Parse(txtSarresid_PChek_Warning_Day.Text.Trim());

                setting_class._chkSarresid_GestD_Warning = chkSarresid_GestD_Warning.Checked;

                // For an enabled warning, the guard and this parse read the same trimmed text, so
                // the stored value is exactly the number the guard approved.
                setting_class._Sarresid_GestD_Warning_Day = int.Parse(txtSarresid_GestD_Warning_Day.Text.Trim());

                setting_class._chkSarresid_GestP_Warning = chkSarresid_GestP_Warning.Checked;

                setting_class._Sarresid_GestP_Warning_Day = int.Parse(txtSarresid_GestP_Warning_Day.Text.Trim());
                
                setting_class._chkPayanSal_Warning = chkPayanSal_Warning.Checked;
                
                // After this assignment, the six reminder counts covered by the guards have been
                // parsed. Two more counts, for the Forosh and Kharid alarms, are parsed further
                // down and have no guard at all.
                setting_class._PayanSal_Warning_Day = int.Parse(txtPayanSal_Warning_Day.Text.Trim());
                
                // From here a run of flags copies Checked straight across. Each one writes a
                // different member of setting_class, so their order does not change the saved
                // result.
                setting_class._chkTagdom_Takhor_Snd = chkTagdom_Takhor_Snd.Checked;

                setting_class._chkTld_Cd_SayerTafsil = chkTld_Cd_SayerTafsil.Checked;

                setting_class._chkShow_Profit_Factor = chkShow_Profit_Factor.Checked;

                // chkShow_Profit_Factor and chkPrint_Profit_Factor are saved independently.
                // Nothing here stops printing being on while showing is off, or the reverse.
                setting_class._chkPrint_Profit_Factor = chkPrint_Profit_Factor.Checked;

                setting_class._chkShow_Pors_Bzy = chkShow_Pors_Bzy.Checked;

                setting_class._chkRepeat_Kala_In_Factor = chkRepeat_Kala_In_Factor.Checked;

                setting_class._chkEditable_Sended_Factor = chkEditable_Sended_Factor.Checked;

                // The alarm flag and its day count are separate. The count below is parsed whether
                // or not this box is checked, so an empty day box throws even with the alarm
                // turned off.
                setting_class._chkAlarm_Factor_Forosh_PNashode = chkAlarm_Factor_Forosh_PNashode.Checked;

                // This count has no validation above, so zero or a negative number is stored as
                // entered.
                setting_class._Day_Alarm_Factor_Forosh_PNashode = int.Parse(txtDay_Alarm_Factor_Forosh_PNashode.Text.Trim());

                // The Kharid alarm follows the same pairing. The flag is assigned first, so if the
                // count below fails to parse, the new flag is already in setting_class.
                setting_class._chkAlarm_Factor_Kharid_PNashode = chkAlarm_Factor_Kharid_PNashode.Checked;

                // This count has no validation above, so zero or a negative number is stored as
                // entered.
                setting_class._Day_Alarm_Factor_Kharid_PNashode = int.Parse(txtDay_Alarm_Factor_Kharid_PNashode.Text.Trim());
     
                setting_class._chkT_Hadg_Kala = chkT_Hadg_Kala.Checked;

                setting_class._chkT_Hadks_Kala = chkT_Hadks_Kala.Checked;

                setting_class._chkApply_Jayeze_Kala_InFactor = chkApply_Jayeze_Kala_InFactor.Checked;

                setting_class._chkMnd_Kala_From_Rasid_Havale = chkMnd_Kala_From_Rasid_Havale.Checked;
                
                setting_class._chkTld_Cd_Kala = chkTld_Cd_Kala.Checked;

                setting_class._chkPrint_Date = chkPrint_Date.Checked;

                setting_class._chkPrint_NumberPage = chkPrint_NumberPage.Checked;

                // The print flags are saved as plain booleans, and no check compares them with
                // each other. Any combination of the Mande, Ostan and Atf options is stored as
                // chosen.
                setting_class._chkPrint_All_Mande_Tarafhesab = chkPrint_All_Mande_Tarafhesab.Checked;

                setting_class._chkPrint_Befor_Mande_Tarafhesab = chkPrint_Befor_Mande_Tarafhesab.Checked;

                setting_class._chkPrint_Ostan_Tarafhesab = chkPrint_Ostan_Tarafhesab.Checked;
                
                setting_class._chkPrint_Atf_Sanad = chkPrint_Atf_Sanad.Checked;

                setting_class._chkPrint_Asnad_BeTartib_Bedon_Fasele = chkPrint_Asnad_BeTartib_Bedon_Fasele.Checked;

                setting_class._chkPrint_Majzi = chkPrint_Majzi.Checked;
                
                setting_class._chkSrt_Fact = chkSrt_Fact.Checked;

                #region   Desc1 and Desc2

                // The checkbox and its text are saved independently. Clearing
                // chkPrind_Desc1_Factor keeps the text in setting_class, and an empty text box is
                // stored as an empty string.
                setting_class._chkPrind_Desc1_Factor = chkPrind_Desc1_Factor.Checked;

                // The description text is stored exactly as typed, with no trimming, unlike the
                // path fields.
                setting_class._Prind_Desc1_Factor = txtPrind_Desc1_Factor.Text;

                // Desc2 uses the same pairing as Desc1: the flag and the text are stored
                // separately, and neither depends on the other.
                setting_class._chkPrind_Desc2_Factor = chkPrind_Desc2_Factor.Checked;

                setting_class._Prind_Desc2_Factor = txtPrind_Desc2_Factor.Text;

                #endregion

                setting_class._chkPrint_Farei = chkPrint_Farei.Checked;

                setting_class._chkEdit_Prints = chkEdit_Prints.Checked;
                
                // chkAutoPrint is stored next to the two print-form indexes below. Nothing
                // requires a selection when auto print is on, so -1 can be saved with the flag
                // set.
                setting_class._chkAutoPrint = chkAutoPrint.Checked;

                // SelectedIndex is -1 when nothing is selected, and that value is stored as it is.
                setting_class._CmbPrint_FF = CmbPrint_FF.SelectedIndex;

                // Same rule as CmbPrint_FF: an empty selection stores -1 and the first item stores
                // 0, so a stored 0 is a real selection.
                setting_class._CmbPrint_FF_Khed = CmbPrint_FF_Khed.SelectedIndex;

                #region     Ksr_Anb
                // Every account block below follows this pattern. A blank ledger code skips the
                // block and leaves the values setting_class already holds for that account
                // unchanged. Row 0 is the only grid row read. A null cell Value throws on ToString
                // and ends the save in the catch block.
                if (dgKsr_Anb["Cd_Moen_Ksr_Anb", 0].Value.ToString().Trim() != "")
                {
                    // The ledger code is stored untrimmed, while the blank test above and the
                    // lookup below both trim it. A cell holding " 4101 " is saved with its spaces
                    // but looked up as "4101".
                    setting_class._Cd_Moen_Ksr_Anb = dgKsr_Anb["Cd_Moen_Ksr_Anb", 0].Value.ToString();
    
                    // The detail code is copied before the lookup so that the Tafsir_Pazir branch
                    // can overwrite it. If the ledger code is filled but the detail cell is empty,
                    // an empty detail code is stored when the else branch runs.
                    setting_class._Cd_Tafsl_Ksr_Anb = dgKsr_Anb["Cd_Tafsl_Ksr_Anb", 0].Value.ToString();
                    // Single quotes are doubled so the code stays inside the N'' literal; for
                    // example, a'b becomes a''b. Only the first returned row is read. If no row
                    // matches, Rows[0] throws and the save stops in the catch block.
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgKsr_Anb["Cd_Moen_Ksr_Anb", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    // When Tafsir_Pazir is false, this ledger account takes no detail account. The
                    // detail code is cleared, and the account is stored as its own tbl_Sarfasl row
                    // with that row's ID. Otherwise the table name and ID chosen in the grid are
                    // kept.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Ksr_Anb = "";
                        setting_class._Name_tbl_Hesab_Ksr_Anb = "tbl_Sarfasl";
                        // The ID is read through ToString. A DBNull ID becomes an empty string,
                        // which makes long.Parse throw FormatException and end the save.
                        setting_class._ID_tbl_Hesab_Ksr_Anb = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        // The grid's hidden Name and ID columns must be filled whenever the
                        // account takes a detail account. A non-numeric ID makes long.Parse throw.
                        setting_class._Name_tbl_Hesab_Ksr_Anb = dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Ksr_Anb = long.Parse(dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", 0].Value.ToString());
                    }             
                }

                #endregion

                #region     Ez_Anb
                // Same resolution as the first account block, for this grid.
                if (dgEz_Anb["Cd_Moen_Ez_Anb", 0].Value.ToString().Trim() != "")
                {
                    // The Ez_Anb ledger code is saved before the lookup confirms that tbl_Sarfasl
                    // holds it. If no row matches, the exception leaves this new code in
                    // setting_class without a matching ID.
                    setting_class._Cd_Moen_Ez_Anb = dgEz_Anb["Cd_Moen_Ez_Anb", 0].Value.ToString();
        
                    setting_class._Cd_Tafsl_Ez_Anb = dgEz_Anb["Cd_Tafsl_Ez_Anb", 0].Value.ToString();             
                    // dtSearch is not declared in this method, so it is a member of frmSettings.
                    // Each block replaces its contents with that block's lookup result.
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgEz_Anb["Cd_Moen_Ez_Anb", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    // Worked example: if tbl_Sarfasl returns Tafsir_Pazir False and ID_tbl_Sarfasl
                    // 57 for this code, the Ez_Anb detail code becomes "", its table name
                    // tbl_Sarfasl and its ID 57, whatever the grid held.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Ez_Anb = "";
                        setting_class._Name_tbl_Hesab_Ez_Anb = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Ez_Anb = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        // With Tafsir_Pazir True, the table name comes from the hidden grid column
                        // as untrimmed text, and nothing here ties it to the ledger code. A grid
                        // ID of "245" is stored as 245 alongside whatever name that column holds.
                        setting_class._Name_tbl_Hesab_Ez_Anb = dgEz_Anb["Name_tbl_Hesab_Ez_Anb", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Ez_Anb = long.Parse(dgEz_Anb["ID_tbl_Hesab_Ez_Anb", 0].Value.ToString());
                    }
                }
                #endregion

                #region     E_Anb
                // E_Anb follows the same resolution as the blocks above. Only a filled
                // Cd_Moen_E_Anb cell starts the lookup, so a detail code typed without a ledger
                // code is ignored.
                if (dgE_Anb["Cd_Moen_E_Anb", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_E_Anb = dgE_Anb["Cd_Moen_E_Anb", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_E_Anb = dgE_Anb["Cd_Tafsl_E_Anb", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgE_Anb["Cd_Moen_E_Anb", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The flag text must read True or False. A DBNull flag becomes an empty
                    // string, and "", "1" or "0" all make Convert.ToBoolean throw FormatException.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_E_Anb = "";
                        setting_class._Name_tbl_Hesab_E_Anb = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_E_Anb = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_E_Anb = dgE_Anb["Name_tbl_Hesab_E_Anb", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_E_Anb = long.Parse(dgE_Anb["ID_tbl_Hesab_E_Anb", 0].Value.ToString());
                    }
                }

                #endregion

                #region  Darآmad_Kh

                // Same resolution, for the service account grids that follow.
                if (dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", 0].Value.ToString().Trim() != "")
                {
                    // The grid is named dgDarAmad_Khedmat, but its columns use the DrAmad_Khed
                    // names. The column strings must match the grid's column Name values, and a
                    // name that matches no column makes the indexer throw.
                    setting_class._Cd_Moen_Hesab_DrAmad_Khed = dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Hesab_DrAmad_Khed = dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", 0].Value.ToString();
                    // Each block sends one query, so a save with every account grid filled sends
                    // one query per grid, up to forty-four, before Update runs.
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Hesab_DrAmad_Khed = "";
                        setting_class._Name_tbl_Hesab_DrAmad_Khed = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_DrAmad_Khed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        // In this branch the detail code read from the grid is kept even when it
                        // is empty, because only the False branch writes Cd_Tafsl a second time.
                        setting_class._Name_tbl_Hesab_DrAmad_Khed = dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_DrAmad_Khed = long.Parse(dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", 0].Value.ToString());
                    }
                }
                #endregion

                #region  Malyat_Kh

                // The blank test itself reads row 0, so a grid with no rows throws even when its
                // account is meant to be left blank. Each of these grids needs at least one row
                // for the save to succeed.
                if (dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Hesab_Mal_Khed = dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", 0].Value.ToString();
                    
                    setting_class._Cd_Tafsl_Hesab_Mal_Khed = dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Hesab_Mal_Khed = "";
                        setting_class._Name_tbl_Hesab_Mal_Khed = "tbl_Sarfasl";
                        // ID_tbl_Sarfasl is parsed as a long with no range check, so a value of 0
                        // or a negative number is stored as it is.
                        setting_class._ID_tbl_Hesab_Mal_Khed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Mal_Khed = dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Mal_Khed = long.Parse(dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", 0].Value.ToString());
                    }
                }
                #endregion

                #region  Avarez_Kh

                // The Cd_Tafsl cell is read before the lookup, even for an account that turns out
                // not to take a detail code. A null detail cell therefore throws here, although
                // its value would have been cleared a moment later.
                if (dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Hesab_Av_Khed = dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Hesab_Av_Khed = dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Hesab_Av_Khed = "";
                        setting_class._Name_tbl_Hesab_Av_Khed = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Av_Khed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Av_Khed = dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", 0].Value.ToString();
                        // long.Parse accepts values up to 9223372036854775807. A longer digit
                        // string in the hidden ID cell throws OverflowException and ends the save
                        // in the catch block.
                        setting_class._ID_tbl_Hesab_Av_Khed = long.Parse(dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", 0].Value.ToString());
                    }
                }
                #endregion

                #region  Takhfif_Kh

                // The blank test trims first, so a cell holding only spaces counts as blank and
                // skips the block: "   " becomes "".
                if (dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Hesab_Tkhf_Khed = dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", 0].Value.ToString();
                    
                    setting_class._Cd_Tafsl_Hesab_Tkhf_Khed = dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", 0].Value.ToString();
                    // The query asks only for Tafsir_Pazir and ID_tbl_Sarfasl. No account name is
                    // read from tbl_Sarfasl in this method, so in the False branch the stored
                    // table name is the fixed text tbl_Sarfasl.
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Hesab_Tkhf_Khed = "";
                        setting_class._Name_tbl_Hesab_Tkhf_Khed = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Tkhf_Khed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Tkhf_Khed = dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Tkhf_Khed = long.Parse(dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", 0].Value.ToString());
                    }
                }
                #endregion

                #region  PorsMojry_Khed

                // No block reads a value that another block wrote, so each account resolves on its
                // own. Their order matters only for which accounts are already updated in
                // setting_class when a later block throws.
                if (dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Hesab_PorsMoj_Khed = dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Hesab_PorsMoj_Khed = dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Hesab_PorsMoj_Khed = "";
                        setting_class._Name_tbl_Hesab_PorsMoj_Khed = "tbl_Sarfasl";
                        // Example of the False branch: a grid detail code of "12" is first copied
                        // into Cd_Tafsl and then replaced by "", so the saved account has no
                        // detail code.
                        setting_class._ID_tbl_Hesab_PorsMoj_Khed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_PorsMoj_Khed = dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_PorsMoj_Khed = long.Parse(dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", 0].Value.ToString());
                    }
                }
                #endregion

                #region  PorsBzy_Khed

                // No checkbox gates this block or any other account block. The only condition is a
                // non-blank ledger code in row 0.
                if (dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Hesab_PorsBzy_Khed = dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", 0].Value.ToString();
                    
                    setting_class._Cd_Tafsl_Hesab_PorsBzy_Khed = dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Hesab_PorsBzy_Khed = "";
                        setting_class._Name_tbl_Hesab_PorsBzy_Khed = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_PorsBzy_Khed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        // Name_tbl_Hesab is stored exactly as the hidden column holds it, spaces
                        // included. Only the ledger code used in the query is trimmed.
                        setting_class._Name_tbl_Hesab_PorsBzy_Khed = dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_PorsBzy_Khed = long.Parse(dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", 0].Value.ToString());
                    }
                }
                #endregion

                #region  Bargasht_Khed

                // This is the last of the ten Khed account blocks. The two Khed flags that follow
                // are reached only after every filled Khed lookup has succeeded.
                if (dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Hesab_Bargasht_Khed = dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Hesab_Bargasht_Khed = dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Hesab_Bargasht_Khed = "";
                        setting_class._Name_tbl_Hesab_Bargasht_Khed = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Bargasht_Khed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Bargasht_Khed = dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Bargasht_Khed = long.Parse(dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", 0].Value.ToString());
                    }
                }
                #endregion

                #region ChekBox_Khed
                
                // Both Khed flags are plain booleans with no link to the account grids above. They
                // are saved even when every Khed grid is blank.
                setting_class._chkTld_Cd_Khed = chkTld_Cd_Khed.Checked;

                setting_class._chkSbt_Snd_Pors_Khed = chkSbt_Snd_Pors_Khed.Checked;

                #endregion

                #region   Mal_D_Kh_D

                // Same resolution, for the purchase and sales tax and discount grids that follow.
                if (dgMal_Kh_D["Cd_Moen_Mal_Kh_D", 0].Value.ToString().Trim() != "")
                {
                    // Example of the True branch: ledger code "5101", detail code "3" and hidden
                    // ID "88". The lookup finds Tafsir_Pazir True, so "3" stays, and the Name and
                    // the ID 88 come from the grid.
                    setting_class._Cd_Moen_Mal_Kh_D = dgMal_Kh_D["Cd_Moen_Mal_Kh_D", 0].Value.ToString();
                    
                    setting_class._Cd_Tafsl_Mal_Kh_D = dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_Kh_D["Cd_Moen_Mal_Kh_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Mal_Kh_D = "";
                        setting_class._Name_tbl_Hesab_Mal_Kh_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Mal_Kh_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Mal_Kh_D = dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Mal_Kh_D = long.Parse(dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   AV_D_Kh_D

                // The query value is built from the same cell that the blank test trimmed, so the
                // test and the query agree on whether a code is present.
                if (dgAV_Kh_D["Cd_Moen_AV_Kh_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_AV_Kh_D = dgAV_Kh_D["Cd_Moen_AV_Kh_D", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_AV_Kh_D = dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_Kh_D["Cd_Moen_AV_Kh_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_AV_Kh_D = "";
                        setting_class._Name_tbl_Hesab_AV_Kh_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_AV_Kh_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_AV_Kh_D = dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_AV_Kh_D = long.Parse(dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Tkh_D_Kh_D

                // long.Parse takes integers only. An ID rendered as text such as "12.0" throws,
                // and so does an empty hidden ID cell in the else branch.
                if (dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Tkh_Kh_D = dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Tkh_Kh_D = dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Tkh_Kh_D = "";
                        setting_class._Name_tbl_Hesab_Tkh_Kh_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Tkh_Kh_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Tkh_Kh_D = dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Tkh_Kh_D = long.Parse(dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Mal_V_Kh_V

                // The _D and _V grids are resolved separately. Choosing the same ledger code in
                // both sends two identical queries and stores the same result in two sets of
                // members.
                if (dgMal_Kh_V["Cd_Moen_Mal_Kh_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Mal_Kh_V = dgMal_Kh_V["Cd_Moen_Mal_Kh_V", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Mal_Kh_V = dgMal_Kh_V["Cd_Tafsl_Mal_Kh_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_Kh_V["Cd_Moen_Mal_Kh_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Mal_Kh_V = "";
                        setting_class._Name_tbl_Hesab_Mal_Kh_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Mal_Kh_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Mal_Kh_V = dgMal_Kh_V["Name_tbl_Hesab_Mal_Kh_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Mal_Kh_V = long.Parse(dgMal_Kh_V["ID_tbl_Hesab_Mal_Kh_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   AV_V_Kh_V

                // Cd_Moen_AV_Kh_V is read from row 0 several times in this block. Every read sees
                // the same cell, so the stored code and the queried code differ only by Trim.
                if (dgAV_Kh_V["Cd_Moen_AV_Kh_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_AV_Kh_V = dgAV_Kh_V["Cd_Moen_AV_Kh_V", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_AV_Kh_V = dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_Kh_V["Cd_Moen_AV_Kh_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_AV_Kh_V = "";
                        setting_class._Name_tbl_Hesab_AV_Kh_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_AV_Kh_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_AV_Kh_V = dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_AV_Kh_V = long.Parse(dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Tkh_V_Kh_V

                // When Convert.ToBoolean returns true, the else branch needs both hidden cells. An
                // empty ID cell there gives long.Parse an empty string, which throws
                // FormatException.
                if (dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Tkh_Kh_V = dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Tkh_Kh_V = dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Tkh_Kh_V = "";
                        setting_class._Name_tbl_Hesab_Tkh_Kh_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Tkh_Kh_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Tkh_Kh_V = dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Tkh_Kh_V = long.Parse(dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   MMa_V_Kh_V

                // This method has no MMa block on the _D side, so the MMa_Kh_V account is not
                // paired with any other block.
                if (dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_MMa_Kh_V = dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_MMa_Kh_V = dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_MMa_Kh_V = "";
                        setting_class._Name_tbl_Hesab_MMa_Kh_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_MMa_Kh_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_MMa_Kh_V = dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_MMa_Kh_V = long.Parse(dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Mal_D_Kh_BD

                // The BKh blocks use their own grids and members. An account chosen in dgMal_Kh_D
                // does not fill dgMal_BKh_D; each grid needs its own entry.
                if (dgMal_BKh_D["Cd_Moen_Mal_BKh_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Mal_BKh_D = dgMal_BKh_D["Cd_Moen_Mal_BKh_D", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_Mal_BKh_D = dgMal_BKh_D["Cd_Tafsl_Mal_BKh_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_BKh_D["Cd_Moen_Mal_BKh_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Mal_BKh_D = "";
                        setting_class._Name_tbl_Hesab_Mal_BKh_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Mal_BKh_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Mal_BKh_D = dgMal_BKh_D["Name_tbl_Hesab_Mal_BKh_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Mal_BKh_D = long.Parse(dgMal_BKh_D["ID_tbl_Hesab_Mal_BKh_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   AV_D_Kh_BD

                // Example: a cell holding "  2201" passes the blank test as "2201" and is queried
                // as "2201", but Cd_Moen_AV_BKh_D is saved as "  2201".
                if (dgAV_BKh_D["Cd_Moen_AV_BKh_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_AV_BKh_D = dgAV_BKh_D["Cd_Moen_AV_BKh_D", 0].Value.ToString();
                 
                    setting_class._Cd_Tafsl_AV_BKh_D = dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_BKh_D["Cd_Moen_AV_BKh_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_AV_BKh_D = "";
                        setting_class._Name_tbl_Hesab_AV_BKh_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_AV_BKh_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_AV_BKh_D = dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_AV_BKh_D = long.Parse(dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Tkh_D_Kh_BD

                // The hidden Name and ID cells are read only in the else branch. For an account
                // that takes no detail code, they may be empty without causing an error.
                if (dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Tkh_BKh_D = dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Tkh_BKh_D = dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Tkh_BKh_D = "";
                        setting_class._Name_tbl_Hesab_Tkh_BKh_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Tkh_BKh_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Tkh_BKh_D = dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Tkh_BKh_D = long.Parse(dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Mal_V_Kh_BV

                // The detail code assigned here is overwritten in the False branch, so an account
                // whose Tafsir_Pazir is False always ends with an empty detail code, whatever the
                // grid shows.
                if (dgMal_BKh_V["Cd_Moen_Mal_BKh_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Mal_BKh_V = dgMal_BKh_V["Cd_Moen_Mal_BKh_V", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Mal_BKh_V = dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_BKh_V["Cd_Moen_Mal_BKh_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Mal_BKh_V = "";
                        setting_class._Name_tbl_Hesab_Mal_BKh_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Mal_BKh_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Mal_BKh_V = dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Mal_BKh_V = long.Parse(dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   AV_V_Kh_BV

                // The lookup uses equality on Code_Hesab_Sarfasl, so a partial code, such as only
                // the first digits of a longer code, matches no row.
                if (dgAV_BKh_V["Cd_Moen_AV_BKh_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_AV_BKh_V = dgAV_BKh_V["Cd_Moen_AV_BKh_V", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_AV_BKh_V = dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_BKh_V["Cd_Moen_AV_BKh_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_AV_BKh_V = "";
                        setting_class._Name_tbl_Hesab_AV_BKh_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_AV_BKh_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_AV_BKh_V = dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_AV_BKh_V = long.Parse(dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Tkh_V_Kh_BV

                // This is the last of the BKh blocks. The invoice blocks that follow use the same
                // lookup with their own grids and members.
                if (dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Tkh_BKh_V = dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_Tkh_BKh_V = dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Tkh_BKh_V = "";
                        setting_class._Name_tbl_Hesab_Tkh_BKh_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Tkh_BKh_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Tkh_BKh_V = dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Tkh_BKh_V = long.Parse(dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   F_D

                // Same resolution, for the invoice grids that follow.
                if (dgF_D["Cd_Moen_F_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_F_D = dgF_D["Cd_Moen_F_D", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_F_D = dgF_D["Cd_Tafsl_F_D", 0].Value.ToString();
                    // For a ledger code of 1101, the statement sent is: select
                    // Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where
                    // Code_Hesab_Sarfasl=N'1101'.
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_D["Cd_Moen_F_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_F_D = "";
                        setting_class._Name_tbl_Hesab_F_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_F_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_F_D = dgF_D["Name_tbl_Hesab_F_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_F_D = long.Parse(dgF_D["ID_tbl_Hesab_F_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   BF_D

                // dgBF_D is resolved independently of dgF_D. Filling one and leaving the other
                // blank updates only the filled account.
                if (dgBF_D["Cd_Moen_BF_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_BF_D = dgBF_D["Cd_Moen_BF_D", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_BF_D = dgBF_D["Cd_Tafsl_BF_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBF_D["Cd_Moen_BF_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_BF_D = "";
                        setting_class._Name_tbl_Hesab_BF_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_BF_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_BF_D = dgBF_D["Name_tbl_Hesab_BF_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_BF_D = long.Parse(dgBF_D["ID_tbl_Hesab_BF_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Mal_F_D

                // The cell is read with Value.ToString, so a cell that holds a number is compared
                // as its text, for example 3101 as "3101".
                if (dgMal_F_D["Cd_Moen_Mal_F_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Mal_F_D = dgMal_F_D["Cd_Moen_Mal_F_D", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Mal_F_D = dgMal_F_D["Cd_Tafsl_Mal_F_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_F_D["Cd_Moen_Mal_F_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Mal_F_D = "";
                        setting_class._Name_tbl_Hesab_Mal_F_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Mal_F_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Mal_F_D = dgMal_F_D["Name_tbl_Hesab_Mal_F_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Mal_F_D = long.Parse(dgMal_F_D["ID_tbl_Hesab_Mal_F_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   AV_F_D

                // In the False branch, Rows[0] is read once for the flag and once for the ID. Both
                // come from the same row, so the flag and the ID belong to the same tbl_Sarfasl
                // record.
                if (dgAV_F_D["Cd_Moen_AV_F_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_AV_F_D = dgAV_F_D["Cd_Moen_AV_F_D", 0].Value.ToString();
                    
                    setting_class._Cd_Tafsl_AV_F_D = dgAV_F_D["Cd_Tafsl_AV_F_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_F_D["Cd_Moen_AV_F_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_AV_F_D = "";
                        setting_class._Name_tbl_Hesab_AV_F_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_AV_F_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_AV_F_D = dgAV_F_D["Name_tbl_Hesab_AV_F_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_AV_F_D = long.Parse(dgAV_F_D["ID_tbl_Hesab_AV_F_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Tkh_F_D

                // Convert.ToBoolean ignores letter case and surrounding white space, so "true" and
                // " True " both select the else branch.
                if (dgTkh_F_D["Cd_Moen_Tkh_F_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Tkh_F_D = dgTkh_F_D["Cd_Moen_Tkh_F_D", 0].Value.ToString();
                    
                    setting_class._Cd_Tafsl_Tkh_F_D = dgTkh_F_D["Cd_Tafsl_Tkh_F_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_F_D["Cd_Moen_Tkh_F_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Tkh_F_D = "";
                        setting_class._Name_tbl_Hesab_Tkh_F_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Tkh_F_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Tkh_F_D = dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Tkh_F_D = long.Parse(dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Bah_F_D

                // Nothing between this block and Update reassigns the Bah_F_D members, so the
                // values set here are the ones held when Update runs.
                if (dgBah_F_D["Cd_Moen_Bah_F_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Bah_F_D = dgBah_F_D["Cd_Moen_Bah_F_D", 0].Value.ToString();
                    
                    setting_class._Cd_Tafsl_Bah_F_D = dgBah_F_D["Cd_Tafsl_Bah_F_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBah_F_D["Cd_Moen_Bah_F_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Bah_F_D = "";
                        setting_class._Name_tbl_Hesab_Bah_F_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Bah_F_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Bah_F_D = dgBah_F_D["Name_tbl_Hesab_Bah_F_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Bah_F_D = long.Parse(dgBah_F_D["ID_tbl_Hesab_Bah_F_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Pors_F_D

                // Any exception thrown by the select call reaches the catch block in the same way
                // as a parse error, and every later block is skipped.
                if (dgPors_F_D["Cd_Moen_Pors_F_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Pors_F_D = dgPors_F_D["Cd_Moen_Pors_F_D", 0].Value.ToString();
                 
                    setting_class._Cd_Tafsl_Pors_F_D = dgPors_F_D["Cd_Tafsl_Pors_F_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPors_F_D["Cd_Moen_Pors_F_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Pors_F_D = "";
                        setting_class._Name_tbl_Hesab_Pors_F_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Pors_F_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Pors_F_D = dgPors_F_D["Name_tbl_Hesab_Pors_F_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Pors_F_D = long.Parse(dgPors_F_D["ID_tbl_Hesab_Pors_F_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Jayeze_F_D

                // The Jayeze_F_D account is resolved whether or not chkApply_Jayeze_Kala_InFactor
                // is checked. The flag and the account are saved independently.
                if (dgJayeze_F_D["Cd_Moen_Jayeze_F_D", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Jayeze_F_D = dgJayeze_F_D["Cd_Moen_Jayeze_F_D", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_Jayeze_F_D = dgJayeze_F_D["Cd_Tafsl_Jayeze_F_D", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgJayeze_F_D["Cd_Moen_Jayeze_F_D", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Jayeze_F_D = "";
                        setting_class._Name_tbl_Hesab_Jayeze_F_D = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Jayeze_F_D = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Jayeze_F_D = dgJayeze_F_D["Name_tbl_Hesab_Jayeze_F_D", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Jayeze_F_D = long.Parse(dgJayeze_F_D["ID_tbl_Hesab_Jayeze_F_D", 0].Value.ToString());
                    }
                }
                #endregion

                #region   F_V

                // The _V invoice blocks repeat the _D set: F, BF, Mal, AV, Tkh, Bah, Pors and
                // Jayeze, each resolved on its own grid into its own members.
                if (dgF_V["Cd_Moen_F_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_F_V = dgF_V["Cd_Moen_F_V", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_F_V = dgF_V["Cd_Tafsl_F_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_V["Cd_Moen_F_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_F_V = "";
                        setting_class._Name_tbl_Hesab_F_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_F_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_F_V = dgF_V["Name_tbl_Hesab_F_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_F_V = long.Parse(dgF_V["ID_tbl_Hesab_F_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   BF_V

                // In the True branch an empty Name cell is stored as an empty string; only the ID
                // cell must parse.
                if (dgBF_V["Cd_Moen_BF_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_BF_V = dgBF_V["Cd_Moen_BF_V", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_BF_V = dgBF_V["Cd_Tafsl_BF_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBF_V["Cd_Moen_BF_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_BF_V = "";
                        setting_class._Name_tbl_Hesab_BF_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_BF_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_BF_V = dgBF_V["Name_tbl_Hesab_BF_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_BF_V = long.Parse(dgBF_V["ID_tbl_Hesab_BF_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Mal_F_V

                // When Tafsir_Pazir is True, the looked-up ID_tbl_Sarfasl is ignored and the ID
                // comes from the grid, so the two can differ. A lookup of 57 and a grid value of
                // 245 store 245.
                if (dgMal_F_V["Cd_Moen_Mal_F_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Mal_F_V = dgMal_F_V["Cd_Moen_Mal_F_V", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_Mal_F_V = dgMal_F_V["Cd_Tafsl_Mal_F_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_F_V["Cd_Moen_Mal_F_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Mal_F_V = "";
                        setting_class._Name_tbl_Hesab_Mal_F_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Mal_F_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Mal_F_V = dgMal_F_V["Name_tbl_Hesab_Mal_F_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Mal_F_V = long.Parse(dgMal_F_V["ID_tbl_Hesab_Mal_F_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   AV_F_V

                // The ledger code is compared as text, so leading zeros matter: "0101" and "101"
                // are different codes in the lookup.
                if (dgAV_F_V["Cd_Moen_AV_F_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_AV_F_V = dgAV_F_V["Cd_Moen_AV_F_V", 0].Value.ToString();
                   
                    setting_class._Cd_Tafsl_AV_F_V = dgAV_F_V["Cd_Tafsl_AV_F_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_F_V["Cd_Moen_AV_F_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_AV_F_V = "";
                        setting_class._Name_tbl_Hesab_AV_F_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_AV_F_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_AV_F_V = dgAV_F_V["Name_tbl_Hesab_AV_F_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_AV_F_V = long.Parse(dgAV_F_V["ID_tbl_Hesab_AV_F_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Tkh_F_V

                // The test compares with == false, so only a parsed False takes the first branch.
                // True goes to the else branch, and text that cannot be parsed goes to the catch
                // block.
                if (dgTkh_F_V["Cd_Moen_Tkh_F_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Tkh_F_V = dgTkh_F_V["Cd_Moen_Tkh_F_V", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_Tkh_F_V = dgTkh_F_V["Cd_Tafsl_Tkh_F_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_F_V["Cd_Moen_Tkh_F_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Tkh_F_V = "";
                        setting_class._Name_tbl_Hesab_Tkh_F_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Tkh_F_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Tkh_F_V = dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Tkh_F_V = long.Parse(dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Bah_F_V

                // Each block keeps four members together: Cd_Moen, Cd_Tafsl, Name_tbl_Hesab and
                // ID_tbl_Hesab for its account. A failure after the first two assignments leaves
                // the two codes new and the name and ID old.
                if (dgBah_F_V["Cd_Moen_Bah_F_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Bah_F_V = dgBah_F_V["Cd_Moen_Bah_F_V", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_Bah_F_V = dgBah_F_V["Cd_Tafsl_Bah_F_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBah_F_V["Cd_Moen_Bah_F_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Bah_F_V = "";
                        setting_class._Name_tbl_Hesab_Bah_F_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Bah_F_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Bah_F_V = dgBah_F_V["Name_tbl_Hesab_Bah_F_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Bah_F_V = long.Parse(dgBah_F_V["ID_tbl_Hesab_Bah_F_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Pors_F_V

                // The detail code is not checked against any table. When Tafsir_Pazir is True,
                // whatever text the grid holds is saved.
                if (dgPors_F_V["Cd_Moen_Pors_F_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Pors_F_V = dgPors_F_V["Cd_Moen_Pors_F_V", 0].Value.ToString();
                
                    setting_class._Cd_Tafsl_Pors_F_V = dgPors_F_V["Cd_Tafsl_Pors_F_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPors_F_V["Cd_Moen_Pors_F_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Pors_F_V = "";
                        setting_class._Name_tbl_Hesab_Pors_F_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Pors_F_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Pors_F_V = dgPors_F_V["Name_tbl_Hesab_Pors_F_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Pors_F_V = long.Parse(dgPors_F_V["ID_tbl_Hesab_Pors_F_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Jayeze_F_V

                // As with Jayeze_F_D, no checkbox gates this block; only the ledger code decides
                // whether it runs.
                if (dgJayeze_F_V["Cd_Moen_Jayeze_F_V", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_Jayeze_F_V = dgJayeze_F_V["Cd_Moen_Jayeze_F_V", 0].Value.ToString();
                 
                    setting_class._Cd_Tafsl_Jayeze_F_V = dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgJayeze_F_V["Cd_Moen_Jayeze_F_V", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Jayeze_F_V = "";
                        setting_class._Name_tbl_Hesab_Jayeze_F_V = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Jayeze_F_V = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Jayeze_F_V = dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Jayeze_F_V = long.Parse(dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", 0].Value.ToString());
                    }
                }
                #endregion

                #region   F_Am1

                // F_Am1 and F_Am2 are separate grids with separate members. The same ledger code
                // may be chosen in both, and it is then stored twice.
                if (dgF_Am1["Cd_Moen_F_Am1", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_F_Am1 = dgF_Am1["Cd_Moen_F_Am1", 0].Value.ToString();
            
                    setting_class._Cd_Tafsl_F_Am1 = dgF_Am1["Cd_Tafsl_F_Am1", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_Am1["Cd_Moen_F_Am1", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_F_Am1 = "";
                        setting_class._Name_tbl_Hesab_F_Am1 = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_F_Am1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_F_Am1 = dgF_Am1["Name_tbl_Hesab_F_Am1", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_F_Am1 = long.Parse(dgF_Am1["ID_tbl_Hesab_F_Am1", 0].Value.ToString());
                    }
                }
                #endregion

                #region   F_Am2

                // This is the last invoice block. After it come only the three Tld grids and the
                // closing flags before Update.
                if (dgF_Am2["Cd_Moen_F_Am2", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_F_Am2 = dgF_Am2["Cd_Moen_F_Am2", 0].Value.ToString();
                
                    setting_class._Cd_Tafsl_F_Am2 = dgF_Am2["Cd_Tafsl_F_Am2", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_Am2["Cd_Moen_F_Am2", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_F_Am2 = "";
                        setting_class._Name_tbl_Hesab_F_Am2 = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_F_Am2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_F_Am2 = dgF_Am2["Name_tbl_Hesab_F_Am2", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_F_Am2 = long.Parse(dgF_Am2["ID_tbl_Hesab_F_Am2", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Jaryan_Tld

                // Same resolution, for the production grids that follow.
                if (dgJaryan_Tld["Cd_Moen_Jaryan_Tld", 0].Value.ToString().Trim() != "")
                {
                    // The Tld accounts are resolved whether or not chkTld_Cd_Kala or
                    // chkTld_Cd_SayerTafsil is checked; only the ledger code decides.
                    setting_class._Cd_Moen_Jaryan_Tld = dgJaryan_Tld["Cd_Moen_Jaryan_Tld", 0].Value.ToString();
                    
                    setting_class._Cd_Tafsl_Jaryan_Tld = dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgJaryan_Tld["Cd_Moen_Jaryan_Tld", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Jaryan_Tld = "";
                        setting_class._Name_tbl_Hesab_Jaryan_Tld = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Jaryan_Tld = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Jaryan_Tld = dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Jaryan_Tld = long.Parse(dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", 0].Value.ToString());
                    }
                }
                #endregion

                #region   Hog_Tld

                if (dgHog_Tld["Cd_Moen_Hog_Tld", 0].Value.ToString().Trim() != "")
                {
                    // Example: with ledger code "8101" and Tafsir_Pazir False, Hog_Tld ends with
                    // that code, an empty detail code, table name tbl_Sarfasl and the looked-up
                    // ID.
                    setting_class._Cd_Moen_Hog_Tld = dgHog_Tld["Cd_Moen_Hog_Tld", 0].Value.ToString();
                  
                    setting_class._Cd_Tafsl_Hog_Tld = dgHog_Tld["Cd_Tafsl_Hog_Tld", 0].Value.ToString();
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHog_Tld["Cd_Moen_Hog_Tld", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_Hog_Tld = "";
                        setting_class._Name_tbl_Hesab_Hog_Tld = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_Hog_Tld = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_Hog_Tld = dgHog_Tld["Name_tbl_Hesab_Hog_Tld", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_Hog_Tld = long.Parse(dgHog_Tld["ID_tbl_Hesab_Hog_Tld", 0].Value.ToString());
                    }
                }
                #endregion

                #region   BronSepari_Tld

                // The grid is named dgBronSepari_Tld, but its columns and members use BS_Tld. Both
                // names must be kept in step when either one is renamed.
                if (dgBronSepari_Tld["Cd_Moen_BS_Tld", 0].Value.ToString().Trim() != "")
                {
                    setting_class._Cd_Moen_BS_Tld = dgBronSepari_Tld["Cd_Moen_BS_Tld", 0].Value.ToString();
                 
                    setting_class._Cd_Tafsl_BS_Tld = dgBronSepari_Tld["Cd_Tafsl_BS_Tld", 0].Value.ToString();
                    // This is the last lookup, so afterwards dtSearch holds this result, or the
                    // result of the last filled block when this one is skipped.
                    dtSearch = setting_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBronSepari_Tld["Cd_Moen_BS_Tld", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        setting_class._Cd_Tafsl_BS_Tld = "";
                        setting_class._Name_tbl_Hesab_BS_Tld = "tbl_Sarfasl";
                        setting_class._ID_tbl_Hesab_BS_Tld = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        setting_class._Name_tbl_Hesab_BS_Tld = dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", 0].Value.ToString();
                        setting_class._ID_tbl_Hesab_BS_Tld = long.Parse(dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", 0].Value.ToString());
                    }
                }
                #endregion


                #region  Ta'arof Service
                
                // These flags are copied after every account lookup, so a failure in any block
                // above leaves all five at their previous values in setting_class.
                setting_class._chkGenerate_And_Sanad_Baha_Kala = chkGenerate_And_Sanad_Baha_Kala.Checked;

                // The four notification flags are saved as they are checked. Nothing in this
                // method requires any contact detail for them.
                setting_class._chkSmsBoss = chkSmsBoss.Checked;

                setting_class._chkEmailBoss = chkEmailBoss.Checked;

                setting_class._chkSmsCustomer = chkSmsCustomer.Checked;

                setting_class._chkEmailCustomer = chkEmailCustomer.Checked;

                #endregion

                // The settings are always written to row 1, so all users share one settings
                // record.
                setting_class._ID_tbl_Settings = 1;

                // Update runs only after every field has been assigned. The success message
                // follows it, so a failing Update never shows success.
                setting_class.Update();

                // This message is shown right after Update returns and before the picture and the
                // cache are refreshed. If either refresh throws, the user sees this success
                // message followed by an error, while the settings are already written.
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ثبت گردید", "ثبت", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The else pairs with the inner if. The default background from the Image folder
                // under the startup path is loaded only when the checkbox is checked, the path is
                // non-empty and the file is missing. When the checkbox is unchecked, the picture
                // is left as it is.
                if (chkChange_Background_Image.Checked && txtBackground_Image_Path.Text != "")
                    if (File.Exists(txtBackground_Image_Path.Text)) Open_Forms.main_frm.pic_Main.Load(txtBackground_Image_Path.Text);

                    else Open_Forms.main_frm.pic_Main.Load(Application.StartupPath + @"\Image\Background.jpg");

                // The cache is reloaded only after Update, so readers of GlobalVars.dtSettings see
                // the values just written for the current fiscal-year ID.
                GlobalVars.dtSettings = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp1", "", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");              

                // This line is reached only when every step above has succeeded. Each other exit
                // either resets the cursor itself or passes through the catch block.
                Cursor = Cursors.Default;
            }
            catch (Exception Er)
            {
                // The cursor is reset before the message box so the wait cursor is not left
                // showing during the error message.
                Cursor = Cursors.Default;
                // Er.Message carries only the exception text, so a parse failure in a day or ID
                // field shows the framework's format message without naming the field. Validation
                // parse errors and database errors arrive here the same way.
                MsgBox.ShowMessage(0, Er.Message, "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        #endregion 
    }
}
