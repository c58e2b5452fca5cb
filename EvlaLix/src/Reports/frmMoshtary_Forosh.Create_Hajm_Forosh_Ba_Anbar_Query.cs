/*
 * Builds SQL filter text for a sales-volume-by-warehouse report from the filters the user picked,
 * then runs the report query. Each item in ListForosh picks one row of the filter array and adds
 * "AND(...)" conditions to one of five accumulators. Customer, product, receipt and order
 * conditions go to the shared field Where. Warehouse conditions go to Anbar. Invoice-level
 * conditions go in parallel to three strings whose columns end in _F, _FBB and _Z. After the loop,
 * Anbar, an "@" marker and the other conditions are joined into one string and passed with the
 * page mode to the stored procedure Proc_Hajm_Forosh, and the result lands in dtSearch.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Reports {
    /// <summary>
    /// این فرم ایجاد گزارشات فروش می باشد
    /// </summary>
    /// <remarks>
    /// این فرم ایجاد گزارشات فروش می باشد
    /// </remarks>
    public partial class frmMoshtary_Forosh : Form {
        #region --------------------------------------------------------------------- Dorost
        #region --------------------------------------------------------- Method
        #region ---------------------------------------------------- Privates
        /// <summary>
        /// این روال با توجه به فیلترها و باقی جسته ها، کوئری تهیه و سپس ایجاد گزارش می نماید.
        /// </summary>
        /// <remarks>
        /// این روال با توجه به فیلترها و باقی جسته ها، کوئری تهیه و سپس ایجاد گزارش می نماید.
        /// </remarks>
        void Create_Hajm_Forosh_Ba_Anbar_Query() {
            try {
                // Every row index used below reads this local array, which is the value returned
                // by Escape_Quotes; it hides the field of the same name for the rest of the
                // method. Each row holds the cells for one filter, and every cell that is read
                // must be non-null, because Trim runs before each emptiness test. A null cell
                // throws and ends up in the catch block.
                string[][] JugArr = Escape_Quotes(this.JugArr);
                // Where is a form field, not a local, and every branch appends to it, so it must
                // be cleared here or conditions from an earlier report run would pile up in this
                // one.
                Where = "";
                string Anbar, Where_N_F, Where_N_FBB, Where_N_Z;

                // Anbar gathers only warehouse-name conditions. The three Where_N_* strings get
                // the same condition each time, written against the F, FBB and Z column sets, so
                // they always grow in step with each other.
                Anbar = ""; Where_N_F = ""; Where_N_FBB = ""; Where_N_Z = "";
                // The loop counter i is a form field. The order of items in ListForosh sets the
                // order of the fragments. A filter name listed twice has its condition appended
                // twice, which changes only the length of the text, not its result.
                for(i = 0 ; i <= ListForosh.Items.Count - 1 ; i++) {
                    // The switch matches the visible Persian caption exactly. A caption that
                    // matches no case adds nothing and raises no error.
                    switch(ListForosh.Items[i].ToString()) {
                #region ----------------------------------------------------------- نوع فروش

                        case "نوع فروش":
                            break;
                #endregion
                #region ----------------------------------------------------------- نام مشتری

                        // Row 1 holds four text cells, and the first non-empty cell wins: cell 0
                        // means exact match, cell 1 means starts with, cell 2 means contains, and
                        // cell 3 is used as a raw LIKE pattern. For example, row {"", "Ali", "",
                        // ""} appends AND(tbl_TarafHesab.Name_TarafHesab LIKE N'Ali%'). If all
                        // four cells are blank, no condition is added.
                        case "نام مشتری":
                            if(string.IsNullOrEmpty(JugArr[1][0].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + JugArr[1][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[1][1].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[1][2].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + JugArr[1][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[1][3].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- کد مشتری

                        // Uses the same four-cell pattern as the customer name, read from row 2
                        // against tbl_TarafHesab.Code_TarafHesab. The code is compared as Unicode
                        // text (N'...'), not as a number.
                        case "کد مشتری":
                            if(string.IsNullOrEmpty(JugArr[2][0].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + JugArr[2][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[2][1].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[2][2].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + JugArr[2][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[2][3].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- گروه مشتری

                        // Row 3 filters on tbl_Group_TF.Name_Group with the same exact,
                        // starts-with, contains and raw-pattern order, and the first non-empty
                        // cell wins.
                        case "گروه مشتری":
                            if(string.IsNullOrEmpty(JugArr[3][0].Trim()) == false) {
                                Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + JugArr[3][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[3][1].Trim()) == false) {
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[3][2].Trim()) == false) {
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + JugArr[3][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[3][3].Trim()) == false) {
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- شماره ثبت/کد ملی مشتری

                        // Row 4 filters on CodeMelli_TarafHesab as text, with the same four-cell
                        // rules as the other customer filters.
                        case "شماره ثبت/کد ملی مشتری":
                            if(string.IsNullOrEmpty(JugArr[4][0].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + JugArr[4][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[4][1].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[4][2].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + JugArr[4][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[4][3].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- کد اقتصادی مشتری

                        // Row 5 filters on CodeEgtesad_TarafHesab as text, with the same four-cell
                        // rules.
                        case "کد اقتصادی مشتری":
                            if(string.IsNullOrEmpty(JugArr[5][0].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + JugArr[5][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[5][1].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[5][2].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + JugArr[5][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[5][3].Trim()) == false) {
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- نام کالا

                        // Row 6 filters on product name. The column name has no table prefix, and
                        // each fragment starts with a space. Like the customer filters, it goes
                        // into the shared Where string, so it reaches every final filter string.
                        case "نام کالا":
                            if(string.IsNullOrEmpty(JugArr[6][0].Trim()) == false) {
                                Where = Where + " AND(Name_Kala=N'" + JugArr[6][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[6][1].Trim()) == false) {
                                Where = Where + " AND(Name_Kala LIKE N'" + JugArr[6][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[6][2].Trim()) == false) {
                                Where = Where + " AND(Name_Kala LIKE N'%" + JugArr[6][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[6][3].Trim()) == false) {
                                Where = Where + " AND(Name_Kala LIKE N'" + JugArr[6][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- کد کالا

                        // Row 7 filters on Code_Kala without a table prefix, with the same
                        // four-cell text rules.
                        case "کد کالا":
                            if(string.IsNullOrEmpty(JugArr[7][0].Trim()) == false) {
                                Where = Where + " AND(Code_Kala=N'" + JugArr[7][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[7][1].Trim()) == false) {
                                Where = Where + " AND(Code_Kala LIKE N'" + JugArr[7][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[7][2].Trim()) == false) {
                                Where = Where + " AND(Code_Kala LIKE N'%" + JugArr[7][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[7][3].Trim()) == false) {
                                Where = Where + " AND(Code_Kala LIKE N'" + JugArr[7][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- گروه کالا

                        // Row 8 filters on Ful_Bach_Nam with the four-cell text rules. The result
                        // joins the shared Where conditions.
                        case "گروه کالا":
                            if(string.IsNullOrEmpty(JugArr[8][0].Trim()) == false) {
                                Where = Where + " AND(Ful_Bach_Nam=N'" + JugArr[8][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[8][1].Trim()) == false) {
                                Where = Where + " AND(Ful_Bach_Nam LIKE N'" + JugArr[8][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[8][2].Trim()) == false) {
                                Where = Where + " AND(Ful_Bach_Nam LIKE N'%" + JugArr[8][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[8][3].Trim()) == false) {
                                Where = Where + " AND(Ful_Bach_Nam LIKE N'" + JugArr[8][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- نام انبار

                        // Row 9 is the only filter written to Anbar instead of Where. That keeps
                        // the warehouse conditions to the left of the "@" marker when the final
                        // strings are joined after the loop.
                        case "نام انبار":
                            if(string.IsNullOrEmpty(JugArr[9][0].Trim()) == false) {
                                Anbar = Anbar + "AND(Name_Anbar=N'" + JugArr[9][0].Trim() + "')";
                            }else if(string.IsNullOrEmpty(JugArr[9][1].Trim()) == false) {
                                Anbar = Anbar + "AND(Name_Anbar LIKE N'" + JugArr[9][1].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[9][2].Trim()) == false) {
                                Anbar = Anbar + "AND(Name_Anbar LIKE N'%" + JugArr[9][2].Trim() + "%')";
                            }else if(string.IsNullOrEmpty(JugArr[9][3].Trim()) == false) {
                                Anbar = Anbar + "AND(Name_Anbar LIKE N'" + JugArr[9][3].Trim() + "')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- شماره رسید انبار

                        // This is a numeric filter. Cell 0 gives an exact value. Otherwise cell 1
                        // is a lower bound and cell 2 an upper bound, and either one or both may
                        // apply. The values go in without quotes, so they must be valid SQL
                        // numbers. For example, {"", "5", "20"} gives
                        // AND(Sh_R_Anb>=5)AND(Sh_R_Anb<=20).
                        case "شماره رسید انبار":
                            if(string.IsNullOrEmpty(JugArr[10][0].Trim()) == false) {
                                Where = Where + "AND(Sh_R_Anb=" + JugArr[10][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[10][1].Trim()) == false) {
                                    Where = Where + "AND(Sh_R_Anb>=" + JugArr[10][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[10][2].Trim()) == false) {
                                    Where = Where + "AND(Sh_R_Anb<=" + JugArr[10][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- شماره سفارش

                        // Row 11 filters the order number, with the same exact-or-range rules and
                        // unquoted values as the receipt number.
                        case "شماره سفارش":
                            if(string.IsNullOrEmpty(JugArr[11][0].Trim()) == false) {
                                Where = Where + "AND(Sh_Sofa=" + JugArr[11][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[11][1].Trim()) == false) {
                                    Where = Where + "AND(Sh_Sofa>=" + JugArr[11][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[11][2].Trim()) == false) {
                                    Where = Where + "AND(Sh_Sofa<=" + JugArr[11][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- تخفیف نقدی

                        // Row 12 is the first invoice-level filter. Each condition is written
                        // three times, once for each of the Tkh_N_F, Tkh_N_FBB and Tkh_N_Z
                        // columns, so the three accumulators carry matching conditions. Cell 0
                        // gives an exact value, and cells 1 and 2 give the bounds.
                        case "تخفیف نقدی":
                            if(string.IsNullOrEmpty(JugArr[12][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(Tkh_N_F=" + JugArr[12][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(Tkh_N_FBB=" + JugArr[12][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(Tkh_N_Z=" + JugArr[12][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[12][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(Tkh_N_F>=" + JugArr[12][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(Tkh_N_FBB>=" + JugArr[12][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(Tkh_N_Z>=" + JugArr[12][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[12][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(Tkh_N_F<=" + JugArr[12][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(Tkh_N_FBB<=" + JugArr[12][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(Tkh_N_Z<=" + JugArr[12][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- تخفیف کلی

                        // Row 13 works like the discount filter above, on the Tkh_K_F, Tkh_K_FBB
                        // and Tkh_K_Z columns, with exact-or-range rules.
                        case "تخفیف کلی":
                            if(string.IsNullOrEmpty(JugArr[13][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(Tkh_K_F=" + JugArr[13][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(Tkh_K_FBB=" + JugArr[13][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(Tkh_K_Z=" + JugArr[13][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[13][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(Tkh_K_F>=" + JugArr[13][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(Tkh_K_FBB>=" + JugArr[13][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(Tkh_K_Z>=" + JugArr[13][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[13][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(Tkh_K_F<=" + JugArr[13][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(Tkh_K_FBB<=" + JugArr[13][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(Tkh_K_Z<=" + JugArr[13][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- مالیات

                        // Row 14 gives a tax amount, matched exactly or by range on JM_F, JM_FBB
                        // and JM_Z. The values are not quoted.
                        case "مالیات":
                            if(string.IsNullOrEmpty(JugArr[14][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(JM_F=" + JugArr[14][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(JM_FBB=" + JugArr[14][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(JM_Z=" + JugArr[14][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[14][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(JM_F>=" + JugArr[14][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(JM_FBB>=" + JugArr[14][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(JM_Z>=" + JugArr[14][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[14][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(JM_F<=" + JugArr[14][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(JM_FBB<=" + JugArr[14][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(JM_Z<=" + JugArr[14][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- عوارض

                        // Row 15 gives a duty amount, matched exactly or by range on JAv_F,
                        // JAv_FBB and JAv_Z.
                        case "عوارض":
                            if(string.IsNullOrEmpty(JugArr[15][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(JAv_F=" + JugArr[15][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(JAv_FBB=" + JugArr[15][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(JAv_Z=" + JugArr[15][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[15][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(JAv_F>=" + JugArr[15][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(JAv_FBB>=" + JugArr[15][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(JAv_Z>=" + JugArr[15][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[15][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(JAv_F<=" + JugArr[15][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(JAv_FBB<=" + JugArr[15][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(JAv_Z<=" + JugArr[15][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- هزینه

                        // Row 16 gives a cost amount, matched exactly or by range on J_Hz_F,
                        // J_Hz_FBB and J_Hz_Z.
                        case "هزینه":
                            if(string.IsNullOrEmpty(JugArr[16][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(J_Hz_F=" + JugArr[16][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(J_Hz_FBB=" + JugArr[16][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(J_Hz_Z=" + JugArr[16][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[16][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(J_Hz_F>=" + JugArr[16][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(J_Hz_FBB>=" + JugArr[16][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(J_Hz_Z>=" + JugArr[16][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[16][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(J_Hz_F<=" + JugArr[16][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(J_Hz_FBB<=" + JugArr[16][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(J_Hz_Z<=" + JugArr[16][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- مبلغ

                        // Row 17 gives an amount. The FBB column here is J_F_FBB rather than
                        // J_FBB, which breaks the naming pattern of the other two, so a maintainer
                        // renaming columns must handle this one by hand.
                        case "مبلغ":
                            if(string.IsNullOrEmpty(JugArr[17][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(J_F=" + JugArr[17][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(J_F_FBB=" + JugArr[17][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(J_Z=" + JugArr[17][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[17][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(J_F>=" + JugArr[17][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(J_F_FBB>=" + JugArr[17][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(J_Z>=" + JugArr[17][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[17][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(J_F<=" + JugArr[17][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(J_F_FBB<=" + JugArr[17][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(J_Z<=" + JugArr[17][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- باقیمانده

                        // Row 18 gives a remaining balance, matched exactly or by range on BG_F,
                        // BG_FBB and BG_Z.
                        case "باقیمانده":
                            if(string.IsNullOrEmpty(JugArr[18][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(BG_F=" + JugArr[18][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(BG_FBB=" + JugArr[18][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(BG_Z=" + JugArr[18][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[18][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(BG_F>=" + JugArr[18][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(BG_FBB>=" + JugArr[18][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(BG_Z>=" + JugArr[18][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[18][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(BG_F<=" + JugArr[18][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(BG_FBB<=" + JugArr[18][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(BG_Z<=" + JugArr[18][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- شماره فاکتور

                        // Row 19 gives an invoice number, matched exactly or by range on N_F,
                        // N_FBB and N_Z. A lower bound alone, such as "100", gives only
                        // AND(N_F>=100) and the matching FBB and Z conditions.
                        case "شماره فاکتور":
                            if(string.IsNullOrEmpty(JugArr[19][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(N_F=" + JugArr[19][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(N_FBB=" + JugArr[19][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(N_Z=" + JugArr[19][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[19][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(N_F>=" + JugArr[19][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(N_FBB>=" + JugArr[19][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(N_Z>=" + JugArr[19][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[19][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(N_F<=" + JugArr[19][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(N_FBB<=" + JugArr[19][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(N_Z<=" + JugArr[19][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- عطف سند حسابداری

                        // Row 20 filters on ID_tbl_S1, which is written with a table prefix
                        // (tbl_FF, tbl_FBB or tbl_Z) in each of the three strings, unlike most
                        // invoice filters above.
                        case "عطف سند حسابداری":
                            if(string.IsNullOrEmpty(JugArr[20][0].Trim()) == false) {
                                Where_N_F = Where_N_F + "AND(tbl_FF.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                                Where_N_FBB = Where_N_FBB + "AND(tbl_FBB.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                                Where_N_Z = Where_N_Z + "AND(tbl_Z.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[20][1].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(tbl_FF.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(tbl_FBB.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(tbl_Z.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                }
                                if(string.IsNullOrEmpty(JugArr[20][2].Trim()) == false) {
                                    Where_N_F = Where_N_F + "AND(tbl_FF.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                    Where_N_FBB = Where_N_FBB + "AND(tbl_FBB.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                    Where_N_Z = Where_N_Z + "AND(tbl_Z.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- تاریخ فاکتور

                        // Row 21 is a date filter. The literal "/  /" is what a blank masked date
                        // field holds, so it counts as empty next to null and "". The exact match
                        // uses N'...', while the bounds use plain '...'. Bounds are compared as
                        // quoted text, not parsed as dates here.
                        case "تاریخ فاکتور":
                            if(string.IsNullOrEmpty(JugArr[21][0].Trim()) == false && JugArr[21][0].Trim() != "/  /") {
                                Where_N_F = Where_N_F + "AND(Dt_F=N'" + JugArr[21][0].Trim() + "')";
                                Where_N_FBB = Where_N_FBB + "AND(Dt_FBB=N'" + JugArr[21][0].Trim() + "')";
                                Where_N_Z = Where_N_Z + "AND(Dt_Z=N'" + JugArr[21][0].Trim() + "')";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[21][1].Trim()) == false) {
                                    if(JugArr[21][1].Trim() != "/  /") {
                                        Where_N_F = Where_N_F + "AND(Dt_F>='" + JugArr[21][1].Trim() + "')";
                                        Where_N_FBB = Where_N_FBB + "AND(Dt_FBB>='" + JugArr[21][1].Trim() + "')";
                                        Where_N_Z = Where_N_Z + "AND(Dt_Z>='" + JugArr[21][1].Trim() + "')";
                                    }
                                }
                                if(string.IsNullOrEmpty(JugArr[21][2].Trim()) == false) {
                                    if(JugArr[21][2].Trim() != "/  /") {
                                        Where_N_F = Where_N_F + "AND(Dt_F<='" + JugArr[21][2].Trim() + "')";
                                        Where_N_FBB = Where_N_FBB + "AND(Dt_FBB<='" + JugArr[21][2].Trim() + "')";
                                        Where_N_Z = Where_N_Z + "AND(Dt_Z<='" + JugArr[21][2].Trim() + "')";
                                    }
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- تاریخ ثبت فاکتور

                        // Row 22 filters the invoice registration date on Dt_C_F, Dt_C_FBB and
                        // Dt_C_Z. It skips the blank "/  /" mask in the same way as the invoice
                        // date, and any bound that is left blank is left out.
                        case "تاریخ ثبت فاکتور":
                            if(string.IsNullOrEmpty(JugArr[22][0].Trim()) == false && JugArr[22][0].Trim() != "/  /") {
                                Where_N_F = Where_N_F + "AND(Dt_C_F=N'" + JugArr[22][0].Trim() + "')";
                                Where_N_FBB = Where_N_FBB + "AND(Dt_C_FBB=N'" + JugArr[22][0].Trim() + "')";
                                Where_N_Z = Where_N_Z + "AND(Dt_C_Z=N'" + JugArr[22][0].Trim() + "')";
                            }else {
                                if(string.IsNullOrEmpty(JugArr[22][1].Trim()) == false) {
                                    if(JugArr[22][1].Trim() != "/  /") {
                                        Where_N_F = Where_N_F + "AND(Dt_C_F>='" + JugArr[22][1].Trim() + "')";
                                        Where_N_FBB = Where_N_FBB + "AND(Dt_C_FBB>='" + JugArr[22][1].Trim() + "')";
                                        Where_N_Z = Where_N_Z + "AND(Dt_C_Z>='" + JugArr[22][1].Trim() + "')";
                                    }
                                }
                                if(string.IsNullOrEmpty(JugArr[22][2].Trim()) == false) {
                                    if(JugArr[22][2].Trim() != "/  /") {
                                        Where_N_F = Where_N_F + "AND(Dt_C_F<='" + JugArr[22][2].Trim() + "')";
                                        Where_N_FBB = Where_N_FBB + "AND(Dt_C_FBB<='" + JugArr[22][2].Trim() + "')";
                                        Where_N_Z = Where_N_Z + "AND(Dt_C_Z<='" + JugArr[22][2].Trim() + "')";
                                    }
                                }
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- فاکتور های کنترل شده/نشده

                        // Row 23 holds two flag cells, checked in order. If cell 0 is true, F rows
                        // must have Conred True while FBB and Z rows must be False. Otherwise, if
                        // cell 1 is true, all three must be False. If neither is true, no
                        // condition is added.
                        case "فاکتور های کنترل شده/نشده":
                            // Convert.ToBoolean on a string accepts only "True" or "False" (any
                            // case, trimmed) and returns false for null. Any other text throws
                            // FormatException, which is handled by the catch block below.
                            if(Convert.ToBoolean(JugArr[23][0])) {
                                Where_N_F = Where_N_F + "AND(Conred_F=N'True')";
                                Where_N_FBB = Where_N_FBB + "AND(Conred_FBB=N'False')";
                                Where_N_Z = Where_N_Z + "AND(Conred_Z=N'False')";
                            }else if(Convert.ToBoolean(JugArr[23][1])) {
                                Where_N_F = Where_N_F + "AND(Conred_F=N'False')";
                                Where_N_FBB = Where_N_FBB + "AND(Conred_FBB=N'False')";
                                Where_N_Z = Where_N_Z + "AND(Conred_Z=N'False')";
                            }else {
                            }
                            break;
                #endregion
                #region ----------------------------------------------------------- هزینه سرشکن شده/نشده

                        case "هزینه سرشکن شده/نشده":
                            break;
                #endregion
                #region ----------------------------------------------------------- صادر کننده

                        // Row 25 holds a flag in cell 0 and a user id in cell 1. Only when the
                        // flag is true is each table's ID_tbl_Users compared with that id.
                        case "صادر کننده":
                            if(Convert.ToBoolean(JugArr[25][0]) ==true) {
                                // int.Parse turns cell 1 into an integer before it goes into the
                                // SQL text, so only digits with an optional sign get through.
                                // Non-numeric or out-of-range text throws and is handled by the
                                // catch block.
                                Where_N_F = Where_N_F + "AND(tbl_FF.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                                Where_N_FBB = Where_N_FBB + "AND(tbl_FBB.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                                Where_N_Z = Where_N_Z + "AND(tbl_Z.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                            }
                            break;
               #endregion
                    }
                }

                // Joins the final filter in this order: warehouse conditions, the "@" marker,
                // invoice conditions for the F columns, the shared Where conditions, and a fixed
                // Spnd_F='False' condition. For example, with only a warehouse name "A" chosen,
                // the result is "AND(Name_Anbar=N'A')@ AND(tbl_FF.Spnd_F=N'False')".
                Where_N_F = Anbar + "@" + Where_N_F + Where + " AND(tbl_FF.Spnd_F=N'False')";
                Where_N_FBB = Where_N_FBB + Anbar + "@" + Where_N_FBB + Where;
                Where_N_Z = Anbar + "@" + Where_N_Z + Where;
                // Type_Call_This_Page chooses the report mode. A value other than the two strings
                // checked here skips both calls and leaves dtSearch as it was.
                if (Type_Call_This_Page == "Riz_Forosh_Ba_Anbar")
                {
                    // Calls Proc_Hajm_Forosh with the mode string, 0, the current fiscal-year id,
                    // the joined F filter and the form name. The returned value replaces dtSearch.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", Type_Call_This_Page, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_N_F, "frmMoshtary_Forosh");
                }
                // The second mode makes the same call with the same arguments. Only the mode
                // string passed through Type_Call_This_Page differs, so any change in behaviour
                // between the two modes depends on what the procedure does with that value.
                if (Type_Call_This_Page == "Tajm_Forosh_Ba_Anbar")
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", Type_Call_This_Page, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where_N_F, "frmMoshtary_Forosh");
                }
            }catch(Exception ex) {
                // Any exception in building or running the query, such as from Trim on a null
                // cell, Convert.ToBoolean or int.Parse, is shown to the user with its message.
                // When that happens, dtSearch keeps its value from before the call.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        #endregion
        #endregion

        #endregion
    }
}
