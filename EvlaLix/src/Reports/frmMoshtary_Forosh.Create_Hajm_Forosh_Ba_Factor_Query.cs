/*
 * Turns the search choices of a sales report form into one SQL filter string, passes it to a
 * stored procedure, and keeps the result in dtSearch. ListForosh says which filters the user
 * picked, and the jagged array JugArr holds the values typed for each one, with one row per filter
 * and a few slots per row. The builder walks the list, appends a parenthesised AND fragment for
 * each usable value, and then appends the marketer part after an '@' separator. Typed text and
 * numbers go through Safe_Text or Safe_Number before they enter the string; the issuing user id is
 * parsed as an integer instead. ListForosh and JugArr are only read here, so they must be filled
 * before the builder runs.
 */
using static ClassLayer.GlobalVars;
using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh :Form
    {

        #region برنامه نویسی
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: O'Brien
        /// becomes O''Brien. A null input comes back as null.
        /// </summary>
        static string Safe_Text(string value)
        {
            // Only the single quote is changed. The LIKE wildcards % and _ and the bracket [ pass
            // through, so text later placed inside a LIKE pattern keeps their pattern meaning. An
            // empty string comes back empty.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns a value that parses as a decimal unchanged, so it goes into the condition as a
        /// bare number. Anything else becomes a quoted Unicode literal instead: "250" stays 250,
        /// while "25a" becomes N'25a'.
        /// </summary>
        static string Safe_Number(string value)
        {
            // The parsed number is never used. TryParse only decides which of the two forms is
            // returned, and it reads the text by the current culture's number rules.
            decimal number;
            // Null is passed through untouched, so the caller gets null back rather than a quoted
            // literal.
            if (value == null || decimal.TryParse(value, out number))
                return value;
            // A value that fails to parse has its quotes doubled before it is wrapped, so "1'2"
            // becomes N'1''2' and stays one literal instead of ending the string early.
            return "N'" + Safe_Text(value) + "'";
        }

        #region کوئری اصلی حجم فروش بر اساس فاکتور
        /// <summary>
        /// Builds the filter text in Where from the items listed in ListForosh and the values in
        /// JugArr, then runs Proc_Hajm_Forosh with it. Each row of JugArr belongs to one filter,
        /// and the row numbers used here must stay in step with how JugArr is filled. The finished
        /// string has two parts split by '@'. The part before '@' holds AND-joined invoice
        /// conditions. The part after holds an optional where clause on the marketer name.
        /// </summary>
        void Create_Hajm_Forosh_Ba_Factor_Query()
        {
            // Any exception below, such as a bad Convert.ToBoolean or int.Parse, a null slot
            // hitting Trim, or a failure inside the procedure call, ends up in the message box.
            // dtSearch then keeps whatever it held before.
            try
            {
                // Where is reset on every run so conditions from an earlier search never carry
                // over.
                Where = "";


                #region لیست اس پی های مورد جستجو
                // i is not declared here; this loop shares it with the rest of the class.
                for (i = 0; i < ListForosh.Items.Count; i++)
                {
                    // Items are matched on their display text. An item whose text matches no case
                    // adds nothing.
                    switch (ListForosh.Items[i].ToString())
                    {
                        // Row 0 holds three choice flags that are read in order. When none of them
                        // is true, this case leaves Where exactly as it was, neither clearing it
                        // nor adding to it.
                        case "نوع فروش":
                            #region نوع فروش
                            // This case assigns Where rather than appending to it, so any
                            // condition added by items listed before it is discarded. Only
                            // conditions from items after it survive. The third choice (all sales)
                            // also clears Where.
                            if (Convert.ToBoolean(JugArr[0][0]))
                            {
                                // The pieces join into AND(Type_Forosh=N'Forosh_Dakheli'). This is
                                // a fixed value with no user text in it, so it goes in without
                                // escaping.
                                Where = "AND(Type_Forosh=N'"
                                + "Forosh_Dakheli"
                                + "')";
                            }
                            else if (Convert.ToBoolean(JugArr[0][1]))
                            {
                                // Reached only when the first flag is false. It yields
                                // AND(Type_Forosh=N'Forosh_Khareji') and also overwrites whatever
                                // Where held.
                                Where = "AND(Type_Forosh=N'"
                                + "Forosh_Khareji"
                                + "')";
                            }
                            else if (Convert.ToBoolean(JugArr[0][2]))
                            {
                                // Clears Where for the same reason as the two branches above; this
                                // is the "no sales-type restriction" choice.
                                Where = "";
                            }
                            #endregion
                            break;
                        // The four slots of each text filter are checked in order and only the
                        // first non-empty one is used: 0 is an exact match, 1 is "starts with", 2
                        // is "contains", and 3 is a LIKE pattern passed through as typed, so the
                        // user supplies any % or _ wildcards. For example, "Ali" in slot 2 gives
                        // LIKE N'%Ali%'.
                        case "نام مشتری":
                            #region نام مشتری
                            // Trim makes a slot of only spaces count as empty, so the search falls
                            // through to the next slot. The value used is the trimmed one, so "
                            // Ali " matches Ali.
                            if (JugArr[1][0].Trim() != "")
                            {
                                // Exact match on the customer name. With "Ali" this adds
                                // AND(tbl_TarafHesab.Name_TarafHesab=N'Ali'); any quote inside the
                                // name is doubled first.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'"
                                        + Safe_Text(JugArr[1][0].Trim())
                                        + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                // Prefix search: "Al" becomes LIKE N'Al%'. The % is appended after
                                // escaping, so it works as a wildcard while the user's own quotes
                                // cannot end the literal.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'"
                                        + Safe_Text(JugArr[1][1].Trim()) + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                // Substring search with % on both sides, so "li" matches any name
                                // that has li anywhere in it.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%"
                                        + Safe_Text(JugArr[1][2].Trim()) + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                // Slot 3 has no wildcards added, so the text is used as its own
                                // LIKE pattern.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'"
                                        + Safe_Text(JugArr[1][3].Trim()) + "')";
                            }
                            #endregion
                            break;
                        // Customer code uses the same four text slots as the name. The value is
                        // always quoted as N'...' through Safe_Text and never passed through
                        // Safe_Number.
                        case "کد مشتری":
                            #region کد مشتری
                            // Row 2 belongs to the code filter. Reading any other row here would
                            // pair this column with another filter's input.
                            if (JugArr[2][0].Trim() != "")
                            {
                                // Exact code match, for example "A-10" gives
                                // AND(tbl_TarafHesab.Code_TarafHesab=N'A-10').
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'"
                                        + Safe_Text(JugArr[2][0].Trim())
                                        + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                // Prefix search on the code: "A-1" gives LIKE N'A-1%', which also
                                // matches A-10 and A-15.
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'"
                                        + Safe_Text(JugArr[2][1].Trim()) + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                // Substring search on the code, wrapped in % on both sides.
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%"
                                        + Safe_Text(JugArr[2][2].Trim()) + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                // Raw pattern on the code, so the user's own % or _ decide what
                                // matches.
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'"
                                        + Safe_Text(JugArr[2][3].Trim()) + "')";
                            }
                            #endregion
                            break;
                        // Customer group filters on Name_Group of tbl_Group_TF rather than on a
                        // customer column, and it reads row 3.
                        case "گروه مشتری":
                            #region گروه مشتری
                            if (JugArr[3][0].Trim() != "")
                            {
                                // Exact group name, for example "Retail" gives
                                // AND(tbl_Group_TF.Name_Group=N'Retail').
                                Where += "AND(tbl_Group_TF.Name_Group=N'"
                                        + Safe_Text(JugArr[3][0].Trim())
                                        + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                // Group names that start with the typed text.
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'"
                                        + Safe_Text(JugArr[3][1].Trim()) + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                // Group names that contain the typed text anywhere.
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'%"
                                        + Safe_Text(JugArr[3][2].Trim()) + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                // Group name matched against the typed pattern, unchanged apart
                                // from quote doubling.
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'"
                                        + Safe_Text(JugArr[3][3].Trim()) + "')";
                            }
                            #endregion
                            break;
                        // Registration or national id, read from row 4 and compared as quoted text
                        // on CodeMelli_TarafHesab.
                        case "شماره ثبت/کد ملی مشتری":
                            #region شماره ثبت/کد ملی مشتری
                            // Only the first non-empty slot of row 4 is used. Later slots are
                            // ignored even if they are filled.
                            if (JugArr[4][0].Trim() != "")
                            {
                                // Exact id match, quoted as N'...', so leading zeros typed by the
                                // user stay in the compared text.
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'"
                                        + Safe_Text(JugArr[4][0].Trim())
                                        + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                // Ids that start with the typed characters: "00" gives LIKE
                                // N'00%'.
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'"
                                        + Safe_Text(JugArr[4][1].Trim()) + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                // Ids that contain the typed text anywhere.
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%"
                                        + Safe_Text(JugArr[4][2].Trim()) + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                // Id matched against the raw typed pattern.
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'"
                                        + Safe_Text(JugArr[4][3].Trim()) + "')";
                            }
                            #endregion
                            break;
                        // Economic code, read from row 5 and handled the same way on
                        // CodeEgtesad_TarafHesab.
                        case "کد اقتصادی مشتری":
                            #region کد اقتصادی مشتری
                            if (JugArr[5][0].Trim() != "")
                            {
                                // Exact economic code as a quoted Unicode literal.
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'"
                                        + Safe_Text(JugArr[5][0].Trim())
                                        + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                // Economic codes that start with the typed text.
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'"
                                        + Safe_Text(JugArr[5][1].Trim()) + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                // Economic codes that contain the typed text.
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%"
                                        + Safe_Text(JugArr[5][2].Trim()) + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                // Economic code matched against the typed pattern as is.
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'"
                                        + Safe_Text(JugArr[5][3].Trim()) + "')";
                            }
                            #endregion
                            break;
                        // Province is read from row 6. The column Name_Ostan carries no table
                        // prefix, unlike the customer columns above.
                        case "استان مشتری":
                            #region استان مشتری
                            if (JugArr[6][0].Trim() != "")
                            {
                                // Exact province name, for example "Tehran" gives
                                // AND(Name_Ostan=N'Tehran').
                                Where += "AND(Name_Ostan=N'"
                                        + Safe_Text(JugArr[6][0].Trim())
                                        + "')";
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                // Province names that start with the typed text.
                                Where += "AND(Name_Ostan LIKE N'"
                                        + Safe_Text(JugArr[6][1].Trim()) + "%')";
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                // Province names that contain the typed text.
                                Where += "AND(Name_Ostan LIKE N'%"
                                        + Safe_Text(JugArr[6][2].Trim()) + "%')";
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                // Province name matched against the raw pattern.
                                Where += "AND(Name_Ostan LIKE N'"
                                        + Safe_Text(JugArr[6][3].Trim()) + "')";
                            }
                            #endregion
                            break;
                        // City is read from row 7 and filters on Name_SharOstan, which also has no
                        // table prefix.
                        case "شهر مشتری":
                            #region شهر مشتری
                            if (JugArr[7][0].Trim() != "")
                            {
                                // Exact city name as a quoted Unicode literal.
                                Where += "AND(Name_SharOstan=N'"
                                        + Safe_Text(JugArr[7][0].Trim())
                                        + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                // City names that start with the typed text.
                                Where += "AND(Name_SharOstan LIKE N'"
                                        + Safe_Text(JugArr[7][1].Trim()) + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                // City names that contain the typed text.
                                Where += "AND(Name_SharOstan LIKE N'%"
                                        + Safe_Text(JugArr[7][2].Trim()) + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                // City name matched against the raw pattern.
                                Where += "AND(Name_SharOstan LIKE N'"
                                        + Safe_Text(JugArr[7][3].Trim()) + "')";
                            }
                            #endregion
                            break;
                        // Nothing is added here. The marketer filter in row 8 is always applied
                        // after the loop, whether or not this item is listed.
                        case "نام بازاریاب":
                            #region نام بازاریاب

                            #endregion
                            // Because the marketer part is added only after the loop, a sales-type
                            // item listed later cannot discard it, and the position of this item
                            // in the list makes no difference.
                            break;
                        // Description text is read from row 9 and filters on Dc_F with the usual
                        // four text slots.
                        case "شرح":
                            #region شرح
                            if (JugArr[9][0].Trim() != "")
                            {
                                // Exact description match, for example "Returned" gives
                                // AND(Dc_F=N'Returned').
                                Where +=
                                    "AND(Dc_F=N'"
                                    + Safe_Text(JugArr[9][0].Trim())
                                    + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                // Descriptions that start with the typed text.
                                Where +=
                                    "AND(Dc_F LIKE N'" +
                                    Safe_Text(JugArr[9][1].Trim()) + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                // Descriptions that contain the typed text anywhere.
                                Where +=
                                    "AND(Dc_F LIKE N'%" +
                                    Safe_Text(JugArr[9][2].Trim()) + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                // Description matched against the typed pattern.
                                Where +=
                                    "AND(Dc_F LIKE N'" +
                                    Safe_Text(JugArr[9][3].Trim()) + "')";
                            }
                            #endregion
                            break;
                        // For numeric filters an exact value in slot 0 overrides the range.
                        // Otherwise slots 1 and 2 add independent lower and upper bounds, and
                        // either may be left empty. For example, "100" and "" give only
                        // Sh_R_Anb>=100.
                        case "شماره رسید انبار":
                            #region شماره رسید انبار
                            // Row 10 is the receipt number on Sh_R_Anb. A filled exact slot sends
                            // control past the else, so slots 1 and 2 are not read at all.
                            if (JugArr[10][0].Trim() != "")
                            {
                                // Safe_Number keeps "250" bare, giving AND(Sh_R_Anb=250). A
                                // non-number such as "25a" is placed as N'25a' instead.
                                Where +=
                                    "AND(Sh_R_Anb=" +
                                    Safe_Number(JugArr[10][0].Trim()) + ")";
                            }
                            else
                            {
                                // The lower bound is not checked against the upper one. "500" and
                                // "100" therefore give a range that no row can meet, and the
                                // result is empty.
                                if (JugArr[10][1].Trim() != "")
                                {
                                    // Inclusive lower bound: "100" gives AND(Sh_R_Anb>=100).
                                    Where +=
                                    "AND(Sh_R_Anb>=" +
                                    Safe_Number(JugArr[10][1].Trim()) + ")";
                                }
                                // Tested whether or not the lower bound was filled, so both bounds
                                // can apply together: "100" and "200" give
                                // AND(Sh_R_Anb>=100)AND(Sh_R_Anb<=200).
                                if (JugArr[10][2].Trim() != "")
                                {
                                    // Inclusive upper bound, so a receipt equal to the typed
                                    // number is kept.
                                    Where +=
                                        "AND(Sh_R_Anb<=" +
                                        Safe_Number(JugArr[10][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Order number is read from row 11 and filters on Sh_Sofa with the same
                        // exact-or-range rule.
                        case "شماره سفارش":
                            #region شماره سفارش
                            // A filled exact slot wins, and the range slots are then ignored.
                            if (JugArr[11][0].Trim() != "")
                            {
                                // For example "42" gives AND(Sh_Sofa=42).
                                Where +=
                                    "AND(Sh_Sofa=" +
                                    Safe_Number(JugArr[11][0].Trim()) + ")";
                            }
                            else
                            {
                                // Optional lower bound for the order number.
                                if (JugArr[11][1].Trim() != "")
                                {
                                    // Inclusive, so ">= 42" keeps order 42 itself.
                                    Where +=
                                    "AND(Sh_Sofa>=" +
                                    Safe_Number(JugArr[11][1].Trim()) + ")";
                                }
                                // Optional upper bound, applied on its own or together with the
                                // lower one.
                                if (JugArr[11][2].Trim() != "")
                                {
                                    // Inclusive upper limit for the order number.
                                    Where +=
                                        "AND(Sh_Sofa<=" +
                                        Safe_Number(JugArr[11][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Cash discount is read from row 12 and filters on Tkh_N_F. Safe_Number
                        // accepts any decimal, not only whole numbers, so a fractional value can
                        // stay bare.
                        case "تخفیف نقدی":
                            #region تخفیف نقدی
                            // An exact discount value skips both range slots.
                            if (JugArr[12][0].Trim() != "")
                            {
                                // Equality on the discount amount, for example "0" gives
                                // AND(Tkh_N_F=0).
                                Where +=
                                    "AND(Tkh_N_F=" +
                                    Safe_Number(JugArr[12][0].Trim()) + ")";
                            }
                            else
                            {
                                // Minimum cash discount, if one is given.
                                if (JugArr[12][1].Trim() != "")
                                {
                                    // Lower bound on Tkh_N_F, inclusive.
                                    Where +=
                                    "AND(Tkh_N_F>=" +
                                    Safe_Number(JugArr[12][1].Trim()) + ")";
                                }
                                // Maximum cash discount, tested independently of the minimum.
                                if (JugArr[12][2].Trim() != "")
                                {
                                    // Upper bound on Tkh_N_F, inclusive.
                                    Where +=
                                        "AND(Tkh_N_F<=" +
                                        Safe_Number(JugArr[12][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Overall discount is read from row 13 and filters on Tkh_K_F under the
                        // same exact-or-range rule.
                        case "تخفیف کلی":
                            #region تخفیف کلی
                            // An exact value here overrides slots 1 and 2 of row 13.
                            if (JugArr[13][0].Trim() != "")
                            {
                                // Equality on Tkh_K_F with the value bare when it parses as a
                                // decimal.
                                Where +=
                                    "AND(Tkh_K_F=" +
                                    Safe_Number(JugArr[13][0].Trim()) + ")";
                            }
                            else
                            {
                                // Optional minimum for the overall discount.
                                if (JugArr[13][1].Trim() != "")
                                {
                                    Where +=
                                    "AND(Tkh_K_F>=" +
                                    Safe_Number(JugArr[13][1].Trim()) + ")";
                                }
                                // Optional maximum for the overall discount.
                                if (JugArr[13][2].Trim() != "")
                                {
                                    Where +=
                                        "AND(Tkh_K_F<=" +
                                        Safe_Number(JugArr[13][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Tax is read from row 14 and filters on JM_F.
                        case "مالیات":
                            #region مالیات
                            // An exact tax value overrides the range.
                            if (JugArr[14][0].Trim() != "")
                            {
                                // For example "0" gives AND(JM_F=0), which keeps only invoices
                                // with no tax.
                                Where +=
                                    "AND(JM_F=" +
                                    Safe_Number(JugArr[14][0].Trim()) + ")";
                            }
                            else
                            {
                                // Minimum tax, if one is given.
                                if (JugArr[14][1].Trim() != "")
                                {
                                    Where +=
                                    "AND(JM_F>=" +
                                    Safe_Number(JugArr[14][1].Trim()) + ")";
                                }
                                // Maximum tax, tested whether or not the minimum was set.
                                if (JugArr[14][2].Trim() != "")
                                {
                                    Where +=
                                        "AND(JM_F<=" +
                                        Safe_Number(JugArr[14][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Row 15 filters on JAv_F with the same exact-or-range rule.
                        case "عوارض":
                            #region عوارض
                            // An exact value overrides both range slots.
                            if (JugArr[15][0].Trim() != "")
                            {
                                // Equality on JAv_F.
                                Where +=
                                    "AND(JAv_F=" +
                                    Safe_Number(JugArr[15][0].Trim()) + ")";
                            }
                            else
                            {
                                // Optional lower bound on JAv_F.
                                if (JugArr[15][1].Trim() != "")
                                {
                                    Where +=
                                    "AND(JAv_F>=" +
                                    Safe_Number(JugArr[15][1].Trim()) + ")";
                                }
                                // Optional upper bound on JAv_F.
                                if (JugArr[15][2].Trim() != "")
                                {
                                    Where +=
                                        "AND(JAv_F<=" +
                                        Safe_Number(JugArr[15][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Cost is read from row 16 and filters on J_Hz_F.
                        case "هزینه":
                            #region هزینه
                            // An exact cost skips the range slots.
                            if (JugArr[16][0].Trim() != "")
                            {
                                // Equality on J_Hz_F, with the value bare when numeric.
                                Where +=
                                    "AND(J_Hz_F=" +
                                    Safe_Number(JugArr[16][0].Trim()) + ")";
                            }
                            else
                            {
                                // Minimum cost, if one is given.
                                if (JugArr[16][1].Trim() != "")
                                {
                                    Where +=
                                    "AND(J_Hz_F>=" +
                                    Safe_Number(JugArr[16][1].Trim()) + ")";
                                }
                                // Maximum cost, tested independently of the minimum.
                                if (JugArr[16][2].Trim() != "")
                                {
                                    Where +=
                                        "AND(J_Hz_F<=" +
                                        Safe_Number(JugArr[16][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Amount is read from row 17 and filters on J_F.
                        case "مبلغ":
                            #region مبلغ
                            // An exact amount overrides the range.
                            if (JugArr[17][0].Trim() != "")
                            {
                                // For example "1000" gives AND(J_F=1000).
                                Where +=
                                    "AND(J_F=" +
                                    Safe_Number(JugArr[17][0].Trim()) + ")";
                            }
                            else
                            {
                                // Minimum amount, so "1000" alone keeps every invoice of 1000 or
                                // more.
                                if (JugArr[17][1].Trim() != "")
                                {
                                    Where +=
                                    "AND(J_F>=" +
                                    Safe_Number(JugArr[17][1].Trim()) + ")";
                                }
                                // Maximum amount, inclusive.
                                if (JugArr[17][2].Trim() != "")
                                {
                                    Where +=
                                        "AND(J_F<=" +
                                        Safe_Number(JugArr[17][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Remaining balance is read from row 18 and filters on BG_F.
                        case "باقیمانده":
                            #region باقیمانده
                            // An exact balance overrides the range.
                            if (JugArr[18][0].Trim() != "")
                            {
                                // For example "0" gives AND(BG_F=0), the invoices with nothing
                                // left.
                                Where +=
                                    "AND(BG_F=" +
                                    Safe_Number(JugArr[18][0].Trim()) + ")";
                            }
                            else
                            {
                                // Optional minimum balance.
                                if (JugArr[18][1].Trim() != "")
                                {
                                    Where +=
                                    "AND(BG_F>=" +
                                    Safe_Number(JugArr[18][1].Trim()) + ")";
                                }
                                // Optional maximum balance.
                                if (JugArr[18][2].Trim() != "")
                                {
                                    Where +=
                                        "AND(BG_F<=" +
                                        Safe_Number(JugArr[18][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Invoice number is read from row 19 and filters on N_F.
                        case "شماره فاکتور":
                            #region شماره فاکتور
                            // An exact invoice number skips both bounds.
                            if (JugArr[19][0].Trim() != "")
                            {
                                // For example "15" gives AND(N_F=15).
                                Where +=
                                    "AND(N_F=" +
                                    Safe_Number(JugArr[19][0].Trim()) + ")";
                            }
                            else
                            {
                                // First invoice number of a range.
                                if (JugArr[19][1].Trim() != "")
                                {
                                    // Inclusive lower bound on N_F.
                                    Where +=
                                    "AND(N_F>=" +
                                    Safe_Number(JugArr[19][1].Trim()) + ")";
                                }
                                // Last invoice number of a range, tested separately.
                                if (JugArr[19][2].Trim() != "")
                                {
                                    // Inclusive upper bound on N_F, so "10" and "20" cover eleven
                                    // numbers.
                                    Where +=
                                        "AND(N_F<=" +
                                        Safe_Number(JugArr[19][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                        // Accounting document reference is read from row 20, using the same
                        // exact-or-range rule as the other numeric filters.
                        case "عطف سند حسابداری":
                            #region سند حسابداری
                            // ID_tbl_S1 is qualified with tbl_FF, so the column name is read from
                            // that table in the procedure's query.
                            if (JugArr[20][0].Trim() != "")
                            {
                                // For example "3" gives AND(tbl_FF.ID_tbl_S1=3).
                                Where +=
                                    "AND(tbl_FF.ID_tbl_S1=" +
                                    Safe_Number(JugArr[20][0].Trim()) + ")";
                            }
                            else
                            {
                                // Lower bound on the document reference, if one is given.
                                if (JugArr[20][1].Trim() != "")
                                {
                                    // Inclusive lower bound on tbl_FF.ID_tbl_S1.
                                    Where +=
                                    "AND(tbl_FF.ID_tbl_S1>=" +
                                    Safe_Number(JugArr[20][1].Trim()) + ")";
                                }
                                // Upper bound, tested whether or not the lower one was set.
                                if (JugArr[20][2].Trim() != "")
                                {
                                    // Inclusive upper bound on tbl_FF.ID_tbl_S1.
                                    Where +=
                                        "AND(tbl_FF.ID_tbl_S1<=" +
                                        Safe_Number(JugArr[20][2].Trim()) + ")";
                                }
                            }
                            #endregion
                            break;
                       // Invoice date is read from row 21. Its three slots follow the numeric
                       // layout of exact, from and to, but every value is quoted as text.
                       case "تاریخ فاکتور":
                            #region تاریخ فاکتور
                            // "/  /" is what an empty date mask trims to. It counts as "no date"
                            // just like an empty string does.
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                            {
                                // Dates are compared as text. Range bounds therefore order
                                // correctly only when every date uses the same fixed-width format.
                                Where +=
                                    "AND(Dt_F=N'"
                                    + Safe_Text(JugArr[21][0].Trim())
                                    + "')";
                            }
                            else
                            {
                                // Checked without regard to the upper bound, so a range with only
                                // a start date is allowed.
                                if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")
                                {
                                    // Range bounds use a plain quoted literal with no N prefix,
                                    // unlike the exact match above.
                                    Where +=
                                    "AND(Dt_F>='" +
                                    Safe_Text(JugArr[21][1].Trim()) + "')";
                                }
                                // The upper bound is skipped when blank or when it holds only the
                                // empty mask.
                                if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")
                                {
                                    // Inclusive, so an invoice dated exactly on the bound is kept.
                                    Where +=
                                        "AND(Dt_F<='" +
                                        Safe_Text(JugArr[21][2].Trim()) + "')";
                                }
                            }
                            #endregion
                            break;
                        // Registration date of the invoice is read from row 22 and filters on
                        // Dt_C_F under the same mask and range rules.
                        case "تاریخ ثبت فاکتور":
                            #region تاریخ ثبت فاکتور
                            // A typed exact date overrides both range slots of row 22.
                            if (JugArr[22][0].Trim() != "" && JugArr[22][0].Trim() != "/  /")
                            {
                                // Exact match as a quoted Unicode literal.
                                Where +=
                                    "AND(Dt_C_F=N'"
                                    + Safe_Text(JugArr[22][0].Trim())
                                    + "')";
                            }
                            else
                            {
                                // Start of the registration-date range, skipped when blank or the
                                // empty mask.
                                if (JugArr[22][1].Trim() != "" && JugArr[22][1].Trim() != "/  /")
                                {
                                    // Inclusive lower bound, quoted without the N prefix like the
                                    // invoice date range.
                                    Where +=
                                    "AND(Dt_C_F>='" +
                                    Safe_Text(JugArr[22][1].Trim()) + "')";
                                }
                                // End of the registration-date range, tested independently of the
                                // start.
                                if (JugArr[22][2].Trim() != "" && JugArr[22][2].Trim() != "/  /")
                                {
                                    // Inclusive upper bound on Dt_C_F.
                                    Where +=
                                        "AND(Dt_C_F<='" +
                                        Safe_Text(JugArr[22][2].Trim()) + "')";
                                }
                            }
                            #endregion
                            break;
                        case "فاکتور های کنترل شده/نشده":
                            #region فاکتور های کنترل شده/نشده
                            // The slots hold "True"/"False" text. Any other text makes
                            // Convert.ToBoolean throw, and the message box shows the error. When
                            // both slots are false no condition is added, so controlled and
                            // uncontrolled invoices are both returned.
                            if (Convert.ToBoolean(JugArr[23][0]))
                            {
                                // Adds the text literal N'True', so Conred_F is compared with the
                                // word True rather than with a bare number.
                                Where += "AND(Conred_F=N'"
                                + "True"
                                + "')";
                            }
                            else if (Convert.ToBoolean(JugArr[23][1]))
                            {
                                // Reached only when the first flag is false, and it picks the
                                // opposite value.
                                Where += "AND(Conred_F=N'"
                                + "False"
                                + "')";
                            }
                            #endregion
                            break;
                        case "هزینه سرشکن شده/نشده":
                            #region هزینه سرشکن شده/نشده
                            // Same three-way rule as above: first slot true, second slot true, or
                            // neither, which adds no condition.
                            if (Convert.ToBoolean(JugArr[24][0]))
                            {
                                // First flag set: only rows whose Haz_Shekan text equals True.
                                Where += "AND(Haz_Shekan=N'"
                                + "True"
                                + "')";
                            }
                            else if (Convert.ToBoolean(JugArr[24][1]))
                            {
                                // Second flag set instead: only rows whose Haz_Shekan text equals
                                // False.
                                Where += "AND(Haz_Shekan=N'"
                                + "False"
                                + "')";
                            }
                            #endregion
                            break;
                        // Row 25 limits the invoices to one issuing user.
                        case "صادر کننده":
                            #region صادر کننده
                            // Slot 0 is a "True"/"False" flag, and slot 1 must then hold an
                            // integer user id. int.Parse throws on anything else, so the id can be
                            // placed in the condition without quoting.
                            if (Convert.ToBoolean(JugArr[25][0]))
                            {
                                // int.Parse accepts surrounding spaces and a sign, so " 7 " gives
                                // AND(tbl_FF.ID_tbl_Users=7). When slot 0 is false, slot 1 is
                                // never read.
                                Where += "AND(tbl_FF.ID_tbl_Users="
                                + int.Parse(JugArr[25][1])
                                 + ")";
                            }
                            #endregion
                            break;
                    }
                }
                #endregion

                #region For Factor
                // Both branches add the same marketer clause. They differ only when no marketer
                // text is given. A non-empty Where gets the Spnd_F condition and the '@' separator,
                // while an empty Where becomes the Spnd_F condition plus '@'. The procedure
                // therefore always gets a string containing '@'.
                if (Where != "")
                {
                    // Marketer slots follow the same order as the other text filters: exact,
                    // starts with, contains, raw pattern. Every branch that filters on the
                    // marketer also adds Spnd_F=N'False' to the invoice part before the '@'.
                    if (JugArr[8][0].Trim() != "")  //نام بازاریاب
                    {
                        // Text after '@' is a complete where clause on Name_Bzy, not an AND
                        // fragment. Example: "AND(N_F>=10)AND(tbl_FF.Spnd_F=N'False')@
                        // where(Name_Bzy=N'X')".
                        Where +=
                            "AND(tbl_FF.Spnd_F=N'False')" +
                            "@ where(Name_Bzy=N'" +
                            Safe_Text(JugArr[8][0].Trim()) + "')";
                    }
                    else
                    {
                        // Reached when the exact marketer slot is empty. The remaining three slots
                        // are tried in order and the first non-empty one wins.
                        if (JugArr[8][1].Trim() != "")
                        {
                            // For example "Re" appends AND(tbl_FF.Spnd_F=N'False')@ where(Name_Bzy
                            // LIKE N'Re%').
                            Where +=
                            "AND(tbl_FF.Spnd_F=N'False')" +
                                "@ where(Name_Bzy LIKE N'" +
                                Safe_Text(JugArr[8][1].Trim()) + "%')";
                        }
                        else if (JugArr[8][2].Trim() != "")
                        {
                            // Marketer names that contain the typed text anywhere.
                            Where +=
                            "AND(tbl_FF.Spnd_F=N'False')" +
                                "@ where(Name_Bzy LIKE N'%" +
                                Safe_Text(JugArr[8][2].Trim()) + "%')";
                        }
                        else if (JugArr[8][3].Trim() != "")
                        {
                            // Marketer name matched against the raw typed pattern.
                            Where +=
                              "AND(tbl_FF.Spnd_F=N'False')" +
                                "@ where(Name_Bzy LIKE N'" +
                                Safe_Text(JugArr[8][3].Trim()) + "')";
                        }
                        else
                            Where += "AND(tbl_FF.Spnd_F=N'False')@";
                    }
                }
                else
                {
                    // Same marketer rules as the branch above, applied when no other filter
                    // produced any text.
                    if (JugArr[8][0].Trim() != "")  //نام بازاریاب
                    {
                        // Where is empty in this branch, so appending gives the same text as
                        // assigning, and the result starts directly with
                        // AND(tbl_FF.Spnd_F=N'False').
                        Where +=
                           "AND(tbl_FF.Spnd_F=N'False')" +
                           "@ where(Name_Bzy=N'" +
                            Safe_Text(JugArr[8][0].Trim()) + "')";
                    }
                    else
                    {
                        // When all four marketer slots are empty, the last else assigns a string
                        // that starts with a space. The matching else in the other branch appends
                        // without one.
                        if (JugArr[8][1].Trim() != "")
                        {
                            // Prefix match on the marketer name, placed after the '@'.
                            Where +=
                             "AND(tbl_FF.Spnd_F=N'False')" +
                                "@ where(Name_Bzy LIKE N'" +
                                Safe_Text(JugArr[8][1].Trim()) + "%')";
                        }
                        else if (JugArr[8][2].Trim() != "")
                        {
                            // Substring match on the marketer name, placed after the '@'.
                            Where +=
                               "AND(tbl_FF.Spnd_F=N'False')" +
                                "@ where(Name_Bzy LIKE N'%" +
                                Safe_Text(JugArr[8][2].Trim()) + "%')";
                        }
                        else if (JugArr[8][3].Trim() != "")
                        {
                            // Raw pattern on the marketer name, placed after the '@'.
                            Where +=
                              "AND(tbl_FF.Spnd_F=N'False')" +
                                "@ where(Name_Bzy LIKE N'" +
                                Safe_Text(JugArr[8][3].Trim()) + "')";
                        }
                        else
                            Where = " AND(tbl_FF.Spnd_F=N'False')@";
                    }
                    
                }
                #endregion

                // The sales-volume-per-invoice result for the current fiscal year,
                // Global_ID_tbl_SalMaly, replaces dtSearch only when this call returns normally.
                dtSearch = Exec_Proc_Func_Sql_class.Factors(
                             "Proc_Hajm_Forosh",
                             "Hajm_Forosh_Ba_Factor",
                             0,
                             Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception asd)
            {
                // Shows the exception text in a right-aligned Persian message box with a single OK
                // button.
                FarsiMessageBox.MsgBox.ShowMessage(0, asd.Message, "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign
                    );
            }
        }
        #endregion
        #endregion
    }
}
