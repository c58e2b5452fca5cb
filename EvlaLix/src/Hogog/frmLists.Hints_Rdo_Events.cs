namespace EvlaLix.Hogog
{
    partial class frmLists
    {
        private void btnPrint_List_Eydi_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("چاپ لیست عیدی Ctrl+P", btnPrint_List_Eydi);
        }

        private void btnExport_Excel_Riz_Moh_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("خروجی اکسل با جزئیات برای محاسبه حقوق انتخاب شده", btnExport_Excel_Riz_Moh);
        }

        private void btnRefresh_Moh_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh_Moh);
        }

        private void btnExport_Excel_Moh_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست محاسبه حقوق Ctrl+E", btnExport_Excel_Moh);
        }

        private void btnPrint_List_Moh_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("چاپ لیست محاسبه حقوق Ctrl+P", btnPrint_List_Moh);
        }

        private void btnExport_Excel_Riz_Mos_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("خروجی اکسل با جزئیات برای مساعده انتخاب شده", btnExport_Excel_Riz_Mos);
        }

        private void btnRefresh_Mos_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh_Mos);
        }

        private void btnExport_Excel_Mos_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست مساعده Ctrl+E", btnExport_Excel_Mos);
        }

        private void btnPrint_List_Mos_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("چاپ لیست مساعده Ctrl+P", btnPrint_List_Mos);
        }

        private void btnExport_Excel_Riz_Pardakht_Hog_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("خروجی اکسل با جزئیات برای پرداخت انتخاب شده", btnExport_Excel_Riz_Mos);
        }

        private void btnRefresh_Pardakht_Hog_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh_Mos);
        }

        private void btnExport_Excel_Pardakht_Hog_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست پرداخت Ctrl+E", btnExport_Excel_Mos);
        }

        private void btnPrint_List_Pardakht_Hog_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("چاپ لیست پرداخت Ctrl+P", btnPrint_List_Mos);
        }

        private void rdoShamel_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoShamel.Checked)
            {
                txtShamel.ReadOnly = false;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        private void rdoMosavi_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoMosavi.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = false;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        private void rdoBozorgtar_Kochektar_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoBozorgtar_Kochektar.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = false;
                txtKochektar.ReadOnly = false;
            }
        }

        private void rdoNaMosavi_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoNaMosavi.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = false;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
