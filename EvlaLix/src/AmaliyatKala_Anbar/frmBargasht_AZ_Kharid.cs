/*
 * Drives a purchase-return entry form. Load builds the goods table and warehouse list, then
 * Load_BB fills the header and lines (or proposes the next number) and locks the controls when
 * needed. Grid edits keep each line amount and the shown total current through Sum_Factor.
 * btnSave_Click validates the input and then writes the header, the lines and, through Save_Sanad
 * and Sanad_Line, the voucher, all on the shared DataAccessLayer transaction; it then commits and
 * reloads. btnDel_Click removes the same records the same way, and lookup dialogs pass their picks
 * back through GlobalVars fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using EvlaLix.Search_Select;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// Adds (ID 0) or edits one purchase-return invoice: the header in tbl_BB (number, date,
    /// supplier, description, totals) and one line per returned goods item in tbl_F_Aglm
    /// (Type_tbl_F "tbl_BB"), all from one warehouse, written in one transaction. The return is
    /// owed back by the supplier, so its remaining balance (BAG_BB) starts at the invoice total.
    /// Its voucher (tbl_S1/tbl_S2, lines created by "tbl_BB") is written with it, as the purchase
    /// invoice writes its own. An invoice with a receipt or a permanent voucher is shown but not changed here.
    /// </summary>
    public partial class frmBargasht_AZ_Kharid : Form
    {
        #region Variables
        /// <summary>
        /// Zero means a new invoice that has not been saved yet. After the first save it holds the
        /// id that was written, so later saves update the invoice instead of inserting another.
        /// </summary>
        long ID_tbl_BB1 = 0;
        /// <summary>
        /// The chosen supplier's id. Zero means none is chosen, and btnSave_Click refuses to save
        /// in that case.
        /// </summary>
        long ID_tbl_TarafHesab1 = 0;
        /// <summary>
        /// The invoice's voucher header id, or zero while it has none. Save_Sanad sets it after
        /// creating a voucher, so saving again in the same session rewrites that voucher instead of
        /// creating a second one.
        /// </summary>
        long ID_tbl_S1 = 0;
        /// <summary>
        /// One instance is reused for the lookup queries and for every header write, so its
        /// property values carry over from one save to the next.
        /// </summary>
        tbl_BB_Class factor_Bargasht_AZ_Kharid_class = new tbl_BB_Class();
        tbl_F_Aglm_Class Aglam_Factor_class = new tbl_F_Aglm_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Backs the grid. Each row holds one goods item with its quantity (Tedad), unit price (Fi)
        /// and line amount (Mablagh).
        /// </summary>
        DataTable dtAglam = new DataTable();
        DataTable dtAnbar = new DataTable();
        /// <summary>
        /// A scratch table that every query overwrites. Read its rows right after the select that
        /// filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        #endregion

        public frmBargasht_AZ_Kharid(long ID_tbl_BB2)
        {
            ID_tbl_BB1 = ID_tbl_BB2;
            InitializeComponent();
        }

        private void frmBargasht_AZ_Kharid_Load(object sender, EventArgs e)
        {
            try
            {
                // The number, supplier name and total cannot be typed into. The supplier is picked
                // through btnTarafHesab, and the total comes from Sum_Factor.
                txtN_BB.ReadOnly = true;
                txtName_TarafHesab.ReadOnly = true;
                txtJ_F_BB.ReadOnly = true;
                dg.ReadOnly = false;
                dg.Columns["Tedad"].ReadOnly = false;
                dg.Columns["Fi"].ReadOnly = false;
                dtAnbar = factor_Bargasht_AZ_Kharid_class.select("select ID_tbl_Anbar,Name_Anbar from tbl_Anbar order by Name_Anbar");
                cmbAnbar.DataSource = dtAnbar;
                cmbAnbar.DisplayMember = "Name_Anbar";
                cmbAnbar.ValueMember = "ID_tbl_Anbar";
                // The columns are added here only once. They must exist before Load_BB adds rows,
                // and later calls to Load_BB after a save only clear the rows.
                dtAglam.Columns.Add("ID_tbl_Kala", typeof(long));
                dtAglam.Columns.Add("Code_Kala", typeof(string));
                dtAglam.Columns.Add("Name_Kala", typeof(string));
                dtAglam.Columns.Add("Tedad", typeof(double));
                dtAglam.Columns.Add("Fi", typeof(double));
                dtAglam.Columns.Add("Mablagh", typeof(double));
                dg.DataSource = dtAglam;
                Load_BB();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void Load_BB()
        {
            string SalMaly = GlobalVars.Global_ID_tbl_SalMaly.ToString();
            // Rows are cleared first so that reloading after a save does not duplicate the lines.
            dtAglam.Rows.Clear();
            bool Locked = false;
            // A new invoice gets the financial year's highest N_BB plus one. For example, a
            // maximum of 41 gives 42. When the year has no invoices the maximum is empty, which
            // gives "1".
            if (ID_tbl_BB1 == 0)
            {
                dtSearch = factor_Bargasht_AZ_Kharid_class.select("select MAX(N_BB) as N_BB from tbl_BB where ID_tbl_SalMaly=" + SalMaly);
                txtN_BB.Text = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_BB"].ToString() != "" ? (long.Parse(dtSearch.Rows[0]["N_BB"].ToString()) + 1).ToString() : "1";
                // The Shamsi date is shown with slashes instead of dashes.
                txtDte_BB.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now).Replace("-", "/");
            }
            else
            {
                // Left joins keep the invoice row even when it has no supplier or no voucher.
                // Those columns then come back as DBNull and are read as zero.
                dtSearch = factor_Bargasht_AZ_Kharid_class.select(@"select N_BB,Dte_BB,Dsc_BB,tbl_BB.ID_tbl_TarafHesab,Name_TarafHesab,ID_tbl_DA,tbl_BB.ID_tbl_S1,Vazyat_S1
                                                                   from tbl_BB left join tbl_TarafHesab on tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   left join tbl_S1 on tbl_BB.ID_tbl_S1=tbl_S1.ID_tbl_S1 and tbl_BB.ID_tbl_SalMaly=tbl_S1.ID_tbl_SalMaly
                                                                   where ID_tbl_BB=" + ID_tbl_BB1.ToString());
                // No row means the invoice was deleted elsewhere, so the form closes without
                // loading anything.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }
                DataRow row = dtSearch.Rows[0];
                txtN_BB.Text = row["N_BB"].ToString();
                txtDte_BB.Text = row["Dte_BB"].ToString();
                txtDsc_BB.Text = row["Dsc_BB"].ToString();
                ID_tbl_TarafHesab1 = row["ID_tbl_TarafHesab"] == DBNull.Value ? 0 : long.Parse(row["ID_tbl_TarafHesab"].ToString());
                txtName_TarafHesab.Text = row["Name_TarafHesab"].ToString();
                ID_tbl_S1 = row["ID_tbl_S1"] == DBNull.Value ? 0 : Convert.ToInt64(row["ID_tbl_S1"]);
                // The invoice is locked when it has a positive ID_tbl_DA or when its voucher's
                // Vazyat_S1 is "دائم". A voucher that Save_Sanad creates is marked "موقت", so it
                // does not lock the invoice.
                Locked = (row["ID_tbl_DA"] != DBNull.Value && Convert.ToInt64(row["ID_tbl_DA"]) > 0) || row["Vazyat_S1"].ToString() == "دائم";
                dtSearch = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_F_Aglm.ID_tbl_Kala,Code_Kala,Name_Kala,Tedad,Fi_Ba_Haz,MA_Radf_K,ID_tbl_Anbar
                                                                   from tbl_F_Aglm inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                                   where Type_tbl_F=N'tbl_BB' and ID_tbl_F=" + ID_tbl_BB1.ToString() + " order by ID_tbl_F_Aglm");
                foreach (DataRow line in dtSearch.Rows)
                {
                    dtAglam.Rows.Add(line["ID_tbl_Kala"], line["Code_Kala"], line["Name_Kala"], Convert.ToDouble(line["Tedad"]), Convert.ToDouble(line["Fi_Ba_Haz"]), Convert.ToDouble(line["MA_Radf_K"]));
                    // Each line sets the warehouse combo, so the last line's warehouse is the one
                    // shown. Every line is saved with the single selected warehouse.
                    cmbAnbar.SelectedValue = Convert.ToInt32(line["ID_tbl_Anbar"]);
                }
            }
            Sum_Factor();
            // Deleting is allowed only for an invoice that is already stored and not locked.
            btnSave.Enabled = !Locked;
            btnDel.Enabled = ID_tbl_BB1 != 0 && !Locked;
            btnAdd_Kala.Enabled = !Locked;
            btnDel_Row.Enabled = !Locked;
            btnTarafHesab.Enabled = !Locked;
            dg.ReadOnly = Locked;
        }

        /// <summary>
        /// Adds up Mablagh over all rows. The cast assumes every row has a number there, which
        /// holds because rows are always added with one and CellEndEdit recalculates it. The format
        /// "#,0.####" shows 12345.5 as "12,345.5".
        /// </summary>
        private void Sum_Factor()
        {
            double Sum = 0;
            foreach (DataRow row in dtAglam.Rows)
                Sum += (double)row["Mablagh"];
            txtJ_F_BB.Text = Sum.ToString("#,0.####");
        }

        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The grid row index is used directly as the table row index. An index outside the
            // table's rows is ignored.
            if (e.RowIndex < 0 || e.RowIndex >= dtAglam.Rows.Count)
                return;
            DataRow row = dtAglam.Rows[e.RowIndex];
            // Cells left empty become 0 so that the casts below do not throw on DBNull.
            if (row["Tedad"] == DBNull.Value) row["Tedad"] = 0.0;
            if (row["Fi"] == DBNull.Value) row["Fi"] = 0.0;
            // For example, Tedad 3 and Fi 2500 give a Mablagh of 7500, and the total is then
            // recalculated.
            row["Mablagh"] = (double)row["Tedad"] * (double)row["Fi"];
            Sum_Factor();
        }

        private void btnTarafHesab_Click(object sender, EventArgs e)
        {
            GlobalVars.Global_Search_Str = "";
            // The current supplier id and name are handed to the dialog, which writes its result
            // back into the same GlobalVars fields.
            GlobalVars.Global_ID_tbl = ID_tbl_TarafHesab1.ToString();
            GlobalVars.Global_Name_Hesab_Sarfasl = txtName_TarafHesab.Text;
            frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1("", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Name");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            // When the returned id does not parse, ID_tbl_TarafHesab1 becomes 0 and the name is
            // cleared. This leaves no supplier chosen.
            long.TryParse(GlobalVars.Global_ID_tbl, out ID_tbl_TarafHesab1);
            txtName_TarafHesab.Text = ID_tbl_TarafHesab1 == 0 ? "" : GlobalVars.Global_Name_Hesab_Sarfasl;
        }

        private void btnAdd_Kala_Click(object sender, EventArgs e)
        {
            GlobalVars.Global_Search_Str = "";
            // It is reset to 0 so that closing the dialog without a pick adds nothing.
            GlobalVars.Global_ID_tbl_Kala = 0;
            frmSearch_Select_Kala frm = new frmSearch_Select_Kala("tbl_Kala");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (GlobalVars.Global_ID_tbl_Kala == 0)
                return;
            dtSearch = factor_Bargasht_AZ_Kharid_class.select("select Code_Kala,Name_Kala from tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
            // A new row starts at quantity 1 with price and amount 0. The total does not change,
            // so Sum_Factor is not called here.
            if (dtSearch.Rows.Count > 0)
                dtAglam.Rows.Add(GlobalVars.Global_ID_tbl_Kala, dtSearch.Rows[0]["Code_Kala"], dtSearch.Rows[0]["Name_Kala"], 1.0, 0.0, 0.0);
        }

        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            // A missing current row, or an index at or past the table's row count, is ignored.
            if (dg.CurrentRow == null || dg.CurrentRow.Index >= dtAglam.Rows.Count)
                return;
            dtAglam.Rows.RemoveAt(dg.CurrentRow.Index);
            Sum_Factor();
        }

        private void Show_Error(string message)
        {
            FarsiMessageBox.MsgBox.ShowMessage(0, message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any cell still being edited, so CellEndEdit recalculates its Mablagh
                // before the totals are read.
                dg.EndEdit();
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDte_BB.Text.Trim()))
                { Show_Error("!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد"); txtDte_BB.Focus(); return; }
                if (ID_tbl_TarafHesab1 == 0)
                { Show_Error(".تامین کننده انتخاب نشده است"); return; }
                if (cmbAnbar.SelectedValue == null)
                { Show_Error(".انبار انتخاب نشده است"); return; }
                if (dtAglam.Rows.Count == 0)
                { Show_Error(".کالایی در فاکتور وارد نشده است"); return; }
                double Sum = 0, Sum_Tedad = 0;
                foreach (DataRow row in dtAglam.Rows)
                {
                    // Every quantity must be above zero and every price zero or more. The first
                    // row that fails stops the save and is named in the message.
                    if ((double)row["Tedad"] <= 0 || (double)row["Fi"] < 0)
                    { Show_Error(" مقدار یا فی کالای " + row["Name_Kala"] + " صحیح نمی باشد "); return; }
                    // The total is rebuilt from the rows instead of being read back from
                    // txtJ_F_BB.
                    Sum += (double)row["Mablagh"];
                    Sum_Tedad += (double)row["Tedad"];
                }

                // The current user is read from the first row of the permissions table. That user
                // is recorded as the updater, and on a new invoice also as the creator.
                int ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                tbl_BB_Class bb = factor_Bargasht_AZ_Kharid_class;
                bb._ID_tbl_BB = ID_tbl_BB1;
                bb._Type_tbl_F = "tbl_BB";
                bb._ID_tbl_F_Kh = 0;
                bb._Type_Bargasht_Kharid = "Bargasht_Kharid_Dakheli";
                bb._N_BB = long.Parse(txtN_BB.Text);
                bb._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                bb._JM_BB = Sum;
                bb._JAv_BB = 0;
                bb._J_F_BB = Sum;
                // The remaining balance starts at the full total. JM_BB and J_F_BB also equal Sum
                // because no additions or free quantities are recorded (JAv_BB and J_Tedad_Fare_BB
                // are 0).
                bb._BAG_BB = Sum;
                bb._J_Tedad_Asl_BB = Sum_Tedad;
                bb._J_Tedad_Fare_BB = 0;
                bb._Dsc_BB = txtDsc_BB.Text.Trim();
                bb._Sh_Sofa = "";
                bb._Sh_R_Anb = "";
                bb._Sh_F_Taraf = "";
                bb._Dte_BB = txtDte_BB.Text.Trim();
                bb._Conroed_BB = false;
                bb._IS_PR = "چاپ نشده";
                bb._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                bb._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                bb._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                bb._ID_tbl_Users_Up = ID_tbl_Users;
                // On an edit this carries the existing voucher link, so the header update keeps
                // it.
                bb._ID_tbl_S1 = ID_tbl_S1;
                if (ID_tbl_BB1 == 0)
                {
                    // The creation date and time are set only on insert. Edits keep the original
                    // stamp and refresh only the last-update fields.
                    bb._Dte_C_BB = bb._Dt_Up;
                    bb._Tme_C_BB = bb._Tm_Up;
                    bb._ID_tbl_Users = ID_tbl_Users;
                    if (!bb.Insert_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                    // The new id is read back as this user's highest ID_tbl_BB. The read runs
                    // inside the same transaction, so it can see the row that was just inserted.
                    dtSearch = bb.select_Taransaction("select ID_tbl_BB from tbl_BB where ID_tbl_Users=" + ID_tbl_Users.ToString() + " order by ID_tbl_BB desc");
                    bb._ID_tbl_BB = long.Parse(dtSearch.Rows[0]["ID_tbl_BB"].ToString());
                }
                else
                {
                    if (!bb.Update_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                    if (!bb.Update_LastUp_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                }
                Aglam_Factor_class._ID_tbl_F = bb._ID_tbl_BB;
                Aglam_Factor_class._Type_tbl_F = "tbl_BB";
                // All stored lines of this invoice are deleted and then written again from the
                // grid. On a new invoice there are none to remove.
                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                foreach (DataRow row in dtAglam.Rows)
                {
                    Aglam_Factor_class._ID_tbl_Kala = (long)row["ID_tbl_Kala"];
                    Aglam_Factor_class._ID_tbl_Anbar = Convert.ToInt32(cmbAnbar.SelectedValue);
                    Aglam_Factor_class._Tedad = (double)row["Tedad"];
                    // Every quantity and price field of a line gets the same grid value, because
                    // this form has no discount or extra charges. Load_BB reads back only
                    // Fi_Ba_Haz and MA_Radf_K.
                    Aglam_Factor_class._V_Asl = (double)row["Tedad"];
                    Aglam_Factor_class._Fi_Bed_Haz = (double)row["Fi"];
                    Aglam_Factor_class._Fi_Ba_Takh = (double)row["Fi"];
                    Aglam_Factor_class._Fi_Ba_Haz = (double)row["Fi"];
                    Aglam_Factor_class._MA_Radf_K = (double)row["Mablagh"];
                    Aglam_Factor_class._M_KHLS = (double)row["Mablagh"];
                    Aglam_Factor_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                    if (!Aglam_Factor_class.Insert_Taransaction()) throw new Exception(".ذخیره ردیف فاکتور انجام نشد");
                }
                // The voucher is written before the commit, so the invoice, its lines and its
                // voucher are committed or rolled back together.
                Save_Sanad(bb, Sum, ID_tbl_Users);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                DataLayer.DataAccessLayer.con1.Close();
                // Adopting the stored id makes the reload fetch the saved record and enable
                // Delete.
                ID_tbl_BB1 = bb._ID_tbl_BB;
                Load_BB();
                FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از خرید ذخیره شد", "پیغام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Any failure after writing began, including exceptions from the data calls, rolls
                // back the header, line and voucher writes together.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                DataLayer.DataAccessLayer.con1.Close();
                Show_Error(ex.Message);
            }
        }

        /// <summary>
        /// The return's voucher: the supplier (210101) owes the total back and the warehouse's goods
        /// account gives the goods out. A new return gets the year's next voucher number and id;
        /// an edit writes the lines again on its own voucher.
        /// </summary>
        private void Save_Sanad(tbl_BB_Class bb, double Sum, int ID_tbl_Users)
        {
            string SalMaly = GlobalVars.Global_ID_tbl_SalMaly.ToString();
            string Desc = " بابت فاکتور برگشت از خرید به شماره " + txtN_BB.Text + " - طرف حساب " + txtName_TarafHesab.Text;
            // The total is set before the branch, so both the new voucher insert and Update_J_S1
            // on an existing voucher store it.
            s1_class._J_S1 = Sum;
            if (ID_tbl_S1 == 0)
            {
                dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + SalMaly);
                // The next voucher number is the year's maximum plus one. For example, 17 gives
                // 18. A year with no vouchers starts at 2.
                s1_class._Number_S1 = dtSearch.Rows.Count == 0 || dtSearch.Rows[0]["Last_Number_S1"].ToString() == "" ? 2 : long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                // The id comes from a sequence named per financial year. For example, year id 3
                // uses Seq_ID_tbl_S1_3.
                dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR Seq_ID_tbl_S1_" + SalMaly + " AS Last_ID_tbl_S1");
                ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                s1_class._ID_tbl_S1 = ID_tbl_S1;
                s1_class._Date_S1 = bb._Dte_BB;
                s1_class._Time_S1 = bb._Tm_Up;
                s1_class._Desc_S1 = Desc;
                s1_class._Type_ES1 = "Sayer";
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Vazyat_S1 = "موقت";
                s1_class._Date_C_S1 = bb._Dt_Up;
                s1_class._Time_C_S1 = bb._Tm_Up;
                s1_class._ID_tbl_Users = ID_tbl_Users;
                if (!s1_class.Insert_Taransaction()) throw new Exception(".ذخیره سند انجام نشد");
                // The invoice header is linked to the new voucher inside the same transaction.
                bb._ID_tbl_S1 = ID_tbl_S1;
                if (!bb.Update_ID_tbl_S1_Taransaction()) throw new Exception(".ذخیره سند انجام نشد");
            }
            else
            {
                s1_class._ID_tbl_S1 = s2_class._ID_tbl_S1 = ID_tbl_S1;
                // An existing voucher keeps its number and id. Its lines are deleted and rewritten
                // below, and only its total is updated.
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction() || !s1_class.Update_J_S1_Taransaction()) throw new Exception(".ذخیره سند انجام نشد");
            }
            // The comma join of one supplier and one warehouse gives a single row with both codes
            // and account names. When either is missing, Rows[0] throws and the whole save rolls
            // back.
            dtSearch = s1_class.select_Taransaction(@"select Code_TarafHesab,Code_Anbar,Name_Anbar,Code_Hesab_Sarfasl_Moein_Anbar,
                (select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101') as Name_Taraf_Moein,
                (select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=Code_Hesab_Sarfasl_Moein_Anbar) as Name_Anbar_Moein
                from tbl_TarafHesab, tbl_Anbar where tbl_TarafHesab.ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1 + " and tbl_Anbar.ID_tbl_Anbar=" + Convert.ToInt32(cmbAnbar.SelectedValue));
            DataRow H = dtSearch.Rows[0];
            // The supplier line is debited with the total and the warehouse's goods account is
            // credited with the same amount, so the voucher balances.
            Sanad_Line(txtName_TarafHesab.Text, H["Code_TarafHesab"].ToString(), H["Name_Taraf_Moein"].ToString(), "210101", "tbl_TarafHesab", ID_tbl_TarafHesab1, Desc, Sum, 0, bb._ID_tbl_BB);
            Sanad_Line(H["Name_Anbar"].ToString(), H["Code_Anbar"].ToString(), H["Name_Anbar_Moein"].ToString(), H["Code_Hesab_Sarfasl_Moein_Anbar"].ToString(), "tbl_Anbar",
                Convert.ToInt64(cmbAnbar.SelectedValue), Desc, 0, Sum, bb._ID_tbl_BB);
        }

        private void Sanad_Line(string Name_Hst, string Code_Hst, string Name_HsMt, string Code_HsMt, string Name_tbl, long ID_tbl, string Desc, double Bedehkar, double Bestankar, long ID_tbl_BB)
        {
            s2_class._Name_Hst_S2 = Name_Hst;
            s2_class._Code_Hst_S2 = Code_Hst;
            s2_class._Name_HsMt_S2 = Name_HsMt;
            s2_class._Code_HsMt_S2 = Code_HsMt;
            // The higher account levels are prefixes of the given code. For example, "210101"
            // gives "2101" and "21". A code shorter than four characters throws, and the save is
            // rolled back.
            s2_class._Code_HsKt_S2 = Code_HsMt.Substring(0, 4);
            s2_class._Code_HsGt_S2 = Code_HsMt.Substring(0, 2);
            s2_class._Name_tbl_Self_Hesab_S2 = Name_tbl;
            s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl;
            s2_class._Desc_S2 = Desc;
            s2_class._Bedehkar_S2 = Bedehkar;
            s2_class._Bestankar_S2 = Bestankar;
            // Uses the field rather than a parameter, so Save_Sanad must have set ID_tbl_S1 before
            // any line is written.
            s2_class._ID_tbl_S1 = ID_tbl_S1;
            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از خرید";
            s2_class._Created_By_Tb_N_S2 = "tbl_BB";
            // Each line records the invoice that created it through its table name and id.
            s2_class._Created_By_Tb_I_S2 = ID_tbl_BB;
            if (!s2_class.Insert_Taransaction()) throw new Exception(".ذخیره سند انجام نشد");
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_BB1 == 0)
                    return;
                DialogResult dlgRslt = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // As on the neighbouring screens, the button captioned "بله" answers DialogResult.No.
                if (dlgRslt != DialogResult.No)
                    return;
                // The lines are deleted first, then the header, then the voucher lines and finally
                // the voucher header. All of these run on the shared transaction, which is
                // committed once at the end.
                Aglam_Factor_class._ID_tbl_F = ID_tbl_BB1;
                Aglam_Factor_class._Type_tbl_F = "tbl_BB";
                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception(".حذف فاکتور انجام نشد");
                factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_BB1;
                if (!factor_Bargasht_AZ_Kharid_class.Delete_ID_tbl_BB_Taransaction()) throw new Exception(".حذف فاکتور انجام نشد");
                s2_class._ID_tbl_S1 = ID_tbl_S1;
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception(".حذف فاکتور انجام نشد");
                s1_class._ID_tbl_S1 = ID_tbl_S1;
                if (!s1_class.Delete_Taransaction()) throw new Exception(".حذف فاکتور انجام نشد");
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                DataLayer.DataAccessLayer.con1.Close();
                // After a successful delete the form closes, since there is no longer a record to
                // show.
                Close();
            }
            catch (Exception ex)
            {
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                DataLayer.DataAccessLayer.con1.Close();
                Show_Error(ex.Message);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmBargasht_AZ_Kharid_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 saves only while Save is enabled, so a locked invoice cannot be saved from the
            // keyboard either. The handlers ignore their arguments, so passing null is harmless.
            if (e.KeyCode == Keys.F2 && btnSave.Enabled)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
