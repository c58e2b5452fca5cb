/*
 * A modal picker that lists rows from one of several tables in a single four-column grid and hands
 * the chosen row's ID back through GlobalVars.Global_ID_tbl_Kala. The string given to the
 * constructor picks the source: "tbl_Formol_Tld", "tbl_Tld_Prj", "tbl_Conflict" and "tbl_Arz" each
 * have their own branch, and any other value uses tbl_Kala. Every query aliases its columns to
 * ID_tbl_Kala, Name_Kala, Code_Kala and Ful_Bach_Nam, so the fixed grid columns bind by
 * DataPropertyName whatever the source. Loading sets headers and layout, then either replays the
 * shared search text or fills the full list, and each of the three search boxes re-queries on
 * every keystroke. Choosing a row re-checks that it still exists before writing its ID and closing
 * the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer.Factor;
using ClassLayer;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Tolid;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_Select_Kala : Form
    {
        #region Variables
        /// <summary>
        /// Source selector, set once by the constructor and compared by exact string in every
        /// method that branches; an unknown or empty value takes the tbl_Kala path everywhere.
        /// </summary>
        string Type_Page_To_Show = "";
        /// <summary>
        /// Used here only to run queries: every select, whatever the mode, goes through its select
        /// method, which returns a DataTable.
        /// </summary>
        tbl_Kala_Class kala_class = new tbl_Kala_Class();
        /// <summary>
        /// Rows currently bound to DG; each load or filter replaces it with a new table, and
        /// FormClosed disposes whichever table was bound last.
        /// </summary>
        DataTable dtKala = new DataTable();
        /// <summary>
        /// Result of the existence check made before a choice is accepted; only its row count is
        /// read, and zero means the record is gone.
        /// </summary>
        DataTable dtSearch = new DataTable();
        #endregion

        //NolStart:''رویه سازنده کلاس
        public frmSearch_Select_Kala(string Type_Page_To_Show1)
        {
            //NolStart:''این متغیر برای تعیین جدول مبدا آن در جست و جوسازی و تعیین سرفصل بعد از تعریف یک کالا یا حساب استفاده میگردد
            Type_Page_To_Show = Type_Page_To_Show1;
            //NolEnd:
            InitializeComponent();
        }
        //NolEnd:

        //NolStart:''آماده سازی متن جست و جو برای درج در دستور
        private static string Sql_Like(string text)
        {
            // Trims the typed text and doubles each single quote so the quote stays inside the
            // N'%...%' literal it is pasted into, e.g. " ab'c" becomes "ab''c". The % and _
            // characters are left as typed, so they keep their LIKE wildcard meaning.
            return text.Trim().Replace("'", "''");
        }
        //NolEnd:

        //NolStart:''رویداد مربوط به فرم جست و جوسازی کالا و یا خدمات و سرفصلهای حسابداری عمومی و تفصیلی و یا واحد پول
        private void frmSearch_Select_Kala_Load(object sender, EventArgs e)
        {
            // Runs at Load and again from btnNew_Click after an editor closes, so every step here
            // has to give the same result when repeated. AutoGenerateColumns is turned off so a
            // bound table adds no columns of its own and only the four columns built in
            // InitializeComponent show.
            try
            {
                //NolStart:''مشحص میکنیم که خاصیت خودکار جدول برای ایجاد ستون ها وجود نداشته باشد
                DG.AutoGenerateColumns = false;
                //NolEnd:
                if (Type_Page_To_Show == "tbl_Formol_Tld")
                {
                    // Columns 0, 1 and 2 are Name_Kala, Code_Kala and Ful_Bach_Nam in the order
                    // InitializeComponent added them; only the header text changes here, and the
                    // DataPropertyName bindings stay the same.
                    DG.Columns[0].HeaderText = "نام محصول";
                    DG.Columns[1].HeaderText = "شماره فرمول";
                    DG.Columns[2].HeaderText = "نام فرمول تولید";
                }

                else if (Type_Page_To_Show == "tbl_Tld_Prj")
                {
                    // This source has no third field, so the name column and its search box are
                    // widened to 400, the code column and its box set to 150, both boxes moved to
                    // match the new widths, and the third column and the group search box hidden.
                    DG.Columns[0].HeaderText = "نام پروژه";
                    DG.Columns[0].Width = 400;
                    tName_Kala.Width = 400;
                    tName_Kala.Location = new Point(170, 2);
                    DG.Columns[1].HeaderText = "کد پروژه";
                    DG.Columns[1].Width = 150;
                    tCode_Kala.Width = 150;
                    tCode_Kala.Location = new Point(15, 2);
                    // Hiding column 2 only hides it; the queries for this mode still fill
                    // Ful_Bach_Nam with N'' so the binding always has a column to read.
                    DG.Columns[2].Visible = false;
                    tName_Group_Kala.Visible = false;
                }
                else if (Type_Page_To_Show == "tbl_Conflict")
                {
                    // Same layout as the tbl_Tld_Prj branch; here the Code_Kala slot carries
                    // Dt_Conflict, as both Load_Dt and the code-box filter alias it.
                    DG.Columns[0].HeaderText = "شماره مغایرت";
                    DG.Columns[0].Width = 400;
                    tName_Kala.Width = 400;
                    tName_Kala.Location = new Point(170, 2);
                    DG.Columns[1].HeaderText = "تاریخ مغایرت";
                    DG.Columns[1].Width = 150;
                    tCode_Kala.Width = 150;
                    tCode_Kala.Location = new Point(15, 2);
                    DG.Columns[2].Visible = false;
                    tName_Group_Kala.Visible = false;
                }
                else if (Type_Page_To_Show == "tbl_Arz")
                {
                    // tbl_Arz keeps the default layout and all three search boxes; only the
                    // headers change.
                    DG.Columns[0].HeaderText = "نام ارز";
                    DG.Columns[1].HeaderText = "کد ایزو";
                    DG.Columns[2].HeaderText = "نوع گرد کردن";
                }
                else
                {
                    //NolStart:''در صورتی که کاربر حق تعریف نداشته باشد دکمه تعریف جدید را غیر فعال مینمائیم
                    DataRow row = GlobalVars.userr_class.GetUserPermission("itmKala_Save_Edit");
                    // Only the tbl_Kala path checks a permission: a null row from
                    // GetUserPermission for "itmKala_Save_Edit" disables btnNew, which also blocks
                    // F5 because the KeyDown handler tests btnNew.Enabled. The other modes leave
                    // btnNew in its initial enabled state.
                    if (row == null)
                        btnNew.Enabled = false;
                    //NolEnd:
                }
                //NolStart:''در صورتی که مقدار قبلی در متغیر جست و جو سازی وجود داشته باشد مقدار در متن نمایشگر قرار میگیرد
                if (GlobalVars.Global_Search_Str != "")
                {
                    // A non-empty GlobalVars.Global_Search_Str makes the list start already
                    // filtered by name instead of loading every row.
                    tName_Kala.Text = GlobalVars.Global_Search_Str;
                    // Setting Text raises TextChanged only when the value differs, so this direct
                    // call makes the filter run even when the box already held the same text, as
                    // on the reload from btnNew_Click.
                    tName_Kala_TextChanged(null, null);
                    // Puts the caret after the first character with nothing selected; for a
                    // one-character search text that is the end of the text.
                    tName_Kala.Select(1, 0);
                }
                else
                {
                    //NolStart:''فراخوانی زیررویه نمایشگر جست و جوسازی
                    Load_Dt();
                    //NolEnd:
                }
                //NolEnd:
            }
            catch (Exception ex)
            {
                // Any failure is shown with the exception message, and the form stays open with
                // whatever rows were bound before.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //NolStart:''زیررویه نمایشگر جست و جوسازی
        private void Load_Dt()
        {
            // Fills the grid with the full, unfiltered list for the current mode; called at Load
            // when no search text is carried over, and from the TextChanged handlers when a search
            // is cleared.
            try
            {
                if (Type_Page_To_Show == "tbl_Formol_Tld")
                {
                    // Two sources joined by UNION: formulas with St_Formol_Tld = N'True', and
                    // formulas referenced by tbl_Send_Tld rows of the current
                    // GlobalVars.Global_ID_tbl_SalMaly, whatever their status. UNION drops
                    // identical rows, so a formula found by both halves is listed once; Name_Kala
                    // comes from tbl_Kala through ID_tbl_Kala_Product.
                    dtKala = kala_class.select(@"SELECT ID_tbl_Formol_Tld as ID_tbl_Kala,Name_Kala,Number_Formol_Tld as Code_Kala,Name_Formol_Tld as Ful_Bach_Nam
                                                       from tbl_Formol_Tld
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where St_Formol_Tld=N'True'
                                                       union
                                                       SELECT tbl_Send_Tld.ID_tbl_Formol_Tld as ID_tbl_Kala,Name_Kala,Number_Formol_Tld as Code_Kala,Name_Formol_Tld as Ful_Bach_Nam
                                                       from tbl_Send_Tld
                                                       inner join tbl_Formol_Tld on tbl_Send_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where tbl_Send_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                }
                else if (Type_Page_To_Show == "tbl_Tld_Prj")
                {

                    // Only rows with State='True'; N'' fills the Ful_Bach_Nam slot, which Load
                    // hides for this mode.
                    dtKala = kala_class.select(@"SELECT ID_tbl_Tld_Prj as ID_tbl_Kala,
                                                    Name_Tld_Prj as Name_Kala,
                                                    Code_Tld_Prj as Code_Kala,
													N'' as Ful_Bach_Nam
                                                    FROM tbl_Tld_Prj where State='True'");
                }
                else if (Type_Page_To_Show == "tbl_Conflict")
                {
                    // Limited to the current GlobalVars.Global_ID_tbl_SalMaly; Dt_Conflict fills
                    // the code slot.
                    dtKala = kala_class.select(@"SELECT ID_tbl_Conflict as ID_tbl_Kala,
                                                    N_Conflict as Name_Kala,
                                                    Dt_Conflict as Code_Kala,
													N'' as Ful_Bach_Nam
                                                    FROM tbl_Conflict where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                }
                else if (Type_Page_To_Show == "tbl_Arz")
                {
                    // All tbl_Arz rows with no status filter; Gerd_Arz fills the third column.
                    dtKala = kala_class.select(@"SELECT ID_tbl_Arz as ID_tbl_Kala,
                                                    Name_Arz as Name_Kala,
                                                    Code_Arz as Code_Kala,
													Gerd_Arz as Ful_Bach_Nam from tbl_Arz");
                }
                else
                {
                    // The inner join to tbl_G_Tee leaves out any tbl_Kala row whose ID_tbl_G_Tee
                    // has no match there, and only St_Kala='True' rows are kept.
                    dtKala = kala_class.select(@"SELECT ID_tbl_Kala,
                                                    Name_Kala,
                                                    Code_Kala,
													Ful_Bach_Nam
                                                    FROM tbl_Kala
                                                    INNER JOIN tbl_G_Tee on
                                                    tbl_Kala.ID_tbl_G_Tee=tbl_G_Tee.ID_tbl_G_Tee
                                                    where tbl_Kala.St_Kala='True'");
                }
                // Assigning a new table rebinds DG; with AutoGenerateColumns off, only the four
                // fixed columns show its data.
                DG.DataSource = dtKala;
            }
            catch (Exception ex)
            {
                // On failure the grid keeps its previous DataSource, which at the first load means
                // no rows at all.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //NolEnd:

        //NolStart:''رویداد کلیک کلید انتخاب سطر جاری در سطر های موجود در جدول
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The shared choose path, reached from the button, F2 or Return through the form's
            // KeyDown handler, and Enter in the grid. With an empty grid it does nothing. The ID
            // is read from the hidden ID_tbl_Kala column of the current row and looked up again,
            // since the record may have been deleted after the list was loaded.
            try
            {
                //NolStart:''در صورتی که سطری در جدول وجود داشته باشد
                if (DG.Rows.Count > 0)
                {
                    //NolStart:''در صورتی که این فرم برای نمایش فرمول تولید فراخوانی شده باشد
                    if (Type_Page_To_Show == "tbl_Formol_Tld")
                    {
                        // Each branch looks the ID up in the table the grid was filled from, so a
                        // tbl_Formol_Tld ID is checked against tbl_Formol_Tld, not tbl_Kala.
                        dtSearch = kala_class.select("select ID_tbl_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        // Zero rows means the record is gone; the message shows a 1-based row
                        // number, e.g. CurrentRow.Index 2 appears as row 3, and the return keeps
                        // the form open without writing any ID.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فرمول تولید انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    else if (Type_Page_To_Show == "tbl_Tld_Prj")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".پروژه انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    else if (Type_Page_To_Show == "tbl_Conflict")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Conflict from tbl_Conflict where ID_tbl_Conflict=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".مغایرت بانکی انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    else if (Type_Page_To_Show == "tbl_Arz")
                    {
                        // tbl_Arz IDs are checked against tbl_Arz; across the branches, only the
                        // table, key column and record type named in the message change.
                        dtSearch = kala_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    else
                    {
                        // The default check uses tbl_Kala, matching the else branches of Load and
                        // Load_Dt.
                        dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }//NolEnd:
                    //NolStart:''مقدایر مربوط به سطر جاری را در متغیر ثبت مینمائیم
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                    //NolEnd:
                    //NolStart:''بستن جاری
                    Close();
                    //NolEnd:
                }
                //NolEnd:
            }
            catch (Exception ex)
            {
                // Also reached when the ID text does not parse as a long or a query throws;
                // GlobalVars.Global_ID_tbl_Kala is then left as it was and the form stays open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //NolEnd:

        //NolStart:''رویداد کلیک کلید فراخوانی فرم جاری برای تعریف کالا یا سرفصل های حسابداری
        private void btnNew_Click(object sender, EventArgs e)
        {
            //NolStart:''شناسایی سرفصل حسابداری مورد نظر و تعریف آن در دفتر کل
            if (Type_Page_To_Show == "tbl_Formol_Tld")
                new frmFormol_Tolid().ShowDialog();
            else if (Type_Page_To_Show == "tbl_Tld_Prj")
                new frmDefine_Project().ShowDialog();
            else if (Type_Page_To_Show == "tbl_Conflict")
            {
            }
            else if (Type_Page_To_Show == "tbl_Arz")
                new frmArz().ShowDialog();
            else
                new fmKala("Kala").ShowDialog();
            // ShowDialog blocks until the editor closes, so this reload runs afterward and can
            // show a row it added. It follows the same path as the first load: the text in
            // GlobalVars.Global_Search_Str goes back into the name box if there is any, otherwise
            // the full list loads, whatever the boxes held. For tbl_Conflict no editor opens, but
            // the list still reloads.
            frmSearch_Select_Kala_Load(null, null);
            //NolEnd:
        }
        //NolEnd:

        //NolStart:''رویداد کلیک کلید انتخاب خالی
        private void btnBlank_Click(object sender, EventArgs e)
        {
            //NolStart:''مقداری برگشتی در قسمت فراخوان 0 و خالی انتخاب شده است
            GlobalVars.Global_ID_tbl_Kala = 0;
            //NolEnd:
            //NolStart:''بستن فرم جاری
            Close();
            //NolEnd:
        }
        //NolEnd:

        //NolStart:''رویداد کلیک کلید بازگشت و بستن بدون انتخاب سطر جاری فرم جاری
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes without writing GlobalVars.Global_ID_tbl_Kala, so it keeps whatever value it
            // held before the form opened; btnBlank_Click instead writes 0 to mark an empty
            // choice.
            Close();
        }
        //NolEnd:

        //NolStart:''رویداد دابل کلیک بر روی یک سطر
        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on an empty grid does nothing.
            if (DG.Rows.Count <= 0)
                return;
            // RowIndex is -1 when a column header is double-clicked, and that must not count as a
            // choice.
            if (e.RowIndex < 0)
                return;
            // The rest repeats btnSave_Click step for step, including the per-mode existence
            // check, and reads the row from DG.CurrentRow rather than e.RowIndex; a change to one
            // copy has to be made in the other as well.
            try
            {
                //NolStart:''در صورتی که سطری در جدول وجود داشته باشد
                if (DG.Rows.Count > 0)
                {
                    if (Type_Page_To_Show == "tbl_Formol_Tld")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فرمول تولید انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    else if (Type_Page_To_Show == "tbl_Tld_Prj")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".پروژه انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    else if (Type_Page_To_Show == "tbl_Conflict")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Conflict from tbl_Conflict where ID_tbl_Conflict=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".مغایرت بانکی انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    else if (Type_Page_To_Show == "tbl_Arz")
                    {
                        dtSearch = kala_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    else
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }//NolEnd:
                    //NolStart:''مقدایر مربوط به سطر جاری را در متغیر ثبت مینمائیم
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString());
                    //NolEnd:
                    //NolStart:''بستن جاری
                    Close();
                    //NolEnd:
                }
                //NolEnd:
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //NolEnd:

        //NolStart:''رویداد تغییر مقدار در متن نمایشگر نام در هر حرف که تایپ میشود
        private void tName_Kala_TextChanged(object sender, EventArgs e)
        {
            // Runs on each keystroke and once from Load. A non-empty trimmed text replaces the
            // grid with rows whose name-slot field contains it anywhere, e.g. "ab" becomes LIKE
            // N'%ab%'. Each search box binds its own single-field result, so the filters do not
            // combine: the box edited last decides what the grid shows.
            try
            {
                //NolStart:''در صورتی که مقداری در جعبه متن نام وجود داشته باشد
                if (tName_Kala.Text.Trim() != "")
                {
                    if (Type_Page_To_Show == "tbl_Formol_Tld")
                    {
                        // In both halves of the union the filter is on Name_Kala, the tbl_Kala
                        // name joined through ID_tbl_Kala_Product, so matching formulas from
                        // tbl_Send_Tld in the current GlobalVars.Global_ID_tbl_SalMaly are still
                        // added.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Formol_Tld as ID_tbl_Kala,Name_Kala,Number_Formol_Tld as Code_Kala,Name_Formol_Tld as Ful_Bach_Nam
                                                      from tbl_Formol_Tld 
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where St_Formol_Tld=N'True' and Name_Kala LIKE N'%" + Sql_Like(tName_Kala.Text) + @"%'union
                                                       SELECT tbl_Send_Tld.ID_tbl_Formol_Tld as ID_tbl_Kala,Name_Kala,Number_Formol_Tld as Code_Kala,Name_Formol_Tld as Ful_Bach_Nam
                                                       from tbl_Send_Tld
                                                       inner join tbl_Formol_Tld on tbl_Send_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where tbl_Send_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "and Name_Kala LIKE N'%" + Sql_Like(tName_Kala.Text) + "%'");
                    }
                    else if (Type_Page_To_Show == "tbl_Tld_Prj")
                    {

                        // Filters Name_Tld_Prj and keeps the State='True' rule of the full list.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Tld_Prj as ID_tbl_Kala,
                                                    Name_Tld_Prj as Name_Kala,
                                                    Code_Tld_Prj as Code_Kala,
													N'' as Ful_Bach_Nam
                                                    FROM tbl_Tld_Prj
                                                    where Name_Tld_Prj LIKE N'%" + Sql_Like(tName_Kala.Text) + "%' and  State='True'");
                    }

                    else if (Type_Page_To_Show == "tbl_Conflict")
                    {
                        // Filters N_Conflict within the current GlobalVars.Global_ID_tbl_SalMaly.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Conflict as ID_tbl_Kala,
                                                    N_Conflict as Name_Kala,
                                                    Dt_Conflict as Code_Kala,
													N'' as Ful_Bach_Nam
                                                    FROM tbl_Conflict
                                                    where tbl_Conflict.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "and N_Conflict LIKE N'%" + Sql_Like(tName_Kala.Text) + "%'");
                    }
                    else if (Type_Page_To_Show == "tbl_Arz")
                    {
                        // Filters Name_Arz; as in the full list, there is no status filter.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Arz as ID_tbl_Kala,
                                                    Name_Arz as Name_Kala,
                                                    Code_Arz as Code_Kala,
													Gerd_Arz as Ful_Bach_Nam
                                                    from tbl_Arz where Name_Arz LIKE N'%" + Sql_Like(tName_Kala.Text) + "%'");
                    }
                    else
                    {
                        // Filters Name_Kala and keeps both the St_Kala='True' rule and the
                        // tbl_G_Tee join of the full list.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Kala,
                                                    Name_Kala,
                                                    Code_Kala,
													Ful_Bach_Nam
                                                    FROM tbl_Kala
                                                    INNER JOIN tbl_G_Tee on
                                                    tbl_Kala.ID_tbl_G_Tee=tbl_G_Tee.ID_tbl_G_Tee
                                                    where Name_Kala LIKE N'%" + Sql_Like(tName_Kala.Text) + "%' and  tbl_Kala.St_Kala='True'");
                    }
                    //NolStart:''اختصاص جستجو به جدول کالاها
                    DG.DataSource = dtKala;
                    //NolEnd:
                }
                //NolStart:''در غیر این صورت
                else if (tName_Kala.Text.Trim() == "")
                    Load_Dt();
                //NolEnd:
                //NolEnd:
            }
            catch (Exception ex)
            {
                // A failed query leaves the previous rows bound and shows the message; the next
                // keystroke tries again.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //NolEnd:

        //NolStart:''رویداد تغییر مقدار در متن نمایشگر کد در هر حرف که تایپ میشود
        private void tCode_Kala_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the name box, filtering the field shown in the Code_Kala slot for
            // each mode: Number_Formol_Tld, Code_Tld_Prj, Dt_Conflict, Code_Arz or Code_Kala.
            try
            {
                //NolStart:''در صورتی که مقداری در جعبه متن نام وجود داشته باشد
                if (tCode_Kala.Text.Trim() != "")
                {
                    // The Number_Formol_Tld filter is applied to both halves of the union, as the
                    // name box does with Name_Kala.
                    if (Type_Page_To_Show == "tbl_Formol_Tld")
                    {
                        dtKala = kala_class.select(@"SELECT ID_tbl_Formol_Tld as ID_tbl_Kala,Name_Kala,Number_Formol_Tld as Code_Kala,Name_Formol_Tld as Ful_Bach_Nam
                                                      from tbl_Formol_Tld 
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where St_Formol_Tld=N'True' and Number_Formol_Tld LIKE N'%" + Sql_Like(tCode_Kala.Text) + @"%'union
                                                       SELECT tbl_Send_Tld.ID_tbl_Formol_Tld as ID_tbl_Kala,Name_Kala,Number_Formol_Tld as Code_Kala,Name_Formol_Tld as Ful_Bach_Nam
                                                       from tbl_Send_Tld
                                                       inner join tbl_Formol_Tld on tbl_Send_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where tbl_Send_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "and Number_Formol_Tld LIKE N'%" + Sql_Like(tCode_Kala.Text) + "%'");
                    }
                    else if (Type_Page_To_Show == "tbl_Tld_Prj")
                    {

                        dtKala = kala_class.select(@"SELECT ID_tbl_Tld_Prj as ID_tbl_Kala,
                                                    Name_Tld_Prj as Name_Kala,
                                                    Code_Tld_Prj as Code_Kala,
													N'' as Ful_Bach_Nam
                                                    FROM tbl_Tld_Prj
                                                    where Code_Tld_Prj LIKE N'%" + Sql_Like(tCode_Kala.Text) + "%' and  State='True'");
                    }

                    else if (Type_Page_To_Show == "tbl_Conflict")
                    {
                        // Filters Dt_Conflict, the field shown in the code column for this mode,
                        // within the current GlobalVars.Global_ID_tbl_SalMaly.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Conflict as ID_tbl_Kala,
                                                    N_Conflict as Name_Kala,
                                                    Dt_Conflict as Code_Kala,
													N'' as Ful_Bach_Nam
                                                    FROM tbl_Conflict
                                                    where tbl_Conflict.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "and Dt_Conflict LIKE N'%" + Sql_Like(tCode_Kala.Text) + "%'");
                    }
                    else if (Type_Page_To_Show == "tbl_Arz")
                    {
                        dtKala = kala_class.select(@"SELECT ID_tbl_Arz as ID_tbl_Kala,
                                                    Name_Arz as Name_Kala,
                                                    Code_Arz as Code_Kala,
													Gerd_Arz as Ful_Bach_Nam
                                                    from tbl_Arz where Code_Arz LIKE N'%" + Sql_Like(tCode_Kala.Text) + "%'");
                    }
                    else
                    {
                        // Filters Code_Kala among active tbl_Kala rows that have a tbl_G_Tee
                        // match.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Kala,
                                                    Name_Kala,
                                                    Code_Kala,
													Ful_Bach_Nam
                                                    FROM tbl_Kala
                                                    INNER JOIN tbl_G_Tee on
                                                    tbl_Kala.ID_tbl_G_Tee=tbl_G_Tee.ID_tbl_G_Tee
                                                    where Code_Kala LIKE N'%" + Sql_Like(tCode_Kala.Text) + "%' and  tbl_Kala.St_Kala='True'");
                    }
                    //NolStart:''اختصاص جستجو به جدول کالاها
                    DG.DataSource = dtKala;
                    //NolEnd:
                }
                //NolStart:''در غیر این صورت
                else if (tName_Kala.Text.Trim() == "")
                    Load_Dt();
                //NolEnd:
                //NolEnd:
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //NolEnd:

        //NolStart:''رویداد تغییر مقدار در متن نمایشگر گروه کالا در هر حرف که تایپ میشود
        private void tName_Group_Kala_TextChanged(object sender, EventArgs e)
        {
            // Filters the source of the third column: Name_Formol_Tld for formulas, Gerd_Arz for
            // tbl_Arz, and G_Nam for the default path. tbl_Tld_Prj and tbl_Conflict have no branch
            // here; Load hides this box in those modes.
            try
            {
                //NolStart:''در صورتی که مقداری در جعبه متن نام وجود داشته باشد
                if (tName_Group_Kala.Text.Trim() != "")
                {
                    // As with the other boxes, both halves of the union carry the Name_Formol_Tld
                    // filter.
                    if (Type_Page_To_Show == "tbl_Formol_Tld")
                    {
                        dtKala = kala_class.select(@"SELECT ID_tbl_Formol_Tld as ID_tbl_Kala,Name_Kala,Number_Formol_Tld as Code_Kala,Name_Formol_Tld as Ful_Bach_Nam
                                                      from tbl_Formol_Tld 
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where St_Formol_Tld=N'True' and Name_Formol_Tld LIKE N'%" + Sql_Like(tName_Group_Kala.Text) + @"%'union
                                                       SELECT tbl_Send_Tld.ID_tbl_Formol_Tld as ID_tbl_Kala,Name_Kala,Number_Formol_Tld as Code_Kala,Name_Formol_Tld as Ful_Bach_Nam
                                                       from tbl_Send_Tld
                                                       inner join tbl_Formol_Tld on tbl_Send_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where tbl_Send_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "and Name_Formol_Tld LIKE N'%" + Sql_Like(tName_Group_Kala.Text) + "%'");
                    }
                    else if (Type_Page_To_Show == "tbl_Arz")
                    {
                        // Matches Gerd_Arz, the value shown in the third column for this mode.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Arz as ID_tbl_Kala,
                                                    Name_Arz as Name_Kala,
                                                    Code_Arz as Code_Kala,
													Gerd_Arz as Ful_Bach_Nam
                                                    from tbl_Arz where Gerd_Arz LIKE N'%" + Sql_Like(tName_Group_Kala.Text) + "%'");
                    }
                    else
                    {
                        // Matches on G_Nam, a field the grid does not show, while the third column
                        // displays Ful_Bach_Nam.
                        dtKala = kala_class.select(@"SELECT ID_tbl_Kala,
                                                    Name_Kala,
                                                    Code_Kala,
													Ful_Bach_Nam
                                                    FROM tbl_Kala
                                                    INNER JOIN tbl_G_Tee on
                                                    tbl_Kala.ID_tbl_G_Tee=tbl_G_Tee.ID_tbl_G_Tee
                                                    where G_Nam LIKE N'%" + Sql_Like(tName_Group_Kala.Text) + "%' and  tbl_Kala.St_Kala='True'");
                    }
                    //NolStart:''اختصاص جستجو به جدول کالاها
                    DG.DataSource = dtKala;
                    //NolEnd:
                }
                //NolStart:''در غیر این صورت
                else if (tName_Kala.Text.Trim() == "")
                    Load_Dt();
                //NolEnd:
                //NolEnd:
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //NolEnd:

        //NolStart:''رویداد عبور ماوس از روی کلید انتخاب سطر جاری
        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            //NolStart:''نمایش توضیحات تکمیلی در مورد کاربری این کلید
            toolTip1.Show("انتخاب (F2)", btnSave);
            //NolEnd:
        }
        //NolEnd:

        //NolStart:''رویداد عبور ماوس از روی کلید جدید
        private void btnNew_MouseHover(object sender, EventArgs e)
        {
            //NolStart:''نمایش توضیحات تکمیلی در مورد کاربری این کلید
            toolTip1.Show("تعریف نوع جدید (F5)", btnNew);
            //NolEnd:
        }
        //NolEnd:

        //NolStart:''رویداد عبور ماوس از روی کلید انتخاب خالی
        private void btnBlank_MouseHover(object sender, EventArgs e)
        {
            //NolStart:''نمایش توضیحات تکمیلی در مورد کاربری این کلید
            toolTip1.Show("انتخاب خالی (Ctrl+B)", btnBlank);
            //NolEnd:
        }
        //NolEnd:

        //NolStart:''رویداد عبور ماوس از روی کلید بازگشت
        private void btnBack_MouseHover(object sender, EventArgs e)
        {
            //NolStart:''نمایش توضیحات تکمیلی در مورد کاربری این کلید
            toolTip1.Show("بازگشت از صفحه جاری (Esc)", btnBack);
            //NolEnd:
        }
        //NolEnd:

        //NolStart:''رویداد فشردن کلید بر روی صفحه کلید زمانی که فرم جاری در حالت فعال قرار دارد
        private void frmSearch_Select_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this handler sees a key before the focused control's own
            // KeyDown handler; Return therefore tries to choose the current row even while a
            // search box has focus. The else-if chain runs at most one action per key press, and
            // F5 is ignored while btnNew is disabled.
            if (e.KeyCode == Keys.F2)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Return)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.F5 && btnNew.Enabled == true)
                btnNew_Click(null, null);
            //NolStart:''در صورتی که کلید کنترل صفحه کلید فشرده شود
            else if (e.Control && e.KeyCode == Keys.B)
                btnBlank_Click(null, null);
            //NolEnd:
            else if (e.KeyCode == Keys.Escape)
                Close();
        }
        //NolEnd:
        //NolStart:''رویداد بستن فرم جاری
        private void frmSearch_Select_Kala_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the table bound last, once the form has closed and the grid no longer needs
            // it.
            dtKala.Dispose();
        }
        //NolEnd:
        //NolStart:''رویداد فشردن یک کلید در صورت فعال بودن ترکیب نام کالا و گروه کالا
        private void tName_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            //NolStart:''در صورتی که کلید بازگشت صفحه کلید فشرده شود
            if (e.KeyCode == Keys.Return)
                tCode_Kala.Focus();

            // Down moves from the name box into the grid only when the grid has rows, so the name
            // box never hands focus to an empty grid.
            if (e.KeyCode == Keys.Down)
            {
                if (DG.Rows.Count > 0)
                    DG.Focus();
            }
            //NolEnd:
        }
        //NolEnd:
        //NolStart:''رویداد فشردن یک کلید در صورت فعال بودن ترکیب نام کالا و گروه کالا
        private void tCode_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            //NolStart:''در صورتی که کلید بازگشت صفحه کلید فشرده شود
            if (e.KeyCode == Keys.Return)
                tName_Group_Kala.Focus();
            //NolEnd:
        }
        //NolEnd:
        //NolStart:''رویداد فشردن یک کلید در صورت فعال بودن ترکیب نام کالا و گروه کالا
        private void tName_Group_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            //NolStart:''در صورتی که کلید بازگشت صفحه کلید فشرده شود
            if (e.KeyCode == Keys.Return)
            {
                // Return in the last box of the name, code and group chain moves to the grid, but
                // only if it has rows; the name box's Return goes to the code box, and the code
                // box's Return goes to this box.
                if (DG.Rows.Count > 0)
                    DG.Focus();
            }
            //NolEnd:
        }
        //NolEnd:
        //NolStart:''رویداد فشردن کلید مداخل گر روی صفحه کلید
        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            //NolStart:''در صورتی که کلید مداخل گیر در صفحه کلید فشرده شود
            if (e.KeyData == Keys.Enter)
                //NolStart:''فراخوان رویداد انتخاب یک کالا یا خدمات و یا حساب دریافتنی و پرداختنی پرسنلی
                btnSave_Click(null, null);
            //NolEnd:
        }
        //NolEnd:

    }
}
