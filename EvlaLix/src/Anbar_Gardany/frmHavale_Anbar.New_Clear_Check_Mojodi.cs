/*
 * Resets the form for a new entry and checks whether there is enough stock for the grid's goods.
 * btnNew_Click stops if the current fiscal year has a closing document. If the form holds unsaved
 * work, it asks what to do and may call btnSave_Click or Rewrite_Factor_And_Sanad_Function. It
 * then calls Clear_Values, which resets the controls, several shared globals and the grid.
 * Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber compares, per product, the net quantity the grid
 * adds against the remaining stock in the selected warehouse up to the document date. These
 * methods share the Save_Final_Factor string flag, the ID_tbl_HV1 record id and the dtSearch
 * table.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Anbar_Gardany;
using static ClassLayer.GlobalVars;
using DorlaRex;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System.Linq;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmHavale_Anbar : Form
    {
        #region جابجایی بین کامپوننت ها با کلید اینتر

        void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Looks up documents of type Ekhtetamye for Global_ID_tbl_SalMaly; any row means
                // the year is closed, so nothing is reset. This overwrites the shared dtSearch
                // table.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmHavale_Anbar");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // A nonzero ID_tbl_HV1 together with Not_Saved means an existing record is open
                // and its current edits are not confirmed.
                if (this.ID_tbl_HV1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    // Once this flag is set, a repeated call closes the form instead of asking
                    // again.
                    if (this.Close_This_Page_Without_Update == "Close_Without_Update")
                    {
                        this.Close();
                        return;
                    }
                    DialogResult SelectedChoice = MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات حواله انبار جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله",
                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    // The custom box returns Cancel for the choice that saves. If the save leaves
                    // Save_Final_Factor at Not_Saved, the form is kept as it is.
                    if (SelectedChoice == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved")
                        {
                        }
                        else if (Save_Final_Factor == "Not_Saved")
                        {
                            return;
                        }
                    }
                    else if (SelectedChoice == DialogResult.Yes) return;
                    else if (SelectedChoice == DialogResult.No)
                    {
                        // If Chek_AllReady_Updated returns false, the flag is set and the form
                        // closes without rewriting.
                        if(!HavaleAnbar_class.Chek_AllReady_Updated(dt_Old_Update,ID_tbl_HV1))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                        // When the rewrite fails, execution stops here, so the edits are not lost
                        // by Clear_Values.
                        if(!Rewrite_Factor_And_Sanad_Function())
                        {
                            return;
                        }
                    }
                }


                // A new record (ID 0) with grid rows gets the same question. After a successful
                // save above, ID_tbl_HV1 may be nonzero, so this block is skipped.
                if (this.ID_tbl_HV1 == 0 && dg.Rows.Count > 0)
                {
                    DialogResult SelectedChoice = MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات حواله انبار جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله",
                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);


                    if (SelectedChoice == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved")
                        {
                        }
                        else if (Save_Final_Factor == "Not_Saved")
                        {
                            return;
                        }
                    }
                    else if (SelectedChoice == DialogResult.Yes)
                    {
                        return;
                    }
                    else if (SelectedChoice == DialogResult.No)
                    {

                    }
                }

                // Only reached if the year is open and no branch above returned.
                this.Clear_Values();
            }//try
            catch (Exception Er)
            {
                MsgBox.ShowMessage(0, Er.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Resets the id, the number, the date, the combos and the grid to start a new record, and
        /// returns Save_Final_Factor to Not_Saved.
        /// </summary>
        void Clear_Values()
        {
            try
            {
                this.ID_tbl_HV1 = 0;

                // Runs after ID_tbl_HV1 is zeroed, so the new number is built for a new record.
                Create_Number_Rasid();
                txtN_HV.Enabled = true;
                // Stays false while the controls below change and becomes true again at the end.
                // An exception in between leaves it false, because the catch does not restore it.
                Call_Search_TarafHesab_Khodro_Page = false;
                Global_ID_tbl_Kala = 0;
                Global_Number_Factor = 0;
                Global_Name_TarafHesab_Khod = "";
                Global_ID_tbl_Khod = "0";

                txtDc_HV.Text = "";
                // Sets today's date, converted to the Shamsi calendar, as the default document
                // date.
                txtDt_HV.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);

                cmbTyp_HV.Enabled = true;
                cmbN_Typ_HV.Enabled = true;
                cmbN_Typ_HV.Text = "0";
                txtID_Typ_HV.Text = "0";
                cmbTyp_HV.SelectedIndex = 0;
                // The guard avoids setting an index on an empty combo. An empty warehouse list
                // keeps its current state.
                if (cmbAnbar.Items.Count > 0) cmbAnbar.SelectedIndex = 0;
                cmbTarafHesab_TahvilGirande.Text = "";
                lblCode_TarafHesab_TahvilGirande.Text = "";
                txtID_tbl_TarafHesab_TahvilGirande.Text = "0";

                this.LState.Text = "";

                txtTedad_Asli.Text = "0";
                txtTedad_Farei.Text = "0";
                if (dtPeyvast_Factors != null)
                {
                    dtPeyvast_Factors.Dispose();
                    dtPeyvast_Factors = null;
                }

                // The array is kept and only its entries are zeroed. Its length is not changed,
                // because the stock check indexes it by grid row.
                if (this.Tedad_Radif_Str != null)
                {
                    for (int Radif = 0; Radif < this.Tedad_Radif_Str.Length; Radif++)
                    {
                        this.Tedad_Radif_Str[Radif] = 0;
                    }
                }

                // Rows are cleared before DataSource is detached; both are done so the grid is
                // empty whether it was bound or not.
                this.dg.Rows.Clear();
                dg.DataSource = null;

                Call_Search_TarafHesab_Khodro_Page = true;
                Save_Final_Factor = "Not_Saved";
            }
            catch (Exception Er)
            {
                MsgBox.ShowMessage(0, Er.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region کنترل ها

        /// <summary>
        /// Returns true only if every product passes the stock check, or the user chooses to
        /// continue despite negative stock. Any exception, such as a missing lookup row or an empty
        /// cell, shows the error and returns false.
        /// </summary>
        bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()
        {
            try
            {
                double Datatera = 0;

                // Each row is checked against all rows of the same product. A product in several
                // rows is therefore checked, and may prompt, once per row.
                for (int Cnt = 0; Cnt < dg.Rows.Count; Cnt++)
                {
                    Datatera = 0;
                    for (int CC = 0; CC < dg.Rows.Count; CC++)
                    {
                        if (long.Parse(dg["ID_tbl_Kala", CC].Value.ToString().Trim()) == long.Parse(dg["ID_tbl_Kala", Cnt].Value.ToString().Trim()))
                        {
                            // For a row already saved, only the change from its stored Tedad
                            // counts. Example: stored 5, now 8 adds 3; stored 5, now 2 subtracts
                            // 3. A new row adds its full quantity, so with one more new row of 4
                            // the total is 7.
                            if (long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", CC].Value.ToString().Trim()) > 0)
                            {
                                dtSearch1 = Aglam_class.select("select Tedad from tbl_F_Aglm_Rsd_HV where ID_tbl_F_Aglm_Rsd_HV=" + long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", CC].Value.ToString().Trim()));
                                if (Tedad_Radif_Str[CC] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                    Datatera += Tedad_Radif_Str[CC] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());

                                if (Tedad_Radif_Str[CC] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                    Datatera -= double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) - Tedad_Radif_Str[CC];
                            }
                            else
                            {
                                Datatera += Tedad_Radif_Str[CC];
                            }
                        }
                    }

                    // The range runs from the fiscal-year start to the document date. Single
                    // quotes in the date are doubled before it is built into the text.
                    string min_date = "'" + Global_BeginDate_SalMaly + "' AND '" + txtDt_HV.Text.Replace("'", "''") + "'";
                    dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala", Cnt].Value.ToString().Trim()),
                        int.Parse(cmbAnbar.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", min_date + "@frmHavale_Anbar");
                    // Only a net increase above Mnd_Kala, the remaining quantity the procedure
                    // returns for this product and warehouse, triggers a warning.
                    if (Datatera > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        string Massage;
                        // Alw_To_Mnus decides whether negative stock is allowed. If it is not, the
                        // check fails outright.
                        if (!System.Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            // يشدار مينفي نشان داده شود
                            Massage = " موجودی کالای " + dg["Name_Kala", Cnt].Value.ToString() + Environment.NewLine;
                            Massage += " تا تاریخ حواله انبار جاری : " + txtDt_HV.Text + Environment.NewLine;
                            Massage += " جهت حواله خروج انبار کمتر می باشد، کالا مجوز موجودی منفی ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Massage, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,MessageBoxIcon.Exclamation ,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign);
                            return(false);
                        }
                        else
                        {
                            Massage = " موجودی کالای " + dg["Name_Kala", Cnt].Value.ToString() + Environment.NewLine;
                            Massage += " تا تاریخ حواله انبار جاری : " + txtDt_HV.Text + Environment.NewLine;
                            Massage += " جهت حواله خروج انبار کمتر می باشد، کالا مجوز موجودی منفی دارد " + Environment.NewLine;
                            Massage += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult SelectedChoice = MsgBox.ShowMessage(0, Massage, "پرســـش", "خیر", "بله", "انصراف",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Here a Yes result cancels the operation. Any other result goes on to
                            // the next row.
                            if (SelectedChoice == DialogResult.Yes) return(false);
                        }
                    }
                }
                // Reached only when no row failed. An empty grid also returns true.
                return(true);
            }
            catch (Exception Er)
            {
                MsgBox.ShowMessage(0, Er.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return(false);
            }
        }
        #endregion
    }//class
}//Namespace
