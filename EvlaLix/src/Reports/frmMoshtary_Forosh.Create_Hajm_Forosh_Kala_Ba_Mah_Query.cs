/*
 * Builds SQL filter text from the filter rows named in ListForosh and the values typed for them in
 * JugArr. It then runs the stored procedure Proc_Hajm_Forosh with the query name
 * Hajm_Forosh_Kala_Ba_Mah and stores the returned result in dtSearch. Two fragments are built:
 * Where, a chain of "AND(...)" conditions on invoice, customer and amount columns, and strWhere2,
 * product conditions that open with " where(". Where, i and dtSearch are not declared here; they
 * come from the form's other parts or the statically imported GlobalVars, so each call overwrites
 * them. Any exception is shown in a message box instead of propagating.
 */
using FarsiMessageBox;
using System;
using System.Globalization;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {


        /// <summary>
        /// Takes no parameters and reads its input from shared state. Only captions present in
        /// ListForosh select a JugArr row, so a value typed for a filter not in the list is
        /// ignored. On success dtSearch holds the procedure result; on failure dtSearch keeps
        /// whatever it held before.
        /// </summary>
        private void Create_Hajm_Forosh_Kala_Ba_Mah_Query()
        {
            // Anything thrown below lands in the catch. That includes Trim on a null JugArr cell,
            // a JugArr row shorter than the index used, Convert.ToBoolean on text other than
            // "True" or "False", int.Parse on a non-number, and a fiscal-year begin date shorter
            // than four characters.
            try
            {
                // Where is a shared field, so it is cleared first; otherwise conditions from an
                // earlier search would be carried into this one.
                Where = "";
                // Holds only product conditions (Name_Kala, Code_Kala, Ful_Bach_Nam). It stays
                // empty when none are entered, and then an empty third part is sent after the
                // second '@'.
                string strWhere2 = "";
                // The loop counter is the shared field i, not a local, so after the loop i equals
                // ListForosh.Items.Count. Conditions are appended in list order, and a caption
                // listed twice adds its condition twice.
                for (i = 0; i < ListForosh.Items.Count; i++)
                {
                    // The switch compares the item's ToString text with fixed captions. A caption
                    // that matches no case adds nothing, since there is no default branch.
                    string text = ListForosh.Items[i].ToString();
                    switch (text)
                    {
                        // JugArr[0] holds three boolean strings, one per choice. The first true
                        // one wins. Unlike every other case this assigns Where instead of
                        // appending, so it replaces any conditions added by items earlier in
                        // ListForosh; the third choice clears Where and adds no filter.
                        case "نوع فروش":
                            if (Convert.ToBoolean(JugArr[0][0]))
                                Where = "AND(Type_Forosh=N'Forosh_Dakheli')";
                            else if (Convert.ToBoolean(JugArr[0][1]))
                                Where = "AND(Type_Forosh=N'Forosh_Khareji')";
                            else if (Convert.ToBoolean(JugArr[0][2]))
                                Where = "";
                            break;
                        // Text rows follow one pattern with four columns, and only the first
                        // non-blank one is used: [0] exact match, [1] prefix match (value followed
                        // by %), [2] contains match (% on both sides) and [3] the value used as a
                        // LIKE pattern as typed. For example JugArr[1] = {"", "Ab", "", ""}
                        // appends AND(tbl_TarafHesab.Name_TarafHesab LIKE N'Ab%'). All four cells
                        // are trimmed for the test, but the untrimmed value is what goes to
                        // Sql_Text.
                        case "نام مشتری":
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            break;
                        // Same four-column text pattern as the row above, applied to
                        // Code_TarafHesab. The value is compared as Unicode text (N'...'), not as
                        // a number.
                        case "کد مشتری":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3]) + "')";
                            break;
                        // Same text pattern on Name_Group of tbl_Group_TF, so the procedure's
                        // query must include that table under this name.
                        case "گروه مشتری":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0]) + "')";
                            else if (JugArr[3][1].Trim() != "")
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";
                            else if (JugArr[3][2].Trim() != "")
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";
                            else if (JugArr[3][3].Trim() != "")
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3]) + "')";
                            break;
                        // Same text pattern on CodeMelli_TarafHesab.
                        case "شماره ثبت/کد ملی مشتری":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                            break;
                        // Same text pattern on CodeEgtesad_TarafHesab.
                        case "کد اقتصادی مشتری":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(JugArr[5][0]) + "')";
                            else if (JugArr[5][1].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";
                            else if (JugArr[5][2].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";
                            else if (JugArr[5][3].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][3]) + "')";
                            break;
                        // Product conditions go to strWhere2, not Where. This case always starts
                        // its fragment with " where(", whatever strWhere2 already holds.
                        case "نام کالا":
                            if (JugArr[6][0].Trim() != "")
                                strWhere2 = strWhere2 + " where(Name_Kala=N'" + Sql_Text(JugArr[6][0]) + "')";
                            else if (JugArr[6][1].Trim() != "")
                                strWhere2 = strWhere2 + " where(Name_Kala LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                            else if (JugArr[6][2].Trim() != "")
                                strWhere2 = strWhere2 + " where(Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                            else if (JugArr[6][3].Trim() != "")
                                strWhere2 = strWhere2 + " where(Name_Kala LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                            break;
                        // The code and group cases check strWhere2 first. If an earlier product
                        // condition exists they append " AND(...)"; otherwise they open the
                        // fragment with " where(...)". For example, with only a code prefix "12"
                        // the result is " where(Code_Kala LIKE N'12%')".
                        case "کد کالا":
                            if (JugArr[7][0].Trim() != "")
                            {
                                // The leading space keeps the joined text apart from what
                                // strWhere2 already holds, since the pieces are glued without
                                // separators.
                                if (strWhere2 != "")
                                    strWhere2 = strWhere2 + " AND(Code_Kala=N'" + Sql_Text(JugArr[7][0]) + "')";
                                else
                                    strWhere2 = strWhere2 + " where(Code_Kala=N'" + Sql_Text(JugArr[7][0]) + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                if (strWhere2 != "")
                                    strWhere2 = strWhere2 + " AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                                else
                                    strWhere2 = strWhere2 + " where(Code_Kala LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                if (strWhere2 != "")
                                    strWhere2 = strWhere2 + " AND(Code_Kala LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                                else
                                    strWhere2 = strWhere2 + " where(Code_Kala LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                if (strWhere2 != "")
                                    strWhere2 = strWhere2 + " AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                                else
                                    strWhere2 = strWhere2 + " where(Code_Kala LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            }
                            break;
                        // Same AND-or-where choice as the code case, here on Ful_Bach_Nam, using
                        // the same four-column text pattern.
                        case "گروه کالا":
                            if (JugArr[8][0].Trim() != "")
                            {
                                if (strWhere2 != "")
                                    strWhere2 = strWhere2 + " AND(Ful_Bach_Nam=N'" + Sql_Text(JugArr[8][0]) + "')";
                                else
                                    strWhere2 = strWhere2 + " where(Ful_Bach_Nam=N'" + Sql_Text(JugArr[8][0]) + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                if (strWhere2 != "")
                                    strWhere2 = strWhere2 + " AND(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                                else
                                    strWhere2 = strWhere2 + " where(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                if (strWhere2 != "")
                                    strWhere2 = strWhere2 + " AND(Ful_Bach_Nam LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                                else
                                    strWhere2 = strWhere2 + " where(Ful_Bach_Nam LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                if (strWhere2 != "")
                                    strWhere2 = strWhere2 + " AND(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                                else
                                    strWhere2 = strWhere2 + " where(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                            }
                            break;
                        // Back to Where: the same four-column text pattern on Dc_F.
                        case "شرح":
                            if (JugArr[9][0].Trim() != "")
                                Where = Where + "AND(Dc_F=N'" + Sql_Text(JugArr[9][0]) + "')";
                            else if (JugArr[9][1].Trim() != "")
                                Where = Where + "AND(Dc_F LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";
                            else if (JugArr[9][2].Trim() != "")
                                Where = Where + "AND(Dc_F LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";
                            else if (JugArr[9][3].Trim() != "")
                                Where = Where + "AND(Dc_F LIKE N'" + Sql_Text(JugArr[9][3]) + "')";
                            break;
                        // Numeric rows use three columns. [0] is an exact value; if it is blank,
                        // [1] adds a lower bound (>=) and [2] an upper bound (<=), and both can
                        // apply together. For example {"", "100", "250"} appends
                        // AND(Sh_R_Anb>=100) and then AND(Sh_R_Anb<=250), with each value as
                        // Sql_Number returns it. An exact value makes the range cells be ignored.
                        case "شماره رسید انبار":
                            if (JugArr[10][0].Trim() != "")
                                Where = Where + "AND(Sh_R_Anb=" + Sql_Number(JugArr[10][0]) + ")";
                            else
                            {
                                // The two bound checks are separate ifs, not else-ifs, so a
                                // one-sided range (only a minimum or only a maximum) is allowed.
                                if (JugArr[10][1].Trim() != "")
                                    Where = Where + "AND(Sh_R_Anb>=" + Sql_Number(JugArr[10][1]) + ")";
                                if (JugArr[10][2].Trim() != "")
                                    Where = Where + "AND(Sh_R_Anb<=" + Sql_Number(JugArr[10][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern on Sh_Sofa.
                        case "شماره سفارش":
                            if (JugArr[11][0].Trim() != "")
                                Where = Where + "AND(Sh_Sofa=" + Sql_Number(JugArr[11][0]) + ")";
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                    Where = Where + "AND(Sh_Sofa>=" + Sql_Number(JugArr[11][1]) + ")";
                                if (JugArr[11][2].Trim() != "")
                                    Where = Where + "AND(Sh_Sofa<=" + Sql_Number(JugArr[11][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern on Tkh_N_F; the rows down to the
                        // accounting-voucher one differ only in column.
                        case "تخفیف نقدی":
                            if (JugArr[12][0].Trim() != "")
                                Where = Where + "AND(Tkh_N_F=" + Sql_Number(JugArr[12][0]) + ")";
                            else
                            {
                                if (JugArr[12][1].Trim() != "")
                                    Where = Where + "AND(Tkh_N_F>=" + Sql_Number(JugArr[12][1]) + ")";
                                if (JugArr[12][2].Trim() != "")
                                    Where = Where + "AND(Tkh_N_F<=" + Sql_Number(JugArr[12][2]) + ")";
                            }
                            break;
                        case "تخفیف کلی":
                            if (JugArr[13][0].Trim() != "")
                                Where = Where + "AND(Tkh_K_F=" + Sql_Number(JugArr[13][0]) + ")";
                            else
                            {
                                if (JugArr[13][1].Trim() != "")
                                    Where = Where + "AND(Tkh_K_F>=" + Sql_Number(JugArr[13][1]) + ")";
                                if (JugArr[13][2].Trim() != "")
                                    Where = Where + "AND(Tkh_K_F<=" + Sql_Number(JugArr[13][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern on JM_F.
                        case "مالیات":
                            if (JugArr[14][0].Trim() != "")
                                Where = Where + "AND(JM_F=" + Sql_Number(JugArr[14][0]) + ")";
                            else
                            {
                                if (JugArr[14][1].Trim() != "")
                                    Where = Where + "AND(JM_F>=" + Sql_Number(JugArr[14][1]) + ")";
                                if (JugArr[14][2].Trim() != "")
                                    Where = Where + "AND(JM_F<=" + Sql_Number(JugArr[14][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern on JAv_F.
                        case "عوارض":
                            if (JugArr[15][0].Trim() != "")
                                Where = Where + "AND(JAv_F=" + Sql_Number(JugArr[15][0]) + ")";
                            else
                            {
                                if (JugArr[15][1].Trim() != "")
                                    Where = Where + "AND(JAv_F>=" + Sql_Number(JugArr[15][1]) + ")";
                                if (JugArr[15][2].Trim() != "")
                                    Where = Where + "AND(JAv_F<=" + Sql_Number(JugArr[15][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern on J_Hz_F.
                        case "هزینه":
                            if (JugArr[16][0].Trim() != "")
                                Where = Where + "AND(J_Hz_F=" + Sql_Number(JugArr[16][0]) + ")";
                            else
                            {
                                if (JugArr[16][1].Trim() != "")
                                    Where = Where + "AND(J_Hz_F>=" + Sql_Number(JugArr[16][1]) + ")";
                                if (JugArr[16][2].Trim() != "")
                                    Where = Where + "AND(J_Hz_F<=" + Sql_Number(JugArr[16][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern on J_F.
                        case "مبلغ":
                            if (JugArr[17][0].Trim() != "")
                                Where = Where + "AND(J_F=" + Sql_Number(JugArr[17][0]) + ")";
                            else
                            {
                                if (JugArr[17][1].Trim() != "")
                                    Where = Where + "AND(J_F>=" + Sql_Number(JugArr[17][1]) + ")";
                                if (JugArr[17][2].Trim() != "")
                                    Where = Where + "AND(J_F<=" + Sql_Number(JugArr[17][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern on BG_F.
                        case "باقیمانده":
                            if (JugArr[18][0].Trim() != "")
                                Where = Where + "AND(BG_F=" + Sql_Number(JugArr[18][0]) + ")";
                            else
                            {
                                if (JugArr[18][1].Trim() != "")
                                    Where = Where + "AND(BG_F>=" + Sql_Number(JugArr[18][1]) + ")";
                                if (JugArr[18][2].Trim() != "")
                                    Where = Where + "AND(BG_F<=" + Sql_Number(JugArr[18][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern on N_F.
                        case "شماره فاکتور":
                            if (JugArr[19][0].Trim() != "")
                                Where = Where + "AND(N_F=" + Sql_Number(JugArr[19][0]) + ")";
                            else
                            {
                                if (JugArr[19][1].Trim() != "")
                                    Where = Where + "AND(N_F>=" + Sql_Number(JugArr[19][1]) + ")";
                                if (JugArr[19][2].Trim() != "")
                                    Where = Where + "AND(N_F<=" + Sql_Number(JugArr[19][2]) + ")";
                            }
                            break;
                        // Same exact-or-range pattern, but the column is qualified with tbl_FF
                        // because ID_tbl_S1 is given with its table name here.
                        case "عطف سند حسابداری":
                            if (JugArr[20][0].Trim() != "")
                                Where = Where + "AND(tbl_FF.ID_tbl_S1=" + Sql_Number(JugArr[20][0]) + ")";
                            else
                            {
                                if (JugArr[20][1].Trim() != "")
                                    Where = Where + "AND(tbl_FF.ID_tbl_S1>=" + Sql_Number(JugArr[20][1]) + ")";
                                if (JugArr[20][2].Trim() != "")
                                    Where = Where + "AND(tbl_FF.ID_tbl_S1<=" + Sql_Number(JugArr[20][2]) + ")";
                            }
                            break;
                        // Dates follow the numeric layout but are compared as quoted text. A cell
                        // that trims to "/  /" (only the separators) counts as blank as well as an
                        // empty one. The range bounds are compared as strings, so correct results
                        // depend on the date text sorting in the same order as the dates.
                        case "تاریخ فاکتور":
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                                Where = Where + "AND(Dt_F=N'" + Sql_Text(JugArr[21][0]) + "')";
                            else
                            {
                                // The exact date is quoted with N'...', while the bounds use plain
                                // quotes.
                                if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")
                                    Where = Where + "AND(Dt_F>='" + Sql_Text(JugArr[21][1]) + "')";
                                if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")
                                    Where = Where + "AND(Dt_F<='" + Sql_Text(JugArr[21][2]) + "')";
                            }
                            break;
                        // Same date pattern on Dt_C_F, with the same "/  /" blank test.
                        case "تاریخ ثبت فاکتور":
                            if (JugArr[22][0].Trim() != "" && JugArr[22][0].Trim() != "/  /")
                                Where = Where + "AND(Dt_C_F=N'" + Sql_Text(JugArr[22][0]) + "')";
                            else
                            {
                                if (JugArr[22][1].Trim() != "" && JugArr[22][1].Trim() != "/  /")
                                    Where = Where + "AND(Dt_C_F>='" + Sql_Text(JugArr[22][1]) + "')";
                                if (JugArr[22][2].Trim() != "" && JugArr[22][2].Trim() != "/  /")
                                    Where = Where + "AND(Dt_C_F<='" + Sql_Text(JugArr[22][2]) + "')";
                            }
                            break;
                        // JugArr[23] holds two boolean strings: the first filters Conred_F to
                        // 'True', the second to 'False'. If neither is true no filter is added.
                        // The flag is compared as the text 'True' or 'False'.
                        case "فاکتور های کنترل شده/نشده":
                            if (Convert.ToBoolean(JugArr[23][0]))
                                Where += "AND(Conred_F=N'True')";
                            else if (Convert.ToBoolean(JugArr[23][1]))
                                Where += "AND(Conred_F=N'False')";
                            break;
                        // Same two-flag pattern on Haz_Shekan.
                        case "هزینه سرشکن شده/نشده":
                            if (Convert.ToBoolean(JugArr[24][0]))
                                Where += "AND(Haz_Shekan=N'True')";
                            else if (Convert.ToBoolean(JugArr[24][1]))
                                Where += "AND(Haz_Shekan=N'False')";
                            break;
                        // JugArr[25][0] is a boolean string that turns the filter on, and
                        // JugArr[25][1] is the user id. That id is parsed as an integer and
                        // written back as digits before it goes into the condition, so non-numeric
                        // text throws instead of reaching the SQL.
                        case "صادر کننده":
                            if (Convert.ToBoolean(JugArr[25][0]))
                                Where = Where + "AND(tbl_FF.ID_tbl_Users=" + int.Parse(JugArr[25][1]).ToString() + ")";
                            break;
                    }
                }
                // Added after the loop on every call, whatever was selected, so Where is never
                // empty when sent. The leading space separates it from the last condition, which
                // ends in ')'.
                Where += " AND(tbl_FF.Spnd_F=N'False')";
                // The year, Where and strWhere2 are passed joined by '@'. The year is the first four
                // characters of the fiscal year's begin date, so that date string must be at least
                // four characters long or Substring throws and the catch shows the message.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Hajm_Forosh_Kala_Ba_Mah", 0L, Global_ID_tbl_SalMaly, Global_BeginDate_SalMaly.Substring(0, 4) + "@" + Where + "@" + strWhere2, "frmMoshtary_Forosh");
            }
            catch (Exception ex)
            {
                // Shows the exception text in a right-aligned message box with only an OK button.
                // The method then returns normally, so the caller cannot tell from a return value
                // that the search failed.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
