/*
 * Prepares the entry and edit screen for a TarafHesab record. On load it checks the save
 * permission, sets default selections, binds the lookup combos and proposes the next
 * Code_TarafHesab. It also locks the Mande_AvalDore boxes when a closing voucher exists in the
 * current fiscal year, or when the year id is not 1. When ID_tbl_TarafHesab1 is positive, it
 * copies the stored record and its files, Savabeg rows and branches into the controls and grids.
 * Each Ostan combo is bound before its SharOstan combo, whose rows are filtered by the Ostan
 * selected at that moment; dtSearch is reused as scratch storage by several of these steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClassLayer;
using System.Drawing.Printing;
using System.Drawing.Imaging;

using System.Net.Mail;
using System.Net.Security;
using FarsiMessageBox;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmNew_TarafHesab : Form
    {

       


        private void frmNew_TarafHesab_Load(object sender, EventArgs e)
        {
            try
            {
                // A null row means the user lacks the "itmTarafHesab_Save_Edit" item. Only the
                // Save button is disabled in that case, so the form still loads and shows data
                // read-only in effect.
                DataRow UserPermission = GlobalVars.userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
                if (UserPermission == null)
                {
                    btnSave.Enabled = false;
                    
                }


                // Gives each fixed-list combo a first-item default before anything else; in edit
                // mode most are overwritten from the stored row. Setting index 0 on a combo with
                // no items throws ArgumentOutOfRangeException, which the catch at the end turns
                // into a message and skips every later step.
                cmbType_TarafHesab.SelectedIndex = 0;
                cmbNational_TarafHesab.SelectedIndex = 0;


                cmbType_Mande_AvalDore_TaminKonande.SelectedIndex = 0;
                cmbType_Mande_AvalDore_Kharidar.SelectedIndex = 0;
                cmbType_Mande_AvalDore_Karmand.SelectedIndex = 0;

                cmbJensyat_Karmand_TarafHesab.SelectedIndex = 0;
                cmbMadrakTahsily_Karmand_TarafHesab.SelectedIndex = 0;
                cmbSarbazy_Karmand_TarafHesab.SelectedIndex = 0;
                cmbMarrid_Karmand_TarafHesab.SelectedIndex = 0;
                cmbTyp_Mal.SelectedIndex = 0;

                // Lookups must be bound before the edit branch assigns SelectedValue, because
                // SelectedValue only selects a row when the combo has a DataSource and
                // ValueMember. Load_Cmb_Ostan already runs the SharOstan loaders once after
                // binding all Ostan combos; the calls that follow run them again against the same
                // selections.
                Load_Cmb_Group();
                Load_Cmb_Ostan();
                Load_Cmb_Shahrostan();
                Load_Cmb_Shahrostan1();
                Load_Cmb_Shahrostan_Asli();
                Load_Cmb_Shahrostan_Tv();
                Load_Cmb_Shahrostan_Sd();
                Load_Cmb_Job();
                Load_Cmb_Bank();
                Load_Cmb_Type_Hesab();
                Load_Cmb_Shahr_Ostan_Branch();
                // The proposed code is only a starting value; in edit mode the stored code
                // replaces it.
                Determin_Last_Code_TarafHesab();
                // Any row returned for the current fiscal year with Type_ES1 = 'Ekhtetamye' makes
                // the three Mande_AvalDore text boxes read-only and disables their type combos.
                // Determin_Last_Code_TarafHesab has just applied the same lock, so both paths
                // leave the controls in the same state.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmNew_TarafHesab");
                if (dtSearch.Rows.Count > 0)  //sannad ekhtetami has
                {
                    TMande_AvalDore_TaminKonande.ReadOnly = true;
                    cmbType_Mande_AvalDore_TaminKonande.Enabled = false;
                    TMande_AvalDore_Kharidar.ReadOnly = true;
                    cmbType_Mande_AvalDore_Kharidar.Enabled = false;
                    TMande_AvalDore_Karmand.ReadOnly = true;
                    cmbType_Mande_AvalDore_Karmand.Enabled = false;
                }
                // Either condition alone locks the fields. For example, year id 2 with no closing
                // voucher is still locked, and year id 1 with a closing voucher is locked too.
                if (GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    TMande_AvalDore_TaminKonande.ReadOnly = true;
                    cmbType_Mande_AvalDore_TaminKonande.Enabled = false;
                    TMande_AvalDore_Kharidar.ReadOnly = true;
                    cmbType_Mande_AvalDore_Kharidar.Enabled = false;
                    TMande_AvalDore_Karmand.ReadOnly = true;
                    cmbType_Mande_AvalDore_Karmand.Enabled = false;
                }

                // Only a positive id loads an existing record; 0 or a negative value leaves the
                // form as a new entry with the defaults set above.
                if (ID_tbl_TarafHesab1 > 0)// update
                {
                    dtOld_TarafHesab = GlobalVars.Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 12, ID_tbl_TarafHesab1, GlobalVars.Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");

                    // No row for the id: the id is reset to 0 and loading stops, leaving the
                    // defaults and proposed code already placed on the form.
                    if (dtOld_TarafHesab.Rows.Count == 0)
                    {
                        ID_tbl_TarafHesab1 = 0;
                        MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Every field is read from row 0 only; any further rows the procedure returns
                    // are ignored.
                    TCode_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Code_TarafHesab"].ToString();
                    cmbType_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Type_TarafHesab"].ToString();
                    // int.Parse over ToString() fails on a DBNull column, because it yields "" and
                    // throws FormatException. The catch then skips every field after the failing
                    // one, so the column order here decides how much of the form gets filled.
                    cmbGroup.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_Group_TF"].ToString());
                    // National_TarafHesab is stored as a list position, so the stored number must
                    // match the item order of cmbNational_TarafHesab.
                    cmbNational_TarafHesab.SelectedIndex = int.Parse(dtOld_TarafHesab.Rows[0]["National_TarafHesab"].ToString());
                    TName_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Name_TarafHesab"].ToString();

                    TCodeMelli_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["CodeMelli_TarafHesab"].ToString();
                    TCodeEgtesad_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["CodeEgtesad_TarafHesab"].ToString();

                    // The direct (bool) cast throws InvalidCastException if State is DBNull; the
                    // two radio buttons are set explicitly so exactly one is checked.
                    if ((bool)dtOld_TarafHesab.Rows[0]["State"] == true)
                    {
                        rdo_Active_TarafHesab.Checked = true;
                        rdo_Passive_TarafHesab.Checked = false;
                    }
                    else
                    {
                        rdo_Active_TarafHesab.Checked = false;
                        rdo_Passive_TarafHesab.Checked = true;
                    }

                    cmbJob_TarafHesab.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_Job"].ToString());
                    TBirthDay_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["BirthDay_TarafHesab"].ToString();
                    TMarrid_Date_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Marrid_Date_TarafHesab"].ToString();

                    chkTamin_Konande_TarafHesab.Checked = (bool)dtOld_TarafHesab.Rows[0]["Tamin_Konande_TarafHesab"];
                    TMande_AvalDore_TaminKonande.Text = dtOld_TarafHesab.Rows[0]["Aval_Mnd_TaminKonande"].ToString();
                    // SelectedItem is matched by equality against the combo's items using the
                    // stored text, unlike the index-based combos, so the stored value must equal
                    // an item's text exactly.
                    cmbType_Mande_AvalDore_TaminKonande.SelectedItem = dtOld_TarafHesab.Rows[0]["Aval_Type_TaminKonande"].ToString();

                    chkKharidar_TarafHesab.Checked = (bool)dtOld_TarafHesab.Rows[0]["Kharidar_TarafHesab"];
                    TMande_AvalDore_Kharidar.Text = dtOld_TarafHesab.Rows[0]["Aval_Mnd_Kharidar"].ToString();
                    cmbType_Mande_AvalDore_Kharidar.SelectedItem = dtOld_TarafHesab.Rows[0]["Aval_Type_Kharidar"].ToString();

                    chkJelogiri_Had_Etebar_TarafHesab.Checked = (bool)dtOld_TarafHesab.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"];

                    TChelPhone_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["ChelPhone_TarafHesab"].ToString();
                    TFax_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Fax_TarafHesab"].ToString();
                    TEmail_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Email_TarafHesab"].ToString();
                    TWebsite_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Website_TarafHesab"].ToString();
                    txtLocation_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Location_TarafHesab"].ToString();

                    // The Ostan value is set before the SharOstan value. The SharOstan value can
                    // only select a row present in whatever table cmbShahrostan is bound to at
                    // that moment.
                    cmbOstan.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_Ostan"].ToString());
                    cmbShahrostan.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_SharOstan"].ToString());

                    TCodePosti_Home_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["CodePosti_Home_TarafHesab"].ToString();
                    TTell_Home_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Tell_Home_TarafHesab"].ToString();
                    TAddress_Home_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Address_Home_TarafHesab"].ToString();

                    // Same Ostan-then-SharOstan order for the second address pair; the _Asli, _Tv
                    // and _Sd pairs below follow the same rule.
                    cmbOstan1.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_Ostan1"].ToString());
                    cmbShahrostan1.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_SharOstan1"].ToString());

                    TCodePosti_MahaleKar_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["CodePosti_MahaleKar_TarafHesab"].ToString();
                    TTell_MahaleKar_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Tell_MahaleKar_TarafHesab"].ToString();
                    TAddress_MahaleKar_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Address_MahaleKar_TarafHesab"].ToString();

                    cmbOstan_Asli.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_Ostan_Asli"].ToString());
                    cmbShahrostan_Asli.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_SharOstan_Asli"].ToString());

                    TCodePosti_Asli.Text = dtOld_TarafHesab.Rows[0]["CodePosti_Asli"].ToString();
                    TTell_Asli.Text = dtOld_TarafHesab.Rows[0]["Tell_Asli"].ToString();
                    TAddress_Asli.Text = dtOld_TarafHesab.Rows[0]["Address_Asli"].ToString();

                    // An empty account number skips the bank, branch and account type ids
                    // entirely. Those combos then keep the selections made while loading, and
                    // int.Parse is never reached for those columns.
                    if (dtOld_TarafHesab.Rows[0]["HesabNumber_TarafHesab"].ToString() != "")
                    {
                        cmbBank_TarafHesab.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_Bank"].ToString());
                        cmbBanch_Bank_TarafHesab.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_BanchBank"].ToString());
                        cmbType_Hesab_Bank_TarafHesab.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_TypeHesab"].ToString());
                        THesabNumber_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["HesabNumber_TarafHesab"].ToString();
                    }
                    TSagf_Eteb_Snd_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Sagf_Eteb_Snd_TarafHesab"].ToString();
                    TSagf_Eteb_Ngd_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString();

                    chkBzy_TarafHesab.Checked = (bool)dtOld_TarafHesab.Rows[0]["Bzy_TarafHesab"];

                    chk_Karmand_TarafHesab.Checked = (bool)dtOld_TarafHesab.Rows[0]["Karmand_TarafHesab"];
                    TMande_AvalDore_Karmand.Text = dtOld_TarafHesab.Rows[0]["Aval_Mnd_Karmand"].ToString();
                    cmbType_Mande_AvalDore_Karmand.SelectedItem = dtOld_TarafHesab.Rows[0]["Aval_Type_Karmand"].ToString();

                    // Like National_TarafHesab, these Karmand fields store list positions, so each
                    // stored number must be a valid index into its combo's fixed items.
                    cmbJensyat_Karmand_TarafHesab.SelectedIndex = int.Parse(dtOld_TarafHesab.Rows[0]["Jensyat_Karmand_TarafHesab"].ToString());

                    cmbOstan_Tv.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_Ostan_Tv"].ToString());
                    cmbShahrostan_Tv.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_SharOstan_Tv"].ToString());

                    cmbOstan_Sd.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_Ostan_Sd"].ToString());
                    cmbShahrostan_Sd.SelectedValue = int.Parse(dtOld_TarafHesab.Rows[0]["ID_tbl_SharOstan_Sd"].ToString());

                    TShomare_Shenasname_Karmand_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Shomare_Shenasname_Karmand_TarafHesab"].ToString();
                    TSerial_Shenasname_Karmand_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Serial_Shenasname_Karmand_TarafHesab"].ToString();
                    TFathername_Karmand_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Fathername_Karmand_TarafHesab"].ToString();

                    cmbMadrakTahsily_Karmand_TarafHesab.SelectedIndex = int.Parse(dtOld_TarafHesab.Rows[0]["MadrakTahsily_Karmand_TarafHesab"].ToString());
                    cmbSarbazy_Karmand_TarafHesab.SelectedIndex = int.Parse(dtOld_TarafHesab.Rows[0]["Sarbazy_Karmand_TarafHesab"].ToString());
                    cmbMarrid_Karmand_TarafHesab.SelectedIndex = int.Parse(dtOld_TarafHesab.Rows[0]["Marrid_Karmand_TarafHesab"].ToString());

                    TTedad_Farzand_Karmand_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Tedad_Farzand_Karmand_TarafHesab"].ToString();
                    TTedad_Takafol_Karmand_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Tedad_Takafol_Karmand_TarafHesab"].ToString();

                    txtDt_Es.Text = dtOld_TarafHesab.Rows[0]["Dt_Es"].ToString();
                    txtDt_Pay.Text = dtOld_TarafHesab.Rows[0]["Dt_Pay"].ToString();

                    TNumber_Bime_Karmand_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Number_Bime_Karmand_TarafHesab"].ToString();
                    TNumber_BimeTakmily_Karmand_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["Number_BimeTakmily_Karmand_TarafHesab"].ToString();
                    TSabegeBime_Karmand_TarafHesab.Text = dtOld_TarafHesab.Rows[0]["SabegeBime_Karmand_TarafHesab"].ToString();

                    // Typ_Mal is restored as an index as well; it runs last among the scalar
                    // fields, so any earlier parse or cast failure leaves it at its default of 0.
                    cmbTyp_Mal.SelectedIndex = int.Parse(dtOld_TarafHesab.Rows[0]["Typ_Mal"].ToString());

                    //***Files_TarafHesab***//
                    dtOld_Files_TarafHesab = GlobalVars.Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 4, ID_tbl_TarafHesab1, GlobalVars.Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");

                    // Each files-grid row holds, in order: a blank cell, description, extension,
                    // the byte column value as stored, the show icon, the delete icon, a blank
                    // cell and the file id. The trailing id ties the grid row to its stored
                    // record.
                    for (int x = 0; x < dtOld_Files_TarafHesab.Rows.Count; x++)
                    {

                        DG_TarafHesab_Files.Rows.Add("", dtOld_Files_TarafHesab.Rows[x]["Desc_Files_TarafHesab"].ToString(), dtOld_Files_TarafHesab.Rows[x]["Extention_Files_TarafHesab"].ToString(), dtOld_Files_TarafHesab.Rows[x]["Byte_Files_TarafHesab"],
                            pictureShow.Image, pictureDel.Image, "", dtOld_Files_TarafHesab.Rows[x]["ID_tbl_Files_TarafHesab"].ToString());
                    }


                    //***SavabegKary_TarafHesab***//
                    dtOld_Savabeg_TarafHesab = GlobalVars.Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 13, ID_tbl_TarafHesab1, GlobalVars.Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");

                    // Each work-history row carries its dates, total days, place and position,
                    // then the delete icon and the stored Savabeg id in the last cell.
                    for (int x = 0; x < dtOld_Savabeg_TarafHesab.Rows.Count; x++)
                    {
                        DG_SavabegKary_TarafHesab.Rows.Add(dtOld_Savabeg_TarafHesab.Rows[x]["SavabegKary_Begin_Date_TarafHesab"].ToString(), dtOld_Savabeg_TarafHesab.Rows[x]["SavabegKary_End_Date_TarafHesab"],
                                                            dtOld_Savabeg_TarafHesab.Rows[x]["SavabegKary_Totall_Days_TarafHesab"].ToString(),
                                                            dtOld_Savabeg_TarafHesab.Rows[x]["SavabegKaryk_Makan_TarafHesab"].ToString(), dtOld_Savabeg_TarafHesab.Rows[x]["SavabegKary_Semat_TarafHesab"].ToString(),
                                                            pictureDel.Image, dtOld_Savabeg_TarafHesab.Rows[x]["Id_Tbl_SavabegKary_TarafHesab"].ToString());
                    }

                    // Branch rows are read straight from tbl_Partner_Branch by concatenating the
                    // numeric id into the query, rather than through Proc_Detail_TarafHesab as the
                    // files and history are.
                    dtOld_Branch = Partner_Branch_Class.select("select * from tbl_Partner_Branch where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                    string chkState_Branch = "", chkNONState_Branch = "";
                    for (int x = 0; x < dtOld_Branch.Rows.Count; x++)
                    {
                        // State_Branch is converted from its string form, so "True" and "False"
                        // work but an empty value throws FormatException. The two flags are always
                        // opposite strings feeding the paired active and inactive check columns.
                        if (Convert.ToBoolean(dtOld_Branch.Rows[x]["State_Branch"].ToString())==true)
                        {chkState_Branch = "true";
                            chkNONState_Branch = "false";
                        }
                        else
                        {chkState_Branch = "false";
                            chkNONState_Branch = "true";
                        }
                        // The grid stores the Ostan and SharOstan ids as text in their own cells;
                        // the delete icon and the branch id come last, as in the other two grids.
                        dgBranch.Rows.Add(dtOld_Branch.Rows[x]["Name_Branch"].ToString(), dtOld_Branch.Rows[x]["Name_responsible"].ToString(), chkState_Branch,
                                                        chkNONState_Branch, dtOld_Branch.Rows[x]["Fax"].ToString(), dtOld_Branch.Rows[x]["Email"].ToString(),
                                                          dtOld_Branch.Rows[x]["ID_tbl_Ostan"].ToString(), dtOld_Branch.Rows[x]["ID_tbl_SharOstan"].ToString(), dtOld_Branch.Rows[x]["CodePosti"].ToString(),
                                                          dtOld_Branch.Rows[x]["Tell"].ToString(), dtOld_Branch.Rows[x]["Address"].ToString(), dtOld_Branch.Rows[x]["Location_Branch"].ToString(),
                                                           pictureDel.Image, dtOld_Branch.Rows[x]["ID_tbl_Partner_Branch"].ToString());
                    }

                }


            }
            catch (Exception ex)
            {
                // A single catch covers the whole load, so one failure aborts all remaining steps
                // after showing the exception text.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Refetches the record, files, history and branches into the dtOld_ fields without
        /// touching any control. Unlike Load, it reads files and history directly from their tables
        /// rather than through procedure codes 4 and 13, so column sets may differ from what the
        /// grids were filled from.
        /// </summary>
        private void Load_Dt_TarafHesab()
        {
            try
            {
                dtOld_TarafHesab = GlobalVars.Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 12, ID_tbl_TarafHesab1, GlobalVars.Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");

                dtOld_Files_TarafHesab = Files_TarafHesab_class.select("select * from tbl_Files_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);

                dtOld_Savabeg_TarafHesab = Savabeg_TarafHesb_class.select("select * from Tbl_SavabegKary_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                dtOld_Branch = Partner_Branch_Class.select("select * from tbl_Partner_Branch where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Proposes MAX(Code_TarafHesab) + 1 across every record, not per fiscal year. For example,
        /// a maximum of 1057 gives 1058. An empty table makes MAX null, ToString() gives "", and
        /// the code falls back to 1000.
        /// </summary>
        private void Determin_Last_Code_TarafHesab()
        {
       
            try
            {
                // long.Parse lets codes exceed the int range; a non-numeric maximum throws, and
                // the catch leaves the code box unchanged.
                dtSearch = sarfasl_class.select("select MAX(Code_TarafHesab) as Last_Code_TarafHesab from tbl_TarafHesab");
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString() != "")
                    TCode_TarafHesab.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_TarafHesab"].ToString()) + 1).ToString();
                else
                    TCode_TarafHesab.Text = "1000";



                // The same closing-voucher and fiscal-year lock as in Load; dtSearch is
                // overwritten here, so the MAX result is no longer available afterwards.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmNew_TarafHesab");
                if (dtSearch.Rows.Count > 0)  //sannad ekhtetami has
                {
                    TMande_AvalDore_TaminKonande.ReadOnly = true;
                    cmbType_Mande_AvalDore_TaminKonande.Enabled = false;
                    TMande_AvalDore_Kharidar.ReadOnly = true;
                    cmbType_Mande_AvalDore_Kharidar.Enabled = false;
                    TMande_AvalDore_Karmand.ReadOnly = true;
                    cmbType_Mande_AvalDore_Karmand.Enabled = false;
                }
                // A year id other than 1 locks the Mande_AvalDore fields even when no closing
                // voucher was found.
                if(GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    TMande_AvalDore_TaminKonande.ReadOnly = true;
                    cmbType_Mande_AvalDore_TaminKonande.Enabled = false;
                    TMande_AvalDore_Kharidar.ReadOnly = true;
                    cmbType_Mande_AvalDore_Kharidar.Enabled = false;
                    TMande_AvalDore_Karmand.ReadOnly = true;
                    cmbType_Mande_AvalDore_Karmand.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Binds the groups and selects the first one only when rows exist, since index 0 on an
        /// empty list would throw.
        /// </summary>
        private void Load_Cmb_Group()
        {
            try
            {
                dtGroup = Group_class.select("select * from tbl_Group_TF");
                cmbGroup.DataSource = dtGroup;
                cmbGroup.DisplayMember = "Name_Group";
                cmbGroup.ValueMember = "ID_tbl_Group_TF";
                if (dtGroup.Rows.Count > 0)
                    cmbGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }     
        /// <summary>
        /// Each Ostan combo gets its own DataTable from the same query. Combos bound to one shared
        /// table on a form share a single position through the BindingContext, so selecting in one
        /// would move all of them.
        /// </summary>
        private void Load_Cmb_Ostan()
        {
            try
            {
                dtOstan = ostan_class.select("select * from tbl_Ostan");
                cmbOstan.DataSource = dtOstan;
                cmbOstan.DisplayMember = "Name_Ostan";
                cmbOstan.ValueMember = "ID_tbl_Ostan";


                dtOstan1 = ostan_class.select("select * from tbl_Ostan");
                cmbOstan1.DataSource = dtOstan1;
                cmbOstan1.DisplayMember = "Name_Ostan";
                cmbOstan1.ValueMember = "ID_tbl_Ostan";


                dtOstan_Asli = ostan_class.select("select * from tbl_Ostan");
                cmbOstan_Asli.DataSource = dtOstan_Asli;
                cmbOstan_Asli.DisplayMember = "Name_Ostan";
                cmbOstan_Asli.ValueMember = "ID_tbl_Ostan";


                dtOstan_Tv = ostan_class.select("select * from tbl_Ostan");
                cmbOstan_Tv.DataSource = dtOstan_Tv;
                cmbOstan_Tv.DisplayMember = "Name_Ostan";
                cmbOstan_Tv.ValueMember = "ID_tbl_Ostan";

                dtOstan_Sd = ostan_class.select("select * from tbl_Ostan");
                cmbOstan_Sd.DataSource = dtOstan_Sd;
                cmbOstan_Sd.DisplayMember = "Name_Ostan";
                cmbOstan_Sd.ValueMember = "ID_tbl_Ostan";

                // The branch Ostan combo is bound here too, so Load_Cmb_Shahr_Ostan_Branch below
                // sees a selected Ostan.
                dtOstan_Branch = ostan_class.select("select * from tbl_Ostan");
                cmbOstan_Branch.DataSource = dtOstan_Branch;
                cmbOstan_Branch.DisplayMember = "Name_Ostan";
                cmbOstan_Branch.ValueMember = "ID_tbl_Ostan";

                // The SharOstan loaders run only after all Ostan combos are bound, because each
                // one reads its Ostan combo's SelectedValue and Text.
                Load_Cmb_Shahrostan();
                Load_Cmb_Shahrostan1();
                Load_Cmb_Shahrostan_Asli();
                Load_Cmb_Shahrostan_Tv();
                Load_Cmb_Shahrostan_Sd();
                Load_Cmb_Shahr_Ostan_Branch();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// The guard skips loading until cmbOstan has a ValueMember and a non-blank selection, so
        /// calling this before Load_Cmb_Ostan does nothing.
        /// </summary>
        private void Load_Cmb_Shahrostan()
        {
            try
            {
                if (cmbOstan.ValueMember != null && cmbOstan.ValueMember != "" && cmbOstan.Text.Trim() != "")
                {
                    // The list always includes SharOstan rows of Ostan 1 plus those of the
                    // selected Ostan. For example, selecting 5 gives rows for 1 and 5, and
                    // selecting 1 gives only Ostan 1's rows.
                    dtSharOstan = sahrostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=1 or ID_tbl_Ostan=" + int.Parse(cmbOstan.SelectedValue.ToString()));
                    cmbShahrostan.DataSource = dtSharOstan;
                    cmbShahrostan.DisplayMember = "Name_SharOstan";
                    cmbShahrostan.ValueMember = "ID_tbl_SharOstan";

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same guard and Ostan-1-plus-selected filter, applied to cmbOstan1 and cmbShahrostan1.
        /// </summary>
        private void Load_Cmb_Shahrostan1()
        {
            try
            {
                if (cmbOstan1.ValueMember != null && cmbOstan1.ValueMember != "" && cmbOstan1.Text.Trim() != "")
                {
                    dtSharOstan1 = sahrostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=1 or ID_tbl_Ostan=" + int.Parse(cmbOstan1.SelectedValue.ToString()));
                    cmbShahrostan1.DataSource = dtSharOstan1;
                    cmbShahrostan1.DisplayMember = "Name_SharOstan";
                    cmbShahrostan1.ValueMember = "ID_tbl_SharOstan";

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same guard and filter for the _Asli pair, which the edit branch restores from
        /// ID_tbl_Ostan_Asli and ID_tbl_SharOstan_Asli.
        /// </summary>
        private void Load_Cmb_Shahrostan_Asli()
        {
            try
            {
                if (cmbOstan_Asli.ValueMember != null && cmbOstan_Asli.ValueMember != "" && cmbOstan_Asli.Text.Trim() != "")
                {
                    dtSharOstan_Asli = sahrostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=1 or ID_tbl_Ostan=" + int.Parse(cmbOstan_Asli.SelectedValue.ToString()));
                    cmbShahrostan_Asli.DataSource = dtSharOstan_Asli;
                    cmbShahrostan_Asli.DisplayMember = "Name_SharOstan";
                    cmbShahrostan_Asli.ValueMember = "ID_tbl_SharOstan";

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same guard and filter for the _Tv pair; its rebinding replaces any SharOstan selection
        /// made earlier.
        /// </summary>
        private void Load_Cmb_Shahrostan_Tv()
        {
            try
            {
                if (cmbOstan_Tv.ValueMember != null && cmbOstan_Tv.ValueMember != "" && cmbOstan_Tv.Text.Trim() != "")
                {
                    dtSharOstan_Tv = sahrostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=1 or ID_tbl_Ostan=" + int.Parse(cmbOstan_Tv.SelectedValue.ToString()));
                    cmbShahrostan_Tv.DataSource = dtSharOstan_Tv;
                    cmbShahrostan_Tv.DisplayMember = "Name_SharOstan";
                    cmbShahrostan_Tv.ValueMember = "ID_tbl_SharOstan";

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same guard and filter for the _Sd pair; an exception here is only shown, so the other
        /// pairs stay bound.
        /// </summary>
        private void Load_Cmb_Shahrostan_Sd()
        {
            try
            {
                if (cmbOstan_Sd.ValueMember != null && cmbOstan_Sd.ValueMember != "" && cmbOstan_Sd.Text.Trim() != "")
                {
                    dtSharOstan_Sd = sahrostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=1 or ID_tbl_Ostan=" + int.Parse(cmbOstan_Sd.SelectedValue.ToString()));
                    cmbShahrostan_Sd.DataSource = dtSharOstan_Sd;
                    cmbShahrostan_Sd.DisplayMember = "Name_SharOstan";
                    cmbShahrostan_Sd.ValueMember = "ID_tbl_SharOstan";

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
