/*
 * Windows Forms code for a warehouse dispatch form that fills its header and item grid from a
 * source document the user picks in modal search dialogs. Every picker works through
 * ClassLayer.GlobalVars: the handler writes the current control values into the globals, opens the
 * dialog with ShowDialog, then copies the globals back into the controls. The
 * Call_Search_TarafHesab_Khodro_Page field gates the account combo's TextChanged handler, so text
 * set by code does not reopen the search. The load methods run the chosen document's line items
 * through HavaleAnbar_class.select, add them to dg and call dg_CellEndEdit(null, null) afterwards.
 * Dell_Rows removes a grid row and first deletes the stored record when the row's
 * ID_tbl_F_Aglm_Rsd_HV is non-zero.
 */
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany {
    public partial class frmHavale_Anbar : Form {
        #region Combo

        /// <summary>
        /// Opens the account search whenever the cmbTarafHesab_TahvilGirande text changes, unless
        /// the gate field is false. The current name, code and ID are seeded into the globals
        /// first, so a dialog that changes nothing hands back the same values.
        /// </summary>
        private void CmbTahvilDahande_TextChanged(object sender, EventArgs e) {
            // While the gate is false, text assigned by code returns here at once; without this
            // check, assigning the picked name below would open the dialog again from inside this
            // handler.
            if (!Call_Search_TarafHesab_Khodro_Page) return;
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_TahvilGirande.Text.Trim();
            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab_TahvilGirande.Text.Trim();
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_TahvilGirande.Text.Trim();
            ClassLayer.GlobalVars.Global_Search_Str = lblCode_TarafHesab_TahvilGirande.Text.Trim(); ;
            // Unlike the drop-down and Space paths, which clear Global_Search_Str, this path seeds
            // it with the current code before the dialog opens.
            Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmHavale_Anbar", "tbl_TarafHesab(All)", "", "Focus_On_Code");
            //-----------------------------------------
            Point p = new Point(cmbTarafHesab_TahvilGirande.Right - frm.Width, (cmbTarafHesab_TahvilGirande.Bottom) + 3);
            // The dialog's right edge lines up with the combo's right edge, 3 pixels below it;
            // with Right = 400, frm.Width = 300 and Bottom = 50 the point is (100, 53), and
            // PointToScreen converts it from this form's client coordinates.
            Point loc = this.PointToScreen(p);
            frm.Location = loc;
            //-----------------------------------------
            frm.ShowDialog();
            // An ID of "0" after the dialog closes clears the name and code, so the three controls
            // hold an empty account instead of stale text.
            if (ClassLayer.GlobalVars.Global_ID_tbl == "0") {
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = "";
                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = "";
                ClassLayer.GlobalVars.Global_ID_tbl = "0";
            }
            // The gate is turned off before the three assignments, because assigning
            // cmbTarafHesab_TahvilGirande.Text raises TextChanged on this same handler.
            Call_Search_TarafHesab_Khodro_Page = false;
            cmbTarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            lblCode_TarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            // Turned back on only after all three controls are set, so later edits by the user can
            // open the search again.
            Call_Search_TarafHesab_Khodro_Page = true;
        }

        /// <summary>
        /// Same picker as the TextChanged path, opened when the combo's list is dropped down; the
        /// dialog takes the place of the native list.
        /// </summary>
        private void CmbTahvilDahande_DropDown(object sender, EventArgs e) {
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_TahvilGirande.Text.Trim();
            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab_TahvilGirande.Text.Trim();
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_TahvilGirande.Text.Trim();
            // The gate is turned off before the dialog opens, so the write-back to
            // cmbTarafHesab_TahvilGirande.Text below does not start a second search through
            // TextChanged.
            Call_Search_TarafHesab_Khodro_Page = false;
            ClassLayer.GlobalVars.Global_Search_Str = "";
            Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmHavale_Anbar", "tbl_TarafHesab(All)", "", "Focus_On_Code");
            //-----------------------------------------
            Point p = new Point(cmbTarafHesab_TahvilGirande.Right - frm.Width, (cmbTarafHesab_TahvilGirande.Bottom) + 3);
            Point loc = this.PointToScreen(p);
            frm.Location = loc;
            //-----------------------------------------
            frm.ShowDialog();
            // No "0" check here: whatever the dialog leaves in the globals goes straight into the
            // three controls.
            cmbTarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            lblCode_TarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            Call_Search_TarafHesab_Khodro_Page = true;
        }

        /// <summary>
        /// Keyboard handling for the account combo: Space opens the same picker, Return moves on,
        /// and keys that would edit the text directly are blocked.
        /// </summary>
        private void CmbTahvilDahande_KeyDown(object sender, KeyEventArgs e) {
            try {
                // Space is a third way into the account search, identical to the drop-down path.
                if (e.KeyCode == Keys.Space) {
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_TahvilGirande.Text.Trim();
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab_TahvilGirande.Text.Trim();
                    ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_TahvilGirande.Text.Trim();
                    Call_Search_TarafHesab_Khodro_Page = false;
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmHavale_Anbar", "tbl_TarafHesab(All)", "", "Focus_On_Code");
                    //-----------------------------------------
                    Point p = new Point(cmbTarafHesab_TahvilGirande.Right - frm.Width, (cmbTarafHesab_TahvilGirande.Bottom) + 3);
                    Point loc = this.PointToScreen(p);
                    frm.Location = loc;
                    //-----------------------------------------
                    frm.ShowDialog();
                    cmbTarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    lblCode_TarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab_TahvilGirande.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    Call_Search_TarafHesab_Khodro_Page = true;
                }
                // Return moves focus to the source-type combo, the next field in the entry order.
                if (e.KeyCode == Keys.Return) {
                    cmbTyp_HV.Focus();
                }
                // Backspace, Delete, Ctrl+X and Ctrl+V are suppressed, so the account text can
                // change only through the search dialog.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V)) e.SuppressKeyPress = true;
                // The gate is left on after every key, whichever branch ran.
                Call_Search_TarafHesab_Khodro_Page = true;
            } catch (Exception ex) {
                // Any exception from the steps above is shown in a right-aligned message box
                // instead of leaving the handler.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Loads an invoice chosen in the source picker: the header fields come from the first
        /// result row, and one grid row is added for each item row.
        /// </summary>
        private void Load_Factor_Forosh_Information() {
            try {
                // The gate stays off for the whole load and is still off afterwards, on success
                // and on failure, so the account text set here does not open the search.
                Call_Search_TarafHesab_Khodro_Page = false;
                DataTable Dt = new DataTable();
                // long.Parse turns the ID text into a number before it is joined into the query;
                // text that is not a number throws FormatException, which the catch shows as a
                // message.
                string Sql = @"select tbl_FF.ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab,
										    Tedad,V_Asl,V_Fare,N_F,
										    tbl_F_Aglm.ID_tbl_Anbar,tbl_F_Aglm.ID_tblVahede_Kala,tbl_F_Aglm.ID_tbl_Kala,
											Name_Kala,Code_Kala
                                                   from tbl_FF
                                                   inner join tbl_TarafHesab on tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                   inner join tbl_F_Aglm on tbl_F_Aglm.ID_tbl_F=tbl_FF.ID_tbl_FF
                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                   inner join tbl_Anbar on tbl_F_Aglm.ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                                                   where tbl_F_Aglm.Type_tbl_F=N'tbl_FF' AND ID_tbl_F=" + long.Parse(txtID_Typ_HV.Text.Trim());
                Dt = HavaleAnbar_class.select(Sql);
                //-------------------------------------
                cmbAnbar.SelectedValue = int.Parse(Dt.Rows[0]["ID_tbl_Anbar"].ToString());
                cmbTarafHesab_TahvilGirande.Text = Dt.Rows[0]["Name_TarafHesab"].ToString();
                lblCode_TarafHesab_TahvilGirande.Text = Dt.Rows[0]["Code_TarafHesab"].ToString();
                txtID_tbl_TarafHesab_TahvilGirande.Text = Dt.Rows[0]["ID_tbl_TarafHesab"].ToString();
                txtN_HV.Text = Dt.Rows[0]["N_F"].ToString();
                //-------------------------------------
                Tedad_Radif_Str = new double[Dt.Rows.Count];
                for (int i = 0; i < Dt.Rows.Count; i++) {
                    Tedad_Radif_Str[i] = double.Parse(Dt.Rows[i]["Tedad"].ToString());
                    // The eleven values follow the shape btnAdd_Row uses: a blank first cell, null
                    // in the unit cell that Load_cmbVahed_DG fills next, the delete image, and "0"
                    // in the last cell.
                    int Row_Index = dg.Rows.Add("", Dt.Rows[i]["Name_Kala"].ToString(), Dt.Rows[i]["Code_Kala"].ToString(), null,
                                  Dt.Rows[i]["V_Asl"].ToString(), Dt.Rows[i]["V_Fare"].ToString(), Dt.Rows[i]["Tedad"].ToString(), pictureDel.Image, Dt.Rows[i]["ID_tbl_Kala"].ToString(), Dt.Rows[i]["ID_tblVahede_Kala"].ToString(), "0");
                    // The grid is indexed by the row index returned from Rows.Add, so the row used
                    // is the one just added.
                    Load_cmbVahed_DG(dg["ID_tbl_Kala", Row_Index].Value.ToString(), Row_Index, Dt.Rows[i]["ID_tblVahede_Kala"].ToString());
                }
                // Called with null sender and arguments after every row is in place, the same call
                // Dell_Rows makes after removing a row, so that handler must not read sender or e.
                dg_CellEndEdit(null, null);
                Call_Search_TarafHesab_Khodro_Page = false;
            } catch (Exception ex) {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Call_Search_TarafHesab_Khodro_Page = false;
            }
        }

        /// <summary>
        /// Loads the line items of a document from tbl_Send_Tld; unlike the invoice load it fills
        /// only cmbN_Typ_HV from the header and leaves the warehouse and account controls alone.
        /// </summary>
        private void Load_tbl_Send_Tld_Information() {
            try {
                Call_Search_TarafHesab_Khodro_Page = false;
                DataTable Dt = new DataTable();
                // The join filters tbl_F_Aglm on Type_tbl_F = 'tbl_Send_Tld', so item rows linked
                // to other document types with the same ID are not picked up.
                string Sql = @"select Number_Send_Tld,Tedad,V_Asl,V_Fare,
										    tbl_F_Aglm.ID_tbl_Anbar,tbl_F_Aglm.ID_tblVahede_Kala,tbl_F_Aglm.ID_tbl_Kala,
											Name_Kala,Code_Kala
                                                   from tbl_Send_Tld
                                                   inner join tbl_F_Aglm on tbl_F_Aglm.ID_tbl_F=tbl_Send_Tld.ID_tbl_Send_Tld
                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                   inner join tbl_Anbar on tbl_F_Aglm.ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                                                   where tbl_F_Aglm.Type_tbl_F=N'tbl_Send_Tld' AND ID_tbl_F=" + long.Parse(txtID_Typ_HV.Text.Trim());
                Dt = HavaleAnbar_class.select(Sql);
                //-------------------------------------
                cmbN_Typ_HV.Text = Dt.Rows[0]["Number_Send_Tld"].ToString();
                //-------------------------------------
                Tedad_Radif_Str = new double[Dt.Rows.Count];
                for (int i = 0; i < Dt.Rows.Count; i++) {
                    Tedad_Radif_Str[i] = double.Parse(Dt.Rows[i]["Tedad"].ToString());
                    int Row_Index = dg.Rows.Add("", Dt.Rows[i]["Name_Kala"].ToString(), Dt.Rows[i]["Code_Kala"].ToString(), null,
                                  Dt.Rows[i]["V_Asl"].ToString(), Dt.Rows[i]["V_Fare"].ToString(), Dt.Rows[i]["Tedad"].ToString(), pictureDel.Image, Dt.Rows[i]["ID_tbl_Kala"].ToString(), Dt.Rows[i]["ID_tblVahede_Kala"].ToString(), "0");
                    Load_cmbVahed_DG(dg["ID_tbl_Kala", Row_Index].Value.ToString(), Row_Index, Dt.Rows[i]["ID_tblVahede_Kala"].ToString());
                }
                dg_CellEndEdit(null, null);
                Call_Search_TarafHesab_Khodro_Page = false;
            } catch (Exception ex) {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Call_Search_TarafHesab_Khodro_Page = false;
            }
        }

        /// <summary>
        /// Same steps as Load_tbl_Send_Tld_Information, reading from tbl_Send_Tld_Sofaresh and its
        /// Number_Send_Tld_Sofaresh column.
        /// </summary>
        private void Load_tbl_Send_Tld_Sofaresh_Information() {
            try {
                Call_Search_TarafHesab_Khodro_Page = false;
                DataTable Dt = new DataTable();
                // The Type_tbl_F filter here is 'tbl_Send_Tld_Sofaresh', matching this table.
                string Sql = @"select Number_Send_Tld_Sofaresh,Tedad,V_Asl,V_Fare,
										    tbl_F_Aglm.ID_tbl_Anbar,tbl_F_Aglm.ID_tblVahede_Kala,tbl_F_Aglm.ID_tbl_Kala,
											Name_Kala,Code_Kala
                                                   from tbl_Send_Tld_Sofaresh
                                                   inner join tbl_F_Aglm on tbl_F_Aglm.ID_tbl_F=tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                   inner join tbl_Anbar on tbl_F_Aglm.ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                                                   where tbl_F_Aglm.Type_tbl_F=N'tbl_Send_Tld_Sofaresh' AND ID_tbl_F=" + long.Parse(txtID_Typ_HV.Text.Trim());
                Dt = HavaleAnbar_class.select(Sql);
                //-------------------------------------
                cmbN_Typ_HV.Text = Dt.Rows[0]["Number_Send_Tld_Sofaresh"].ToString();
                //-------------------------------------
                Tedad_Radif_Str = new double[Dt.Rows.Count];
                for (int i = 0; i < Dt.Rows.Count; i++) {
                    Tedad_Radif_Str[i] = double.Parse(Dt.Rows[i]["Tedad"].ToString());
                    int Row_Index = dg.Rows.Add("", Dt.Rows[i]["Name_Kala"].ToString(), Dt.Rows[i]["Code_Kala"].ToString(), null,
                                  Dt.Rows[i]["V_Asl"].ToString(), Dt.Rows[i]["V_Fare"].ToString(), Dt.Rows[i]["Tedad"].ToString(), pictureDel.Image, Dt.Rows[i]["ID_tbl_Kala"].ToString(), Dt.Rows[i]["ID_tblVahede_Kala"].ToString(), "0");
                    Load_cmbVahed_DG(dg["ID_tbl_Kala", Row_Index].Value.ToString(), Row_Index, Dt.Rows[i]["ID_tblVahede_Kala"].ToString());
                }
                dg_CellEndEdit(null, null);
                Call_Search_TarafHesab_Khodro_Page = false;
            } catch (Exception ex) {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Call_Search_TarafHesab_Khodro_Page = false;
            }
        }

        /// <summary>
        /// Opens the source-document picker chosen by the cmbTyp_HV index: 0 and 1 use
        /// frmSearch_For_Gest and load an invoice, 2 and 3 use frmSearch_Select_DP and load a send
        /// document, and 4 does nothing.
        /// </summary>
        private void cmbN_Typ_HV_DropDown(object sender, EventArgs e) {
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_Typ_HV.Text;
            // Int64.Parse runs outside any try block, so non-numeric text in cmbN_Typ_HV throws
            // out of this handler.
            ClassLayer.GlobalVars.Global_Number_Factor = Int64.Parse(cmbN_Typ_HV.Text);
            if (cmbTyp_HV.SelectedIndex == 0) {
                // Indexes 0 and 1 differ only in the table name given to the dialog; both go
                // through Load_Factor_Forosh_Information.
                Search_Select.frmSearch_For_Gest frm = new Search_Select.frmSearch_For_Gest("tbl_FF_Dakheli", "Called_For_Select_Rasid_Anbar_Frm");
                //-----------------------------------------
                Point p = new Point(cmbN_Typ_HV.Left, (cmbN_Typ_HV.Bottom) + 2);
                Point loc = this.PointToScreen(p);
                frm.Location = loc;
                //-----------------------------------------
                frm.ShowDialog();
                // The number and ID are written back even when the dialog leaves the ID at "0".
                cmbN_Typ_HV.Text = ClassLayer.GlobalVars.Global_Number_Factor.ToString();
                txtID_Typ_HV.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                // A non-zero ID means a document was picked: both source combos are disabled
                // before loading, which locks the source for the rest of the form's life in these
                // handlers, since the load adds rows to dg without clearing it.
                if (ClassLayer.GlobalVars.Global_ID_tbl != "0") {
                    cmbTyp_HV.Enabled = false;
                    cmbN_Typ_HV.Enabled = false;
                    Load_Factor_Forosh_Information();
                }
            } else if (cmbTyp_HV.SelectedIndex == 1) {
                Search_Select.frmSearch_For_Gest frm = new Search_Select.frmSearch_For_Gest("tbl_FF_Khareji", "Called_For_Select_Rasid_Anbar_Frm");
                //-----------------------------------------
                Point p = new Point(cmbN_Typ_HV.Left, (cmbN_Typ_HV.Bottom) + 2);
                Point loc = this.PointToScreen(p);
                frm.Location = loc;
                //-----------------------------------------
                frm.ShowDialog();
                cmbN_Typ_HV.Text = ClassLayer.GlobalVars.Global_Number_Factor.ToString();
                txtID_Typ_HV.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                if (ClassLayer.GlobalVars.Global_ID_tbl != "0") {
                    cmbTyp_HV.Enabled = false;
                    cmbN_Typ_HV.Enabled = false;
                    Load_Factor_Forosh_Information();
                }
            } else if (cmbTyp_HV.SelectedIndex == 2) {
                // The string passed to frmSearch_Select_DP chooses which list the dialog shows;
                // index 3 passes a different string below.
                Search_Select.frmSearch_Select_DP frm = new Search_Select.frmSearch_Select_DP("tbl_Send_Tld*0");
                //-----------------------------------------
                Point p = new Point(cmbN_Typ_HV.Left, (cmbN_Typ_HV.Bottom) + 2);
                Point loc = this.PointToScreen(p);
                frm.Location = loc;
                //-----------------------------------------
                frm.ShowDialog();
                cmbN_Typ_HV.Text = ClassLayer.GlobalVars.Global_Number_Factor.ToString();
                txtID_Typ_HV.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                if (ClassLayer.GlobalVars.Global_ID_tbl != "0") {
                    cmbTyp_HV.Enabled = false;
                    cmbN_Typ_HV.Enabled = false;
                    Load_tbl_Send_Tld_Information();
                }
            } else if (cmbTyp_HV.SelectedIndex == 3) {
                Search_Select.frmSearch_Select_DP frm = new Search_Select.frmSearch_Select_DP("tbl_Send_Tld_Sofaresh1*0");
                //-----------------------------------------
                Point p = new Point(cmbN_Typ_HV.Left, (cmbN_Typ_HV.Bottom) + 2);
                Point loc = this.PointToScreen(p);
                frm.Location = loc;
                //-----------------------------------------
                frm.ShowDialog();
                cmbN_Typ_HV.Text = ClassLayer.GlobalVars.Global_Number_Factor.ToString();
                txtID_Typ_HV.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                if (ClassLayer.GlobalVars.Global_ID_tbl != "0") {
                    cmbTyp_HV.Enabled = false;
                    cmbN_Typ_HV.Enabled = false;
                    Load_tbl_Send_Tld_Sofaresh_Information();
                }
            } else if (cmbTyp_HV.SelectedIndex == 4) {
            }
        }

        /// <summary>
        /// Keyboard handling for the source-number combo: Space repeats the drop-down picker logic,
        /// and Return moves into the grid.
        /// </summary>
        private void cmbN_Typ_HV_KeyDown(object sender, KeyEventArgs e) {
            // The Space branch matches cmbN_Typ_HV_DropDown step for step, including the unguarded
            // Int64.Parse.
            if (e.KeyCode == Keys.Space) {
                ClassLayer.GlobalVars.Global_ID_tbl = txtID_Typ_HV.Text;
                ClassLayer.GlobalVars.Global_Number_Factor = Int64.Parse(cmbN_Typ_HV.Text);
                if (cmbTyp_HV.SelectedIndex == 0) {
                    Search_Select.frmSearch_For_Gest frm = new Search_Select.frmSearch_For_Gest("tbl_FF_Dakheli", "Called_For_Select_Rasid_Anbar_Frm");
                    //-----------------------------------------
                    Point p = new Point(cmbN_Typ_HV.Left, (cmbN_Typ_HV.Bottom) + 2);
                    Point loc = this.PointToScreen(p);
                    frm.Location = loc;
                    //-----------------------------------------
                    frm.ShowDialog();
                    cmbN_Typ_HV.Text = ClassLayer.GlobalVars.Global_Number_Factor.ToString();
                    txtID_Typ_HV.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    if (ClassLayer.GlobalVars.Global_ID_tbl != "0") {
                        cmbTyp_HV.Enabled = false;
                        cmbN_Typ_HV.Enabled = false;
                        Load_Factor_Forosh_Information();
                    }
                } else if (cmbTyp_HV.SelectedIndex == 1) {
                    Search_Select.frmSearch_For_Gest frm = new Search_Select.frmSearch_For_Gest("tbl_FF_Khareji", "Called_For_Select_Rasid_Anbar_Frm");
                    //-----------------------------------------
                    Point p = new Point(cmbN_Typ_HV.Left, (cmbN_Typ_HV.Bottom) + 2);
                    Point loc = this.PointToScreen(p);
                    frm.Location = loc;
                    //-----------------------------------------
                    frm.ShowDialog();
                    cmbN_Typ_HV.Text = ClassLayer.GlobalVars.Global_Number_Factor.ToString();
                    txtID_Typ_HV.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    if (ClassLayer.GlobalVars.Global_ID_tbl != "0") {
                        cmbTyp_HV.Enabled = false;
                        cmbN_Typ_HV.Enabled = false;
                        Load_Factor_Forosh_Information();
                    }
                } else if (cmbTyp_HV.SelectedIndex == 2) {
                    Search_Select.frmSearch_Select_DP frm = new Search_Select.frmSearch_Select_DP("tbl_Send_Tld*0");
                    //-----------------------------------------
                    Point p = new Point(cmbN_Typ_HV.Left, (cmbN_Typ_HV.Bottom) + 2);
                    Point loc = this.PointToScreen(p);
                    frm.Location = loc;
                    //-----------------------------------------
                    frm.ShowDialog();
                    cmbN_Typ_HV.Text = ClassLayer.GlobalVars.Global_Number_Factor.ToString();
                    txtID_Typ_HV.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    if (ClassLayer.GlobalVars.Global_ID_tbl != "0") {
                        cmbTyp_HV.Enabled = false;
                        cmbN_Typ_HV.Enabled = false;
                        Load_tbl_Send_Tld_Information();
                    }
                } else if (cmbTyp_HV.SelectedIndex == 3) {
                    Search_Select.frmSearch_Select_DP frm = new Search_Select.frmSearch_Select_DP("tbl_Send_Tld_Sofaresh1*0");
                    //-----------------------------------------
                    Point p = new Point(cmbN_Typ_HV.Left, (cmbN_Typ_HV.Bottom) + 2);
                    Point loc = this.PointToScreen(p);
                    frm.Location = loc;
                    //-----------------------------------------
                    frm.ShowDialog();
                    cmbN_Typ_HV.Text = ClassLayer.GlobalVars.Global_Number_Factor.ToString();
                    txtID_Typ_HV.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    if (ClassLayer.GlobalVars.Global_ID_tbl != "0") {
                        cmbTyp_HV.Enabled = false;
                        cmbN_Typ_HV.Enabled = false;
                        Load_tbl_Send_Tld_Sofaresh_Information();
                    }
                } else if (cmbTyp_HV.SelectedIndex == 4) {
                }
            }
            // Return focuses the grid; when the grid is empty, a blank row is added first so there
            // is a cell to edit.
            if (e.KeyCode == Keys.Return) {
                if (dg.Rows.Count > 0) dg.Focus();
                else {
                    btnAdd_Row();
                    dg.Focus();
                }
            }
            // As with the account combo, edit keys are suppressed, so the number can change only
            // through the picker.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V)) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Every character in the digit, control, letter, punctuation, separator, surrogate or
        /// symbol categories is marked handled and never reaches the combo, which keeps the typed
        /// number out of the box.
        /// </summary>
        private void cmbN_Typ_HV_KeyPress(object sender, KeyPressEventArgs e) {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false; //letter None
        }

        #endregion Combo

        #region DataGridView

        /// <summary>
        /// The button adds a blank grid row through the same method the Return key uses.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            btnAdd_Row();
        }

        /// <summary>
        /// A new row gets empty name and code cells, a null unit cell, "0" in each numeric and ID
        /// cell, and the delete image; the last "0" keeps it from looking like a stored record when
        /// Dell_Rows reads ID_tbl_F_Aglm_Rsd_HV.
        /// </summary>
        private void btnAdd_Row() {
            dg.Rows.Add("", "", "", null, "0", "0", "0", pictureDel.Image, "0", "0", "0");
        }

        /// <summary>
        /// Removes grid row Index after a permission check and a confirmation; a row that already
        /// has a stored record is deleted in the database first and the form's change stamp is
        /// refreshed.
        /// </summary>
        private void Dell_Rows(int Index) {
            try {
                // A null DataRow from GetUserPermission means the user lacks the permission, and
                // the method returns before anything is asked or removed.
                DataRow Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar_Save_Edit");
                if (Dr == null) {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش حواله انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                DialogResult RP = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                // The delete branch runs only when the message box returns DialogResult.No; any
                // other result leaves the row untouched.
                if (RP == DialogResult.No) {
                    // A non-zero ID_tbl_F_Aglm_Rsd_HV marks a row that exists in the database;
                    // rows added by btnAdd_Row carry 0 and skip straight to the grid removal.
                    if (Int64.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", Index].Value.ToString().Trim()) != 0) //اگر در دیتا بیس باشد
                    {
                        // dt_Old_Update is the snapshot taken when the data was last read; when
                        // Chek_AllReady_Updated returns false, the form sets
                        // Close_This_Page_Without_Update and closes without deleting anything.
                        if (!(HavaleAnbar_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_HV1))) {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                        // The record ID is read from the same cell again and handed to Aglam_class
                        // before Delete, which acts on that field.
                        Aglam_class._ID_tbl_F_Aglm_Rsd_HV = Int64.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", Index].Value.ToString().Trim());
                        Aglam_class.Delete(); //بعد حذف باید تغییرات آخرین تغییر انجام شده را نمایش دهد

                        // The change stamp is a Shamsi date plus a 24-hour HH:mm:ss time taken
                        // from the same DateTime.Now moment pattern, then written for ID_tbl_HV1
                        // through Update_LastUp.
                        HavaleAnbar_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        HavaleAnbar_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        HavaleAnbar_class._ID_tbl_HV = ID_tbl_HV1;
                        HavaleAnbar_class.Update_LastUp();

                        // The snapshot is reloaded after this form's own write, so the next
                        // Chek_AllReady_Updated call compares against the state that includes this
                        // delete.
                        dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_HV1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_HV", "frmHavale_Anbar");
                    }
                    // The grid row is removed whether or not a database record existed; totals are
                    // then refreshed through dg_CellEndEdit(null, null).
                    DataGridViewRow row = dg.Rows[Index];
                    dg.Rows.Remove(row);
                    if (dg.Rows.Count < 0) {
                        txtTedad_Asli.Text = "0";
                        txtTedad_Farei.Text = "0";
                    } else dg_CellEndEdit(null, null);
                }
            } catch (Exception ex) {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion DataGridView
    }
}
