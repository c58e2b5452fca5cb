/*
 * Turns the filters a user picked for the purchase-by-goods report into SQL condition text and
 * runs the report procedure with it. Create_Hajm_Kharid_Ba_Kala_Query walks the captions in
 * ListKharid in list order. Each caption picks a row of JugArr through a THajmKharidArr index, and
 * the cells of that row become one or two "AND(...)" fragments. Goods conditions collect in Where2
 * and all other conditions in Where, with text passed through SqlText and numbers through
 * SqlNumber before concatenation. Finally the two strings are joined with "@" and passed to
 * Exec_Proc_Func_Sql_class.Factors in the mode named by Type_Call_This_Page; the returned table is
 * stored in dtSearch, and any exception is shown in a message box instead of propagating.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {
        #region "Declaration"

        /// <summary>
        /// Row indices into JugArr. Each member's ordinal, from NoeKharid = 0 through Username =
        /// 26, selects the row that holds one filter's inputs. Inserting or reordering members
        /// shifts every later index, and the builder would then read another filter's cells.
        /// </summary>
        private enum THajmKharidArr
        {
            /// <summary>
            /// Row 0 holds three boolean strings, one per purchase-type choice, rather than text to
            /// match.
            /// </summary>
            NoeKharid,
            NameTaminKonandeh,
            KoodeTafsiliTaminKonandeh,
            NameGolTafsiliTaminKonandeh,
            ShomareSabtTaminKonandeh,
            KoodeEqtesadiTaminKonandeh,
            /// <summary>
            /// Rows 6 to 8 feed Where2, not Where, so their conditions land before the "@" in the
            /// combined string.
            /// </summary>
            NameKala,
            KoodeKala,
            NameGolKala,
            /// <summary>
            /// Rows 9 to 19 use the numeric layout: cell 0 is the exact value and cells 1 and 2 are
            /// the inclusive lower and upper bounds.
            /// </summary>
            NoRasidAnbar,
            NoSefareshKharid,
            TakhfifNaqdi,
            TakhfifKoli,
            Maliyat,
            Avarez,
            Hazineh,
            Mablagh,
            Baqimandeh,
            NoFactor,
            RefDocument,
            /// <summary>
            /// Rows 20 and 21 use the same three-cell layout as the numeric rows, but their values
            /// are quoted and compared as text.
            /// </summary>
            DateFactor,
            DateSaveFactor,
            FactorsControled,
            SarshekaniHazineha,
            BeFactorConverted,
            /// <summary>
            /// Cell 0 is the on/off flag and cell 1 the user id, which is parsed as an int.
            /// </summary>
            ID_tbl_Users,
            Username
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Lets a value sit inside an N'...' literal by doubling each single quote, so a'b becomes
        /// a''b and the quote does not end the literal early. A null value becomes an empty string
        /// instead of throwing. The % and _ characters are left as they are, so LIKE still treats
        /// them as wildcards.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the input text unchanged only when it parses as a decimal that has at most a
        /// leading sign and a decimal point, read with the invariant culture. For example, "-12.5"
        /// stays "-12.5", while "1,000", "1e3", " 5" or digits outside 0–9 all become the literal
        /// NULL. Any text that is emitted therefore consists only of a sign, ASCII digits and a
        /// point.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            // Only the success flag is used. The original text is returned instead of the parsed
            // decimal, so "007" stays "007".
            if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }

            // Under ANSI null rules a condition such as Sh_R_Anb>=NULL is never true, so an
            // unparseable entry makes that filter match no rows; it is not silently ignored.
            return "NULL";
        }

        /// <summary>
        /// Rebuilds Where and, on success, dtSearch. It returns nothing. JugArr needs a row for
        /// every index a listed caption uses, and each row needs the cells that case reads. A
        /// missing or null cell throws; the catch turns that into a message box, and dtSearch keeps
        /// its old value because it is assigned only at the end.
        /// </summary>
        private void Create_Hajm_Kharid_Ba_Kala_Query()
        {
            try
            {
                // Where and i belong to the object rather than to this method, so they are reset
                // at the start of every call. After the method returns they keep the final values.
                Where = "";
                string Where2 = "";
                i = 0;
                // Fragments are appended in the order the captions appear in the list. A caption
                // that matches no case adds nothing.
                for (i = 0; i < ListKharid.Items.Count; i++)
                {
                    string gpNameList = ListKharid.Items[i].ToString();
                    // A null caption is turned into an empty string, so the switch matches no case
                    // instead of receiving null.
                    switch (gpNameList ?? "")
                    {
                        // The first of cells 0 to 2 that reads true decides the purchase type.
                        // Convert.ToBoolean accepts "True" or "False" in any letter case and maps
                        // null to false, but it throws FormatException for any other text.
                        case "نوع خرید":
                            {
                                if (Convert.ToBoolean(JugArr[(int)THajmKharidArr.NoeKharid][0]))
                                {
                                    Where = "AND(Type_Kharid=N'Kharid_Dakheli')";
                                }
                                else if (Convert.ToBoolean(JugArr[(int)THajmKharidArr.NoeKharid][1]))
                                {
                                    Where = "AND(Type_Kharid=N'Kharid_Varedaty')";
                                }
                                else if (Convert.ToBoolean(JugArr[(int)THajmKharidArr.NoeKharid][2]))
                                {
                                    // Choice 2 leaves Where empty, so no purchase-type condition
                                    // is applied.
                                    Where = "";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Text-filter layout, repeated by the next five cases: cells 0 to 3 are
                        // tried in order, and only the first non-blank one is used. Cell 0 gives
                        // an exact match, cell 1 a prefix LIKE (value%), cell 2 a substring LIKE
                        // (%value%), and cell 3 a LIKE with the text as typed, so any wildcards
                        // the user entered still work. If all four cells are blank, nothing is
                        // appended.
                        case "نام تامین کننده":
                            {
                                if (JugArr[(int)THajmKharidArr.NameTaminKonandeh][0].Trim() != "")
                                {
                                    // Trimming happens before quoting. The N prefix makes the
                                    // literal Unicode, so non-Latin text compares as typed; for
                                    // example, cell 0 = "ab" gives
                                    // AND(tbl_TarafHesab.Name_TarafHesab=N'ab').
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + SqlText(JugArr[(int)THajmKharidArr.NameTaminKonandeh][0].Trim()) + "')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameTaminKonandeh][1].Trim() != "")
                                {
                                    // Cell 1 = "ab" gives LIKE N'ab%', which matches names that
                                    // start with ab.
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.NameTaminKonandeh][1].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameTaminKonandeh][2].Trim() != "")
                                {
                                    // Cell 2 = "ab" gives LIKE N'%ab%', which matches ab anywhere
                                    // in the name.
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + SqlText(JugArr[(int)THajmKharidArr.NameTaminKonandeh][2].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameTaminKonandeh][3].Trim() != "")
                                {
                                    // Cell 3 is copied as typed, so "a_b%" keeps its own
                                    // wildcards.
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.NameTaminKonandeh][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // The same four-cell scheme as the name filter, applied to
                        // Code_TarafHesab; for example, cell 2 = "12" gives LIKE N'%12%'.
                        case "کد تامین کننده":
                            {
                                if (JugArr[(int)THajmKharidArr.KoodeTafsiliTaminKonandeh][0].Trim() != "")
                                {
                                    // The code is compared as Unicode text, not as a number, so an
                                    // exact "012" does not match "12".
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeTafsiliTaminKonandeh][0].Trim()) + "')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeTafsiliTaminKonandeh][1].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeTafsiliTaminKonandeh][1].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeTafsiliTaminKonandeh][2].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + SqlText(JugArr[(int)THajmKharidArr.KoodeTafsiliTaminKonandeh][2].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeTafsiliTaminKonandeh][3].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeTafsiliTaminKonandeh][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // The same four-cell scheme, applied to tbl_Group_TF.Name_Group.
                        case "گروه تامین کننده":
                            {
                                if (JugArr[(int)THajmKharidArr.NameGolTafsiliTaminKonandeh][0].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + SqlText(JugArr[(int)THajmKharidArr.NameGolTafsiliTaminKonandeh][0].Trim()) + "')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameGolTafsiliTaminKonandeh][1].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.NameGolTafsiliTaminKonandeh][1].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameGolTafsiliTaminKonandeh][2].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + SqlText(JugArr[(int)THajmKharidArr.NameGolTafsiliTaminKonandeh][2].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameGolTafsiliTaminKonandeh][3].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.NameGolTafsiliTaminKonandeh][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // The same four-cell scheme, applied to CodeMelli_TarafHesab as text. A
                        // quote typed into the value is doubled by SqlText, so it stays inside the
                        // literal.
                        case "شماره ثبت/کد ملی تامین کننده":
                            {
                                if (JugArr[(int)THajmKharidArr.ShomareSabtTaminKonandeh][0].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + SqlText(JugArr[(int)THajmKharidArr.ShomareSabtTaminKonandeh][0].Trim()) + "')";
                                }
                                else if (JugArr[(int)THajmKharidArr.ShomareSabtTaminKonandeh][1].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.ShomareSabtTaminKonandeh][1].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.ShomareSabtTaminKonandeh][2].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + SqlText(JugArr[(int)THajmKharidArr.ShomareSabtTaminKonandeh][2].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.ShomareSabtTaminKonandeh][3].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.ShomareSabtTaminKonandeh][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // The same four-cell scheme, applied to CodeEgtesad_TarafHesab.
                        case "کد اقتصادی تامین کننده":
                            {
                                if (JugArr[(int)THajmKharidArr.KoodeEqtesadiTaminKonandeh][0].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeEqtesadiTaminKonandeh][0].Trim()) + "')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeEqtesadiTaminKonandeh][1].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeEqtesadiTaminKonandeh][1].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeEqtesadiTaminKonandeh][2].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + SqlText(JugArr[(int)THajmKharidArr.KoodeEqtesadiTaminKonandeh][2].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeEqtesadiTaminKonandeh][3].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeEqtesadiTaminKonandeh][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Goods filters append to Where2 instead of Where, and their column names
                        // are unqualified. Otherwise they follow the same four-cell scheme.
                        case "نام کالا":
                            {
                                if (JugArr[(int)THajmKharidArr.NameKala][0].Trim() != "")
                                {
                                    // For example, cell 0 = "ab" makes Where2 read
                                    // AND(Name_Kala=N'ab').
                                    Where2 = Where2 + "AND(Name_Kala=N'" + SqlText(JugArr[(int)THajmKharidArr.NameKala][0].Trim()) + "')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameKala][1].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Name_Kala LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.NameKala][1].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameKala][2].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Name_Kala LIKE N'%" + SqlText(JugArr[(int)THajmKharidArr.NameKala][2].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameKala][3].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Name_Kala LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.NameKala][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // The same four-cell scheme, applied to Code_Kala and still collected in
                        // Where2.
                        case "کد کالا":
                            {
                                if (JugArr[(int)THajmKharidArr.KoodeKala][0].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Code_Kala=N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeKala][0].Trim()) + "')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeKala][1].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Code_Kala LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeKala][1].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeKala][2].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Code_Kala LIKE N'%" + SqlText(JugArr[(int)THajmKharidArr.KoodeKala][2].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.KoodeKala][3].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Code_Kala LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.KoodeKala][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // The same four-cell scheme, applied to Ful_Bach_Nam and still collected
                        // in Where2.
                        case "گروه کالا":
                            {
                                if (JugArr[(int)THajmKharidArr.NameGolKala][0].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Ful_Bach_Nam=N'" + SqlText(JugArr[(int)THajmKharidArr.NameGolKala][0].Trim()) + "')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameGolKala][1].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Ful_Bach_Nam LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.NameGolKala][1].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameGolKala][2].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Ful_Bach_Nam LIKE N'%" + SqlText(JugArr[(int)THajmKharidArr.NameGolKala][2].Trim()) + "%')";
                                }
                                else if (JugArr[(int)THajmKharidArr.NameGolKala][3].Trim() != "")
                                {
                                    Where2 = Where2 + "AND(Ful_Bach_Nam LIKE N'" + SqlText(JugArr[(int)THajmKharidArr.NameGolKala][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Numeric-filter layout, repeated through the invoice-number case. A
                        // non-blank cell 0 gives an exact match and cells 1 and 2 are then
                        // ignored. Otherwise cell 1 adds an inclusive lower bound and cell 2 an
                        // inclusive upper bound, each optional and independent. For example, cells
                        // "", "10", "20" give AND(Sh_R_Anb>=10)AND(Sh_R_Anb<=20).
                        case "شماره رسید انبار":
                            {
                                if (JugArr[(int)THajmKharidArr.NoRasidAnbar][0].Trim() != "")
                                {
                                    // The value is written without quotes, so SqlNumber is what
                                    // keeps it numeric; for example, "5a" becomes Sh_R_Anb=NULL.
                                    Where = Where + "AND(Sh_R_Anb=" + SqlNumber(JugArr[(int)THajmKharidArr.NoRasidAnbar][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.NoRasidAnbar][1].Trim() != "")
                                    {
                                        Where = Where + "AND(Sh_R_Anb>=" + SqlNumber(JugArr[(int)THajmKharidArr.NoRasidAnbar][1].Trim()) + ")";
                                    }
                                    // The bounds are not compared with each other: a lower bound
                                    // of 30 with an upper bound of 20 selects no rows.
                                    if (JugArr[(int)THajmKharidArr.NoRasidAnbar][2].Trim() != "")
                                    {
                                        Where = Where + "AND(Sh_R_Anb<=" + SqlNumber(JugArr[(int)THajmKharidArr.NoRasidAnbar][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to Sh_Sofa; for example, cells
                        // "", "", "50" add only AND(Sh_Sofa<=50).
                        case "شماره سفارش":
                            {
                                if (JugArr[(int)THajmKharidArr.NoSefareshKharid][0].Trim() != "")
                                {
                                    Where = Where + "AND(Sh_Sofa=" + SqlNumber(JugArr[(int)THajmKharidArr.NoSefareshKharid][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.NoSefareshKharid][1].Trim() != "")
                                    {
                                        Where = Where + "AND(Sh_Sofa>=" + SqlNumber(JugArr[(int)THajmKharidArr.NoSefareshKharid][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.NoSefareshKharid][2].Trim() != "")
                                    {
                                        Where = Where + "AND(Sh_Sofa<=" + SqlNumber(JugArr[(int)THajmKharidArr.NoSefareshKharid][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to Tkh_N_F_Kh. Decimal input
                        // such as "2.5" passes through SqlNumber unchanged.
                        case "تخفیف نقدی":
                            {
                                if (JugArr[(int)THajmKharidArr.TakhfifNaqdi][0].Trim() != "")
                                {
                                    Where = Where + "AND(Tkh_N_F_Kh=" + SqlNumber(JugArr[(int)THajmKharidArr.TakhfifNaqdi][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.TakhfifNaqdi][1].Trim() != "")
                                    {
                                        Where = Where + "AND(Tkh_N_F_Kh>=" + SqlNumber(JugArr[(int)THajmKharidArr.TakhfifNaqdi][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.TakhfifNaqdi][2].Trim() != "")
                                    {
                                        Where = Where + "AND(Tkh_N_F_Kh<=" + SqlNumber(JugArr[(int)THajmKharidArr.TakhfifNaqdi][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to Tkh_K_F_Kh.
                        case "تخفیف کلی":
                            {
                                if (JugArr[(int)THajmKharidArr.TakhfifKoli][0].Trim() != "")
                                {
                                    Where = Where + "AND(Tkh_K_F_Kh=" + SqlNumber(JugArr[(int)THajmKharidArr.TakhfifKoli][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.TakhfifKoli][1].Trim() != "")
                                    {
                                        Where = Where + "AND(Tkh_K_F_Kh>=" + SqlNumber(JugArr[(int)THajmKharidArr.TakhfifKoli][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.TakhfifKoli][2].Trim() != "")
                                    {
                                        Where = Where + "AND(Tkh_K_F_Kh<=" + SqlNumber(JugArr[(int)THajmKharidArr.TakhfifKoli][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to JM_F_Kh.
                        case "مالیات":
                            {
                                if (JugArr[(int)THajmKharidArr.Maliyat][0].Trim() != "")
                                {
                                    Where = Where + "AND(JM_F_Kh=" + SqlNumber(JugArr[(int)THajmKharidArr.Maliyat][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.Maliyat][1].Trim() != "")
                                    {
                                        Where = Where + "AND(JM_F_Kh>=" + SqlNumber(JugArr[(int)THajmKharidArr.Maliyat][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.Maliyat][2].Trim() != "")
                                    {
                                        Where = Where + "AND(JM_F_Kh<=" + SqlNumber(JugArr[(int)THajmKharidArr.Maliyat][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to JAv_F_Kh.
                        case "عوارض":
                            {
                                if (JugArr[(int)THajmKharidArr.Avarez][0].Trim() != "")
                                {
                                    Where = Where + "AND(JAv_F_Kh=" + SqlNumber(JugArr[(int)THajmKharidArr.Avarez][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.Avarez][1].Trim() != "")
                                    {
                                        Where = Where + "AND(JAv_F_Kh>=" + SqlNumber(JugArr[(int)THajmKharidArr.Avarez][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.Avarez][2].Trim() != "")
                                    {
                                        Where = Where + "AND(JAv_F_Kh<=" + SqlNumber(JugArr[(int)THajmKharidArr.Avarez][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to J_Hz_F_Kh.
                        case "هزینه":
                            {
                                if (JugArr[(int)THajmKharidArr.Hazineh][0].Trim() != "")
                                {
                                    Where = Where + "AND(J_Hz_F_Kh=" + SqlNumber(JugArr[(int)THajmKharidArr.Hazineh][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.Hazineh][1].Trim() != "")
                                    {
                                        Where = Where + "AND(J_Hz_F_Kh>=" + SqlNumber(JugArr[(int)THajmKharidArr.Hazineh][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.Hazineh][2].Trim() != "")
                                    {
                                        Where = Where + "AND(J_Hz_F_Kh<=" + SqlNumber(JugArr[(int)THajmKharidArr.Hazineh][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to J_F_Kh. An amount typed with
                        // separators, such as "1,500", fails SqlNumber and becomes NULL.
                        case "مبلغ":
                            {
                                if (JugArr[(int)THajmKharidArr.Mablagh][0].Trim() != "")
                                {
                                    Where = Where + "AND(J_F_Kh=" + SqlNumber(JugArr[(int)THajmKharidArr.Mablagh][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.Mablagh][1].Trim() != "")
                                    {
                                        Where = Where + "AND(J_F_Kh>=" + SqlNumber(JugArr[(int)THajmKharidArr.Mablagh][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.Mablagh][2].Trim() != "")
                                    {
                                        Where = Where + "AND(J_F_Kh<=" + SqlNumber(JugArr[(int)THajmKharidArr.Mablagh][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to BAG_F_Kh. A negative bound
                        // such as "-100" keeps its sign.
                        case "باقیمانده":
                            {
                                if (JugArr[(int)THajmKharidArr.Baqimandeh][0].Trim() != "")
                                {
                                    Where = Where + "AND(BAG_F_Kh=" + SqlNumber(JugArr[(int)THajmKharidArr.Baqimandeh][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.Baqimandeh][1].Trim() != "")
                                    {
                                        Where = Where + "AND(BAG_F_Kh>=" + SqlNumber(JugArr[(int)THajmKharidArr.Baqimandeh][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.Baqimandeh][2].Trim() != "")
                                    {
                                        Where = Where + "AND(BAG_F_Kh<=" + SqlNumber(JugArr[(int)THajmKharidArr.Baqimandeh][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to N_F_Kh.
                        case "شماره فاکتور":
                            {
                                if (JugArr[(int)THajmKharidArr.NoFactor][0].Trim() != "")
                                {
                                    Where = Where + "AND(N_F_Kh=" + SqlNumber(JugArr[(int)THajmKharidArr.NoFactor][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.NoFactor][1].Trim() != "")
                                    {
                                        Where = Where + "AND(N_F_Kh>=" + SqlNumber(JugArr[(int)THajmKharidArr.NoFactor][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.NoFactor][2].Trim() != "")
                                    {
                                        Where = Where + "AND(N_F_Kh<=" + SqlNumber(JugArr[(int)THajmKharidArr.NoFactor][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // The same exact-or-range scheme, applied to ID_tbl_S1 and qualified with
                        // tbl_F_Kh.
                        case "عطف سند حسابداری":
                            {
                                if (JugArr[(int)THajmKharidArr.RefDocument][0].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_F_Kh.ID_tbl_S1=" + SqlNumber(JugArr[(int)THajmKharidArr.RefDocument][0].Trim()) + ")";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.RefDocument][1].Trim() != "")
                                    {
                                        Where = Where + "AND(tbl_F_Kh.ID_tbl_S1>=" + SqlNumber(JugArr[(int)THajmKharidArr.RefDocument][1].Trim()) + ")";
                                    }
                                    if (JugArr[(int)THajmKharidArr.RefDocument][2].Trim() != "")
                                    {
                                        Where = Where + "AND(tbl_F_Kh.ID_tbl_S1<=" + SqlNumber(JugArr[(int)THajmKharidArr.RefDocument][2].Trim()) + ")";
                                    }
                                }

                                break;
                            }

                        // Date filters use the exact-or-range layout, but "/  /" counts as blank
                        // as well as an empty cell, so an input holding only separators adds no
                        // condition.
                        case "تاریخ فاکتور":
                            {
                                if (JugArr[(int)THajmKharidArr.DateFactor][0].Trim() != "" && JugArr[(int)THajmKharidArr.DateFactor][0].Trim() != "/  /")
                                {
                                    // An exact match uses an N'...' literal, while the range
                                    // bounds use plain '...' literals.
                                    Where = Where + "AND(Date_F_Kh=N'" + SqlText(JugArr[(int)THajmKharidArr.DateFactor][0].Trim()) + "')";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.DateFactor][1].Trim() != "" && JugArr[(int)THajmKharidArr.DateFactor][1].Trim() != "/  /")
                                    {
                                        // The date is compared as text, so the range orders
                                        // correctly only when every stored and typed value shares
                                        // one fixed-width, zero-padded layout.
                                        Where = Where + "AND(Date_F_Kh>='" + SqlText(JugArr[(int)THajmKharidArr.DateFactor][1].Trim()) + "')";
                                    }
                                    if (JugArr[(int)THajmKharidArr.DateFactor][2].Trim() != "" && JugArr[(int)THajmKharidArr.DateFactor][2].Trim() != "/  /")
                                    {
                                        Where = Where + "AND(Date_F_Kh<='" + SqlText(JugArr[(int)THajmKharidArr.DateFactor][2].Trim()) + "')";
                                    }
                                }

                                break;
                            }

                        // The same date scheme, applied to Date_C_F_Kh, with "/  /" again treated
                        // as blank.
                        case "تاریخ ثبت فاکتور":
                            {
                                if (JugArr[(int)THajmKharidArr.DateSaveFactor][0].Trim() != "" && JugArr[(int)THajmKharidArr.DateSaveFactor][0].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Date_C_F_Kh=N'" + SqlText(JugArr[(int)THajmKharidArr.DateSaveFactor][0].Trim()) + "')";
                                }
                                else
                                {
                                    if (JugArr[(int)THajmKharidArr.DateSaveFactor][1].Trim() != "" && JugArr[(int)THajmKharidArr.DateSaveFactor][1].Trim() != "/  /")
                                    {
                                        Where = Where + "AND(Date_C_F_Kh>='" + SqlText(JugArr[(int)THajmKharidArr.DateSaveFactor][1].Trim()) + "')";
                                    }
                                    if (JugArr[(int)THajmKharidArr.DateSaveFactor][2].Trim() != "" && JugArr[(int)THajmKharidArr.DateSaveFactor][2].Trim() != "/  /")
                                    {
                                        Where = Where + "AND(Date_C_F_Kh<='" + SqlText(JugArr[(int)THajmKharidArr.DateSaveFactor][2].Trim()) + "')";
                                    }
                                }

                                break;
                            }

                        // Two flag cells: if cell 0 is true the filter keeps rows whose
                        // Controled_F_Kh is N'True'; otherwise, if cell 1 is true, it keeps rows
                        // with N'False'. If both are false, no condition is added.
                        case "فاکتور های کنترل شده/نشده":
                            {
                                if (Convert.ToBoolean(JugArr[(int)THajmKharidArr.FactorsControled][0]))
                                {
                                    Where += "AND(Controled_F_Kh=N'True')";
                                }
                                else if (Convert.ToBoolean(JugArr[(int)THajmKharidArr.FactorsControled][1]))
                                {
                                    Where += "AND(Controled_F_Kh=N'False')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // The same two-flag scheme, applied to Haz_Shekan.
                        case "هزینه سرشکن شده/نشده":
                            {
                                if (Convert.ToBoolean(JugArr[(int)THajmKharidArr.SarshekaniHazineha][0]))
                                {
                                    Where += "AND(Haz_Shekan=N'True')";
                                }
                                else if (Convert.ToBoolean(JugArr[(int)THajmKharidArr.SarshekaniHazineha][1]))
                                {
                                    Where += "AND(Haz_Shekan=N'False')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        case "به فاکتور خرید تبدیل شده/نشده":
                            {
                                break;
                            }

                        // Adds a condition only when cell 0 reads true. Cell 1 goes through
                        // int.Parse, so "7" gives AND(tbl_F_Kh.ID_tbl_Users=7). Non-integer text
                        // or null throws and ends in the catch, so no query runs.
                        case "صادر کننده":
                            {
                                if (Convert.ToBoolean(JugArr[(int)THajmKharidArr.ID_tbl_Users][0]))
                                {
                                    Where = Where + "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(JugArr[(int)THajmKharidArr.ID_tbl_Users][1]) + ")";
                                }
                                else
                                {
                                }

                                break;
                            }
                    }
                }

                // This condition is appended on every call, after all captions. Even with no
                // captions selected, Where still reads AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False').
                Where += "AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')";
                // The goods part always comes first, even when it is empty. For example, a
                // Code_Kala prefix of "A" and nothing else gives AND(Code_Kala LIKE
                // N'A%')@AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False'), and with no goods filter the
                // string starts with "@".
                Where = Where2 + "@" + Where;
                // Each mode string is both the test value and the second argument to the
                // procedure. If Type_Call_This_Page matches neither mode, no query runs and
                // dtSearch keeps its previous table.
                if (Type_Call_This_Page == "Riz_Kharid_Ba_Kal")
                {
                    // The combined filter string is the fifth argument, after the procedure name,
                    // the mode, 0L and Global_ID_tbl_SalMaly. The table that comes back replaces
                    // dtSearch.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Riz_Kharid_Ba_Kal", 0L, Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
                }

                if (Type_Call_This_Page == "Tajm_Kharid_Ba_Kal")
                {
                    // Apart from the mode string, this call is identical to the one above, so both
                    // modes receive the same filter text.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Tajm_Kharid_Ba_Kal", 0L, Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
                }
            }
            catch (Exception ex)
            {
                // Shows the exception message in a right-aligned dialog with one OK button and
                // does not rethrow. Callers can detect a failure only from dtSearch being left
                // unchanged.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
