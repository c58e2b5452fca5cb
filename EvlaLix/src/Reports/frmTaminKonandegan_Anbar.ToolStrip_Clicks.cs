/*
 * Runs the report chosen for this form when the report toolbar button is clicked. The exact string
 * in Type_Call_This_Page selects one case, and every case follows the same three steps: it reruns
 * one list's selection handler, calls one query builder, and then, if dtSearch has rows, opens
 * frmReport_Factor modally with a Persian title and a report key. Purchase cases use ListKharid or
 * ListMogayesei_Kharid, warehouse cases use ListReport_Anbar, and goods cases use ListKala.
 * dtSearch is state shared with the rest of this partial form. The steps must run in this order,
 * because the row check reads whatever the builder just left in dtSearch. The exit button closes
 * the form.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {
        //---------------------------------------------------------------------------------------*						
        private void tolBtn_Report_Click(object sender, EventArgs e)
        {
            // Every step of every case runs inside this try. An exception from a selection
            // handler, a query builder, the dtSearch row check or constructing the report form
            // therefore ends in the message box below and does not escape the click handler.
            try
            {
                // Matching is exact and case-sensitive. There is no default, so a value that
                // matches no label, including null, leaves the switch silently: no query runs, no
                // report opens and no warning appears.
                switch (Type_Call_This_Page)
                {
                    #region HrF : خرید
                    // The A5 and A4 cases for the same purchase document call the same selection
                    // handler and the same query builder. Here they pass only a different title
                    // text and a different report key to frmReport_Factor. This case's title reads
                    // as printing a purchase pre-invoice on A5.
                    case "Pish_Factor_Kharid_A5_1":
                        // The handler is called directly with null sender and null event args, so
                        // it must not dereference either one. If it does, the exception is caught
                        // below and shown as a message. It runs before the builder so that
                        // whatever it does with the current selection has already happened when
                        // the query is built.
                        ListKharid_SelectedIndexChanged(null, null);
                        // No argument is passed, so the builder works only from the form's own
                        // state. dtSearch is read right after this call, which means the report
                        // shows whatever this builder left in it.
                        Create_PKharid_Query();
                        // With zero rows, nothing opens and a Persian warning says there is no
                        // information for the report. The two empty strings passed to
                        // frmReport_Factor are the same in every case. If dtSearch were null,
                        // reading Rows would throw and end in the catch block.
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "A_5 چاپ پیش فاکتور خرید", "", "", "Pish_Factor_Kharid_A5_1").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // Same builder as the A5 pre-invoice case. Only the A4 title and the key
                    // Pish_Factor_Kharid_A4_1 differ.
                    case "Pish_Factor_Kharid_A4_1":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_PKharid_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "A_4 چاپ پیش فاکتور خرید", "", "", "Pish_Factor_Kharid_A4_1").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // Final purchase invoices use Create_Kharid_Query. Pre-invoices above use
                    // Create_PKharid_Query, returns below use Create_BKharid_Query, and suspended
                    // invoices use Create_TKharid_Query. Each A5/A4 pair shares one of these
                    // builders.
                    case "Factor_Kharid_A5_1":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Kharid_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "A_5 چاپ فاکتور خرید", "", "", "Factor_Kharid_A5_1").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // This label ends in _11, while the A5 one ends in _1. Type_Call_This_Page
                    // must hold the label spelled exactly, so renaming a label here needs the same
                    // change wherever that value is assigned.
                    case "Factor_Kharid_A4_11":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Kharid_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "A_4 چاپ فاکتور خرید", "", "", "Factor_Kharid_A4_11").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The purchase-return pair is titled as printing a return-from-purchase
                    // invoice, on A5 here and on A4 in the next case.
                    case "Bargasht_AZ_Kharid_A5_1":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_BKharid_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "A_5 چاپ فاکتور برگشت از خرید", "", "", "Bargasht_AZ_Kharid_A5_1").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    case "Bargasht_AZ_Kharid_A4_11":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_BKharid_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "A_4 چاپ فاکتور برگشت از خرید", "", "", "Bargasht_AZ_Kharid_11").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // For the suspended-purchase pair, the key handed to frmReport_Factor is not
                    // the case label. TKharid_A5 opens the report as Factor_TKharid_A5_1, and
                    // TKharid_A4 opens it as Factor_TKharid_A4_11. The selecting label and the
                    // report key therefore have to be kept in step separately.
                    case "TKharid_A5":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_TKharid_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "A_5 چاپ فاکتور خرید تعلیق شده", "", "", "Factor_TKharid_A5_1").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    case "TKharid_A4":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_TKharid_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "A_4 چاپ فاکتور خرید تعلیق شده", "", "", "Factor_TKharid_A4_11").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // Purchase volume by invoice has its own builder, and its report key equals
                    // the case label.
                    case "Hajm_Kharid_Ba_Factor":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Hajm_Kharid_Ba_Factor_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش حجم خرید بر اساس فاکتور", "", "", "Hajm_Kharid_Ba_Factor").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    #region HrK : گزارش ریز خرید کالا بر اساس کالا و تعداد  و  فاکتور
                    // Riz_Kharid_Ba_Kal, titled as a detailed purchase report by goods, and
                    // Tajm_Kharid_Ba_Kal in the next case, titled as a cumulative one, make
                    // identical handler and builder calls. In this code they differ only by title
                    // and key.
                    case "Riz_Kharid_Ba_Kal":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Hajm_Kharid_Ba_Kala_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز خرید کالا بر اساس کالا", "", "", "Riz_Kharid_Ba_Kal").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    case "Tajm_Kharid_Ba_Kal":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Hajm_Kharid_Ba_Kala_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی خرید کالا بر اساس کالا", "", "", "Tajm_Kharid_Ba_Kal").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The supplier pair repeats the detailed/cumulative pattern with
                    // Create_Hajm_Kharid_Ba_Tamin_Query. Both keys equal their case labels.
                    case "Riz_Kharid_Ba_Tamin":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Hajm_Kharid_Ba_Tamin_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز خرید کالا بر اساس تامین کننده", "", "", "Riz_Kharid_Ba_Tamin").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    case "Tajm_Kharid_Ba_Tamin":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Hajm_Kharid_Ba_Tamin_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی خرید کالا بر اساس تامین کننده", "", "", "Tajm_Kharid_Ba_Tamin").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // Purchase volume by month has a single case. It has no detailed/cumulative
                    // partner.
                    case "Hajm_Kharid_Kala_Ba_Mah":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Hajm_Kharid_Kala_Ba_Mah_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش حجم خرید کالا بر اساس ماه", "", "", "Hajm_Kharid_Kala_Ba_Mah").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The warehouse-based purchase pair repeats the same pattern with
                    // Create_Hajm_Kharid_Ba_Anbar_Query.
                    case "Riz_Kharid_Ba_Anbar":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Hajm_Kharid_Ba_Anbar_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز خرید کالا بر اساس انبار", "", "", "Riz_Kharid_Ba_Anbar").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    case "Tajm_Kharid_Ba_Anbar":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Hajm_Kharid_Ba_Anbar_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی خرید کالا بر اساس انبار", "", "", "Tajm_Kharid_Ba_Anbar").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // This detailed purchase listing has its own builder, and its key matches its
                    // label.
                    case "Kharid_Riz_Be_Tartib":
                        ListKharid_SelectedIndexChanged(null, null);
                        Create_Kharid_Riz_Be_Tartib_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ گزارش ریز خرید", "", "", "Kharid_Riz_Be_Tartib").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    #endregion HrK

                    // The comparison reports run ListMogayesei_Kharid's selection handler instead
                    // of ListKharid's. The list whose handler runs before the builder is therefore
                    // different from the cases above, although dtSearch is still the table that is
                    // checked and shown.
                    case "Top_Low_Kharid":
                        ListMogayesei_Kharid_SelectedIndexChanged(null, null);
                        Create_Top_Low_Kharid_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش پر خرید ترین-کم خرید ترین کالا", "", "", "Top_Low_Kharid").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // Uses its own builder, Create_Top_Low_Tamin_Query, and the same
                    // ListMogayesei_Kharid handler. The key equals the label.
                    case "Top_Low_Tamin":
                        ListMogayesei_Kharid_SelectedIndexChanged(null, null);
                        Create_Top_Low_Tamin_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش پر فروش ترین-کم فروش ترین تامین کننده", "", "", "Top_Low_Tamin").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The invoice-costs report is the last case in the comparison group. It
                    // follows the same handler, builder and row-check order.
                    case "Haz_Factors":
                        ListMogayesei_Kharid_SelectedIndexChanged(null, null);
                        Create_Haz_Factors_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش هزینه های فاکتورها", "", "", "Haz_Factors").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    #endregion HrF
                    //-----------------------------------------
                    #region HrA : انبار                    
                    case "RAnbar_A5":
                        // The warehouse receipt pair passes the same title to both page sizes, so
                        // only the keys RAnbar_A5 and RAnbar_A4 distinguish them in this call.
                        ListReport_Anbar_SelectedIndexChanged(null, null);
                        Create_RAnbar_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش رسید انبار", "", "", "RAnbar_A5").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    case "RAnbar_A4":
                        ListReport_Anbar_SelectedIndexChanged(null, null);
                        Create_RAnbar_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش رسید انبار", "", "", "RAnbar_A4").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The warehouse exit-slip pair works the same way: one builder, one title, and
                    // keys HAnbar_A5 or HAnbar_A4.
                    case "HAnbar_A5":
                        ListReport_Anbar_SelectedIndexChanged(null, null);
                        Create_HAnbar_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش حواله خروج انبار", "", "", "HAnbar_A5").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    case "HAnbar_A4":
                        ListReport_Anbar_SelectedIndexChanged(null, null);
                        Create_HAnbar_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش حواله خروج انبار", "", "", "HAnbar_A4").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                        #endregion HrA
                        //-----------------------------------------
                        #region HrK : کالا

                    case "Hameye_Varede_Sadere_Kala_BaMablagh_Nakhales":
                        // Both Hameye cases take their title from Type_Call_This_Page_Persian
                        // instead of a literal. Both also pass the same key,
                        // Hameye_Varede_Sadere_Kala_BaMablagh. In this code they differ only in
                        // which builder runs before the row check.
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Hameye_Varede_Sadere_Kala_BaMablagh_Nakhales_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, Type_Call_This_Page_Persian, "", "", "Hameye_Varede_Sadere_Kala_BaMablagh").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // This case reuses the shared key from the previous case but calls the _Baha
                    // builder instead of the _Nakhales one.
                    case "Hameye_Varede_Sadere_Kala_BaMablagh_Baha":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Hameye_Varede_Sadere_Kala_BaMablagh_Baha_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, Type_Call_This_Page_Persian, "", "", "Hameye_Varede_Sadere_Kala_BaMablagh").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The stock-on-hand report uses ListKala's handler, like the rest of the goods
                    // group, with its own builder Create_Mojodi_Kala_Query.
                    case "MKala":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Mojodi_Kala_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش موجودی کالا", "", "", "MKala").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;


                    // Three cases share Create_Riz_Varede_Sadere_Kala_Query and pass shortened
                    // keys: R_V_Kala here, then R_S_Kala and R_V_S_Kala. They are titled as
                    // incoming, outgoing, and both. The calls made here are identical apart from
                    // title and key.
                    case "Riz_Varede_Kala":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Riz_Varede_Sadere_Kala_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز وارده های کالا", "", "", "R_V_Kala").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The builder call is the same as the incoming case. Only the title for
                    // outgoing items and the key R_S_Kala change.
                    case "Riz_Sadere_Kala":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Riz_Varede_Sadere_Kala_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز صادره های کالا", "", "", "R_S_Kala").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The combined incoming/outgoing case, whose key is R_V_S_Kala.
                    case "Riz_Varede_Sadere_Kala":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Riz_Varede_Sadere_Kala_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز صادره/وارده های کالا", "", "", "R_V_S_Kala").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // The in-kind prize pair follows the detailed/cumulative pattern with
                    // Create_Jayeze_Jensi_Kala_Query. Jensi_RK is titled as detailed, and Jensi_TK
                    // as cumulative.
                    case "Jensi_RK":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Jayeze_Jensi_Kala_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز جوایز جنسی کالا", "", "", "Jensi_RK").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // Same builder call as Jensi_RK. Only the cumulative title and the key
                    // Jensi_TK differ.
                    case "Jensi_TK":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Jayeze_Jensi_Kala_Query();
                        if (dtSearch.Rows.Count > 0) new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی جوایز جنسی کالا", "", "", "Jensi_TK").ShowDialog(); else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                        #endregion HrK
                        //-----------------------------------------
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message text is shown, under a Persian error caption. It is
                // not rethrown, so the form stays open and the user can pick again and retry.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void tolBtn_Nemodar_Click(object sender, EventArgs e)
        {
        }
        private void tolBtn_Excell_Click(object sender, EventArgs e)
        {
        }
        private void tolBtn_info_Click(object sender, EventArgs e)
        {
        }
        private void tolBtn_Exit_Click(object sender, EventArgs e)
        {
            // Close raises the FormClosing event, where a handler can cancel it. If that happens,
            // the form stays open.
            this.Close();
        }
        //---------------------------------------------------------------------------------------*						
    }
}
