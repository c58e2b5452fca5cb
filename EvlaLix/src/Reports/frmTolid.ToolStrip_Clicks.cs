/*
 * Turns a report-toolbar click on frmTolid into one report chosen by the string field
 * Type_Call_This_Page, which is set elsewhere. A switch over that field picks one of thirty-four
 * report kinds. For each kind it calls one of this form's list selection handlers with null
 * arguments, then a query builder that fills the shared DataTable dtSearch, and then either opens
 * frmReport_Factor modally with dtSearch, a Persian title and a report key, or warns that there is
 * no data. Type_Call_This_Page and dtSearch are fields shared with the form's other partial files.
 * The steps must run in this order: handler, builder, row check, report. The exit button closes
 * the form.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using ClassLayer;
using DorlaRex;
using System.Net.WebSockets;
using DataLayer;
using System.Net.NetworkInformation;
using FarsiMessageBox;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        #region کلیک دکمه گزارش
        /// <summary>
        /// Builds and opens the report chosen by Type_Call_This_Page. Each case has the same three
        /// steps: run a list selection handler, run one query builder, then open frmReport_Factor
        /// on dtSearch or warn that there is no data. A value that matches no case does nothing,
        /// with no message.
        /// </summary>
        private void tolBtn_Report_Click(object sender, EventArgs e)
        {
            // Any exception from a handler, a query builder or the report form lands in the catch
            // below. The user sees only its message, and the screen stays open.
            try
            {
                // The case labels must match, character for character, the strings callers put in
                // Type_Call_This_Page. A misspelt value falls through silently.
                switch (Type_Call_This_Page)
                {
                    // Bulk send-to-production print. The key passed to the report form is
                    // "Send_Tolid", not the case name, so renaming either side alone breaks the
                    // pairing.
                    case "Print_Ersal_Tolid_Anboh":
                        // The selection handler is called directly with null sender and args, so
                        // it must never dereference them. It runs before the query builder so the
                        // builder sees the state the handler sets.
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        // If this builder throws, control jumps to the catch before dtSearch is
                        // read, so the user sees the exception text and neither the report nor the
                        // no-data warning.
                        Create_Ersal_Tolid_Anboh_Query();
                        // dtSearch is the field the builder just filled. An empty result shows the
                        // warning instead of an empty report.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // ShowDialog is modal, so this handler does not return until the
                            // report window is closed.
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ ارسال به تولید", "", "", "Send_Tolid").ShowDialog();
                        }
                        else
                        {
                            // Reached when the builder leaves no rows: for example, Rows.Count of
                            // 0 fails the test above. Only an OK button is requested and the
                            // returned result is not read, so after this call the handler goes
                            // straight on to the break and returns.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                        // Case sections in C# may not fall through, so each one ends in a break
                        // that leaves the switch and then the try.
                        break;
                    // The aggregate and detail cases below come in pairs. Each pair calls the same
                    // query builder, and only the title and the last key given to frmReport_Factor
                    // differ.
                    case "Tajmi_Send_Tld_Anboh_Ba_Kal":
                        // Every send-side material breakdown runs ListKala_SelectedIndexChanged
                        // here, whether it is by material, by production line or by material
                        // store. The bulk and custom-order prints use the send-list handler
                        // instead.
                        ListKala_SelectedIndexChanged(null, null);
                        // Worked example: with Type_Call_This_Page set to
                        // "Tajmi_Send_Tld_Anboh_Ba_Kal", control lands here and this builder fills
                        // dtSearch. If dtSearch then holds, say, 12 rows, the report below opens
                        // on those 12 rows under the aggregate key. The value
                        // "Riz_Send_Tld_Anboh_Ba_Kal" takes the same path through this builder but
                        // opens under the detail key.
                        Create_Tajmi_Riz_Send_Tld_Anboh_Ba_Kal_Query();
                        // The row count is the only guard before the report form. A table that has
                        // columns but no rows counts as empty.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The fifth argument equals the case label here, as it does in every
                            // case except the two bulk prints, whose keys are "Send_Tolid" and
                            // "Daryaft_Tolid". The two empty strings in the middle are passed the
                            // same way in every case.
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی مواد مصرفی- ارسال به تولید انبوه - بر اساس مواد", "", "", "Tajmi_Send_Tld_Anboh_Ba_Kal").ShowDialog();
                        }
                        else
                        {
                            // This warning call is repeated word for word in each case, with no
                            // shared helper, so a change to its text or buttons has to be made in
                            // every copy.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Same handler and builder as the aggregate case above. Only the title and key
                    // differ.
                    case "Riz_Send_Tld_Anboh_Ba_Kal":
                        // Runs the same material-list handler as the aggregate case, so both views
                        // go through identical preparation before the builder runs.
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Send_Tld_Anboh_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز مواد مصرفی- ارسال به تولید انبوه - بر اساس مواد", "", "", "Riz_Send_Tld_Anboh_Ba_Kal").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // By-production-line pair: it is still prepared by
                    // ListKala_SelectedIndexChanged, the same material-list handler as the
                    // by-material pair, and not by a handler of its own.
                    case "Tajmi_Send_Tld_Anboh_Ba_Khat_Tld":
                        ListKala_SelectedIndexChanged(null, null);
                        // Builder for the by-line pair, shared with the detail case below. It is a
                        // different method from the by-material builder.
                        Create_Tajmi_Riz_Send_Tld_Anboh_Ba_Khat_Tld_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی مواد مصرفی- ارسال به تولید انبوه - بر اساس خط تولید", "", "", "Tajmi_Send_Tld_Anboh_Ba_Khat_Tld").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Riz_Send_Tld_Anboh_Ba_Khat_Tld":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Send_Tld_Anboh_Ba_Khat_Tld_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز مواد مصرفی- ارسال به تولید انبوه - بر اساس خط تولید", "", "", "Riz_Send_Tld_Anboh_Ba_Khat_Tld").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // By-material-store pair, again prepared by the material-list handler, with
                    // one builder serving both views.
                    case "Tajmi_Send_Tld_Anboh_Ba_An":
                        ListKala_SelectedIndexChanged(null, null);
                        // Shared by Tajmi_Send_Tld_Anboh_Ba_An and Riz_Send_Tld_Anboh_Ba_An. It
                        // takes no arguments, so this switch passes it nothing about which of the
                        // two was chosen.
                        Create_Tajmi_Riz_Send_Tld_Anboh_Ba_An_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی مواد مصرفی- ارسال به تولید انبوه - بر اساس انبار مواد", "", "", "Tajmi_Send_Tld_Anboh_Ba_An").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Riz_Send_Tld_Anboh_Ba_An":
                        ListKala_SelectedIndexChanged(null, null);
                        // The six send-side breakdown cases use three builders, one each for by
                        // material, by line and by store. This case reuses the by-store one.
                        Create_Tajmi_Riz_Send_Tld_Anboh_Ba_An_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز مواد مصرفی- ارسال به تولید انبوه - بر اساس انبار مواد", "", "", "Riz_Send_Tld_Anboh_Ba_An").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Custom-order send print, filtered through the same send-list handler as the
                    // bulk print.
                    case "Send_Tolid_Sofaresh":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        // Custom-order builder. It is a different method from
                        // Create_Ersal_Tolid_Anboh_Query, although both run after the same
                        // send-list handler.
                        Create_Print_Ersal_Tolid_Sofareshy_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The key is "Send_Tolid_Sofaresh", the case label itself and not the
                            // bulk print's "Send_Tolid", so the two send prints reach
                            // frmReport_Factor under different keys.
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ ارسال به تولید سفارشی", "", "", "Send_Tolid_Sofaresh").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // The detail and aggregate count/amount cases both call
                    // Create_Tedad_Mablagh_SendSofaresh_Tld_Riz_Query. The title and key are the
                    // only difference.
                    case "Tedad_Mablagh_SendSofaresh_Tld_Riz":
                        // The count/amount reports on custom-order sends are prepared by the
                        // material-list handler, like the bulk breakdowns. They do not use the
                        // send-list handler that the custom-order print uses.
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Tedad_Mablagh_SendSofaresh_Tld_Riz_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The form name is written without the EvlaLix.Reports prefix. Because
                            // this class is declared in that namespace, C# searches it before the
                            // imported namespaces, so the name resolves to the same report form as
                            // in the other cases.
                            new frmReport_Factor(dtSearch, "گزارش تعدادی/مبلغی ارسال به تولید سفارشی کالا(مواد) بصورت ریز", "", "", "Tedad_Mablagh_SendSofaresh_Tld_Riz").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Runs the same query builder as the detail case above, with its own title and
                    // key.
                    case "Tedad_Mablagh_SendSofaresh_Tld_Tajmi":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Tedad_Mablagh_SendSofaresh_Tld_Riz_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new frmReport_Factor(dtSearch, "گزارش تعدادی/مبلغی ارسال به تولید سفارشی کالا(مواد) بصورت تجمیعی", "", "", "Tedad_Mablagh_SendSofaresh_Tld_Tajmi").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // The only case that uses List_Ds_SelectedIndexChanged before its builder.
                    case "Masraf_Mavad_In_Tolid_Kala":
                        List_Ds_SelectedIndexChanged(null, null);
                        // No other case calls this builder. This report has no aggregate/detail
                        // twin.
                        Create_Masraf_Mavad_In_Tolid_Kala_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The key and the case label match, so renaming the report means
                            // changing both strings and the matching key inside frmReport_Factor
                            // together.
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش مواد مصرفی برای یک محصول تولید شده", "", "", "Masraf_Mavad_In_Tolid_Kala").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // The increase and decrease cases share
                    // Create_Riz_Send_Tld_Afzayesh_Kahesh_Ba_Kal_Query. They differ only in title
                    // and key.
                    case "Riz_Send_Tld_Afzayesh_Ba_Kal":
                        // The percentage-increase and percentage-decrease detail reports both
                        // begin with the material-list handler, like the other by-material
                        // breakdowns.
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Riz_Send_Tld_Afzayesh_Kahesh_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new frmReport_Factor(dtSearch, "گزارش ریز مصرف مواد(درصد افزایش مواد) در تولید - بر اساس مواد", "", "", "Riz_Send_Tld_Afzayesh_Ba_Kal").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Decrease case, with the same steps as the increase case above. If the
                    // builder yields, for example, 8 rows, those 8 rows reach frmReport_Factor
                    // under "Riz_Send_Tld_Kahesh_Ba_Kal" and not under the increase key.
                    case "Riz_Send_Tld_Kahesh_Ba_Kal":
                        ListKala_SelectedIndexChanged(null, null);
                        Create_Riz_Send_Tld_Afzayesh_Kahesh_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new frmReport_Factor(dtSearch, "گزارش ریز مصرف مواد(درصد کاهش مواد) در تولید - بر اساس مواد", "", "", "Riz_Send_Tld_Kahesh_Ba_Kal").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Bulk receive-from-production print. The report key is "Daryaft_Tolid", not
                    // the case name.
                    case "Print_Daryaft_Tolid_Anboh":
                        // The receive-list handler prepares four cases in this switch: this bulk
                        // receive print, the custom-order receive print, Tolid_TakMarhale and
                        // Daryaft_BronSepari.
                        ListDaryaft_Anboh_SelectedIndexChanged(null, null);
                        // Fills dtSearch for the bulk receive print. The test below reads whatever
                        // rows this call leaves there.
                        Create_Daryaft_Tolid_Anboh_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ دریافت از تولید انبوه", "", "", "Daryaft_Tolid").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                        break;
                    // Receive-side reports use ListKala_Daryaft_SelectedIndexChanged in place of
                    // the send-side ListKala handler.
                    case "Tajmi_Daryaft_Tld_Anboh_Ba_Kal":
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        // By-product builder on the receive side, shared with
                        // Riz_Daryaft_Tld_Anboh_Ba_Kal. It is a different method from the
                        // send-side Create_Tajmi_Riz_Send_Tld_Anboh_Ba_Kal_Query.
                        Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی محصول دریافتی - از تولید انبوه - بر اساس محصول", "", "", "Tajmi_Daryaft_Tld_Anboh_Ba_Kal").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Riz_Daryaft_Tld_Anboh_Ba_Kal":
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز محصول دریافتی - از تولید انبوه - بر اساس محصول", "", "", "Riz_Daryaft_Tld_Anboh_Ba_Kal").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Receive by-production-line pair. One builder serves both its aggregate view
                    // and its detail view.
                    case "Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld":
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_Khat_Tld_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی محصول دریافتی - از تولید انبوه - بر اساس خط تولید", "", "", "Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Riz_Daryaft_Tld_Anboh_Ba_Khat_Tld":
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_Khat_Tld_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز محصول دریافتی - از تولید انبوه - بر اساس خط تولید", "", "", "Riz_Daryaft_Tld_Anboh_Ba_Khat_Tld").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Receive by-product-store pair. Example trace: "Riz_Daryaft_Tld_Anboh_Ba_An"
                    // skips this section and matches the next case, which runs the same handler
                    // and builder and opens under its own detail key.
                    case "Tajmi_Daryaft_Tld_Anboh_Ba_An":
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        // As on the send side, the six receive breakdown cases share three
                        // builders, one per grouping. This is the by-store one.
                        Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_An_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی محصول دریافتی - از تولید انبوه - بر اساس انبار محصول", "", "", "Tajmi_Daryaft_Tld_Anboh_Ba_An").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Riz_Daryaft_Tld_Anboh_Ba_An":
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_An_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز محصول دریافتی - از تولید انبوه - بر اساس انبار محصول", "", "", "Riz_Daryaft_Tld_Anboh_Ba_An").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Custom-order receive print. The receive-list handler prepares it, as it does
                    // the bulk receive print; the receive breakdowns use
                    // ListKala_Daryaft_SelectedIndexChanged instead.
                    case "Daryaft_Tolid_Sofaresh":
                        ListDaryaft_Anboh_SelectedIndexChanged(null, null);
                        // Builder for custom-order receipts, a different method from
                        // Create_Daryaft_Tolid_Anboh_Query.
                        Create_Daryaft_Tolid_Sofaresh_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The key matches the case label "Daryaft_Tolid_Sofaresh", which is
                            // not so for the bulk receive print.
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ دریافت از تولید سفارشی", "", "", "Daryaft_Tolid_Sofaresh").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                        break;
                    // The detail and aggregate count/amount receive cases share
                    // Create_Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz_Query.
                    case "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz":
                        // Receive count/amount pair. The receive material-list handler prepares
                        // it, just as ListKala_SelectedIndexChanged prepares the send-side
                        // count/amount pair.
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        // Builder shared by both receive count/amount views. It is a different
                        // method from the send-side
                        // Create_Tedad_Mablagh_SendSofaresh_Tld_Riz_Query.
                        Create_Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Same unprefixed form name as in the send-side count/amount cases. It
                            // resolves to EvlaLix.Reports.frmReport_Factor through the enclosing
                            // namespace.
                            new frmReport_Factor(dtSearch, "گزارش تعدادی/مبلغی دریافت از تولید سفارشی کالا(محصول) بصورت ریز", "", "", "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Tajmi":
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        Create_Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new frmReport_Factor(dtSearch, "گزارش تعدادی/مبلغی دریافت از تولید سفارشی کالا(محصول) بصورت تجمیعی", "", "", "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Tajmi").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Single-step production goes through the receive-list handler before its
                    // builder.
                    case "Tolid_TakMarhale":
                        ListDaryaft_Anboh_SelectedIndexChanged(null, null);
                        // Builder for the single-step production print. No other case calls it,
                        // and the key below equals the case label.
                        Create_Tolid_TakMarhale_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ تولید تک مرحله", "", "", "Tolid_TakMarhale").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                        break;
                    // Outsourcing send cases all run ListSend_Anboh_SelectedIndexChanged first.
                    case "Send_BronSepari":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        // Outsourcing send builder. If it returns, for example, 3 rows, the print
                        // opens with the key "Send_BronSepari"; if it returns 0, the warning
                        // appears.
                        Create_Send_BronSepari_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ ارسال برون سپاری", "", "", "Send_BronSepari").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                        break;
                    // This case and "Riz_BS_Ba_Kala" share one builder. The key given to the
                    // report form decides which one the user gets.
                    case "Tajmi_BS_Ba_Kala":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Send_BronSepari_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی مواد ارسالی - بر اساس مواد", "", "", "Tajmi_BS_Ba_Kala").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Riz_BS_Ba_Kala":
                        // Detail by-material outsourcing view, with the same handler and builder
                        // as Tajmi_BS_Ba_Kala. It is reached only when Type_Call_This_Page is
                        // exactly "Riz_BS_Ba_Kala".
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Send_BronSepari_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز مواد ارسالی - بر اساس مواد", "", "", "Riz_BS_Ba_Kala").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // This case and "Riz_BS_Ba_Taraf" share the by-counterparty builder.
                    case "Tajmi_BS_Ba_Taraf":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        // By-counterparty builder, a different method from the by-material
                        // outsourcing builder. Only this pair calls it.
                        Create_Tajmi_Riz_Send_BronSepari_Ba_Taraf_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی مواد ارسالی - بر اساس طرفحساب", "", "", "Tajmi_BS_Ba_Taraf").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Riz_BS_Ba_Taraf":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Send_BronSepari_Ba_Taraf_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز مواد ارسالی - بر اساس طرفحساب", "", "", "Riz_BS_Ba_Taraf").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Outsourcing receive print uses the receive-list handler, unlike the receive
                    // breakdowns below, which use the send-list handler.
                    case "Daryaft_BronSepari":
                        ListDaryaft_Anboh_SelectedIndexChanged(null, null);
                        // Outsourcing receive builder, called from this case alone.
                        Create_Daryaft_BronSepari_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ دریافت برون سپاری", "", "", "Daryaft_BronSepari").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                        break;
                    // The four outsourcing receive breakdowns that follow all call
                    // Create_Tajmi_Riz_Daryaft_BronSepari_Ba_Kal_Query. Only the title and key
                    // vary.
                    case "Tajmi_DS_Ba_Kala":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Daryaft_BronSepari_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی دریافت مواد ارسالی - بر اساس مواد", "", "", "Tajmi_DS_Ba_Kala").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    case "Riz_DS_Ba_Kala":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Daryaft_BronSepari_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز دریافت مواد ارسالی - بر اساس مواد", "", "", "Riz_DS_Ba_Kala").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Calls the same builder as the by-material cases above. The title and key are
                    // the only difference.
                    case "Tajmi_DS_Ba_Taraf":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Daryaft_BronSepari_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش تجمیعی دریافت مواد ارسالی - بر اساس طرفحساب", "", "", "Tajmi_DS_Ba_Taraf").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                    // Detail by-counterparty receive view. With Type_Call_This_Page equal to
                    // "Riz_DS_Ba_Taraf", the send-list handler runs, then the shared receive
                    // builder, and any rows open under this key.
                    case "Riz_DS_Ba_Taraf":
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        Create_Tajmi_Riz_Daryaft_BronSepari_Ba_Kal_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش ریز دریافت مواد ارسالی - بر اساس طرفحساب", "", "", "Riz_DS_Ba_Taraf").ShowDialog();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // Shows the exception text under the Persian "error" caption. No detail beyond
                // ex.Message is kept.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                    , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion 

        private void tolBtn_Nemodar_Click(object sender, EventArgs e)
        {

        }

        #region کلیک دکمه مشاهده شرح
        private void tolBtn_info_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region کلیک دکمه خروج
        /// <summary>
        /// Closes only this form. Report windows opened from it were modal, so they are already
        /// closed by the time this runs.
        /// </summary>
        private void tolBtn_Exit_Click(object sender, EventArgs e)
        {
            // Close raises the FormClosing and FormClosed events, and a FormClosing handler can
            // cancel it. A form opened with Show is disposed on close; one opened with ShowDialog
            // is only hidden.
            this.Close();
        }
        #endregion

    }
}
