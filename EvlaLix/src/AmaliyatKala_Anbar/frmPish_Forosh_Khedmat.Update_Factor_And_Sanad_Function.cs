/*
 * Saves edits to an existing service pre-sale invoice (ID_tbl_PFF_KHed1) in one database
 * transaction and reports success through the return value and Save_Final_Factor. Values are
 * copied from the form's text boxes into the static Pish_Forosh_Khedmat_class fields, and the
 * header and its last-update stamp are written. Each grid row is then inserted or updated through
 * Aglam_Factor_class, followed by the marketer percentage, the attachment set and a log entry.
 * Commit on DataLayer.DataAccessLayer.objTrans is called only after every step succeeds. Any
 * failure ends in the catch, which rolls back when objTrans is still set, and the finally closes
 * con1 on every path.
 */
using ClassLayer;
using DataLayer;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using DorlaRex;
using CrystalDecisions.Shared;
using DevComponents.DotNetBar;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using Dropbox.Api;
using Dropbox.Api.Files;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Forosh_Khedmat : Form
    {
        // Update Forosh Methods //

        private bool Update_Factor_And_Sanad_Function()
        {
            try
            {
                // Both checks run before anything is written, so a failed check leaves the
                // database untouched and only marks the invoice as not saved.
                if (!Check_Factor())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (!Check_TextBoxs())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                //Sabte Factor

                Pish_Forosh_Khedmat_class._ID_tbl_TarafHesab = long.Parse(tID_tbl_TarafHesab.Text.Trim());
                // The class fields are static-style setters that Update_Taransaction reads, so
                // every field must be assigned before that call.
                Pish_Forosh_Khedmat_class._CoeBranch_TarafHesab = txtCoeBranch_TarafHesab.Text.Trim();

                // The referral fields are reset first so a value left from an earlier save cannot
                // leak into this one when referral is off.
                Pish_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = 0;
                Pish_Forosh_Khedmat_class._Pors_Mbg = 0;
                // The && short-circuits, so txtID_tbl_TarafHesab_Moj is parsed only when rdo1 is
                // checked. Non-numeric text throws FormatException and lands in the catch.
                // Example: rdo1 checked with ID 25 stores 25 and the parsed txtPors_Mbg; ID 0
                // keeps both at 0.
                if (rdo1.Checked == true && long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0)//START رفرال
                {
                    Pish_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim());
                    Pish_Forosh_Khedmat_class._Pors_Mbg = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));

                }//END رفرال
                // Both radio states are stored: rdo1 selects a referral on the whole invoice, and
                // rdo2 (checked per row in the loop below) selects one per row.
                Pish_Forosh_Khedmat_class._rdo1 = rdo1.Checked;
                Pish_Forosh_Khedmat_class._rdo2 = rdo2.Checked;

                // Thousands separators are stripped before parsing, so "12,500" becomes 12500.
                Pish_Forosh_Khedmat_class._Tkh_N_PFF_KHed = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // This field is always 0 here.
                Pish_Forosh_Khedmat_class._Tkh_K_PFF_KHed = double.Parse("0");
                // The total discount is the sum of row discounts plus the cash invoice discount.
                // For example, "12,000" and "3,000" give 12000 + 3000 = 15000.
                Pish_Forosh_Khedmat_class._Tkh_A_PFF_KHed = double.Parse(
                    txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) +
                    double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._JM_PFF_KHed = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._JAv_PFF_KHed = double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._J_Hz_PFF_KHed = double.Parse(txtHazine_Factor_By_Company.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._J_PFF_KHed = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._BG_PFF_KHed = double.Parse(txtBagimande.Text.Trim().Replace(",", ""));
                // The same total count text feeds both the main and the secondary count, so they
                // are always equal.
                Pish_Forosh_Khedmat_class._J_Tedad_Asli_PFF_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                Pish_Forosh_Khedmat_class._J_Tedad_Farei_PFF_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                Pish_Forosh_Khedmat_class._Dc_PFF_KHed = txtDesc_Factor.Text.Trim();
                Pish_Forosh_Khedmat_class._Dt_PFF_KHed = txtDate_Factor.Text;
                Pish_Forosh_Khedmat_class._Conred_PFF_KHed = chkFactor_Controled.Checked;
                // An empty marketer box stores 0 instead of throwing on long.Parse("").
                Pish_Forosh_Khedmat_class._ID_tbl_Bzy = txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" ? long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) : 0;
                Pish_Forosh_Khedmat_class._Prsnt_Bzy = 0;
                Pish_Forosh_Khedmat_class._Pdsh_Bzy = 0;
                Pish_Forosh_Khedmat_class._Number_Garardad = txtNumber_Garardad.Text.Trim();
                // The user ID comes from the first row of dtPermissionUser, so that table must
                // hold at least one row.
                Pish_Forosh_Khedmat_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                Pish_Forosh_Khedmat_class._ID_tbl_PFF_KHed = ID_tbl_PFF_KHed1;

                // A false return is turned into an exception so control goes to the rollback in
                // the catch.
                if (!Pish_Forosh_Khedmat_class.Update_Taransaction())
                    throw new Exception();

                // Update LastUp Factor
                Pish_Forosh_Khedmat_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                Pish_Forosh_Khedmat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                Pish_Forosh_Khedmat_class._ID_tbl_PFF_KHed = ID_tbl_PFF_KHed1;

                if (!Pish_Forosh_Khedmat_class.Update_LastUp_Taransaction())
                    throw new Exception();

                //Sabte Radif Ha
                for (int i = 0; i < DG_F.Rows.Count; i++)
                {

                    // A row whose ID cell is "0" has not been stored yet and is inserted. Any
                    // other value is taken as an existing row ID and updated. Tedad_Radif_Str is
                    // indexed by grid row, so it must stay aligned with DG_F.
                    if (DG_F["ID_tbl_F_Aglm_Khed", i].Value.ToString().Trim() == "0")
                    {
                        Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(DG_F["ID_tbl_Khedmat", i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG_F["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG_F["P_F_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Megdar_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Darsad_Khedmat", i].Value.ToString().Trim());
                        // Math.Round without a mode rounds halves to even, so 2.5 gives 2 and 3.5
                        // gives 4.
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG_F["MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_MA_Radf_K = Math.Round(double.Parse(DG_F["Mbg_MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG_F["AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_AV_Radf_K = Math.Round(double.Parse(DG_F["Mbg_AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._V_Asl = Tedad_Radif_Str[i];
                        Aglam_Factor_class._V_Fare = Tedad_Radif_Str[i];
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG_F["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                        Aglam_Factor_class._Pors_Dr_Rdf = 0;
                        Aglam_Factor_class._Pors_Mbg_Rdf = 0;
                        // Per-row referral data is read only when rdo2 is checked and the row's
                        // referral ID is non-zero. Otherwise the zeros set just above are saved.
                        if (rdo2.Checked == true && long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim()) != 0)
                        {
                            Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(DG_F["Pors_Dr_Rdf", i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(DG_F["Pors_Mbg_Rdf", i].Value.ToString().Trim());
                        }
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_PFF_KHed1;
                        // The pair of ID and type string ties the row to this pre-sale invoice.
                        // The select below and the attachment calls use the same pair.
                        Aglam_Factor_class._Type_tbl_F = "tbl_PFF_KHed";
                        if (!Aglam_Factor_class.Insert_Taransaction())
                            throw new Exception();

                        // The query returns this invoice's rows in the current fiscal year, newest
                        // ID first. Row 0 is taken as the row just inserted.
                        dtSearch = Aglam_Factor_class.select_Taransaction("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString() + " AND Type_tbl_F=N'tbl_PFF_KHed' AND tbl_F_Aglm_Khed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm_Khed desc");
                        // Writing the new ID back into the grid means a later save of the same
                        // form updates this row instead of inserting it again.
                        DG_F["ID_tbl_F_Aglm_Khed", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Khed"].ToString();
                    }
                    else
                    {
                        Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(DG_F["ID_tbl_Khedmat", i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG_F["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG_F["P_F_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Megdar_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Darsad_Khedmat", i].Value.ToString().Trim());
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG_F["MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_MA_Radf_K = Math.Round(double.Parse(DG_F["Mbg_MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG_F["AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_AV_Radf_K = Math.Round(double.Parse(DG_F["Mbg_AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._V_Asl = Tedad_Radif_Str[i];
                        Aglam_Factor_class._V_Fare = Tedad_Radif_Str[i];
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG_F["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                        Aglam_Factor_class._Pors_Dr_Rdf = 0;
                        Aglam_Factor_class._Pors_Mbg_Rdf = 0;
                        if (rdo2.Checked == true && long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim()) != 0)
                        {
                            Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(DG_F["Pors_Dr_Rdf", i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(DG_F["Pors_Mbg_Rdf", i].Value.ToString().Trim());
                        }
                        // The update targets the row by the ID already held in the grid cell.
                        Aglam_Factor_class._ID_tbl_F_Aglm_Khed = long.Parse(DG_F["ID_tbl_F_Aglm_Khed", i].Value.ToString().Trim());
                        if (!Aglam_Factor_class.Update_Taransaction())
                            throw new Exception();
                    }
                }

                //Sabte Darsad Forosh

                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (!Sabat_Darsad_Forosh_Bazaryab1())
                        throw new Exception();

                //Sabte Ezafat Factor
                int Tedad_Felan = 0;
                // When dtPeyvast_Factors is null, the stored attachments are left unchanged.
                // Otherwise they are replaced as a whole: all are deleted and each row is inserted
                // again. An empty table therefore removes every attachment.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = ID_tbl_PFF_KHed1;
                    files_F_class._Type_tbl_F = "tbl_PFF_KHed";
                    if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                        throw new Exception();

                    Tedad_Felan = GlobalVars.dtPeyvast_Factors.Rows.Count;

                    for (int i = 0; i < Tedad_Felan; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // The direct cast throws if the cell is DBNull, which rolls back the whole
                        // save.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_PFF_KHed1;
                        files_F_class._Type_tbl_F = "tbl_PFF_KHed";
                        if (!files_F_class.insert_Taransaction())
                            throw new Exception();
                    }
                }

                //Sabte Log
                log_class._Log_Description = "";
                // The log text holds a heading, the invoice number, the account party and the
                // amount, one per line.
                log_class._Log_Description = log_class._Log_Description + "*ویرایش فاکتور پیش فروش خدمت*" + Environment.NewLine;
                log_class._Log_Description = log_class._Log_Description + "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description = log_class._Log_Description + "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description = log_class._Log_Description + "مبلغ فاکتور : " + txtCount_Kol_Mablagh2.Text + Environment.NewLine;
                string Radifha = "";
                // The row summary is built from dtOld_Factor_Khedmat, not from DG_F. Each row adds
                // name, count, unit price and a " _ " separator, for example "X 3عدد 15000مبلغ _
                // ".
                for (int i = 0; i < dtOld_Factor_Khedmat.Rows.Count; i++)
                {
                    Radifha = Radifha + dtOld_Factor_Khedmat.Rows[i]["Name_Khedmat"].ToString() + " " + dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString() + "مبلغ" + " _" + " ";
                }
                log_class._Log_Description = log_class._Log_Description + Radifha;
                log_class._Form_Name = "فرم فاکتور پیش فروش خدمت";

                // The log insert is the last step inside the transaction. Its failure undoes the
                // invoice changes as well.
                if (!log_class.insert1())
                    throw new Exception();
                DataLayer.DataAccessLayer.objTrans.Commit();

                // Disposing the transaction and setting it to null stops the catch from trying to
                // roll back committed work.
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                // The form is reloaded from the database only after the commit.
                Load_Dt_Forosh_Khedmat_After_Update(ID_tbl_PFF_KHed1);
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور پیش فروش خدمت ویرایش گردید.";
                return true;
            }
            catch (Exception ex)
            {
                // The cursor is reset here because it may still show a wait state from before the
                // failure.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ویرایش اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                // A step that returned false throws a plain Exception, so the message shown is the
                // generic one and not the step's own text.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // objTrans can be null if the failure happened before any transaction existed, or
                // after the commit step cleared it. In those cases there is nothing to roll back.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }

                return false;
            }
            finally
            {
                // The finally block also runs on the early returns after the two checks, so con1
                // is closed on every exit.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
