using System;
using System.Windows.Forms;
using EvlaLix;
using ClassLayer;
namespace EvlaLix.Hogog
{
    partial class frmBazkh_Morakhasi : System.Windows.Forms.Form
    {
        private void dgBed_Zkh_Morkhs_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgBed_Zkh_Morkhs.Rows.Count > 0)
                {
                    if (dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true || dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        if (dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein Other = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            Other.StartPosition = FormStartPosition.CenterParent;
                            Other.ShowDialog();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein Other = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            Other.StartPosition = FormStartPosition.CenterParent;
                            Other.ShowDialog();
                        }
                        if (dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        }
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();                                
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای ذخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله",
                                    "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    if (dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true || dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                    {
                        if (dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            return;
                        }
                        dtSearch = S1_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین ذخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله",
                                    "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            return;
                        }
                        if (dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 Other = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            Other.StartPosition = FormStartPosition.CenterParent;
                            Other.ShowDialog();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 Other = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgBed_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            Other.StartPosition = FormStartPosition.CenterParent;
                            Other.ShowDialog();
                        }
                        dgBed_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBed_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgBed_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dgBed_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله",
                                   "انصراف",
                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
