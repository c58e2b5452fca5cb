/*
 * Lets the user set up a transfer by choosing a source and a target account, a date range and a
 * range of document numbers. Each account is picked through a modal search dialog, and no typing
 * is allowed in the account combo boxes. The form and the dialog pass the account name, code and
 * ID both ways through shared static fields on ClassLayer.GlobalVars, which are written before the
 * dialog opens and read back after it closes. On load, both panels get their dates from the
 * fiscal-year globals and the two grids get a seed row. Check boxes switch the date and
 * document-number boxes on and off.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using FarsiMessageBox;
using System.Data;
using ClassLayer;
using EvlaLix.Search_Select;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmTransfer_Sarfasl_Sanad : Form
    {
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private System.Windows.Forms.Button btnTransfer_Moein;
        private System.Windows.Forms.CheckBox chkDate_Moein;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox TDate2_Moein;
        private System.Windows.Forms.MaskedTextBox TDate1_Moein;
        private System.Windows.Forms.TextBox txtAz_ID_Hesab_Sarfasl_Moein;
        private System.Windows.Forms.ComboBox cmbAz_Name_Hesab_Sarfasl_Moein;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTo_ID_Hesab_Sarfasl_Moein;
        private System.Windows.Forms.ComboBox cmbTo_Name_Hesab_Sarfasl_Moein;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Sanad2_Moein;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Sanad1_Moein;
        private System.Windows.Forms.Label label3;
        private DorlaRex.Cyvivan_TexBoxs txtTo_Code_Hesab_Sarfasl_Moein;
        private DorlaRex.Cyvivan_TexBoxs txtAz_Code_Hesab_Sarfasl_Moein;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.CheckBox chkSanad_Moein;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnTransfer_Tafsil;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Sanad2_Tafsil;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Sanad1_Tafsil;
        private System.Windows.Forms.CheckBox chkSanad_Tafsil;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkDate_Tafsil;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox TDate2_Tafsil;
        private System.Windows.Forms.MaskedTextBox TDate1_Tafsil;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ProgressBar PBar;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Button btnRefresh_Moein;
        private System.Windows.Forms.Button btnRefresh_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_S2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hst_S2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bedehkar_S2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bestankar_S2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tafsir_Pazir_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_To_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Az_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Az_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tafsir_Pazir_Az_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Az_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Az_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Az_Tafsil;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Az_Tafsil;
        private System.ComponentModel.IContainer components = null;

        #region Decalre Class
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        

        /// <summary>
        /// Used only in Load, where it converts today's Gregorian date to a Shamsi date string for
        /// the default end date.
        /// </summary>
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();

        DataTable dt = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        string Query = "";
        #endregion

        /// <summary>
        /// The Load handler reads the date boxes and grids, so it depends on the controls
        /// InitializeComponent builds here.
        /// </summary>
        public frmTransfer_Sarfasl_Sanad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both panels' default dates and seeds the two grids. The first failure stops the
        /// remaining steps and is shown to the user instead of being thrown.
        /// </summary>
        private void frmTransfer_Sarfasl_Sanad_Load(object sender, EventArgs e)
        {
            try
            {
                // With auto-generation off, dg shows only the columns defined on the form. Columns
                // in a bound source that have no matching grid column are not added.
                dg.AutoGenerateColumns = false;
              
                // The start of the default range is the fiscal year's start date, taken as stored
                // in the global.
                TDate1_Moein.Text = GlobalVars.Global_BeginDate_SalMaly;
                // The end date keeps the fiscal year's year and takes today's month and day from
                // the Shamsi conversion. Substring(4, 6) reads six characters starting at index
                // 4, so the converted value must be at least ten characters long. For example, a
                // fiscal end date of "1402/12/29" and today as "1403/05/10" give "1402" + "/05/10"
                // = "1402/05/10". A shorter conversion result throws and lands in the catch below,
                // leaving the date boxes partly filled.
                TDate2_Moein.Text = GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + Shamsi_Date.miladi_to_shamsi(DateTime.Now).ToString().Substring(4, 6);
                
                // Reads the Moein boxes set just above, so it must run after them. Both panels
                // then start with the same range, and each can be edited on its own later.
                TDate1_Tafsil.Text = TDate1_Moein.Text;
                TDate2_Tafsil.Text = TDate2_Moein.Text;

                // Each grid starts with one placeholder row of seven cells. The third and last
                // cells hold "0" rather than empty text, so code that reads those cells as numbers
                // finds a value before the user picks anything.
                dg1.Rows.Add("", "", "0", "", "", "", "0");
                dg2.Rows.Add("", "", "0", "", "", "", "0");
            }
            catch (Exception ex)
            {
                // Shows the exception text in a right-aligned warning box with a single OK button.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        
        /// <summary>
        /// Space is the only key that opens the account search. Its KeyPress is blocked further
        /// down, so pressing Space never inserts a space into the combo text.
        /// </summary>
        private void cmbAz_Name_Hesab_Sarfasl_Moein_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // The three globals carry the source account both ways. They are set from the
                    // current fields here and copied back after the dialog closes. If the dialog
                    // leaves them unchanged, the fields keep their old values.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbAz_Name_Hesab_Sarfasl_Moein.Text;
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtAz_Code_Hesab_Sarfasl_Moein.Text;
                    ClassLayer.GlobalVars.Global_ID_tbl = txtAz_ID_Hesab_Sarfasl_Moein.Text;


                    frmSearch_Select_Moein frm = new frmSearch_Select_Moein("", "", "Focus_On_Code");

                    // Places the dialog near the combo box: 15 pixels right of its left edge and
                    // 75 below its bottom. With Left 100 and Bottom 40 this gives (115, 115),
                    // which PointToScreen treats as a form client point and converts to screen
                    // coordinates.
                    Point p = new Point(cmbAz_Name_Hesab_Sarfasl_Moein.Left + 15, cmbAz_Name_Hesab_Sarfasl_Moein.Bottom + 75);

                    Point pt = PointToScreen(p);
                    frm.Location = pt;

                    // ShowDialog blocks until the dialog closes, so the read-back below only sees
                    // the values from after the user's choice.
                    frm.ShowDialog();

                    cmbAz_Name_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtAz_Code_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtAz_ID_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_ID_tbl;

                    

                }
            }
            catch (Exception ex)
            {
                // On any failure, the name and code are cleared and the ID is set to "0" rather
                // than left empty, so the ID box always holds a numeric string.
                cmbAz_Name_Hesab_Sarfasl_Moein.Text = "";
                txtAz_Code_Hesab_Sarfasl_Moein.Text = "";
                txtAz_ID_Hesab_Sarfasl_Moein.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same flow as the Space key handler, but it runs whenever the drop-down list is opened,
        /// with no key check. Both entry points leave the source fields and globals in the same
        /// state.
        /// </summary>
        private void cmbAz_Name_Hesab_Sarfasl_Moein_DropDown(object sender, EventArgs e)
        {
            try
            {
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbAz_Name_Hesab_Sarfasl_Moein.Text;
                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtAz_Code_Hesab_Sarfasl_Moein.Text;
                ClassLayer.GlobalVars.Global_ID_tbl = txtAz_ID_Hesab_Sarfasl_Moein.Text;


                frmSearch_Select_Moein frm = new frmSearch_Select_Moein("", "", "Focus_On_Code");

                Point p = new Point(cmbAz_Name_Hesab_Sarfasl_Moein.Left + 15, cmbAz_Name_Hesab_Sarfasl_Moein.Bottom + 75);

                Point pt = PointToScreen(p);
                frm.Location = pt;

                frm.ShowDialog();

                cmbAz_Name_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                txtAz_Code_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                txtAz_ID_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            }
            catch (Exception ex)
            {
                cmbAz_Name_Hesab_Sarfasl_Moein.Text = "";
                txtAz_Code_Hesab_Sarfasl_Moein.Text = "";
                txtAz_ID_Hesab_Sarfasl_Moein.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Blocks typing into the source combo, so the account can only come from the search
        /// dialog. Every character that is a decimal digit, control character (including Backspace
        /// and Enter), letter, punctuation, separator, surrogate or symbol is marked handled and
        /// discarded. Only characters outside those categories reach the box, such as combining
        /// marks or non-decimal number characters.
        /// </summary>
        private void cmbAz_Name_Hesab_Sarfasl_Moein_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }


        /// <summary>
        /// Mirror of the source handler for the target account. It shares the same three globals,
        /// so each dialog round trip overwrites whatever the other picker last left there.
        /// </summary>
        private void cmbTo_Name_Hesab_Sarfasl_Moein_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Writes the target account into the shared globals, where the dialog's result
                    // is read back from after it closes.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTo_Name_Hesab_Sarfasl_Moein.Text;
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtTo_Code_Hesab_Sarfasl_Moein.Text;
                    ClassLayer.GlobalVars.Global_ID_tbl = txtTo_ID_Hesab_Sarfasl_Moein.Text;


                    frmSearch_Select_Moein frm = new frmSearch_Select_Moein("", "", "Focus_On_Code");

                    Point p = new Point(cmbTo_Name_Hesab_Sarfasl_Moein.Left + 15, cmbTo_Name_Hesab_Sarfasl_Moein.Bottom + 75);

                    Point pt = PointToScreen(p);
                    frm.Location = pt;

                    frm.ShowDialog();

                    // The target fields take whatever the globals hold when the dialog returns.
                    cmbTo_Name_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtTo_Code_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtTo_ID_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_ID_tbl;

                }
            }
            catch (Exception ex)
            {
                // Same reset as the source picker: the name and code are cleared and the ID falls
                // back to "0".
                cmbTo_Name_Hesab_Sarfasl_Moein.Text = "";
                txtTo_Code_Hesab_Sarfasl_Moein.Text = "";
                txtTo_ID_Hesab_Sarfasl_Moein.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Drop-down entry point for the target account. Like its source counterpart, it opens the
        /// dialog on every drop-down with no key check.
        /// </summary>
        private void cmbTo_Name_Hesab_Sarfasl_Moein_DropDown(object sender, EventArgs e)
        {
            try
            {
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTo_Name_Hesab_Sarfasl_Moein.Text;
                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtTo_Code_Hesab_Sarfasl_Moein.Text;
                ClassLayer.GlobalVars.Global_ID_tbl = txtTo_ID_Hesab_Sarfasl_Moein.Text;


                // Same dialog and arguments as the source picker. Only the fields being filled and
                // the anchor control differ.
                frmSearch_Select_Moein frm = new frmSearch_Select_Moein("", "", "Focus_On_Code");

                Point p = new Point(cmbTo_Name_Hesab_Sarfasl_Moein.Left + 15, cmbTo_Name_Hesab_Sarfasl_Moein.Bottom + 75);

                Point pt = PointToScreen(p);
                frm.Location = pt;

                frm.ShowDialog();

                cmbTo_Name_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                txtTo_Code_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                txtTo_ID_Hesab_Sarfasl_Moein.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            }
            catch (Exception ex)
            {
                cmbTo_Name_Hesab_Sarfasl_Moein.Text = "";
                txtTo_Code_Hesab_Sarfasl_Moein.Text = "";
                txtTo_ID_Hesab_Sarfasl_Moein.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same filter as the source combo: text only changes through the dialog result or the
        /// reset in the catch blocks.
        /// </summary>
        private void cmbTo_Name_Hesab_Sarfasl_Moein_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }

        /// <summary>
        /// Keeps both date boxes' Enabled state equal to the check box's Checked state. The same
        /// result as assigning Checked to each box, written as two branches.
        /// </summary>
        private void chkDate_Moein_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate_Moein.Checked)
            {                
                TDate1_Moein.Enabled = true;
                TDate2_Moein.Enabled = true;
            }
            else
            {
                TDate1_Moein.Enabled = false;
                TDate2_Moein.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern for the two document-number boxes of the Moein panel. Their Enabled state
        /// follows chkSanad_Moein on every change.
        /// </summary>
        private void chkSanad_Moein_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSanad_Moein.Checked)
            {
                txtNumber_Sanad1_Moein.Enabled = true;
                txtNumber_Sanad2_Moein.Enabled = true;
            }
            else
            {
                txtNumber_Sanad1_Moein.Enabled = false;
                txtNumber_Sanad2_Moein.Enabled = false;
            }
        }
    }
}
