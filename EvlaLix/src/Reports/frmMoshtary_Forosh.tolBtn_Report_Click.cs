/*
 * Turns the report key in Type_Call_This_Page into one report preview, or into a warning or an
 * error message. Each case uses one of six list handlers: ListPForosh, ListForosh,
 * ListHajm_Forosh_Ba_Fasl, ListSod, ListMogayesei_Forosh or ListFactor_Khedmat. Several keys share
 * a handler and a query builder, and the title text and the key handed to frmReport_Factor are
 * often all that tells them apart. dtSearch and Where are form-level fields that the query
 * builders write and this handler reads afterwards. Any later reader of those fields sees the
 * values from the most recent click.
 */
#region Using Options
using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using DorlaRex;
using FarsiMessageBox;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
#endregion
namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        #region Codes

        /// <summary>
        /// Handles the print button. Type_Call_This_Page selects exactly one case. Each case runs
        /// the same three steps in a fixed order. First it calls a list's SelectedIndexChanged
        /// handler with null sender and args, so the selection lists match the report type. Then it
        /// calls a Create_*_Query method to fill dtSearch. Last it checks whether dtSearch has
        /// rows. A value that matches no case does nothing at all: no preview and no warning.
        /// </summary>
        private void tolBtn_Report_Click(object sender, EventArgs e)
        {
            // The try wraps the whole switch rather than each step. If the list handler throws,
            // the query call of that case never runs, so dtSearch is not rebuilt on that click and
            // no preview or warning appears.
            try
            {
                // The case labels are matched against Type_Call_This_Page with an exact,
                // case-sensitive string comparison, including suffixes such as "_1" and "_11". A
                // label that differs from the caller's value by one character silently falls
                // through to no action.
                switch (Type_Call_This_Page)
                {

                    // Worked trace: with Type_Call_This_Page equal to "Pish_Factor_Forosh_A5_1",
                    // ListPForosh is refreshed and Create_PForosh_Query fills dtSearch. If the
                    // table then holds 3 rows, a preview opens with the A_5 pro-forma title and
                    // the key "Pish_Factor_Forosh_A5_1". If it holds 0 rows, only the warning is
                    // shown.
                    case "Pish_Factor_Forosh_A5_1":
                        {
                            // The handler is called directly with null arguments. The handler must
                            // not use sender or e, or it would throw here. The exception would
                            // then reach the catch below, and only its message would be shown.
                            ListPForosh_SelectedIndexChanged(null, null);
                            // dtSearch is read right after this call, so the query method must
                            // fill or replace dtSearch synchronously. If it left dtSearch null,
                            // the Rows access would throw. The user would then see only the
                            // exception message.
                            Create_PForosh_Query();
                            // The preview opens only when the query returned at least one row.
                            // Otherwise the user gets the "no data" warning and no form is
                            // created.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The title shown on the preview is the second argument. The last
                                // argument passes the case key on, so frmReport_Factor can pick a
                                // layout for it.
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_5 چاپ پیش فاکتور فروش", "", "", Type_Call_This_Page);
                                // Setting Owner keeps the preview above this form and closes it
                                // together with this form, while Show leaves this form usable.
                                // Several previews can be open at once, and each holds its own
                                // dtSearch reference as passed in.
                                frm.Owner = this;
                                // Show returns at once, so the handler reaches break and the click
                                // ends while the preview stays open. The user can change the lists
                                // and press print again, which builds a new preview beside the
                                // first.
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            // Each case ends with break inside its braces. C# does not allow one
                            // non-empty case to fall into the next, so removing a break fails to
                            // compile rather than quietly merging two reports.
                            break;
                        }
                    // The A4 and A5 pro-forma keys differ in the size token and in the list
                    // handler refreshed first, yet both build Create_PForosh_Query. The title text
                    // and the key passed on are the remaining differences.
                    case "Pish_Factor_Forosh_A4_1":
                        {
                            // This A4 pro-forma case refreshes through ListForosh, while the A5
                            // pro-forma case above uses ListPForosh. Both then build
                            // Create_PForosh_Query.
                            ListForosh_SelectedIndexChanged(null, null);
                            // In every case the list refresh runs before the query. Swapping the
                            // two calls would build dtSearch before the lists are set for this
                            // report type.
                            Create_PForosh_Query();
                            // Count > 0 is the only gate. One row is enough to open the preview,
                            // zero rows gives the warning, and there is no upper limit, so a large
                            // result is handed whole to the report form.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The third and fourth constructor arguments are empty strings
                                // here. That is true of every case except Hajm_Forosh_Ba_Fasl,
                                // which fills the third with Where.
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_4 چاپ پیش فاکتور فروش", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Factor_Forosh_A5_1 and Factor_Forosh_A4_11 both pair ListForosh with
                    // Create_Forosh_Query. They differ only in the title text and in the key
                    // passed to the report form.
                    case "Factor_Forosh_A5_1":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            // Whatever dtSearch holds after this call is what the row check and
                            // the preview see, even if an earlier click left a different table in
                            // the field.
                            Create_Forosh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Type_Call_This_Page still reads exactly "Factor_Forosh_A5_1" at
                                // this point, because the switch matched it character for
                                // character. The report form therefore receives that same text as
                                // its key.
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_5 چاپ فاکتور فروش", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // The A4 key ends in "_11" while its A5 partner ends in "_1". The caller that
                    // sets Type_Call_This_Page must send these exact strings, suffix included, or
                    // the click does nothing.
                    case "Factor_Forosh_A4_11":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Forosh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_4 چاپ فاکتور فروش", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // ListPForosh feeds three cases in this handler: Pish_Factor_Forosh_A5_1 and
                    // both TForosh keys. A change to that list handler therefore affects all three
                    // previews.
                    case "Factor_TForosh_A5_1":
                        {
                            // Suspended invoices refresh through the pro-forma list handler,
                            // ListPForosh, before Create_TForosh_Query runs.
                            ListPForosh_SelectedIndexChanged(null, null);
                            // Create_TForosh_Query backs both TForosh keys. The A5 and A4 previews
                            // therefore show the same rows under different titles and keys.
                            Create_TForosh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_5 چاپ فاکتور فروش تعلیق شده", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Factor_TForosh_A4_11":
                        {
                            ListPForosh_SelectedIndexChanged(null, null);
                            Create_TForosh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_4 چاپ فاکتور فروش تعلیق شده", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // The return-invoice pair uses ListForosh and Create_BForosh_Query. Its A5 key
                    // carries "_A5_1", while its partner is "Bargasht_AZ_Forosh_11" with no size
                    // token, so the title text alone marks that partner as A_4.
                    case "Bargasht_AZ_Forosh_A5_1":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_BForosh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_5 چاپ فاکتور برگشت از فروش", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Bargasht_AZ_Forosh_11":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_BForosh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The key "Bargasht_AZ_Forosh_11" reaches frmReport_Factor
                                // unchanged. Any layout choice made there has to test this exact
                                // string, not an A4 form of it.
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_4 چاپ فاکتور برگشت از فروش", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // The two Zayeat cases pair ListForosh with Create_Zayeat_Query. As with the
                    // other size pairs, the A5 key ends in "_1" and the A4 key in "_11".
                    case "Factor_Zayeat_A5_1":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Zayeat_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_5 چاپ فاکتور ضایعات", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Factor_Zayeat_A4_11":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Zayeat_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "A_4 چاپ فاکتور ضایعات", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // This key has no size variant. It refreshes ListForosh and then builds its
                    // own query, Create_Hajm_Forosh_Ba_Factor_Query, which no other case in this
                    // handler calls.
                    case "Hajm_Forosh_Ba_Factor":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Factor_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش حجم فروش بر اساس فاکتور", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Riz_Forosh_Ba_Kal":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            // Riz_Forosh_Ba_Kal and Tajm_Forosh_Ba_Kal build the same query. Only
                            // the title and the key passed to the report form tell them apart. The
                            // same holds for the Msh, Anbar, Khed, Khed_Ba_Msh and Khed_Ba_Moj
                            // pairs.
                            Create_Hajm_Forosh_Ba_Kala_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش ریز فروش کالا بر اساس کالا", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // This case repeats the steps of Riz_Forosh_Ba_Kal exactly, down to the query.
                    // Editing Create_Hajm_Forosh_Ba_Kala_Query changes both previews at once.
                    case "Tajm_Forosh_Ba_Kal":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Kala_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش تجمیعی فروش کالا بر اساس کالا", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Create_Hajm_Forosh_Ba_Msh_Query backs three keys: this one,
                    // Tajm_Forosh_Ba_Msh and Tajm_Forosh_Ba_Msh_Tafkik_Kala. A change to that
                    // query changes all three previews.
                    case "Riz_Forosh_Ba_Msh":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Msh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش ریز فروش کالا بر اساس مشتری", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Same list handler and query as Riz_Forosh_Ba_Msh. Only the title text and
                    // the key Tajm_Forosh_Ba_Msh set this preview apart.
                    case "Tajm_Forosh_Ba_Msh":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Msh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش تجمیعی فروش کالا بر اساس مشتری", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Tajm_Forosh_Ba_Msh_Tafkik_Kala":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            // This is a third report on the same customer query. The breakdown by
                            // item, if there is one, depends on the key passed to the report form,
                            // not on the data built here.
                            Create_Hajm_Forosh_Ba_Msh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش تجمیعی فروش کالا بر اساس مشتری- به تفکیک کالا", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Another single key with its own query builder. It still refreshes ListForosh
                    // first, like most of the sales cases above it.
                    case "Hajm_Forosh_Kala_Ba_Mah":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Kala_Ba_Mah_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش حجم فروش کالا بر اساس ماه", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // ListHajm_Forosh_Ba_Fasl_SelectedIndexChanged is called only from this case
                    // in this handler. Edits to it affect no other report launched here.
                    case "Hajm_Forosh_Ba_Fasl":
                        {
                            // The seasonal report uses its own list handler,
                            // ListHajm_Forosh_Ba_Fasl. That handler sets up the lists before
                            // Create_Hajm_Forosh_Ba_Fasl_Query builds Where and dtSearch.
                            ListHajm_Forosh_Ba_Fasl_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Fasl_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                // This is the only case that passes Where to the report form, as
                                // the third argument. Where is read right after
                                // Create_Hajm_Forosh_Ba_Fasl_Query runs, so it holds whatever that
                                // call left in it. Calling the query method after this line would
                                // send a stale filter.
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش فروش بر اساس فصل", Where, "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // The Anbar pair shares Create_Hajm_Forosh_Ba_Anbar_Query. Riz_Forosh_Ba_Anbar
                    // and Tajm_Forosh_Ba_Anbar differ only in the title text and the key passed
                    // on.
                    case "Riz_Forosh_Ba_Anbar":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Anbar_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش ریز فروش کالا بر اساس انبار", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Same steps as Riz_Forosh_Ba_Anbar. A new Anbar variant would need its own
                    // case label, because an unmatched key is silently ignored by the switch.
                    case "Tajm_Forosh_Ba_Anbar":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Anbar_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش تجمیعی فروش کالا بر اساس انبار", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // This key refreshes ListForosh and builds Create_Forosh_Riz_Be_Tartib_Query,
                    // which no other case calls. The title literal is the only other case-specific
                    // value.
                    case "Forosh_Riz_Be_Tartib":
                        {
                            ListForosh_SelectedIndexChanged(null, null);
                            Create_Forosh_Riz_Be_Tartib_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ گزارش ریز فروش", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // The Sod cases are the only ones here that use ListSod. Each of the five keys
                    // is passed through unchanged, so for example "Sod_Ba_GKala" reaches the
                    // report form as "Sod_Ba_GKala".
                    case "Sod_Ba_Kala":
                        {
                            ListSod_SelectedIndexChanged(null, null);
                            // All five profit reports, by item, customer, marketer, item group and
                            // invoice, share ListSod and Create_Sod_Query. Any split between them
                            // has to come from Type_Call_This_Page inside those methods or from
                            // the report form.
                            Create_Sod_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش سود کالا", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Sod_Ba_Msh":
                        {
                            ListSod_SelectedIndexChanged(null, null);
                            Create_Sod_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش سود مشتریان", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Identical steps to Sod_Ba_Kala. The title text and the key Sod_Ba_Bzy are
                    // the only values that change.
                    case "Sod_Ba_Bzy":
                        {
                            ListSod_SelectedIndexChanged(null, null);
                            Create_Sod_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش سود بازاریاب ها", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Sod_Ba_GKala":
                        {
                            ListSod_SelectedIndexChanged(null, null);
                            Create_Sod_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش سود گروه کالا", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Sod_Ba_Factors":
                        {
                            ListSod_SelectedIndexChanged(null, null);
                            Create_Sod_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ سود فاکتورها", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Top_Low_Forosh":
                        {
                            // The top/low sales, top/low customer and invoice cost reports all
                            // refresh through ListMogayesei_Forosh before building their own
                            // queries.
                            ListMogayesei_Forosh_SelectedIndexChanged(null, null);
                            // Unlike the Sod group, the three ListMogayesei_Forosh cases each call
                            // a different query builder, so each can return a different table
                            // shape.
                            Create_Top_Low_Forosh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش پر فروش ترین-کم فروش ترین کالا", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Refreshes the same list as Top_Low_Forosh but builds
                    // Create_Top_Low_Msh_Query. A row count of zero here is independent of the
                    // Top_Low_Forosh result.
                    case "Top_Low_Msh":
                        {
                            ListMogayesei_Forosh_SelectedIndexChanged(null, null);
                            Create_Top_Low_Msh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش پر خرید ترین-کم خرید ترین مشتری", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Haz_Factors also refreshes ListMogayesei_Forosh first.
                    // Create_Haz_Factors_Query is called from no other case.
                    case "Haz_Factors":
                        {
                            ListMogayesei_Forosh_SelectedIndexChanged(null, null);
                            Create_Haz_Factors_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش هزینه های فاکتورها", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // This key has no underscore before "11", unlike keys such as
                    // "Factor_Forosh_A4_11". The switch still needs the exact text
                    // "Factor_Khedmat11" to enter this case.
                    case "Factor_Khedmat11":
                        {
                            // Service invoices, returns and the service volume reports all refresh
                            // through ListFactor_Khedmat.
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Factor_Khedmat_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ فاکتور فروش خدمت", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "Factor_Khedmat_A5":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Factor_Khedmat_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The A5 service case uses the same title and query as
                                // Factor_Khedmat11. Only the key passed on differs.
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ فاکتور فروش خدمت", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Both BargashtAz_Khedmat cases refresh ListFactor_Khedmat and then call
                    // Create_Factor_BKhedmat_Query, not the Create_Factor_Khedmat_Query used by
                    // the two service invoice cases above.
                    case "BargashtAz_Khedmat_A4_11":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Factor_BKhedmat_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The report form receives the fixed key "BargashtAz_Khedmat"
                                // instead of Type_Call_This_Page. The A4 and A5 service-return
                                // cases therefore reach frmReport_Factor with different keys, even
                                // though they build the same query. Keep this in mind before
                                // renaming either value.
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش خدمت", "", "", "BargashtAz_Khedmat");
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    case "BargashtAz_Khedmat_A5_11":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Factor_BKhedmat_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Here the key passed on is Type_Call_This_Page. The report form
                                // therefore sees "BargashtAz_Khedmat_A5_11" from this case and the
                                // fixed "BargashtAz_Khedmat" from the A4 case.
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش خدمت", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Riz_Forosh_Ba_Khed and Tajm_Forosh_Ba_Khed share
                    // Create_Hajm_Forosh_Ba_Khed_Query after the ListFactor_Khedmat refresh. They
                    // differ only in the title text and the key.
                    case "Riz_Forosh_Ba_Khed":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Khed_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش ریز فروش خدمات - بر اساس خدمت", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Same list handler and query as Riz_Forosh_Ba_Khed. Changing that query
                    // changes both previews.
                    case "Tajm_Forosh_Ba_Khed":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Ba_Khed_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش تجمیعی فروش خدمات - بر اساس خدمت", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // The Khed_Ba_Msh pair shares Create_Hajm_Forosh_Khed_Ba_Msh_Query. Neither
                    // case reuses the Create_Hajm_Forosh_Ba_Msh_Query built for the goods reports.
                    case "Riz_Forosh_Khed_Ba_Msh":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Khed_Ba_Msh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش ریز فروش خدمات - بر اساس مشتری", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // Identical steps to Riz_Forosh_Khed_Ba_Msh, apart from the title text and the
                    // key Tajm_Forosh_Khed_Ba_Msh.
                    case "Tajm_Forosh_Khed_Ba_Msh":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Khed_Ba_Msh_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش تجمیعی فروش خدمات - بر اساس مشتری", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                    // The Moj pair shares Create_Hajm_Forosh_Khed_Ba_Moj_Query, yet the two cases
                    // open their previews in different ways.
                    case "Riz_Forosh_Khed_Ba_Moj":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Khed_Ba_Moj_Query();
                            // This case opens the preview with ShowDialog and without an Owner, so
                            // it is modal. The button handler blocks until the preview closes.
                            // Every other case uses a modeless Show with this form as the owner.
                            if (dtSearch.Rows.Count > 0)
                                new frmReport_Factor(dtSearch, "گزارش ریز فروش خدمات - بر اساس مجری", "", "", Type_Call_This_Page).ShowDialog();
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            // ShowDialog returns only when the preview is closed, so this break
                            // runs after the user has finished with it. The preview object is not
                            // kept in a local variable.
                            break;
                        }
                    // The Tajm key of the Moj pair uses the owned, modeless pattern of the other
                    // cases. Of the two Moj reports, only this one leaves the main form usable
                    // while its preview is open.
                    case "Tajm_Forosh_Khed_Ba_Moj":
                        {
                            ListFactor_Khedmat_SelectedIndexChanged(null, null);
                            Create_Hajm_Forosh_Khed_Ba_Moj_Query();
                            if (dtSearch.Rows.Count > 0)
                            {
                                frmReport_Factor frm = new frmReport_Factor(dtSearch, "گزارش تجمیعی فروش خدمات - بر اساس مجری", "", "", Type_Call_This_Page);
                                frm.Owner = this;
                                frm.Show();
                            }
                            else
                                MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار");
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised by a list handler, a query builder or the form constructor
                // ends the whole click. Only its message is shown under the error title. Nothing
                // is retried, and dtSearch may keep whatever was last assigned to it.
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }
        #endregion
    }
}
