/*
 * Shows a picker dialog that lists rows from several database tables, filters them as the user
 * types, and hands the chosen row back through GlobalVars. The mode string given to the
 * constructor picks the query set. Load_DT builds the full list for that mode, and T1_TextChanged
 * and T3_TextChanged build filtered lists. Each of them replaces the shared dtSarfasl, which is
 * then bound to DG. Every query returns the same five aliased columns, and the selection, edit and
 * new handlers switch on the Type_EHesab value, which is a table name. A selection (double-click,
 * Enter in the grid or F2) re-reads the row's ID in its table, then writes the GlobalVars fields
 * and closes; Blank writes empty values, and Back or Escape writes nothing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using EvlaLix.Etelaate_Paye;
using EvlaLix.SarFasl;
using EvlaLix.Tolid;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_Select_Tafsil1 : Form
    {
        /// <summary>
        /// The grid that every handler reads through named cells such as DG["ID_tbl", row], so the
        /// designer column names Code_Hesab, Name_Hesab, Type_PHesab, Type_EHesab and ID_tbl are
        /// part of the contract. Renaming one of them makes those lookups throw, and the catch
        /// blocks would then report the error instead of selecting.
        /// </summary>
        private DataGridViewX DG;

        /// <summary>
        /// The code-or-name filter box. Its TextChanged handler runs a contains query for the
        /// current mode on each change. Load may also fill it with Global_Search_Str, so the dialog
        /// can open already filtered.
        /// </summary>
        private TextBox T1;

        private ToolTip toolTip1;

        private Panel panel3;

        /// <summary>
        /// A designer button that no handler in this form refers to by name.
        /// </summary>
        private Button button8;

        /// <summary>
        /// Records an explicit empty choice. Ctrl+B reaches it through the form's KeyDown handler,
        /// but only while the button is Enabled.
        /// </summary>
        private Button btnBlank;

        /// <summary>
        /// Closes without writing a result; its handler does the same as Escape in the form's
        /// KeyDown handler.
        /// </summary>
        private Button btnBack;

        /// <summary>
        /// Runs the same selection path as a double-click. F2 and Enter in the grid both call its
        /// handler directly, but F2 is honoured only while the button is Enabled.
        /// </summary>
        private Button btnSave;

        /// <summary>
        /// Opens a blank editor for the kind of the current row. F5 calls it while Enabled.
        /// </summary>
        private Button btnNew;

        /// <summary>
        /// Opens the editor for the current row. F6 calls it while Enabled.
        /// </summary>
        private Button btnEdit;

        /// <summary>
        /// Filters by the display label (Type_PHesab) instead of by code or name. Only the four
        /// mixed modes give it a query; in every other mode, typing here just rebinds the current
        /// table.
        /// </summary>
        private TextBox T3;

        /// <summary>
        /// DataPropertyName must match the Code_Hesab alias used by every query. The value is
        /// copied to Global_Code_Hesab_Sarfasl on selection.
        /// </summary>
        private DataGridViewTextBoxColumn Code_Hesab;

        /// <summary>
        /// Bound to the Name_Hesab alias. For tbl_Hesab rows this holds Number_Hesab, and for
        /// tbl_Tankhah rows the joined counterparty name. On selection it is copied to
        /// Global_Name_Hesab_Sarfasl.
        /// </summary>
        private DataGridViewTextBoxColumn Name_Hesab;

        /// <summary>
        /// The display label. Besides being shown, it is the only column T3 filters on and the
        /// value the frmEzafat_Faktor role mapping compares against.
        /// </summary>
        private DataGridViewTextBoxColumn Type_PHesab;

        /// <summary>
        /// Holds a table name such as tbl_Sandog. It is never shown to decide anything; the
        /// handlers switch on it and copy it to Global_Type_Hesab.
        /// </summary>
        private DataGridViewTextBoxColumn Type_EHesab;

        private DataGridViewTextBoxColumn Mahiyat_Hesab;

        /// <summary>
        /// Holds the row's primary key as returned by the query. The handlers read it as text and
        /// either parse it (long.Parse or int.Parse, depending on the case) or place it in a query
        /// string as it is.
        /// </summary>
        private DataGridViewTextBoxColumn ID_tbl;

        /// <summary>
        /// Only the value "frmEzafat_Faktor" changes behaviour. Any other value, including "",
        /// leaves the role tag untouched.
        /// </summary>
        private string Call_From_Page = "";

        /// <summary>
        /// Selects the query set. It must match a case label in Load_DT, T1_TextChanged or
        /// T3_TextChanged; an unmatched value leaves the grid empty.
        /// </summary>
        private string Type_Tafsil_To_Show = "";

        /// <summary>
        /// A code prefix, read only in "tbl_Sarfasl" mode. Null behaves like "".
        /// </summary>
        private string Show_Tafsil_By_Code_Moein = "";

        /// <summary>
        /// Either "Focus_On_Code" or "Focus_On_Name"; both put focus in T1. Any other value skips
        /// focusing, and when Global_Search_Str is set it skips loading as well.
        /// </summary>
        private string Focus_On_Name_Code = "";

        /// <summary>
        /// One instance runs every query in this form.
        /// </summary>
        private tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();

        /// <summary>
        /// Starts out as the table the grid shows. After a selection, the group lookup replaces it.
        /// </summary>
        private DataTable dtSarfasl = new DataTable();

        /// <summary>
        /// Holds only the result of the existence check made before a selection.
        /// </summary>
        private DataTable dtSearch = new DataTable();

        private IContainer components = null;

        /// <summary>
        /// The four values are stored before InitializeComponent. Nothing reads them until Load.
        /// </summary>
        public frmSearch_Select_Tafsil1(string Call_From_Page1, string Type_Tafsil_To_Show1, string Show_Tafsil_By_Code_Moein1, string Focus_On_Name_Code1)
        {
            // Compared only in btnSave_Click and DG_CellDoubleClick, and only to decide whether
            // Global_Type_TarafHesab_Haz is written.
            Call_From_Page = Call_From_Page1;
            // The mode string is read again on every keystroke in T1 or T3 and after each Edit or
            // New. Changing it after construction would switch the query set for the later lists
            // too.
            Type_Tafsil_To_Show = Type_Tafsil_To_Show1;
            // Read only by the "tbl_Sarfasl" cases of Load_DT and T1_TextChanged, where it becomes
            // a LIKE prefix on Code_Hesab_Sarfasl.
            Show_Tafsil_By_Code_Moein = Show_Tafsil_By_Code_Moein1;
            // Read only in the Load handler; after the first load, focus handling no longer
            // depends on it.
            Focus_On_Name_Code = Focus_On_Name_Code1;
            // The designer code creates the controls and wires the event handlers. The four fields
            // above must already hold their values when Load fires, and this order ensures that.
            InitializeComponent();
        }

        /// <summary>
        /// With no pending search string, the full list is loaded. Otherwise the string is put into
        /// T1 and the list is filtered by it. Errors are shown and the form still opens.
        /// </summary>
        private void frmSearch_Select_Sarfasl_Load(object sender, EventArgs e)
        {
            // Everything in this block runs before the form is first shown, so a failure here
            // leaves an empty or partly bound grid behind a visible dialog.
            try
            {
                // This must be set before the first DataSource assignment; otherwise binding adds
                // a column for every field of the result. With it off, only the six designer
                // columns show, matched by DataPropertyName. So every query must alias its fields
                // to Code_Hesab, Name_Hesab, Type_PHesab, Type_EHesab and ID_tbl. No query returns
                // Mahiyat_Hesab, so that hidden column always stays empty.
                DG.AutoGenerateColumns = false;
                // Global_Search_Str is a shared static value set outside this form. If it held
                // null, it would not equal "" and would take the else branch. There T1.Text = null
                // becomes an empty box, and the explicit T1_TextChanged call then falls back to
                // Load_DT.
                if (GlobalVars.Global_Search_Str == "")
                {
                    // Load_DT only replaces the dtSarfasl field. The grid still shows its old
                    // source until the next line assigns the new table.
                    Load_DT();
                    // This first binding, with AutoGenerateColumns already off, fills the six
                    // designer columns from the five aliased fields. For example, a tbl_Sandog row
                    // shows its code, its Name_Sandog value and the literal label, while the
                    // hidden columns hold "tbl_Sandog" and the row ID.
                    DG.DataSource = dtSarfasl;
                    // Focus_On_Code and Focus_On_Name both target T1; the string only selects
                    // which branch runs, and any other value leaves focus wherever the form puts
                    // it by default.
                    if (Focus_On_Name_Code == "Focus_On_Code")
                        T1.Focus();
                    else if (Focus_On_Name_Code == "Focus_On_Name")
                    {
                        T1.Focus();
                        // T1 already has TabIndex 0 from the designer, so both focus branches end
                        // up the same way.
                        T1.TabIndex = 0;
                    }
                }
                else
                {
                    // If Focus_On_Name_Code matches neither literal, no query runs on this path.
                    // The grid then stays unbound and the search string is not used.
                    if (Focus_On_Name_Code == "Focus_On_Code")
                    {
                        // Focus is given to T1 before its text is set, so the search box is the
                        // active control while the filtered list is built.
                        T1.Focus();
                        // Assigning the text fires T1_TextChanged through the designer wiring. For
                        // example, a search string "12" in "tbl_Sandog" mode lists only active
                        // rows whose code or Name_Sandog contains "12", and the grid is rebound to
                        // that result.
                        T1.Text = GlobalVars.Global_Search_Str;
                        // The designer wires TextChanged, so assigning Text above has already run
                        // the search once. This explicit call runs the same query again.
                        T1_TextChanged(null, null);
                        // Select(1, 1) highlights the second character. TextBox clamps a start
                        // past the end, so with a one-character search string the caret simply
                        // sits after it.
                        T1.Select(1, 1);
                    }
                    else if (Focus_On_Name_Code == "Focus_On_Name")
                    {
                        // This branch repeats the Focus_On_Code steps. The only addition is the
                        // TabIndex assignment.
                        T1.Focus();
                        T1.TabIndex = 0;

                        // As in the other branch, this assignment alone already runs the filtered
                        // query once.
                        T1.Text = GlobalVars.Global_Search_Str;
                        // The repeated call rebuilds dtSarfasl and rebinds the grid a second time
                        // with the same text, so the grid ends up on the newest result table.
                        T1_TextChanged(null, null);
                        // This runs after the rebinding, so the rebinding does not move the
                        // selection in T1 afterwards.
                        T1.Select(1, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is shown; the grid keeps whatever binding it had reached.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills dtSarfasl with the unfiltered list for the current mode. Type_EHesab carries the
        /// source table name, which the select, edit and new handlers switch on. Type_PHesab is
        /// only the label shown to the user. A mode with no case leaves dtSarfasl as it was: the
        /// empty initial table on first load, or the last result afterwards. An exception is shown
        /// and swallowed, which also leaves dtSarfasl unchanged.
        /// </summary>
        private void Load_DT()
        {
            // Any exception from the query layer, for example a missing table or a failed
            // connection, lands in the catch below instead of reaching Load, Edit, New or the
            // TextChanged handlers.
            try
            {
                // C# compares switch strings ordinally and case-sensitively, so "tbl_sandog" or a
                // value with a trailing space matches no case and leaves dtSarfasl as it was.
                switch (Type_Tafsil_To_Show)
                {
                    // Every case below returns the same five aliases in the same order:
                    // Code_Hesab, Name_Hesab, Type_PHesab, Type_EHesab and ID_tbl. A new case must
                    // keep that shape, or its rows will show empty cells or break the handlers
                    // that read those columns.
                    case "tbl_Sandog":
                        // Only rows whose State text equals 'True' are listed; State is compared
                        // as a string, not a bit.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True'");
                        break;
                    // Type_EHesab is "tbl_Hesab" here, so Edit opens the bank account form with
                    // this row's ID, and New opens the same form with 0.
                    case "tbl_Hesab":
                        // For bank accounts the Name column shows Number_Hesab, and T1 searches
                        // that same field.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True'");
                        break;
                    // Type_EHesab is "tbl_Tankhah", while the name comes from tbl_TarafHesab. So
                    // the existence check on selection looks in tbl_Tankhah by ID_tbl_Tankhah, not
                    // in the joined table.
                    case "tbl_Tankhah":
                        // Petty-cash rows show the linked counterparty's name. A row with no
                        // matching tbl_TarafHesab row drops out of the list because of the inner
                        // join.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True'");
                        break;
                    // The label and Type_EHesab pair written here is "tbl_SA", which the handlers
                    // use to choose the tbl_SA existence check and the frmSarmaye_Avalye editor.
                    case "tbl_SA":
                        // tbl_SA has no State condition, so all of its rows are listed.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA ");
                        break;
                    // Only active rows are listed, and the code comes from Code_SayerTafsil.
                    // Type_EHesab "tbl_SayerTafsil" has a case in both selection handlers and in
                    // New, but none in Edit.
                    case "tbl_SayerTafsil":
                        dtSarfasl = sarfasl_class.select("select Code_SayerTafsil as Code_Hesab,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil\r\n                                                          where State=N'True'");
                        break;
                    // Plain "tbl_TarafHesab" mode is not one of the four modes that fetch
                    // Name_Group on selection, so picking here leaves Global_NameGroup_TarafHesab
                    // unchanged.
                    case "tbl_TarafHesab":
                        // top(400) caps the list without an ORDER BY, so which 400 rows appear is
                        // up to the server. A counterparty outside them is reached by typing in
                        // T1, whose matching query keeps the same cap but filters first.
                        dtSarfasl = sarfasl_class.select("select top(400) Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'طرفحساب' as Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab as ID_tbl\r\n                                                          from tbl_TarafHesab where State=N'True'");
                        break;
                    // The label literal written by this query is one of the three that the
                    // frmEzafat_Faktor mapping compares. Changing its text here without changing
                    // the comparison means a selection no longer sets Global_Type_TarafHesab_Haz.
                    case "tbl_TarafHesab(Moshatry)":
                        // Besides being active, the row must carry the Kharidar_TarafHesab flag;
                        // the next two cases use the other two role flags the same way.
                        dtSarfasl = sarfasl_class.select("select top(400) Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'خریدار/مشتری' as Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab as ID_tbl\r\n                                                          from tbl_TarafHesab\r\n                                                          where State=N'True' AND Kharidar_TarafHesab=N'True'");
                        break;
                    // Supplier-flag rows only; the label here is the second literal tested by the
                    // frmEzafat_Faktor mapping, which turns it into "tbl_TarafHesab_TaminKonande".
                    case "tbl_TarafHesab(TaminKonande)":
                        dtSarfasl = sarfasl_class.select("select top(400) Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تامین کننده' as Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab as ID_tbl\r\n                                                          from tbl_TarafHesab\r\n                                                          where State=N'True' AND Tamin_Konande_TarafHesab=N'True'");
                        break;
                    // Employee-flag rows only; the label is the third mapped literal and yields
                    // "tbl_TarafHesab_Karmand" for that caller.
                    case "tbl_TarafHesab(Karmand)":
                        dtSarfasl = sarfasl_class.select("select top(400) Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'کارمند' as Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab as ID_tbl\r\n                                                          from tbl_TarafHesab\r\n                                                          where State=N'True' AND Karmand_TarafHesab=N'True'");
                        break;
                    // Because each branch has its own constant label, a counterparty with two
                    // flags shows as two rows with the same Code_Hesab and ID_tbl. Which of them
                    // is picked decides the role tag the frmEzafat_Faktor caller receives.
                    case "tbl_TarafHesab(All)":
                        // A counterparty flagged for more than one role appears once per role. Its
                        // rows differ in Type_PHesab, so UNION keeps them apart. This variant has
                        // no top(400) cap, unlike the single-role cases.
                        dtSarfasl = sarfasl_class.select("select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'خریدار/مشتری' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Kharidar_TarafHesab=N'True'\r\n                                                           union\r\n\r\n                                                           select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'تامین کننده' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Tamin_Konande_TarafHesab=N'True'\r\n                                                           union\r\n\r\n                                                           select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'کارمند' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Karmand_TarafHesab=N'True'");
                        break;
                    // Show_Tafsil_By_Code_Moein is the only caller value that reaches a query. It
                    // is used only here and in the matching T1 case, and all other modes ignore
                    // it.
                    case "tbl_Sarfasl":
                        // This is a prefix match on the account code. For example, a prefix of
                        // "1101" keeps codes such as "110105" and drops "1102...". A null prefix
                        // becomes "", which matches every level-4 row. Quotes are doubled for the
                        // SQL literal, but % and _ inside the prefix still act as LIKE wildcards.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where Code_Level_Sarfasl=4 AND Code_Hesab_Sarfasl LIKE N'" + (Show_Tafsil_By_Code_Moein ?? "").Replace("'", "''") + "%'");
                        break;
                    // Unlike "tbl_Sarfasl", this mode ignores Show_Tafsil_By_Code_Moein entirely,
                    // so every level-4 code in the chart is listed.
                    case "tbl_Sarfasl(Tafsil)":
                        // Only level-4 rows, from any parent code; compare "tbl_Sarfasl", which
                        // also restricts by prefix.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where Code_Level_Sarfasl=4");
                        break;
                    // Both levels carry the same label and Type_EHesab, so the grid shows no
                    // difference between a level-3 row and a level-4 row. The caller receives the
                    // same Global_Type_Hesab for either.
                    case "tbl_Sarfasl(Moein_Tafsil)":
                        // Levels 3 and 4 are listed together, so the grid can mix both kinds of
                        // rows.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where Code_Level_Sarfasl=3 OR Code_Level_Sarfasl=4");
                        break;
                    // Chart rows of every level are included here with no Code_Level_Sarfasl
                    // condition, while the other tables contribute only their active rows, except
                    // tbl_SA and tbl_SayerTafsil, which have no State condition.
                    case "tbl_Sarfasl(All)":
                        // UNION takes its column names from the first SELECT, so the
                        // Code_SayerTafsil alias in the last branch still arrives as Code_Hesab,
                        // which the grid binds to. UNION also drops rows that are equal in all
                        // five columns. Rows from different tables always differ in Type_EHesab,
                        // so none of them merge.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA\r\n                                                          union\r\n\r\n                                                          select Code_SayerTafsil as Code_SayerTafsil,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil");
                        break;
                    // Nine SELECTs are joined by UNION here. Type_EHesab can therefore hold
                    // tbl_Anbar or tbl_Tld_Prj, which only this mode and its T1/T3 counterparts
                    // produce. Those values reach the warehouse and project cases of the
                    // selection, edit and new handlers.
                    case "tbl_Sarfasl(All1)":
                        // Level-4 chart rows, plus warehouses, projects, every tbl_TarafHesab row
                        // with neither a State filter nor a cap, and the active rows of the other
                        // tables.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl where Code_Level_Sarfasl=4\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA\r\n                                                          union\r\n\r\n                                                          select Code_Anbar as Code_Hesab,Name_Anbar as Name_Hesab,N'انبار' as Type_PHesab,N'tbl_Anbar' as Type_EHesab,ID_tbl_Anbar as ID_tbl\r\n                                                          from tbl_Anbar\r\n                                                          union\r\n\r\n                                                          select Code_Tld_Prj as Code_Hesab,Name_Tld_Prj as Name_Hesab,N'پروژه' as Type_PHesab,N'tbl_Tld_Prj' as Type_EHesab,ID_tbl_Tld_Prj as ID_tbl\r\n                                                          from tbl_Tld_Prj\r\n                                                          union\r\n\r\n                                                          select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'طرفحساب' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                          union\r\n\r\n                                                          select Code_SayerTafsil as Code_SayerTafsil,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil\r\n                                                          where State=N'True'");
                        break;
                    // Eight SELECTs: the chart (levels 3 and 4), then tbl_Sandog, tbl_Hesab,
                    // tbl_Tankhah, tbl_SA, tbl_Anbar, tbl_TarafHesab and tbl_SayerTafsil.
                    case "tbl_Sarfasl(All2)":
                        // Same shape as "tbl_Sarfasl(All1)", but with chart levels 3 and 4 and no
                        // tbl_Tld_Prj branch, so projects never appear in this mode.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl where (Code_Level_Sarfasl=3 or Code_Level_Sarfasl=4)\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True'\r\n                                                          union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA\r\n                                                          union\r\n\r\n                                                          select Code_Anbar as Code_Hesab,Name_Anbar as Name_Hesab,N'انبار' as Type_PHesab,N'tbl_Anbar' as Type_EHesab,ID_tbl_Anbar as ID_tbl\r\n                                                          from tbl_Anbar\r\n                                                          union\r\n\r\n                                                          select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'طرفحساب' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                          union\r\n\r\n                                                          select Code_SayerTafsil as Code_SayerTafsil,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil\r\n                                                          where State=N'True'");
                        break;
                    // Picking a level-1 row returns its code and name through GlobalVars exactly
                    // like a detail row. Global_Type_Hesab is "tbl_Sarfasl" in both cases, so the
                    // level is not passed on.
                    case "tbl_Sarfasl(Group)":
                        // Level-1 rows only. The label is the same literal the level-4 modes use,
                        // so the label alone cannot tell these rows apart.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where Code_Level_Sarfasl=1");
                        break;
                    // As with the group mode, the caller cannot tell a level-2 pick from other
                    // chart levels by Global_Type_Hesab alone; only the code itself differs.
                    case "tbl_Sarfasl(Koll)":
                        // Level-2 rows only, with the same shared label.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where Code_Level_Sarfasl=2");
                        break;
                }
            }
            catch (Exception ex)
            {
                // After this message the caller still binds dtSarfasl, so the grid shows the
                // previous list (or nothing on first load) instead of staying blank.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Selection by double-click. The path is: re-check that the record still exists in its own
        /// table, copy the row into GlobalVars, fetch the group name in the counterparty role
        /// modes, then close. btnSave_Click repeats this sequence.
        /// </summary>
        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in the checks, the parsing or the group lookup ends here. It shows a
            // message and leaves the dialog open for another try.
            try
            {
                // RowIndex is -1 for a double-click on the column header, which must not pick
                // anything. The row read below is CurrentRow; with CellSelect, the click has
                // already made the clicked cell current.
                if (DG.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // The row is re-read by its ID, so a record removed since the grid was filled
                    // is refused with a message instead of being handed back. Each case returns
                    // before any GlobalVars field is written.
                    switch (DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString())
                    {
                        // For example, an ID cell "17" produces "select ID_tbl_Sandog from
                        // tbl_Sandog where ID_tbl_Sandog=17". Only whether a row comes back
                        // matters; its contents are never read.
                        case "tbl_Sandog":
                            // long.Parse throws on an ID that is not a number. The catch shows the
                            // message and nothing is selected.
                            dtSearch = sarfasl_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                            // dtSearch is reused for every check, so after a selection attempt it
                            // holds only the last existence result.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // Each table has its own message naming the kind of record that
                                // was not found, but all of them take the same return path.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // The return leaves the form open with every GlobalVars field
                                // untouched, so the caller still sees the values from its previous
                                // pick until the user chooses again.
                                return;
                            }
                            break;
                        // Bank account IDs are parsed as long like tbl_Sandog, so an ID cell that
                        // is empty or not numeric throws a FormatException and is reported by the
                        // catch.
                        case "tbl_Hesab":
                            dtSearch = sarfasl_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            break;
                        case "tbl_Tankhah":
                            // Unlike the tbl_Sandog and tbl_Hesab cases, the ID cell text is
                            // placed in the query as it is, without parsing. A non-numeric value
                            // then fails in the query layer rather than in long.Parse, and the
                            // catch still shows the message.
                            dtSearch = sarfasl_class.select("select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            break;
                        case "tbl_SA":
                            dtSearch = sarfasl_class.select("select ID_tbl_SA from tbl_SA where ID_tbl_SA=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".صاحب سرمایه انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            break;
                        // tbl_Tld_Prj rows reach the grid only in "tbl_Sarfasl(All1)" mode, so
                        // this check runs only for picks made there.
                        case "tbl_Tld_Prj":
                            dtSearch = sarfasl_class.select("select ID_tbl_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".پروژه انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            break;
                        // tbl_Anbar rows come only from the All1 and All2 modes. A warehouse is
                        // re-checked by ID_tbl_Anbar.
                        case "tbl_Anbar":
                            dtSearch = sarfasl_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            break;
                        // One case covers every chart-based mode, because all of them write
                        // Type_EHesab as "tbl_Sarfasl" whatever the level.
                        case "tbl_Sarfasl":
                            dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            break;
                        // All counterparty modes, including the role-filtered ones, write
                        // "tbl_TarafHesab" here. The role itself survives only in the Type_PHesab
                        // label.
                        case "tbl_TarafHesab":
                            dtSearch = sarfasl_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            break;
                        // tbl_SayerTafsil is checked by ID only. A row that still exists but has
                        // become inactive still passes, since State is not part of this check.
                        case "tbl_SayerTafsil":
                            dtSearch = sarfasl_class.select("select ID_tbl_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // A Type_EHesab value with no case here skips the existence check and
                            // goes straight to the GlobalVars writes below.
                            break;
                    }
                    // The choice reaches the caller only through these GlobalVars fields; the form
                    // sets no DialogResult. Mahiyat_Hesab is always cleared, since no list
                    // supplies it.
                    GlobalVars.Global_Name_Hesab_Sarfasl = DG["Name_Hesab", DG.CurrentRow.Index].Value.ToString();
                    // The code is copied as text, exactly as the query returned it.
                    GlobalVars.Global_Code_Hesab_Sarfasl = DG["Code_Hesab", DG.CurrentRow.Index].Value.ToString();
                    // The caller receives the table name, for example "tbl_Hesab", not the display
                    // label. Callers that need the role of a counterparty must use
                    // Global_Type_TarafHesab_Haz instead.
                    GlobalVars.Global_Type_Hesab = DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString();
                    GlobalVars.Global_Mahiyat_Hesab = "";
                    // The ID is handed back as a string, so callers parse it themselves. btnBlank
                    // uses "0" for the same field.
                    GlobalVars.Global_ID_tbl = DG["ID_tbl", DG.CurrentRow.Index].Value.ToString();
                    // Only this caller gets Global_Type_TarafHesab_Haz. The tag is picked from the
                    // display label, so these literals must match the Type_PHesab text the queries
                    // produce. A label other than these three leaves the field holding its
                    // previous value.
                    if (Call_From_Page == "frmEzafat_Faktor")
                    {
                        // For example, in "tbl_TarafHesab(All)" a counterparty flagged as both
                        // buyer and employee has two rows. Double-clicking its employee row sets
                        // "tbl_TarafHesab_Karmand", even though Code and ID are the same as on the
                        // buyer row.
                        if (DG["Type_PHesab", DG.CurrentRow.Index].Value.ToString() == "خریدار/مشتری")
                            GlobalVars.Global_Type_TarafHesab_Haz = "tbl_TarafHesab_Moshtary";
                        else if (DG["Type_PHesab", DG.CurrentRow.Index].Value.ToString() == "تامین کننده")
                            GlobalVars.Global_Type_TarafHesab_Haz = "tbl_TarafHesab_TaminKonande";
                        else if (DG["Type_PHesab", DG.CurrentRow.Index].Value.ToString() == "کارمند")
                            GlobalVars.Global_Type_TarafHesab_Haz = "tbl_TarafHesab_Karmand";
                    }
                    // Only the four role-filtered counterparty modes fetch the group name. Plain
                    // "tbl_TarafHesab" and the mixed modes leave Global_NameGroup_TarafHesab at
                    // its previous value.
                    if (Type_Tafsil_To_Show == "tbl_TarafHesab(All)" || Type_Tafsil_To_Show == "tbl_TarafHesab(Moshatry)" || Type_Tafsil_To_Show == "tbl_TarafHesab(TaminKonande)" || Type_Tafsil_To_Show == "tbl_TarafHesab(Karmand)")
                    {
                        // The INNER JOIN returns no row for a counterparty with no matching
                        // tbl_Group_TF row. Rows[0] then throws, the catch shows the message and
                        // the form stays open, with the GlobalVars fields above already
                        // overwritten. This assignment also replaces dtSarfasl; the grid keeps the
                        // table it was bound to.
                        dtSarfasl = sarfasl_class.select("select  Name_Group from tbl_TarafHesab\r\n                                                        INNER JOIN tbl_Group_TF ON\r\n                                                        tbl_TarafHesab.ID_tbl_Group_TF=tbl_Group_TF.ID_tbl_Group_TF\r\n                                                        where ID_tbl_TarafHesab=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        GlobalVars.Global_NameGroup_TarafHesab = dtSarfasl.Rows[0]["Name_Group"].ToString();
                    }
                    // The dialog closes only after every step above has succeeded. Any exception
                    // keeps it open.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // The message shows only ex.Message, so a failed parse and a failed query look
                // alike to the user.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enter goes to btnSave_Click rather than DG_CellDoubleClick, so keyboard selection
        /// ignores the header-row check and relies on Rows.Count and CurrentRow instead.
        /// </summary>
        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData equals Keys.Return only when no modifier is held, so Shift+Enter or
            // Ctrl+Enter does not select.
            if (e.KeyData == Keys.Return)
                btnSave_Click(null, null);
        }

        /// <summary>
        /// Enter in T1 never selects. It only moves focus, and a second Enter in the grid then
        /// selects the current row through DG_KeyDown.
        /// </summary>
        private void T1_KeyDown(object sender, KeyEventArgs e)
        {
            // Focus moves to the grid only if it has rows. On an empty grid the key stays in T1.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                if (DG.Rows.Count > 0)
                    DG.Focus();
            }
        }

        /// <summary>
        /// Only Return is checked here, so the arrow keys stay in T3.
        /// </summary>
        private void T3_KeyDown(object sender, KeyEventArgs e)
        {
            // T3 leaves on Enter only. Down keeps its normal meaning in the box.
            if (e.KeyCode == Keys.Return)
            {
                if (DG.Rows.Count > 0)
                    DG.Focus();
            }
        }

        /// <summary>
        /// Performs the same checks and GlobalVars writes as DG_CellDoubleClick, so changes to one
        /// must be made in both. Rows.Count is checked first because CurrentRow is null on an empty
        /// grid.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Exceptions from parsing, queries or the group lookup are caught here, as in
            // DG_CellDoubleClick, and the dialog stays open.
            try
            {
                // Returning on an empty grid writes nothing, so F2 or Enter with no rows neither
                // closes the dialog nor changes GlobalVars.
                if (!(DG.Rows.Count > 0))
                    return;
                // The hidden Type_EHesab cell decides which table is re-checked. Its value is the
                // table name written by whichever query filled the grid.
                switch (DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString())
                {
                    case "tbl_Sandog":
                        // For example, an ID cell "17" yields a check on ID_tbl_Sandog=17. If that
                        // record was removed after the list was loaded, zero rows come back and
                        // the message below is shown instead of a pick.
                        dtSearch = sarfasl_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                    // The same long.Parse is used as in the tbl_Sandog case, so an empty ID cell
                    // throws before any query runs.
                    case "tbl_Hesab":
                        dtSearch = sarfasl_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                    case "tbl_Tankhah":
                        // As in the double-click handler, this and the following cases place the
                        // ID text in the query without parsing it.
                        dtSearch = sarfasl_class.select("select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                    case "tbl_SA":
                        dtSearch = sarfasl_class.select("select ID_tbl_SA from tbl_SA where ID_tbl_SA=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صاحب سرمایه انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                    // Reached only from "tbl_Sarfasl(All1)" lists, the only ones that include
                    // tbl_Tld_Prj rows.
                    case "tbl_Tld_Prj":
                        dtSearch = sarfasl_class.select("select ID_tbl_Tld_Prj from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".پروژه انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                    case "tbl_Anbar":
                        dtSearch = sarfasl_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                    // Any chart level passes through this one check, because every chart mode
                    // labels its rows "tbl_Sarfasl".
                    case "tbl_Sarfasl":
                        dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                    case "tbl_TarafHesab":
                        dtSearch = sarfasl_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                    // After the last case, a Type_EHesab value with no case goes on to the writes
                    // unchecked.
                    case "tbl_SayerTafsil":
                        dtSearch = sarfasl_class.select("select ID_tbl_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + DG["ID_tbl", DG.CurrentRow.Index].Value.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                }
                // These fields are written only after the existence check above passed.
                GlobalVars.Global_Name_Hesab_Sarfasl = DG["Name_Hesab", DG.CurrentRow.Index].Value.ToString();
                // The remaining writes mirror DG_CellDoubleClick field for field. A caller cannot
                // tell whether the user pressed Enter, F2 or double-clicked.
                GlobalVars.Global_Code_Hesab_Sarfasl = DG["Code_Hesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Type_Hesab = DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Mahiyat_Hesab = "";
                GlobalVars.Global_ID_tbl = DG["ID_tbl", DG.CurrentRow.Index].Value.ToString();
                // Same label-to-tag mapping as in DG_CellDoubleClick; the literals must stay
                // identical in both places.
                if (Call_From_Page == "frmEzafat_Faktor")
                {
                    // Reads the label from the current row; in a UNION list, this is what tells
                    // apart rows of the same counterparty.
                    if (DG["Type_PHesab", DG.CurrentRow.Index].Value.ToString() == "خریدار/مشتری")
                        GlobalVars.Global_Type_TarafHesab_Haz = "tbl_TarafHesab_Moshtary";
                    else if (DG["Type_PHesab", DG.CurrentRow.Index].Value.ToString() == "تامین کننده")
                        GlobalVars.Global_Type_TarafHesab_Haz = "tbl_TarafHesab_TaminKonande";
                    else if (DG["Type_PHesab", DG.CurrentRow.Index].Value.ToString() == "کارمند")
                        GlobalVars.Global_Type_TarafHesab_Haz = "tbl_TarafHesab_Karmand";
                }
                // The four mode strings must match the Load_DT case labels exactly. A role mode
                // added there also needs adding here and in DG_CellDoubleClick, or its picks skip
                // the group lookup.
                if (Type_Tafsil_To_Show == "tbl_TarafHesab(All)" || Type_Tafsil_To_Show == "tbl_TarafHesab(Moshatry)" || Type_Tafsil_To_Show == "tbl_TarafHesab(TaminKonande)" || Type_Tafsil_To_Show == "tbl_TarafHesab(Karmand)")
                {
                    // The same group lookup as in DG_CellDoubleClick. With no joined row, Rows[0]
                    // throws after the fields above were written, and the dialog stays open.
                    dtSarfasl = sarfasl_class.select("select  Name_Group from tbl_TarafHesab\r\n                                                        INNER JOIN tbl_Group_TF ON\r\n                                                        tbl_TarafHesab.ID_tbl_Group_TF=tbl_Group_TF.ID_tbl_Group_TF\r\n                                                        where ID_tbl_TarafHesab=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                    // Reading Rows[0] takes the group from the first joined row.
                    GlobalVars.Global_NameGroup_TarafHesab = dtSarfasl.Rows[0]["Name_Group"].ToString();
                }
                // Close is the last step, so the caller finds every GlobalVars field already set
                // when the dialog goes away.
                Close();
            }
            catch (Exception ex)
            {
                // A failure after the GlobalVars writes started leaves some fields new and some
                // old, and the form open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Records an explicit empty choice. The text fields become "", and Global_ID_tbl becomes
        /// "0" rather than "" so it still parses as a number. Global_Search_Str is left untouched.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            // These writes run without any row check, so Blank works on an empty grid too.
            GlobalVars.Global_Name_Hesab_Sarfasl = "";
            GlobalVars.Global_Code_Hesab_Sarfasl = "";
            GlobalVars.Global_Type_Hesab = "";
            GlobalVars.Global_Mahiyat_Hesab = "";
            GlobalVars.Global_ID_tbl = "0";
            // Both role fields are cleared here, although the selection handlers write them only
            // in certain modes or for the frmEzafat_Faktor caller.
            GlobalVars.Global_NameGroup_TarafHesab = "";
            GlobalVars.Global_Type_TarafHesab_Haz = "";
            // Close is called directly, so Ctrl+B closes the form just as the button does.
            Close();
        }

        /// <summary>
        /// Opens the edit form for the current row's type. Where a permission is looked up, a null
        /// row means the user lacks it: a message is shown and nothing opens. After any dialog
        /// closes, the list is reloaded so edits show up.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Errors from permission lookups, parsing or the editor forms are caught here, and the
            // reload below then does not run.
            try
            {
                // With no rows there is no CurrentRow to read, so Edit does nothing on an empty
                // grid.
                if (!(DG.Rows.Count > 0))
                    return;
                // Only null or not-null matters for this row; none of its fields are read.
                DataRow dataRow;
                // The editor is chosen from the current row's table name, not from the mode, so in
                // a mixed mode each row opens the editor for its own table.
                switch (DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString())
                {
                    case "tbl_Anbar":
                        // The same permission key serves both editing and creating warehouses;
                        // btnNew checks it too.
                        dataRow = GlobalVars.userr_class.GetUserPermission("itmAnbar_Save_Edit");
                        // A null row from GetUserPermission means the key is not granted; the
                        // return then skips both the editor and the reload below.
                        if (dataRow == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This call passes no row ID, unlike the other edit cases.
                        new Etelaate_Paye.fmKala("Anbar").ShowDialog();
                        // The list is reloaded after the warehouse form closes, whatever was done
                        // in it.
                        break;
                    case "tbl_Sandog":
                        // Each case asks GetUserPermission for its own key; for tbl_Sandog the key
                        // is "itmSandog_Save_Edit".
                        dataRow = GlobalVars.userr_class.GetUserPermission("itmSandog_Save_Edit");
                        if (dataRow == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش صندوق را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // int.Parse accepts IDs up to 2147483647. A larger ID throws, and the
                        // catch below reports it.
                        new Etelaate_Paye.frmSandog(int.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;
                    case "tbl_Hesab":
                        // For tbl_Hesab the key is "itmHesab_Save_Edit"; the editor then receives
                        // the row ID as int.
                        dataRow = GlobalVars.userr_class.GetUserPermission("itmHesab_Save_Edit");
                        if (dataRow == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش حساب بانکی را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The "Hesab" argument goes together with the row ID; btnNew passes the
                        // same string with 0.
                        new Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", int.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;
                    case "tbl_Tankhah":
                        // The key for tbl_Tankhah is spelled with a lowercase "t"
                        // ("itmtankhah_Save_Edit"), so any check against it must use the same
                        // spelling.
                        dataRow = GlobalVars.userr_class.GetUserPermission("itmtankhah_Save_Edit");
                        if (dataRow == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش تنخواه گردان را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The tbl_Tankhah ID goes through int.Parse, so an ID above 2147483647
                        // throws and is reported by the catch.
                        new Etelaate_Paye.frmTankhah(int.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;
                    case "tbl_SA":
                        // tbl_SA rows need "itmSaheban_Sarmaye_Save_Edit", the same key New
                        // checks.
                        dataRow = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Save_Edit");
                        if (dataRow == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش صاحب سرمایه را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        new Etelaate_Paye.frmSarmaye_Avalye(int.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;
                    // No permission key is looked up for projects; frmDefine_Project opens
                    // directly, without an ID.
                    case "tbl_Tld_Prj":
                        new Tolid.frmDefine_Project().ShowDialog();
                        break;
                    case "tbl_TarafHesab":
                        // All counterparty rows, whatever their role label, need the single
                        // "itmTarafHesab_Save_Edit" key.
                        dataRow = GlobalVars.userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
                        if (dataRow == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Counterparty IDs are passed as long, which matches the long.Parse used
                        // in the group lookup.
                        new Etelaate_Paye.frmNew_TarafHesab(long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;
                    case "tbl_Sarfasl":
                        // The chart tree opens without the selected row's ID.
                        new frmTreeView_Sarfasl().ShowDialog();
                        // Any Type_EHesab with no case, tbl_SayerTafsil included, falls through to
                        // the reload without opening anything.
                        break;
                }
                // The reload ignores the text in T1 and T3. After an edit, the grid shows the full
                // list while the boxes still show their filter text.
                Load_DT();
                // The grid is rebound to a new table, so the current row goes back to the start
                // and the edited row is no longer highlighted.
                DG.DataSource = dtSarfasl;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Creates a record of the same kind as the current row, so an empty grid offers no way to
        /// create one from here. 0 is passed wherever Edit passes the row's ID. Unlike Edit, this
        /// handler has no try/catch. Load_DT catches its own errors, but an exception from a form
        /// constructor reaches the caller of the click.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // The empty-grid return also prevents a null CurrentRow below.
            if (!(DG.Rows.Count > 0))
                return;
            DataRow dataRow;
            // The kind of record created follows the highlighted row. In "tbl_Sarfasl(All1)", for
            // example, a warehouse row leads to the warehouse form, and a tbl_SA row to
            // frmSarmaye_Avalye with 0.
            switch (DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString())
            {
                case "tbl_Anbar":
                    dataRow = GlobalVars.userr_class.GetUserPermission("itmAnbar_Save_Edit");
                    // The permission checks and message texts match those in Edit, key for key.
                    if (dataRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    new Etelaate_Paye.fmKala("Anbar").ShowDialog();
                    break;
                case "tbl_Sandog":
                    dataRow = GlobalVars.userr_class.GetUserPermission("itmSandog_Save_Edit");
                    if (dataRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش صندوق را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // 0 takes the place of the row ID that Edit passes.
                    new Etelaate_Paye.frmSandog(0).ShowDialog();
                    break;
                case "tbl_Hesab":
                    dataRow = GlobalVars.userr_class.GetUserPermission("itmHesab_Save_Edit");
                    if (dataRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش حساب بانکی را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The same "Hesab" string is passed as in Edit, with 0 instead of the ID.
                    new Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", 0).ShowDialog();
                    break;
                case "tbl_Tankhah":
                    dataRow = GlobalVars.userr_class.GetUserPermission("itmtankhah_Save_Edit");
                    if (dataRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش تنخواه گردان را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The tbl_Tankhah form is opened with 0, as are the tbl_Sandog and tbl_SA
                    // forms.
                    new Etelaate_Paye.frmTankhah(0).ShowDialog();
                    break;
                case "tbl_SA":
                    dataRow = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Save_Edit");
                    if (dataRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش صاحب سرمایه را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    new Etelaate_Paye.frmSarmaye_Avalye(0).ShowDialog();
                    break;
                case "tbl_Tld_Prj":
                    // Projects use the same form for New and Edit, with no ID either way.
                    new Tolid.frmDefine_Project().ShowDialog();
                    break;
                case "tbl_TarafHesab":
                    dataRow = GlobalVars.userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
                    if (dataRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // 0L keeps the long type of the constructor used by Edit.
                    new Etelaate_Paye.frmNew_TarafHesab(0L).ShowDialog();
                    break;
                case "tbl_Sarfasl":
                    // As in Edit, the chart tree opens with no argument, so creating and editing
                    // chart rows look the same from here.
                    new frmTreeView_Sarfasl().ShowDialog();
                    break;
                case "tbl_SayerTafsil":
                    // Only New handles tbl_SayerTafsil. Edit has no case for it and just reloads
                    // the list.
                    new Etelaate_Paye.frmSayerTafsil().ShowDialog();
                    break;
            }
            // The reload again drops any filter typed in T1 or T3, even though the boxes keep
            // their text.
            Load_DT();
            // The new record shows up only if it passes the mode's query. A row created inactive,
            // or outside the top(400) rows, does not appear in the reloaded list.
            DG.DataSource = dtSarfasl;
        }

        /// <summary>
        /// No GlobalVars field is written on this path, so the caller keeps whatever values were
        /// there before the dialog opened.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes without writing any GlobalVars field, the same as Escape.
            Close();
        }

        /// <summary>
        /// Runs when the user types, when Load assigns Global_Search_Str, and when Load calls it
        /// directly. Each run replaces dtSarfasl and rebinds the grid.
        /// </summary>
        private void T1_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke, so each typed character costs one query. Text that
            // trims to empty restores the unfiltered list. Single quotes are doubled for the N''
            // literals. A % or _ typed by the user still acts as a LIKE wildcard, so "5_1" also
            // matches "541".
            if (T1.Text.Trim() != "")
            {
                // The text is trimmed once and its quotes doubled. For example, "  ab'c " becomes
                // ab''c inside N'%ab''c%', which matches the stored text ab'c.
                string search = T1.Text.Trim().Replace("'", "''");
                // The case labels must match Load_DT's, and an unmatched mode leaves dtSarfasl
                // holding whatever list it had before the keystroke.
                switch (Type_Tafsil_To_Show)
                {
                    case "tbl_Sandog":
                        // This is a contains match on code or name. For example, "12" matches the
                        // codes "1203" and "4512".
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True'\r\n                                                          AND (Code_Hesab_Sarfasl_Tafsil_Sandog LIKE N'%" + search + "%' OR Name_Sandog LIKE N'%" + search + "%')");
                        break;
                    case "tbl_Hesab":
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True'\r\n                                                          AND (Code_Hesab_Sarfasl_Tafsil_Hesab LIKE N'%" + search + "%' OR Number_Hesab LIKE N'%" + search + "%')");
                        break;
                    // Here the search covers the tbl_Tankhah code and the joined counterparty
                    // name, the same two fields the grid shows.
                    case "tbl_Tankhah":
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True'\r\n                                                          AND (Code_Hesab_Sarfasl_Tafsil_Tankhah LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')");
                        break;
                    // No State condition, as in the full tbl_SA list, so the filtered list is
                    // always a subset of the unfiltered one.
                    case "tbl_SA":
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA \r\n                                                          where (Code_Hesab_Sarfasl_Tafsil_SA LIKE N'%" + search + "%' OR N_Taraf_SA LIKE N'%" + search + "%')");
                        break;
                    // Active rows only. The match runs on Code_SayerTafsil and Name_SayerTafsil,
                    // the fields shown as code and name.
                    case "tbl_SayerTafsil":
                        dtSarfasl = sarfasl_class.select("select Code_SayerTafsil as Code_Hesab,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil \r\n                                                          where State=N'True' AND (Code_SayerTafsil LIKE N'%" + search + "%' OR Name_SayerTafsil LIKE N'%" + search + "%')");
                        break;
                    case "tbl_TarafHesab":
                        // The cap applies after the text filter, so at most 400 matches are shown.
                        dtSarfasl = sarfasl_class.select("select top(400) Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'طرفحساب' as Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab as ID_tbl\r\n                                                          from tbl_TarafHesab\r\n                                                          where State=N'True' AND (Code_TarafHesab LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')");
                        break;
                    // The role flag and the text filter must both hold, so typing never brings in
                    // counterparties without the buyer flag.
                    case "tbl_TarafHesab(Moshatry)":
                        dtSarfasl = sarfasl_class.select("select top(400) Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'خریدار/مشتری' as Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab as ID_tbl\r\n                                                          from tbl_TarafHesab\r\n                                                          where State=N'True' AND Kharidar_TarafHesab=N'True'\r\n                                                          AND (Code_TarafHesab LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')");
                        break;
                    case "tbl_TarafHesab(TaminKonande)":
                        dtSarfasl = sarfasl_class.select("select top(400) Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تامین کننده' as Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab as ID_tbl\r\n                                                          from tbl_TarafHesab\r\n                                                          where State=N'True' AND Tamin_Konande_TarafHesab=N'True'\r\n                                                          AND (Code_TarafHesab LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')");
                        break;
                    case "tbl_TarafHesab(Karmand)":
                        dtSarfasl = sarfasl_class.select("select top(400) Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'کارمند' as Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab as ID_tbl\r\n                                                          from tbl_TarafHesab\r\n                                                          where State=N'True' AND Karmand_TarafHesab=N'True'\r\n                                                          AND (Code_TarafHesab LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')");
                        break;
                    // The same text filter is placed in each of the three branches. For example,
                    // text found in a code whose counterparty has two flags returns two rows, one
                    // per role label.
                    case "tbl_TarafHesab(All)":
                        dtSarfasl = sarfasl_class.select("select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'خریدار/مشتری' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Kharidar_TarafHesab=N'True'\r\n                                                           AND (Code_TarafHesab LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')union\r\n\r\n                                                           select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'تامین کننده' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Tamin_Konande_TarafHesab=N'True'\r\n                                                           AND (Code_TarafHesab LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')union\r\n\r\n                                                           select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'کارمند' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Karmand_TarafHesab=N'True'\r\n                                                           AND (Code_TarafHesab LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')");
                        break;
                    case "tbl_Sarfasl":
                        // Both conditions must hold: the code starts with the caller's prefix, and
                        // the typed text appears in the code or the name.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where Code_Level_Sarfasl=4 AND Code_Hesab_Sarfasl LIKE N'" + (Show_Tafsil_By_Code_Moein ?? "").Replace("'", "''") + "%' AND (Code_Hesab_Sarfasl LIKE N'%" + search + "%' OR Name_Hesab_Sarfasl LIKE N'%" + search + "%')");
                        break;
                    // A contains match on any level-4 code, with no prefix limit, unlike the
                    // "tbl_Sarfasl" case above.
                    case "tbl_Sarfasl(Tafsil)":
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where Code_Level_Sarfasl=4 AND (Code_Hesab_Sarfasl LIKE N'%" + search + "%' OR Name_Hesab_Sarfasl LIKE N'%" + search + "%')");
                        break;
                    // The parentheses around the two level conditions keep the OR from absorbing
                    // the AND of the text filter.
                    case "tbl_Sarfasl(Moein_Tafsil)":
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where (Code_Level_Sarfasl=3 OR Code_Level_Sarfasl=4)AND (Code_Hesab_Sarfasl LIKE N'%" + search + "%' OR Name_Hesab_Sarfasl LIKE N'%" + search + "%')");
                        break;
                    // Level-1 rows matching the text in code or name.
                    case "tbl_Sarfasl(Group)":
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where (Code_Level_Sarfasl=1)AND (Code_Hesab_Sarfasl LIKE N'%" + search + "%' OR Name_Hesab_Sarfasl LIKE N'%" + search + "%')");
                        break;
                    // Level-2 rows matching the text in code or name.
                    case "tbl_Sarfasl(Koll)":
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب تفصیل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                          where (Code_Level_Sarfasl=2)AND (Code_Hesab_Sarfasl LIKE N'%" + search + "%' OR Name_Hesab_Sarfasl LIKE N'%" + search + "%')");
                        break;
                    case "tbl_Sarfasl(All)":
                        // Chart rows of every level are searched here; only the other tables keep
                        // their State filters.
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                           where (Code_Hesab_Sarfasl LIKE N'%" + search + "%' OR Name_Hesab_Sarfasl LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True'\r\n                                                           AND (Code_Hesab_Sarfasl_Tafsil_Sandog LIKE N'%" + search + "%' OR Name_Sandog LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True'\r\n                                                           AND (Code_Hesab_Sarfasl_Tafsil_Hesab LIKE N'%" + search + "%' OR Number_Hesab LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True'\r\n                                                           AND (Code_Hesab_Sarfasl_Tafsil_Tankhah LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA\r\n                                                           where (Code_Hesab_Sarfasl_Tafsil_SA LIKE N'%" + search + "%' OR N_Taraf_SA LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_SayerTafsil as Code_Hesab,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil\r\n                                                          where State=N'True'\r\n                                                           AND (Code_SayerTafsil LIKE N'%" + search + "%' OR Name_SayerTafsil LIKE N'%" + search + "%')");
                        break;
                    // Each of the nine branches applies the same contains match to its own code
                    // and name columns. tbl_TarafHesab, tbl_Anbar, tbl_Tld_Prj and tbl_SA have no
                    // State condition here.
                    case "tbl_Sarfasl(All1)":
                        dtSarfasl = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl\r\n                                                           where Code_Level_Sarfasl=4 and (Code_Hesab_Sarfasl LIKE N'%" + search + "%' OR Name_Hesab_Sarfasl LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True'\r\n                                                           AND (Code_Hesab_Sarfasl_Tafsil_Sandog LIKE N'%" + search + "%' OR  Name_Sandog LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True'\r\n                                                           AND (Code_Hesab_Sarfasl_Tafsil_Hesab LIKE N'%" + search + "%' OR  Number_Hesab LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True'\r\n                                                           AND (Code_Hesab_Sarfasl_Tafsil_Tankhah LIKE N'%" + search + "%' OR  Name_TarafHesab LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA\r\n                                                           where (Code_Hesab_Sarfasl_Tafsil_SA LIKE N'%" + search + "%' OR  N_Taraf_SA LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Anbar as Code_Hesab,Name_Anbar as Name_Hesab,N'انبار' as Type_PHesab,N'tbl_Anbar' as Type_EHesab,ID_tbl_Anbar as ID_tbl\r\n                                                          from tbl_Anbar\r\n                                                          where (Code_Anbar LIKE N'%" + search + "%' OR  Name_Anbar LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_Tld_Prj as Code_Hesab,Name_Tld_Prj as Name_Hesab,N'پروژه' as Type_PHesab,N'tbl_Tld_Prj' as Type_EHesab,ID_tbl_Tld_Prj as ID_tbl\r\n                                                          from tbl_Tld_Prj\r\n                                                          where (Code_Tld_Prj LIKE N'%" + search + "%' OR  Name_Tld_Prj LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'طرفحساب' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                          from tbl_TarafHesab\r\n                                                          where (Code_TarafHesab LIKE N'%" + search + "%' OR  Name_TarafHesab LIKE N'%" + search + "%')union\r\n\r\n                                                          select Code_SayerTafsil as Code_Hesab,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil\r\n                                                          where State=N'True'\r\n                                                           AND (Code_SayerTafsil LIKE N'%" + search + "%' OR Name_SayerTafsil LIKE N'%" + search + "%')");
                        break;
                    // Same as All1 but with chart levels 3 and 4 and no tbl_Tld_Prj branch,
                    // matching the unfiltered All2 list.
                    case "tbl_Sarfasl(All2)":
                        dtSarfasl = sarfasl_class.select("\r\n                        select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                        from tbl_Sarfasl\r\n                        where (Code_Level_Sarfasl=3 or Code_Level_Sarfasl=4) and (Code_Hesab_Sarfasl LIKE N'%" + search + "%' OR Name_Hesab_Sarfasl LIKE N'%" + search + "%')union\r\n\r\n                        select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                        from tbl_Sandog\r\n                        where State=N'True'\r\n                        AND (Code_Hesab_Sarfasl_Tafsil_Sandog LIKE N'%" + search + "%' OR Name_Sandog LIKE N'%" + search + "%')union\r\n\r\n                        select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                        from tbl_Hesab\r\n                        where State=N'True'\r\n                        AND (Code_Hesab_Sarfasl_Tafsil_Hesab LIKE N'%" + search + "%' OR Number_Hesab LIKE N'%" + search + "%')union\r\n\r\n                        select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                        from tbl_Tankhah\r\n                        inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                        where tbl_Tankhah.State=N'True'\r\n                        AND (Code_Hesab_Sarfasl_Tafsil_Tankhah LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')union\r\n\r\n                        select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                        from tbl_SA\r\n                        where (Code_Hesab_Sarfasl_Tafsil_SA LIKE N'%" + search + "%' OR N_Taraf_SA LIKE N'%" + search + "%')union\r\n\r\n                        select Code_Anbar as Code_Hesab,Name_Anbar as Name_Hesab,N'انبار' as Type_PHesab,N'tbl_Anbar' as Type_EHesab,ID_tbl_Anbar as ID_tbl\r\n                        from tbl_Anbar\r\n                        where (Code_Anbar LIKE N'%" + search + "%' OR Name_Anbar LIKE N'%" + search + "%')union\r\n\r\n                        select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'طرفحساب' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                        from tbl_TarafHesab\r\n                        where (Code_TarafHesab LIKE N'%" + search + "%' OR Name_TarafHesab LIKE N'%" + search + "%')union\r\n\r\n                        select Code_SayerTafsil as Code_Hesab,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                        from tbl_SayerTafsil\r\n                        where State=N'True'\r\n                        AND (Code_SayerTafsil LIKE N'%" + search + "%' OR Name_SayerTafsil LIKE N'%" + search + "%')");
                        break;
                }
            }
            else
                Load_DT();
            // The grid is rebound even when no case matched, and then shows the previous table
            // again. T1 and T3 each replace dtSarfasl, so the box edited last decides the list;
            // their filters never combine. Rebinding also moves the current cell back to the
            // start.
            DG.DataSource = dtSarfasl;
        }

        /// <summary>
        /// Runs only when the user edits T3. Each run replaces dtSarfasl, so it discards any filter
        /// from T1 even though T1 keeps its text.
        /// </summary>
        private void T3_TextChanged(object sender, EventArgs e)
        {
            // Filters by the type label only, and only in the four mixed modes. In any other mode,
            // text typed here rebinds the current list unchanged. Clearing T3 reloads the
            // unfiltered list even while T1 still holds text.
            if (T3.Text.Trim() != "")
            {
                // The text is trimmed and its quotes doubled as in T1, then matched only against
                // the constant label of each branch.
                string search = T3.Text.Trim().Replace("'", "''");
                // Only the four mixed modes have cases. For example, in "tbl_Sandog" mode, typing
                // in T3 rebinds the table that is already shown.
                switch (Type_Tafsil_To_Show)
                {
                    case "tbl_TarafHesab(All)":
                        // Each branch wraps its SELECT in the derived table t because a WHERE
                        // clause cannot refer to a column alias from the same SELECT. The outer
                        // query can then filter on Type_PHesab. Every row of a branch carries the
                        // same constant label, so a branch returns either all of its rows or none.
                        // For example, text found only in the third branch's label keeps that
                        // whole branch and drops the other two whole.
                        dtSarfasl = sarfasl_class.select("select * from\r\n                                                           (select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'خریدار/مشتری' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Kharidar_TarafHesab=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'تامین کننده' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Tamin_Konande_TarafHesab=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,\r\n                                                           N'کارمند' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab\r\n                                                           where tbl_TarafHesab.State=N'True' AND Karmand_TarafHesab=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'");
                        break;
                    case "tbl_Sarfasl(All)":
                        // This has the same derived-table shape as the "tbl_TarafHesab(All)" case:
                        // each branch is kept or dropped whole, according to its label.
                        dtSarfasl = sarfasl_class.select("select * from\r\n                                                           (select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n\r\n                                                           select * from\r\n                                                           (select Code_SayerTafsil as Code_Hesab,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'");
                        break;
                    // Nine derived-table branches, one per source, including warehouses and
                    // projects. Unlike the unfiltered All1 list, the tbl_SayerTafsil branch here
                    // has no State condition, so a matching label lists all of its rows.
                    case "tbl_Sarfasl(All1)":
                        dtSarfasl = sarfasl_class.select("select * from\r\n                                                           (select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl where Code_Level_Sarfasl=4) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Anbar as Code_Hesab,Name_Anbar as Name_Hesab,N'انبار' as Type_PHesab,N'tbl_Anbar' as Type_EHesab,ID_tbl_Anbar as ID_tbl\r\n                                                          from tbl_Anbar) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                          select * from\r\n                                                           (select Code_Tld_Prj as Code_Hesab,Name_Tld_Prj as Name_Hesab,N'پروژه' as Type_PHesab,N'tbl_Tld_Prj' as Type_EHesab,ID_tbl_Tld_Prj as ID_tbl\r\n                                                          from tbl_Tld_Prj) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'طرفحساب' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n\r\n                                                           select * from\r\n                                                           (select Code_SayerTafsil as Code_Hesab,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'");
                        break;
                    // Eight branches, with no project branch. As in the All1 case, tbl_SayerTafsil
                    // rows are not limited by State here.
                    case "tbl_Sarfasl(All2)":
                        dtSarfasl = sarfasl_class.select("select * from\r\n                                                           (select Code_Hesab_Sarfasl as Code_Hesab,Name_Hesab_Sarfasl as Name_Hesab,N'حساب سرفصل' as Type_PHesab,N'tbl_Sarfasl' as Type_EHesab,ID_tbl_Sarfasl as ID_tbl\r\n                                                          from tbl_Sarfasl where (Code_Level_Sarfasl=3 or Code_Level_Sarfasl=4)) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab,Name_Sandog as Name_Hesab,N'صندوق' as Type_PHesab,N'tbl_Sandog' as Type_EHesab,ID_tbl_Sandog as ID_tbl\r\n                                                          from tbl_Sandog\r\n                                                          where State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_Hesab,Number_Hesab as Name_Hesab,N'حساب بانکی' as Type_PHesab,N'tbl_Hesab' as Type_EHesab,ID_tbl_Hesab as ID_tbl\r\n                                                          from tbl_Hesab\r\n                                                          where State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab,Name_TarafHesab as Name_Hesab,N'تنخواه گردان ریالی' as Type_PHesab,N'tbl_Tankhah' as Type_EHesab,ID_tbl_Tankhah as ID_tbl\r\n                                                          from tbl_Tankhah\r\n                                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                          where tbl_Tankhah.State=N'True') as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_Hesab_Sarfasl_Tafsil_SA as Code_Hesab,N_Taraf_SA as Name_Hesab,N'صاحبان سرمایه' as Type_PHesab,N'tbl_SA' as Type_EHesab,ID_tbl_SA as ID_tbl\r\n                                                          from tbl_SA) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                          select * from\r\n                                                           (select Code_Anbar as Code_Hesab,Name_Anbar as Name_Hesab,N'انبار' as Type_PHesab,N'tbl_Anbar' as Type_EHesab,ID_tbl_Anbar as ID_tbl\r\n                                                          from tbl_Anbar) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n                                                           select * from\r\n                                                           (select Code_TarafHesab as Code_Hesab,Name_TarafHesab as Name_Hesab,N'طرفحساب' AS Type_PHesab,N'tbl_TarafHesab' as Type_EHesab,ID_tbl_TarafHesab AS ID_tbl\r\n                                                           from tbl_TarafHesab) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'union\r\n\r\n\r\n                                                           select * from\r\n                                                           (select Code_SayerTafsil as Code_Hesab,Name_SayerTafsil as Name_Hesab,N'سایر تفصیل' as Type_PHesab,N'tbl_SayerTafsil' as Type_EHesab,ID_tbl_SayerTafsil as ID_tbl\r\n                                                          from tbl_SayerTafsil) as t\r\n                                                           where Type_PHesab  LIKE N'%" + search + "%'");
                        break;
                }
            }
            else
                Load_DT();
            // Rebinding resets the grid's current row, so a row selected before typing in T3 is no
            // longer current afterwards.
            DG.DataSource = dtSarfasl;
        }

        /// <summary>
        /// Shortcuts are handled at form level, so F2 in T1 or T3 selects the grid's current row
        /// without moving focus to the grid first.
        /// </summary>
        private void frmSearch_Select_Sarfasl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these shortcuts fire whichever control has focus. Each shortcut
            // works only while its button is Enabled.
            if (e.KeyCode == Keys.F2 && btnSave.Enabled)
                btnSave_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.B && btnBlank.Enabled)
                btnBlank_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled)
                btnEdit_Click(null, null);
            else if (e.KeyCode == Keys.F5 && btnNew.Enabled)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// At this point dtSarfasl may hold the group lookup from a selection rather than the table
        /// the grid was showing.
        /// </summary>
        private void frmSearch_Select_Sarfasl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the tables the two fields point to now are disposed. A list table replaced
            // earlier, possibly still bound to DG, is left to the grid and the form.
            dtSarfasl.Dispose();
            // dtSearch holds at most the last existence check result, or the initial empty table
            // if no selection was attempted.
            dtSearch.Dispose();
        }
    }
}
