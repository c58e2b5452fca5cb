/*
 * Edits the dated sales price lists of the party groups and, in a second grid, the goods' own sale
 * prices. A list is built in an unbound grid whose hidden columns hold each row's table, item ID
 * and stored row ID, which is 0 while the row is unsaved. Saving writes the header, then compares
 * the grid with the stored rows and deletes, updates or inserts each one inside
 * DataAccessLayer.objTrans, and finally commits or rolls back. Reopening or saving a list
 * refreshes dtOld_Pricing, which Chek_AllReady_Updated checks before any later save or delete. The
 * goods-price grid is bound to dtList, writes back only its changed rows and then reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DataLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// The sales price lists of the party groups: a dated list (tbl_Pricing: number, party group,
    /// date, description) with a row for each goods or service (tbl_Aglm_Pricing: Type_tbl
    /// "tbl_Kala" or "tbl_Khedmat", Type_Price, Price), saved, listed, reopened, edited and deleted
    /// through tbl_Pricing_Class and tbl_Aglm_Pricing_Class. The sales invoices
    /// (Proc_tbl_Pricing "Select_Price_IN_FF") take for a party's goods the row of its group's
    /// latest list dated on or before the invoice: Type_Price 0 Price as the price, 1 and 3 the
    /// goods' sale price plus Price percent, 2 its cost plus Price percent.
    /// The second tab sets the goods' own sale prices (Price_Forosh_Kala, Price_Forosh_Kala_Farei
    /// of tbl_Kala).
    /// </summary>
    public partial class frmDefine_Prices_Forosh_Pro : Form
    {
        /// <summary>
        /// Used only by the goods-price grid (Load_List, btnSave_Click); the price lists go through
        /// pricing_class and aglm_pricing_class instead.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// The table behind the goods-price grid; its row states tell btnSave_Click which rows were
        /// edited since the last load.
        /// </summary>
        DataTable dtList = new DataTable();
        tbl_Pricing_Class pricing_class = new tbl_Pricing_Class();
        tbl_Aglm_Pricing_Class aglm_pricing_class = new tbl_Aglm_Pricing_Class();
        /// <summary>
        /// Converts today's date to the Shamsi text the date fields hold, and checks typed dates.
        /// </summary>
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>The reopened list's stored row (its update stamp for Chek_AllReady_Updated).</summary>
        DataTable dtOld_Pricing = new DataTable();
        /// <summary>The goods or the services the row picker offers (ID, Code, Name).</summary>
        DataTable dtKala_Khedmat = new DataTable();
        /// <summary>The price types in the order of Type_Price (0 to 3) as the sales invoices read them.</summary>
        static readonly string[] Types_Price = { "فروش نقدی (مبلغ)", "فروش اقساطی (درصد افزایش بر قیمت فروش)", "قیمت قبل از تاریخ (درصد افزایش بر بهای تمام شده)", "قیمت کالا فروش (درصد افزایش بر قیمت فروش کالا)" };

        public frmDefine_Prices_Forosh_Pro()
        {
            InitializeComponent();
        }

        private void frmDefine_Prices_Forosh_Pro_Load(object sender, EventArgs e)
        {
            try
            {
                // The same array fills both the type picker and the grid's Type_Price column, so a
                // picker index, a cell text and a stored Type_Price all name the same entry.
                cmbType_Price.Items.AddRange(Types_Price);
                // Starting on index 0 means btnAdd_Row_Click always has a valid type index to
                // store.
                cmbType_Price.SelectedIndex = 0;
                Type_Price.Items.AddRange(Types_Price);
                // The group combo's values are the group IDs, which Load_Pricing sets back with an
                // int and the save reads with Convert.ToInt32.
                cmbGroup_TF.DataSource = pricing_class.select("select ID_tbl_Group_TF,Name_Group from tbl_Group_TF order by ID_tbl_Group_TF");
                cmbGroup_TF.DisplayMember = "Name_Group";
                cmbGroup_TF.ValueMember = "ID_tbl_Group_TF";
                // Only the designer's columns are shown, so the list grid must keep a column named
                // ID_tbl_Pricing for dgPricing_CellClick to read.
                dgPricing.AutoGenerateColumns = false;
                // All four loads share one try, so a failure in any of them skips the ones after
                // it and only shows the message.
                Load_Kala_Khedmat();
                New_Pricing();
                Load_List_Pricing();
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The goods (with "کالا") or the services (with "خدمات") the row picker offers.
        /// </summary>
        private void Load_Kala_Khedmat()
        {
            // Code is cast to nvarchar for both goods and services so the picker table has the
            // same column types whichever is loaded. The combo is bound to this table unsorted, so
            // its SelectedIndex is also the row index that btnAdd_Row_Click reads.
            dtKala_Khedmat = rdoKala.Checked
                ? pricing_class.select("select ID_tbl_Kala as ID,cast(Code_Kala as nvarchar(50)) as Code,Name_Kala as Name from tbl_Kala order by Name_Kala")
                : pricing_class.select("select ID_tbl_Khedmat as ID,cast(Cde_Khedmat as nvarchar(50)) as Code,Name_Khedmat as Name from tbl_Khedmat order by Name_Khedmat");
            cmbKala_Khedmat.DataSource = dtKala_Khedmat;
            cmbKala_Khedmat.DisplayMember = "Name";
            cmbKala_Khedmat.ValueMember = "ID";
        }

        private void rdoKala_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs whenever rdoKala changes in either direction, so the picker follows both
                // choices. Rows already in the list keep their own Type_tbl and are not touched.
                Load_Kala_Khedmat();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// An empty list dated today with the year's next number.
        /// </summary>
        private void New_Pricing()
        {
            // "0" marks an unsaved list; the save and delete handlers parse this box to choose
            // between insert, update or refusal.
            txtID_tbl_Pricing.Text = "0";
            pricing_class.cmd.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            // The next number within the current financial year: with lists 1 to 7 it shows 8, and
            // with none isnull gives 0 + 1 = 1. It is only a preview, because the save computes
            // the number again.
            txtNumber_Pricing.Text = pricing_class.select("select isnull(max(Number_Pricing),0)+1 from tbl_Pricing where ID_tbl_SalMaly=@ID_tbl_SalMaly").Rows[0][0].ToString();
            txtDate_Pricing.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            txtDc_Pricing.Text = "";
            // A new list may pick its group; Load_Pricing locks it for a reopened one.
            cmbGroup_TF.Enabled = true;
            // The rows grid is unbound, so its rows are cleared directly.
            dgAglm_Pricing.Rows.Clear();
            txtPrice.Text = "";
        }

        /// <summary>
        /// The year's lists with their party groups.
        /// </summary>
        private void Load_List_Pricing()
        {
            pricing_class.cmd.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            // The left join keeps a list whose group row no longer exists, showing it with an
            // empty group name.
            dgPricing.DataSource = pricing_class.select(@"select tbl_Pricing.ID_tbl_Pricing,Number_Pricing,Date_Pricing,Name_Group,Dc_Pricing from tbl_Pricing
                                                          left join tbl_Group_TF on tbl_Group_TF.ID_tbl_Group_TF=tbl_Pricing.ID_tbl_Group_TF
                                                          where ID_tbl_SalMaly=@ID_tbl_SalMaly order by Number_Pricing");
        }

        /// <summary>
        /// Reopens the list with its rows; its party group stays (the edit writes only the date,
        /// the description and the rows).
        /// </summary>
        private void Load_Pricing(long ID_tbl_Pricing1)
        {
            pricing_class.cmd.Parameters.AddWithValue("@ID_tbl_Pricing", ID_tbl_Pricing1);
            // Kept in the field because the next save or delete passes this row to
            // Chek_AllReady_Updated.
            dtOld_Pricing = pricing_class.select("select * from tbl_Pricing where ID_tbl_Pricing=@ID_tbl_Pricing");
            // No row means the list was deleted elsewhere, so the form falls back to a new list
            // and a fresh list of lists.
            if (dtOld_Pricing.Rows.Count == 0)
            {
                MsgBox.ShowMessage(0, ".قیمت گذاری جاری توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                New_Pricing();
                Load_List_Pricing();
                return;
            }
            DataRow P = dtOld_Pricing.Rows[0];
            txtID_tbl_Pricing.Text = P["ID_tbl_Pricing"].ToString();
            txtNumber_Pricing.Text = P["Number_Pricing"].ToString();
            txtDate_Pricing.Text = P["Date_Pricing"].ToString();
            txtDc_Pricing.Text = P["Dc_Pricing"].ToString();
            cmbGroup_TF.SelectedValue = Convert.ToInt32(P["ID_tbl_Group_TF"]);
            cmbGroup_TF.Enabled = false;
            aglm_pricing_class.cmd.Parameters.AddWithValue("@ID_tbl_Pricing", ID_tbl_Pricing1);
            // Type_tbl decides which of the two joins can match, and coalesce takes that side's
            // code and name. If the goods or service no longer exists, both come back empty.
            // Ordering by ID keeps the rows in the order they were saved.
            DataTable dtAglm = aglm_pricing_class.select(@"select ID_tbl_Aglm_Pricing,ID_tbl_F,Type_tbl,Type_Price,Price,
                                                           coalesce(cast(Code_Kala as nvarchar(50)),cast(Cde_Khedmat as nvarchar(50))) as Code,coalesce(Name_Kala,Name_Khedmat) as Name
                                                           from tbl_Aglm_Pricing
                                                           left join tbl_Kala on Type_tbl=N'tbl_Kala' and tbl_Kala.ID_tbl_Kala=ID_tbl_F
                                                           left join tbl_Khedmat on Type_tbl=N'tbl_Khedmat' and tbl_Khedmat.ID_tbl_Khedmat=ID_tbl_F
                                                           where ID_tbl_Pricing=@ID_tbl_Pricing order by ID_tbl_Aglm_Pricing");
            dgAglm_Pricing.Rows.Clear();
            foreach (DataRow A in dtAglm.Rows)
                Add_Row(A["Type_tbl"].ToString(), A["ID_tbl_F"].ToString(), A["Code"].ToString(), A["Name"].ToString(), Convert.ToInt32(A["Type_Price"]), Convert.ToDouble(A["Price"]), A["ID_tbl_Aglm_Pricing"].ToString());
        }

        /// <summary>
        /// Fills one unbound grid row, putting the visible code and name next to hidden Type_tbl,
        /// ID_tbl_F and ID_tbl_Aglm_Pricing cells that the save reads back.
        /// </summary>
        private void Add_Row(string Type_tbl1, string ID_tbl_F1, string Code, string Name, int Type_Price1, double Price1, string ID_tbl_Aglm_Pricing1)
        {
            int r = dgAglm_Pricing.Rows.Add();
            // The row number is the grid index plus one: the third row, index 2, shows "3".
            dgAglm_Pricing["clmRadif", r].Value = (r + 1).ToString();
            dgAglm_Pricing["Name_Type_tbl", r].Value = Type_tbl1 == "tbl_Kala" ? "کالا" : "خدمات";
            dgAglm_Pricing["Code_F", r].Value = Code;
            dgAglm_Pricing["Name_F", r].Value = Name;
            // A stored Type_Price outside 0 to 3 throws IndexOutOfRangeException here, and the
            // caller's catch shows it as a message.
            dgAglm_Pricing["Type_Price", r].Value = Types_Price[Type_Price1];
            dgAglm_Pricing["Price", r].Value = Price1.ToString();
            dgAglm_Pricing["ID_tbl_Aglm_Pricing", r].Value = ID_tbl_Aglm_Pricing1;
            dgAglm_Pricing["ID_tbl_F", r].Value = ID_tbl_F1;
            dgAglm_Pricing["Type_tbl", r].Value = Type_tbl1;
        }

        /// <summary>
        /// Adds the chosen goods or service with its price type and its amount or percentage to the
        /// list; each goods or service once a list.
        /// </summary>
        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            string message = "";
            Control focus = null;
            double Price1;
            // Whether a goods or a service is added depends on the radio button at the moment of
            // the click.
            string Type_tbl1 = rdoKala.Checked ? "tbl_Kala" : "tbl_Khedmat";
            if (cmbKala_Khedmat.SelectedIndex < 0)
            { message = ".کالا / خدمت انتخاب نشده است"; focus = cmbKala_Khedmat; }
            else if (!double.TryParse(txtPrice.Text.Trim().Replace(",", ""), out Price1) || Price1 <= 0)
            { message = ".مبلغ یا درصد صحیح نمی باشد"; focus = txtPrice; }
            else
            {
                DataRow K = dtKala_Khedmat.Rows[cmbKala_Khedmat.SelectedIndex];
                // Both Type_tbl and ID are compared because goods and services are numbered
                // separately: goods 5 and service 5 may both be in the list.
                foreach (DataGridViewRow row in dgAglm_Pricing.Rows)
                    if (row.Cells["Type_tbl"].Value.ToString() == Type_tbl1 && row.Cells["ID_tbl_F"].Value.ToString() == K["ID"].ToString())
                    { message = ".کالا / خدمت در لیست قیمت جاری وجود دارد"; focus = cmbKala_Khedmat; }
                if (message == "")
                {
                    // The stored ID "0" makes the save insert this row.
                    Add_Row(Type_tbl1, K["ID"].ToString(), K["Code"].ToString(), K["Name"].ToString(), cmbType_Price.SelectedIndex, Price1, "0");
                    txtPrice.Text = "";
                    return;
                }
            }
            MsgBox.ShowMessage(0, message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            // focus is set on every branch that sets a message, so it is never null here.
            focus.Focus();
        }

        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            if (dgAglm_Pricing.CurrentRow == null) return;
            // This removes the row from the grid only; the save later deletes its stored row,
            // because its ID is no longer in the grid.
            dgAglm_Pricing.Rows.RemoveAt(dgAglm_Pricing.CurrentRow.Index);
            // Renumbers the remaining rows so the row column stays 1, 2, 3 after a deletion in the
            // middle.
            for (int r = 0; r < dgAglm_Pricing.Rows.Count; r++)
                dgAglm_Pricing["clmRadif", r].Value = (r + 1).ToString();
        }

        private bool Check_Fields()
        {
            string message = "";
            Control focus = null;
            double Price1;
            // The date must be well formed and must also fall inside the current financial year.
            if (!tarikh_shamsi.Check_Date(txtDate_Pricing.Text.Trim()) || !tarikh_shamsi.Check_Date_With_SalMaly(txtDate_Pricing.Text.Trim()))
            { message = ".تاریخ لیست قیمت صحیح نمی باشد یا در سال مالی جاری نیست"; focus = txtDate_Pricing; }
            else if (cmbGroup_TF.SelectedValue == null)
            { message = ".گروه طرفحساب انتخاب نشده است"; focus = cmbGroup_TF; }
            else if (dgAglm_Pricing.Rows.Count == 0)
            { message = ".هیچ کالا / خدمتی در لیست قیمت وارد نشده است"; focus = cmbKala_Khedmat; }
            else
                foreach (DataGridViewRow row in dgAglm_Pricing.Rows)
                    if (row.Cells["Price"].Value == null || !double.TryParse(row.Cells["Price"].Value.ToString().Trim().Replace(",", ""), out Price1) || Price1 <= 0)
                    { message = ".مبلغ یا درصد ردیف " + (row.Index + 1).ToString() + " صحیح نمی باشد"; focus = dgAglm_Pricing; break; }
            if (message == "")
                return true;
            MsgBox.ShowMessage(0, message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            focus.Focus();
            return false;
        }

        /// <summary>
        /// Turns a false result from a data class into an exception, so the save or delete jumps to
        /// its catch and rolls the transaction back.
        /// </summary>
        private static void Done(bool Result)
        {
            if (!Result) throw new Exception(".ذخیره لیست قیمت انجام نشد");
        }

        /// <summary>
        /// Saves a new list with its rows, or writes back the reopened one (date, description,
        /// update stamp; its rows updated, added or removed), in one transaction.
        /// </summary>
        private void btnSave_Pricing_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so Check_Fields and the save see its value.
            dgAglm_Pricing.EndEdit();
            if (!Check_Fields())
                return;
            long ID_tbl_Pricing1 = long.Parse(txtID_tbl_Pricing.Text);
            // Only a reopened list is checked, against the stored row read when it was loaded; the
            // save goes on only if the check returns true.
            if (ID_tbl_Pricing1 > 0 && !pricing_class.Chek_AllReady_Updated(dtOld_Pricing, ID_tbl_Pricing1))
                return;
            try
            {
                // One date and time pair serves as either the creation or the update stamp of this
                // save.
                string Today = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                string Now = DateTime.Now.ToString("HH:mm:ss");
                pricing_class._Date_Pricing = txtDate_Pricing.Text.Trim();
                pricing_class._Dc_Pricing = txtDc_Pricing.Text.Trim();
                if (ID_tbl_Pricing1 == 0)
                {
                    pricing_class.cmd.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
                    // The number is read again at save time, so it can differ from the preview if
                    // another list was saved in the meantime.
                    pricing_class._Number_Pricing = Convert.ToInt32(pricing_class.select("select isnull(max(Number_Pricing),0)+1 from tbl_Pricing where ID_tbl_SalMaly=@ID_tbl_SalMaly").Rows[0][0]);
                    pricing_class._ID_tbl_Group_TF = Convert.ToInt32(cmbGroup_TF.SelectedValue);
                    pricing_class._Dt_C_Pricing = Today;
                    pricing_class._Tm_C_Pricing = Now;
                    pricing_class._ID_tbl_Users = long.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // A new list starts with an empty update stamp and user 0.
                    pricing_class._Dt_Up = "";
                    pricing_class._Tm_Up = "";
                    pricing_class._ID_tbl_Users_Up = 0;
                    Done(pricing_class.Insert_Taransaction());
                    // The new list's ID is the highest ID in tbl_Pricing, read through the same
                    // transaction as the insert.
                    ID_tbl_Pricing1 = Convert.ToInt64(pricing_class.select_Taransaction("select max(ID_tbl_Pricing) from tbl_Pricing").Rows[0][0]);
                }
                else
                {
                    // Only the date, the description and the update stamps are written here; the
                    // group stays as first saved.
                    pricing_class._ID_tbl_Pricing = ID_tbl_Pricing1;
                    pricing_class._Dt_Up = Today;
                    pricing_class._Tm_Up = Now;
                    Done(pricing_class.Update_Taransaction());
                    Done(pricing_class.Update_LastUp_Taransaction());
                    // The rows query runs on cmd1 through select_Taransaction, inside the open
                    // transaction.
                    aglm_pricing_class.cmd1.Parameters.AddWithValue("@ID_tbl_Pricing", ID_tbl_Pricing1);
                    // Deletes each stored row whose ID is missing from the grid. With stored rows
                    // 11, 12 and 13 and grid IDs 11, 13 and 0, row 12 is deleted, 11 and 13 are
                    // updated and 0 is inserted. Unsaved rows carry 0, so they never match a
                    // stored ID.
                    foreach (DataRow Old in aglm_pricing_class.select_Taransaction("select ID_tbl_Aglm_Pricing from tbl_Aglm_Pricing where ID_tbl_Pricing=@ID_tbl_Pricing").Rows)
                    {
                        bool Kept = false;
                        foreach (DataGridViewRow row in dgAglm_Pricing.Rows)
                            Kept |= row.Cells["ID_tbl_Aglm_Pricing"].Value.ToString() == Old["ID_tbl_Aglm_Pricing"].ToString();
                        if (Kept) continue;
                        aglm_pricing_class._ID_tbl_Aglm_Pricing = Convert.ToInt64(Old["ID_tbl_Aglm_Pricing"]);
                        Done(aglm_pricing_class.Delete_Taransaction());
                    }
                }
                foreach (DataGridViewRow row in dgAglm_Pricing.Rows)
                {
                    aglm_pricing_class._ID_tbl_Aglm_Pricing = long.Parse(row.Cells["ID_tbl_Aglm_Pricing"].Value.ToString());
                    aglm_pricing_class._ID_tbl_Pricing = ID_tbl_Pricing1;
                    // The list's group is written into every row as well as into the header.
                    aglm_pricing_class._ID_tbl_Group_TF = Convert.ToInt32(cmbGroup_TF.SelectedValue);
                    aglm_pricing_class._ID_tbl_F = long.Parse(row.Cells["ID_tbl_F"].Value.ToString());
                    aglm_pricing_class._Type_tbl = row.Cells["Type_tbl"].Value.ToString();
                    // Turns the cell text back into its index 0 to 3; text not found in
                    // Types_Price would give -1.
                    aglm_pricing_class._Type_Price = Array.IndexOf(Types_Price, Convert.ToString(row.Cells["Type_Price"].Value));
                    aglm_pricing_class._Price = double.Parse(row.Cells["Price"].Value.ToString().Trim().Replace(",", ""));
                    Done(aglm_pricing_class._ID_tbl_Aglm_Pricing > 0 ? aglm_pricing_class.Update_Taransaction() : aglm_pricing_class.Insert_Taransaction());
                }
                // Once committed, the transaction is cleared so the catch and later saves see no
                // open transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // Read before Load_Pricing puts the saved ID into the box.
                bool Is_New = txtID_tbl_Pricing.Text == "0";
                // Reloading gives newly inserted rows their real IDs and refreshes dtOld_Pricing,
                // so the next save checks against the stamp just written.
                Load_Pricing(ID_tbl_Pricing1);
                Load_List_Pricing();
                MsgBox.ShowMessage(0, Is_New ? ".لیست قیمت ثبت گردید" : ".لیست قیمت ویرایش گردید", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // The transaction exists only if a transactional call already ran; a failure
                // before that leaves it null and nothing to roll back.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                // con1 is closed after both success and failure.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Deletes the reopened list with its rows, after the user agrees: "بله", the second of the
        /// box's texts, stands on its No button, as in the other screens' delete questions.
        /// </summary>
        private void btnDel_Pricing_Click(object sender, EventArgs e)
        {
            long ID_tbl_Pricing1 = long.Parse(txtID_tbl_Pricing.Text);
            // A list that has never been saved or reopened has nothing to delete.
            if (ID_tbl_Pricing1 == 0)
            {
                MsgBox.ShowMessage(0, ".لیست قیمتی برای حذف انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            if (MsgBox.ShowMessage(0, "لیست قیمت شماره " + txtNumber_Pricing.Text + " حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) != DialogResult.No)
                return;
            // Runs after the confirmation and before the transaction, with the stored row read
            // when the list was opened.
            if (!pricing_class.Chek_AllReady_Updated(dtOld_Pricing, ID_tbl_Pricing1))
                return;
            try
            {
                // The rows are deleted before their header, both inside one transaction.
                aglm_pricing_class._ID_tbl_Pricing = ID_tbl_Pricing1;
                Done(aglm_pricing_class.Delete_By_ID_tbl_Pricing_Taransaction());
                pricing_class._ID_tbl_Pricing = ID_tbl_Pricing1;
                Done(pricing_class.Delete_Taransaction());
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // After a delete the form returns to a new empty list.
                New_Pricing();
                Load_List_Pricing();
            }
            catch (Exception ex)
            {
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                DataAccessLayer.con1.Close();
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                New_Pricing();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgPricing_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives index -1 and is ignored.
            if (e.RowIndex < 0) return;
            try
            {
                // Opens the clicked list through its hidden ID column.
                Load_Pricing(long.Parse(dgPricing["ID_tbl_Pricing", e.RowIndex].Value.ToString()));
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reads the rows again from the database and shows them in the grid.
        /// </summary>
        private void Load_List()
        {
            // Each load opens and closes its own connection and clears dal's parameters.
            DataAccessLayer.connect();
            dtList = dal.dataselect("select ID_tbl_Kala,Code_Kala,Name_Kala,Price_Forosh_Kala,Price_Forosh_Kala_Farei from tbl_Kala order by ID_tbl_Kala");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.AutoGenerateColumns = false;
            dg.DataSource = dtList;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_Kala: only the columns shown for editing are
        /// written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Committing the grid and then each row makes pending edits show as Modified in
                // GetChanges.
                dg.EndEdit();
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                // GetChanges returns null when no row has changed, so nothing is written and no
                // message appears.
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    // Parameters are cleared at the top of each pass, so values added for a
                    // skipped row are never carried into the next update.
                    dal.cmd.Parameters.Clear();
                    if (row.RowState == DataRowState.Deleted) continue;
                    dal.cmd.Parameters.AddWithValue("Price_Forosh_Kala", row["Price_Forosh_Kala"]);
                    dal.cmd.Parameters.AddWithValue("Price_Forosh_Kala_Farei", row["Price_Forosh_Kala_Farei"]);
                    // Only rows that came from the database, and so are Modified, reach the
                    // update, which writes the two price columns by ID_tbl_Kala.
                    if (row.RowState == DataRowState.Added) continue;
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Kala", row["ID_tbl_Kala"]);
                    dal.docommand("update tbl_Kala set Price_Forosh_Kala=@Price_Forosh_Kala,Price_Forosh_Kala_Farei=@Price_Forosh_Kala_Farei where ID_tbl_Kala=@ID_tbl_Kala");
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading resets every row to Unchanged, so the same edits are not sent again.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                dal.cmd.Parameters.Clear();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmDefine_Prices_Forosh_Pro_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, F5 reloads the goods-price grid, Ctrl+S saves the price list
            // (not the goods prices) and Ctrl+N starts a new list. The handlers are called with
            // null sender and args.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.S)
                btnSave_Pricing_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.N)
                btnNew_Click(null, null);
        }

        private void frmDefine_Prices_Forosh_Pro_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Frees the goods-price table when the form closes.
            dtList.Dispose();
        }
    }
}
