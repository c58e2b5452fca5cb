/*
 * Saves an item record from the fmKala form. Action_Kala decides whether a new tbl_Kala row is
 * inserted or the row held in dtOld_Kala is updated. Both paths first check barcodes, name within
 * group and code against existing rows with plain select queries, returning early on any conflict.
 * They then write the item, its unit rows (Zarayeb_class), and optionally its opening stock
 * through *_Taransaction calls. When opening stock is entered in financial year 1 and an opening
 * document exists, the warehouse's debit line in tbl_S2 and the Tedad_Fi_Kala_class row are
 * adjusted after asking the user. A log entry is written last, DataAccessLayer.objTrans is
 * committed, the catch rolls back on failure and the finally always closes DataAccessLayer.con1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Properties;
using FarsiMessageBox;
using System.IO;
using System.Threading;
using Application = System.Windows.Forms.Application;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using Control = System.Windows.Forms.Control;
using Convert = System.Convert;
using CheckBox = System.Windows.Forms.CheckBox;
using Color = System.Drawing.Color;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using FontStyle = System.Drawing.FontStyle;
using Keys = System.Windows.Forms.Keys;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Windows.Forms.Timer;
using Point = System.Drawing.Point;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using ToolTip = System.Windows.Forms.ToolTip;
using ClassLayer.Amaliyat_Maly_Class;
namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {        
        //-------------------------------------------------------رويداد دکمه ثبت-----------------------------------------------
        private void btnSave_Kala_Click(object sender, EventArgs e)
        {
            // Everything below runs inside one try. Validation failures return early, while any
            // failed write throws so the catch can roll back DataAccessLayer.objTrans. The finally
            // closes DataAccessLayer.con1 on every exit, including those early returns.
            try
            {
                //-----------------------------Insert---ثبت---------------
                if (Check_Valid_Value_TextBoxs() == false) { return; }
                // cls is shared by every journal-line step in both branches. Fields set in one
                // step stay set for the next call in the same click, so each step assigns the
                // fields it needs right before its Insert, Update or Delete2 call.
                tbl_S2_Class cls = new tbl_S2_Class();

                // New path: four barcode-column scans, a name-in-group check, code validation or
                // auto-numbering, then inserts of the tbl_Kala row, the unit rows, the optional
                // opening-balance posting and a log entry, followed by the commit.
                if (Action_Kala == "New")
                {
                    // Builds an OR list comparing column BarCode_Kala with every non-blank barcode
                    // box. Example: boxes 1 and 3 hold A1 and C3, giving "BarCode_Kala=N'A1' or
                    // BarCode_Kala=N'C3' ". The first non-blank box starts the list without "or"
                    // and later ones append with a leading "or". Single quotes in the input are
                    // doubled so the N'...' literal stays closed; for example O'K becomes O''K.
                    string st_Where = "";
                    if(txtBarCode_Kala1.Text.Trim()!="") { st_Where = "BarCode_Kala=N'" + txtBarCode_Kala1.Text.Trim().Replace("'", "''") + "' "; }
                    if (txtBarCode_Kala2.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala3.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala4.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } }
                    // With all four boxes blank the string stays empty and the query is skipped,
                    // so an item with no barcodes never fails this check.
                    if (st_Where != "")
                    {
                        // Any row at all means a stored item already uses one of the entered codes
                        // in its first barcode column. Only the first row's Name_Kala is shown in
                        // the message.
                        dtSearch = kala_class.select("select Name_Kala from tbl_Kala where " + st_Where);
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The number in the message and the box that gets focus follow the
                            // column that was searched (BarCode_Kala), not the input box that
                            // actually matched.
                            MsgBox.ShowMessage(0, " بارکد 1 وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Focus and SelectAll put the cursor on the box so the user can
                            // overwrite the value at once; the return happens before anything is
                            // written.
                            txtBarCode_Kala1.Focus();
                            txtBarCode_Kala1.SelectAll();
                            return;
                        }
                    }

                    // The same scan runs against column BarCode_Kala2. A code typed into any box
                    // is therefore rejected if it appears in any of the four stored barcode
                    // columns, because together the four scans cover every box-column pair.
                    st_Where = "";
                    if (txtBarCode_Kala1.Text.Trim() != "") { st_Where = "BarCode_Kala2=N'" + txtBarCode_Kala1.Text.Trim().Replace("'", "''") + "' "; }
                    if (txtBarCode_Kala2.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala2=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala2=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala3.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala2=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala2=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala4.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala2=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala2=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } }
                    if (st_Where != "")
                    {
                        dtSearch = kala_class.select("select Name_Kala from tbl_Kala where " + st_Where);
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Message number 2 and focus on txtBarCode_Kala2 mark the stored
                            // column BarCode_Kala2 as the one that matched, whichever input box
                            // holds the code.
                            MsgBox.ShowMessage(0, " بارکد 2 وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtBarCode_Kala2.Focus();
                            txtBarCode_Kala2.SelectAll();
                            return;
                        }
                    }

                    // Third pass, over stored column BarCode_Kala3, built the same way from all
                    // four boxes.
                    st_Where = "";
                    if (txtBarCode_Kala1.Text.Trim() != "") { st_Where = "BarCode_Kala3=N'" + txtBarCode_Kala1.Text.Trim().Replace("'", "''") + "' "; }
                    if (txtBarCode_Kala2.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala3=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala3=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala3.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala3=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala3=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala4.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala3=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala3=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } }
                    if (st_Where != "")
                    {
                        dtSearch = kala_class.select("select Name_Kala from tbl_Kala where " + st_Where);
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, " بارکد 3 وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtBarCode_Kala3.Focus();
                            txtBarCode_Kala3.SelectAll();
                            return;
                        }
                    }

                    // Fourth pass, over BarCode_Kala4; once it passes, none of the entered codes
                    // exists in any stored barcode column.
                    st_Where = "";
                    if (txtBarCode_Kala1.Text.Trim() != "") { st_Where = "BarCode_Kala4=N'" + txtBarCode_Kala1.Text.Trim().Replace("'", "''") + "' "; }
                    if (txtBarCode_Kala2.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala4=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala4=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala3.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala4=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala4=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala4.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala4=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala4=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } }
                    if (st_Where != "")
                    {
                        dtSearch = kala_class.select("select Name_Kala from tbl_Kala where " + st_Where);
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, " بارکد4  وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtBarCode_Kala4.Focus();
                            txtBarCode_Kala4.SelectAll();
                            return;
                        }
                    }


                    // Names only need to be unique within the group whose ID is in
                    // TSelected_ID_tbl_G_Tee_Selected, so the same name under another group
                    // passes. Int32.Parse of that box throws on a blank or non-numeric value, and
                    // the catch shows it as an error.
                    dtSearch = kala_class.select("select Name_Kala from tbl_Kala where ID_tbl_G_Tee=" + Int32.Parse(TSelected_ID_tbl_G_Tee_Selected.Text.Trim()).ToString() + " AND Name_Kala=N'" + TName_Kala.Text.Trim().Replace("'", "''") + "'");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // Any matching row means the name is already registered in the selected
                        // group; focus returns to the name box.
                        MsgBox.ShowMessage(0, ".کالا در گروه انتخاب شده قبلا به ثبت رسیده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TName_Kala.Focus();
                        TName_Kala.SelectAll();
                        return;
                    }

                    // A blank, zero or negative code is rejected. Double.Parse lets a fractional
                    // text such as 12.5 through this test, but Int64.Parse in the next check then
                    // throws and the catch reports it.
                    if (TCode_Kala.Text.Trim() == "" || Double.Parse(TCode_Kala.Text.Trim()) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".کد کالای وارد شده نامعتبر می باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TCode_Kala.Focus();
                        TCode_Kala.SelectAll();
                        return;
                    }
                    // The upper bound is seventeen nines. An 18-digit code such as
                    // 100000000000000000 is refused with a message, while text beyond the Int64
                    // range throws inside Int64.Parse instead.
                    if (Int64.Parse(TCode_Kala.Text.Trim()) > 99999999999999999)
                    {
                        MsgBox.ShowMessage(0, ".تعداد کد تولید شده برای کالا به حداکثر رسیده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The chkTld_Cd_Kala setting, read from the first settings row and parsed as
                    // "True" or "False", decides between rejecting a taken code and moving to a
                    // free one automatically.
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkTld_Cd_Kala"].ToString()) == false)
                    {
                        // TCode_Kala is concatenated without quotes, which works because the
                        // checks above have proved it parses as a positive whole number.
                        dtSearch = kala_class.select("select Code_Kala from tbl_Kala where Code_Kala=" + TCode_Kala.Text.Trim());
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".کد کالای وارد شده تکراری می باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TCode_Kala.Focus();
                            TCode_Kala.SelectAll();
                            return;
                        }
                    }
                    else
                    {
                        // ayk stays 1 while the current code is taken. Each pass re-queries the
                        // code currently in TCode_Kala, so the loop ends at the first free value.
                        int ayk = 1;
                        while (ayk == 1)
                        {
                            dtSearch = kala_class.select("select Code_Kala from tbl_Kala where Code_Kala=" + TCode_Kala.Text.Trim());
                            if (dtSearch.Rows.Count > 0)
                            {
                                ayk = 1;
                                // The newest row by ID_tbl_Kala only decides whether to restart at
                                // 100 or to step up. The step adds one to the code in the box, not
                                // to that row's code. Example: entered 250 with 250 and 251 stored
                                // gives 251, then 252, which is free, so the loop ends with 252 in
                                // the box.
                                dtSearch = kala_class.select("select top(1)Code_Kala as Last_Code_Kala from tbl_Kala order by ID_tbl_Kala desc");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    // An empty Last_Code_Kala, or no rows at all, resets the box
                                    // to "100", and the loop tests that value on its next pass.
                                    if (dtSearch.Rows[0]["Last_Code_Kala"].ToString()=="")
                                    { TCode_Kala.Text = "100"; }
                                    else
                                    { TCode_Kala.Text = (Int64.Parse(TCode_Kala.Text.Trim()) + 1).ToString(); }
                                }
                                else
                                { TCode_Kala.Text = "100"; }
                            }
                            else
                            { ayk = 0; }
                        }
                    }                    

                    // From here the form's values are copied into kala_class. The same object is
                    // reused by the later Update_Avl_Tedad_Kala call, so fields set now remain set
                    // on it.
                    kala_class._ID_tbl_G_Tee = Int32.Parse(TSelected_ID_tbl_G_Tee_Selected.Text);
                    kala_class._Name_Kala = TName_Kala.Text.Trim();
                    // TCode_Kala may hold an auto-advanced value here, so the saved code can
                    // differ from what the user typed. The box itself was changed, so the log line
                    // and the ID lookup after the insert use the same value.
                    kala_class._Code_Kala = Int64.Parse(TCode_Kala.Text.Trim());
                    kala_class._Shenase_Kala = TShenase_Kala.Text.Trim();
                    kala_class._Desc_Shenase_Kala = TDesc_Shenase_Kala.Text;
                    kala_class._BarCode_Kala = txtBarCode_Kala1.Text.Trim();
                    kala_class._BarCode_Kala2 = txtBarCode_Kala2.Text.Trim();
                    kala_class._BarCode_Kala3 = txtBarCode_Kala3.Text.Trim();
                    kala_class._BarCode_Kala4 = txtBarCode_Kala4.Text.Trim();
                    kala_class._Alw_To_Mnus = chkAlw_To_Mnus.Checked;
                    kala_class._Darayi_Kala = 11;
                    // Int32.Parse requires whole numbers in TTedad_Hadagal_Kala and
                    // TTedad_Hadaksar_Kala. A blank or decimal value throws here, before the
                    // insert, and the catch reports it with nothing written.
                    kala_class._T_Hadg_Kala = Int32.Parse(TTedad_Hadagal_Kala.Text.Trim());
                    kala_class._T_Hadks_Kala = Int32.Parse(TTedad_Hadaksar_Kala.Text.Trim());
                    kala_class._Tp_G_F_Kala = cmbTp_G_F_Kala.Text.Trim();
                    kala_class._Tp_G_E_Kala = "M_Mozn";

                    // Thousands separators are stripped before parsing, so "1,250,000" is stored
                    // as 1250000. The two percentage boxes below are parsed without that step.
                    kala_class._Price_Kharid_Kala = double.Parse(TPrice_Kharid_Kala.Text.Replace(",", "").Trim()); ;
                    kala_class._Price_Forosh_Kala = Double.Parse(TPrice_Forosh_Kala.Text.Replace(",", "").Trim()); ;
                    kala_class._D_Av_Kala = Double.Parse(TDarsad_Avarez.Text.Trim());
                    kala_class._D_Ma_Kala = Double.Parse(TDarsad_Maliyat.Text.Trim());
                    kala_class._MO_Az_KH_Kala = chkMoaf_Malyat_Avarez_Kharid.Checked;
                    kala_class._MO_Az_FO_Kala = chkMoaf_Malyat_Avarez_Forosh.Checked;
                    kala_class._T_KH_S_F = chkTakhfif_Satry_Forosh_Nadarad.Checked;
                    kala_class._Fo_Payn_Kh_No = chkForosh_Payin_Kharid_Nabashad.Checked;
                    kala_class._D_S_Kala = TD_S_Kala.Text.Trim();
                    kala_class._D_E_Kala = TD_E_Kala.Text.Trim();
                    kala_class._Model_Kala = TModel_Kala.Text.Trim();
                    kala_class._Makan_Kala = TMakane_Kala.Text.Trim();
                    kala_class._Sazande_Kala = TSazande_Kala.Text.Trim();
                    kala_class._Fanni_Kala = TFanni_Kala.Text.Trim();
                    kala_class._Descript_Kala = TDescript_Kala.Text.Trim();
                    kala_class._Vz_Kala = TVazn_Kala.Text.Trim();
                    kala_class._M_Grar_Kala = TMahalle_Garargiry_Kala.Text.Trim();

                    // The image is re-encoded only when op1 has a file name, meaning a picture was
                    // picked through it. Otherwise the new row gets a null picture even if
                    // pic_Kala shows one.
                    if (op1.FileName.Trim() != "" && pic_Kala.Image != null)
                    {
                        //------------------------On this way We Saved Kala Picture
                        MemoryStream stream = new MemoryStream();
                        // Saving with the image's own RawFormat keeps its original encoding, so a
                        // JPEG stays JPEG instead of being converted.
                        pic_Kala.Image.Save(stream, pic_Kala.Image.RawFormat);
                        pic_array = stream.GetBuffer();
                        kala_class._Pic_Kala = pic_array;
                        // The pic_array field is cleared once kala_class holds the array
                        // reference; the stream is disposed right after.
                        pic_array = null;
                        stream.Dispose();
                    }
                    else
                    {
                        kala_class._Pic_Kala = null;
                    }

                    // Collects the IDs of checked rows in DGAnbar_Mortabet as a dash-separated
                    // string. Example: rows with IDs 3 and 7 checked give "3-7-", which is trimmed
                    // to "3-7" below. A null cell counts as unchecked.
                    string ST_Anbar_Mortabet = "";
                    foreach (DataGridViewRow dr in DGAnbar_Mortabet.Rows)
                    {
                        if (dr.Cells["clmSelect_Anbar"].Value != null)
                        {
                            if ((bool)dr.Cells["clmSelect_Anbar"].Value == true)
                            {
                                ST_Anbar_Mortabet = ST_Anbar_Mortabet + dr.Cells["ID_tbl_Anbar1"].Value.ToString() + "-";
                            }
                        }
                        // Each row whose Selected_Anbar_Pishfarz is true overwrites _ID_tbl_A_P,
                        // so when several are marked the last one in grid order wins. When none is
                        // marked, the field keeps whatever kala_class already held.
                        if (dr.Cells["Selected_Anbar_Pishfarz"].Value != null)
                        {
                            if ((bool)dr.Cells["Selected_Anbar_Pishfarz"].Value == true)
                            {
                                kala_class._ID_tbl_A_P = Int32.Parse(dr.Cells["ID_tbl_Anbar1"].Value.ToString());
                            }
                        }
                    }
                    // Removes only the trailing dash. With nothing checked the string stays empty
                    // and is stored that way.
                    if (ST_Anbar_Mortabet != "")
                    { ST_Anbar_Mortabet = ST_Anbar_Mortabet.Remove(ST_Anbar_Mortabet.Length - 1, 1); }

                    kala_class._ID_tbl_AnbarHa = ST_Anbar_Mortabet;
                    // These are two independent ifs, so when neither radio button is checked
                    // _St_Kala keeps its previous value.
                    if (rdo_Active_Kala.Checked == true)
                    {
                        kala_class._St_Kala = true;
                    }
                    if (rdo_Passive_Kala.Checked == true)
                    {
                        kala_class._St_Kala = false;
                    }
                    // Opening-stock fields are reset to zero first so values from an earlier save
                    // cannot carry into this row. They get real values only when both opening
                    // boxes are editable and both unit price and total are above zero. Example:
                    // count 10, unit 500,000 and total 5,000,000 give 10 / 500000 / the warehouse
                    // from cmbAnbar.
                    kala_class._Avl_Tedad_Kala = 0;
                    kala_class._Avl_Fii_Kala = 0;
                    kala_class._Avl_ID_tbl_Anbar = 0;
                    if (TTedad_Aval_Dore.ReadOnly == false && TGimat_Fi_Aval_Dore.ReadOnly == false)
                    {
                        if (Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) > 0 && Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", "")) > 0)
                        {
                            kala_class._Avl_Tedad_Kala = Double.Parse(TTedad_Aval_Dore.Text.Trim());
                            kala_class._Avl_Fii_Kala = Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", ""));
                            kala_class._Avl_ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                        }
                    }
                    // The current user comes from the first row of GlobalVars.dtPermissionUser;
                    // the same ID filters the lookup of the new row after the insert.
                    kala_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // A false return becomes a bare exception so control reaches the catch, which
                    // shows its default message and rolls back DataAccessLayer.objTrans. Every
                    // later *_Taransaction failure follows the same pattern.
                    if (kala_class.Insert_Taransaction() == false)
                    { throw new Exception(); }

                    // The insert call returns no ID, so the new row's key is read inside the same
                    // transaction as the largest ID_tbl_Kala this user has under this code.
                    // TCode_Kala is used untrimmed in the filter.
                    dtSearch = kala_class.select_Taransaction("select max(ID_tbl_Kala) AS ID_tbl_Kala from tbl_Kala where ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " AND Code_Kala=" + TCode_Kala.Text);
                    // If the filter finds nothing, MAX still returns one row holding NULL. Its
                    // ToString is empty, Int64.Parse throws and the catch rolls the insert back.
                    Int64 Kala_ID = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Kala"].ToString());

                    // The first unit row pairs the unit chosen in cmbVahed_Kala with
                    // _ID_tblVahede_Farei 0, fixed, Zarib 1 and an empty Dc_Zarib. Zarayeb_class
                    // keeps values between calls, so every field is set again before each insert.
                    Zarayeb_class._ID_tbl_Kala = Kala_ID;
                    Zarayeb_class._ID_tblVahede_Asli = Int32.Parse(cmbVahed_Kala.SelectedValue.ToString());
                    Zarayeb_class._ID_tblVahede_Farei = 0;
                    Zarayeb_class._Is_Fixed = true;
                    Zarayeb_class._Zarib = 1;
                    Zarayeb_class._Dc_Zarib = "";                    
                    if (Zarayeb_class.Insert_Taransaction() == false)
                    { throw new Exception(); }
                    // One row is written per dgVahed line, each linking the main unit to the
                    // line's unit. Example: a line with ID_tblVahede_Kala1 5, Zarib 12 and a blank
                    // Is_Fixed gives Asli = the main unit, Farei 5, Zarib 12 and Is_Fixed false. A
                    // non-blank Is_Fixed must read "True" or "False", or Convert.ToBoolean throws.
                    for (int i = 0; i < dgVahed.Rows.Count; i++)
                    {
                        Zarayeb_class._ID_tbl_Kala = Kala_ID;
                        Zarayeb_class._ID_tblVahede_Asli = Int32.Parse(cmbVahed_Kala.SelectedValue.ToString());
                        Zarayeb_class._ID_tblVahede_Farei = Int32.Parse(dgVahed["ID_tblVahede_Kala1", i].Value.ToString());
                        Zarayeb_class._Is_Fixed = false;
                        if (dgVahed["Is_Fixed", i].Value!=null&& dgVahed["Is_Fixed", i].Value.ToString().Trim()!=string.Empty)
                        { Zarayeb_class._Is_Fixed = Convert.ToBoolean(dgVahed["Is_Fixed", i].Value.ToString()); }
                        
                        // Zarib and Dc_Zarib are read through Value.ToString(), so a null cell in
                        // either throws and rolls back the whole save, including the item row.
                        Zarayeb_class._Zarib = Double.Parse(dgVahed["Zarib", i].Value.ToString());
                        Zarayeb_class._Dc_Zarib = dgVahed["Dc_Zarib", i].Value.ToString();
                        if (Zarayeb_class.Insert_Taransaction() == false)
                        { throw new Exception(); }
                    }




                    string stJayeze_ID_tbl_Jayeze = "";

                    // Posting to the opening journal happens only in financial year ID 1 and only
                    // when both unit price and total are positive. Otherwise the tbl_Kala row
                    // simply keeps the opening values set before the insert.
                    if (Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) > 0 && Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", "")) > 0 && GlobalVars.Global_ID_tbl_SalMaly == 1)
                    {
                        // Looks for an opening document in tbl_S1 of type Eftetahye for year 1.
                        // Without one, no dialog appears and nothing is posted.
                        dtSearch = kala_class.select("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {
                            string st_NewText = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                            st_NewText = st_NewText + " ،و با اضافه کردن مانده اول دوره برای " + TName_Kala.Text.Trim() + Environment.NewLine;
                            st_NewText = st_NewText + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                            st_NewText = st_NewText + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                            st_NewText = st_NewText + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            // The dialog warns that adding an opening balance unbalances the
                            // opening document, which must then be balanced by hand. It appears
                            // while the transaction is still open, after the tbl_Kala and unit
                            // rows were written.
                            DialogResult msgRes = MsgBox.ShowMessage(0, st_NewText, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                            // Posting continues only when the dialog returns DialogResult.No.
                            // Every other result takes the else branch, which zeroes the opening
                            // values on the new row.
                            if (msgRes == DialogResult.No)
                            {
                                // Finds the warehouse's existing line in the opening document: a
                                // tbl_S2 row for year 1, created by Eftetahye, pointing at
                                // tbl_Anbar with the warehouse chosen in cmbAnbar.
                                dtSearch1 = kala_class.select_Taransaction(@"SELECT ID_tbl_S2,Bedehkar_S2 FROM tbl_S2
                                    WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                    AND Name_tbl_Self_Hesab_S2=N'tbl_Anbar' AND ID_tbl_Self_Hesab_S2=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString() +
                                    " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                if (dtSearch1.Rows.Count > 0)
                                {
                                    // The item's opening total is added to that line's debit.
                                    // Example: Bedehkar_S2 5,000,000 plus a total of 1,200,000
                                    // gives 6,200,000.
                                    cls._Bedehkar_S2 = double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) + Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", ""));
                                    cls._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                    if (cls.Update_Bedehkar_S2_Taransaction() == false) { throw new Exception(); }
                                }
                                else
                                {
                                    // Without an existing line, a new one is built from the
                                    // warehouse row joined to tbl_Sarfasl on its
                                    // Code_Hesab_Sarfasl_Moein_Anbar. A warehouse with no matching
                                    // tbl_Sarfasl row returns no rows, Rows[0] throws and the save
                                    // rolls back.
                                    dtSearch1 = kala_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString());

                                    cls._Name_Hst_S2 = dtSearch1.Rows[0]["Name_Anbar"].ToString();
                                    cls._Code_Hst_S2 = dtSearch1.Rows[0]["Code_Anbar"].ToString();
                                    cls._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    cls._Code_HsMt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();

                                    // Both shorter codes are prefixes of the same account code.
                                    // Example: "11030005" gives "1103" from the first four
                                    // characters and "11" from the first two. A code shorter than
                                    // four characters makes Substring throw.
                                    cls._Code_HsKt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                                    cls._Code_HsGt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);

                                    cls._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                                    cls._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_Anbar"].ToString());
                                    cls._Desc_S2 = "موجودی اول دوره کالا";
                                    // The new line debits the opening total with zero credit. It
                                    // records the opening document both as its parent (_ID_tbl_S1)
                                    // and as its creator (_Created_By_Tb_I_S2). The same tags
                                    // (Eftetahye, tbl_Anbar, warehouse ID) are what the lookup
                                    // above searches for on later saves.
                                    cls._Bedehkar_S2 = Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", ""));
                                    cls._Bestankar_S2 = 0;
                                    cls._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    cls._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    cls._Created_By_Tb_N_S2 = "Eftetahye";
                                    cls._Created_By_Tb_I_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (cls.Insert_Taransaction() == false) { throw new Exception(); }
                                }
                                

                                // After the journal line, one Tedad_Fi_Kala_class row stores the
                                // count, the unit price and Last_Bah_Tam_Kala for this item,
                                // warehouse and the current year. Last_Bah_Tam_Kala is set equal
                                // to the unit price.
                                Tedad_Fi_Kala_class._ID_tbl_Kala = Kala_ID;
                                Tedad_Fi_Kala_class._ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                                Tedad_Fi_Kala_class._Avl_Td_Kala = Double.Parse(TTedad_Aval_Dore.Text.Trim());
                                Tedad_Fi_Kala_class._Avl_Fi_Kala = Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", ""));
                                Tedad_Fi_Kala_class._Last_Bah_Tam_Kala = Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", ""));
                                Tedad_Fi_Kala_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                                if (Tedad_Fi_Kala_class.Insert_Taransaction() == false)
                                { throw new Exception(); }
                            }
                            else
                            {
                                // Declining clears the opening values just inserted on the
                                // tbl_Kala row, keyed by the new Kala_ID, so the row does not
                                // claim stock the journal lacks.
                                kala_class._Avl_Tedad_Kala = 0;
                                kala_class._Avl_Fii_Kala = 0;
                                kala_class._Avl_ID_tbl_Anbar = 0;
                                kala_class._ID_tbl_Kala = Kala_ID;
                                if (kala_class.Update_Avl_Tedad_Kala_Taransaction() == false)
                                { throw new Exception(); }
                            }
                        }
                    }



                    // The log text summarizes the saved values. cmbVahed_Kala.Text and
                    // cmbKala_Selected_Group.Text are the displayed names, not IDs.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعريف کالا*" + Environment.NewLine;
                    log_class._Log_Description += "نام : " + TName_Kala.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + TCode_Kala.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نوع قیمت گذاری : " + cmbTp_G_F_Kala.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "درصد ماليات جدید : " + TDarsad_Maliyat.Text + Environment.NewLine;
                    log_class._Log_Description += "درصد عوارض جدید : " + TDarsad_Avarez.Text + Environment.NewLine;
                    log_class._Log_Description += "گروه کالا : " + cmbKala_Selected_Group.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "واحد : " + cmbVahed_Kala.Text + "";

                    log_class._Log_Description += stJayeze_ID_tbl_Jayeze;
                    log_class._Form_Name = "فرم تعریف کالا";
                    // insert1 is the last write, and its failure throws like the others, so the
                    // commit below runs only after every write has succeeded.
                    if (log_class.insert1() == false)
                    { throw new Exception(); }
                    // After commit the transaction object is disposed and nulled. The null is what
                    // makes the catch skip Rollback if a later line fails.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;

                    MsgBox.ShowMessage(0, ".کالا با موفقیت ثبت گرديد", "ثبت کالا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Load_Kala_List runs after the commit. An exception from it reaches the
                    // catch, which finds objTrans null and rolls nothing back.
                    Load_Kala_List();
                }
                // Edit is a separate if, not an else-if, so any other Action_Kala value does
                // nothing beyond the finally. Edit works against dtOld_Kala, whose first row holds
                // the item's stored values, and against DGKala's current row.
                if (Action_Kala == "Edit")
                {
                    
                    // Re-reads the item by the ID in the grid's current row. If another form
                    // deleted it meanwhile, the form is cleared with Clear_Value_TextBoxs(true)
                    // and nothing is written.
                    dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".کالا توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Clear_Value_TextBoxs(true);
                        return;
                    }

                    // A false result from either helper ends the save here, before any write.
                    if (Check_Selected_Anbar_When_Edit_Kala() == false)
                    {
                        return;
                    }
                    if (Check_Changed_Vahede_Kala_When_Edit_Kala() == false)
                    {
                        return;
                    }

                    string st_New_Tp_G_E_Kala = "";

                    // The value is fixed and is written to _Tp_G_E_Kala further down, the same as
                    // in the New path.
                    st_New_Tp_G_E_Kala = "M_Mozn";
                    if (dtOld_Kala.Rows[0]["Tp_G_E_Kala"].ToString() != st_New_Tp_G_E_Kala)
                    {
                    }
                    // Name check within the group that allows the item's own row. Example: editing
                    // ID 17 with a name that ID 42 already uses finds one row with another ID and
                    // is rejected. Keeping ID 17's own name finds one row with ID 17 and passes.
                    // Two or more rows are always a duplicate.
                    dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where Name_Kala=N'" + TName_Kala.Text.Trim().Replace("'", "''") + "' AND ID_tbl_G_Tee=" + Int32.Parse(TSelected_ID_tbl_G_Tee_Selected.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            MsgBox.ShowMessage(0, ".نام کالاي وارد شده تکراري مي باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TName_Kala.Focus();
                            TName_Kala.SelectAll();
                            return;
                        }
                        else
                        {
                            if (!(Int32.Parse(dtSearch.Rows[0]["ID_tbl_Kala"].ToString()) == Int32.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString())))
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام کالاي وارد شده تکراري مي باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                TName_Kala.Focus();
                                TName_Kala.SelectAll();
                                return;
                            }
                        }
                    }

                    // Same code validation as in New, but Edit has no auto-numbering: a taken code
                    // is rejected whatever chkTld_Cd_Kala says.
                    if (TCode_Kala.Text.Trim() == "" || Double.Parse(TCode_Kala.Text.Trim()) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".کد کالای وارد شده نامعتبر می باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TCode_Kala.Focus();
                        TCode_Kala.SelectAll();
                        return;
                    }

                    if (Int64.Parse(TCode_Kala.Text.Trim()) > 99999999999999999)
                    {
                        MsgBox.ShowMessage(0, ".تعداد کد تولید شده برای کالا به حداکثر رسیده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Code uniqueness uses the same count rule as the name: more than one row, or
                    // a single row that belongs to another ID, is a duplicate.
                    dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where Code_Kala=" + TCode_Kala.Text.Trim());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            MsgBox.ShowMessage(0, ".کد کالاي وارد شده تکراري مي باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TName_Kala.Focus();
                            TName_Kala.SelectAll();
                            return;
                        }
                        else
                        {
                            if (!(Int32.Parse(dtSearch.Rows[0]["ID_tbl_Kala"].ToString()) == Int32.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString())))
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".کد کالاي وارد شده تکراري مي باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                TName_Kala.Focus();
                                TName_Kala.SelectAll();
                                return;
                            }
                        }
                    }

                    // The barcode scans repeat the New path column by column, but also return
                    // ID_tbl_Kala so the item's own row can be allowed. Every duplicate message
                    // here says only "barcode" and focuses txtBarCode_Kala1, whichever box
                    // matched.
                    string st_Where = "";
                    if (txtBarCode_Kala1.Text.Trim() != "") { st_Where = "BarCode_Kala=N'" + txtBarCode_Kala1.Text.Trim().Replace("'", "''") + "' "; }
                    if (txtBarCode_Kala2.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala3.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala4.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } }
                    if (st_Where != "")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala,Name_Kala from tbl_Kala where " + st_Where);
                        // More than one match is always a duplicate, since at most one of the rows
                        // can be the edited item.
                        if (dtSearch.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, " بارکد وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtBarCode_Kala1.Focus();
                            txtBarCode_Kala1.SelectAll();
                            return;
                        }

                        // A single match passes only when it is the edited item itself, for
                        // instance when its stored barcodes are resubmitted unchanged.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (!(Int32.Parse(dtSearch.Rows[0]["ID_tbl_Kala"].ToString()) == Int32.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString())))
                            {
                                MsgBox.ShowMessage(0, " بارکد وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtBarCode_Kala1.Focus();
                                txtBarCode_Kala1.SelectAll();
                                return;
                            }
                        }
                    }

                    // Pass over stored column BarCode_Kala2 with the same own-row rule.
                    st_Where = "";
                    if (txtBarCode_Kala1.Text.Trim() != "") { st_Where = "BarCode_Kala2=N'" + txtBarCode_Kala1.Text.Trim().Replace("'", "''") + "' "; }
                    if (txtBarCode_Kala2.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala2=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala2=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala3.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala2=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala2=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala4.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala2=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala2=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } }
                    if (st_Where != "")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala,Name_Kala from tbl_Kala where " + st_Where);
                        if (dtSearch.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, " بارکد وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtBarCode_Kala1.Focus();
                            txtBarCode_Kala1.SelectAll();
                            return;
                        }

                        if (dtSearch.Rows.Count > 0)
                        {
                            if (!(Int32.Parse(dtSearch.Rows[0]["ID_tbl_Kala"].ToString()) == Int32.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString())))
                            {
                                MsgBox.ShowMessage(0, " بارکد وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtBarCode_Kala1.Focus();
                                txtBarCode_Kala1.SelectAll();
                                return;
                            }
                        }
                    }

                    // Pass over stored column BarCode_Kala3 with the same own-row rule.
                    st_Where = "";
                    if (txtBarCode_Kala1.Text.Trim() != "") { st_Where = "BarCode_Kala3=N'" + txtBarCode_Kala1.Text.Trim().Replace("'", "''") + "' "; }
                    if (txtBarCode_Kala2.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala3=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala3=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala3.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala3=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala3=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala4.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala3=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala3=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } }
                    if (st_Where != "")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala,Name_Kala from tbl_Kala where " + st_Where);
                        if (dtSearch.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, " بارکد وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtBarCode_Kala1.Focus();
                            txtBarCode_Kala1.SelectAll();
                            return;
                        }

                        if (dtSearch.Rows.Count > 0)
                        {
                            if (!(Int32.Parse(dtSearch.Rows[0]["ID_tbl_Kala"].ToString()) == Int32.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString())))
                            {
                                MsgBox.ShowMessage(0, " بارکد وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtBarCode_Kala1.Focus();
                                txtBarCode_Kala1.SelectAll();
                                return;
                            }
                        }
                    }

                    // Pass over stored column BarCode_Kala4; after it all four stored columns have
                    // been checked against all four boxes.
                    st_Where = "";
                    if (txtBarCode_Kala1.Text.Trim() != "") { st_Where = "BarCode_Kala4=N'" + txtBarCode_Kala1.Text.Trim().Replace("'", "''") + "' "; }
                    if (txtBarCode_Kala2.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala4=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala4=N'" + txtBarCode_Kala2.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala3.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala4=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala4=N'" + txtBarCode_Kala3.Text.Trim().Replace("'", "''") + "' "; } }
                    if (txtBarCode_Kala4.Text.Trim() != "") { if (st_Where == "") { st_Where = "BarCode_Kala4=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } else { st_Where = st_Where + "or BarCode_Kala4=N'" + txtBarCode_Kala4.Text.Trim().Replace("'", "''") + "' "; } }
                    if (st_Where != "")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala,Name_Kala from tbl_Kala where " + st_Where);
                        if (dtSearch.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, " بارکد وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtBarCode_Kala1.Focus();
                            txtBarCode_Kala1.SelectAll();
                            return;
                        }

                        if (dtSearch.Rows.Count > 0)
                        {
                            if (!(Int32.Parse(dtSearch.Rows[0]["ID_tbl_Kala"].ToString()) == Int32.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString())))
                            {
                                MsgBox.ShowMessage(0, " بارکد وارد شده قبلا برای « " + dtSearch.Rows[0]["Name_Kala"].ToString() + " » استفاده شده است و تکراري مي باشد ", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtBarCode_Kala1.Focus();
                                txtBarCode_Kala1.SelectAll();
                                return;
                            }
                        }
                    }

                    // kala_class is refilled from the form for Update_Taransaction; the field list
                    // matches the New path apart from the opening-stock and picture handling
                    // below.
                    kala_class._ID_tbl_G_Tee = Int32.Parse(TSelected_ID_tbl_G_Tee_Selected.Text);
                    kala_class._Name_Kala = TName_Kala.Text.Trim();
                    kala_class._Code_Kala = Int64.Parse(TCode_Kala.Text.Trim());
                    kala_class._Shenase_Kala = TShenase_Kala.Text.Trim();
                    kala_class._Desc_Shenase_Kala = TDesc_Shenase_Kala.Text.Trim();
                    kala_class._BarCode_Kala = txtBarCode_Kala1.Text.Trim();
                    kala_class._BarCode_Kala2 = txtBarCode_Kala2.Text.Trim();
                    kala_class._BarCode_Kala3 = txtBarCode_Kala3.Text.Trim();
                    kala_class._BarCode_Kala4 = txtBarCode_Kala4.Text.Trim();
                    kala_class._Alw_To_Mnus = chkAlw_To_Mnus.Checked;
                    kala_class._T_Hadg_Kala = Int32.Parse(TTedad_Hadagal_Kala.Text.Trim());
                    kala_class._T_Hadks_Kala = Int32.Parse(TTedad_Hadaksar_Kala.Text.Trim());
                    kala_class._Tp_G_F_Kala = cmbTp_G_F_Kala.Text.Trim();
                    kala_class._Tp_G_E_Kala = st_New_Tp_G_E_Kala;
                    kala_class._Price_Kharid_Kala = double.Parse(TPrice_Kharid_Kala.Text.Replace(",", "").Trim());
                    kala_class._Price_Forosh_Kala = Double.Parse(TPrice_Forosh_Kala.Text.Replace(",", "").Trim());
                    kala_class._D_Av_Kala = Double.Parse(TDarsad_Avarez.Text.Trim());
                    kala_class._D_Ma_Kala = Double.Parse(TDarsad_Maliyat.Text.Trim());
                    kala_class._MO_Az_KH_Kala = chkMoaf_Malyat_Avarez_Kharid.Checked;
                    kala_class._MO_Az_FO_Kala = chkMoaf_Malyat_Avarez_Forosh.Checked;
                    kala_class._T_KH_S_F = chkTakhfif_Satry_Forosh_Nadarad.Checked;
                    kala_class._Fo_Payn_Kh_No = chkForosh_Payin_Kharid_Nabashad.Checked;
                    kala_class._D_S_Kala = TD_S_Kala.Text.Trim();
                    kala_class._D_E_Kala = TD_E_Kala.Text.Trim();
                    kala_class._Model_Kala = TModel_Kala.Text.Trim();
                    kala_class._Makan_Kala = TMakane_Kala.Text.Trim();
                    kala_class._Sazande_Kala = TSazande_Kala.Text.Trim();
                    kala_class._Fanni_Kala = TFanni_Kala.Text.Trim();
                    kala_class._Descript_Kala = TDescript_Kala.Text.Trim();
                    kala_class._Descript_Kala = TDescript_Kala.Text.Trim();
                    kala_class._Vz_Kala = TVazn_Kala.Text.Trim();
                    kala_class._M_Grar_Kala = TMahalle_Garargiry_Kala.Text.Trim();
                    // The picture has three cases. A newly picked file (op1 has a name) is
                    // re-encoded. No new file with an image showing keeps the FirstLoad_pic_Kala
                    // bytes. No file and no image stores null, removing the picture.
                    if (op1.FileName.Trim() != "" && pic_Kala.Image != null)
                    {
                        //------------------------On this way We Saved Kala Picture
                        MemoryStream stream = new MemoryStream();
                        pic_Kala.Image.Save(stream, pic_Kala.Image.RawFormat);
                        pic_array = stream.GetBuffer();
                        kala_class._Pic_Kala = pic_array;
                        pic_array = null;
                        stream.Dispose();
                    }
                    if (op1.FileName.Trim() == "" && pic_Kala.Image != null) { kala_class._Pic_Kala = FirstLoad_pic_Kala; }
                    else if (op1.FileName.Trim() == "" && pic_Kala.Image == null) { kala_class._Pic_Kala = null; }
                    // Same warehouse list and default-warehouse logic as New; for example, checked
                    // IDs 2, 5 and 9 give "2-5-9".
                    string ST_Anbar_Mortabet = "";
                    foreach (DataGridViewRow dr in DGAnbar_Mortabet.Rows)
                    {
                        if (dr.Cells["clmSelect_Anbar"].Value != null)
                        {
                            if ((bool)dr.Cells["clmSelect_Anbar"].Value == true)
                            {
                                ST_Anbar_Mortabet = ST_Anbar_Mortabet + dr.Cells["ID_tbl_Anbar1"].Value.ToString() + "-";
                            }
                        }

                        if (dr.Cells["Selected_Anbar_Pishfarz"].Value != null)
                        {
                            if ((bool)dr.Cells["Selected_Anbar_Pishfarz"].Value == true)
                            {
                                kala_class._ID_tbl_A_P = Int32.Parse(dr.Cells["ID_tbl_Anbar1"].Value.ToString());
                            }
                        }
                    }

                    if (ST_Anbar_Mortabet != "")
                    { ST_Anbar_Mortabet = ST_Anbar_Mortabet.Remove(ST_Anbar_Mortabet.Length - 1, 1); }

                    kala_class._ID_tbl_AnbarHa = ST_Anbar_Mortabet;
                    if (rdo_Active_Kala.Checked == true)
                    {
                        kala_class._St_Kala = true;
                    }
                    if (rdo_Passive_Kala.Checked == true)
                    {
                        kala_class._St_Kala = false;
                    }
                    // Opening values are zero unless both boxes are editable and price and total
                    // are positive. When the boxes are read-only, the stored values from
                    // dtOld_Kala are carried over so the update does not wipe them.
                    kala_class._Avl_Tedad_Kala = 0;
                    kala_class._Avl_Fii_Kala = 0;
                    kala_class._Avl_ID_tbl_Anbar = 0;
                    if (TTedad_Aval_Dore.ReadOnly == false && TGimat_Fi_Aval_Dore.ReadOnly == false)
                    {
                        if (Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) > 0 && Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", "")) > 0)
                        {
                            kala_class._Avl_Tedad_Kala = Double.Parse(TTedad_Aval_Dore.Text.Trim());
                            kala_class._Avl_Fii_Kala = Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", ""));
                            kala_class._Avl_ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                        }
                    }
                    else
                    {
                        kala_class._Avl_Tedad_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString());
                        kala_class._Avl_Fii_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString());
                        kala_class._Avl_ID_tbl_Anbar = Int32.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString());
                    }
                    kala_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The row to update is identified from dtOld_Kala, not from the grid's current
                    // row.
                    kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                    // Update_Taransaction writes the opening values set above. The branches below
                    // may overwrite them again through Update_Avl_Tedad_Kala_Taransaction,
                    // depending on the user's answer.
                    if (kala_class.Update_Taransaction() == false)
                    { throw new Exception(); }

                    

                    // The main unit row is updated in place by Old_ID_tbl_Zarayeb, with the same
                    // fixed values as in New: Farei 0, fixed, Zarib 1 and an empty Dc_Zarib.
                    Zarayeb_class._ID_tblVahede_Asli = Int32.Parse(cmbVahed_Kala.SelectedValue.ToString());
                    Zarayeb_class._ID_tblVahede_Farei = 0;
                    Zarayeb_class._Is_Fixed = true;
                    Zarayeb_class._Zarib = 1;
                    Zarayeb_class._Dc_Zarib = "";
                    Zarayeb_class._ID_tbl_Zarayeb = Old_ID_tbl_Zarayeb;
                    if (Zarayeb_class.Update_Taransaction() == false)
                    { throw new Exception(); }

                    // Grid lines with a positive ID_tbl_Zarayeb are existing unit rows and are
                    // updated by that ID. A zero or negative ID marks a line added on the form and
                    // is inserted for the item's ID. Example: IDs 31 and 0 update row 31 and
                    // insert one new row.
                    for (int i = 0; i < dgVahed.Rows.Count; i++)
                    {
                        if (Int64.Parse(dgVahed["ID_tbl_Zarayeb", i].Value.ToString()) > 0)
                        {
                            Zarayeb_class._ID_tblVahede_Asli = Int32.Parse(cmbVahed_Kala.SelectedValue.ToString());
                            Zarayeb_class._ID_tblVahede_Farei = Int32.Parse(dgVahed["ID_tblVahede_Kala1", i].Value.ToString());
                            Zarayeb_class._Is_Fixed = false;
                            // Is_Fixed stays false unless the cell parses to true, which gives the
                            // same result as the direct assignment in the insert branch.
                            if (dgVahed["Is_Fixed", i].Value != null && dgVahed["Is_Fixed", i].Value.ToString().Trim() != string.Empty)
                            {
                                if (Convert.ToBoolean(dgVahed["Is_Fixed", i].Value.ToString()))
                                { Zarayeb_class._Is_Fixed = Convert.ToBoolean(dgVahed["Is_Fixed", i].Value.ToString()); }
                            }
                            Zarayeb_class._Zarib = double.Parse(dgVahed["Zarib", i].Value.ToString());
                            Zarayeb_class._Dc_Zarib = dgVahed["Dc_Zarib", i].Value.ToString();
                            Zarayeb_class._ID_tbl_Zarayeb = Int64.Parse(dgVahed["ID_tbl_Zarayeb", i].Value.ToString());
                            if (Zarayeb_class.Update_Taransaction() == false)
                            { throw new Exception(); }
                        }
                        else
                        {
                            Zarayeb_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                            Zarayeb_class._ID_tblVahede_Asli = Int32.Parse(cmbVahed_Kala.SelectedValue.ToString());
                            Zarayeb_class._ID_tblVahede_Farei = Int32.Parse(dgVahed["ID_tblVahede_Kala1", i].Value.ToString());
                            Zarayeb_class._Is_Fixed = false;
                            if (dgVahed["Is_Fixed", i].Value != null && dgVahed["Is_Fixed", i].Value.ToString().Trim() != string.Empty)
                            { Zarayeb_class._Is_Fixed = Convert.ToBoolean(dgVahed["Is_Fixed", i].Value.ToString()); }
                            Zarayeb_class._Zarib = double.Parse(dgVahed["Zarib", i].Value.ToString());
                            Zarayeb_class._Dc_Zarib = dgVahed["Dc_Zarib", i].Value.ToString();
                            if (Zarayeb_class.Insert_Taransaction() == false)
                            { throw new Exception(); }
                        }
                        
                    }

                    // The opening-balance section runs only in year 1, with a warehouse selected,
                    // and when count, unit price or warehouse differs from dtOld_Kala. Example:
                    // with 10 units stored at 500,000 in warehouse 3, changing the count to 12
                    // triggers it, while leaving all three equal skips it and leaves the journal
                    // alone.
                    if (GlobalVars.Global_ID_tbl_SalMaly == 1 && cmbAnbar.SelectedValue!=null && (Double.Parse(TTedad_Aval_Dore.Text.Trim()) != Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) || Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) != Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString()) || Int32.Parse(cmbAnbar.SelectedValue.ToString()) != Int32.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString())))
                    {
                        // Without an opening document none of the three cases below runs, and the
                        // item keeps the opening values written by the update.
                        dtSearch = kala_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Case one is removal: a stored unit price above zero and a new one of
                            // zero or less. The conditions here and in the next two cases are
                            // mutually exclusive on old and new unit price, so at most one case
                            // runs.
                            if (Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString()) > 0 && Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) <= 0)
                            {
                                string st_NewText = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                st_NewText = st_NewText + " ،و با حذف کردن مانده اول دوره برای " + TName_Kala.Text.Trim() + Environment.NewLine;
                                st_NewText = st_NewText + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                st_NewText = st_NewText + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                st_NewText = st_NewText + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult msgRes = MsgBox.ShowMessage(0, st_NewText, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (msgRes == DialogResult.No)
                                {
                                    // Check_Mojodi_Kala_When_Del_AvalDore decides whether removing
                                    // the opening stock may go ahead. On false, the stored opening
                                    // values are written back, undoing what the update put on the
                                    // row.
                                    if (Check_Mojodi_Kala_When_Del_AvalDore() == false)
                                    {
                                        kala_class._Avl_Tedad_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString());
                                        kala_class._Avl_Fii_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString());
                                        kala_class._Avl_ID_tbl_Anbar = Int32.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString());
                                        kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                                        if (kala_class.Update_Avl_Tedad_Kala_Taransaction() == false)
                                        { throw new Exception(); }
                                    }
                                    else
                                    {
                                        // Reads the opening-document line of the old warehouse.
                                        // Rows[0] is read without a count check, so a missing line
                                        // raises an exception and leads to a rollback.
                                        dtSearch1 = kala_class.select_Taransaction(@"SELECT ID_tbl_S2,Bedehkar_S2 FROM tbl_S2
                                        WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                        AND Name_tbl_Self_Hesab_S2=N'tbl_Anbar' AND ID_tbl_Self_Hesab_S2=" + dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString() +
                                        " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                        // The old opening total is count times unit price from
                                        // dtOld_Kala. Example: a line of 8,000,000 and an old
                                        // total of 10 × 500,000 = 5,000,000 leave 3,000,000. When
                                        // the line is not larger than that total, for example
                                        // exactly 5,000,000, the whole line is deleted rather than
                                        // left at zero or below.
                                        if (double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) > Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) * Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString()))
                                        {
                                            cls._Bedehkar_S2 = double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) - Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) * Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString());
                                            cls._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (cls.Update_Bedehkar_S2_Taransaction() == false) { throw new Exception(); }
                                        }
                                        else
                                        {
                                            // Delete2_Taransaction receives tbl_Anbar, the old
                                            // warehouse ID, Eftetahye and the opening document ID;
                                            // _ID_tbl_S2 is not assigned in this step.
                                            cls._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                                            cls._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString());
                                            cls._Created_By_Tb_N_S2 = "Eftetahye";
                                            cls._Created_By_Tb_I_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());                                            
                                            cls._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                            if (cls.Delete2_Taransaction() == false)
                                            { throw new Exception(); }
                                        }

                                        // The item's Tedad_Fi_Kala_class row for the current year
                                        // is deleted, matching the insert made when the opening
                                        // balance was added.
                                        Tedad_Fi_Kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                                        Tedad_Fi_Kala_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                                        if (Tedad_Fi_Kala_class.Delete_Taransaction() == false)
                                        { throw new Exception(); }
                                    }
                                }
                                else
                                {
                                    // Any dialog result other than No restores the stored opening
                                    // values on the row, so row and journal keep matching.
                                    kala_class._Avl_Tedad_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString());
                                    kala_class._Avl_Fii_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString());
                                    kala_class._Avl_ID_tbl_Anbar = Int32.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString());
                                    kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                                    if (kala_class.Update_Avl_Tedad_Kala_Taransaction() == false)
                                    { throw new Exception(); }
                                }
                            }

                            // Case two is addition: no stored unit price and a positive new one.
                            // The steps match the New path but use the item's stored ID instead of
                            // a freshly read one.
                            if (Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString()) <= 0 && Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) > 0)
                            {
                                string st_NewText = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                st_NewText = st_NewText + " ،و با اضافه کردن مانده اول دوره برای " + TName_Kala.Text.Trim() + Environment.NewLine;
                                st_NewText = st_NewText + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                st_NewText = st_NewText + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                st_NewText = st_NewText + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult msgRes = MsgBox.ShowMessage(0, st_NewText, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                                if (msgRes == DialogResult.No)
                                {
                                    // The new total from TGimat_Kol_Aval_Dore is added to the
                                    // chosen warehouse's line, or a new line is built for that
                                    // warehouse as in New.
                                    dtSearch1 = kala_class.select_Taransaction(@"SELECT ID_tbl_S2,Bedehkar_S2 FROM tbl_S2
                                    WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                    AND Name_tbl_Self_Hesab_S2=N'tbl_Anbar' AND ID_tbl_Self_Hesab_S2=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString() +
                                    " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                    if (dtSearch1.Rows.Count > 0)
                                    {
                                        cls._Bedehkar_S2 = double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) + Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", ""));
                                        cls._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                        if (cls.Update_Bedehkar_S2_Taransaction() == false) { throw new Exception(); }
                                    }
                                    else
                                    {
                                        dtSearch1 = kala_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString());
                                        cls._Name_Hst_S2 = dtSearch1.Rows[0]["Name_Anbar"].ToString();
                                        cls._Code_Hst_S2 = dtSearch1.Rows[0]["Code_Anbar"].ToString();
                                        cls._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                        cls._Code_HsMt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();

                                        cls._Code_HsKt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                                        cls._Code_HsGt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);

                                        cls._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                                        cls._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_Anbar"].ToString());
                                        cls._Desc_S2 = "موجودی اول دوره کالا";
                                        cls._Bedehkar_S2 = Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", ""));
                                        cls._Bestankar_S2 = 0;
                                        cls._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                        cls._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                        cls._Created_By_Tb_N_S2 = "Eftetahye";
                                        cls._Created_By_Tb_I_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                        if (cls.Insert_Taransaction() == false) { throw new Exception(); }
                                    }                                     

                                    Tedad_Fi_Kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                                    Tedad_Fi_Kala_class._ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                                    Tedad_Fi_Kala_class._Avl_Td_Kala = Double.Parse(TTedad_Aval_Dore.Text.Trim());
                                    Tedad_Fi_Kala_class._Avl_Fi_Kala = Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", ""));
                                    Tedad_Fi_Kala_class._Last_Bah_Tam_Kala = Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", ""));
                                    Tedad_Fi_Kala_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                                    if (Tedad_Fi_Kala_class.Insert_Taransaction() == false)
                                    { throw new Exception(); }
                                }
                                else
                                {
                                    // Declining leaves the item with no opening stock: the values
                                    // just written by the update are set back to zero.
                                    kala_class._Avl_Tedad_Kala = 0;
                                    kala_class._Avl_Fii_Kala = 0;
                                    kala_class._Avl_ID_tbl_Anbar = 0;
                                    kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());

                                    if (kala_class.Update_Avl_Tedad_Kala_Taransaction() == false)
                                    { throw new Exception(); }

                                }
                            }

                            // Case three is change: both the old and the new unit prices are
                            // positive.
                            if (Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString()) > 0 && Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) > 0)
                            {

                                string st_NewText = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                st_NewText = st_NewText + " ،و با تغییر دادن مانده اول دوره برای " + TName_Kala.Text.Trim() + Environment.NewLine;
                                st_NewText = st_NewText + "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                st_NewText = st_NewText + "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                st_NewText = st_NewText + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult msgRes = MsgBox.ShowMessage(0, st_NewText, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (msgRes == DialogResult.No)
                                {
                                    // If Check_Mojodi_Kala_When_Edit_AvalDore returns false, the
                                    // stored values are written back and the journal is left as it
                                    // was.
                                    if (Check_Mojodi_Kala_When_Edit_AvalDore() == false)
                                    {
                                        kala_class._Avl_Tedad_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString());
                                        kala_class._Avl_Fii_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString());
                                        kala_class._Avl_ID_tbl_Anbar = Int32.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString());
                                        kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                                        if (kala_class.Update_Avl_Tedad_Kala_Taransaction() == false)
                                        { throw new Exception(); }

                                    }
                                    else
                                    {
                                        // Same warehouse: the old total is taken off and the new
                                        // total added to the same line in two separate updates.
                                        // The line is read again in between so the addition starts
                                        // from the reduced amount. Example: 8,000,000 − 10 ×
                                        // 500,000 = 3,000,000, then + 6,000,000 gives 9,000,000.
                                        if (Int32.Parse(cmbAnbar.SelectedValue.ToString())== Int32.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()))
                                        {
                                            dtSearch1 = kala_class.select_Taransaction(@"SELECT ID_tbl_S2,Bedehkar_S2 FROM tbl_S2
                                            WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                            AND Name_tbl_Self_Hesab_S2=N'tbl_Anbar' AND ID_tbl_Self_Hesab_S2=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString() +
                                            " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                            cls._Bedehkar_S2 = double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) - Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) * Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString());
                                            cls._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (cls.Update_Bedehkar_S2_Taransaction() == false) { throw new Exception(); }



                                            dtSearch1 = kala_class.select_Taransaction(@"SELECT ID_tbl_S2,Bedehkar_S2 FROM tbl_S2
                                            WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                            AND Name_tbl_Self_Hesab_S2=N'tbl_Anbar' AND ID_tbl_Self_Hesab_S2=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString() +
                                            " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                            cls._Bedehkar_S2 = double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) + Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", ""));
                                            cls._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                            if (cls.Update_Bedehkar_S2_Taransaction() == false) { throw new Exception(); }
                                            
                                        }
                                        // Warehouse changed: the old warehouse's line is reduced
                                        // by the old total, or deleted when nothing positive would
                                        // remain, and then the new warehouse's line is raised or
                                        // created. Example: an old line of 5,000,000 with an old
                                        // total of 5,000,000 leaves 0, which is not above zero, so
                                        // that line is deleted.
                                        if (Int32.Parse(cmbAnbar.SelectedValue.ToString()) != Int32.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()))
                                        {
                                            dtSearch1 = kala_class.select_Taransaction(@"SELECT ID_tbl_S2,Bedehkar_S2 FROM tbl_S2
                                            WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                            AND Name_tbl_Self_Hesab_S2=N'tbl_Anbar' AND ID_tbl_Self_Hesab_S2=" + dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString() +
                                            " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                            if (double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString())- Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) * Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString()) > 0)
                                            {
                                                cls._Bedehkar_S2 = double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) - Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) * Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString());
                                                cls._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                                if (cls.Update_Bedehkar_S2_Taransaction() == false) { throw new Exception(); }
                                            }
                                            else
                                            {
                                                cls._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                                                cls._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString());
                                                cls._Created_By_Tb_N_S2 = "Eftetahye";
                                                cls._Created_By_Tb_I_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());                                                
                                                cls._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                                if (cls.Delete2_Taransaction() == false)
                                                { throw new Exception(); }
                                            }

                                            // After the old line is handled, the new warehouse's
                                            // line is looked up. It exists when another item has
                                            // already put opening stock there, and then it is
                                            // increased instead of recreated.
                                            dtSearch1 = kala_class.select_Taransaction(@"SELECT ID_tbl_S2,Bedehkar_S2 FROM tbl_S2
                                            WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                            AND Name_tbl_Self_Hesab_S2=N'tbl_Anbar' AND ID_tbl_Self_Hesab_S2=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString() +
                                            " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                            if (dtSearch1.Rows.Count > 0)
                                            {
                                                cls._Bedehkar_S2 = double.Parse(dtSearch1.Rows[0]["Bedehkar_S2"].ToString()) + Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", ""));
                                                cls._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                                if (cls.Update_Bedehkar_S2_Taransaction() == false)
                                                { throw new Exception(); }
                                            }
                                            else
                                            {
                                                dtSearch1 = kala_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                                inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                where ID_tbl_Anbar=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString());
                                                cls._Name_Hst_S2 = dtSearch1.Rows[0]["Name_Anbar"].ToString();
                                                cls._Code_Hst_S2 = dtSearch1.Rows[0]["Code_Anbar"].ToString();
                                                cls._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                cls._Code_HsMt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();

                                                cls._Code_HsKt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                                                cls._Code_HsGt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);

                                                cls._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                                                cls._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_Anbar"].ToString());
                                                cls._Desc_S2 = "موجودی اول دوره کالا";
                                                cls._Bedehkar_S2 = Double.Parse(TGimat_Kol_Aval_Dore.Text.Trim().Replace(",", ""));
                                                cls._Bestankar_S2 = 0;
                                                cls._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                                cls._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                                cls._Created_By_Tb_N_S2 = "Eftetahye";
                                                cls._Created_By_Tb_I_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                                if (cls.Insert_Taransaction() == false) { throw new Exception(); }
                                            }
                                        }

                                        // Update1_Taransaction rewrites the item's row for the
                                        // current year with the new warehouse, count and unit
                                        // price. Last_Bah_Tam_Kala again equals the unit price.
                                        Tedad_Fi_Kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                                        Tedad_Fi_Kala_class._ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                                        Tedad_Fi_Kala_class._Avl_Td_Kala = Double.Parse(TTedad_Aval_Dore.Text.Trim());
                                        Tedad_Fi_Kala_class._Avl_Fi_Kala = Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", ""));
                                        Tedad_Fi_Kala_class._Last_Bah_Tam_Kala = Double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", ""));
                                        Tedad_Fi_Kala_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                                        if (Tedad_Fi_Kala_class.Update1_Taransaction() == false)
                                        { throw new Exception(); }
                                    }
                                }
                                else
                                {
                                    // Declining the change restores the stored opening values,
                                    // leaving both row and journal as they were before this save.
                                    kala_class._Avl_Tedad_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString());
                                    kala_class._Avl_Fii_Kala = Double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString());
                                    kala_class._Avl_ID_tbl_Anbar = Int32.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString());
                                    kala_class._ID_tbl_Kala = Int64.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                                    if (kala_class.Update_Avl_Tedad_Kala_Taransaction() == false)
                                    { throw new Exception(); }
                                }
                            }
                        }
                    }

                    // The grid's current row is refreshed before the commit, so these three cells
                    // show the new values without reloading the whole list.
                    DGKala["Name_Kala", DGKala.CurrentRow.Index].Value = TName_Kala.Text.Trim();
                    DGKala["Code_Kala", DGKala.CurrentRow.Index].Value = TCode_Kala.Text.Trim();
                    DGKala["Shenase_Kala", DGKala.CurrentRow.Index].Value = TShenase_Kala.Text.Trim();

                    // The edit log puts the stored D_Ma_Kala and D_Av_Kala values from dtOld_Kala
                    // next to the new values from TDarsad_Maliyat and TDarsad_Avarez.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ويرايش اطلاعات کالا - قبل از ويرايش*" + Environment.NewLine;
                    log_class._Log_Description += "نام : " + TName_Kala.Text + Environment.NewLine;
                    log_class._Log_Description += "کد : " + TCode_Kala.Text + Environment.NewLine;
                    log_class._Log_Description += "درصد ماليات قدیمی : " + dtOld_Kala.Rows[0]["D_Ma_Kala"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "درصد عوارض قدیمی : " + dtOld_Kala.Rows[0]["D_Av_Kala"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "درصد ماليات جدید : " + TDarsad_Maliyat.Text + Environment.NewLine;
                    log_class._Log_Description += "درصد عوارض جدید : " + TDarsad_Avarez.Text + Environment.NewLine;
                    log_class._Log_Description += "گروه کالا : " + cmbKala_Selected_Group.Text; ;
                    log_class._Form_Name = "فرم تعریف کالا";
                    // As in New, the log insert is the final write, and its failure throws before
                    // the commit.
                    if (log_class.insert1() == false)
                    { throw new Exception(); }
                    // Commit, dispose and null follow the same order as in New, so the catch rolls
                    // nothing back if the following lines fail.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;

                    MsgBox.ShowMessage(0, ".کالا با موفقیت ويرايش گرديد", "ثبت کالا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    
                    // dtKala is refreshed with the four list columns and the form is cleared with
                    // Clear_Value_TextBoxs(false). The grid itself was already updated directly
                    // above.
                    dtKala = kala_class.select("select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala from tbl_Kala");
                    Clear_Value_TextBoxs(false);
                }
            }
            catch (Exception ex)
            {
                // ex.Message is shown as is; for the bare exceptions thrown after a false return
                // it is the framework's generic text. Rollback happens only while objTrans is
                // still set, meaning no commit has happened, and afterwards it is disposed and
                // nulled as after a commit.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback(); DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closing con1 here runs after every path, including validation returns and
                // successful commits, so each click leaves the connection closed.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
