 /*
  * Backs a sales-invoice form. It reloads a saved invoice's tables after an update, fills each
  * grid row's unit and warehouse combo cells, proposes the next invoice number, and picks the
  * counterparty and marketer through modal search forms. The form and those search dialogs
  * exchange the chosen name, code and id only through the shared GlobalVars fields
  * Global_Name_Hesab_Sarfasl, Global_Code_Hesab_Sarfasl and Global_ID_tbl. So each picker seeds
  * them before ShowDialog and reads them back afterwards. Marketer commission comes from two
  * amount ranges plus an optional fixed bonus, and most methods show any exception in a
  * right-aligned message box instead of rethrowing.
  */
 using System;
 using System.Data;
 using System.Drawing;
 using System.Linq;
 using System.Windows.Forms;
 using DevComponents.DotNetBar;
 using ClassLayer.Factor;
 using ClassLayer.Amaliyat_Paye;
 using ClassLayer.Amaliyat_Maly_Class;
 using static ClassLayer.GlobalVars;
 using Global_Vars = ClassLayer.GlobalVars;
 using FarsiMessageBox;
 
 namespace EvlaLix.AmaliyatKala_Anbar
 {
     public partial class frmFactor_Forosh_Pro : Form
     {
         #region Load_After_Update
         /// <summary>
         /// Reloads everything tied to invoice ID_FF1 in the current fiscal year into the form's
         /// DataTable fields, rebuilds the shared attachment table, and then runs Check_After_Load.
         /// It exits early and closes the form when the invoice row no longer exists.
         /// </summary>
         void Load_DT_For_Factor_Information_After_Update()
         {
             try
             {
                 // Locks the invoice number while an existing invoice is being edited.
                 cmbNumber_Factor.Enabled = false;
                 dtOld_Factor = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Load_F", ID_FF1, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
 
                 // No row means the invoice was deleted after this form opened it, so the form
                 // cannot continue.
                 if (dtOld_Factor.Rows.Count == 0)
                 {
                     FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                     // The flag is set before Close() so that the form's closing code can tell
                     // this forced close apart from a normal one.
                     Close_This_Page_Without_Update = "Close_Without_Update";
                     this.Close();
                     return;
                 }
 
                 // The remaining loads use the same id and fiscal year. Income, cost and
                 // bill-of-lading rows are filtered to invoices of type tbl_FF, and the S1
                 // document row is looked up by Variable_ID_tbl_S1 rather than by the invoice id.
                 dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_FF1, Global_ID_tbl_SalMaly, "tbl_FF", "frmFactor_Forosh");
                 dtDarAmad = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DarAmad_Factor", "LoadDarAmad_Factor", ID_FF1, Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF'", "frmFactor_Forosh");
                 dtHazine = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Haz_F", ID_FF1, Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1, "frmFactor_Forosh");
                 dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                 dtBarname = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Load_Barname", 0, Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1, "frmFactor_Forosh");
 
                 Global_Vars.dtPeyvast_Factors = null;
                 // The global attachment table is replaced, not cleared, so no attachments from a
                 // previously opened invoice remain. The rows below are filled by column index, so
                 // these six columns must keep this order.
                 Global_Vars.dtPeyvast_Factors = new DataTable();
                 Global_Vars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                 Global_Vars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                 Global_Vars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                 Global_Vars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                 Global_Vars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                 Global_Vars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
                 dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Files_F", ID_FF1, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                 DataRow R1;
                 // Row i of the fresh table matches row i of dtSearch because rows are appended
                 // one per iteration. A DBNull in Byte_Files_F makes the byte[] cast throw, which
                 // ends in the catch and skips Check_After_Load.
                 for (int i = 0; i < dtSearch.Rows.Count; i++)
                 {
                     R1 = Global_Vars.dtPeyvast_Factors.NewRow();
                     Global_Vars.dtPeyvast_Factors.Rows.Add(R1);
 
                     Global_Vars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                     Global_Vars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                     Global_Vars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                     Global_Vars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                     // Marks the attachment as already stored in the database; Path_Files_F stays
                     // empty because no local file is involved.
                     Global_Vars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                     Global_Vars.dtPeyvast_Factors.Rows[i][5] = "";
                 }
 
                 Check_After_Load();
             }
             catch (Exception ex)
             {
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
         #endregion
 
         #region Combo
         /// <summary>
         /// Fills the unit combo cell (column index 4) of grid row Row_Index with the item's unit
         /// names and selects one. ID_Selected_Vahede of "0" means no stored unit, so the main unit
         /// is chosen.
         /// </summary>
         void Load_cmbVahed_DG(string ID_tbl_Kala_Str,int Row_Index,string ID_Selected_Vahede)
         {
             try
             {
                 // The shared array is cleared first, so an early return leaves it null rather
                 // than holding the previous item's units.
                 arr_Vahed=null;
                 // The first query lists the secondary units joined through ID_tblVahede_Farei,
                 // and the second takes one main unit through ID_tblVahede_Asli. long.Parse makes
                 // a non-numeric item id throw before any query runs.
                 dtSearch = kala_class.select("select Vahede_Name from tbl_Zarayeb\r\n                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala\r\n                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 
                 dtSearch1 = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb\r\n                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala\r\n                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 // The cell is left untouched when the item has no units of either kind.
                 if (dtSearch.Rows.Count == 0 && dtSearch1.Rows.Count == 0)
                 {
                     FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                     return;
                 }
                 // Secondary units come first and the main unit is placed last. With 2 secondary
                 // units the array has length 3: indices 0 and 1 hold secondary names and index 2
                 // the main one. If secondary rows exist but no main row, Rows[0] throws and the
                 // catch reports it.
                 arr_Vahed = new string[dtSearch.Rows.Count+dtSearch1.Rows.Count];
                 int i = 0;
                 for (i = 0; i < dtSearch.Rows.Count; i++)
                     arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                 // After the loop i equals dtSearch.Rows.Count, which is the last slot of the
                 // array.
                 arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
 
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DgFactor.Rows[Row_Index].Cells[4];
                 R.DataSource = arr_Vahed;
                 if (ID_Selected_Vahede != "0")
                 {
                     // A stored unit id is turned back into its name because the cell's data
                     // source holds names, not ids.
                     dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                     DgFactor["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                 }
                 else
                     DgFactor["Vahede_Name", Row_Index].Value = arr_Vahed[i];
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
         /// <summary>
         /// Fills the warehouse combo cell (column index 3) of row Row_Index with the names of the
         /// warehouses listed for the item, and selects the stored warehouse or, for "0", the
         /// item's ID_tbl_A_P warehouse. The array field arr_Vahed is reused here for warehouse
         /// names.
         /// </summary>
         void Load_cmbAnbar_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Anbar)
         {
             try
             {
                 arr_Vahed = null;
                 string Anbar_Parent="";
                 // The query expects one tbl_Kala row; an unknown item id throws at Rows[0] and is
                 // reported by the catch.
                 dtSearch = s1_class.select("select ID_tbl_AnbarHa,ID_tbl_A_P from tbl_Kala where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 Anbar_Parent = dtSearch.Rows[0]["ID_tbl_A_P"].ToString();
                 // ID_tbl_AnbarHa holds warehouse ids joined by '-'. For example, "3-7" gives two
                 // ids and two queries, producing a two-name list. An empty value splits into one
                 // empty string, which makes long.Parse throw.
                 string[] Arr_Anbar_Ha = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                 arr_Vahed = new string[Arr_Anbar_Ha.Length];
                 for (int a = 0; a < Arr_Anbar_Ha.Length;a++ )
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Arr_Anbar_Ha[a]));
                     arr_Vahed[a] = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DgFactor.Rows[Row_Index].Cells[3];
                 R.DataSource = arr_Vahed;
                 if (ID_Selected_Anbar != "0")
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_Selected_Anbar));
                     DgFactor["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 else
                 {
                     // With no stored warehouse, the ID_tbl_A_P warehouse is preselected, even
                     // though it is not taken from the split list.
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Anbar_Parent));
                     DgFactor["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
         #endregion
 
         #region Number_Factor
         /// <summary>
         /// Proposes the next invoice number for the fiscal year as the last stored number plus
         /// one, then moves focus to the counterparty picker.
         /// </summary>
         void Create_Number_Factor()
         {
             try
             {
                 dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "N_F", 0, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
 
                 // For example, a Last_N_F of 41 gives 42; no row, or an empty value, starts
                 // numbering at 1.
                 if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F"].ToString() != "")
                     cmbNumber_Factor.Text = (long.Parse(dtSearch.Rows[0]["Last_N_F"].ToString()) + 1).ToString();
                 else
                     cmbNumber_Factor.Text = ("1");
                 cmbTarafHesab_Factor.Focus();
             }
             catch (Exception ex)
             {
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
         #endregion
 
         #region Event_TarafHesab
         /// <summary>
         /// Opens the counterparty search dialog under the combo and copies the selection back into
         /// the combo and the hidden code and id boxes. The branch list is then reloaded for that
         /// counterparty.
         /// </summary>
         private void cmbTarafHesab_Factor_DropDown(object sender, EventArgs e)
         {
             // The dialog reads its starting values from these globals and writes the selection
             // into them, so they must be set before ShowDialog and read only after it returns.
             Global_Name_Hesab_Sarfasl = cmbTarafHesab_Factor.Text;
             Global_Code_Hesab_Sarfasl = txtDev_Code_TarafHesab.Text;
             Global_ID_tbl = txtID_tbl_TarafHesab.Text;
             Global_Search_Str = txtDev_Code_TarafHesab.Text;
             EvlaLix.Search_Select.frmSearch_Select_Tafsil1
               Search_Tarafhesab = new Search_Select.frmSearch_Select_Tafsil1("frmFactor_Forosh", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
             // Aligns the dialog's right edge with the combo's right edge, 2 pixels below it.
             // PointToScreen converts the form-relative point into the screen coordinates that
             // Location expects.
             Point One_Bond = new Point((this.cmbTarafHesab_Factor.Right) - Search_Tarafhesab.Width, this.cmbTarafHesab_Factor.Bottom + 2);
             Point One_Point = this.PointToScreen(One_Bond);
             Search_Tarafhesab.Location = One_Point;
             Search_Tarafhesab.ShowDialog();
 
             // Assigning Text raises TextChanged when the value differs. That handler then finds
             // the text equal to Global_Name_Hesab_Sarfasl and restores the same code and id from
             // the globals.
             cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
             txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
             txtID_tbl_TarafHesab.Text = Global_ID_tbl;
             // An empty or "0" id means no counterparty was chosen, so the branch combo is unbound
             // and its old table disposed.
             if (Global_ID_tbl.Trim() == "" || Global_ID_tbl.Trim() == "0")
             {
                 cmbtbl_Partner_Branch.DataSource = null;
                 if (dtPartner_Branch != null)
                 {
                     dtPartner_Branch.Dispose();
                     dtPartner_Branch = null;
                 }
             }
             else
             {
                 // Branches are ordered by descending id, so the newest branch is listed first and
                 // selected by default.
                 dtPartner_Branch = s1_class.select("select ID_tbl_Partner_Branch,Name_Branch from tbl_Partner_Branch where ID_tbl_TarafHesab=" + long.Parse(Global_ID_tbl.Trim()) + " order by ID_tbl_Partner_Branch desc");
                 cmbtbl_Partner_Branch.DataSource = dtPartner_Branch;
                 cmbtbl_Partner_Branch.DisplayMember = "Name_Branch";
                 cmbtbl_Partner_Branch.ValueMember = "ID_tbl_Partner_Branch";
             }

             cmbNumber_Factor.Focus();
         }
         /// <summary>
         /// Return opens the same counterparty search as the drop-down, with the same global
         /// exchange and branch reload. Ctrl+X and Ctrl+V are swallowed.
         /// </summary>
         private void cmbTarafHesab_Factor_KeyDown(object sender, KeyEventArgs e)
         {
             try
             {
                 if (e.KeyCode == Keys.Return)
                 {
                     Global_Name_Hesab_Sarfasl = cmbTarafHesab_Factor.Text;
                     Global_Code_Hesab_Sarfasl = txtDev_Code_TarafHesab.Text;
                     Global_ID_tbl = txtID_tbl_TarafHesab.Text;
                     Global_Search_Str = txtDev_Code_TarafHesab.Text;
                     EvlaLix.Search_Select.frmSearch_Select_Tafsil1
                       Search_Tarafhesab = new Search_Select.frmSearch_Select_Tafsil1("frmFactor_Forosh", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                     Point One_Bond = new Point((this.cmbTarafHesab_Factor.Right) - Search_Tarafhesab.Width, this.cmbTarafHesab_Factor.Bottom + 2);
                     Point One_Point = this.PointToScreen(One_Bond);
                     Search_Tarafhesab.Location = One_Point;
                     Search_Tarafhesab.ShowDialog();
 
                     cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
                     txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
                     txtID_tbl_TarafHesab.Text = Global_ID_tbl;
                     // Focus moves before the branch reload here, whereas the drop-down handler
                     // moves it afterwards.
                     cmbNumber_Factor.Focus();

                     if (Global_ID_tbl.Trim() == "" || Global_ID_tbl.Trim() == "0")
                     {
                         cmbtbl_Partner_Branch.DataSource = null;
                         if (dtPartner_Branch != null)
                         {
                             dtPartner_Branch.Dispose();
                             dtPartner_Branch = null;
                         }
                     }
                     else
                     {
                         dtPartner_Branch = s1_class.select("select ID_tbl_Partner_Branch,Name_Branch from tbl_Partner_Branch where ID_tbl_TarafHesab=" + long.Parse(Global_ID_tbl.Trim()) + " order by ID_tbl_Partner_Branch desc");
                         cmbtbl_Partner_Branch.DataSource = dtPartner_Branch;
                         cmbtbl_Partner_Branch.DisplayMember = "Name_Branch";
                         cmbtbl_Partner_Branch.ValueMember = "ID_tbl_Partner_Branch";
                     }
                 }
                 // Suppressing these key presses blocks cut and paste through the keyboard in the
                 // combo.
                 if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                     e.SuppressKeyPress = true;
             }
             catch (Exception ex)
             {
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
         /// <summary>
         /// Keeps the hidden id and code consistent with the visible name. Any text that differs
         /// from the last selected name is treated as a new counterparty with id "0" and
         /// chkSave_TarafHesab checked. Restoring the selected name brings its code and id back and
         /// unchecks the box.
         /// </summary>
         private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
         {
             try
             {
                 if (cmbTarafHesab_Factor.Text != Global_Name_Hesab_Sarfasl)
                 {
                     txtID_tbl_TarafHesab.Text = "0";
                     txtDev_Code_TarafHesab.Text = "";
                     chkSave_TarafHesab.Checked = true;
                 }
                 else if (cmbTarafHesab_Factor.Text == Global_Name_Hesab_Sarfasl)
                 {
                     txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
                     txtID_tbl_TarafHesab.Text = Global_ID_tbl;
                     chkSave_TarafHesab.Checked = false;
                 }
                 // Runs after the branch above, so the branch list always follows the id just
                 // written into txtID_tbl_TarafHesab.
                 if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                 {
                     cmbtbl_Partner_Branch.DataSource = null;
                     if (dtPartner_Branch != null)
                     {
                         dtPartner_Branch.Dispose();
                         dtPartner_Branch = null;
                     }
                 }
                 else
                 {
                     dtPartner_Branch = s1_class.select("select ID_tbl_Partner_Branch,Name_Branch from tbl_Partner_Branch where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()) + " order by ID_tbl_Partner_Branch desc");
                     cmbtbl_Partner_Branch.DataSource = dtPartner_Branch;
                     cmbtbl_Partner_Branch.DisplayMember = "Name_Branch";
                     cmbtbl_Partner_Branch.ValueMember = "ID_tbl_Partner_Branch";
                 }
             }
             catch (Exception ex)
             {
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
         #endregion
 
         #region Event_Bazargab
         /// <summary>
         /// Computes the marketer's commission for the invoice total and writes it to
         /// txtPorsant_Bzy. It also stores the fixed bonus part in factor_Forosh_class._Pdsh_Bzy.
         /// The result stays "0" when there is no marketer, when the total is not positive, when
         /// commission is switched off (State_Pors), or when Type_Mohasebe_Porsant_Bzy is 1.
         /// </summary>
         void Mohasebe_Darsad_Forosh_Bazaryab()
         {
             try
             {
                 // Reset first, so every early return below leaves a zero commission rather than a
                 // stale one.
                 txtPorsant_Bzy.Text = "0";
                 factor_Forosh_class._Pdsh_Bzy = 0;
                 if (txtID_tbl_TarafHesab_Bzy.Text.Trim() == "" || txtID_tbl_TarafHesab_Bzy.Text.Trim() == "0" || long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) == 0)
                     return;
                 bool FlagSagf = false;
                 double Result = 0;
                 double Porsant_Bzyab = 0;
                 // Thousands separators are removed before parsing, so "1,250,000" becomes
                 // 1250000.
                 Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                 if (Mablagh <= 0)
                 {
                     txtPorsant_Bzy.Text = "0";
                     return;
                 }
                 // Loads the marketer's two ranges, with their lower bound A, upper bound T and
                 // percent D, along with the fixed bonus settings, by ID_tbl_Bzy. An unknown id
                 // throws at Rows[0] and the catch resets the box to "0".
                 dtSearch = Tarafhesab_class.select(
                                     @"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                 if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString())) return;
                 if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                     return;
 
                 // Range 2 is tested before range 1, and each range excludes its lower bound and
                 // includes its upper bound. For example, with range 1 set to 0 to 1,000,000 at 2%
                 // and range 2 to 1,000,000 to 5,000,000 at 3%, a total of 2,000,000 gives 60,000
                 // and a total of 500,000 gives 10,000.
                 if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                 {
                     if (Mablagh > (double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())))
                     {
                         Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()))) / 100;
                         // Math.Round with no mode rounds halves to the nearest even number, so
                         // 12,500.5 becomes 12,500.
                         Porsant_Bzyab += Math.Round(Result);
                         FlagSagf = true;
                     }
                     else
                     {
                         if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                         {
                             if (Mablagh > (double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString())))
                             {
                                 Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()))) / 100;
                                 Porsant_Bzyab += Math.Round(Result);
                                 FlagSagf = true;
                             }
                         }
                     }
                 }
                 else
                 {
                     if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                     {
                         if (Mablagh > (double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())) && Mablagh <= (double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString())))
                         {
                             Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()))) / 100;
                             Porsant_Bzyab += Math.Round(Result);
                             FlagSagf = true;
                         }
                     }
                 }
                 // A total above range 2's upper bound, with no range matched, still earns range
                 // 2's percent. In the example above, 8,000,000 gives 240,000.
                 if (!FlagSagf && Mablagh > (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                 {
                     Result = ((double)Mablagh * (double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()))) / 100;
                     Porsant_Bzyab += Math.Round(Result);
                     FlagSagf = true;
                 }
                 factor_Forosh_class._Pdsh_Bzy = 0;
                 // The fixed bonus is added only above range 2's upper bound. It is stored in
                 // _Pdsh_Bzy before being added, so the fixed part can be read separately from the
                 // total.
                 if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                 {
                     if (Mablagh > (double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString())))
                     {
                         factor_Forosh_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                     }
                 }
                 Porsant_Bzyab += factor_Forosh_class._Pdsh_Bzy;
                 txtPorsant_Bzy.Text = Porsant_Bzyab.ToString();
             }
             catch (Exception ex)
             {
                 // Any parse or lookup failure leaves a zero commission instead of a partial sum.
                 txtPorsant_Bzy.Text = "0";
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
         /// <summary>
         /// Opens the marketer search dialog under the combo, copies the chosen name and id back,
         /// and then reruns the grid's end-edit handler. That handler is called with null sender
         /// and args, so it must not depend on them.
         /// </summary>
         private void cmbBazaryab_DropDown(object sender, EventArgs e)
         {
             Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
             Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();
             EvlaLix.Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");
             Point One_Bond = new Point((this.cmbBazaryab.Right) - frm.Width, this.cmbBazaryab.Bottom + 2);
             Point One_Point = this.PointToScreen(One_Bond);
             frm.Location = One_Point;
             frm.ShowDialog();
 
             cmbBazaryab.Text = Global_Name_Hesab_Sarfasl;
             txtID_tbl_TarafHesab_Bzy.Text = Global_ID_tbl;
 
             // Re-running the grid's end-edit logic after the marketer changes lets values derived
             // from the marketer be recalculated.
             DgFactor_CellEndEdit(null, null);
         }
         /// <summary>
         /// The marketer name can only be set through the search dialog. Space opens it, Return
         /// moves to the order number box, and Backspace, Delete, cut and paste are suppressed.
         /// </summary>
         private void cmbBazaryab_KeyDown(object sender, KeyEventArgs e)
         {
             try
             {
                 if (e.KeyCode == Keys.Space)
                 {
                     // The search text is cleared here, so the dialog opened by Space starts
                     // without a filter.
                     Global_Search_Str = "";
                     Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
                     Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();
                     EvlaLix.Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");
                     Point One_Bond = new Point((this.cmbBazaryab.Right) - frm.Width, this.cmbBazaryab.Bottom + 2);
                     Point One_Point = this.PointToScreen(One_Bond);
                     frm.Location = One_Point;
                     frm.ShowDialog();
 
                     cmbBazaryab.Text = Global_Name_Hesab_Sarfasl;
                     txtID_tbl_TarafHesab_Bzy.Text = Global_ID_tbl;
                     DgFactor_CellEndEdit(null, null);
                 }
                 if (e.KeyCode == Keys.Return)
                     txtShomare_Sofaresh.Focus();
                 if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                     e.SuppressKeyPress = true;
                 if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                     e.SuppressKeyPress = true;
             }
             catch (Exception ex)
             {
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
         /// <summary>
         /// Marks typed characters in the digit, control, letter, punctuation, separator, surrogate
         /// and symbol categories as handled, so none of them reach the combo's text. Space is a
         /// separator, so it opens the search in KeyDown without being typed.
         /// </summary>
         private void cmbBazaryab_KeyPress(object sender, KeyPressEventArgs e)
         {
             if (char.IsDigit(e.KeyChar))
                 e.Handled = true;
             else if (char.IsControl(e.KeyChar))
                 e.Handled = true;
             else if (char.IsLetter(e.KeyChar))
                 e.Handled = true;
             else if (char.IsPunctuation(e.KeyChar))
                 e.Handled = true;
             else if (char.IsSeparator(e.KeyChar))
                 e.Handled = true;
             else if (char.IsSurrogate(e.KeyChar))
                 e.Handled = true;
             else if (char.IsSymbol(e.KeyChar))
                 e.Handled = true;
             else
                 e.Handled = false;
         }
         #endregion
 
     }
 }
