/*
 * Saves the counterparty form when its save button is clicked. It inserts a new record when
 * ID_tbl_TarafHesab1 is 0 and updates the loaded record otherwise. Both paths first reject
 * duplicate names and codes by querying tbl_TarafHesab, and the insert path also checks
 * tbl_Sarfasl. Every control is then copied into the shared Tarafhesab_class object and written,
 * together with attached files, work-history rows and partner branches, through the *_Taransaction
 * calls. Opening balances may add, change or delete rows of the opening document in tbl_S2 after
 * asking the user. DataAccessLayer.objTrans is committed at the end or rolled back in the catch,
 * and con1 is closed in finally.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using System.IO;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;


namespace EvlaLix.Etelaate_Paye
{
    public partial class frmNew_TarafHesab : Form
    {
        /// <summary>
        /// Every early return sits inside the try, so the finally block closes DataAccessLayer.con1
        /// after validation failures as well as after success and exceptions. A failed step signals
        /// itself by throwing a bare System.Exception. The single catch turns that into a message
        /// box and a rollback of objTrans, so a half-written counterparty is not committed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Form-wide field validation runs first. When it reports false, the handler leaves
                // without a message of its own, so any prompt must come from
                // Check_Vlalid_TextBoxes itself. Nothing has been written at this point.
                if (Check_Vlalid_TextBoxes() == false) return;
                // The work-history grid is checked before any write, because both save paths later
                // parse its dates and day counts row by row. A false result shows a generic
                // warning here instead of letting the save fail halfway through the transaction.
                if (Check_DG_SavabegKary_TarafHesab() == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت سوابق کاری طرفحساب با خطا مواجه شده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The || short-circuits, so an empty code box never reaches long.Parse. A
                // non-numeric entry such as "abc" makes long.Parse throw, which jumps to the catch
                // and shows the parser's message. Zero and negative codes such as "0" or "-3" are
                // rejected here. Later queries place this code into SQL as a bare number and
                // depend on it having passed this test.
                if (TCode_TarafHesab.Text.Trim() == "" ||  long.Parse(TCode_TarafHesab.Text.Trim())<= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب وارد نشده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Focusing and selecting the code box lets the user type over the rejected
                    // value at once. The return leaves before any query or write.
                    TCode_TarafHesab.Focus(); TCode_TarafHesab.SelectAll(); return;
                }
                // A zero ID_tbl_TarafHesab1 means no stored record is bound to the form, so this
                // branch inserts. Once the insert succeeds, the field is set to the new ID. A
                // second click on the same form therefore takes the edit branch instead of
                // inserting again.
                if (ID_tbl_TarafHesab1 == 0)//ثبت جدید
                {
                    //بررسی تکراری نبودن نام در سرفصل های حسابداری
                    dtSearch = Tarafhesab_class.select("select Code_Hesab_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + TName_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                    // The name may not equal any heading name in tbl_Sarfasl. A quote in the name
                    // is doubled before it goes into the N'' literal, so the query text stays well
                    // formed and compares the literal name. On a match, the warning quotes the
                    // first matching Code_Hesab_Sarfasl so the user can see which heading holds
                    // the name.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " نام طرف حساب قبلا در سرفصل های حسابداری با کد " + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString() + " به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Each duplicate check focuses and selects the offending box and then
                        // returns, so the user corrects one conflict at a time. No later checks
                        // run until that one passes.
                        TName_TarafHesab.Focus(); TName_TarafHesab.SelectAll();
                        return;
                    }
                    //بررسی تکراری نبودن نام طرف حساب
                    dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + TName_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                    // A new record accepts no match at all on the counterparty name, because no
                    // existing row can be the record itself. The edit path uses a looser rule that
                    // lets the record's own row match.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TName_TarafHesab.Focus(); TName_TarafHesab.SelectAll();
                        return;
                    }
                    //بررسی تکراری نبودن کد بدهکار
                    dtSearch = Tarafhesab_class.select("select Name_TarafHesab from tbl_TarafHesab where Code_TarafHesab="+TCode_TarafHesab.Text.Trim());
                    // The code was proven to be a positive long above, so it is concatenated
                    // without quotes as a numeric comparison against Code_TarafHesab.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Determin_Last_Code_TarafHesab runs before the box is focused and
                        // selected. Whatever value it leaves in TCode_TarafHesab is what appears
                        // highlighted for the user to accept or change.
                        Determin_Last_Code_TarafHesab();
                        TCode_TarafHesab.Focus(); TCode_TarafHesab.SelectAll();
                        return;
                    }
                    //بررسی تکراری نبودن کد ملی بدهکار
                    if (TCodeMelli_TarafHesab.Text.Trim() != "")
                    {
                        // An empty national code skips this query, so any number of counterparties
                        // may be saved without one. Only non-empty values must be unique, and they
                        // are matched as an N'' literal with quotes doubled.
                        dtSearch = Tarafhesab_class.select("select CodeMelli_TarafHesab from tbl_TarafHesab where CodeMelli_TarafHesab=N'" + TCodeMelli_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کد ملی طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TCodeMelli_TarafHesab.Focus(); TCodeMelli_TarafHesab.SelectAll();
                            return;
                        }
                    }
                    //بررسی تکراری نبودن کد اقتصادی طرف حساب
                    if (TCodeEgtesad_TarafHesab.Text.Trim() != "")
                    {
                        // The economic code follows the same rule: it is searched only when
                        // non-empty, and blanks may repeat.
                        dtSearch = Tarafhesab_class.select("select CodeEgtesad_TarafHesab from tbl_TarafHesab where CodeEgtesad_TarafHesab=N'" + TCodeEgtesad_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کد اقتصادی طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TCodeEgtesad_TarafHesab.Focus(); TCodeEgtesad_TarafHesab.SelectAll();
                            return;
                        }
                    }



                    // From here every control is copied into the shared Tarafhesab_class object,
                    // and Insert_Taransaction then writes its fields. The code already passed
                    // long.Parse in the validation step, so this parse cannot fail on a value that
                    // got this far.
                    Tarafhesab_class._Code_TarafHesab = long.Parse(TCode_TarafHesab.Text.Trim());
                    // The type is stored as the combo's display text.
                    // cmbType_TarafHesab.SelectedIndex is used separately further down to set the
                    // Darayi flags.
                    Tarafhesab_class._Type_TarafHesab = cmbType_TarafHesab.Text.Trim();
                    // Combo IDs come from SelectedValue. If a combo has no selection,
                    // SelectedValue is null and calling ToString on it throws, which ends in the
                    // catch. Every SelectedValue parse in this handler carries the same rule.
                    Tarafhesab_class._ID_tbl_Group_TF = int.Parse(cmbGroup.SelectedValue.ToString());
                    // Several lookups are stored as the raw SelectedIndex, so their stored meaning
                    // is the item order of the combo. A combo with nothing selected stores -1.
                    Tarafhesab_class._National_TarafHesab = cmbNational_TarafHesab.SelectedIndex;
                    Tarafhesab_class._Name_TarafHesab = TName_TarafHesab.Text.Trim();
                    Tarafhesab_class._CodeMelli_TarafHesab = TCodeMelli_TarafHesab.Text.Trim();
                    Tarafhesab_class._CodeEgtesad_TarafHesab = TCodeEgtesad_TarafHesab.Text.Trim();
                    // The state is stored twice: _State as a bool and _State_TarafHesab as display
                    // text. The text is 'فعال' when the active radio is checked and 'لیست سیاه' in
                    // every other case.
                    if (rdo_Active_TarafHesab.Checked == true)
                    {
                        Tarafhesab_class._State = true;
                        Tarafhesab_class._State_TarafHesab = "فعال";
                    }
                    else
                    {
                        Tarafhesab_class._State = false;
                        Tarafhesab_class._State_TarafHesab = "لیست سیاه";
                    }
                    Tarafhesab_class._ID_tbl_Job = int.Parse(cmbJob_TarafHesab.SelectedValue.ToString());
                    // Both dates are stored as trimmed text exactly as typed. No date parsing or
                    // range check happens in this handler.
                    Tarafhesab_class._BirthDay_TarafHesab = TBirthDay_TarafHesab.Text.Trim();
                    Tarafhesab_class._Marrid_Date_TarafHesab = TMarrid_Date_TarafHesab.Text.Trim();

                    // For the supplier balance, the checkbox value is stored first. The amount and
                    // type are worked out from the controls only when the box is checked. When it
                    // is unchecked, the fixed values in the else branch apply whatever the hidden
                    // boxes contain.
                    Tarafhesab_class._Tamin_Konande_TarafHesab = chkTamin_Konande_TarafHesab.Checked;
                    if (chkTamin_Konande_TarafHesab.Checked == true)
                    {
                        //اگر بی حساب استخاب شود
                        if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 2)
                            TMande_AvalDore_TaminKonande.Text = "0";
                        // By this point, index 2 has reset the visible box to "0", so the amount
                        // becomes 0. Commas are removed before conversion, so "1,250,000" becomes
                        // 1250000. A non-positive amount then overrides the combo: the first combo
                        // item with amount "0" still stores type 'بی حساب'.
                        Tarafhesab_class._Aval_Mnd_TaminKonande = Convert.ToDouble(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                        //اگر مقدار نوع مانده و مانده اول دوره صفر شود
                        if (Convert.ToDouble(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")) <= 0)
                            Tarafhesab_class._Aval_Type_TaminKonande = "بی حساب";
                        else Tarafhesab_class._Aval_Type_TaminKonande = cmbType_Mande_AvalDore_TaminKonande.Text.Trim();
                    }
                    else
                    {
                        // An unchecked supplier always gets amount 0 and type 'بی حساب', so a
                        // stale value in the hidden amount box is never saved.
                        Tarafhesab_class._Aval_Mnd_TaminKonande = 0;
                        Tarafhesab_class._Aval_Type_TaminKonande = "بی حساب";
                    }

                    Tarafhesab_class._Darayi_TaminKonande = 1;

                    // The buyer balance follows the supplier rules: index 2 zeroes the visible
                    // box, commas are stripped, and a non-positive amount stores 'بی حساب'. The
                    // opening-document posting later in the insert path reads these same controls
                    // again.
                    Tarafhesab_class._Kharidar_TarafHesab = chkKharidar_TarafHesab.Checked;
                    if (chkKharidar_TarafHesab.Checked == true)
                    {
                        //اگر بی حساب استخاب شود
                        if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 2)
                            TMande_AvalDore_Kharidar.Text = "0";
                        Tarafhesab_class._Aval_Mnd_Kharidar = Convert.ToDouble(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                        //اگر مقدار نوع مانده و مانده اول دوره صفر شود
                        if (Convert.ToDouble(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")) <= 0)
                            Tarafhesab_class._Aval_Type_Kharidar = "بی حساب";
                        else
                            Tarafhesab_class._Aval_Type_Kharidar = cmbType_Mande_AvalDore_Kharidar.Text.Trim();
                    }
                    else
                    {
                        Tarafhesab_class._Aval_Mnd_Kharidar = 0;
                        Tarafhesab_class._Aval_Type_Kharidar = "بی حساب";
                    }
                    Tarafhesab_class._Darayi_Kharidar = 1;
                    // The final Darayi values depend only on cmbType_TarafHesab. Index 1 sets both
                    // flags to 1, and any other index, including -1 for no selection, sets both to
                    // 0.
                    if (cmbType_TarafHesab.SelectedIndex == 1)
                    {
                        Tarafhesab_class._Darayi_TaminKonande = 1;
                        Tarafhesab_class._Darayi_Kharidar = 1;
                    }
                    else
                    {
                        Tarafhesab_class._Darayi_TaminKonande = 0;
                        Tarafhesab_class._Darayi_Kharidar = 0;
                    }
                    Tarafhesab_class._Jelogiri_Had_Etebar_TarafHesab = chkJelogiri_Had_Etebar_TarafHesab.Checked;
                    // Contact fields are copied as trimmed text with no format checks. Three
                    // address groups follow: Home, MahaleKar and Asli. Each takes a pair of combo
                    // IDs plus postal code, phone and address text.
                    Tarafhesab_class._ChelPhone_TarafHesab = TChelPhone_TarafHesab.Text.Trim();
                    Tarafhesab_class._Fax_TarafHesab = TFax_TarafHesab.Text.Trim();
                    Tarafhesab_class._Email_TarafHesab = TEmail_TarafHesab.Text.Trim();
                    Tarafhesab_class._Website_TarafHesab = TWebsite_TarafHesab.Text.Trim();
                    Tarafhesab_class._Location_TarafHesab = txtLocation_TarafHesab.Text.Trim();
                    // Each Ostan and SharOstan pair is parsed from its own combo. A county combo
                    // left without a selection throws and aborts the save.
                    Tarafhesab_class._ID_tbl_Ostan = int.Parse(cmbOstan.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan = int.Parse(cmbShahrostan.SelectedValue.ToString());
                    Tarafhesab_class._CodePosti_Home_TarafHesab = TCodePosti_Home_TarafHesab.Text.Trim();
                    Tarafhesab_class._Tell_Home_TarafHesab = TTell_Home_TarafHesab.Text.Trim();
                    Tarafhesab_class._Address_Home_TarafHesab = TAddress_Home_TarafHesab.Text.Trim();
                    Tarafhesab_class._ID_tbl_Ostan1 = int.Parse(cmbOstan1.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan1 = int.Parse(cmbShahrostan1.SelectedValue.ToString());
                    Tarafhesab_class._CodePosti_MahaleKar_TarafHesab = TCodePosti_MahaleKar_TarafHesab.Text.Trim();
                    Tarafhesab_class._Tell_MahaleKar_TarafHesab = TTell_MahaleKar_TarafHesab.Text.Trim();
                    Tarafhesab_class._Address_MahaleKar_TarafHesab = TAddress_MahaleKar_TarafHesab.Text.Trim();
                    Tarafhesab_class._ID_tbl_Ostan_Asli = int.Parse(cmbOstan_Asli.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan_Asli = int.Parse(cmbShahrostan_Asli.SelectedValue.ToString());
                    Tarafhesab_class._CodePosti_Asli = TCodePosti_Asli.Text.Trim();
                    Tarafhesab_class._Tell_Asli = TTell_Asli.Text.Trim();
                    Tarafhesab_class._Address_Asli = TAddress_Asli.Text.Trim();
                    // Bank, branch and account type are stored as combo IDs, while the account
                    // number stays as text.
                    Tarafhesab_class._ID_tbl_Bank = int.Parse(cmbBank_TarafHesab.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_BanchBank = int.Parse(cmbBanch_Bank_TarafHesab.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_TypeHesab = int.Parse(cmbType_Hesab_Bank_TarafHesab.SelectedValue.ToString());
                    Tarafhesab_class._HesabNumber_TarafHesab = THesabNumber_TarafHesab.Text.Trim();
                    Tarafhesab_class._Sagf_Eteb_Snd_TarafHesab = Convert.ToDouble(TSagf_Eteb_Snd_TarafHesab.Text.Trim().Replace(",", ""));
                    Tarafhesab_class._Sagf_Eteb_Ngd_TarafHesab = Convert.ToDouble(TSagf_Eteb_Ngd_TarafHesab.Text.Trim().Replace(",", ""));
                    Tarafhesab_class._Bzy_TarafHesab = chkBzy_TarafHesab.Checked;
                    Tarafhesab_class._Karmand_TarafHesab = chk_Karmand_TarafHesab.Checked;
                    // The employee balance is worked out the same way as the buyer and supplier
                    // balances. Index 2 zeroes the box, and a non-positive amount stores 'بی
                    // حساب'.
                    if (chk_Karmand_TarafHesab.Checked == true)
                    {
                        //اگر بی حساب استخاب شود
                        if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 2)
                            TMande_AvalDore_Karmand.Text = "0";
                        Tarafhesab_class._Aval_Mnd_Karmand = Convert.ToDouble(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                        //اگر مقدار نوع مانده و مانده اول دوره صفر شود
                        if (Convert.ToDouble(TMande_AvalDore_Karmand.Text.Trim().Replace(",", "")) <= 0)
                            Tarafhesab_class._Aval_Type_Karmand = "بی حساب";
                        else
                            Tarafhesab_class._Aval_Type_Karmand = cmbType_Mande_AvalDore_Karmand.Text.Trim();
                    }
                    else
                    {
                        Tarafhesab_class._Aval_Mnd_Karmand = 0;
                        Tarafhesab_class._Aval_Type_Karmand = "بی حساب";
                    }
                    // Jensyat, MadrakTahsily, Sarbazy and Marrid are stored as raw SelectedIndex
                    // values. Reordering the items of those combos therefore changes what
                    // already-stored numbers mean.
                    Tarafhesab_class._Jensyat_Karmand_TarafHesab = cmbJensyat_Karmand_TarafHesab.SelectedIndex;
                    // The Tv and Sd location pairs are parsed from combos like the address groups,
                    // and an empty selection aborts the save in the same way.
                    Tarafhesab_class._ID_tbl_Ostan_Tv = int.Parse(cmbOstan_Tv.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan_Tv = int.Parse(cmbShahrostan_Tv.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_Ostan_Sd = int.Parse(cmbOstan_Sd.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan_Sd = int.Parse(cmbShahrostan_Sd.SelectedValue.ToString());
                    Tarafhesab_class._Shomare_Shenasname_Karmand_TarafHesab = TShomare_Shenasname_Karmand_TarafHesab.Text.Trim();
                    Tarafhesab_class._Serial_Shenasname_Karmand_TarafHesab = TSerial_Shenasname_Karmand_TarafHesab.Text.Trim();
                    Tarafhesab_class._Fathername_Karmand_TarafHesab = TFathername_Karmand_TarafHesab.Text.Trim();
                    Tarafhesab_class._MadrakTahsily_Karmand_TarafHesab = cmbMadrakTahsily_Karmand_TarafHesab.SelectedIndex;
                    Tarafhesab_class._Sarbazy_Karmand_TarafHesab = cmbSarbazy_Karmand_TarafHesab.SelectedIndex;
                    Tarafhesab_class._Marrid_Karmand_TarafHesab = cmbMarrid_Karmand_TarafHesab.SelectedIndex;
                    // Both Tedad counts must parse as int, so an empty box throws. For example,
                    // "2" parses, while "" or "2.5" ends in the catch.
                    Tarafhesab_class._Tedad_Farzand_Karmand_TarafHesab = int.Parse(TTedad_Farzand_Karmand_TarafHesab.Text.Trim().ToString());
                    Tarafhesab_class._Tedad_Takafol_Karmand_TarafHesab = int.Parse(TTedad_Takafol_Karmand_TarafHesab.Text.Trim().ToString());

                    Tarafhesab_class._Dt_Es = txtDt_Es.Text.Trim();
                    Tarafhesab_class._Dt_Pay = txtDt_Pay.Text.Trim();
                    Tarafhesab_class._Number_Bime_Karmand_TarafHesab = TNumber_Bime_Karmand_TarafHesab.Text.Trim();
                    Tarafhesab_class._Number_BimeTakmily_Karmand_TarafHesab = TNumber_BimeTakmily_Karmand_TarafHesab.Text.Trim().Trim();
                    // SabegeBime must also parse as int, so this box cannot be left empty either.
                    Tarafhesab_class._SabegeBime_Karmand_TarafHesab = int.Parse(TSabegeBime_Karmand_TarafHesab.Text.Trim().ToString());
                    Tarafhesab_class._Typ_Mal = cmbTyp_Mal.SelectedIndex;

                    // The counterparty row is written inside the shared transaction. A false
                    // result is turned into an exception, so the catch rolls back everything this
                    // click has written.
                    if (Tarafhesab_class.Insert_Taransaction() == false) throw new System.Exception();
                    //گرفتن آی دی طرف حساب
                    dtSearch = Tarafhesab_class.select_Taransaction("select ID_tbl_TarafHesab from tbl_TarafHesab where \r\n" +
                                                                    "                                                      Name_TarafHesab=N'" + TName_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                    // The new ID is read back by name inside the same transaction. Rows[0] is the
                    // new row only because name uniqueness was checked before the insert. Storing
                    // the ID in ID_tbl_TarafHesab1 links the child rows below and switches the
                    // form to edit mode for later clicks.
                    ID_tbl_TarafHesab1 = long.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString());
                    //ذخیره مدارک طرف حساب
                    Byte[] MyData = null;
                    // Every attachment row whose path still exists on disk is stored. Rows whose
                    // file has disappeared are skipped without a message and keep their ID cell
                    // unchanged in the grid.
                    for (int i = 0; i < DG_TarafHesab_Files.Rows.Count; i++)
                    {
                        if (File.Exists(DG_TarafHesab_Files["Path_Files_TarafHesab", i].Value.ToString().Trim()) == true)
                        {
                            Files_TarafHesab_class._Desc_Files_TarafHesab = DG_TarafHesab_Files["Desc_Files_TarafHesab", i].Value.ToString().Trim();
                            Files_TarafHesab_class._Extention_Files_TarafHesab = DG_TarafHesab_Files["Extention_Files_TarafHesab", i].Value.ToString();
                            // File.ReadAllBytes loads the whole file into memory. A locked or
                            // unreadable file throws and rolls back the entire save, including the
                            // counterparty row.
                            MyData = File.ReadAllBytes(DG_TarafHesab_Files["Path_Files_TarafHesab", i].Value.ToString().Trim());
                            Files_TarafHesab_class._Byte_Files_TarafHesab = MyData;

                            Files_TarafHesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                            if (Files_TarafHesab_class.insert_Taransaction() == false)
                                throw new System.Exception();
                            // After each insert, the highest ID_tbl_Files_TarafHesab for this
                            // counterparty is read back in the same transaction. That ID is
                            // treated as the row just inserted and written into the grid, so later
                            // saves of this form see a non-zero ID and update instead of
                            // inserting.
                            dtSearch = Files_TarafHesab_class.select_Taransaction("select ID_tbl_Files_TarafHesab from tbl_Files_TarafHesab \r\n" +
                                                                                  "                                                                    where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString() + " order by ID_tbl_Files_TarafHesab desc");
                            DG_TarafHesab_Files["ID_tbl_Files_TarafHesab", i].Value = dtSearch.Rows[0]["ID_tbl_Files_TarafHesab"].ToString();
                        }


                    }
                    //ذخیره سوابق کاری طرف حساب
                    for (int i = 0; i < DG_SavabegKary_TarafHesab.Rows.Count; i++)
                    {

                        // Every work-history row is inserted without the ID test used on the edit
                        // path, because a new counterparty has no stored history. A null cell
                        // makes ToString throw and aborts the save.
                        Savabeg_TarafHesb_class._SavabegKary_Begin_Date_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_Begin_Date_TarafHesab", i].Value.ToString().Trim();
                        Savabeg_TarafHesb_class._SavabegKary_End_Date_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_End_Date_TarafHesab", i].Value.ToString().Trim();
                        // The total-days cell must hold an integer string: "365" parses, while
                        // "365.5" throws.
                        Savabeg_TarafHesb_class._SavabegKary_Totall_Days_TarafHesab = int.Parse(DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value.ToString().Trim());
                        Savabeg_TarafHesb_class._SavabegKaryk_Makan_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKaryk_Makan_TarafHesab", i].Value.ToString().Trim();
                        Savabeg_TarafHesb_class._SavabegKary_Semat_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_Semat_TarafHesab", i].Value.ToString().Trim();
                        Savabeg_TarafHesb_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                        if (Savabeg_TarafHesb_class.Insert_Taransaction() == false) throw new System.Exception();

                        // Rows are inserted the same way as the attachments. The highest
                        // Id_Tbl_SavabegKary_TarafHesab for this counterparty is read back and
                        // stored in the grid row, so the edit path later updates that row instead
                        // of inserting it again.
                        dtSearch = Savabeg_TarafHesb_class.select_Taransaction("select Id_Tbl_SavabegKary_TarafHesab from Tbl_SavabegKary_TarafHesab \r\n" +
                                                                               "                                                                    where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString() + " order by Id_Tbl_SavabegKary_TarafHesab desc");
                        DG_SavabegKary_TarafHesab["Id_Tbl_SavabegKary_TarafHesab", i].Value = dtSearch.Rows[0]["Id_Tbl_SavabegKary_TarafHesab"].ToString();
                    }
                    //درج و حذف شعبه های همکار بازاریاب
                    //ابتدا موارد حذف شده را چک می کنیم
                    // سپس موارد اضافه شده را درج می کنیم
                    //حذف
                    for (int i = 0; i < dgBranch.Rows.Count; i++)
                    {
                        // Rows hidden in the grid mark branches the user removed. The deletion
                        // pass runs before the insert pass, so the second loop sees only the rows
                        // that remain.
                        if (dgBranch.Rows[i].Visible == false)
                        {
                            // An ID of 0 means the branch was never saved, so the row is only
                            // dropped from the grid. A non-zero ID is deleted in the transaction
                            // first.
                            if (long.Parse(dgBranch["ID_tbl_Partner_Branch", i].Value.ToString()) != 0)
                            {
                                Partner_Branch_Class._ID_tbl_Partner_Branch = long.Parse(dgBranch["ID_tbl_Partner_Branch", i].Value.ToString());
                                Partner_Branch_Class.Delete_Taransaction();
                            }
                            // Removing a row shifts the next one into index i, so i is decremented
                            // to look at that index again. Example: with rows [hidden A, hidden
                            // B], i=0 removes A and B moves to 0. i becomes -1, the loop's i++
                            // brings it back to 0, and B is removed as well.
                            DataGridViewRow myRow = dgBranch.Rows[i];
                            dgBranch.Rows.Remove(myRow);
                            i--;
                        }
                    }
                    //درج
                    for (int i = 0; i < dgBranch.Rows.Count; i++)
                    {
                        // Only visible rows are inserted, and every one of them is new here
                        // because the counterparty did not exist before this click.
                        if (dgBranch.Rows[i].Visible == true)
                        {

                            Partner_Branch_Class._Name_Branch = dgBranch["Name_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Name_responsible = dgBranch["Name_responsible", i].Value.ToString().Trim();
                            Partner_Branch_Class._State_Branch = true;
                            // The DeActive cell is parsed with Convert.ToBoolean on its string
                            // form, so it must read "True" or "False" in any letter case. Any
                            // other text throws. A true value gives _State_Branch false.
                            if (Convert.ToBoolean(dgBranch["State_Branch_DeActive", i].Value.ToString().Trim()) == true) Partner_Branch_Class._State_Branch = false;
                            Partner_Branch_Class._Fax = dgBranch["Fax_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Email = dgBranch["Email_Branch", i].Value.ToString().Trim();
                            // Branch province and county IDs come from grid cells as text and must
                            // parse as int.
                            Partner_Branch_Class._ID_tbl_Ostan = int.Parse(dgBranch["Ostan_Branch", i].Value.ToString().Trim());
                            Partner_Branch_Class._ID_tbl_SharOstan = int.Parse(dgBranch["Shahr_Ostan_Branch", i].Value.ToString().Trim());
                            Partner_Branch_Class._CodePosti = dgBranch["CodePosti_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Tell = dgBranch["Tell_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Address = dgBranch["Address_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Location_Branch = dgBranch["Location_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                            // Each branch is linked to the new counterparty ID before it is
                            // inserted. The highest ID_tbl_Partner_Branch for that counterparty is
                            // then read back into the grid.
                            if (Partner_Branch_Class.Insert_Taransaction() == false) throw new System.Exception();
                            dtSearch = Partner_Branch_Class.select_Taransaction("select ID_tbl_Partner_Branch from tbl_Partner_Branch \r\n" +
                                                                                "                                                                    where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString() + " order by ID_tbl_Partner_Branch desc");
                            dgBranch["ID_tbl_Partner_Branch", i].Value = dtSearch.Rows[0]["ID_tbl_Partner_Branch"].ToString();
                        }
                    }

                    //ثبت مانده حسابداری برای مشتری در ابتدای دوره
                    if (chkKharidar_TarafHesab.Checked == true && (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 0 || cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 1))
                    {
                        // A buyer balance is posted to the opening document only when all of these
                        // hold: the box is checked, the type index is 0 or 1, the amount is
                        // positive, and GlobalVars.Global_ID_tbl_SalMaly equals 1. In any other
                        // case the balance is kept only on the counterparty row.
                        if (double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")) > 0 && GlobalVars.Global_ID_tbl_SalMaly == 1)
                        {
                            // The opening document is the tbl_S1 row of type 'Eftetahye' in fiscal
                            // year 1. If none exists yet, no question is asked and no tbl_S2 row
                            // is added.
                            dtSearch = Tarafhesab_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The prompt is built line by line and includes the counterparty
                                // name. It warns that adding this balance unbalances the already
                                // issued opening document, which must then be balanced by hand,
                                // and asks whether to continue.
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + " ،و با اضافه کردن مانده اول دوره برای مشتری " + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                // Button2 is the default. Only a DialogResult.No result posts the
                                // balance into the opening document. Every other result takes the
                                // else branch and zeroes the stored buyer balance instead.
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    // A new tbl_S2 row is built on the shared s2_class object. The
                                    // counterparty name and code fill the Hst fields, and the
                                    // fixed codes 110301, 1103 and 11 fill HsMt, HsKt and HsGt.
                                    // Each shorter code is the leading digits of the longer one.
                                    s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                    s2_class._Code_HsMt_S2 = "110301";
                                    s2_class._Code_HsKt_S2 = "1103";
                                    s2_class._Code_HsGt_S2 = "11";
                                    // The HsMt name is read from tbl_Sarfasl using the same code.
                                    // If that code is missing, Rows[0] throws and the whole save
                                    // rolls back.
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    // Name_tbl_Self_Hesab_S2 and ID_tbl_Self_Hesab_S2 tie the row
                                    // back to this counterparty. The edit path finds, adjusts or
                                    // deletes the row by these values plus the HsMt code and the
                                    // document ID.
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Desc_S2 = "موجودی اول دوره مشتری";
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = 0;

                                    // Both sides start at 0, and only one is filled. Index 0 puts
                                    // the amount in Bedehkar_S2 and index 1 in Bestankar_S2.
                                    // Example: index 1 with "2,000" gives Bedehkar 0 and Bestankar
                                    // 2000.
                                    if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 0) s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                                    if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 1) s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));

                                    // The document ID is stored twice, as ID_tbl_S1 and as
                                    // Created_By_Tb_I_S2, next to Created_By_Tb_N_S2 'Eftetahye'.
                                    // The edit path filters on these same values.
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Declining keeps the inserted counterparty but rewrites its
                                    // buyer balance to 0 and 'بی حساب' through a separate update
                                    // in the same transaction. The stored record then matches the
                                    // opening document, which got no row.
                                    Tarafhesab_class._Aval_Mnd_Kharidar = 0;
                                    Tarafhesab_class._Aval_Type_Kharidar = "بی حساب";
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_Kharidar_Taransaction() == false) throw new System.Exception();
                                }
                            }
                        }

                    }
                    // The supplier balance uses the same test and prompt as the buyer balance, but
                    // posts against its own codes and description.
                    if (chkTamin_Konande_TarafHesab.Checked == true && (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 0 || cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 1))
                    {
                        // Each role asks its own question, so a counterparty marked as buyer,
                        // supplier and employee can see up to three prompts in one save.
                        if (double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")) > 0 && GlobalVars.Global_ID_tbl_SalMaly == 1)
                        {
                            dtSearch = Tarafhesab_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                            if (dtSearch.Rows.Count > 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + " ،و با اضافه کردن مانده اول دوره برای تامین کننده " + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                    // Supplier rows use 210101, 2101 and 21. The edit path
                                    // searches and deletes supplier rows by Code_HsMt_S2 210101,
                                    // so both paths depend on this same code.
                                    s2_class._Code_HsMt_S2 = "210101";
                                    s2_class._Code_HsKt_S2 = "2101";
                                    s2_class._Code_HsGt_S2 = "21";
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Desc_S2 = "موجودی اول دوره تامین کننده";
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = 0;

                                    if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 0) s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                                    if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 1) s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));

                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Declining resets only the supplier balance, through
                                    // Update_Aval_Mnd_TaminKonande_Taransaction. Any buyer posting
                                    // already made in this click stays in place.
                                    Tarafhesab_class._Aval_Mnd_TaminKonande = 0;
                                    Tarafhesab_class._Aval_Type_TaminKonande = "بی حساب";
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_TaminKonande_Taransaction() == false) throw new System.Exception();
                                }
                            }
                        }

                    }
                    // The employee balance follows the same flow and is posted against 210209,
                    // 2102 and 21.
                    if (chk_Karmand_TarafHesab.Checked == true && (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 0 || cmbType_Mande_AvalDore_Karmand.SelectedIndex == 1))
                    {
                        if (double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", "")) > 0 && GlobalVars.Global_ID_tbl_SalMaly == 1)
                        {
                            dtSearch = Tarafhesab_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                            if (dtSearch.Rows.Count > 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + " ،و با اضافه کردن مانده اول دوره برای کارمند " + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                    // The edit path looks up and deletes employee rows by this
                                    // same HsMt code, 210209.
                                    s2_class._Code_HsMt_S2 = "210209";
                                    s2_class._Code_HsKt_S2 = "2102";
                                    s2_class._Code_HsGt_S2 = "21";
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Desc_S2 = "موجودی اول دوره کارمند";
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = 0;

                                    if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 0) s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                                    if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 1) s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));

                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Declining resets only the employee balance to 0 and 'بی
                                    // حساب'.
                                    Tarafhesab_class._Aval_Mnd_Karmand = 0;
                                    Tarafhesab_class._Aval_Type_Karmand = "بی حساب";
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_Karmand_Taransaction() == false) throw new System.Exception();
                                }
                            }
                        }

                    }

                    //درج در سند حسابداری زیر گروه و گروه
                    dtSearch = s2_class.select_Taransaction("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                    // These three lookups fetch the ID_tbl_Sarfasl values for the buyer, supplier
                    // and employee heading codes. Each uses Rows[0], so if any code is missing
                    // from tbl_Sarfasl the save throws and rolls back, even for a counterparty
                    // that has none of those roles.
                    string strCodeBdk = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                    dtSearch = s2_class.select_Taransaction("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    string strCodeBsk = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                    dtSearch = s2_class.select_Taransaction("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    string strCodeKar = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();

                    // This query looks for any tbl_Lnk_Tbg_Sarfasl link of Type_tbl 'tbl_Sarfasl'
                    // that points at one of the three heading IDs. When several exist, only the
                    // first row's ID_tbl_Tbg_Sarfasl is used. When none exist, the new
                    // counterparty gets no link row.
                    dtSearch = s2_class.select_Taransaction("select * from tbl_Lnk_Tbg_Sarfasl where Type_tbl=N'tbl_Sarfasl' AND (ID_tbl=" + strCodeBdk + " OR ID_tbl=" + strCodeBsk + " OR ID_tbl=" + strCodeKar + ")");
                    if (dtSearch.Rows.Count > 0)
                    {

                        link_tabage_class._ID_tbl_Tbg_Sarfasl = long.Parse(dtSearch.Rows[0]["ID_tbl_Tbg_Sarfasl"].ToString());
                        // The new link row ties that ID_tbl_Tbg_Sarfasl to this counterparty, with
                        // Type_tbl 'tbl_TarafHesab'.
                        link_tabage_class._ID_tbl = ID_tbl_TarafHesab1;
                        link_tabage_class._Type_tbl = "tbl_TarafHesab";
                        // The acting user is always row 0 of GlobalVars.dtPermissionUser, used as
                        // both creator and updater. The date comes from
                        // Tarikh_Shamsi.miladi_to_shamsi. The time uses the 24-hour HH:mm:ss
                        // format, for example 14:05:09.
                        link_tabage_class._ID_tbl_Users= int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        link_tabage_class._Dt_Up= Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                        link_tabage_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                        link_tabage_class._ID_tbl_Users_Up= int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        if (link_tabage_class.Insert_Taransaction() == false) throw new System.Exception();


                    }
                    //قسمت ثبت لاگ
                    string vsb = "";
                    // The role summary for the log joins the checked roles. Buyer and supplier
                    // give 'خریدار - تامین کننده', and all three give 'خریدار - تامین کننده -
                    // کارمند'.
                    if (chkKharidar_TarafHesab.Checked) vsb = "خریدار";
                    if (chkTamin_Konande_TarafHesab.Checked) vsb += " - تامین کننده";
                    if (chk_Karmand_TarafHesab.Checked) vsb += " - کارمند";
                    // The description is reset first because the following lines append with +=.
                    // Without the reset, the text of an earlier save on the same log_class object
                    // would be carried into this entry.
                    log_class._Log_Description = ""; 
                    log_class._Log_Description += "*تعریف طرف حساب*" + Environment.NewLine;
                    log_class._Log_Description += "نام : " + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد طرف حساب : " + TCode_TarafHesab.Text + Environment.NewLine;
                    log_class._Log_Description += "کداقتصادی : " + TCodeEgtesad_TarafHesab.Text.Trim() + Environment.NewLine;                    
                    log_class._Log_Description += "کد ملی : " + TCodeMelli_TarafHesab.Text.Trim() + Environment.NewLine;                    
                    log_class._Log_Description += "تلفن همراه : " + TChelPhone_TarafHesab.Text.Trim() + Environment.NewLine;                   
                    log_class._Log_Description += "نوع : " + vsb + Environment.NewLine;                    
                    // The bank line joins bank, branch, account type and account number with '-'.
                    // It uses the combos' display text, not their IDs, so the log stays readable
                    // after lookup IDs change.
                    log_class._Log_Description += "حساب بانکی : " + cmbBank_TarafHesab.Text.Trim() + "-" + cmbBanch_Bank_TarafHesab.Text.Trim() + "-" + cmbType_Hesab_Bank_TarafHesab.Text.Trim() + "-" + THesabNumber_TarafHesab.Text.Trim();
                    log_class._Form_Name = "فرم تعریف طرفحساب";
                    // If insert1 returns false, an exception is thrown before the commit, so the
                    // catch rolls back objTrans and the counterparty is not kept without its log
                    // entry.
                    if (log_class.insert1() == false) throw new System.Exception();

                    //پایان
                    DataAccessLayer.objTrans.Commit();
                    // After the commit, objTrans is disposed and set to null. The catch and the
                    // branch-delete check both test it for null, and the null keeps them from
                    // rolling back a transaction that is already committed.
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // Load_Dt_TarafHesab runs only after the commit, so it reads saved data. If it
                    // throws, the catch still shows the message, but objTrans is already null and
                    // nothing is rolled back.
                    Load_Dt_TarafHesab();

                    // GlobalVars.Update_Action is set to "ok" only on this success path, after the
                    // commit.
                    GlobalVars.Update_Action = "ok";
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات طرف حساب با موفقیت ثبت گردید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else if (ID_tbl_TarafHesab1 != 0)//ویرایش
                {
                    //بررسی وضعیت وجود رکورد قبل از ادیت
                    //اگر رکوردی حذف شده باشد بایستی ادیت صورت نپذیرد
                    dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                    // The edit path first confirms that the row still exists, reading outside the
                    // transaction. If another form deleted it, the edit stops with a warning
                    // before anything is written.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //بررسی امکان تغییر نوع طرف حساب در صورت ثبت نام آنها در یک سال مالی دیگر
                    if (Check_Change_Type_TarafHesab_Others_Sal_Maly() == false) return;

                    //بررسی تکراری نبودن نام طرف حسابداری
                    if (dtOld_TarafHesab.Rows[0]["Name_TarafHesab"].ToString() != TName_TarafHesab.Text.Trim())
                    {
                        // The name search runs only when the name differs from the snapshot in
                        // dtOld_TarafHesab, so saving with the same name skips it. More than one
                        // match is always a duplicate. Exactly one match is allowed only when it
                        // is this record's own ID.
                        dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where Name_TarafHesab=N'" + TName_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else
                            {
                                // A single match whose ID differs from ID_tbl_TarafHesab1 belongs
                                // to another counterparty and blocks the save.
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()) != ID_tbl_TarafHesab1)
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                        }
                    }
                    //بررسی تکراری نبودن کد بدهکار
                    if (dtOld_TarafHesab.Rows[0]["Code_TarafHesab"].ToString() != TCode_TarafHesab.Text.Trim())
                    {
                        // Codes use the same rule. The search is skipped when the code is
                        // unchanged from dtOld_TarafHesab, and the code is concatenated as a bare
                        // number because it already passed the positive-long test.
                        dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where Code_TarafHesab="+TCode_TarafHesab.Text.Trim()+"");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else
                            {

                                // A single code match on another ID blocks the save, just as for
                                // the name. The early return leaves objTrans untouched.
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()) != ID_tbl_TarafHesab1)
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                        }
                    }
                    //بررسی تکراری نبودن کد ملی بدهکار
                    if (dtOld_TarafHesab.Rows[0]["CodeMelli_TarafHesab"].ToString() != TCodeMelli_TarafHesab.Text.Trim() && TCodeMelli_TarafHesab.Text.Trim() != "")
                    {
                        // The national-code search runs only when the value changed and is
                        // non-empty, so clearing a national code never starts a search.
                        dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where CodeMelli_TarafHesab=N'" + TCodeMelli_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کد ملی طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else
                            {
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()) != ID_tbl_TarafHesab1)
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد ملی طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                        }
                    }
                    //بررسی تکراری نبودن کد اقتصادی طرف حساب
                    if (dtOld_TarafHesab.Rows[0]["CodeEgtesad_TarafHesab"].ToString() != TCodeEgtesad_TarafHesab.Text.Trim() && TCodeEgtesad_TarafHesab.Text.Trim() != "")
                    {
                        // The economic code uses the same changed-and-non-empty rule. A single
                        // match is allowed only when it is this record's own ID.
                        dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where CodeEgtesad_TarafHesab=N'" + TCodeEgtesad_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کد اقتصادی طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else
                            {
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()) != ID_tbl_TarafHesab1)
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد اقتصادی طرف حساب قبلا به ثبت رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                        }
                    }

                    // The edit path copies the same controls into Tarafhesab_class as the insert
                    // path. It differs in how the opening balances are worked out.
                    Tarafhesab_class._Code_TarafHesab = long.Parse(TCode_TarafHesab.Text.Trim());
                    Tarafhesab_class._Type_TarafHesab = cmbType_TarafHesab.Text.Trim();
                    Tarafhesab_class._ID_tbl_Group_TF = int.Parse(cmbGroup.SelectedValue.ToString());
                    Tarafhesab_class._National_TarafHesab = cmbNational_TarafHesab.SelectedIndex;
                    Tarafhesab_class._Name_TarafHesab = TName_TarafHesab.Text.Trim();
                    Tarafhesab_class._CodeMelli_TarafHesab = TCodeMelli_TarafHesab.Text.Trim();
                    Tarafhesab_class._CodeEgtesad_TarafHesab = TCodeEgtesad_TarafHesab.Text.Trim();
                    if (rdo_Active_TarafHesab.Checked == true)
                    {
                        Tarafhesab_class._State = true;
                        Tarafhesab_class._State_TarafHesab = "فعال";
                    }
                    else
                    {
                        Tarafhesab_class._State = false;
                        Tarafhesab_class._State_TarafHesab = "لیست سیاه";
                    }
                    Tarafhesab_class._ID_tbl_Job = int.Parse(cmbJob_TarafHesab.SelectedValue.ToString());
                    Tarafhesab_class._BirthDay_TarafHesab = TBirthDay_TarafHesab.Text.Trim();
                    Tarafhesab_class._Marrid_Date_TarafHesab = TMarrid_Date_TarafHesab.Text.Trim();

                    Tarafhesab_class._Tamin_Konande_TarafHesab = chkTamin_Konande_TarafHesab.Checked;
                    // Unlike the insert path, the amount and type are first taken straight from
                    // the controls. They are worked out again only when the supplier box is both
                    // checked and Enabled. Otherwise the raw combo text is stored, so the first
                    // combo item with "0" stays as that text instead of 'بی حساب'.
                    Tarafhesab_class._Aval_Mnd_TaminKonande = Convert.ToDouble(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                    Tarafhesab_class._Aval_Type_TaminKonande = cmbType_Mande_AvalDore_TaminKonande.Text.Trim();
                    if (chkTamin_Konande_TarafHesab.Checked == true && chkTamin_Konande_TarafHesab.Enabled == true)
                    {
                        //اگر بی حساب استخاب شود
                        if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 2)
                            TMande_AvalDore_TaminKonande.Text = "0";
                        // When the box is checked and Enabled, index 2 zeroes the visible box, and
                        // a non-positive amount stores 'بی حساب', as on insert.
                        Tarafhesab_class._Aval_Mnd_TaminKonande = Convert.ToDouble(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                        //اگر مقدار نوع مانده و مانده اول دوره صفر شود
                        if (Convert.ToDouble(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")) <= 0)
                            Tarafhesab_class._Aval_Type_TaminKonande = "بی حساب";
                        else Tarafhesab_class._Aval_Type_TaminKonande = cmbType_Mande_AvalDore_TaminKonande.Text.Trim();
                    }

                    Tarafhesab_class._Kharidar_TarafHesab = chkKharidar_TarafHesab.Checked;
                    // For the buyer, the raw values are taken first and worked out again only when
                    // the box is checked and Enabled, as for the supplier. An empty amount box
                    // throws here even for an unchecked buyer.
                    Tarafhesab_class._Aval_Mnd_Kharidar = Convert.ToDouble(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                    Tarafhesab_class._Aval_Type_Kharidar = cmbType_Mande_AvalDore_Kharidar.Text.Trim();
                    if (chkKharidar_TarafHesab.Checked == true && chkKharidar_TarafHesab.Enabled == true)
                    {
                        //اگر بی حساب استخاب شود
                        if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 2)
                            TMande_AvalDore_Kharidar.Text = "0";
                        Tarafhesab_class._Aval_Mnd_Kharidar = Convert.ToDouble(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                        //اگر مقدار نوع مانده و مانده اول دوره صفر شود
                        if (Convert.ToDouble(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")) <= 0)
                            Tarafhesab_class._Aval_Type_Kharidar = "بی حساب";
                        else
                            Tarafhesab_class._Aval_Type_Kharidar = cmbType_Mande_AvalDore_Kharidar.Text.Trim();
                    }

                    Tarafhesab_class._Jelogiri_Had_Etebar_TarafHesab = chkJelogiri_Had_Etebar_TarafHesab.Checked;
                    Tarafhesab_class._ChelPhone_TarafHesab = TChelPhone_TarafHesab.Text.Trim();
                    Tarafhesab_class._Fax_TarafHesab = TFax_TarafHesab.Text.Trim();
                    Tarafhesab_class._Email_TarafHesab = TEmail_TarafHesab.Text.Trim();
                    Tarafhesab_class._Website_TarafHesab = TWebsite_TarafHesab.Text.Trim();
                    Tarafhesab_class._Location_TarafHesab = txtLocation_TarafHesab.Text.Trim();
                    Tarafhesab_class._ID_tbl_Ostan = int.Parse(cmbOstan.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan = int.Parse(cmbShahrostan.SelectedValue.ToString());
                    Tarafhesab_class._CodePosti_Home_TarafHesab = TCodePosti_Home_TarafHesab.Text.Trim();
                    Tarafhesab_class._Tell_Home_TarafHesab = TTell_Home_TarafHesab.Text.Trim();
                    Tarafhesab_class._Address_Home_TarafHesab = TAddress_Home_TarafHesab.Text.Trim();
                    Tarafhesab_class._ID_tbl_Ostan1 = int.Parse(cmbOstan1.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan1 = int.Parse(cmbShahrostan1.SelectedValue.ToString());
                    Tarafhesab_class._CodePosti_MahaleKar_TarafHesab = TCodePosti_MahaleKar_TarafHesab.Text.Trim();
                    Tarafhesab_class._Tell_MahaleKar_TarafHesab = TTell_MahaleKar_TarafHesab.Text.Trim();
                    Tarafhesab_class._Address_MahaleKar_TarafHesab = TAddress_MahaleKar_TarafHesab.Text.Trim();
                    Tarafhesab_class._ID_tbl_Ostan_Asli = int.Parse(cmbOstan_Asli.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan_Asli = int.Parse(cmbShahrostan_Asli.SelectedValue.ToString());
                    Tarafhesab_class._CodePosti_Asli = TCodePosti_Asli.Text.Trim();
                    Tarafhesab_class._Tell_Asli = TTell_Asli.Text.Trim();
                    Tarafhesab_class._Address_Asli = TAddress_Asli.Text.Trim();
                    Tarafhesab_class._ID_tbl_Bank = int.Parse(cmbBank_TarafHesab.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_BanchBank = int.Parse(cmbBanch_Bank_TarafHesab.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_TypeHesab = int.Parse(cmbType_Hesab_Bank_TarafHesab.SelectedValue.ToString());
                    Tarafhesab_class._HesabNumber_TarafHesab = THesabNumber_TarafHesab.Text.Trim();
                    Tarafhesab_class._Sagf_Eteb_Snd_TarafHesab = Convert.ToDouble(TSagf_Eteb_Snd_TarafHesab.Text.Trim().Replace(",", ""));
                    Tarafhesab_class._Sagf_Eteb_Ngd_TarafHesab = Convert.ToDouble(TSagf_Eteb_Ngd_TarafHesab.Text.Trim().Replace(",", ""));
                    Tarafhesab_class._Bzy_TarafHesab = chkBzy_TarafHesab.Checked;
                    Tarafhesab_class._Karmand_TarafHesab = chk_Karmand_TarafHesab.Checked;
                    // The employee balance follows the same raw-then-derived pattern. A blank
                    // amount box aborts the edit whatever the checkbox state.
                    Tarafhesab_class._Aval_Mnd_Karmand = Convert.ToDouble(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                    Tarafhesab_class._Aval_Type_Karmand = cmbType_Mande_AvalDore_Karmand.Text.Trim();
                    if (chk_Karmand_TarafHesab.Checked == true && chk_Karmand_TarafHesab.Enabled == true)
                    {
                        //اگر بی حساب استخاب شود
                        if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 2)
                            TMande_AvalDore_Karmand.Text = "0";
                        Tarafhesab_class._Aval_Mnd_Karmand = Convert.ToDouble(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                        //اگر مقدار نوع مانده و مانده اول دوره صفر شود
                        if (Convert.ToDouble(TMande_AvalDore_Karmand.Text.Trim().Replace(",", "")) <= 0)
                            Tarafhesab_class._Aval_Type_Karmand = "بی حساب";
                        else
                            Tarafhesab_class._Aval_Type_Karmand = cmbType_Mande_AvalDore_Karmand.Text.Trim();
                    }
                    
                    Tarafhesab_class._Jensyat_Karmand_TarafHesab = cmbJensyat_Karmand_TarafHesab.SelectedIndex;
                    Tarafhesab_class._ID_tbl_Ostan_Tv = int.Parse(cmbOstan_Tv.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan_Tv = int.Parse(cmbShahrostan_Tv.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_Ostan_Sd = int.Parse(cmbOstan_Sd.SelectedValue.ToString());
                    Tarafhesab_class._ID_tbl_SharOstan_Sd = int.Parse(cmbShahrostan_Sd.SelectedValue.ToString());
                    Tarafhesab_class._Shomare_Shenasname_Karmand_TarafHesab = TShomare_Shenasname_Karmand_TarafHesab.Text.Trim();
                    Tarafhesab_class._Serial_Shenasname_Karmand_TarafHesab = TSerial_Shenasname_Karmand_TarafHesab.Text.Trim();
                    Tarafhesab_class._Fathername_Karmand_TarafHesab = TFathername_Karmand_TarafHesab.Text.Trim();
                    Tarafhesab_class._MadrakTahsily_Karmand_TarafHesab = cmbMadrakTahsily_Karmand_TarafHesab.SelectedIndex;
                    Tarafhesab_class._Sarbazy_Karmand_TarafHesab = cmbSarbazy_Karmand_TarafHesab.SelectedIndex;
                    Tarafhesab_class._Marrid_Karmand_TarafHesab = cmbMarrid_Karmand_TarafHesab.SelectedIndex;
                    Tarafhesab_class._Tedad_Farzand_Karmand_TarafHesab = int.Parse(TTedad_Farzand_Karmand_TarafHesab.Text.Trim().ToString());
                    Tarafhesab_class._Tedad_Takafol_Karmand_TarafHesab = int.Parse(TTedad_Takafol_Karmand_TarafHesab.Text.Trim().ToString());

                    Tarafhesab_class._Dt_Es = txtDt_Es.Text.Trim();
                    Tarafhesab_class._Dt_Pay = txtDt_Pay.Text.Trim();
                    Tarafhesab_class._Number_Bime_Karmand_TarafHesab = TNumber_Bime_Karmand_TarafHesab.Text.Trim();
                    Tarafhesab_class._Number_BimeTakmily_Karmand_TarafHesab = TNumber_BimeTakmily_Karmand_TarafHesab.Text.Trim().Trim();
                    Tarafhesab_class._SabegeBime_Karmand_TarafHesab = int.Parse(TSabegeBime_Karmand_TarafHesab.Text.Trim().ToString());
                    Tarafhesab_class._Typ_Mal = cmbTyp_Mal.SelectedIndex;

                    // The ID is assigned right before Update_Taransaction, so the update targets
                    // the loaded record. This is the first write the handler makes on the edit
                    // path.
                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                    if (Tarafhesab_class.Update_Taransaction() == false) throw new System.Exception();
                    //اگر نام طرف حساب تغییر کند اطلاعاتی در جداول دیگر تغییر خواهد نمود
                    if (dtOld_TarafHesab.Rows[0]["Name_TarafHesab"].ToString() != TName_TarafHesab.Text.Trim())
                    {
                        //بایستی نام حسابهای شناوری در حسابداری به روز گردد
                        //نام طرف حساب در سرفصل های شناوری حسابداری یعنی جدول tbl_S2به روز شوند

                        //tbl_SA برای به روز رسانی نام جدول حساب تفصیلی 
                        dtSearch = sa_class.select_Taransaction("select Code_Hesab_Sarfasl_Tafsil_SA from tbl_SA where ID_tbl_TarafHesab="+ID_tbl_TarafHesab1.ToString());
                        // A changed name is copied into the records that hold it. tbl_SA is
                        // searched by counterparty; when rows exist, their name is updated, and
                        // then tbl_S2 rows carrying the first row's Code_Hesab_Sarfasl_Tafsil_SA
                        // get the new Name_Hst_S2. Only that first row's code is used.
                        if (dtSearch.Rows.Count > 0)
                        {
                            sa_class._N_Taraf_SA = TName_TarafHesab.Text.Trim();
                            sa_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                            if (sa_class.Update_Name_TarafHesab_Taransaction() == false) throw new System.Exception();
                            s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString();
                            if (s2_class.Update_Name_Hst_S21_Taransaction() == false) throw new System.Exception();
                        }
                        //tbl_Tankhah برای به روز رسانی نام جدول حساب تفصیلی 
                        dtSearch = sa_class.select_Taransaction("select Code_Hesab_Sarfasl_Tafsil_Tankhah,Code_Hesab_Sarfasl_Moein_Tankhah from tbl_Tankhah where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                        // tbl_Tankhah is handled the same way, but the tbl_S2 rename matches both
                        // the tafsil code and the moein code of the first matching row.
                        if (dtSearch.Rows.Count > 0)
                        {
                            s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString();
                            s2_class._Code_HsMt_S2=dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Tankhah"].ToString();
                            if (s2_class.Update_Name_Hst_S2_Taransaction() == false) throw new System.Exception();
                        }
                        // tbl_S2 برای به روز رسانی نام جدول 
                        s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                        // Every tbl_S2 row whose self-reference points at this counterparty gets
                        // the new name. It uses the same table-name and ID pair that the
                        // opening-balance rows carry.
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                        if (s2_class.Update_Name_Hst_S2222_Taransaction() == false) throw new System.Exception();
                        //به روز رسانی چک های در جلسه
                        v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek= TName_TarafHesab.Text.Trim();
                        // v_ch_class rows are matched by the code currently in TCode_TarafHesab
                        // and given the new name.
                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek= TCode_TarafHesab.Text.Trim();
                        if (v_ch_class.Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction() == false) throw new System.Exception();
                        //tbl_TBG_Sarfasl و برای به روز رسانی نام جدول 
                        s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                        // The last rename goes through Update_Name_Hst_S22_Taransaction by code.
                        // Each step sets the s2_class fields it uses just before its call, because
                        // one s2_class object is shared by all these updates.
                        s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                        if (s2_class.Update_Name_Hst_S22_Taransaction() == false) throw new System.Exception();

                    }

                    //ذخیره مدارک طرف حساب
                    int i = 0;
                    Byte[] MyData = null;
                    for (i = 0; i < DG_TarafHesab_Files.Rows.Count; i++)
                    {
                        // On edit, a grid row with ID 0 is a new attachment. It is inserted if its
                        // file exists, and its ID is read back into the grid.
                        if (long.Parse(DG_TarafHesab_Files["ID_tbl_Files_TarafHesab", i].Value.ToString()) == 0)
                        {
                            if (File.Exists(DG_TarafHesab_Files["Path_Files_TarafHesab", i].Value.ToString().Trim()) == true)
                            {
                                Files_TarafHesab_class._Desc_Files_TarafHesab = DG_TarafHesab_Files["Desc_Files_TarafHesab", i].Value.ToString().Trim();
                                Files_TarafHesab_class._Extention_Files_TarafHesab = DG_TarafHesab_Files["Extention_Files_TarafHesab", i].Value.ToString();
                                MyData = File.ReadAllBytes(DG_TarafHesab_Files["Path_Files_TarafHesab", i].Value.ToString().Trim());
                                Files_TarafHesab_class._Byte_Files_TarafHesab = MyData;

                                Files_TarafHesab_class._ID_tbl_TarafHesab=ID_tbl_TarafHesab1;
                                if (Files_TarafHesab_class.insert_Taransaction() == false) throw new System.Exception();
                                dtSearch = Files_TarafHesab_class.select_Taransaction("select ID_tbl_Files_TarafHesab from tbl_Files_TarafHesab \r\n" +
                                                                                      "                                                                    where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString() + " order by ID_tbl_Files_TarafHesab desc");
                                DG_TarafHesab_Files["ID_tbl_Files_TarafHesab", i].Value = dtSearch.Rows[0]["ID_tbl_Files_TarafHesab"].ToString();
                            }
                        }
                        else
                        {
                            // A non-zero ID updates only the description. The stored bytes are not
                            // re-read from disk here, so replacing the file on disk does not
                            // change the saved attachment.
                            Files_TarafHesab_class._Desc_Files_TarafHesab = DG_TarafHesab_Files["Desc_Files_TarafHesab", i].Value.ToString().Trim();
                            Files_TarafHesab_class._ID_tbl_Files_TarafHesab=long.Parse(DG_TarafHesab_Files["ID_tbl_Files_TarafHesab", i].Value.ToString());
                            if (Files_TarafHesab_class.update_Taransaction() == false) throw new System.Exception();
                        }


                    }
                    //ذخیره سوابق کاری طرف حساب
                    for (i = 0; i < DG_SavabegKary_TarafHesab.Rows.Count; i++)
                    {
                        // For work history, ID 0 inserts the row and writes its new ID back into
                        // the grid. Any other ID updates all five fields of that row by
                        // Id_Tbl_SavabegKary_TarafHesab.
                        if (long.Parse(DG_SavabegKary_TarafHesab["Id_Tbl_SavabegKary_TarafHesab", i].Value.ToString().Trim()) == 0)
                        {

                            Savabeg_TarafHesb_class._SavabegKary_Begin_Date_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_Begin_Date_TarafHesab", i].Value.ToString().Trim();
                            Savabeg_TarafHesb_class._SavabegKary_End_Date_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_End_Date_TarafHesab", i].Value.ToString().Trim();
                            Savabeg_TarafHesb_class._SavabegKary_Totall_Days_TarafHesab = int.Parse(DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value.ToString().Trim());
                            Savabeg_TarafHesb_class._SavabegKaryk_Makan_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKaryk_Makan_TarafHesab", i].Value.ToString().Trim();
                            Savabeg_TarafHesb_class._SavabegKary_Semat_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_Semat_TarafHesab", i].Value.ToString().Trim();
                            Savabeg_TarafHesb_class._ID_tbl_TarafHesab =ID_tbl_TarafHesab1;
                            if (Savabeg_TarafHesb_class.Insert_Taransaction() == false) throw new System.Exception();

                            dtSearch = Savabeg_TarafHesb_class.select_Taransaction("select Id_Tbl_SavabegKary_TarafHesab from Tbl_SavabegKary_TarafHesab \r\n" +
                                                                                   "                                                                    where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString() + " order by Id_Tbl_SavabegKary_TarafHesab desc");
                            DG_SavabegKary_TarafHesab["Id_Tbl_SavabegKary_TarafHesab", i].Value = dtSearch.Rows[0]["Id_Tbl_SavabegKary_TarafHesab"].ToString();
                        }
                        else
                        {
                            Savabeg_TarafHesb_class._SavabegKary_Begin_Date_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_Begin_Date_TarafHesab", i].Value.ToString().Trim();
                            Savabeg_TarafHesb_class._SavabegKary_End_Date_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_End_Date_TarafHesab", i].Value.ToString().Trim();
                            Savabeg_TarafHesb_class._SavabegKary_Totall_Days_TarafHesab = int.Parse(DG_SavabegKary_TarafHesab["SavabegKary_Totall_Days_TarafHesab", i].Value.ToString().Trim());
                            Savabeg_TarafHesb_class._SavabegKaryk_Makan_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKaryk_Makan_TarafHesab", i].Value.ToString().Trim();
                            Savabeg_TarafHesb_class._SavabegKary_Semat_TarafHesab = DG_SavabegKary_TarafHesab["SavabegKary_Semat_TarafHesab", i].Value.ToString().Trim();
                            Savabeg_TarafHesb_class._Id_Tbl_SavabegKary_TarafHesab= long.Parse(DG_SavabegKary_TarafHesab["Id_Tbl_SavabegKary_TarafHesab", i].Value.ToString().Trim());
                            if (Savabeg_TarafHesb_class.Update_Taransaction() == false) throw new System.Exception();
                        }
                    }
                    //درج و حذف شعبه های همکار بازاریاب
                    //ابتدا موارد حذف شده را چک می کنیم
                    // سپس موارد اضافه شده را درج می کنیم
                    //حذف
                    for (i = 0; i < dgBranch.Rows.Count; i++)
                    {
                        // Hidden branch rows are deleted first, as on insert. A saved branch that
                        // appears in any visit route is refused.
                        if (dgBranch.Rows[i].Visible == false)
                        {
                            if (long.Parse(dgBranch["ID_tbl_Partner_Branch", i].Value.ToString()) != 0)
                            {
                                // The visit query joins tbl_ToVisit_Branch_Per_Partner_Daily to
                                // tbl_Bzy and tbl_TarafHesab. This lets the message quote the
                                // first route's Date_Defenition and the counterparty name from
                                // that row.
                                dtSearch = Tarafhesab_class.select("select Date_Defenition,Name_TarafHesab from tbl_ToVisit_Branch_Per_Partner_Daily\r\n" +
                                                                    "                            inner join tbl_Bzy on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy\r\n" +
                                                                    "                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                    "                            where ID_tbl_Partner_Branch=" + dgBranch["ID_tbl_Partner_Branch", i].Value.ToString());
                                if (dtSearch.Rows.Count > 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به حذف شعبه  " + dgBranch["Name_Branch", i].Value.ToString() + "  نمی باشید در مسیرهای ویزیت به تاریخ " + dtSearch.Rows[0]["Date_Defenition"].ToString() + " برای بازاریاب "+ dtSearch.Rows[0]["Name_TarafHesab"].ToString()+" استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // Refusing here rolls back objTrans and returns. At this point
                                    // objTrans already holds this click's counterparty update,
                                    // name changes, attachments and work-history rows. The finally
                                    // block still closes the connection.
                                    if (DataAccessLayer.objTrans != null)
                                    {
                                        DataAccessLayer.objTrans.Rollback();
                                        DataAccessLayer.objTrans.Dispose();
                                        DataAccessLayer.objTrans = null;
                                    }
                                    return;

                                }


                                // Branches that pass the check are deleted by ID. The row is then
                                // removed from the grid, and i is decremented so the row shifted
                                // into index i is checked next.
                                Partner_Branch_Class._ID_tbl_Partner_Branch= long.Parse(dgBranch["ID_tbl_Partner_Branch", i].Value.ToString());
                                Partner_Branch_Class.Delete_Taransaction();
                            }

                            DataGridViewRow myRow = dgBranch.Rows[i];
                            dgBranch.Rows.Remove(myRow);
                            i--;
                        }
                    }
                    //ویرایش
                    for (i = 0; i < dgBranch.Rows.Count; i++)
                    {
                        // Every remaining visible row is sent again. Rows with a stored ID are
                        // updated, and rows with ID 0 are inserted and get their new ID written
                        // back.
                        if (dgBranch.Rows[i].Visible == true)
                        {

                            Partner_Branch_Class._Name_Branch= dgBranch["Name_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Name_responsible= dgBranch["Name_responsible", i].Value.ToString().Trim();
                            Partner_Branch_Class._State_Branch = true;
                            if (Convert.ToBoolean(dgBranch["State_Branch_DeActive", i].Value.ToString().Trim()) == true) 
                                Partner_Branch_Class._State_Branch = false;
                            Partner_Branch_Class._Fax= dgBranch["Fax_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Email= dgBranch["Email_Branch", i].Value.ToString().Trim();
                            // Province and county cells must parse as int. A bad cell throws and
                            // rolls back the whole edit.
                            Partner_Branch_Class._ID_tbl_Ostan= int.Parse(dgBranch["Ostan_Branch", i].Value.ToString().Trim());
                            Partner_Branch_Class._ID_tbl_SharOstan= int.Parse(dgBranch["Shahr_Ostan_Branch", i].Value.ToString().Trim());
                            Partner_Branch_Class._CodePosti= dgBranch["CodePosti_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Tell= dgBranch["Tell_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Address= dgBranch["Address_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._Location_Branch= dgBranch["Location_Branch", i].Value.ToString().Trim();
                            Partner_Branch_Class._ID_tbl_TarafHesab= ID_tbl_TarafHesab1;
                            if (long.Parse(dgBranch["ID_tbl_Partner_Branch", i].Value.ToString()) != 0)
                            {
                                Partner_Branch_Class._ID_tbl_Partner_Branch= long.Parse(dgBranch["ID_tbl_Partner_Branch", i].Value.ToString());
                                if (Partner_Branch_Class.Update_Taransaction() == false) throw new System.Exception();
                            }
                            else if (long.Parse(dgBranch["ID_tbl_Partner_Branch", i].Value.ToString()) == 0)
                            {
                                if (Partner_Branch_Class.Insert_Taransaction() == false) throw new System.Exception();
                                dtSearch = Partner_Branch_Class.select_Taransaction("select ID_tbl_Partner_Branch from tbl_Partner_Branch \r\n" +
                                                                                    "                                                                    where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString() + " order by ID_tbl_Partner_Branch desc");
                                // The highest ID_tbl_Partner_Branch for this counterparty is taken
                                // as the branch just inserted.
                                dgBranch["ID_tbl_Partner_Branch", i].Value = dtSearch.Rows[0]["ID_tbl_Partner_Branch"].ToString();
                            }
                        }

                    }

                //ثبت مانده حسابداری برای مشتری در ابتدای دوره
                if (chkKharidar_TarafHesab.Checked == true)
                {
                    // On edit, the buyer balance is matched to the opening document only in fiscal
                    // year 1, and only when the amount or the combo text differs from
                    // dtOld_TarafHesab. For example, old 500000 debit and new 500000 credit passes
                    // on the text difference alone.
                    if (GlobalVars.Global_ID_tbl_SalMaly == 1 && (double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")) !=
                                          double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Kharidar"].ToString()) || cmbType_Mande_AvalDore_Kharidar.Text !=
                                          dtOld_TarafHesab.Rows[0]["Aval_Type_Kharidar"].ToString()))
                    {
                        // Nothing happens when there is no opening document. Three cases follow,
                        // chosen by old and new amount. Positive to non-positive removes the
                        // tbl_S2 row, non-positive to positive adds one, and positive to positive
                        // adjusts it. Non-positive to non-positive does nothing.
                        dtSearch = Tarafhesab_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {

                            //اگر مانده اول دوره از صفر شود
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Kharidar"].ToString()) > 0
                                && double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")) <= 0)
                            {
                                // Removal case, for example old 500000 and new 0. The prompt warns
                                // that removing the balance unbalances the opening document.
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با حذف کردن مانده اول دوره برای مشتری" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    // On DialogResult.No, Delete3_Taransaction removes the rows
                                    // identified by this counterparty, code 110301 and the
                                    // document ID.
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Code_HsMt_S2 = "110301";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (s2_class.Delete3_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Any other result writes the snapshot amount and type back,
                                    // undoing what Update_Taransaction stored for these two
                                    // fields.
                                    Tarafhesab_class._Aval_Mnd_Kharidar = double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Kharidar"].ToString());
                                    Tarafhesab_class._Aval_Type_Kharidar = dtOld_TarafHesab.Rows[0]["Aval_Type_Kharidar"].ToString();
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_Kharidar_Taransaction() == false) throw new System.Exception();
                                }
                            }
                            //اگر مانده اول دوره از صفر به عدد بزرگتر اضافه شود
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Kharidar"].ToString()) <= 0
                                            && double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")) > 0)
                            {
                                // Addition case, for example old 0 and new 300000. The inserted
                                // row matches the one built on the insert path.
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با اضافه کردن مانده اول دوره برای مشتری" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                    s2_class._Code_HsMt_S2 = "110301";
                                    s2_class._Code_HsKt_S2 = "1103";
                                    s2_class._Code_HsGt_S2 = "11";
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Desc_S2 = "موجودی اول دوره مشتری";
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = 0;

                                    if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 0) s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                                    if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 1) s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));

                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Declining the addition writes 0 and 'بی حساب', so the record
                                    // does not show a balance that the opening document lacks.
                                    Tarafhesab_class._Aval_Mnd_Kharidar = 0;
                                    Tarafhesab_class._Aval_Type_Kharidar = "بی حساب";
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_Kharidar_Taransaction() == false) throw new System.Exception();
                                }
                            }
                            //اگر مانده اول دوره به عدد بزرگتر دیگری تغییر کند
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Kharidar"].ToString()) > 0
                                        && double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", "")) > 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با تغییر دادن مانده اول دوره برای مشتری" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    // Adjustment case: the existing tbl_S2 row is found by fiscal
                                    // year 1, 'Eftetahye', code 110301, this counterparty and the
                                    // document ID. If no row matches, Rows[0] throws and the whole
                                    // edit rolls back.
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("SELECT ID_tbl_S2,Bedehkar_S2,Bestankar_S2 FROM tbl_S2\r\n" +
                                                                                     "        WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye' AND Code_HsMt_S2=N'110301'\r\n" +
                                                                                     "        AND Name_tbl_Self_Hesab_S2=N'tbl_TarafHesab' AND ID_tbl_Self_Hesab_S2=" + ID_tbl_TarafHesab1.ToString() + " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    // The side the row currently uses decides the update. Example:
                                    // stored Bedehkar 500000 and new 800000 on index 0 sets
                                    // Bedehkar to 800000. On index 1, Bedehkar becomes 0 and
                                    // Bestankar becomes 800000, moving the balance to the other
                                    // side.
                                    if (double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) > 0)
                                    {
                                        if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 0)
                                        {
                                            s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                                        }
                                        if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 1)
                                        {
                                            // Zeroing the debit side before writing the credit
                                            // side leaves only one side non-zero once both updates
                                            // finish.
                                            s2_class._Bedehkar_S2 = 0;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                                            s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }

                                    }
                                    // This test reads the snapshot in dtSearch1, not the row just
                                    // updated. A row that started on the debit side skips this
                                    // block even after being moved to credit above.
                                    if (double.Parse(dtSearch1.Rows[0]["Bestankar_S2"].ToString()) > 0)
                                    {
                                        if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 1)
                                        {
                                            s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }
                                        if (cmbType_Mande_AvalDore_Kharidar.SelectedIndex == 0)
                                        {
                                            // Here a credit balance moves to the debit side: the
                                            // debit is written first, then the credit is cleared
                                            // to 0.
                                            s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_Kharidar.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                                            s2_class._Bestankar_S2 = 0;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }

                                    }
                                }
                                else
                                {
                                    // Declining the adjustment restores the snapshot amount and
                                    // type.
                                    Tarafhesab_class._Aval_Mnd_Kharidar = double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Kharidar"].ToString());
                                    Tarafhesab_class._Aval_Type_Kharidar = dtOld_TarafHesab.Rows[0]["Aval_Type_Kharidar"].ToString();
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_Kharidar_Taransaction() == false) throw new System.Exception();
                                }
                            }

                        }
                    }

                }
                // The supplier balance on edit goes through the same three cases as the buyer,
                // using code 210101.
                if (chkTamin_Konande_TarafHesab.Checked == true)
                {
                    if (GlobalVars.Global_ID_tbl_SalMaly == 1 && (double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")) !=
                                          double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_TaminKonande"].ToString()) || cmbType_Mande_AvalDore_TaminKonande.Text !=
                                          dtOld_TarafHesab.Rows[0]["Aval_Type_TaminKonande"].ToString()))
                    {
                        // The supplier path also needs the fiscal-year-1 opening document. Without
                        // it, the changed supplier balance stays only on the counterparty row.
                        dtSearch = Tarafhesab_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {

                            //اگر مانده اول دوره از صفر شود
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_TaminKonande"].ToString()) > 0
                                && double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")) <= 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با حذف کردن مانده اول دوره برای تامین کننده" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Code_HsMt_S2 = "210101";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    // The supplier row is deleted by counterparty, code 210101 and
                                    // the document ID. Buyer rows under 110301 are unaffected.
                                    if (s2_class.Delete3_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Declining restores the supplier snapshot amount and type
                                    // from dtOld_TarafHesab.
                                    Tarafhesab_class._Aval_Mnd_TaminKonande = double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_TaminKonande"].ToString());
                                    Tarafhesab_class._Aval_Type_TaminKonande = dtOld_TarafHesab.Rows[0]["Aval_Type_TaminKonande"].ToString();
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_TaminKonande_Taransaction() == false) throw new System.Exception();
                                }
                            }
                            //اگر مانده اول دوره از صفر به عدد بزرگتر اضافه شود
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_TaminKonande"].ToString()) <= 0
                                            && double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")) > 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با اضافه کردن مانده اول دوره برای تامین کننده" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    // The added supplier row uses 210101, 2101 and 21, matching
                                    // the insert path.
                                    s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                    s2_class._Code_HsMt_S2 = "210101";
                                    s2_class._Code_HsKt_S2 = "2101";
                                    s2_class._Code_HsGt_S2 = "21";
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Desc_S2 = "موجودی اول دوره تامین کننده";
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = 0;

                                    if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 0) s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                                    if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 1) s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));

                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    Tarafhesab_class._Aval_Mnd_TaminKonande = 0;
                                    Tarafhesab_class._Aval_Type_TaminKonande = "بی حساب";
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_TaminKonande_Taransaction() == false) throw new System.Exception();
                                }
                            }
                            //اگر مانده اول دوره به عدد بزرگتر دیگری تغییر کند
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_TaminKonande"].ToString()) > 0
                                        && double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", "")) > 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با تغییر دادن مانده اول دوره برای تامین کننده" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    // The supplier adjustment finds its row by code 210101. A
                                    // missing row throws and rolls back the edit.
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("SELECT ID_tbl_S2,Bedehkar_S2,Bestankar_S2 FROM tbl_S2\r\n" +
                                                                                      "        WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye' AND Code_HsMt_S2=N'210101'\r\n" +
                                                                                      "        AND Name_tbl_Self_Hesab_S2=N'tbl_TarafHesab' AND ID_tbl_Self_Hesab_S2=" + ID_tbl_TarafHesab1.ToString() + " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) > 0)
                                    {
                                        if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 0)
                                        {
                                            s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                                        }
                                        if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 1)
                                        {
                                            // The debit side is zeroed before the credit side is
                                            // written, so only one side holds the amount.
                                            s2_class._Bedehkar_S2 = 0;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();

                                            s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }
                                    }
                                    // As for the buyer, this test reads the snapshot taken before
                                    // the updates above.
                                    if (double.Parse(dtSearch1.Rows[0]["Bestankar_S2"].ToString()) > 0)
                                    {
                                        if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 1)
                                        {
                                            s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }
                                        if (cmbType_Mande_AvalDore_TaminKonande.SelectedIndex == 0)
                                        {
                                            s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_TaminKonande.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();

                                            s2_class._Bestankar_S2 = 0;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }
                                    }

                                }
                                else
                                {
                                    // Declining the supplier adjustment restores the snapshot
                                    // values.
                                    Tarafhesab_class._Aval_Mnd_TaminKonande = double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_TaminKonande"].ToString());
                                    Tarafhesab_class._Aval_Type_TaminKonande = dtOld_TarafHesab.Rows[0]["Aval_Type_TaminKonande"].ToString();
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_TaminKonande_Taransaction() == false) throw new System.Exception();
                                }
                            }

                        }
                    }

                }
                // The employee balance on edit uses the same three cases with code 210209.
                if (chk_Karmand_TarafHesab.Checked == true)
                {
                    if (GlobalVars.Global_ID_tbl_SalMaly == 1 && (double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", "")) !=
                                          double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Karmand"].ToString()) || cmbType_Mande_AvalDore_Karmand.Text !=
                                          dtOld_TarafHesab.Rows[0]["Aval_Type_Karmand"].ToString()))
                    {
                        // Without a fiscal-year-1 opening document, a changed employee balance is
                        // kept only on the counterparty.
                        dtSearch = Tarafhesab_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {

                            //اگر مانده اول دوره از صفر شود
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Karmand"].ToString()) > 0
                                && double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", "")) <= 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با حذف کردن مانده اول دوره برای کارمند" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Code_HsMt_S2 = "210209";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    // The employee row is deleted by counterparty, code 210209 and
                                    // the document ID.
                                    if (s2_class.Delete3_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Declining restores the employee snapshot amount and type.
                                    Tarafhesab_class._Aval_Mnd_Karmand = double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Karmand"].ToString());
                                    Tarafhesab_class._Aval_Type_Karmand = dtOld_TarafHesab.Rows[0]["Aval_Type_Karmand"].ToString();
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_Karmand_Taransaction() == false) throw new System.Exception();
                                }
                            }
                            //اگر مانده اول دوره از صفر به عدد بزرگتر اضافه شود
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Karmand"].ToString()) <= 0
                                            && double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", "")) > 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با اضافه کردن مانده اول دوره برای کارمند" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    // The added employee row uses 210209, 2102 and 21 and the
                                    // description for an employee balance.
                                    s2_class._Name_Hst_S2 = TName_TarafHesab.Text.Trim();
                                    s2_class._Code_Hst_S2 = TCode_TarafHesab.Text.Trim();
                                    s2_class._Code_HsMt_S2 = "210209";
                                    s2_class._Code_HsKt_S2 = "2102";
                                    s2_class._Code_HsGt_S2 = "21";
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                                    s2_class._Desc_S2 = "موجودی اول دوره کارمند";
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = 0;

                                    if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 0) s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                                    if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 1) s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));

                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Declining the addition writes 0 and 'بی حساب' for the
                                    // employee balance.
                                    Tarafhesab_class._Aval_Mnd_Karmand = 0;
                                    Tarafhesab_class._Aval_Type_Karmand = "بی حساب";
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_Karmand_Taransaction() == false) throw new System.Exception();
                                }
                            }
                            //اگر مانده اول دوره به عدد بزرگتر دیگری تغییر کند
                            if (double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Karmand"].ToString()) > 0
                                        && double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", "")) > 0)
                            {
                                string txtmes = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                txtmes = txtmes + "،و با تغییر دادن مانده اول دوره برای کارمند" + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                                txtmes = txtmes + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                txtmes = txtmes + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                txtmes = txtmes + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dlgmes = FarsiMessageBox.MsgBox.ShowMessage(0, txtmes, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dlgmes == DialogResult.No)
                                {
                                    // The employee adjustment finds its row by code 210209. A
                                    // missing row throws and rolls back the edit.
                                    dtSearch1 = Tarafhesab_class.select_Taransaction("SELECT ID_tbl_S2,Bedehkar_S2,Bestankar_S2 FROM tbl_S2\r\n" +
                                                                                      "        WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye' AND Code_HsMt_S2=N'210209'\r\n" +
                                                                                      "        AND Name_tbl_Self_Hesab_S2=N'tbl_TarafHesab' AND ID_tbl_Self_Hesab_S2=" + ID_tbl_TarafHesab1.ToString() + " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) > 0)
                                    {
                                        if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 0)
                                        {
                                            s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                                        }
                                        if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 1)
                                        {
                                            // The debit side is zeroed before the credit is
                                            // written, so only one side ends non-zero.
                                            s2_class._Bedehkar_S2 = 0;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                                            s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }

                                    }
                                    // This test also reads the snapshot, not the row just updated.
                                    if (double.Parse(dtSearch1.Rows[0]["Bestankar_S2"].ToString()) > 0)
                                    {
                                        if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 1)
                                        {
                                            s2_class._Bestankar_S2 = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }
                                        if (cmbType_Mande_AvalDore_Karmand.SelectedIndex == 0)
                                        {
                                            s2_class._Bedehkar_S2 = double.Parse(TMande_AvalDore_Karmand.Text.Trim().Replace(",", ""));
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new System.Exception();
                                            s2_class._Bestankar_S2 = 0;
                                            s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (s2_class.Update_Bestankar_S2_Taransaction() == false) throw new System.Exception();
                                        }

                                    }
                                }
                                else
                                {
                                    // Declining the employee adjustment restores the snapshot
                                    // values.
                                    Tarafhesab_class._Aval_Mnd_Karmand = double.Parse(dtOld_TarafHesab.Rows[0]["Aval_Mnd_Karmand"].ToString());
                                    Tarafhesab_class._Aval_Type_Karmand = dtOld_TarafHesab.Rows[0]["Aval_Type_Karmand"].ToString();
                                    Tarafhesab_class._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                                    if (Tarafhesab_class.Update_Aval_Mnd_Karmand_Taransaction() == false) throw new System.Exception();
                                }
                            }

                        }
                    }

                }
                //قسمت ثبت لاگ
                string vsb1 = "";
                // The edit log is built after all writes succeed, using the same role summary as
                // on insert.
                if (chkKharidar_TarafHesab.Checked) vsb1 = "خریدار";
                if (chkTamin_Konande_TarafHesab.Checked) vsb1 += " - تامین کننده";
                if (chk_Karmand_TarafHesab.Checked) vsb1 += " - کارمند";
                // The description is reset before appending, for the same reason as on insert.
                log_class._Log_Description = ""; 
                log_class._Log_Description += "*ویرایش طرف حساب*" + Environment.NewLine;
                // The log records both the old name from dtOld_TarafHesab and the new name, so a
                // rename can be traced from the log alone.
                log_class._Log_Description += "نام قبلی : " + dtOld_TarafHesab.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                log_class._Log_Description += "نام جدید : " + TName_TarafHesab.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "کد طرف حساب : " + TCode_TarafHesab.Text + Environment.NewLine;
                log_class._Log_Description += "کداقتصادی : " + TCodeEgtesad_TarafHesab.Text.Trim() + Environment.NewLine;                
                log_class._Log_Description += "کد ملی : " + TCodeMelli_TarafHesab.Text.Trim() + Environment.NewLine;                
                log_class._Log_Description += "تلفن همراه : " + TChelPhone_TarafHesab.Text.Trim() + Environment.NewLine;                
                log_class._Log_Description += "نوع : " + vsb1 + Environment.NewLine;                
                log_class._Log_Description += "حساب بانکی : " + cmbBank_TarafHesab.Text.Trim() + "-" + cmbBanch_Bank_TarafHesab.Text.Trim() + "-" + cmbType_Hesab_Bank_TarafHesab.Text.Trim() + "-" + THesabNumber_TarafHesab.Text.Trim();
                log_class._Form_Name = "فرم تعریف طرفحساب";
                // A failed log insert throws before the commit and rolls back the edit.
                if (log_class.insert1() == false) throw new System.Exception();

                //پایان
                DataAccessLayer.objTrans.Commit();
                // As on insert, objTrans is disposed and set to null after the commit, so the
                // catch cannot roll back an edit that is already committed.
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                // The reload and the "ok" flag happen only after a successful commit.
                Load_Dt_TarafHesab();

                GlobalVars.Update_Action = "ok";
                FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات طرف حساب با موفقیت ویرایش گردید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                }
            }
            catch (Exception Exp)
            {
                // Any exception shows its Message, including the bare ones thrown on false
                // results, which carry only the framework's default text. Parse failures show the
                // parser's own text.
                FarsiMessageBox.MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    // objTrans is rolled back only while it is still set, which leaves alone any
                    // save whose commit already cleared it.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            { DataAccessLayer.con1.Close(); }

        }

    }
}
