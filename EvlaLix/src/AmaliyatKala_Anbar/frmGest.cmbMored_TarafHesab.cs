/*
 * Lets the user pick the source record for an installment plan through modal search forms and
 * copies the chosen record's details into this form. cmbType's selected index picks one of six
 * tables. The handlers pass data through ClassLayer.GlobalVars: Global_ID_tbl is set to "0" before
 * a search form opens, and whatever it holds once the form closes is read as the selection. For
 * the four invoice tables, the chosen row is loaded, shown, and the type, party and record combos
 * are locked. The form fields Created_By_Tb_I_G1, ID_tbl_G11, Date_Factor and the two amount
 * fields are shared with the rest of frmGest.
 */
namespace EvlaLix.AmaliyatKala_Anbar
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ClassLayer.Factor;
    using DorlaRex;
    public partial class frmGest : Form
    {
        /// <summary>
        /// Runs when the record combo opens. It maps the current type to a table name, shows the
        /// search form for that table, and then hands the result to Bind_Mored. cmbMored_KeyDown
        /// repeats this on Space, so a change to the mapping or the binding here has to be copied
        /// there as well.
        /// </summary>
        private void cmbMored_DropDown(object sender, EventArgs e)
        {
            // If no case below matches, for example SelectedIndex -1 when no type is chosen, the
            // search form receives an empty table name.
            string str_Table_Name = "";
            // Each index maps to one table. For example, index 3 gives "tbl_FF" and index 5 gives
            // "tbl_Vam_TarafHesab".
            if (cmbType.SelectedIndex == 0) // قرض الحسنه
            { str_Table_Name = "tbl_Vam_Karmand"; }
            else
            {
                if (cmbType.SelectedIndex == 1) // فاکتور خرید
                { str_Table_Name = "tbl_F_Kh"; }
                else
                {
                    if (cmbType.SelectedIndex == 2) // فاکتور برگشت از خرید
                    { str_Table_Name = "tbl_BB"; }
                    else
                    {
                        if (cmbType.SelectedIndex == 3) // فاکتور فروش
                        { str_Table_Name = "tbl_FF"; }
                        else
                        {
                            if (cmbType.SelectedIndex == 4) // فاکتور برگشت از فروش
                            { str_Table_Name = "tbl_FBB"; }
                            else
                            {
                                if (cmbType.SelectedIndex == 5) // وام به طرف حساب
                                { str_Table_Name = "tbl_Vam_TarafHesab"; }
                            }
                        }
                    }
                }
            }

            // This must be reset before the dialog opens. If the search form closes without a
            // pick, the value stays "0" and Bind_Mored takes its reset path instead of reusing an
            // id left over from an earlier search.
            ClassLayer.GlobalVars.Global_ID_tbl = "0";
            // The second argument is passed as a fixed string. The search form is expected to
            // write the chosen row's id into Global_ID_tbl.
            EvlaLix.Search_Select.frmSearch_For_Gest frm = new EvlaLix.Search_Select.frmSearch_For_Gest(str_Table_Name, "Called_For_Create_Gest");
            // This right-aligns the search form with the combo, offset by 20 pixels, and places it
            // 33 pixels below the combo. For example, if cmbMored.Right is 400 and frm.Width is
            // 300, then x is 400 - 300 + 20 = 120 in this form's client coordinates.
            System.Drawing.Point pnt2 = new Point(cmbMored.Right - frm.Width + 20, (cmbMored.Bottom) + 33);
            // Location of a top-level form is in screen coordinates, so the client point is
            // converted before it is assigned.
            Point generatedPoint = this.PointToScreen(pnt2);
            frm.Location = generatedPoint;
            // ShowDialog blocks until the search form closes. Because of this, Global_ID_tbl
            // already holds the pick, or "0", when Bind_Mored reads it on the next line.
            frm.ShowDialog();
            // Bind_Mored reads the table name and the global id.
            Bind_Mored(str_Table_Name);
        }

        /// <summary>
        /// Binds the invoice picked (Global_ID_tbl) of table str_Table_Name: its party, number and balance.
        /// </summary>
        private void Bind_Mored(string str_Table_Name)
        {
            // Only the four invoice tables have a binding branch. With tbl_Vam_Karmand or
            // tbl_Vam_TarafHesab and a nonzero id, no branch matches and the form stays as it is.
            if (str_Table_Name == "tbl_F_Kh" && ClassLayer.GlobalVars.Global_ID_tbl != "0")
            {
                // On a purchase invoice, and on the sales-return branch below, the button reads as
                // paying an installment. The purchase-return and sales branches set it to
                // receiving one.
                btnDaryaft_Gest.Text = "پرداخت قسط (Ctrl+D)";
                // Once an invoice is bound, the type, party and record combos are disabled. This
                // keeps the bound invoice from being swapped or retyped, and nothing in these
                // handlers enables them again.
                cmbTaraf_Hesab.Enabled = false;
                cmbType.Enabled = false;
                cmbMored.Enabled = false;
                // Global_ID_tbl is held as a string. long.Parse turns it into the numeric id that
                // is used in the WHERE clause and later shown in txtID_Mored.
                Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
                // The field is cleared to 0 whenever a new invoice is bound, in every branch here
                // and in the reset branch.
                ID_tbl_G11 = 0;

                // Both joins are INNER JOINs, so the query returns a row only when the invoice has
                // a matching party and a matching user. Every branch queries through
                // factor_Kharid_class.select, whatever the table.
                dtOld_Factor = factor_Kharid_class.select(@"select BAG_F_Kh,Date_C_F_Kh,Time_C_F_Kh,
                                                                Date_F_Kh,N_F_Kh,J_F_Kh,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,
                                                                tbl_Users.Username,tbl_Users.ID_tbl_Users
                                                                from tbl_F_Kh
                                                                INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                INNER JOIN tbl_Users ON tbl_F_Kh.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                where ID_tbl_F_Kh=" + Created_By_Tb_I_G1.ToString());

                // The code reads Rows[0] without checking the row count, so the id is expected to
                // match exactly one joined row.
                cmbTaraf_Hesab.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                txtCode_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                txtID_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                cmbMored.Text = dtOld_Factor.Rows[0]["N_F_Kh"].ToString();
                txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                txtMablagh.Text = dtOld_Factor.Rows[0]["BAG_F_Kh"].ToString();
                // The description is built from the invoice number that was just placed in
                // cmbMored.Text, so it has to be assigned after that line.
                txtDesc.Text = "اقساط بندی برای فاکتور خرید به شماره " + cmbMored.Text;
                Date_Factor = dtOld_Factor.Rows[0]["Date_F_Kh"].ToString();
                // The balance column is parsed twice: once as text for txtMablagh, and once here
                // as a double. double.Parse uses the current culture, so the stored text must
                // parse under it.
                Mablagh_Bagimande_Factor =double.Parse(dtOld_Factor.Rows[0]["BAG_F_Kh"].ToString());
                Mablagh_Jam_Factor = double.Parse(dtOld_Factor.Rows[0]["J_F_Kh"].ToString());

                // A balance of zero or less leaves nothing to split into installments, so the
                // amount box is disabled. For example, BAG_F_Kh "0" gives 0, and the box is
                // disabled.
                if(Mablagh_Bagimande_Factor<=0)
                { txtMablagh.Enabled = false;}
            }

           else if (str_Table_Name == "tbl_BB" && ClassLayer.GlobalVars.Global_ID_tbl != "0")
            {
                // Purchase return: the button is set to receiving an installment. Apart from that,
                // the steps match the purchase branch and use the tbl_BB column names.
                btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = false;
                cmbType.Enabled = false;
                cmbMored.Enabled = false;
                Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
                ID_tbl_G11 = 0;

                // tbl_BB uses its own column names: BAG_BB for the balance, J_F_BB for the total,
                // Dte_BB for the date and N_BB for the number.
                dtOld_Factor = factor_Kharid_class.select(@"select BAG_BB,Dte_C_BB,Tme_C_BB,
                                                                Dte_BB,N_BB,J_F_BB,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,
                                                                tbl_Users.Username,tbl_Users.ID_tbl_Users
                                                                from tbl_BB
                                                                INNER JOIN tbl_TarafHesab ON tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                INNER JOIN tbl_Users ON tbl_BB.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                where ID_tbl_BB=" + Created_By_Tb_I_G1.ToString());

                cmbTaraf_Hesab.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                txtCode_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                txtID_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                cmbMored.Text = dtOld_Factor.Rows[0]["N_BB"].ToString();
                txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                txtMablagh.Text = dtOld_Factor.Rows[0]["BAG_BB"].ToString();
                // The description names the purchase-return invoice by the number shown in
                // cmbMored.
                txtDesc.Text = "اقساط بندی برای فاکتور برگشت از خرید به شماره " + cmbMored.Text;
                
                Date_Factor = dtOld_Factor.Rows[0]["Dte_BB"].ToString();
                Mablagh_Bagimande_Factor = double.Parse(dtOld_Factor.Rows[0]["BAG_BB"].ToString());
                Mablagh_Jam_Factor = double.Parse(dtOld_Factor.Rows[0]["J_F_BB"].ToString());
                // The same rule applies here: a balance of zero or less disables the amount box.
                if (Mablagh_Bagimande_Factor <= 0)
                { txtMablagh.Enabled = false; }
            }

            else if (str_Table_Name == "tbl_FF" && ClassLayer.GlobalVars.Global_ID_tbl != "0")
            {
                // Sales invoice: the button is set to receiving an installment. The columns are
                // BG_F for the balance, J_F for the total, Dt_F for the date and N_F for the
                // number.
                btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = false;
                cmbType.Enabled = false;
                cmbMored.Enabled = false;
                Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
                ID_tbl_G11 = 0;

                // The query keys on ID_tbl_FF and joins the party and the user the same way as the
                // other branches.
                dtOld_Factor = factor_Kharid_class.select(@"select BG_F,Dt_C_F,Tm_C_F,
                                                                Dt_F,N_F,J_F,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,
                                                                tbl_Users.Username,tbl_Users.ID_tbl_Users
                                                                from tbl_FF
                                                                INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                INNER JOIN tbl_Users ON tbl_FF.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                where ID_tbl_FF=" + Created_By_Tb_I_G1.ToString());

                cmbTaraf_Hesab.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                txtCode_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                txtID_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                cmbMored.Text = dtOld_Factor.Rows[0]["N_F"].ToString();
                txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                txtMablagh.Text = dtOld_Factor.Rows[0]["BG_F"].ToString();
                txtDesc.Text = "اقساط بندی برای فاکتور فروش به شماره " + cmbMored.Text;
                Date_Factor = dtOld_Factor.Rows[0]["Dt_F"].ToString();
                Mablagh_Bagimande_Factor = double.Parse(dtOld_Factor.Rows[0]["BG_F"].ToString());
                Mablagh_Jam_Factor = double.Parse(dtOld_Factor.Rows[0]["J_F"].ToString());
                if (Mablagh_Bagimande_Factor <= 0)
                { txtMablagh.Enabled = false; }
            }

            else if (str_Table_Name == "tbl_FBB" && ClassLayer.GlobalVars.Global_ID_tbl != "0")
            {
                // Sales return: the button is set to paying an installment. The columns are BG_FBB
                // for the balance, J_F_FBB for the total, Dt_FBB for the date and N_FBB for the
                // number.
                btnDaryaft_Gest.Text = "پرداخت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = false;
                cmbType.Enabled = false;
                cmbMored.Enabled = false;
                Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
                ID_tbl_G11 = 0;

                // The query keys on ID_tbl_FBB and joins the party and the user like the other
                // branches.
                dtOld_Factor = factor_Kharid_class.select(@"select BG_FBB,Dt_C_FBB,Tm_C_FBB,
                                                                Dt_FBB,N_FBB,J_F_FBB,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,
                                                                tbl_Users.Username,tbl_Users.ID_tbl_Users
                                                                from tbl_FBB
                                                                INNER JOIN tbl_TarafHesab ON tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                INNER JOIN tbl_Users ON tbl_FBB.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                where ID_tbl_FBB=" + Created_By_Tb_I_G1.ToString());

                cmbTaraf_Hesab.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                txtCode_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                txtID_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                cmbMored.Text = dtOld_Factor.Rows[0]["N_FBB"].ToString();
                txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                txtMablagh.Text = dtOld_Factor.Rows[0]["BG_FBB"].ToString();
                txtDesc.Text = "اقساط بندی برای فاکتور برگشت از فروش به شماره " + cmbMored.Text;
                Date_Factor = dtOld_Factor.Rows[0]["Dt_FBB"].ToString();
                Mablagh_Bagimande_Factor = double.Parse(dtOld_Factor.Rows[0]["BG_FBB"].ToString());
                Mablagh_Jam_Factor = double.Parse(dtOld_Factor.Rows[0]["J_F_FBB"].ToString());
                if (Mablagh_Bagimande_Factor <= 0)
                { txtMablagh.Enabled = false; }
            }

            else if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
            {
                // This runs when the search closes with no pick, for any type. It clears the bound
                // ids, the party fields and the invoice amounts. It does not touch the enabled
                // state of the controls or the button text.
                Created_By_Tb_I_G1 = 0;
                ID_tbl_G11 = 0;
                // This path puts "0" in the record combo, while the Space-key path in
                // cmbMored_KeyDown clears it to an empty string.
                cmbMored.Text = "0";
                txtID_Mored.Text = "";
                cmbTaraf_Hesab.Text = "";
                txtCode_TarafHesab.Text = "";
                txtID_TarafHesab.Text = "";
                // The start date is reset to today's date, converted to the Shamsi calendar by
                // Tarikh_Shamsi.miladi_to_shamsi.
                txtDate_Start_Gest.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                Mablagh_Jam_Factor = 0;
                Mablagh_Bagimande_Factor = 0;
                Date_Factor = "";
            }
        }
  
        /// <summary>
        /// The record combo is not meant to be typed into. Space opens the search, Return moves on
        /// to the amount, and deleting or pasting text is blocked. cmbMored_KeyPress blocks typed
        /// characters.
        /// </summary>
        private void cmbMored_KeyDown(object sender, KeyEventArgs e)
        {   
            // Space does what cmbMored_DropDown does, but it repeats the binding inline here
            // rather than calling Bind_Mored.
            if (e.KeyCode == Keys.Space)
            {
                string str_Table_Name = "";
                if (cmbType.SelectedIndex == 0)
                {str_Table_Name = "tbl_Vam_Karmand"; }
                else
                {
                    if (cmbType.SelectedIndex == 1) // فاکتور خرید
                    { str_Table_Name = "tbl_F_Kh"; }
                    else
                    {
                        if (cmbType.SelectedIndex == 2) // فاکتور برگشت از خرید
                        { str_Table_Name = "tbl_BB"; }
                        else
                        {
                            if (cmbType.SelectedIndex == 3) // فاکتور فروش
                            { str_Table_Name = "tbl_FF"; }
                            else
                            {
                                if (cmbType.SelectedIndex == 4) // فاکتور برگشت از فروش
                                { str_Table_Name = "tbl_FBB"; }
                                else
                                {
                                    if (cmbType.SelectedIndex == 5) // وام به طرف حساب
                                    { str_Table_Name = "tbl_Vam_TarafHesab"; }
                                }
                            }
                        }
                    }
                }

                // The reset to "0" before the dialog does the same job as in cmbMored_DropDown: a
                // cancelled search lands in the reset branch.
                ClassLayer.GlobalVars.Global_ID_tbl = "0";
                EvlaLix.Search_Select.frmSearch_For_Gest frm = new EvlaLix.Search_Select.frmSearch_For_Gest(str_Table_Name, "Called_For_Create_Gest");
                System.Drawing.Point pnt2 = new Point(cmbMored.Right - frm.Width + 20, (cmbMored.Bottom) + 33);
                Point generatedPoint = this.PointToScreen(pnt2);
                frm.Location = generatedPoint;
                frm.ShowDialog();

                // This block and the branches after it duplicate Bind_Mored's branches for the
                // four invoice tables.
                if (str_Table_Name == "tbl_F_Kh"&& ClassLayer.GlobalVars.Global_ID_tbl !="0")
                {
                    btnDaryaft_Gest.Text = "پرداخت قسط (Ctrl+D)";
                    cmbTaraf_Hesab.Enabled = false;
                    cmbType.Enabled = false;
                    cmbMored.Enabled = false;
                    Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
                    ID_tbl_G11 = 0;

                    dtOld_Factor = factor_Kharid_class.select(@"select BAG_F_Kh,Date_C_F_Kh,Time_C_F_Kh,
                                                                Date_F_Kh,N_F_Kh,J_F_Kh,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,
                                                                tbl_Users.Username,tbl_Users.ID_tbl_Users
                                                                from tbl_F_Kh
                                                                INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                INNER JOIN tbl_Users ON tbl_F_Kh.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                where ID_tbl_F_Kh=" + Created_By_Tb_I_G1.ToString());

                    cmbTaraf_Hesab.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    cmbMored.Text = dtOld_Factor.Rows[0]["N_F_Kh"].ToString();
                    txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                    txtMablagh.Text = dtOld_Factor.Rows[0]["BAG_F_Kh"].ToString();
                    txtDesc.Text = "اقساط بندی برای فاکتور خرید به شماره " + cmbMored.Text;
                    Date_Factor = dtOld_Factor.Rows[0]["Date_F_Kh"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtOld_Factor.Rows[0]["BAG_F_Kh"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtOld_Factor.Rows[0]["J_F_Kh"].ToString());

                    if (Mablagh_Bagimande_Factor <= 0)
                    { txtMablagh.Enabled = false; }
                }

                else if (str_Table_Name == "tbl_BB" && ClassLayer.GlobalVars.Global_ID_tbl != "0")
                {
                    btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                    cmbTaraf_Hesab.Enabled = false;
                    cmbType.Enabled = false;
                    cmbMored.Enabled = false;
                    Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
                    ID_tbl_G11 = 0;

                    dtOld_Factor = factor_Kharid_class.select(@"select BAG_BB,Dte_C_BB,Tme_C_BB,
                                                                Dte_BB,N_BB,J_F_BB,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,
                                                                tbl_Users.Username,tbl_Users.ID_tbl_Users
                                                                from tbl_BB
                                                                INNER JOIN tbl_TarafHesab ON tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                INNER JOIN tbl_Users ON tbl_BB.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                where ID_tbl_BB=" + Created_By_Tb_I_G1.ToString());

                    cmbTaraf_Hesab.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    cmbMored.Text = dtOld_Factor.Rows[0]["N_BB"].ToString();
                    txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                    txtMablagh.Text = dtOld_Factor.Rows[0]["BAG_BB"].ToString();
                    txtDesc.Text = "اقساط بندی برای فاکتور برگشت از خرید به شماره " + cmbMored.Text;
                    Date_Factor = dtOld_Factor.Rows[0]["Dte_BB"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtOld_Factor.Rows[0]["BAG_BB"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtOld_Factor.Rows[0]["J_F_BB"].ToString());

                    if (Mablagh_Bagimande_Factor <= 0)
                    { txtMablagh.Enabled = false; }
                }

                else if (str_Table_Name == "tbl_FF" && ClassLayer.GlobalVars.Global_ID_tbl != "0")
                {
                    btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                    cmbTaraf_Hesab.Enabled = false;
                    cmbType.Enabled = false;
                    cmbMored.Enabled = false;
                    Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
                    ID_tbl_G11 = 0;

                    dtOld_Factor = factor_Kharid_class.select(@"select BG_F,Dt_C_F,Tm_C_F,
                                                                Dt_F,N_F,J_F,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,
                                                                tbl_Users.Username,tbl_Users.ID_tbl_Users
                                                                from tbl_FF
                                                                INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                INNER JOIN tbl_Users ON tbl_FF.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                where ID_tbl_FF=" + Created_By_Tb_I_G1.ToString());

                    cmbTaraf_Hesab.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    cmbMored.Text = dtOld_Factor.Rows[0]["N_F"].ToString();
                    txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                    txtMablagh.Text = dtOld_Factor.Rows[0]["BG_F"].ToString();
                    txtDesc.Text = "اقساط بندی برای فاکتور فروش به شماره " + cmbMored.Text;
                    Date_Factor = dtOld_Factor.Rows[0]["Dt_F"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtOld_Factor.Rows[0]["BG_F"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtOld_Factor.Rows[0]["J_F"].ToString());

                    if (Mablagh_Bagimande_Factor <= 0)
                    { txtMablagh.Enabled = false; }
                }

                else if (str_Table_Name == "tbl_FBB" && ClassLayer.GlobalVars.Global_ID_tbl != "0")
                {
                    btnDaryaft_Gest.Text = "پرداخت قسط (Ctrl+D)";
                    cmbTaraf_Hesab.Enabled = false;
                    cmbType.Enabled = false;
                    cmbMored.Enabled = false;
                    Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
                    ID_tbl_G11 = 0;

                    dtOld_Factor = factor_Kharid_class.select(@"select BG_FBB,Dt_C_FBB,Tm_C_FBB,
                                                                Dt_FBB,N_FBB,J_F_FBB,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,
                                                                tbl_Users.Username,tbl_Users.ID_tbl_Users
                                                                from tbl_FBB
                                                                INNER JOIN tbl_TarafHesab ON tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                INNER JOIN tbl_Users ON tbl_FBB.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                where ID_tbl_FBB=" + Created_By_Tb_I_G1.ToString());

                    cmbTaraf_Hesab.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    cmbMored.Text = dtOld_Factor.Rows[0]["N_FBB"].ToString();
                    txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                    txtMablagh.Text = dtOld_Factor.Rows[0]["BG_FBB"].ToString();
                    txtDesc.Text = "اقساط بندی برای فاکتور برگشت از فروش به شماره " + cmbMored.Text;
                    Date_Factor = dtOld_Factor.Rows[0]["Dt_FBB"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtOld_Factor.Rows[0]["BG_FBB"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtOld_Factor.Rows[0]["J_F_FBB"].ToString());
                    if (Mablagh_Bagimande_Factor <= 0)
                    { txtMablagh.Enabled = false; }
                }

                else if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
                {
                    Created_By_Tb_I_G1 = 0;
                    ID_tbl_G11 = 0;
                    // Here the record combo is cleared to an empty string, not set to "0" as in
                    // Bind_Mored.
                    cmbMored.Text = "";
                    txtID_Mored.Text = "";
                    cmbTaraf_Hesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_TarafHesab.Text = "";
                    txtDate_Start_Gest.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Mablagh_Jam_Factor = 0;
                    Mablagh_Bagimande_Factor = 0;
                    Date_Factor = "";
                }
            }
            // Return moves focus to the amount box, so the user can go on with the keyboard after
            // picking a record.
            if (e.KeyCode == Keys.Return)
            {
                txtMablagh.Focus();
            }

            // Backspace and Delete are suppressed, so the invoice number shown in the combo cannot
            // be edited by hand.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;

            // Ctrl+V and Ctrl+X are suppressed as well, so the combo's text can change only
            // through the search.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;

        }

        /// <summary>
        /// Marks most typed characters as handled so they never reach the combo. Space is a
        /// separator, so the Space press that opens the search in cmbMored_KeyDown is not typed
        /// either.
        /// </summary>
        private void cmbMored_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits are blocked, so an invoice number cannot be typed directly.
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                // Control characters, including Backspace and Enter, are marked handled here.
                e.Handled = true;
            }
            else if (Char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsSeparator(e.KeyChar))
            {
                // Separators such as the space character are blocked. Without this, the Space used
                // to open the search would land in the text.
                e.Handled = true;
            }
            else if (Char.IsSurrogate(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                // Only characters in none of the categories above reach the combo.
                e.Handled = false;
            }
        }
        
        /// <summary>
        /// Opens a party search for loan types only: index 0, the personnel loan, and index 5, the
        /// loan to a party. It passes the current party through GlobalVars and reads the selection
        /// back the same way. For the invoice types, nothing happens, because Bind_Mored fills the
        /// party from the invoice.
        /// </summary>
        private void cmbTaraf_Hesab_DropDown(object sender, EventArgs e)
        {
            // Index 0 searches the "tbl_TarafHesab(Karmand)" list. Index 5, below, searches plain
            // "tbl_TarafHesab". Apart from that and the comment on the index, the two blocks are
            // the same.
            if (cmbType.SelectedIndex == 0) // وام پرسنلی
            {
                // Name, code and id are seeded from the current fields so the search form starts
                // from the party already shown.
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
                ClassLayer.GlobalVars.Global_ID_tbl = txtID_TarafHesab.Text.Trim();
                // The search text is cleared, so a filter left from an earlier search does not
                // carry over into this one.
                ClassLayer.GlobalVars.Global_Search_Str = "";
                // The last argument is a fixed string passed to the search form, and "frmGest"
                // names the calling form.
                EvlaLix.Search_Select.frmSearch_Select_Tafsil1 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil1("frmGest", "tbl_TarafHesab(Karmand)", "","Focus_On_Code");
                // This uses offsets of 23 and 34 pixels, where the record search uses 20 and 33.
                // For example, if Right is 500 and frm.Width is 350, then x is 500 - 350 + 23 =
                // 173 in client coordinates.
                System.Drawing.Point pnt2 = new Point(cmbTaraf_Hesab.Right - frm.Width + 23, (cmbTaraf_Hesab.Bottom) + 34);
                Point generatedPoint = this.PointToScreen(pnt2);
                frm.Location = generatedPoint;
                frm.ShowDialog();
                // An id of "0" after the dialog means no party was chosen. The name and code are
                // then blanked so the fields do not keep the seeded values.
                if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
                {
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = "";
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = "";
                    ClassLayer.GlobalVars.Global_ID_tbl = "0";
                }
                // All three party fields are copied back from the globals, whether or not a new
                // party was picked.
                cmbTaraf_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                txtCode_TarafHesab.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                // Only when Created_By_Tb_N_G1 equals "tbl_TarafHesab" does the chosen party id
                // become Created_By_Tb_I_G1. A cancelled search stores 0.
                if (Created_By_Tb_N_G1 == "tbl_TarafHesab")
                    Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
            }

            // This is the loan-to-party case. It follows the same steps as index 0 but uses the
            // general party list.
            if (cmbType.SelectedIndex == 5) // وام به طرف حساب
            {
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
                ClassLayer.GlobalVars.Global_ID_tbl = txtID_TarafHesab.Text.Trim();
                ClassLayer.GlobalVars.Global_Search_Str = "";
                // Same call as above, except the table argument is "tbl_TarafHesab" without the
                // "(Karmand)" suffix.
                EvlaLix.Search_Select.frmSearch_Select_Tafsil1 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil1("frmGest", "tbl_TarafHesab", "","Focus_On_Code");
                System.Drawing.Point pnt2 = new Point(cmbTaraf_Hesab.Right - frm.Width + 23, (cmbTaraf_Hesab.Bottom) + 34);
                Point generatedPoint = this.PointToScreen(pnt2);
                frm.Location = generatedPoint;
                frm.ShowDialog();
                if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
                {
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = "";
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = "";
                    ClassLayer.GlobalVars.Global_ID_tbl = "0";
                }
                cmbTaraf_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                txtCode_TarafHesab.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                // As in the index 0 block, the party id becomes Created_By_Tb_I_G1 only when
                // Created_By_Tb_N_G1 is "tbl_TarafHesab".
                if (Created_By_Tb_N_G1 == "tbl_TarafHesab")
                    Created_By_Tb_I_G1 = long.Parse(ClassLayer.GlobalVars.Global_ID_tbl);
            }
        }
    }
}
