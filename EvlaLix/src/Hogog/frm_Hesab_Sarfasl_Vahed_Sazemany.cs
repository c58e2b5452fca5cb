/*
 * Reads one tbl_VSzman row and turns each entry of Hesabs into a grid row, looking up names for
 * the stored Moein and detail codes. The grid is filled in code rather than bound. Hidden columns
 * carry each row's key and its detail table name and ID, so saving needs no lookup by caption. The
 * pickers opened on double-click exchange values through GlobalVars, which are seeded before the
 * dialog and read back after it. Saving sets fields of VSzman_Class by reflection, then calls
 * Update1 and Update_LastUp, and closes only if both return.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Hogog;
using EvlaLix.Search_Select;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Sets the ledger accounts of one organisational unit (tbl_VSzman): for each kind of payroll
    /// posting a subsidiary (Moein) account and, where that account accepts one, a detail
    /// account. Each row stands for one group of four columns of tbl_VSzman, Cd_Moen_X,
    /// Cd_Tafsl_X, Name_tbl_Hesab_X and ID_tbl_Hesab_X, where X is the row's key. A double-click
    /// on a Moein cell opens frmSearch_Select_Moein and on a detail cell frmSearch_Select_Tafsil2,
    /// as the payroll screens beside it do; Save writes every group with Update1.
    /// </summary>
    public partial class frm_Hesab_Sarfasl_Vahed_Sazemany : Form
    {
        #region Variables
        /// <summary>
        /// Set once by the constructor; names the unit row that is loaded and later saved.
        /// </summary>
        int ID_tbl_VSzman1 = 0;
        /// <summary>
        /// Holds the values that Update1 and Update_LastUp write, and also runs every lookup query
        /// of the form.
        /// </summary>
        tbl_VSzman_Class VSzman_Class = new tbl_VSzman_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Scratch table reused by the load and by both double-click branches; each query replaces
        /// it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// The key of each group of columns in tbl_VSzman and its caption, in the order shown.
        /// </summary>
        readonly string[,] Hesabs =
        {
            { "Hazine_Hogog", "هزینه حقوق" },
            { "Dastm_PA", "حقوق و دستمزد پرداختنی" },
            { "Mosa", "مساعده" },
            { "Morakhasi_Bedon_Hogog", "مرخصی بدون حقوق" },
            { "Ghibat", "غیبت" },
            { "Kharid_Morakhasi", "خرید مرخصی" },
            { "Haz_Ezaf_Saat", "هزینه اضافه کاری" },
            { "Haz_Ezaf_Tatil", "هزینه تعطیل کاری" },
            { "Ezaf_Tolid", "اضافه تولید" },
            { "Haz_Kasr_Tolid", "کسر تولید" },
            { "Haz_NobatKar", "هزینه نوبت کاری" },
            { "Haz_ShiftKar", "هزینه شیفت کاری" },
            { "Haz_Mamoryat", "هزینه ماموریت" },
            { "Haz_Bim_Karfarma", "هزینه بیمه سهم کارفرما" },
            { "Haz_Mash_Sahkt", "هزینه مشاغل سخت" },
            { "Haz_Bim_Bikar", "هزینه بیمه بیکاری" },
            { "Haz_Darman", "هزینه درمان" },
            { "Rond_Mablagh", "رند مبلغ" },
            { "Edare_Darayi", "اداره دارایی" },
            { "Haz_Eydi", "هزینه عیدی" },
            { "Eydi_Pardakhtani", "عیدی پرداختنی" },
            { "Zakhire_Eydi", "ذخیره عیدی" },
            { "Haz_PayanKar", "هزینه پایان کار" },
            { "PayanKar_Pardakhtani", "پایان کار پرداختنی" },
            { "Zakhire_PayanKar", "ذخیره پایان کار" },
            { "Zakhire_Mablagh", "ذخیره مبلغ" },
        };
        #endregion

        public frm_Hesab_Sarfasl_Vahed_Sazemany(int ID_tbl_VSzman2)
        {
            // Only stored here; nothing is read until Load.
            ID_tbl_VSzman1 = ID_tbl_VSzman2;
            InitializeComponent();
        }

        private void frm_Hesab_Sarfasl_Vahed_Sazemany_Load(object sender, EventArgs e)
        {
            try
            {
                // The ID is an int, so concatenating it into the query adds only digits.
                dtSearch = VSzman_Class.select("select * from tbl_VSzman where ID_tbl_VSzman=" + ID_tbl_VSzman1.ToString());
                // No row means the unit was removed elsewhere, so the form closes instead of
                // showing an empty grid.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }
                DataRow row = dtSearch.Rows[0];
                Text = "حساب های واحد سازمانی " + row["Nam_VSzman"].ToString();
                dg.Rows.Clear();
                // Each key must name four columns of tbl_VSzman (Cd_Moen_key, Cd_Tafsl_key,
                // Name_tbl_Hesab_key, ID_tbl_Hesab_key); a missing column makes the row indexer
                // throw, and the catch shows the error with the grid only partly filled.
                for (int i = 0; i < Hesabs.GetLength(0); i++)
                {
                    string key = Hesabs[i, 0];
                    string Cd_Moen = row["Cd_Moen_" + key].ToString();
                    string Name_tbl_Hesab = row["Name_tbl_Hesab_" + key].ToString();
                    // A null ID becomes "0", which Name_Of_Tafsil treats as no detail account and
                    // btnSave_Click parses back as 0.
                    string ID_tbl_Hesab = row["ID_tbl_Hesab_" + key] == DBNull.Value ? "0" : row["ID_tbl_Hesab_" + key].ToString();
                    // Values follow the designer's column order: caption, Moein code and name,
                    // detail code and name, then the hidden table name, ID and key.
                    dg.Rows.Add(Hesabs[i, 1], Cd_Moen, Name_Of_Moein(Cd_Moen), row["Cd_Tafsl_" + key].ToString(),
                                Name_Of_Tafsil(Name_tbl_Hesab, ID_tbl_Hesab), Name_tbl_Hesab, ID_tbl_Hesab, key);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private string Name_Of_Moein(string Cd_Moen)
        {
            // An empty code returns an empty name without running a query.
            if (Cd_Moen == "")
                return "";
            // Single quotes are doubled so the code stays inside the N'' literal.
            DataTable dt = VSzman_Class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Cd_Moen.Replace("'", "''") + "'");
            return dt.Rows.Count > 0 ? dt.Rows[0]["Name_Hesab_Sarfasl"].ToString() : "";
        }

        /// <summary>
        /// The detail account's name, read from the table it belongs to, as the detail pickers
        /// show it.
        /// </summary>
        private string Name_Of_Tafsil(string Name_tbl_Hesab, string ID_tbl_Hesab)
        {
            long ID;
            // A non-numeric or zero ID means no detail account, so no query runs.
            if (!long.TryParse(ID_tbl_Hesab, out ID) || ID == 0)
                return "";
            string query;
            // Each table's name column is aliased to Name_Hesab so the single read below serves
            // them all. For tbl_Tankhah the name comes from the linked tbl_TarafHesab row. An
            // unlisted table name yields an empty name.
            switch (Name_tbl_Hesab)
            {
                case "tbl_Sarfasl": query = "select Name_Hesab_Sarfasl as Name_Hesab from tbl_Sarfasl where ID_tbl_Sarfasl="; break;
                case "tbl_TarafHesab": query = "select Name_TarafHesab as Name_Hesab from tbl_TarafHesab where ID_tbl_TarafHesab="; break;
                case "tbl_Sandog": query = "select Name_Sandog as Name_Hesab from tbl_Sandog where ID_tbl_Sandog="; break;
                case "tbl_Hesab": query = "select Number_Hesab as Name_Hesab from tbl_Hesab where ID_tbl_Hesab="; break;
                case "tbl_Tankhah": query = "select Name_TarafHesab as Name_Hesab from tbl_Tankhah inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab where ID_tbl_Tankhah="; break;
                case "tbl_SA": query = "select N_Taraf_SA as Name_Hesab from tbl_SA where ID_tbl_SA="; break;
                case "tbl_SayerTafsil": query = "select Name_SayerTafsil as Name_Hesab from tbl_SayerTafsil where ID_tbl_SayerTafsil="; break;
                case "tbl_Anbar": query = "select Name_Anbar as Name_Hesab from tbl_Anbar where ID_tbl_Anbar="; break;
                case "tbl_Tld_Prj": query = "select Name_Tld_Prj as Name_Hesab from tbl_Tld_Prj where ID_tbl_Tld_Prj="; break;
                default: return "";
            }
            // ID is a parsed long, so only digits reach the query.
            DataTable dt = VSzman_Class.select(query + ID.ToString());
            return dt.Rows.Count > 0 ? dt.Rows[0]["Name_Hesab"].ToString() : "";
        }

        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for the header row.
                if (e.RowIndex < 0 || dg.CurrentRow == null)
                    return;
                int r = dg.CurrentRow.Index;
                string column = dg.Columns[e.ColumnIndex].Name;
                if (column == "Cd_Moen" || column == "Nam_Moen")
                {
                    // The picker reads the current code and name from GlobalVars and leaves its
                    // choice there, so they are seeded before ShowDialog and read back after it.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg["Cd_Moen", r].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg["Nam_Moen", r].Value.ToString().Trim();
                    GlobalVars.Global_Search_Str = "";
                    // The third argument puts the picker's focus on the code or on the name,
                    // matching the clicked column.
                    frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", column == "Cd_Moen" ? "Focus_On_Code" : "Focus_On_Name");
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    // Another Moein account drops the detail account chosen under the old one.
                    if (dg["Cd_Moen", r].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg["Cd_Tafsl", r].Value = "";
                        dg["Nam_Tafsl", r].Value = "";
                    }
                    dg["Cd_Moen", r].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg["Nam_Moen", r].Value = GlobalVars.Global_Code_Hesab_Sarfasl == "" ? "" : GlobalVars.Global_Name_Hesab_Sarfasl;
                    // Looks up the chosen Moein's ID so the row points at that tbl_Sarfasl entry
                    // until a detail account is picked. An empty or unknown code gives "" and "0",
                    // which load and save treat as none.
                    dtSearch = VSzman_Class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                    dg["Name_tbl_Hesab", r].Value = dtSearch.Rows.Count > 0 ? "tbl_Sarfasl" : "";
                    dg["ID_tbl_Hesab", r].Value = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() : "0";
                }
                else if (column == "Cd_Tafsl" || column == "Nam_Tafsl")
                {
                    string Cd_Moen = dg["Cd_Moen", r].Value.ToString().Trim();
                    // A detail account needs a Moein code first, so the click does nothing
                    // otherwise.
                    if (Cd_Moen == "")
                        return;
                    dtSearch = VSzman_Class.select("select ID_tbl_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Cd_Moen.Replace("'", "''") + "'");
                    // The detail picker opens only for a Moein found in tbl_Sarfasl whose
                    // Tafsir_Pazir converts to true; otherwise a warning is shown and the row is
                    // left as it is.
                    if (dtSearch.Rows.Count <= 0 || !Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده تفصیل نمی پذیرد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Kept as the target if the picker returns an empty detail code.
                    string ID_Moein = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg["Cd_Tafsl", r].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg["Nam_Tafsl", r].Value.ToString().Trim();
                    // Global_Type_Hesab and Global_ID_tbl carry the detail account's table name
                    // and ID through the picker, alongside its code and name.
                    GlobalVars.Global_Type_Hesab = dg["Name_tbl_Hesab", r].Value.ToString().Trim();
                    GlobalVars.Global_ID_tbl = dg["ID_tbl_Hesab", r].Value.ToString().Trim();
                    frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", Cd_Moen, "Focus_On_Name");
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    dg["Cd_Tafsl", r].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg["Nam_Tafsl", r].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    // An emptied detail account leaves the row pointing at the Moein account.
                    dg["Name_tbl_Hesab", r].Value = GlobalVars.Global_Code_Hesab_Sarfasl == "" ? "tbl_Sarfasl" : GlobalVars.Global_Type_Hesab;
                    dg["ID_tbl_Hesab", r].Value = GlobalVars.Global_Code_Hesab_Sarfasl == "" ? ID_Moein : GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sets one field of tbl_VSzman_Class by name, e.g. "_Cd_Moen_Ghibat".
        /// </summary>
        private void Set_Field(string name, object value)
        {
            // GetField finds only public fields. A name that doesn't match gives null, so SetValue
            // throws and the caller's catch shows the error. The value must also fit the field's
            // type, which is why the ID is passed as a long.
            FieldInfo field = typeof(tbl_VSzman_Class).GetField(name);
            field.SetValue(VSzman_Class, value);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Update1 and Update_LastUp run on this same object after the loop, so the unit's
                // ID is set first.
                VSzman_Class._ID_tbl_VSzman = ID_tbl_VSzman1;
                foreach (DataGridViewRow row in dg.Rows)
                {
                    // Key_Hesab, filled from Hesabs at load, is the suffix of the four field
                    // names; for example, "Ghibat" gives _Cd_Moen_Ghibat.
                    string key = row.Cells["Key_Hesab"].Value.ToString();
                    long ID_tbl_Hesab;
                    // A value that doesn't parse leaves ID_tbl_Hesab at 0.
                    long.TryParse(row.Cells["ID_tbl_Hesab"].Value.ToString(), out ID_tbl_Hesab);
                    Set_Field("_Cd_Moen_" + key, row.Cells["Cd_Moen"].Value.ToString());
                    Set_Field("_Cd_Tafsl_" + key, row.Cells["Cd_Tafsl"].Value.ToString());
                    Set_Field("_Name_tbl_Hesab_" + key, row.Cells["Name_tbl_Hesab"].Value.ToString());
                    Set_Field("_ID_tbl_Hesab_" + key, ID_tbl_Hesab);
                }
                VSzman_Class.Update1();
                // The Shamsi date, the time and the current user's ID are stamped after Update1
                // and before Update_LastUp.
                VSzman_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                VSzman_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                VSzman_Class._ID_tbl_Users_Up = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                VSzman_Class.Update_LastUp();
                // Reached only when both updates returned; after an exception the form stays open
                // with the edits still in the grid.
                Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frm_Hesab_Sarfasl_Vahed_Sazemany_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so these keys reach the form even while the grid
            // has focus.
            if (e.KeyCode == Keys.F2)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
