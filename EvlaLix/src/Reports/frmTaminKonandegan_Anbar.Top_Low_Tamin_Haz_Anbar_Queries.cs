/*
 * Builds SQL condition text for four report searches and runs the matching stored procedure for
 * each one. Every builder clears the shared Where field and the shared counter i. It then walks
 * the captions in ListMogayesei_Kharid or ListReport_Anbar, reads the user's inputs from the
 * jagged string array JugArr, and appends one bracketed condition for each caption that has input.
 * The finished string goes to ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors with a
 * procedure name, a mode name and the active fiscal year, and the returned table is stored in
 * dtSearch. JugArr must be filled before a builder runs, and the same row index means a different
 * field in each builder.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{

    public partial class frmTaminKonandegan_Anbar : Form
    {
        #region GeneralWays



        /// <summary>
        /// Builds the condition string for the supplier ranking report from the criteria listed in
        /// ListMogayesei_Kharid. Each JugArr row holds the inputs for one criterion, and the result
        /// is stored in dtSearch for the current fiscal year.
        /// </summary>
        private void Create_Top_Low_Tamin_Query()
        {
            // Everything from resetting the fields to the procedure call sits in one try block. A
            // failure at any step, such as Trim on a null JugArr slot or an index past the end of
            // a shorter row, stops the loop and skips the procedure call.
            try
            {
                // Where and i are fields shared with the other builders, so both are reset here.
                // Otherwise conditions from an earlier run would be added to this one.
                Where = "";
                // The loop below has no initializer, so it starts from whatever value is set here.
                // Without this reset, a previous builder that stopped at a count of 11 would leave
                // i at 11, and a list of 11 captions would then be skipped entirely.
                i = 0;

                // The loop runs once per caption in list order, so conditions appear in Where in
                // the order the criteria are listed. For example, if the date caption comes before
                // the supplier name caption, the date condition comes first in the string.
                for (; i < ListMogayesei_Kharid.Items.Count; i++)
                {
                    // The list holds the captions of the criteria the user picked. Only these
                    // captions add a condition, and any other caption is skipped without an error.
                    switch (ListMogayesei_Kharid.Items[i].ToString())
                    {
                        // The report type is not a filter. Its choice is read after the loop from
                        // JugArr[0].
                        case "نوع گزارش":
                            // Nothing is added for this caption. The flags in JugArr[0] are read
                            // after the loop whatever position this caption holds, and even when
                            // the caption is not in the list at all.
                            break;
                        // Supplier name criteria read JugArr row 1 and compare against
                        // tbl_TarafHesab.Name_TarafHesab. The N prefix makes each literal an
                        // nvarchar value, so non-Latin characters in the typed name are kept.
                        case "نام تامین کننده":
                            // Each text criterion reads four slots in priority order: [0] exact,
                            // [1] starts with, [2] contains, [3] a raw LIKE pattern the user
                            // types. Only the first non-empty slot is used, so filling exact and
                            // contains gives only the exact match.
                            if (JugArr[1][0].Trim() != "")
                            {
                                // Every condition starts with AND and has no leading space, so the
                                // procedure that receives the string is expected to put it after a
                                // condition of its own. The result then reads like "AND(a)AND(b)".
                                Where += @"AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0]) + "')";
                                // This break leaves the switch, not the for loop, so the loop goes
                                // on to the next caption. The else-if chain already stops a second
                                // slot from being read, so this break only skips the case's
                                // closing break.
                                break;
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                // Slot [1] is a prefix match. Typing AB gives
                                // "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'AB%')", which matches
                                // every name that begins with AB.
                                Where += @"AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                                break;
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                // Slot [2] puts % on both sides of the text. AB becomes LIKE
                                // N'%AB%' and matches AB anywhere in the name, including at the
                                // start or the end.
                                Where += @"AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                                break;
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                // Slot [3] gets no added wildcards, so whatever pattern the user
                                // typed is used as it is.
                                Where += @"AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            }
                            // This is reached when slot [3] was used or when all four slots were
                            // blank. In the blank case the caption is in the list but adds no
                            // condition, so picking a criterion without typing a value does not
                            // narrow the report.
                            break;
                        // Supplier code reads row 2 with the same four-slot priority as the name.
                        // The value is quoted with N'' in the same way as a name, so the
                        // comparison is written as text.
                        case "کد تامین کننده":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0]) + "')";
                                break;
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";
                                break;
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";
                                break;
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3]) + "')";
                            }
                            break;
                        // Supplier group reads row 3 and names tbl_Group_TF.Name_Group. The query
                        // that receives this condition must therefore include that table for the
                        // column reference to resolve.
                        case "گروه تامین کننده":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where += @"AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0]) + "')";
                                break;
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                Where += @"AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";
                                break;
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                Where += @"AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";
                                break;
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                Where += @"AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3]) + "')";
                            }
                            break;
                        // Row 4 holds the registration or national code, matched against
                        // CodeMelli_TarafHesab in the same order: exact, prefix, contains, then
                        // the raw pattern.
                        case "شماره ثبت/کد ملی تامین کننده":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0]) + "')";
                                break;
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                                break;
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                                break;
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                            }
                            break;
                        // Row 5 holds the economic code for CodeEgtesad_TarafHesab and uses the
                        // same slot order as the other supplier fields.
                        case "کد اقتصادی تامین کننده":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(JugArr[5][0]) + "')";
                                break;
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";
                                break;
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";
                                break;
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                Where += @"AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][3]) + "')";
                            }
                            break;
                        // Goods name reads row 6 and, like goods code in row 7, uses a bare column
                        // name with no table prefix. It resolves against whichever table in the
                        // procedure's query carries Name_Kala.
                        case "نام کالا":
                            if (JugArr[6][0].Trim() != "")
                            {
                                Where += @"AND(Name_Kala=N'" + Sql_Text(JugArr[6][0]) + "')";
                                break;
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                                break;
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                                break;
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                            }
                            break;
                        // Goods code reads row 7 against Code_Kala with the same exact, prefix,
                        // contains and pattern slots.
                        case "کد کالا":
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where += @"AND(Code_Kala=N'" + Sql_Text(JugArr[7][0]) + "')";
                                break;
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                                break;
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                                break;
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            }
                            break;
                        // Goods group reads row 8 against Ful_Bach_Nam. Because this text starts
                        // with a space, an exact supplier name X followed by an exact group G
                        // reads "AND(tbl_TarafHesab.Name_TarafHesab=N'X')
                        // where(Ful_Bach_Nam=N'G')", with the group text right after the earlier
                        // condition.
                        case "گروه کالا":
                            if (JugArr[8][0].Trim() != "")
                            {
                                // Unlike the other criteria here, the goods group starts with "
                                // where" and not "AND". It seems meant for a separate query inside
                                // the procedure, so it should stay in this form unless the
                                // procedure that reads it is changed too.
                                Where += @" where(Ful_Bach_Nam=N'" + Sql_Text(JugArr[8][0]) + "')";
                                break;
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where += @" where(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                                break;
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where += @" where(Ful_Bach_Nam LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                                break;
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where += @" where(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                            }
                            break;
                        // Warehouse name reads row 9 against Name_Anbar. Like the goods fields, it
                        // has no table prefix.
                        case "نام انبار":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar=N'" + Sql_Text(JugArr[9][0]) + "')";
                                break;
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";
                                break;
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";
                                break;
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[9][3]) + "')";
                            }
                            break;
                        case "تاریخ":
                            // "/  /" is what an empty masked date box holds after Trim, so it
                            // counts as no input. An exact date wins over a range. The from and to
                            // bounds are checked on their own, so either one may be given alone.
                            if (JugArr[10][0].Trim() != "" && JugArr[10][0].Trim() != "/  /")
                            {
                                Where += @"AND(Date_F_Kh=N'" + Sql_Text(JugArr[10][0]) + "')";
                            }
                            else
                            {
                                // When both bounds are given, from F and to T produce
                                // "AND(Date_F_Kh>='F')AND(Date_F_Kh<='T')". Both comparisons are
                                // inclusive, so rows dated exactly F or T are kept.
                                if (JugArr[10][1].Trim() != "" && JugArr[10][1].Trim() != "/  /")
                                {
                                    // Range bounds are compared as strings. This gives a correct
                                    // order only when the dates use a fixed-width year/month/day
                                    // format.
                                    Where += @"AND(Date_F_Kh>='" + Sql_Text(JugArr[10][1]) + "')";
                                }
                                // This check is separate from the from bound. A to date alone adds
                                // a single upper-bound condition, which keeps every earlier date
                                // inside the fiscal year passed to the procedure.
                                if (JugArr[10][2].Trim() != "" && JugArr[10][2].Trim() != "/  /")
                                {
                                    Where += @"AND(Date_F_Kh<='" + Sql_Text(JugArr[10][2]) + "')";
                                }
                            }
                            // A date caption whose three slots are all blank or show the empty
                            // mask adds nothing.
                            break;
                    }
                }


                // The suspended invoice filter and the sort direction are joined with '@'. The
                // text after '@' is taken as the sort order, so changing the separator breaks the
                // procedure. If neither flag is true, no suspend filter or sort is added.
                // Convert.ToBoolean throws when the text is not "True" or "False".
                if (Convert.ToBoolean(JugArr[0][0])) Where += @" AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')@ asc";
                else if (Convert.ToBoolean(JugArr[0][1])) Where += @" AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')@ desc";


                // The 0L id and the form name are passed as given. Global_ID_tbl_SalMaly limits
                // the rows to the active fiscal year.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(@"Proc_Mogayesei_Kharid", @"Top_Low_Tamin", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, @"frmTaminKonandegan_Anbar");

            }
            catch (Exception ex)
            {
                // Any failure, whether a bad boolean text or a procedure error, is shown to the
                // user and not thrown further. dtSearch then keeps its last value.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds filters for the expense invoice report. Main conditions go into Where and invoice
        /// name and date conditions go into Where_Forosh. The two are joined with '@' so the
        /// procedure can apply each part to its own query.
        /// </summary>
        private void Create_Haz_Factors_Query()
        {
            try
            {
                // Where collects the expense account conditions, and below it is also reused to
                // hold the final combined string.
                Where = "";
                // Where_Forosh is a local, so it starts empty on every call. Whether it is empty
                // decides if the next invoice condition opens with " where" or continues with AND.
                string Where_Forosh = "";
                // Reset for the same reason as in the supplier builder, since the loop below has
                // no initializer.
                i = 0;

                // This builder walks the same ListMogayesei_Kharid as the supplier report, so the
                // list must hold this report's captions when it runs.
                for (; i < ListMogayesei_Kharid.Items.Count; i++)
                {
                    // Captions are compared as exact strings. A caption with an extra space or a
                    // different character matches no case, and its inputs are ignored.
                    switch (ListMogayesei_Kharid.Items[i].ToString())
                    {
                        // Supplier and goods criteria may be in the shared list, but they do not
                        // apply to this report and add nothing.
                        case "نوع گزارش":
                            break;
                        case "نام تامین کننده":
                            break;
                        case "کد تامین کننده":
                            break;
                        case "گروه تامین کننده":
                            break;
                        case "شماره ثبت/کد ملی تامین کننده":
                            break;
                        case "کد اقتصادی تامین کننده":
                            break;
                        case "نام کالا":
                            break;
                        case "نام فاکتور/نوع فاکتور":
                            // These JugArr indexes match this report's layout and not the supplier
                            // report's. The same index means a different field in each builder.
                            if (JugArr[7][0].Trim() != "")
                            {
                                // The ternary picks the prefix. On an empty Where_Forosh it writes
                                // " where", otherwise "AND" with no leading space. For example, a
                                // from date F followed by type A gives "
                                // where(Datee>='F')AND(Typee=N'A')".
                                Where_Forosh += (Where_Forosh == "" ? " where" : "AND") + @"(Typee=N'" + Sql_Text(JugArr[7][0]) + "')";
                                break;
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                // Slot [1] is a prefix match on Typee, so typing A matches every
                                // invoice type that begins with A.
                                Where_Forosh += (Where_Forosh == "" ? " where" : "AND") + @"(Typee LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                                break;
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                Where_Forosh += (Where_Forosh == "" ? " where" : "AND") + @"(Typee LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                                break;
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                Where_Forosh += (Where_Forosh == "" ? " where" : "AND") + @"(Typee LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            }
                            // Blank slots leave Where_Forosh unchanged, so a later date condition
                            // still opens with " where".
                            break;
                        // Expense account name and code go into Where with a leading AND, unlike
                        // the invoice conditions, because Where is the part placed before '@' in
                        // the combined string.
                        case "نام حساب هزینه":
                            if (JugArr[8][0].Trim() != "")
                            {
                                Where += @"AND(N_Hst_Haz_F=N'" + Sql_Text(JugArr[8][0]) + "')";
                                break;
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where += @"AND(N_Hst_Haz_F LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                                break;
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where += @"AND(N_Hst_Haz_F LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                                break;
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where += @"AND(N_Hst_Haz_F LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                            }
                            break;
                        // Row 9 holds the expense account code, compared against C_Hst_Haz_F with
                        // the same four-slot priority.
                        case "کد حساب هزینه":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where += @"AND(C_Hst_Haz_F=N'" + Sql_Text(JugArr[9][0]) + "')";
                                break;
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where += @"AND(C_Hst_Haz_F LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";
                                break;
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where += @"AND(C_Hst_Haz_F LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";
                                break;
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where += @"AND(C_Hst_Haz_F LIKE N'" + Sql_Text(JugArr[9][3]) + "')";
                            }
                            break;
                        case "تاریخ فاکتور":
                            if (JugArr[10][0].Trim() != "" && JugArr[10][0].Trim() != "/  /")
                            {
                                // The first condition in Where_Forosh must start with "where" and
                                // later ones with "AND". Invoice type conditions follow the same
                                // rule.
                                if (Where_Forosh == "") Where_Forosh += " where(Datee=N'" + Sql_Text(JugArr[10][0]) + "')";
                                else Where_Forosh += @" AND(Datee=N'" + Sql_Text(JugArr[10][0]) + "')";
                            }
                            else
                            {
                                // With no invoice type condition before it, the from bound opens
                                // Where_Forosh, and the to bound then sees a non-empty string and
                                // adds " AND". Bounds F and T give " where(Datee>='F')
                                // AND(Datee<='T')".
                                if (JugArr[10][1].Trim() != "" && JugArr[10][1].Trim() != "/  /")
                                {
                                    if (Where_Forosh == "") Where_Forosh += " where(Datee>='" + Sql_Text(JugArr[10][1]) + "')";
                                    else Where_Forosh += @" AND(Datee>='" + Sql_Text(JugArr[10][1]) + "')";
                                }
                                if (JugArr[10][2].Trim() != "" && JugArr[10][2].Trim() != "/  /")
                                {
                                    // A to bound alone opens Where_Forosh with " where", so the
                                    // range may have only an upper end.
                                    if (Where_Forosh == "") Where_Forosh += " where(Datee<='" + Sql_Text(JugArr[10][2]) + "')";
                                    else Where_Forosh += @" AND(Datee<='" + Sql_Text(JugArr[10][2]) + "')";
                                }
                            }
                            break;
                    }
                }
                // The '@' separator is always written, even when both parts are empty. This keeps
                // the split in the procedure predictable.
                Where = Where + "@" + Where_Forosh;


                // Runs Proc_Mogayesei_Forosh in mode Haz_Factors with the combined text. An
                // account name H and an invoice type A give "AND(N_Hst_Haz_F=N'H')@
                // where(Typee=N'A')".
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(@"Proc_Mogayesei_Forosh", @"Haz_Factors", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, @"frmTaminKonandegan_Anbar");
            }
            catch (Exception ex)
            {
                // If the procedure call throws, Where already holds the combined text with '@'.
                // The next builder clears it before using it.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds filters for the warehouse receipt voucher report from ListReport_Anbar. Receipt
        /// numbers are compared as numbers and the other fields as text.
        /// </summary>
        private void Create_RAnbar_Query()
        {
            try
            {
                // Where starts empty so that only this report's receipt conditions reach
                // Proc_Rsd_HV_Anb.
                Where = "";
                // The counter is cleared because the loop below continues from the field's current
                // value.
                i = 0;

                // This loop walks ListReport_Anbar, a different list from the one used by the two
                // builders above, so the JugArr rows are read by this report's captions.
                for (; i < ListReport_Anbar.Items.Count; i++)
                {
                    switch (ListReport_Anbar.Items[i].ToString())
                    {
                        case "شماره":
                            // The exact number wins and ends the case. A from bound and a to bound
                            // can be given together, for example from 10 and to 20 gives
                            // "AND(N_Rsd>=10)AND(N_Rsd<=20)".
                            if (JugArr[0][0].Trim() != "")
                            {
                                // Unlike the text fields, the value is inserted without quotes or
                                // an N prefix, so N_Rsd is compared as a number and not as text.
                                Where += @"AND(N_Rsd=" + Sql_Number(JugArr[0][0]) + ")";
                                break;
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                // If the text is not numeric, Sql_Number gives NULL, so the
                                // comparison is false and no voucher is returned. No error is
                                // raised.
                                Where += @"AND(N_Rsd>=" + Sql_Number(JugArr[0][1]) + ")";
                            }
                            // The to bound uses a separate if and not an else-if. It therefore
                            // runs after a from bound and also on its own, and only the break in
                            // the exact case skips it.
                            if (JugArr[0][2].Trim() != "")
                            {
                                Where += @"AND(N_Rsd<=" + Sql_Number(JugArr[0][2]) + ")";
                            }
                            break;
                        // Warehouse reads row 1 against Name_Anbar with the exact, prefix,
                        // contains and pattern slots.
                        case "انبار":
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar=N'" + Sql_Text(JugArr[1][0]) + "')";
                                break;
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                                break;
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                                break;
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            }
                            break;
                        // Deliverer name reads row 2 against the bare Name_TarafHesab column. The
                        // supplier report instead writes tbl_TarafHesab.Name_TarafHesab.
                        case "تحویل دهنده":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab=N'" + Sql_Text(JugArr[2][0]) + "')";
                                break;
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";
                                break;
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";
                                break;
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3]) + "')";
                            }
                            break;
                        // Deliverer code reads row 3 against Code_TarafHesab with the same slot
                        // order.
                        case "کد تحویل دهنده":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab=N'" + Sql_Text(JugArr[3][0]) + "')";
                                break;
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";
                                break;
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";
                                break;
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab LIKE N'" + Sql_Text(JugArr[3][3]) + "')";
                            }
                            break;
                        // Carrier name reads row 4 against Name_TarafHesab_Haml_Konande, a
                        // separate column from the deliverer name.
                        case "حمل کننده":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab_Haml_Konande=N'" + Sql_Text(JugArr[4][0]) + "')";
                                break;
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab_Haml_Konande LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                                break;
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab_Haml_Konande LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                                break;
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab_Haml_Konande LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                            }
                            break;
                        // Carrier code reads row 5 against Code_TarafHesab_Haml_Konande.
                        case "کد حمل کننده":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab_Haml_Konande=N'" + Sql_Text(JugArr[5][0]) + "')";
                                break;
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab_Haml_Konande LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";
                                break;
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab_Haml_Konande LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";
                                break;
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab_Haml_Konande LIKE N'" + Sql_Text(JugArr[5][3]) + "')";
                            }
                            break;
                        // Goods name reads row 6, the same row and column as in the supplier
                        // report.
                        case "نام کالا":
                            if (JugArr[6][0].Trim() != "")
                            {
                                Where += @"AND(Name_Kala=N'" + Sql_Text(JugArr[6][0]) + "')";
                                break;
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                                break;
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                                break;
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                            }
                            break;
                        // Goods code reads row 7 against Code_Kala.
                        case "کد کالا":
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where += @"AND(Code_Kala=N'" + Sql_Text(JugArr[7][0]) + "')";
                                break;
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                                break;
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                                break;
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            }
                            break;
                        case "تاریخ":
                            // Same date rule as the number field: an exact date, or an optional
                            // from bound and to bound. An empty mask "/  /" counts as missing.
                            if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")
                            {
                                // An exact date breaks out of the case, so the bounds in slots [1]
                                // and [2] are skipped. This gives the same result as the if/else
                                // in the supplier builder.
                                Where += @"AND(Dt_Rsd=N'" + Sql_Text(JugArr[8][0]) + "')";
                                break;
                            }
                            else if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")
                            {
                                // Bounds F and T give "AND(Dt_Rsd>='F')AND(Dt_Rsd<='T')". Both are
                                // inclusive text comparisons.
                                Where += @"AND(Dt_Rsd>='" + Sql_Text(JugArr[8][1]) + "')";
                            }
                            if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")
                            {
                                Where += @"AND(Dt_Rsd<='" + Sql_Text(JugArr[8][2]) + "')";
                            }
                            break;
                        case "صادر کننده":
                            // Slot [0] is the "issued by" flag and slot [1] the user id. int.Parse
                            // throws when the id is empty or not numeric, and the catch below then
                            // stops the whole query.
                            if (Convert.ToBoolean(JugArr[9][0]))
                            {
                                // The id is parsed and turned back into text, so only a valid int
                                // reaches the condition. int.Parse accepts surrounding whitespace
                                // and a sign, so " 42 " becomes "AND(ID_tbl_Users=42)".
                                Where += @"AND(ID_tbl_Users=" + int.Parse(JugArr[9][1]).ToString() + ")";
                            }
                            // When the flag is false, slot [1] is not read and may hold any text.
                            // Convert.ToBoolean accepts True or False in any letter case, and
                            // throws FormatException on an empty slot [0].
                            break;
                    }
                }
                // The trailing space is added to the string sent to the procedure and does not
                // change which rows match.
                Where += @" ";

                // Receipts run Proc_Rsd_HV_Anb in mode Print_Rsd. The issue builder calls the same
                // procedure and passes Print_HV in this position.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(@"Proc_Rsd_HV_Anb", @"Print_Rsd", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, @"frmTaminKonandegan_Anbar");
            }
            catch (Exception ex)
            {
                // The message box uses the same Persian caption and button texts as the other
                // builders, with right-aligned text.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same as the receipt builder but for issue vouchers: N_HV and Dt_HV take the place of
        /// N_Rsd and Dt_Rsd, and the receiver and storekeeper take the place of the deliverer and
        /// carrier.
        /// </summary>
        private void Create_HAnbar_Query()
        {
            try
            {
                // Where is cleared so that no receipt or supplier conditions carry over into the
                // issue query.
                Where = "";
                // The loop below starts from this value because it has no initializer.
                i = 0;

                for (; i < ListReport_Anbar.Items.Count; i++)
                {
                    switch (ListReport_Anbar.Items[i].ToString())
                    {
                        case "شماره":
                            // The number layout matches the receipt builder but targets N_HV. An
                            // exact number ends the case, and otherwise the from and to bounds are
                            // added independently, so giving only a to bound adds just the N_HV<=
                            // condition.
                            if (JugArr[0][0].Trim() != "")
                            {
                                Where += @"AND(N_HV=" + Sql_Number(JugArr[0][0]) + ")";
                                break;
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                Where += @"AND(N_HV>=" + Sql_Number(JugArr[0][1]) + ")";
                            }
                            if (JugArr[0][2].Trim() != "")
                            {
                                Where += @"AND(N_HV<=" + Sql_Number(JugArr[0][2]) + ")";
                            }
                            break;
                        case "انبار":
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar=N'" + Sql_Text(JugArr[1][0]) + "')";
                                break;
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                                break;
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                                break;
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where += @"AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            }
                            break;
                        // Receiver name reads row 2 against Name_TarafHesab, the same column that
                        // the receipt builder filters for the deliverer.
                        case "تحویل گیرنده":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab=N'" + Sql_Text(JugArr[2][0]) + "')";
                                break;
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";
                                break;
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";
                                break;
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3]) + "')";
                            }
                            break;
                        // Receiver code reads row 3 against Code_TarafHesab.
                        case "کد تحویل گیرنده":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab=N'" + Sql_Text(JugArr[3][0]) + "')";
                                break;
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";
                                break;
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";
                                break;
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab LIKE N'" + Sql_Text(JugArr[3][3]) + "')";
                            }
                            break;
                        // Storekeeper name reads row 4 against Name_TarafHesab_AnabarDar, in the
                        // position the receipt builder uses for the carrier.
                        case "انبار دار":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab_AnabarDar=N'" + Sql_Text(JugArr[4][0]) + "')";
                                break;
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab_AnabarDar LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                                break;
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab_AnabarDar LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                                break;
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where += @"AND(Name_TarafHesab_AnabarDar LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                            }
                            break;
                        // Storekeeper code reads row 5 against Code_TarafHesab_AnabarDar.
                        case "کد انباردار":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab_AnabarDar=N'" + Sql_Text(JugArr[5][0]) + "')";
                                break;
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab_AnabarDar LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";
                                break;
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab_AnabarDar LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";
                                break;
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                Where += @"AND(Code_TarafHesab_AnabarDar LIKE N'" + Sql_Text(JugArr[5][3]) + "')";
                            }
                            break;
                        // Goods name and code, in rows 6 and 7, are built the same way in all
                        // three goods-aware builders.
                        case "نام کالا":
                            if (JugArr[6][0].Trim() != "")
                            {
                                Where += @"AND(Name_Kala=N'" + Sql_Text(JugArr[6][0]) + "')";
                                break;
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                                break;
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                                break;
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                Where += @"AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                            }
                            break;
                        case "کد کالا":
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where += @"AND(Code_Kala=N'" + Sql_Text(JugArr[7][0]) + "')";
                                break;
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                                break;
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                                break;
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                Where += @"AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            }
                            break;
                        case "تاریخ":
                            // Row 8 holds the issue date. An exact date breaks before the bounds,
                            // and otherwise from and to are each optional inclusive text
                            // comparisons on Dt_HV.
                            if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")
                            {
                                Where += @"AND(Dt_HV=N'" + Sql_Text(JugArr[8][0]) + "')";
                                break;
                            }
                            else if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")
                            {
                                Where += @"AND(Dt_HV>='" + Sql_Text(JugArr[8][1]) + "')";
                            }
                            if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")
                            {
                                Where += @"AND(Dt_HV<='" + Sql_Text(JugArr[8][2]) + "')";
                            }
                            break;
                        case "صادر کننده":
                            // Row 9 is read as in the receipt builder. The flag must parse as a
                            // boolean, and when it is true the id in slot [1] must parse as an
                            // int.
                            if (Convert.ToBoolean(JugArr[9][0]))
                            {
                                Where += @"AND(ID_tbl_Users=" + int.Parse(JugArr[9][1]).ToString() + ")";
                            }
                            // When the flag is false, no user condition is added, so vouchers from
                            // every issuer are included.
                            break;
                    }
                }
                // Where always holds a string here, so the null fallback does nothing.
                Where = Where ?? "";

                // The caller name passed here is frmRasid_Anbar, not this form's name. Any logic
                // in the procedure that depends on the caller sees that name.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(@"Proc_Rsd_HV_Anb", @"Print_HV", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, @"frmRasid_Anbar");
            }
            catch (Exception ex)
            {
                // Parse errors and procedure errors both end here. dtSearch is not set again, so
                // the previous result stays in it.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

    }
}
