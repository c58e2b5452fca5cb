/*
 * Loads the invoice number, remaining balance and receipt id of one invoice in the current fiscal
 * year, then lets the user open the receipt form for it. Load fills ID_tbl_DA and the read-only
 * boxes, and btnDaryaft passes that id, the invoice id and Typ_DA_Str on to frmDaryaft.
 * Call_This_Page_For picks both the table read here and the mode string passed on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// Takes the payment of a sales or service sales invoice through the shop's card reader. The card
    /// payment is a receipt into a bank account, so it is recorded with the receipt form
    /// (frmDaryaft) for the invoice, which creates or edits the invoice's receipt and its
    /// remaining balance; the caller reads both back from its invoice and tbl_DA afterwards.
    /// </summary>
    public partial class frmKart_Khan : Form
    {
        #region Variables
        /// <summary>
        /// Row id in tbl_FF for a sales invoice, or in tbl_FF_KHed for a service sales invoice.
        /// </summary>
        long ID_tbl_FF_KHed1 = 0;
        /// <summary>
        /// "Daryaft_KartKhan_Factor_Forosh_Khedmat" for a service sales invoice,
        /// "Daryaft_KartKhan_Factor_Forosh" for a sales invoice (tbl_FF).
        /// </summary>
        string Call_This_Page_For = "";
        /// <summary>
        /// Not read by this form; it is handed unchanged to frmDaryaft.
        /// </summary>
        string Typ_DA_Str = "";
        /// <summary>
        /// Stays 0 when the invoice has no receipt yet, and frmDaryaft then receives 0.
        /// </summary>
        long ID_tbl_DA = 0;
        tbl_FF_KHed_Class factor_Khedmat_class = new tbl_FF_KHed_Class();
        DataTable dtSearch = new DataTable();
        #endregion

        public frmKart_Khan(long ID_tbl_FF_KHed2, string Call_This_Page_For1, string Typ_DA_Str1)
        {
            ID_tbl_FF_KHed1 = ID_tbl_FF_KHed2;
            Call_This_Page_For = Call_This_Page_For1;
            Typ_DA_Str = Typ_DA_Str1;
            InitializeComponent();
        }

        private void frmKart_Khan_Load(object sender, EventArgs e)
        {
            try
            {
                txtNumber_Factor.ReadOnly = true;
                txtBagimande.ReadOnly = true;
                // Any value other than the exact sales string reads tbl_FF_KHed. The tbl_FF query
                // aliases its columns to the tbl_FF_KHed names, so the reads below use one set of
                // column names for both tables.
                if (Call_This_Page_For == "Daryaft_KartKhan_Factor_Forosh")
                    dtSearch = factor_Khedmat_class.select("select N_F as N_FF_KHed,BG_F as BG_FF_KHed,ID_tbl_DA from tbl_FF where ID_tbl_FF=" + ID_tbl_FF_KHed1.ToString() +
                                                           " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                else
                    dtSearch = factor_Khedmat_class.select("select N_FF_KHed,BG_FF_KHed,ID_tbl_DA from tbl_FF_KHed where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() +
                                                       " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No row means the invoice is gone or belongs to another fiscal year, so the form
                // shows a message and closes.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }
                txtNumber_Factor.Text = dtSearch.Rows[0]["N_FF_KHed"].ToString();
                txtBagimande.Text = dtSearch.Rows[0]["BG_FF_KHed"].ToString();
                // A NULL receipt link becomes 0 rather than failing in long.Parse.
                ID_tbl_DA = dtSearch.Rows[0]["ID_tbl_DA"] == DBNull.Value ? 0 : long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString());
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDaryaft_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog blocks, so Close runs only after the receipt form is dismissed,
                // whether or not anything was saved. The sales string maps to the sales mode, and
                // every other value maps to the service mode.
                new frmDaryaft(ID_tbl_DA, ID_tbl_FF_KHed1, Call_This_Page_For == "Daryaft_KartKhan_Factor_Forosh" ? "Called_For_Daryaft_Factor_Forosh" : "Called_For_Daryaft_Factor_Forosh_Khedmat", Typ_DA_Str).ShowDialog();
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

        private void frmKart_Khan_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts like the back button and closes without opening the receipt form.
            if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
