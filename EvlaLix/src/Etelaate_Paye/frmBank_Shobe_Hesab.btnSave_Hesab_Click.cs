/*
 * Saves the bank account on this form's account tab, inserting a new one when _ID_tbl_Hesab is
 * zero and otherwise updating the one being edited. Input is checked first; each failed check
 * shows a message, focuses a field and returns. Writes then go through the *_Taransaction methods
 * of hesab_class, s2_class, link_tabage_class and v_ch_class, and end with log_class.insert1.
 * Success commits DataAccessLayer.objTrans and sets it to null, while any exception shows its
 * message and rolls back whatever transaction is still open. In the update path dtOld_Hesab
 * supplies the stored values that the form is compared against.
 */
using System;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;


namespace EvlaLix.Etelaate_Paye
{
    partial class frmBank_Shobe_Hesab
    {
        private void btnSave_Hesab_Click(object sender, EventArgs e)
        {
            // isNewHesab is captured before the try because the insert path overwrites
            // _ID_tbl_Hesab with the new row's ID part way through. If a later step throws, the
            // catch uses this flag to set the ID back to 0, so the next click inserts again
            // instead of updating a row that was rolled back.
            bool isNewHesab = _ID_tbl_Hesab == 0;
            try
            {
                //تاریخ ایجاد حساب بانکی نامعتبر می باشد
                if (!tarikh_shamsi.Check_Date(TDate_Hesab.Text))
                {
                    // When tarikh_shamsi.Check_Date rejects the text, nothing has been written
                    // yet; the whole date is selected so it can be retyped.
                    FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("."+"تاریخ ایجاد حساب بانکی نامعتبر می باشد"), ("خطا"), ("تایید"));
                    TDate_Hesab.Focus(); TDate_Hesab.SelectAll(); return;
                }

                // The account number must be non-blank and each of the three combos must have a
                // selected value other than 1. In each pair the null test comes first, so
                // short-circuiting keeps ToString from running on a null SelectedValue.
                if (TNumber_Hesab.Text.Trim() == "" ||
                cmbBank_in_TabHesab.SelectedValue == null || int.Parse(cmbBank_in_TabHesab.SelectedValue.ToString()) == 1 ||
                cmbBanch_Bank_in_TabHesab.SelectedValue == null || int.Parse(cmbBanch_Bank_in_TabHesab.SelectedValue.ToString()) == 1 ||
                  cmbType_Hesab_in_TabHesab.SelectedValue == null || int.Parse(cmbType_Hesab_in_TabHesab.SelectedValue.ToString()) == 1)
                {
                    //فیلدهای ستاره دار را مشخص نمایید
                    FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "فیلدهای ستاره دار را مشخص نمایید"), ("هشدار"), ("تایید"));
                    TNumber_Hesab.Focus(); return;
                }



                //بانک انتخاب شده در سیستم موجود نمی باشد
                dtSearch = banchBank_class.select("select ID_tbl_Bank from tbl_Bank where ID_tbl_Bank=" + long.Parse(cmbBank_in_TabHesab.SelectedValue.ToString()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "بانک انتخاب شده در سیستم موجود نمی باشد"), ("خطا"), ("تایید"));
                    TName_Banch_Bank.Focus(); return;
                }

                //شعبه انتخاب شده در سیستم موجود نمی باشد
                dtSearch = banchBank_class.select("select ID_tbl_BanchBank from tbl_BanchBank where ID_tbl_BanchBank=" + long.Parse(cmbBanch_Bank_in_TabHesab.SelectedValue.ToString()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "شعبه انتخاب شده در سیستم موجود نمی باشد"), ("خطا"), ("تایید"));
                    TName_Banch_Bank.Focus(); return;
                }

                //نوع حساب انتخاب شده در سیستم موجود نمی باشد
                dtSearch = banchBank_class.select("select ID_tbl_TypeHesab from tbl_TypeHesab where ID_tbl_TypeHesab=" + long.Parse(cmbType_Hesab_in_TabHesab.SelectedValue.ToString()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "نوع حساب انتخاب شده در سیستم موجود نمی باشد"), ("خطا"), ("تایید"));
                    TName_Banch_Bank.Focus(); return;
                }

                if (int.Parse(cmbBank_in_TabHesab.SelectedValue.ToString()) == 1 ||
                    int.Parse(cmbBanch_Bank_in_TabHesab.SelectedValue.ToString()) == 1 ||
                    int.Parse(cmbType_Hesab_in_TabHesab.SelectedValue.ToString()) == 1)
                {
                    //گزینه مناسبی در قسمت بانک، شعبه بانکی و نوع حساب انتخاب نمایید
                    FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "گزینه مناسبی در قسمت بانک، شعبه بانکی و نوع حساب انتخاب نمایید"), ("هشدار"), ("تایید"));
                    TNumber_Hesab.Focus(); return;
                }

                //مجاز به استفاده از خط تیره در شماره حساب نمی باشید
                for (int i = 0; i < TNumber_Hesab.Text.Length; i++)
                {
                    if (TNumber_Hesab.Text[i].ToString() == "-" || TNumber_Hesab.Text[i].ToString() == "ـ")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "مجاز به استفاده از خط زیر در شماره حساب نمی باشید"), ("!خطا"), ("تایید"));
                        TNumber_Hesab.Focus();
                        TNumber_Hesab.SelectAll();
                        return;
                    }
                }



                //حساب متصل به کارتخوان می باشد، سریال و پورت کارتخوان را وارد نمایید
                if (chkKartkhan_Hesab.Checked)
                {
                    // Serial and port are required only while chkKartkhan_Hesab is checked;
                    // otherwise their text, blank or not, is saved as is.
                    if ((TSerial_Kartkhan_Hesab.Text.Trim() == "") || (TPort_Kartkhan_Hesab.Text.Trim() == ""))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "حساب متصل به کارتخوان می باشد، سریال و پورت کارتخوان را وارد نمایید"), ("!خطا"), ("تاييد"));
                        TSerial_Kartkhan_Hesab.Focus();
                        TSerial_Kartkhan_Hesab.SelectAll();
                        return;
                    }
                }

                //درج حساب بانکی
                if (_ID_tbl_Hesab == 0)
                {
                    // The name uses the combos' display text, not their values, and only the
                    // number is trimmed. For example, bank A, branch B, type C and number " 123 "
                    // give "A-B-C-123".
                    Full_Name_Hesab = cmbBank_in_TabHesab.Text + "-" + cmbBanch_Bank_in_TabHesab.Text + "-" + cmbType_Hesab_in_TabHesab.Text + "-" + TNumber_Hesab.Text.Trim();

                    //شماره حساب وارد شده قبلا به ثبت رسیده است
                    dtSearch = hesab_class.select("select Number_Hesab from tbl_Hesab where Number_Hesab=N'" + Full_Name_Hesab.Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "شماره حساب وارد شده قبلا به ثبت رسیده است"), ("هشدار"), ("تایید"));
                        return;
                    }
                    dtSearch.Dispose();

                    //تعداد کد تعریف شده برای حساب های بانکی به حداکثر رسیده است 
                    if (int.Parse(Self_Hesab_Sarfasl_Str) > 999)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "تعداد کد تعریف شده برای حساب های بانکی به حداکثر رسیده است "), ("هشدار جهت حداکثر کد تعریف شده"), ("تایید"));
                        return;
                    }



                    hesab_class._ID_tbl_Bank = int.Parse(cmbBank_in_TabHesab.SelectedValue.ToString());
                    hesab_class._ID_tbl_BanchBank = int.Parse(cmbBanch_Bank_in_TabHesab.SelectedValue.ToString());
                    hesab_class._ID_tbl_TypeHesab = int.Parse(cmbType_Hesab_in_TabHesab.SelectedValue.ToString());
                    hesab_class._Date_Hesab = TDate_Hesab.Text.Trim();
                    hesab_class._Number_Hesab = Full_Name_Hesab;
                    hesab_class._SH_K_Hesab = TSH_K_Hesab.Text.Trim();
                    hesab_class._Shb_Hesab = txtShb_Hesab.Text.Trim();
                    hesab_class._NameSaheb_Hesab = TNameSaheb_Hesab.Text.Trim();
                    hesab_class._Alw_To_Mnus = chkAlw_To_Mnus.Checked;
                    hesab_class._Desc_Hesab = TDesc_Hesab.Text.Trim();
                    hesab_class._is_Kartkhan_Hesab = chkKartkhan_Hesab.Checked;
                    hesab_class._Serial_Kartkhan_Hesab = TSerial_Kartkhan_Hesab.Text.Trim();
                    hesab_class._Port_Kartkhan_Hesab = TPort_Kartkhan_Hesab.Text.Trim();
                    hesab_class._Parent_ID_tbl_Sarfasl = long.Parse(txtID_tbl_Sarfasl.Text);
                    hesab_class._Code_Hesab_Sarfasl_Tafsil_Hesab = TCode_Hesab_Sarfasl_Tafsil_Hesab.Text.Trim();
                    // Commas are stripped before conversion, so "1,250,000" becomes 1250000.
                    hesab_class._Aval_Mnd = Convert.ToDouble(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", ""));//ارزش
                    if (rdoActive.Checked) hesab_class._State = true; else hesab_class._State = false;
                    // The creating user comes from the first row of GlobalVars.dtPermissionUser.
                    hesab_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // A false return is turned into an exception so that the catch rolls back. The
                    // user then sees only the default Exception message.
                    if (!hesab_class.Insert_Taransaction()) throw new Exception();

                    //گرفتن ای دی پی جدید درج شده در حساب بانکی
                    dtSearch = hesab_class.select_Taransaction("select max(ID_tbl_Hesab) as ID_tbl_Hesab from tbl_Hesab where Number_Hesab=N'" + Full_Name_Hesab.Replace("'", "''") + "' and ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    _ID_tbl_Hesab = int.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());

                    //صدور سند افتتاحیه
                    if (double.Parse(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", "")) > 0 && ClassLayer.GlobalVars.Global_ID_tbl_SalMaly == 1)
                    {
                        //بدست آوردن حساب افتتاحیه
                        dtSearch = hesab_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {
                            string message = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                            message += " ،و با اضافه کردن مانده اول دوره برای " + Full_Name_Hesab + Environment.NewLine;
                            message += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                            message += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                            message += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            // The prompt warns that the opening document will become unbalanced. A
                            // DialogResult.No result posts the debit line. Any other result keeps
                            // the new account but rewrites its stored opening balance to 0, so it
                            // holds no balance without a matching line.
                            DialogResult res = FarsiMessageBox.MsgBox.ShowMessage((byte)0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (res == DialogResult.No)
                            {
                                //مواردی را که بایستی به جدول تفضیبی منتقل شود
                                s2_class._Name_Hst_S2 = Full_Name_Hesab;
                                s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Hesab.Text.Trim();
                                s2_class._Code_HsMt_S2 = txtCode_Hesab_Moein.Text;
                                // The two shorter codes are prefixes of txtCode_Hesab_Moein; for
                                // "110205" they are "1102" and "11". A code shorter than four
                                // characters makes Substring throw, which rolls back the whole
                                // insert.
                                s2_class._Code_HsKt_S2 = txtCode_Hesab_Moein.Text.Substring(0, 4);
                                s2_class._Code_HsGt_S2 = txtCode_Hesab_Moein.Text.Substring(0, 2);

                                // Rows[0] requires the code to exist in tbl_Sarfasl; if it
                                // doesn't, the indexer throws and the insert rolls back.
                                dtSearch1 = hesab_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Hesab_Moein.Text.Replace("'", "''") + "'");
                                //نام سرفصل جدول تفضیلی
                                s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = _ID_tbl_Hesab;
                                s2_class._Desc_S2 = "موجودی اول دوره حساب بانکی";
                                // The line debits the full opening balance with zero credit. It
                                // points back to the account through "tbl_Hesab" and the new ID,
                                // and to the header both as ID_tbl_S1 and through the Created_By
                                // pair.
                                s2_class._Bedehkar_S2 = double.Parse(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                            }
                            else
                            {
                                hesab_class._Aval_Mnd = 0;
                                hesab_class._ID_tbl_Hesab = _ID_tbl_Hesab;
                                if (!hesab_class.Update_Aval_Mnd_Hesab_Taransaction()) throw new Exception();
                            }
                        }
                    }


                    //بدست آوردن تبعات مرتبط با سرفصل
                    dtSearch = s2_class.select_Taransaction("select * from tbl_Lnk_Tbg_Sarfasl where Type_tbl=N'tbl_Sarfasl' AND ID_tbl=" + long.Parse(txtID_tbl_Sarfasl.Text.Trim()));
                    if (dtSearch.Rows.Count > 0)
                    {
                        link_tabage_class._ID_tbl_Tbg_Sarfasl = long.Parse(dtSearch.Rows[0]["ID_tbl_Tbg_Sarfasl"].ToString());
                        link_tabage_class._ID_tbl = _ID_tbl_Hesab;
                        link_tabage_class._Type_tbl = "tbl_Hesab";
                        link_tabage_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        link_tabage_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        link_tabage_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        link_tabage_class._ID_tbl_Users_Up = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        link_tabage_class.Insert_Taransaction();
                    }

                    //ايجاد لاگ فعاليت
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف حساب بانکی*" + Environment.NewLine;
                    log_class._Log_Description += "نام حساب : " + Full_Name_Hesab + Environment.NewLine;
                    log_class._Log_Description += "کد سرفصل حساب : " + TCode_Hesab_Sarfasl_Tafsil_Hesab.Text + Environment.NewLine;
                    log_class._Log_Description += "موجودی اول دوره : " + txtMojodi_AvalDore_Hesab.Text + Environment.NewLine;
                    log_class._Log_Description += "تاریخ ایجاد : " + TDate_Hesab.Text + Environment.NewLine;
                    log_class._Log_Description += "نام صاحب حساب : " + TNameSaheb_Hesab.Text;

                    log_class._Form_Name = "فرم تعریف حساب بانکی";
                    if (!log_class.insert1()) throw new Exception();


                    // After the commit, objTrans is disposed and set to null. The catch rolls back
                    // only a non-null objTrans, so an exception from the form refresh below is
                    // reported without touching committed data and without resetting
                    // _ID_tbl_Hesab.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    //پاک کردن و تازه سازی فرم
                   
                    Clear_Hesab_TextBoxes();

                    //نمایش حساب تازه اضافه شده
                    DGHesab.Rows[0].Selected = false;
                    DGHesab.Rows[DGHesab.Rows.Count - 1].Selected = true; 

                    // GlobalVars.Update_Action becomes "ok" only after a successful commit.
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else if (_ID_tbl_Hesab != 0)
                {
                    // In the update path, the row loaded into dtOld_Hesab must still exist;
                    // otherwise the save stops with nothing written.
                    dtSearch = hesab_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_Hesab"].ToString()));
                    //حساب توسط فرم دیگری حذف شده است
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "حساب توسط فرم دیگری حذف شده است"), ("خطا"), ("تاييد"));
                        return;
                    }

                    //بررسی اینکه آیا مانده حساب منفی می باشد و بایستی حتما از منفی نشود را بررسی می نمائیم
                    if (Convert.ToBoolean(dtOld_Hesab.Rows[0]["Alw_To_Mnus"].ToString()))
                    {
                        if (double.Parse(dtOld_Hesab.Rows[0]["Mnd"].ToString()) < 0)
                        {
                            if (chkAlw_To_Mnus.Checked == false)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("موجودی حساب بانکی منفی می باشد ولی شما الان مجوز منفی نبودن را برای حساب بانکی انتخاب نموده اید، بنابراین عملیات امکان پذیر نمی باشد"), ("هشدار"), ("تایید"));
                                return;
                            }
                        }
                    }


                    Full_Name_Hesab = cmbBank_in_TabHesab.Text + "-" + cmbBanch_Bank_in_TabHesab.Text + "-" + cmbType_Hesab_in_TabHesab.Text + "-" + TNumber_Hesab.Text.Trim();

                    //بررسی اینکه آیا نام جدید حساب قبلا موجود می باشد؟؟؟؟؟؟؟؟؟؟؟؟
                    //شماره حساب وارد شده قبلا به ثبت رسیده است
                    dtSearch = hesab_class.select("select ID_tbl_Hesab from tbl_Hesab where Number_Hesab=N'" + Full_Name_Hesab.Replace("'", "''") + "'");
                    // With the new name, two or more matching rows always fail. Exactly one match
                    // passes only when it is this account, so keeping the name unchanged is
                    // allowed.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "شماره حساب وارد شده قبلا به ثبت رسیده است"), ("هشدار"), ("تایید"));
                            return;
                        }
                        else
                        {
                            if (dtSearch.Rows[0]["ID_tbl_Hesab"].ToString() != (dtOld_Hesab.Rows[0]["ID_tbl_Hesab"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "شماره حساب وارد شده قبلا به ثبت رسیده است"), ("هشدار"), ("تایید"));
                                return;
                            }
                        }
                    }


                    //بررسی اینکه اگر درتعریف دسته چک استفاده شده بود اجازه تغییر غیر فعال کردن را ندهد
                    dtSearch = hesab_class.select("select ID_tbl_Hesab from tbl_D_Ch where ID_tbl_Hesab=" + int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_Hesab"].ToString()));
                    // Once any tbl_D_Ch row references the account, it cannot be switched to
                    // passive, though it can still be edited while active.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (rdoPassive.Checked)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage((byte)0, ("." + "حساب بانکی در تعریف دسته چک استفاده شده است، بنابراین اجازه غیر فعال شدن ندارد"), ("!خطا"), ("تایید"));
                            return;
                        }
                    }




                    // v_ch_class is a fresh instance, used only for the cheque-record rename
                    // below.
                    tbl_V_Ch_Class v_ch_class = new tbl_V_Ch_Class();
                    hesab_class._ID_tbl_Hesab = int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_Hesab"].ToString());
                    hesab_class._ID_tbl_Bank = int.Parse(cmbBank_in_TabHesab.SelectedValue.ToString());
                    hesab_class._ID_tbl_BanchBank = int.Parse(cmbBanch_Bank_in_TabHesab.SelectedValue.ToString());
                    hesab_class._ID_tbl_TypeHesab = int.Parse(cmbType_Hesab_in_TabHesab.SelectedValue.ToString());
                    hesab_class._Date_Hesab = TDate_Hesab.Text.Trim();
                    hesab_class._Number_Hesab = Full_Name_Hesab;
                    hesab_class._SH_K_Hesab = TSH_K_Hesab.Text.Trim();
                    hesab_class._Shb_Hesab = txtShb_Hesab.Text.Trim();
                    hesab_class._NameSaheb_Hesab = TNameSaheb_Hesab.Text.Trim();
                    hesab_class._Alw_To_Mnus = chkAlw_To_Mnus.Checked;
                    hesab_class._Desc_Hesab = TDesc_Hesab.Text.Trim();
                    hesab_class._is_Kartkhan_Hesab = chkKartkhan_Hesab.Checked;
                    hesab_class._Serial_Kartkhan_Hesab = TSerial_Kartkhan_Hesab.Text.Trim();
                    hesab_class._Port_Kartkhan_Hesab = TPort_Kartkhan_Hesab.Text.Trim();
                    // Aval_Mnd is written from the form here. The opening-line branches below may
                    // later overwrite it with the old value or with 0, depending on the user's
                    // answer.
                    hesab_class._Aval_Mnd = Convert.ToDouble(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", ""));
                    if (rdoActive.Checked) hesab_class._State = true; else hesab_class._State = false;
                    // The update records the logged-in user, as an insert does.
                    hesab_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    if (!hesab_class.Update_Taransaction()) throw new Exception();

                    // s2_class receives the new composed name, keyed by "tbl_Hesab" and the edited
                    // account's ID from dtOld_Hesab. A false return aborts the whole update.
                    s2_class._Name_Hst_S2 = Full_Name_Hesab;
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtOld_Hesab.Rows[0]["ID_tbl_Hesab"].ToString());
                    if (!s2_class.Update_Name_Hst_S2222_Taransaction()) throw new Exception();


                    v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = Full_Name_Hesab;
                    // The key is the detail code stored in dtOld_Hesab, not the code currently on
                    // the form.
                    v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtOld_Hesab.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    if (!v_ch_class.Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction()) throw new Exception();


                    //صدور سند افتتاحیه
                    if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly == 1 && 
                        double.Parse(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", "")) != double.Parse(dtOld_Hesab.Rows[0]["Aval_Mnd"].ToString()))
                    {
                        //بدست آوردن حساب افتتاحیه
                        dtSearch = hesab_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Case old above 0 and new 0 or less, for example 500 to 0. The No
                            // result deletes this account's Eftetahye line under the header
                            // through Delete2_Taransaction. Any other answer writes 500 back, so
                            // the balance still matches the line.
                            if (double.Parse(dtOld_Hesab.Rows[0]["Aval_Mnd"].ToString()) > 0 && double.Parse(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", "")) <= 0)
                            {
                                string message = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                message += " ،و با حذف کردن مانده اول دوره برای " + Full_Name_Hesab + Environment.NewLine;
                                message += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                message += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                message += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult res = FarsiMessageBox.MsgBox.ShowMessage((byte)0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (res == DialogResult.No)
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = _ID_tbl_Hesab;

                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                    if (!s2_class.Delete2_Taransaction()) throw new Exception();
                                }
                                else
                                {
                                    hesab_class._Aval_Mnd = double.Parse(dtOld_Hesab.Rows[0]["Aval_Mnd"].ToString());
                                    hesab_class._ID_tbl_Hesab = _ID_tbl_Hesab;
                                    if (!hesab_class.Update_Aval_Mnd_Hesab_Taransaction()) throw new Exception();
                                }
                            }

                            // Case old 0 or less and new above 0, for example 0 to 300. The No
                            // result inserts a debit line of 300, built the same way as in the
                            // insert path. Any other answer stores 0 instead.
                            if (double.Parse(dtOld_Hesab.Rows[0]["Aval_Mnd"].ToString()) <= 0 && double.Parse(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", "")) > 0)
                            {
                                string message = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                message += " ،و با اضافه کردن مانده اول دوره برای " + Full_Name_Hesab + Environment.NewLine;
                                message += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                message += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                message += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult res = FarsiMessageBox.MsgBox.ShowMessage((byte)0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (res == DialogResult.No)
                                {
                                    //مواردی را که بایستی به جدول تفضیبی منتقل شود
                                    s2_class._Name_Hst_S2 = Full_Name_Hesab;
                                    s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_Hesab.Text.Trim();
                                    s2_class._Code_HsMt_S2 = txtCode_Hesab_Moein.Text;
                                    s2_class._Code_HsKt_S2 = txtCode_Hesab_Moein.Text.Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = txtCode_Hesab_Moein.Text.Substring(0, 2);

                                    dtSearch1 = hesab_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Hesab_Moein.Text.Replace("'", "''") + "'");
                                    //نام سرفصل جدول تفضیلی
                                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = _ID_tbl_Hesab;
                                    s2_class._Desc_S2 = "موجودی اول دوره حساب بانکی";
                                    s2_class._Bedehkar_S2 = double.Parse(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", ""));
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                                }
                                else
                                {
                                    hesab_class._Aval_Mnd = 0;
                                    hesab_class._ID_tbl_Hesab = _ID_tbl_Hesab;
                                    if (!hesab_class.Update_Aval_Mnd_Hesab_Taransaction()) throw new Exception();
                                }
                            }

                            // Case both above 0, for example 500 to 800. The No result finds the
                            // existing Eftetahye line for this account and header and sets its
                            // debit to 800. Any other answer restores 500.
                            if (double.Parse(dtOld_Hesab.Rows[0]["Aval_Mnd"].ToString()) > 0 && double.Parse(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", "")) > 0)
                            {
                                string message = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                message += " ،و با تغییر دادن مانده اول دوره برای " + Full_Name_Hesab + Environment.NewLine;
                                message += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                message += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                message += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult res = FarsiMessageBox.MsgBox.ShowMessage((byte)0, message, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (res == DialogResult.No)
                                {
                                    // The query must return a row: if the account has no such
                                    // line, Rows[0] throws and the whole update rolls back.
                                    dtSearch1 = hesab_class.select_Taransaction(
                                    @"SELECT ID_tbl_S2 FROM tbl_S2
                                    WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                    AND Name_tbl_Self_Hesab_S2=N'tbl_Hesab' AND ID_tbl_Self_Hesab_S2=" + _ID_tbl_Hesab + " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                    s2_class._Bedehkar_S2 = double.Parse(txtMojodi_AvalDore_Hesab.Text.Trim().Replace(",", ""));
                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                    if (!s2_class.Update_Bedehkar_S2_Taransaction()) throw new Exception();
                                }
                                else
                                {
                                    hesab_class._Aval_Mnd = double.Parse(dtOld_Hesab.Rows[0]["Aval_Mnd"].ToString());
                                    hesab_class._ID_tbl_Hesab = _ID_tbl_Hesab;
                                    if (!hesab_class.Update_Aval_Mnd_Hesab_Taransaction()) throw new Exception();
                                }
                            }
                        }
                    }


                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف حساب بانکی*" + Environment.NewLine;
                    // The update log carries the old name from dtOld_Hesab alongside the new
                    // composed name.
                    log_class._Log_Description += "نام قبلی حساب  : " + dtOld_Hesab.Rows[0]["Number_Hesab"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "نام جدید حساب : " + Full_Name_Hesab + Environment.NewLine;
                    log_class._Log_Description += "کد سرفصل حساب : " + TCode_Hesab_Sarfasl_Tafsil_Hesab.Text + Environment.NewLine;
                    log_class._Log_Description += "موجودی اول دوره : " + txtMojodi_AvalDore_Hesab.Text + Environment.NewLine;
                    log_class._Log_Description += "تاریخ ایجاد : " + TDate_Hesab.Text + Environment.NewLine;
                    log_class._Log_Description += "نام صاحب حساب : " + TNameSaheb_Hesab.Text;

                    log_class._Form_Name = "فرم تعریف حساب بانکی";

                    if (!log_class.insert1()) throw new Exception();
                   




                    // As in the insert path, setting objTrans to null after the commit keeps the
                    // catch from rolling back once the data is saved.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    Clear_Hesab_TextBoxes();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                // ex.Message is shown as is, so failures raised by throw new Exception() show only
                // the default text. Rollback happens only while a transaction is still open.
                FarsiMessageBox.MsgBox.ShowMessage((byte)0, (ex.Message), ("خطا"), ("تایید"));
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    // Only a failed insert resets the ID; an update keeps the account it was
                    // editing.
                    if (isNewHesab) _ID_tbl_Hesab = 0;
                }
            }

            finally
            {
                // con1 is closed on every exit: the validation returns inside the try, a
                // successful commit, and the catch.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
