using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    partial class frmMoshtary_Forosh
    {
        /// <summary>
        /// Stores the panel values of the previously selected item in Arr_Hajm_Forosh_Ba_Fasl.
        /// </summary>
        /// <param name="Old_Item_Selected1"></param>
        private void Load_Hajm_Forosh_Ba_Fasl_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                switch (Old_Item_Selected1)
                {
                    #region CaseFasl_Gozaresh

                    case "فصل گزارش":
                        rdo1.Text = "همه فصل ها";
                        rdo2.Text = "فصل بهار";
                        rdo3.Text = "فصل تابستان";
                        rdo4.Text = "فصل پاییز";
                        rdo5.Text = "فصل زمستان";
                        Pnl_Rdo.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[0][0] = rdo1.Checked.ToString();
                        Arr_Hajm_Forosh_Ba_Fasl[0][1] = rdo2.Checked.ToString();
                        Arr_Hajm_Forosh_Ba_Fasl[0][2] = rdo3.Checked.ToString();
                        Arr_Hajm_Forosh_Ba_Fasl[0][3] = rdo4.Checked.ToString();
                        Arr_Hajm_Forosh_Ba_Fasl[0][4] = rdo5.Checked.ToString();
                        break;

                    #endregion CaseFasl_Gozaresh

                    #region CaseNam_Moshtary

                    case "نام مشتری":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[1][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[1][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[1][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseNam_Moshtary

                    #region CaseKod_Moshtary

                    case "کد مشتری":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[2][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[2][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[2][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseKod_Moshtary

                    #region CaseGorohe_Moshtary

                    case "گروه مشتری":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[3][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[3][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[3][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[3][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseGorohe_Moshtary

                    #region CaseShomareSabt_KodeMelimoshtary

                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[4][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[4][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[4][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[4][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseShomareSabt_KodeMelimoshtary

                    #region CaseKod_EqtesadiMoshtary

                    case "کد اقتصادی مشتری":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[5][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[5][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[5][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[5][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseKod_EqtesadiMoshtary

                    #region CaseNam_Kala

                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[6][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[6][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[6][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[6][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseNam_Kala

                    #region CaseKod_Kala

                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[7][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[7][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[7][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[7][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseKod_Kala

                    #region CaseGorohi_Kala

                    case "گروه کالا":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[8][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[8][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[8][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[8][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseGorohi_Kala

                    #region CaseNam_anbar

                    case "نام انبار":
                        Pnl_Str.BringToFront();
                        Arr_Hajm_Forosh_Ba_Fasl[9][0] = txtStr_Mosavi.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[9][1] = txtStr_Entebag_Aval.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[9][2] = txtStr_Entebag_Gesmati.Text;
                        Arr_Hajm_Forosh_Ba_Fasl[9][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                        #endregion CaseNam_anbar
                }
            }
            catch(Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void ListFactor_Khedmat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListFactor_Khedmat.SelectedItem == null)
                    return;

                Load_Factor_Khedmat_Old_Item_Selected(Old_Item_Selected);
                switch (ListFactor_Khedmat.SelectedItem.ToString())
                {
                    #region CaseNam_Moshtary

                    case "نام مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[0][0];
                        txtStr_Entebag_Aval.Text = JugArr[0][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[0][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[0][3];
                        break;

                    #endregion CaseNam_Moshtary

                    #region CaseKod_Moshtary

                    case "کد مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;

                    #endregion CaseKod_Moshtary
                    #region CaseGroh_Moshtary

                    case "گروه مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;

                    #endregion CaseGroh_Moshtary
                    #region CasesShomareSabt_KodeMelimoshtary

                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[3][0];
                        txtStr_Entebag_Aval.Text = JugArr[3][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                        break;

                    #endregion CasesShomareSabt_KodeMelimoshtary
                    #region CasesOstan_Moshtary

                    case "استان مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[4][0];
                        txtStr_Entebag_Aval.Text = JugArr[4][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[4][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[4][3];
                        break;

                    #endregion CasesOstan_Moshtary
                    #region CasesShahr_Moshtary

                    case "شهر مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[5][0];
                        txtStr_Entebag_Aval.Text = JugArr[5][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[5][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
                        break;

                    #endregion CasesShahr_Moshtary
                    #region CaseNam_Khedmat

                    case "نام خدمت":
                        Pnl_Cmb.BringToFront();
                        cmb.Text = JugArr[6][0];
                        break;

                    #endregion CaseNam_Khedmat
                    #region CaseNammojri_Factor

                    case "نام مجری فاکتور":
                    case "نام مجری کلی فاکتور":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[7][0];
                        txtStr_Entebag_Aval.Text = JugArr[7][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
                        break;

                    #endregion CaseNammojri_Factor
                    #region CaseSharh

                    case "شرح":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[8][0];
                        txtStr_Entebag_Aval.Text = JugArr[8][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[8][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[8][3];
                        break;

                    #endregion CaseSharh
                    #region CaseMablagh

                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[9][0];
                        txtNumber_Bozorgtar.Text = JugArr[9][1];
                        txtNumber_Kochektar.Text = JugArr[9][2];
                        break;

                    #endregion CaseMablagh
                    #region CaseShomareFactor

                    case "شماره فاکتور":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[10][0];
                        txtNumber_Bozorgtar.Text = JugArr[10][1];
                        txtNumber_Kochektar.Text = JugArr[10][2];
                        break;

                    #endregion CaseShomareFactor
                    #region CaseShomareSand&&Atef_SanadHesabdari

                    case "شماره سند حسابداری":
                    case "عطف سند حسابداری":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[11][0];
                        txtNumber_Bozorgtar.Text = JugArr[11][1];
                        txtNumber_Kochektar.Text = JugArr[11][2];
                        break;

                    #endregion CaseShomareSand&&Atef_SanadHesabdari

                    #region CaseTarikh

                    case "تاریخ فاکتور":
                        txtDate_Mosavi.Text = JugArr[12][0];
                        txtDate_Bozorgtar.Text = JugArr[12][1];
                        txtDate_Kochektar.Text = JugArr[12][2];
                        Pnl_Date.BringToFront();
                        break;

                    #endregion CaseTarikh

                    #region CaseControleShode

                    case "فاکتور های کنترل شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "کنترل شده";
                        rdo2.Text = "کنترل نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo5.Visible = false;
                        rdo1.Checked = Convert.ToBoolean(JugArr[13][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[13][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[13][2]);
                        break;

                    #endregion CaseControleShode

                    #region CaseUser

                    case "صادر کننده":
                        chkUser.Checked = Convert.ToBoolean(JugArr[14][0]);
                        cmbUser.SelectedValue = int.Parse(JugArr[14][1]);
                        Pnl_User.BringToFront();
                        break;

                    #endregion CaseUser

                    #region CaseMortab_Sazi

                    case "مرتب سازی":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "مرتب سازی بر اساس نام مشتری";
                        rdo2.Text = "مرتب سازی بر اساس نام خدمت";
                        rdo3.Text = "مرتب سازی بر اساس تاریخ فاکتور";
                        rdo4.Text = "مرتب سازی بر اساس شماره فاکتور";
                        rdo4.Visible = true;
                        rdo1.Checked = Convert.ToBoolean(JugArr[15][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[15][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[15][2]);
                        rdo4.Checked = Convert.ToBoolean(JugArr[15][3]);
                        break;

                        #endregion CaseMortab_Sazi
                }
                Old_Item_Selected = ListFactor_Khedmat.SelectedItem.ToString();
            }
            catch(Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Stores the panel values of the previously selected item in JugArr.
        /// </summary>
        /// <param name="Old_Item_Selected1"></param>
        private void Load_Factor_Khedmat_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                switch (Old_Item_Selected1)
                {
                    #region CaseNam_Moshtary

                    case "نام مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[0][0] = txtStr_Mosavi.Text;
                        JugArr[0][1] = txtStr_Entebag_Aval.Text;
                        JugArr[0][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[0][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseNam_Moshtary

                    #region CaseKod_Moshtary

                    case "کد مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseKod_Moshtary
                    #region CaseGorhe_Moshtary

                    case "گروه مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseGorhe_Moshtary
                    #region CasesShomareSabt_KodeMelimoshtary

                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CasesShomareSabt_KodeMelimoshtary
                    #region CasesOstan_Moshtary

                    case "استان مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[4][0] = txtStr_Mosavi.Text;
                        JugArr[4][1] = txtStr_Entebag_Aval.Text;
                        JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CasesOstan_Moshtary

                    #region CasesShahr_Moshtary

                    case "شهر مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[5][0] = txtStr_Mosavi.Text;
                        JugArr[5][1] = txtStr_Entebag_Aval.Text;
                        JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CasesShahr_Moshtary

                    #region CaseNam_Khedmat

                    case "نام خدمت":
                        Pnl_Cmb.BringToFront();
                        JugArr[6][0] = cmb.Text;
                        break;

                    #endregion CaseNam_Khedmat
                    #region CaseNammojri_Factor

                    case "نام مجری فاکتور":
                    case "نام مجری کلی فاکتور":
                        Pnl_Str.BringToFront();
                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseNammojri_Factor
                    #region CaseSharh

                    case "شرح":
                        Pnl_Str.BringToFront();
                        JugArr[8][0] = txtStr_Mosavi.Text;
                        JugArr[8][1] = txtStr_Entebag_Aval.Text;
                        JugArr[8][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[8][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseSharh

                    #region CaseMablagh

                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        JugArr[9][0] = txtNumber_Mosavi.Text;
                        JugArr[9][1] = txtNumber_Bozorgtar.Text;
                        JugArr[9][2] = txtNumber_Kochektar.Text;
                        break;

                    #endregion CaseMablagh

                    #region CaseShomareFactor

                    case "شماره فاکتور":
                        Pnl_Number.BringToFront();
                        JugArr[10][0] = txtNumber_Mosavi.Text;
                        JugArr[10][1] = txtNumber_Bozorgtar.Text;
                        JugArr[10][2] = txtNumber_Kochektar.Text;
                        break;

                    #endregion CaseShomareFactor
                    #region CaseShomareSand&&Atef_SanadHesabdari

                    case "شماره سند حسابداری":
                    case "عطف سند حسابداری":
                        Pnl_Number.BringToFront();
                        JugArr[11][0] = txtNumber_Mosavi.Text;
                        JugArr[11][1] = txtNumber_Bozorgtar.Text;
                        JugArr[11][2] = txtNumber_Kochektar.Text;
                        break;

                    #endregion CaseShomareSand&&Atef_SanadHesabdari

                    #region CaseTarikh

                    case "تاریخ فاکتور":
                        Pnl_Date.BringToFront();
                        JugArr[12][0] = txtDate_Mosavi.Text;
                        JugArr[12][1] = txtDate_Bozorgtar.Text;
                        JugArr[12][2] = txtDate_Kochektar.Text;
                        break;

                    #endregion CaseTarikh

                    #region CaseControleShode

                    case "فاکتور های کنترل شده/نشده":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "کنترل شده";
                        rdo2.Text = "کنترل نشده";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        rdo5.Visible = false;
                        JugArr[13][0] = rdo1.Checked.ToString();
                        JugArr[13][1] = rdo2.Checked.ToString();
                        JugArr[13][2] = rdo3.Checked.ToString();
                        break;

                    #endregion CaseControleShode

                    #region CaseUser

                    case "صادر کننده":
                        Pnl_User.BringToFront();
                        JugArr[14][0] = chkUser.Checked.ToString();
                        JugArr[14][1] = cmbUser.SelectedValue.ToString();
                        break;

                    #endregion CaseUser

                    #region CaseMortabSazi

                    case "مرتب سازی":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "مرتب سازی بر اساس نام مشتری";
                        rdo2.Text = "مرتب سازی بر اساس نام خدمت";
                        rdo3.Text = "مرتب سازی بر اساس تاریخ فاکتور";
                        rdo4.Text = "مرتب سازی بر اساس شماره فاکتور";
                        rdo4.Visible = true;
                        JugArr[15][0] = rdo1.Checked.ToString();
                        JugArr[15][1] = rdo2.Checked.ToString();
                        JugArr[15][2] = rdo3.Checked.ToString();
                        JugArr[15][3] = rdo4.Checked.ToString();
                        break;

                        #endregion CaseMortabSazi
                }
            }
            catch(Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void ListSod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListSod.SelectedItem == null)
                    return;

                Load_Sod_Old_Item_Selected(Old_Item_Selected);
                switch (ListSod.SelectedItem.ToString())
                {
                    #region CaseShomareFactor

                    case "شماره فاکتور":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[0][0];
                        txtNumber_Bozorgtar.Text = JugArr[0][1];
                        txtNumber_Kochektar.Text = JugArr[0][2];
                        break;

                    #endregion CaseShomareFactor

                    #region CaseNam_Moshtry

                    case "نام مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;

                    #endregion CaseNam_Moshtry

                    #region CaseKod_Moshtry

                    case "کد مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;

                    #endregion CaseKod_Moshtry
                    #region CaseGorhoe_Moshtry

                    case "گروه مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[3][0];
                        txtStr_Entebag_Aval.Text = JugArr[3][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                        break;

                    #endregion CaseGorhoe_Moshtry
                    #region CaseShomareSabt_KodeMeli_Moshtary

                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[4][0];
                        txtStr_Entebag_Aval.Text = JugArr[4][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[4][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[4][3];
                        break;

                    #endregion CaseShomareSabt_KodeMeli_Moshtary
                    #region CaseOstan_Moshtary

                    case "استان مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[5][0];
                        txtStr_Entebag_Aval.Text = JugArr[5][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[5][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
                        break;

                    #endregion CaseOstan_Moshtary
                    #region CaseShahr_Moshtary

                    case "شهر مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[6][0];
                        txtStr_Entebag_Aval.Text = JugArr[6][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
                        break;

                    #endregion CaseShahr_Moshtary
                    #region CaseNam_Bazaryab

                    case "نام بازاریاب":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[7][0];
                        txtStr_Entebag_Aval.Text = JugArr[7][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
                        break;

                    #endregion CaseNam_Bazaryab
                    #region CaseNam_Kala

                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[8][0];
                        txtStr_Entebag_Aval.Text = JugArr[8][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[8][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[8][3];
                        break;

                    #endregion CaseNam_Kala
                    #region CaseKod_Kala

                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[9][0];
                        txtStr_Entebag_Aval.Text = JugArr[9][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[9][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[9][3];
                        break;

                    #endregion CaseKod_Kala

                    #region CaseGorohe_Kala

                    case "گروه کالا":
                        Pnl_Cmb.BringToFront();
                        cmb.Text = JugArr[10][0];
                        break;

                    #endregion CaseGorohe_Kala
                    #region CaseNam_Anbar

                    case "نام انبار":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[11][0];
                        txtStr_Entebag_Aval.Text = JugArr[11][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[11][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[11][3];
                        break;

                    #endregion CaseNam_Anbar
                    #region CaseKod_Anbar

                    case "کد انبار":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[12][0];
                        txtStr_Entebag_Aval.Text = JugArr[12][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[12][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[12][3];
                        break;

                    #endregion CaseKod_Anbar

                    #region CaseTarix

                    case "تاریخ":
                        Pnl_Date.BringToFront();
                        txtDate_Mosavi.Text = JugArr[13][0];
                        txtDate_Bozorgtar.Text = JugArr[13][1];
                        txtDate_Kochektar.Text = JugArr[13][2];
                        break;
                        #endregion CaseTarix
                }
                    Old_Item_Selected = ListSod.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Stores the panel values of the previously selected item in JugArr.
        /// </summary>
        /// <param name="Old_Item_Selected1"></param>
        private void Load_Sod_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                switch (Old_Item_Selected1)
                {
                    #region CaseShomareFactor

                    case "شماره فاکتور":
                        Pnl_Number.BringToFront();
                        JugArr[0][0] = txtNumber_Mosavi.Text;
                        JugArr[0][1] = txtNumber_Bozorgtar.Text;
                        JugArr[0][2] = txtNumber_Kochektar.Text;
                        break;

                    #endregion CaseShomareFactor

                    #region CaseNam_Moshtry

                    case "نام مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseNam_Moshtry

                    #region CaseKod_Moshtry

                    case "کد مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseKod_Moshtry
                    #region CaseGorhe_Moshtry

                    case "گروه مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseGorhe_Moshtry
                    #region CaseShomareSabt_KodeMeli_Moshtary

                    case "شماره ثبت/کد ملی مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[4][0] = txtStr_Mosavi.Text;
                        JugArr[4][1] = txtStr_Entebag_Aval.Text;
                        JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseShomareSabt_KodeMeli_Moshtary
                    #region CaseOstan_Moshtary

                    case "استان مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[5][0] = txtStr_Mosavi.Text;
                        JugArr[5][1] = txtStr_Entebag_Aval.Text;
                        JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseOstan_Moshtary

                    #region CaseShahr_Moshtary

                    case "شهر مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[6][0] = txtStr_Mosavi.Text;
                        JugArr[6][1] = txtStr_Entebag_Aval.Text;
                        JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseShahr_Moshtary
                    #region CaseNam_Bazaryab

                    case "نام بازاریاب":
                        Pnl_Str.BringToFront();
                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseNam_Bazaryab
                    #region CaseNam_Kala

                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        JugArr[8][0] = txtStr_Mosavi.Text;
                        JugArr[8][1] = txtStr_Entebag_Aval.Text;
                        JugArr[8][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[8][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseNam_Kala
                    #region CaseKod_Kala

                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        JugArr[9][0] = txtStr_Mosavi.Text;
                        JugArr[9][1] = txtStr_Entebag_Aval.Text;
                        JugArr[9][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[9][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseKod_Kala

                    #region CaseGorohe_Kala

                    case "گروه کالا":
                        Pnl_Cmb.BringToFront();
                        JugArr[10][0] = cmb.Text;
                        break;

                    #endregion CaseGorohe_Kala
                    #region CaseNam_Anbar

                    case "نام انبار":
                        Pnl_Str.BringToFront();
                        JugArr[11][0] = txtStr_Mosavi.Text;
                        JugArr[11][1] = txtStr_Entebag_Aval.Text;
                        JugArr[11][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[11][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseNam_Anbar
                    #region CaseKod_Anbar

                    case "کد انبار":
                        Pnl_Str.BringToFront();
                        JugArr[12][0] = txtStr_Mosavi.Text;
                        JugArr[12][1] = txtStr_Entebag_Aval.Text;
                        JugArr[12][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[12][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    #endregion CaseKod_Anbar

                    #region CaseTarix

                    case "تاریخ":
                        Pnl_Date.BringToFront();
                        JugArr[13][0] = txtDate_Mosavi.Text;
                        JugArr[13][1] = txtDate_Bozorgtar.Text;
                        JugArr[13][2] = txtDate_Kochektar.Text;
                        break;
                        #endregion CaseTarix
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
