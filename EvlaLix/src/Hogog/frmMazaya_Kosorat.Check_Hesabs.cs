/*
 * Checks the account codes typed into the first row of the dgHaz_MzyMostr grid against the
 * accounting tables and writes the matching names back into that row. The moen code is looked up
 * in tbl_Sarfasl through MzyMostr_Class.select. If that account allows a tafsil level, the tafsil
 * code is checked against the table named in the row's Name_tbl_Hesab_Haz_MzyMostr cell. Every
 * query result goes into the form's shared dtSearch field and replaces the previous one. Each
 * failed check, and any exception, shows a right-aligned Farsi message box and returns false; true
 * means the row was skipped or passed every check.
 */
using ClassLayer.Hogog;
using FarsiMessageBox;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
      /// <summary>
      /// Returns false on the first failed check, so the caller can stop before using the grid
      /// values; on success the grid's name cells hold names read from the database.
      /// </summary>
      private bool  Check_Hesabs()
		{
			// Any exception, such as a null cell value, a missing column name or a bad number
			// conversion, ends up in the catch below and is reported as a failed check.
			try
			{
                // b is the grid row index.
                int b=0;
				// The bound of 1 means only row 0 is examined. With an empty grid the indexer
				// throws ArgumentOutOfRangeException, which the catch turns into a false result.
				while (b<1)
				{
                    // If either the moen code or the moen name is blank, the row is left alone and
                    // the method still returns true. ToString() on a null cell value throws, so an
                    // unset cell goes to the catch instead.
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", b].Value.ToString().Trim() == "" || dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", b].Value.ToString().Trim() == "")
                        {
                    }
					else
					{
                        // Doubling each single quote keeps the code inside the N'...' literal; for
                        // example, a code of 12'3 is sent as 12''3. The same escaping is used for
                        // every code lookup below.
                        dtSearch = MzyMostr_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", b].Value.ToString().Trim().Replace("'", "''") + "'");

						// A code with no matching tbl_Sarfasl row is rejected before any grid cell
						// is changed.
						if (!(dtSearch.Rows.Count > 0))
						{
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
						}
						else
						{
                            // The typed moen name is always overwritten with the name taken from
                            // the first matching row.
                            dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
							// Convert.ToBoolean on the string accepts only "True" or "False" (any
							// case). Other text throws FormatException and reaches the catch. When
							// the flag is false, the tafsil cells are neither checked nor changed.
							if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
							{
                                // When both tafsil cells are empty, the moen account itself
                                // becomes the posting account. The row records tbl_Sarfasl as its
                                // table, with the moen row's ID.
                                if (dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim() == "" && dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim() == "")
								{
                                    dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value = "tbl_Sarfasl";
									
									// The ID is stored as text, taken from the same dtSearch row
									// read at the moen lookup.
									dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
								}
								else
								{
                                    // A tafsil code without a name, or a name without a code, is
                                    // rejected. Past this point, both cells are filled.
                                    if (((dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim() != "") && (dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim() == ""))
                                            || ((dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim() == "") && (dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim() != "")))
									
									{
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای هزینه مزایای مستمر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
									}
                                    // The value already in the table-name cell decides which table
                                    // the tafsil code is checked against. Each branch below
                                    // overwrites the tafsil name with that table's display column.
                                    if (dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim() == "tbl_Sarfasl")
									{
                                        // A tbl_Sarfasl tafsil is matched on the same code column
                                        // as the moen lookup, but this query does not read
                                        // Tafsir_Pazir.
                                        dtSearch = MzyMostr_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim().Replace("'", "''") + "'");

										if (!(dtSearch.Rows.Count > 0))
										{
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
										}
										else
                                            dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
									}
                                    else if (dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim() == "tbl_Anbar")
									{
                                        // For tbl_Anbar the code is compared with Code_Anbar, and
                                        // Name_Anbar becomes the displayed name.
                                        dtSearch = MzyMostr_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim().Replace("'", "''") + "'");

										if (!(dtSearch.Rows.Count > 0))
										{
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
										}
										else
                                            dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
									}
                                    else if (dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim() == "tbl_Sandog")
									{
                                        // For tbl_Sandog the code is compared with
                                        // Code_Hesab_Sarfasl_Tafsil_Sandog.
                                        dtSearch = MzyMostr_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim().Replace("'", "''") + "'");

										if (!(dtSearch.Rows.Count > 0))
										{
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
										}
										else
                                            dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
									}
                                    else if (dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim() == "tbl_Hesab")
									{
                                        // For tbl_Hesab, Number_Hesab is used as the displayed
                                        // name instead of a name column.
                                        dtSearch = MzyMostr_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim().Replace("'", "''") + "'");

										if (!(dtSearch.Rows.Count > 0))
										{
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
										}
										else
                                            dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
									}
                                    else if (dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim() == "tbl_SA")
									{

                                        // For tbl_SA, N_Taraf_SA becomes the displayed name.
                                        dtSearch = MzyMostr_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim().Replace("'", "''") + "'");

										if (!(dtSearch.Rows.Count > 0))
										{
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
										}
										else
                                            dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
									}
                                    else if (dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim() == "tbl_Tankhah")
									{

                                        // tbl_Tankhah has no name column of its own, so it is
                                        // joined to tbl_TarafHesab on ID_tbl_TarafHesab to get
                                        // Name_TarafHesab.
                                        dtSearch = MzyMostr_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", b].Value.ToString().Trim().Replace("'", "''") + "'");

										if (!(dtSearch.Rows.Count > 0))
										{
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
										}
										else
                                            dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
									}
                                    else if (dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim() == "tbl_TarafHesab")
									{

                                        // Unlike the branches above, this lookup uses the row's
                                        // stored ID cell, not the typed tafsil code.
                                        // Convert.ToInt64 also means a non-numeric ID throws, and
                                        // the catch reports it.
                                        dtSearch = MzyMostr_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Convert.ToInt64(dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim()));

										if (!(dtSearch.Rows.Count > 0))
										{
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
										}
										else
                                            dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
									}
                                    else if (dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim() == "tbl_SayerTafsil")
									{

                                        // tbl_SayerTafsil is also looked up by the stored ID cell,
                                        // with the same Int64 conversion.
                                        dtSearch = MzyMostr_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Convert.ToInt64(dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", b].Value.ToString().Trim()));

										if (!(dtSearch.Rows.Count > 0))
										{
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای هزینه مزایای مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
										}
										else
                                            dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", b].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
									}
									else
									{
										{
                                            // Any other table name in the cell, including an empty
                                            // one, is treated as an invalid tafsil.
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای هزینه مزایای مستمر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }

                                }
                            }


                        }

                    }
                    // After the increment b is 1, so the loop ends after row 0.
                    b++;
                }
				// This is reached when row 0 was skipped, the account takes no tafsil, or every
				// check passed.
				return true;
			}
			catch (Exception kk)
			{
                // The exception text is shown as is, with the same buttons and layout as the
                // validation messages, so the caller sees only a false result.
                FarsiMessageBox.MsgBox.ShowMessage(0, kk.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

		}

    }
}
