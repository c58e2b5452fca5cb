using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmFactor_Kharid
    {
        private void DGHazine_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.DGHazine.Rows.Count <= 0)
                    return;


                if (this.DGHazine["Nam_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected |
                    (this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected))
                {
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                        this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                        this.DGHazine["Nam_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();

                    if (this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm =
                    new Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    else if (this.DGHazine["Nam_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm =
                    new Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    if (this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString() !=
                       ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                    }

                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value =
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        this.DGHazine["Nam_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value =
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            this.DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین انتخاب شده برای هزینه در ردیف  " + (this.DGHazine.CurrentRow.Index + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    }
                }
                if (this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected |
                    (this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected))
                {
                    if (this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        this.DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "0";

                        return;
                    }
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        this.DGHazine["Cd_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Moen_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        this.DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین انتخاب شده برای هزینه در ردیف  " + (this.DGHazine.CurrentRow.Index + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
    System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        this.DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                            this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                            this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab =
                            this.DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl =
                            this.DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm =
                    new Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro", this.DGHazine["Cd_Moen_Bed_Haz_Fact",
                    this.DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    else if (this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                            this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                            this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab =
                            this.DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl =
                            this.DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm =
                    new Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro", this.DGHazine["Cd_Moen_Bed_Haz_Fact",
                    this.DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }

                    this.DGHazine["Cd_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value =
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    this.DGHazine["Nam_Tafsl_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value =
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                    this.DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    this.DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }







                if (this.DGHazine["Nam_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected |
                    (this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected))
                {
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                        this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                        this.DGHazine["Nam_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();

                    if (this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm =
                    new Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    else if (this.DGHazine["Nam_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm =
                    new Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    if (this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString() !=
                       ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                    }

                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value =
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        this.DGHazine["Nam_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value =
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            this.DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();

                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین انتخاب شده برای طرف بستانکار هزینه در ردیف  " + (this.DGHazine.CurrentRow.Index + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                if (this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected |
                    (this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected))
                {
                    if (this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        this.DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "0";

                        return;
                    }
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        this.DGHazine["Cd_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Moen_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        this.DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین انتخاب شده برای طرف بستانکار هزینه در ردیف  " + (this.DGHazine.CurrentRow.Index + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
    System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";
                        this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "";

                        this.DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        this.DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                            this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                            this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab =
                            this.DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl =
                            this.DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm =
                    new Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro", this.DGHazine["Cd_Moen_Bes_Haz_Fact",
                    this.DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    else if (this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                            this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                            this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab =
                            this.DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl =
                            this.DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm =
                    new Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro", this.DGHazine["Cd_Moen_Bes_Haz_Fact",
                    this.DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }

                    this.DGHazine["Cd_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value =
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    this.DGHazine["Nam_Tafsl_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value =
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                    this.DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    this.DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", this.DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }
                DGHazine_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
System.Windows.Forms.MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                DGHazine_CellEndEdit(null, null);
            }
        }
    }
}
