using System;

namespace EvlaLix.Reports
{
	public partial class frmTaminKonandegan_Anbar : System.Windows.Forms.Form
    {
        #region Event

        #region ListMogayesei_Kharid

        private void ListMogayesei_Kharid_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListMogayesei_Kharid.SelectedItem == null) return;
                Load_Mogayesei_Kharid_Old_Item_Selected(Old_Item_Selected);

                switch (ListMogayesei_Kharid.SelectedItem.ToString())
                {
                    case "نوع گزارش":
                        if (Type_Call_This_Page == "Top_Low_Tamin")
                        {
                            rdo1.Text = "کم فروش ترین تامین کننده";
                            rdo2.Text = "پر فروش ترین تامین کننده";
                        }
                        else
                        {
                            rdo1.Text = "کم خرید ترین کالا";
                            rdo2.Text = "پر خرید ترین کالا";
                        }
                        Pnl_Rdo.BringToFront();
                        rdo1.Checked = Convert.ToBoolean(JugArr[0][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[0][1]);
                        break;
                    case "نام تامین کننده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;
                    case "کد تامین کننده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;
                    case "گروه تامین کننده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[3][0];
                        txtStr_Entebag_Aval.Text = JugArr[3][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                        break;
                    case "شماره ثبت/کد ملی تامین کننده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[4][0];
                        txtStr_Entebag_Aval.Text = JugArr[4][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[4][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[4][3];
                        break;
                    case "کد اقتصادی تامین کننده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[5][0];
                        txtStr_Entebag_Aval.Text = JugArr[5][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[5][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
                        break;

                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[6][0];
                        txtStr_Entebag_Aval.Text = JugArr[6][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
                        break;
                    case "کد کالا":
                    case "نام فاکتور/نوع فاکتور":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[7][0];
                        txtStr_Entebag_Aval.Text = JugArr[7][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
                        break;
                    case "گروه کالا":
                    case "نام حساب هزینه":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[8][0];
                        txtStr_Entebag_Aval.Text = JugArr[8][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[8][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[8][3];
                        break;
                    case "نام انبار":
                    case "کد حساب هزینه":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[9][0];
                        txtStr_Entebag_Aval.Text = JugArr[9][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[9][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[9][3];
                        break;
                    case "تاریخ":
                    case "تاریخ فاکتور":
                        txtDate_Mosavi.Text = JugArr[10][0];
                        txtDate_Bozorgtar.Text = JugArr[10][1];
                        txtDate_Kochektar.Text = JugArr[10][2];
                        Pnl_Date.BringToFront();
                        break;
                }
                Old_Item_Selected = ListMogayesei_Kharid.SelectedItem.ToString();
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        void Load_Mogayesei_Kharid_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                switch (Old_Item_Selected1)
                {
                    case "نوع گزارش":
                        if (Type_Call_This_Page == "Top_Low_Tamin")
                        {
                            rdo1.Text = "کم فروش ترین تامین کننده";
                            rdo2.Text = "پر فروش ترین تامین کننده";
                        }
                        else
                        {
                            rdo1.Text = "کم خرید ترین کالا";
                            rdo2.Text = "پر خرید ترین کالا";
                        }
                        Pnl_Rdo.BringToFront();
                        JugArr[0][0] = rdo1.Checked.ToString();
                        JugArr[0][1] = rdo2.Checked.ToString();
                        break;

                    case "نام تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "گروه تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "شماره ثبت/کد ملی تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[4][0] = txtStr_Mosavi.Text;
                        JugArr[4][1] = txtStr_Entebag_Aval.Text;
                        JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد اقتصادی تامین کننده":
                        Pnl_Str.BringToFront();
                        JugArr[5][0] = txtStr_Mosavi.Text;
                        JugArr[5][1] = txtStr_Entebag_Aval.Text;
                        JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        JugArr[6][0] = txtStr_Mosavi.Text;
                        JugArr[6][1] = txtStr_Entebag_Aval.Text;
                        JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد کالا":
                    case "نام فاکتور/نوع فاکتور":
                        Pnl_Str.BringToFront();
                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "گروه کالا":
                    case "نام حساب هزینه":
                        Pnl_Str.BringToFront();
                        JugArr[8][0] = txtStr_Mosavi.Text;
                        JugArr[8][1] = txtStr_Entebag_Aval.Text;
                        JugArr[8][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[8][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "نام انبار":
                    case "کد حساب هزینه":
                        Pnl_Str.BringToFront();

                        JugArr[9][0] = txtStr_Mosavi.Text;
                        JugArr[9][1] = txtStr_Entebag_Aval.Text;
                        JugArr[9][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[9][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "تاریخ":
                    case "تاریخ فاکتور":
                        Pnl_Date.BringToFront();
                        JugArr[10][0] = txtDate_Mosavi.Text;
                        JugArr[10][1] = txtDate_Bozorgtar.Text;
                        JugArr[10][2] = txtDate_Kochektar.Text;
                        break;
                }
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region ListKala

        private void ListKala_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListKala.SelectedItem == null) return;

                Load_Kala_Old_Item_Selected(Old_Item_Selected);
                switch (ListKala.SelectedItem.ToString())
                {
                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[0][0];
                        txtStr_Entebag_Aval.Text = JugArr[0][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[0][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[0][3];
                        break;
                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;
                    case "بارکد1":
                    case "نام مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;
                    case "بارکد2":
                    case "کد مشتری":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[3][0];
                        txtStr_Entebag_Aval.Text = JugArr[3][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                        break;
                    case "گروه کالا":
                    case "نام کالا/کد کالا":
                        Pnl_Cmb.BringToFront();
                        cmb.Text = JugArr[4][0];
                        break;
                    case "شرکت سازنده":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[5][0];
                        txtStr_Entebag_Aval.Text = JugArr[5][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[5][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
                        break;
                    case "جستجو بر اساس تاریخ ساخت":
                        txtDate_Mosavi.Text = JugArr[6][0];
                        txtDate_Bozorgtar.Text = JugArr[6][1];
                        txtDate_Kochektar.Text = JugArr[6][2];
                        Pnl_Date.BringToFront();
                        break;
                    case "جستجو بر اساس تاریخ انقضا":
                        txtDate_Mosavi.Text = JugArr[7][0];
                        txtDate_Bozorgtar.Text = JugArr[7][1];
                        txtDate_Kochektar.Text = JugArr[7][2];
                        Pnl_Date.BringToFront();
                        break;
                    case "جستجو بر اساس بازه تاریخی":
                        txtDate_Mosavi.Text = JugArr[8][0];
                        txtDate_Bozorgtar.Text = JugArr[8][1];
                        txtDate_Kochektar.Text = JugArr[8][2];
                        Pnl_Date.BringToFront();
                        break;
                    case "مرتب سازی نتیجه جستجو":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "به ترتیب تاریخ";
                        rdo2.Text = "به ترتیب تاریخ و ثبت";
                        rdo3.Text = "به ترتیب ثبت";
                        rdo4.Text = "به ترتیب شماره فاکتور";

                        rdo1.Checked = Convert.ToBoolean(JugArr[9][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[9][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[9][2]);
                        rdo4.Checked = Convert.ToBoolean(JugArr[9][3]);

                        break;
                }

                Old_Item_Selected = ListKala.SelectedItem.ToString();

            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        void Load_Kala_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                switch (Old_Item_Selected1)
                {
                    case "نام کالا":
                        Pnl_Str.BringToFront();
                        JugArr[0][0] = txtStr_Mosavi.Text;
                        JugArr[0][1] = txtStr_Entebag_Aval.Text;
                        JugArr[0][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[0][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد کالا":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "بارکد1":
                    case "نام مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "بارکد2":
                    case "کد مشتری":
                        Pnl_Str.BringToFront();
                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "گروه کالا":
                    case "نام کالا/کد کالا":
                        Pnl_Str.BringToFront();
                        JugArr[4][0] = cmb.Text;
                        break;
                    case "شرکت سازنده":
                        Pnl_Str.BringToFront();
                        JugArr[5][0] = txtStr_Mosavi.Text;
                        JugArr[5][1] = txtStr_Entebag_Aval.Text;
                        JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "جستجو بر اساس تاریخ ساخت":
                        Pnl_Date.BringToFront();
                        JugArr[6][0] = txtDate_Mosavi.Text;
                        JugArr[6][1] = txtDate_Bozorgtar.Text;
                        JugArr[6][2] = txtDate_Kochektar.Text;
                        break;
                    case "جستجو بر اساس تاریخ انقضا":
                        Pnl_Date.BringToFront();
                        JugArr[7][0] = txtDate_Mosavi.Text;
                        JugArr[7][1] = txtDate_Bozorgtar.Text;
                        JugArr[7][2] = txtDate_Kochektar.Text;
                        break;
                    case "جستجو بر اساس بازه تاریخی":
                        Pnl_Date.BringToFront();
                        JugArr[8][0] = txtDate_Mosavi.Text;
                        JugArr[8][1] = txtDate_Bozorgtar.Text;
                        JugArr[8][2] = txtDate_Kochektar.Text;
                        break;
                    case "مرتب سازی نتیجه جستجو":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "به ترتیب تاریخ";
                        rdo2.Text = "به ترتیب تاریخ و ثبت";
                        rdo3.Text = "به ترتیب ثبت";
                        rdo4.Text = "به ترتیب شماره فاکتور";

                        JugArr[9][0] = rdo1.Checked.ToString();
                        JugArr[9][1] = rdo2.Checked.ToString();
                        JugArr[9][2] = rdo3.Checked.ToString();
                        JugArr[9][3] = rdo4.Checked.ToString();

                        break;
                }
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #endregion

    }
}
