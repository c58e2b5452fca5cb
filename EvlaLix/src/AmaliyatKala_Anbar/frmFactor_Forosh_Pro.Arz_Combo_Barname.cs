/*
 * Handles currency selection on the sales invoice form, the currency-mode checkbox, tab switching,
 * and the setup of a waybill tab. A currency is picked either from the dropdown or with the Space
 * key. Both open a search dialog and read the chosen id back from
 * ClassLayer.GlobalVars.Global_ID_tbl_Kala once the dialog closes, then load the currency row and
 * its Tmbg value. Toggling the checkbox enables or locks the currency controls and the jj column,
 * then reruns the invoice grid handler. Selecting the third tab loads the next waybill number, the
 * party's details, and the carrier and vehicle lists; the new-waybill button resets every field
 * and grid and then calls that same loader. Every query result passes through the shared dtSearch
 * field, so each result is read before the next select replaces it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        #region combo select
        /// <summary>
        /// Seeds the global with the current txtID_tbl_Arz value and opens the search dialog. A
        /// non-numeric value there makes long.Parse throw, so the catch shows the message instead
        /// of opening the dialog.
        /// </summary>
        private void cmbName_Arz_DropDown(object sender, EventArgs e)
        {
            try
            {
                ClassLayer.GlobalVars.Global_Search_Str = "";
                ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz.Text);
                Search_Select.frmSearch_Select_Kala F = new Search_Select.frmSearch_Select_Kala("tbl_Arz");
                // Puts the dialog's bottom-right corner on the combo's top-right corner. For a
                // combo with Right=500 and Top=300 and a 200×150 dialog, the point is (300,150) in
                // form client coordinates, converted to screen coordinates next.
                System.Drawing.Point loc = new Point(cmbName_Arz.Right - F.Width, cmbName_Arz.Top - F.Height);
                System.Drawing.Point pClient = this.PointToScreen(loc);
                F.Location = pClient;
                F.ShowDialog();
                // A zero id after the dialog clears the name, code and id fields but leaves
                // txtMbg_Arz as it was.
                if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmbName_Arz.Text = "";
                    lblCode_Arz.Text = "";
                    txtID_tbl_Arz.Text = "0";
                    return;
                }
                // If no tbl_Arz row matches the id, Rows[0] throws and the catch reports it.
                dtSearch = s1_class.select("select * from tbl_Arz where ID_tbl_Arz=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                cmbName_Arz.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                lblCode_Arz.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                txtID_tbl_Arz.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
                // Tmbg is read only from the tbl_TArz row that pairs the chosen id as ID_tbl_Arz1
                // with 1 as ID_tbl_Arz2; when no such row exists, txtMbg_Arz keeps its previous
                // text.
                dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz2=1 and ID_tbl_Arz1=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                if (dtSearch.Rows.Count > 0)
                    txtMbg_Arz.Text = dtSearch.Rows[0]["Tmbg"].ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs the same selection flow as the dropdown handler but is triggered by the Space key,
        /// and the dialog opens two pixels below the combo instead of above it. Other keys do
        /// nothing here.
        /// </summary>
        private void cmbName_Arz_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Arz.Text);
                    Search_Select.frmSearch_Select_Kala F = new Search_Select.frmSearch_Select_Kala("tbl_Arz");
                    System.Drawing.Point loc = new Point(cmbName_Arz.Right - F.Width, cmbName_Arz.Bottom + 2);
                    System.Drawing.Point pClient = this.PointToScreen(loc);
                    F.Location = pClient;
                    F.ShowDialog();
                    if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        cmbName_Arz.Text = "";
                        lblCode_Arz.Text = "";
                        txtID_tbl_Arz.Text = "0";
                        return;
                    }
                    dtSearch = s1_class.select("select * from tbl_Arz where ID_tbl_Arz=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmbName_Arz.Text = dtSearch.Rows[0]["Name_Arz"].ToString();
                    lblCode_Arz.Text = dtSearch.Rows[0]["Code_Arz"].ToString();
                    txtID_tbl_Arz.Text = dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
                    dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz2=1 and ID_tbl_Arz1=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                    if (dtSearch.Rows.Count > 0)
                        txtMbg_Arz.Text = dtSearch.Rows[0]["Tmbg"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Swallows every character in any of the tested categories: digits, letters, punctuation,
        /// spaces, symbols and control keys such as Backspace. The combo text can therefore change
        /// only through the search dialog. Space counts as a separator, so it is suppressed here
        /// while KeyDown uses it to open the search.
        /// </summary>
        private void cmbName_Arz_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsSeparator(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsSurrogate(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        #endregion
        /// <summary>
        /// Skipped while First_Load_Page is set, so the form's initial load neither asks the
        /// question nor touches the grid.
        /// </summary>
        private void chkArz_CheckedChanged(object sender, EventArgs e)
        {
            if (First_Load_Page)
                return;
            if (chkArz.Checked)
            {
                string str1 = ":با انتخاب گزینه ارزی" + Environment.NewLine;
                str1 += "امکان ثبت کالای جایزه(اشانتیون) وجود نخواهد داشت_" + Environment.NewLine;
                str1 += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                // A Yes result unchecks the box and returns. That assignment raises this handler
                // again, so the unchecked branch restores the controls and reruns the grid handler
                // before the return.
                DialogResult t = FarsiMessageBox.MsgBox.ShowMessage(0, str1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (t == DialogResult.Yes)
                {
                    chkArz.Checked = false;
                    return;
                }
                rdoForosh_Khareji.Checked = true;
                cmbName_Arz.Enabled = true;
                txtMbg_Arz.Enabled = true;
                btnSuspend.Enabled = false;
                btnGest.Enabled = false;
                // Uses the form-level field i as the loop counter. Every row's jj cell is set to
                // false before the column becomes read-only, so no earlier true value survives in
                // currency mode.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                    DgFactor["jj", i].Value = false;
                DgFactor.Columns["jj"].ReadOnly = true;
            }
            else if (!chkArz.Checked)
            {
                rdoForosh_Khareji.Checked = false;
                cmbName_Arz.Enabled = false;
                txtMbg_Arz.Enabled = false;
                btnSuspend.Enabled = true;
                btnGest.Enabled = true;
                DgFactor.Columns["jj"].ReadOnly = false;
            }
            // Both branches reach this call, which reruns the invoice grid's end-edit handler with
            // null arguments after the mode and jj values change.
            DgFactor_CellEndEdit(null, null);
        }
        /// <summary>
        /// Each tab index reruns its own refresh: 0 runs the invoice grid handler, 1 the DGHazine
        /// handler and 2 the waybill loader; other indices do nothing.
        /// </summary>
        private void tabControl2_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (tabControl2.SelectedTabIndex == 0)
                DgFactor_CellEndEdit(null, null);
            if (tabControl2.SelectedTabIndex == 1)
                DGHazine_CellEndEdit(null, null);
            if (tabControl2.SelectedTabIndex == 2)
                loadBarname_PayeInfo();
        }

        #region Save_Barname and settings
        /// <summary>
        /// Runs every time tab 2 is selected and at the end of a new waybill, so any party text
        /// typed into the four party fields is overwritten each time.
        /// </summary>
        private void loadBarname_PayeInfo()
        {
            try
            {
                // The next number is the largest N_Barname for this fiscal year plus one; for
                // example, 41 gives 42. With no rows or an empty value the numbering
                // starts at 1.
                dtSearch = s1_class.select("select max(N_Barname) as N_Barname from tbl_Barname where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_Barname"].ToString() != "")
                    txtN_Barname.Text = (long.Parse(dtSearch.Rows[0]["N_Barname"].ToString()) + 1).ToString();
                else
                    txtN_Barname.Text = "1";

                txtNam_Taraf_Barname.Text = "";
                txtNationalid_Taraf_Barname.Text = "";
                txtTell_Taraf_Barname.Text = "";
                txtAddress_Taraf_Barname.Text = "";
                // A blank party id becomes "0" so the long.Parse below does not throw; with id 0
                // the party fields stay empty unless a row has that id.
                if (txtID_tbl_TarafHesab.Text.Trim() == "")
                    txtID_tbl_TarafHesab.Text = "0";
                dtSearch = Barname_Class.select("select Name_TarafHesab,CodeMelli_TarafHesab,ChelPhone_TarafHesab,Address_Asli from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    txtNam_Taraf_Barname.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    txtNationalid_Taraf_Barname.Text = dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString();
                    txtTell_Taraf_Barname.Text = dtSearch.Rows[0]["ChelPhone_TarafHesab"].ToString();
                    txtAddress_Taraf_Barname.Text = dtSearch.Rows[0]["Address_Asli"].ToString();
                }

                // Lists only rows with State_Comp_Barbari=1, newest id first. The display text is
                // joined with + in SQL, so under SQL Server's default null-concatenation setting a
                // null name or phone makes that entry's display text null.
                dtComp_Barbari = Barname_Class.select("select N'شرکت: ' +Nam_Comp_Barbari+ '___' + N'تلفن: '+Tell1_Comp_Barbari as Nam_Comp_Barbari,ID_tbl_Comp_Barbari from tbl_Comp_Barbari where State_Comp_Barbari=1 order by ID_tbl_Comp_Barbari desc");
                cmbtbl_Comp_Barbari.DataSource = dtComp_Barbari;
                cmbtbl_Comp_Barbari.DisplayMember = "Nam_Comp_Barbari";
                cmbtbl_Comp_Barbari.ValueMember = "ID_tbl_Comp_Barbari";
                // Vz_Khod is converted to nvarchar so that + joins text; with a numeric operand
                // SQL Server would try to convert the labels to numbers instead.
                dtKhodro = Barname_Class.select("select ID_tbl_Khod,N'خودرو: ' +Nm_Khod+ '___' + N'راننده: '+Name_Ranande+ '___' + N'وزن خودرو: '+convert(nvarchar(100),Vz_Khod) as Nm_Khod from tbl_Khod where State_Khod=1 order by ID_tbl_Khod desc");
                // DataSource is assigned before ValueMember, so selection events raised during
                // binding see an empty ValueMember, which the vehicle handler's guard skips.
                cmbtbl_Khod.DataSource = dtKhodro;
                cmbtbl_Khod.DisplayMember = "Nm_Khod";
                cmbtbl_Khod.ValueMember = "ID_tbl_Khod";
                // Called explicitly so txtVz_Khali reflects the vehicle selected after binding,
                // whether or not binding already raised the event.
                cmbtbl_Khod_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void cmbtbl_Khod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While ValueMember is still empty, SelectedValue is the whole row object rather
                // than an id, which int.Parse could not read. The guard skips those calls as well
                // as an empty list or blank text.
                if (cmbtbl_Khod.ValueMember != null && cmbtbl_Khod.SelectedValue != null && cmbtbl_Khod.ValueMember != "" && cmbtbl_Khod.Text.Trim() != "")
                {
                    // int.Parse throws on an id outside the int range; the catch shows the
                    // message.
                    dtSearch = Barname_Class.select("select Vz_Khod from tbl_Khod where ID_tbl_Khod=" + (int.Parse(cmbtbl_Khod.SelectedValue.ToString())).ToString());
                    if (dtSearch.Rows.Count > 0)
                        txtVz_Khali.Text = dtSearch.Rows[0]["Vz_Khod"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Starts a new waybill: a fresh number, cleared header and weight fields, row 0 of each of
        /// the eight amount grids reset, totals recalculated and the tab reloaded. There is no
        /// try/catch here, so a failing query or a missing row 0 escapes this handler.
        /// </summary>
        private void btnNew_Haml_Barname_Click(object sender, EventArgs e)
        {
            // Applies the same next-number rule as loadBarname_PayeInfo, which is called at the
            // end and sets txtN_Barname again.
            dtSearch = s1_class.select("select max(N_Barname) as N_Barname from tbl_Barname where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_Barname"].ToString() != "")
                txtN_Barname.Text = (long.Parse(dtSearch.Rows[0]["N_Barname"].ToString()) + 1).ToString();
            else
                txtN_Barname.Text = "1";
            dgHaml_Barname.Enabled = true;

            txtDt_Barname.Text = "";
            // Both time pickers get the current time as HH:mm, for example 14:05; the date field
            // is left blank.
            timPicker_Tm_Barname.Text = DateTime.Now.ToString("HH:mm");
            timPicker_Tm_Barname1.Text = DateTime.Now.ToString("HH:mm");
            txtDc_Barname.Text = "";


            // Cleared here, but loadBarname_PayeInfo refills txtVz_Khali through the vehicle
            // handler when a vehicle is selected.
            txtVz_Khali.Text = "";
            txtVz_Por.Text = "";
            txtVz_Tozin.Text = "";
            txtVz_DsK.Text = "";
            txtVz_MgK.Text = "";
            txtVz_Khales.Text = "";

            // Row 0 of each grid must already exist. Values are written as strings, "0" for
            // amounts and "False" for flags, both to named columns and to positional cells 6 to 8.
            dgDarAmadKeraye["Mbg_dgDarAmadKeraye", 0].Value = "0";
            dgDarAmadKeraye["Mbg_Maliyat_dgDarAmadKeraye", 0].Value = "0";
            dgDarAmadKeraye["Darsad_Maliyat_dgDarAmadKeraye", 0].Value = "0";
            dgDarAmadKeraye.Rows[0].Cells[6].Value = "0";
            dgDarAmadKeraye.Rows[0].Cells[7].Value = "0";
            dgDarAmadKeraye.Rows[0].Cells[8].Value = "0";

            // The Bah grids also reset the party name and id, the P_Sh and P_User flags, and
            // positional cells 9 to 12.
            dgBahKeraye["Mbg_dgBahKeraye", 0].Value = "0";
            dgBahKeraye["Mbg_Maliyat_dgBahKeraye", 0].Value = "0";
            dgBahKeraye["Darsad_Maliyat_dgBahKeraye", 0].Value = "0";
            dgBahKeraye["Name_TarafHesab_dgBahKeraye", 0].Value = "";
            dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", 0].Value = "0";
            dgBahKeraye["P_Sh_dgBahKeraye", 0].Value = "False";
            dgBahKeraye["P_User_dgBahKeraye", 0].Value = "False";
            dgBahKeraye.Rows[0].Cells[6].Value = "0";
            dgBahKeraye.Rows[0].Cells[7].Value = "0";
            dgBahKeraye.Rows[0].Cells[8].Value = "0";
            dgBahKeraye.Rows[0].Cells[9].Value = "";
            dgBahKeraye.Rows[0].Cells[10].Value = "0";
            dgBahKeraye.Rows[0].Cells[11].Value = "False";
            dgBahKeraye.Rows[0].Cells[12].Value = "False";

            dgDarAmadBim["Mbg_dgDarAmadBim", 0].Value = "0";
            dgDarAmadBim["Mbg_Maliyat_dgDarAmadBim", 0].Value = "0";
            dgDarAmadBim["Darsad_Maliyat_dgDarAmadBim", 0].Value = "0";
            dgDarAmadBim.Rows[0].Cells[6].Value = "0";
            dgDarAmadBim.Rows[0].Cells[7].Value = "0";
            dgDarAmadBim.Rows[0].Cells[8].Value = "0";

            dgBahBim["Mbg_dgBahBim", 0].Value = "0";
            dgBahBim["Mbg_Maliyat_dgBahBim", 0].Value = "0";
            dgBahBim["Darsad_Maliyat_dgBahBim", 0].Value = "0";
            dgBahBim["Name_TarafHesab_dgBahBim", 0].Value = "";
            dgBahBim["ID_tbl_TarafHesab_dgBahBim", 0].Value = "0";
            dgBahBim["P_Sh_dgBahBim", 0].Value = "False";
            dgBahBim["P_User_dgBahBim", 0].Value = "False";
            dgBahBim.Rows[0].Cells[6].Value = "0";
            dgBahBim.Rows[0].Cells[7].Value = "0";
            dgBahBim.Rows[0].Cells[8].Value = "0";
            dgBahBim.Rows[0].Cells[9].Value = "";
            dgBahBim.Rows[0].Cells[10].Value = "0";
            dgBahBim.Rows[0].Cells[11].Value = "False";
            dgBahBim.Rows[0].Cells[12].Value = "False";

            dgDarAmadBascol["Mbg_dgDarAmadBascol", 0].Value = "0";
            dgDarAmadBascol["Mbg_Maliyat_dgDarAmadBascol", 0].Value = "0";
            dgDarAmadBascol["Darsad_Maliyat_dgDarAmadBascol", 0].Value = "0";
            dgDarAmadBascol.Rows[0].Cells[6].Value = "0";
            dgDarAmadBascol.Rows[0].Cells[7].Value = "0";
            dgDarAmadBascol.Rows[0].Cells[8].Value = "0";

            dgBahBascol["Mbg_dgBahBascol", 0].Value = "0";
            dgBahBascol["Mbg_Maliyat_dgBahBascol", 0].Value = "0";
            dgBahBascol["Darsad_Maliyat_dgBahBascol", 0].Value = "0";
            dgBahBascol["Name_TarafHesab_dgBahBascol", 0].Value = "";
            dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", 0].Value = "0";
            dgBahBascol["P_Sh_dgBahBascol", 0].Value = "False";
            dgBahBascol["P_User_dgBahBascol", 0].Value = "False";
            dgBahBascol.Rows[0].Cells[6].Value = "0";
            dgBahBascol.Rows[0].Cells[7].Value = "0";
            dgBahBascol.Rows[0].Cells[8].Value = "0";
            dgBahBascol.Rows[0].Cells[9].Value = "";
            dgBahBascol.Rows[0].Cells[10].Value = "0";
            dgBahBascol.Rows[0].Cells[11].Value = "False";
            dgBahBascol.Rows[0].Cells[12].Value = "False";

            dgDarAmadSayer["Mbg_dgDarAmadSayer", 0].Value = "0";
            dgDarAmadSayer["Mbg_Maliyat_dgDarAmadSayer", 0].Value = "0";
            dgDarAmadSayer["Darsad_Maliyat_dgDarAmadSayer", 0].Value = "0";
            dgDarAmadSayer.Rows[0].Cells[6].Value = "0";
            dgDarAmadSayer.Rows[0].Cells[7].Value = "0";
            dgDarAmadSayer.Rows[0].Cells[8].Value = "0";

            dgBahSayer["Mbg_dgBahSayer", 0].Value = "0";
            dgBahSayer["Mbg_Maliyat_dgBahSayer", 0].Value = "0";
            dgBahSayer["Darsad_Maliyat_dgBahSayer", 0].Value = "0";
            dgBahSayer["Name_TarafHesab_dgBahSayer", 0].Value = "";
            dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", 0].Value = "0";
            dgBahSayer["P_Sh_dgBahSayer", 0].Value = "False";
            dgBahSayer["P_User_dgBahSayer", 0].Value = "False";
            dgBahSayer.Rows[0].Cells[6].Value = "0";
            dgBahSayer.Rows[0].Cells[7].Value = "0";
            dgBahSayer.Rows[0].Cells[8].Value = "0";
            dgBahSayer.Rows[0].Cells[9].Value = "";
            dgBahSayer.Rows[0].Cells[10].Value = "0";
            dgBahSayer.Rows[0].Cells[11].Value = "False";
            dgBahSayer.Rows[0].Cells[12].Value = "False";

            // Totals are recalculated only after every grid is zeroed. The tab is reloaded
            // afterwards, which recomputes the number and refills the party, carrier, vehicle and
            // empty-weight fields.
            Calculate_dgHaml_Barname();
            loadBarname_PayeInfo();
        }
        #endregion
    }
}
