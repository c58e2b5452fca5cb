/*
 * Implements a fixed-size picker dialog that lists candidate entries drawn from several entity
 * tables and returns the chosen one through GlobalVars. On load it collects the link-group IDs
 * tied to Code_Moein into a comma list. Load_DT, T1_TextChanged and T3_TextChanged splice that
 * list into SQL that works out each link row's code, name, Mahiyat and display type from Type_tbl,
 * replace dtSarfasl with the result and rebind DG. Choosing a row (button, F2, Enter in the grid
 * or double-click) checks that the entity still exists by ID, copies the row's five fields into
 * GlobalVars and closes; the blank button clears those fields instead. New and edit open the
 * matching maintenance form modally, behind a user permission check, then reload the full list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_Select_Tafsil2 : Form
    {
        /// <summary>
        /// Data access object whose select method takes a SQL string and returns a DataTable; every
        /// query in this form goes through it.
        /// </summary>
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        /// <summary>
        /// Rows currently bound to DG. Load_DT and both text-box handlers replace it wholesale, so
        /// the grid shows only the result of the latest query.
        /// </summary>
        DataTable dtSarfasl = new DataTable();
        /// <summary>
        /// Scratch table reused by the link lookup in the Load handler and by the existence checks
        /// before a selection is accepted; its contents matter only right after each assignment.
        /// </summary>
        DataTable dtSearch = new DataTable();

        string Call_From_Page = "";
        /// <summary>
        /// Used twice: as the exact code that selects the link groups in the Load handler, and as
        /// the prefix that level-4 tbl_Sarfasl codes must start with in Load_DT.
        /// </summary>
        string Code_Moein = "";
        /// <summary>
        /// Compared against exactly "Focus_On_Code" and "Focus_On_Name" in the Load handler. When
        /// the shared search text is set, any other value skips both branches, so the grid is never
        /// bound.
        /// </summary>
        string Focus_On_Name_Code = "";
        /// <summary>
        /// Comma-separated ID_tbl_Tbg_Sarfasl values spliced into every IN (...) clause. If the
        /// Load lookup finds no rows it stays "0", which gives IN (0); rows 12 and 15 make it
        /// "12,15".
        /// </summary>
        string ID_tbl_Tbg_Sarfasl1 = "0";

        /// <summary>
        /// The arguments are stored before InitializeComponent. The Load handler, which runs when
        /// the form is first shown, reads Code_Moein and Focus_On_Name_Code.
        /// </summary>
        public frmSearch_Select_Tafsil2(string Call_From_Page1, string Code_Moein1, string Focus_On_Name_Code1)
        {
            Call_From_Page = Call_From_Page1;
            Code_Moein = Code_Moein1;
            Focus_On_Name_Code = Focus_On_Name_Code1;

            InitializeComponent();
        }

        /// <summary>
        /// Prepares text for placement inside an N'...' SQL literal by doubling each single quote,
        /// so O'Neil becomes O''Neil. A null input gives an empty string.
        /// </summary>
        private static string Escape_Sql(string Value)
        {
            // Only quotes are changed: % and _ typed by the user keep their LIKE wildcard meaning
            // in the search queries.
            return Value == null ? "" : Value.Replace("'", "''");
        }

        /// <summary>
        /// Runs once when the form is first shown. It builds ID_tbl_Tbg_Sarfasl1 first, because
        /// every later query depends on it. Then it either loads the full list or, when
        /// GlobalVars.Global_Search_Str holds text, puts that text into T1 so the grid opens
        /// already filtered.
        /// </summary>
        private void frmSearch_Select_Sarfasl_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer columns set DataPropertyName to the SQL aliases Code_Hesab,
                // Name_Hesab, Type_PHesab, Type_EHesab, Mahiyat_Hesab and ID_tbl. With
                // auto-generation off the grid keeps just those six columns, so every query here
                // must keep those alias names or the cells stay empty.
                DG.AutoGenerateColumns = false;

                // Finds every link group holding a tbl_Sarfasl row whose code equals Code_Moein
                // exactly. The IDs of those groups decide which link rows the later queries can
                // show.
                dtSearch = sarfasl_class.select(@"select ID_tbl_Tbg_Sarfasl 
                                                  from tbl_Lnk_Tbg_Sarfasl 
                                                  inner join tbl_Sarfasl on tbl_Lnk_Tbg_Sarfasl.ID_tbl=tbl_Sarfasl.ID_tbl_Sarfasl 
                                                  where Type_tbl=N'tbl_Sarfasl' and Code_Hesab_Sarfasl=N'" + Escape_Sql(Code_Moein) + @"'");
                // Joins the IDs into a comma list. The first row overwrites the starting "0" and
                // later rows append after a comma, so rows 7, 9 and 20 give "7,9,20". Duplicate
                // IDs are kept, which IN accepts.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    if (i == 0)
                        ID_tbl_Tbg_Sarfasl1 = dtSearch.Rows[i]["ID_tbl_Tbg_Sarfasl"].ToString();
                    if (i > 0)
                        ID_tbl_Tbg_Sarfasl1 = ID_tbl_Tbg_Sarfasl1 + "," + dtSearch.Rows[i]["ID_tbl_Tbg_Sarfasl"].ToString();
                }

                // Empty shared search text means the full list is shown. Otherwise the text is
                // replayed through T1 below.
                if (GlobalVars.Global_Search_Str == "")
                {
                    // Load_DT catches its own errors. If its query fails, dtSarfasl is still the
                    // empty table created with the field, and the grid opens empty.
                    Load_DT();

                    // The grid is bound here only in the empty-search branch; in the other branch
                    // T1_TextChanged does the binding.
                    DG.DataSource = dtSarfasl;

                    // Both focus modes focus T1. The Focus_On_Name branch also sets TabIndex to 0,
                    // the value the designer already gives T1.
                    if (Focus_On_Name_Code == "Focus_On_Code")
                        this.T1.Focus();

                    else if (Focus_On_Name_Code == "Focus_On_Name")
                    {
                        this.T1.Focus();
                        this.T1.TabIndex = 0;
                    }
                }

                else
                {
                    // Assigning Text raises T1_TextChanged through the designer-wired event when
                    // the value changes. The explicit call that follows runs the search and
                    // binding once more, which also covers text equal to what T1 already held.
                    if (Focus_On_Name_Code == "Focus_On_Code")
                    {
                        this.T1.Focus();
                        this.T1.Text = GlobalVars.Global_Search_Str;
                        T1_TextChanged(null, null);
                        // Selects one character starting at index 1, the second character of the
                        // seeded text.
                        this.T1.Select(1, 1);
                    }

                    else if (Focus_On_Name_Code == "Focus_On_Name")
                    {
                        // This branch is identical to the Focus_On_Code branch: both search
                        // through T1, which matches codes and names alike.
                        this.T1.Focus();
                        this.T1.Text = GlobalVars.Global_Search_Str;
                        T1_TextChanged(null, null);
                        this.T1.Select(1, 1);
                    }
                }
            }

            catch (Exception ex)
            {
                // Load failures, such as a database error in the link lookup, appear only in this
                // message box; the dialog stays open with whatever the grid already holds.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Replaces dtSarfasl with the unfiltered candidate list and does not bind it, so each
        /// caller sets DG.DataSource afterwards. Names for tbl_Hesab rows come from Number_Hesab,
        /// and tbl_Tankhah and tbl_SA rows take Name_TarafHesab through their ID_tbl_TarafHesab
        /// join. The UNION parts line up by column position, so the six columns must keep this
        /// order in every part.
        /// </summary>
        private void Load_DT()
        {
            try
            {
                // For each link row in the groups listed in ID_tbl_Tbg_Sarfasl1, the inner query
                // uses Type_tbl to pick the table keyed by ID_tbl. If the type is not listed, the
                // target row is missing, or a tbl_Sarfasl row is not at level 4, Code_Hesab is
                // null and the row is dropped. GROUP BY merges an entity linked from several
                // groups. UNION adds level-4 tbl_Sarfasl rows whose code starts with Code_Moein
                // ("1101" matches "110105") and all State=1 tbl_SayerTafsil rows, dropping exact
                // duplicates.
                dtSarfasl = sarfasl_class.select(@"
            select * from
			(
			select ID_tbl,Type_tbl as Type_EHesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select Code_Anbar from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select Code_Hesab_Sarfasl_Tafsil_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select Code_Hesab_Sarfasl_Tafsil_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select Code_Hesab_Sarfasl_Tafsil_SA from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select Code_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Code_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select Name_TarafHesab from tbl_Tankhah 
							  inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
							  where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select Name_TarafHesab from tbl_SA 
							  inner join tbl_TarafHesab on tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
							  where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Name_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select N'بستانکار' as Mahiyat_Hesab from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select N'' as Mahiyat_Hesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select N'' as Mahiyat_Hesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Mahiyat_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select N'سرفصل' as Type_PHesab from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select N'انبار' as Type_PHesab from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select N'صندوق' as Type_PHesab from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select N'حساب بانکی' as Type_PHesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select N'تنخواه گردان' as Type_PHesab from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select N'صاحب سرمایه' as Type_PHesab from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select N'طرفحساب' as Type_PHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select N'سایر تفصیل' as Type_PHesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Type_PHesab
			from tbl_Lnk_Tbg_Sarfasl
			where ID_tbl_Tbg_Sarfasl in (" + ID_tbl_Tbg_Sarfasl1 + @"))as t
		    where (Code_Hesab is not null)
            group by ID_tbl,Type_EHesab,Code_Hesab,Name_Hesab,Mahiyat_Hesab,Type_PHesab

            union
			select ID_tbl_Sarfasl,N'tbl_Sarfasl' as Type_EHesab,Code_Hesab_Sarfasl,Name_Hesab_Sarfasl,Mahiyat_Hesab_Sarfasl,N'سرفصل' as Type_PHesab
			from tbl_Sarfasl
			where Code_Level_Sarfasl=4 and Code_Hesab_Sarfasl like N'" + Escape_Sql(Code_Moein) + @"%' union
			select ID_tbl_SayerTafsil,N'tbl_SayerTafsil' as Type_EHesab,Code_SayerTafsil,Name_SayerTafsil,N'' as Mahiyat_Hesab_Sarfasl,N'سایر تفصیل' as Type_PHesab
			from tbl_SayerTafsil
			where State=1");
            }
            catch (Exception ex)
            {
                // On failure dtSarfasl keeps its previous table, so the caller's rebinding shows
                // the last successful result.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Double-click accepts the current row with the same existence check and GlobalVars
        /// hand-off as btnSave_Click. A RowIndex below zero means a header was double-clicked, and
        /// that is ignored. The values are then read from DG.CurrentRow, not from e.RowIndex.
        /// </summary>
        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DG.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // Type_EHesab is the hidden column holding the Type_tbl table name; it picks which
                // table to query again for the row's ID. A type with no case here skips the check
                // and is accepted as it is.
                switch (DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString())
                {
                    case "tbl_Anbar":
                        // Reads the entity again by the hidden ID_tbl value, parsed as long. A
                        // non-numeric value throws and ends in the catch below. No row means the
                        // entity is no longer in its table, so the selection is refused and the
                        // dialog stays open.
                        dtSearch = sarfasl_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // A found row only confirms existence; nothing from dtSearch is used after
                        // the switch.
                        break;

                    case "tbl_Sandog":
                        dtSearch = sarfasl_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_Hesab":
                        dtSearch = sarfasl_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_Tankhah":
                        dtSearch = sarfasl_class.select("select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_SA":
                        dtSearch = sarfasl_class.select("select ID_tbl_SA from tbl_SA where ID_tbl_SA=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صاحب سرمایه انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_TarafHesab":
                        dtSearch = sarfasl_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    // Unlike the list queries, this check does not require Code_Level_Sarfasl=4;
                    // any tbl_Sarfasl row with this ID passes.
                    case "tbl_Sarfasl":
                        dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_SayerTafsil":
                        dtSearch = sarfasl_class.select("select ID_tbl_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                }

                // These GlobalVars fields are the only way this form carries the selection out.
                // They are written only after the check passes, just before Close. A DBNull cell,
                // such as a null Mahiyat, becomes an empty string.
                GlobalVars.Global_Name_Hesab_Sarfasl = DG["Name_Hesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Code_Hesab_Sarfasl = DG["Code_Hesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Type_Hesab = DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Mahiyat_Hesab = DG["Mahiyat_Hesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_ID_tbl = DG["ID_tbl", DG.CurrentRow.Index].Value.ToString();

                // Closing raises FormClosed, which disposes both tables.
                this.Close();
            }

            catch (Exception ex)
            {
                // If the failure happens inside the switch, none of the GlobalVars selection
                // fields has been written yet.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Only a bare Enter counts, because KeyData includes modifier keys; Shift+Enter or
        /// Ctrl+Enter do nothing here.
        /// </summary>
        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                btnSave_Click(null, null);
        }

        /// <summary>
        /// Enter moves on to T3. Down Arrow moves into the grid, but only when it has at least one
        /// row to land on.
        /// </summary>
        private void T1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                T3.Focus();

            if (e.KeyCode == Keys.Down)
            {
                if (DG.Rows.Count > 0)
                    DG.Focus();
            }
        }
        /// <summary>
        /// Enter in T3 moves into the grid when it has rows; otherwise focus stays in T3.
        /// </summary>
        private void T3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (DG.Rows.Count > 0)
                    DG.Focus();
            }
        }

        /// <summary>
        /// Accepts the current grid row. It is reached by the button, by F2 through the form's key
        /// handler and by Enter in the grid. It repeats the steps of DG_CellDoubleClick, so a
        /// change to the checks or to the written fields belongs in both.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid returns silently, since there is no current row to read.
                if (DG.Rows.Count <= 0)
                    return;

                // Same per-type existence check as in DG_CellDoubleClick: unknown types are
                // accepted without a query, and a missing entity shows a message and keeps the
                // dialog open.
                switch (DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString())
                {
                    case "tbl_Anbar":
                        // The ID is parsed as long before being joined into the SQL, so the query
                        // only ever receives a number; a non-numeric cell throws into the catch
                        // instead.
                        dtSearch = sarfasl_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_Sandog":
                        dtSearch = sarfasl_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_Hesab":
                        dtSearch = sarfasl_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_Tankhah":
                        dtSearch = sarfasl_class.select("select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_SA":
                        dtSearch = sarfasl_class.select("select ID_tbl_SA from tbl_SA where ID_tbl_SA=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صاحب سرمایه انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_TarafHesab":
                        dtSearch = sarfasl_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_Sarfasl":
                        dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;

                    case "tbl_SayerTafsil":
                        dtSearch = sarfasl_class.select("select ID_tbl_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        break;
                }

                // Copies the current row's visible and hidden columns into GlobalVars; ID_tbl is
                // stored as its text form, not as a number.
                GlobalVars.Global_Name_Hesab_Sarfasl = DG["Name_Hesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Code_Hesab_Sarfasl = DG["Code_Hesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Type_Hesab = DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Mahiyat_Hesab = DG["Mahiyat_Hesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_ID_tbl = DG["ID_tbl", DG.CurrentRow.Index].Value.ToString();

                this.Close();
            }

            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Returns an empty choice. It clears the fields a selection would set, giving the ID "0"
        /// rather than an empty string. It also clears Global_NameGroup_TarafHesab and
        /// Global_Type_TarafHesab_Haz, which no selection path in this form sets. It uses no
        /// database, so it works even when the grid is empty.
        /// </summary>
        private void btnBlank_Click(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = "";
            GlobalVars.Global_Code_Hesab_Sarfasl = "";
            GlobalVars.Global_Type_Hesab = "";
            GlobalVars.Global_Mahiyat_Hesab = "";
            GlobalVars.Global_ID_tbl = "0";
            GlobalVars.Global_NameGroup_TarafHesab = "";
            GlobalVars.Global_Type_TarafHesab_Haz = "";

            this.Close();
        }
        /// <summary>
        /// Opens the current row type's maintenance form modally after checking that type's
        /// permission key. A null from GetUserPermission means the user lacks it, and the method
        /// returns without reloading. Sandog, Hesab, Tankhah and SA forms get the ID parsed as int,
        /// TarafHesab as long; the Anbar form gets only "Anbar". tbl_Sarfasl opens the tree view
        /// without a permission check, and tbl_SayerTafsil has no case, so for it only the reload
        /// runs.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (DG.Rows.Count <= 0)
                    return;

                DataRow dr;

                switch (DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString())
                {
                    case "tbl_Anbar":
                        // Each permission key is specific to its entity type; the same keys guard
                        // both editing here and creating in btnNew_Click.
                        dr = GlobalVars.userr_class.GetUserPermission("itmAnbar_Save_Edit");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // ShowDialog blocks until that form closes, so the reload below sees any
                        // changes saved there.
                        new Etelaate_Paye.fmKala("Anbar").ShowDialog();
                        break;

                    case "tbl_Sandog":
                        dr = GlobalVars.userr_class.GetUserPermission("itmSandog_Save_Edit");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش صندوق را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        new Etelaate_Paye.frmSandog(int.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;

                    case "tbl_Hesab":
                        dr = GlobalVars.userr_class.GetUserPermission("itmHesab_Save_Edit");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش حساب بانکی را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        new Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", int.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;

                    case "tbl_Tankhah":
                        dr = GlobalVars.userr_class.GetUserPermission("itmtankhah_Save_Edit");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش تنخواه گردان را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        new Etelaate_Paye.frmTankhah(int.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;

                    case "tbl_SA":
                        dr = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Save_Edit");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش صاحب سرمایه را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        new Etelaate_Paye.frmSarmaye_Avalye(int.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;

                    case "tbl_TarafHesab":
                        dr = GlobalVars.userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        new Etelaate_Paye.frmNew_TarafHesab(long.Parse(DG["ID_tbl", DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                        break;

                    case "tbl_Sarfasl":
                        new SarFasl.frmTreeView_Sarfasl().ShowDialog();
                        break;
                }

                // Reloads after the dialog closes. The result is the unfiltered list even if T1 or
                // T3 still hold text, because Load_DT reads neither box.
                Load_DT();
                DG.DataSource = dtSarfasl;
            }

            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opens the form for a new entry of the same type as the current row. The type comes from
        /// the selected row, so an empty grid returns without doing anything. Forms that take an ID
        /// get 0 here, and the permission checks match btnEdit_Click. This handler has no
        /// try/catch, so an exception from opening a form is not turned into the message box used
        /// elsewhere.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (DG.Rows.Count <= 0)
                return;

            DataRow dr;

            // The switch reads the current row only for its type; the row's ID plays no part in
            // creating a new entry.
            switch (DG["Type_EHesab", DG.CurrentRow.Index].Value.ToString())
            {
                case "tbl_Anbar":
                    dr = GlobalVars.userr_class.GetUserPermission("itmAnbar_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    new Etelaate_Paye.fmKala("Anbar").ShowDialog();
                    break;

                case "tbl_Sandog":
                    dr = GlobalVars.userr_class.GetUserPermission("itmSandog_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش صندوق را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    new Etelaate_Paye.frmSandog(0).ShowDialog();
                    break;

                case "tbl_Hesab":
                    dr = GlobalVars.userr_class.GetUserPermission("itmHesab_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش حساب بانکی را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    new Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", 0).ShowDialog();
                    break;

                case "tbl_Tankhah":
                    dr = GlobalVars.userr_class.GetUserPermission("itmtankhah_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش تنخواه گردان را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    new Etelaate_Paye.frmTankhah(0).ShowDialog();
                    break;

                case "tbl_SA":
                    dr = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش صاحب سرمایه را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    new Etelaate_Paye.frmSarmaye_Avalye(0).ShowDialog();
                    break;

                case "tbl_TarafHesab":
                    dr = GlobalVars.userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    new Etelaate_Paye.frmNew_TarafHesab(0).ShowDialog();
                    break;

                case "tbl_Sarfasl":
                    new SarFasl.frmTreeView_Sarfasl().ShowDialog();
                    break;

                // tbl_SayerTafsil is handled here but not in btnEdit_Click, and its form opens
                // without any permission check.
                case "tbl_SayerTafsil":
                    new Etelaate_Paye.frmSayerTafsil().ShowDialog();
                    break;
            }

            // Same unfiltered reload as after editing. It also runs when the row's type matched no
            // case.
            Load_DT();
            DG.DataSource = dtSarfasl;
        }
        /// <summary>
        /// Closes without writing to GlobalVars, so the selection fields keep the values they held
        /// before.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Live search that runs on every change to T1, including the assignment made by the Load
        /// handler. Trimmed non-empty text runs the filtered query, and blank text falls back to
        /// Load_DT. No exception is caught here: when called from the Load handler its catch
        /// reports it, and otherwise it goes to whatever raised the event.
        /// </summary>
        private void T1_TextChanged(object sender, EventArgs e)
        {
            if (T1.Text.Trim() != "")
            {
                // Four UNION parts: link rows whose resolved code contains the text, link rows
                // whose resolved name contains it, and State=1 tbl_SayerTafsil rows matching by
                // name or by code. Typing "01" finds code "110105" and any name containing "01".
                // Load_DT's Code_Moein prefix part is not included, so level-4 tbl_Sarfasl rows
                // appear only through the link groups. UNION removes rows matched by both code and
                // name.
                dtSarfasl = sarfasl_class.select(@"
            select * from
			(
			select ID_tbl,Type_tbl as Type_EHesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select Code_Anbar from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select Code_Hesab_Sarfasl_Tafsil_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select Code_Hesab_Sarfasl_Tafsil_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select Code_Hesab_Sarfasl_Tafsil_SA from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select Code_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Code_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select Name_TarafHesab from tbl_Tankhah 
							  inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
							  where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select Name_TarafHesab from tbl_SA 
							  inner join tbl_TarafHesab on tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
							  where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Name_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select N'بستانکار' as Mahiyat_Hesab from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select N'' as Mahiyat_Hesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select N'' as Mahiyat_Hesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Mahiyat_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select N'سرفصل' as Type_PHesab from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select N'انبار' as Type_PHesab from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select N'صندوق' as Type_PHesab from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select N'حساب بانکی' as Type_PHesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select N'تنخواه گردان' as Type_PHesab from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select N'صاحب سرمایه' as Type_PHesab from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select N'طرفحساب' as Type_PHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select N'سایر تفصیل' as Type_PHesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Type_PHesab
			from tbl_Lnk_Tbg_Sarfasl
			where ID_tbl_Tbg_Sarfasl in (" + ID_tbl_Tbg_Sarfasl1 + @"))as t
		    where (Code_Hesab is not null) AND(Code_Hesab LIKE N'%" + Escape_Sql(T1.Text.Trim()) + @"%')group by ID_tbl,Type_EHesab,Code_Hesab,Name_Hesab,Mahiyat_Hesab,Type_PHesab
            union

            select * from
			(
			select ID_tbl,Type_tbl as Type_EHesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select Code_Anbar from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select Code_Hesab_Sarfasl_Tafsil_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select Code_Hesab_Sarfasl_Tafsil_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select Code_Hesab_Sarfasl_Tafsil_SA from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select Code_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Code_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select Name_TarafHesab from tbl_Tankhah 
							  inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
							  where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select Name_TarafHesab from tbl_SA 
							  inner join tbl_TarafHesab on tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
							  where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Name_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select N'بستانکار' as Mahiyat_Hesab from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select N'' as Mahiyat_Hesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select N'' as Mahiyat_Hesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Mahiyat_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select N'سرفصل' as Type_PHesab from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select N'انبار' as Type_PHesab from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select N'صندوق' as Type_PHesab from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select N'حساب بانکی' as Type_PHesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select N'تنخواه گردان' as Type_PHesab from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select N'صاحب سرمایه' as Type_PHesab from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select N'طرفحساب' as Type_PHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select N'سایر تفصیل' as Type_PHesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Type_PHesab
			from tbl_Lnk_Tbg_Sarfasl
			where ID_tbl_Tbg_Sarfasl in (" + ID_tbl_Tbg_Sarfasl1 + @"))as t
		    where (Code_Hesab is not null) AND(Name_Hesab LIKE N'%" + Escape_Sql(T1.Text.Trim()) + @"%')group by ID_tbl,Type_EHesab,Code_Hesab,Name_Hesab,Mahiyat_Hesab,Type_PHesab union 
            select ID_tbl_SayerTafsil, N'tbl_SayerTafsil' as Type_EHesab, Code_SayerTafsil, Name_SayerTafsil, N'' as Mahiyat_Hesab_Sarfasl, N'سایر تفصیل' as Type_PHesab
            from tbl_SayerTafsil
            where State=1 and (Name_SayerTafsil LIKE N'%" + Escape_Sql(T1.Text.Trim()) + @"%')union 
            select ID_tbl_SayerTafsil, N'tbl_SayerTafsil' as Type_EHesab, Code_SayerTafsil, Name_SayerTafsil, N'' as Mahiyat_Hesab_Sarfasl, N'سایر تفصیل' as Type_PHesab
            from tbl_SayerTafsil
            where State=1 and (Code_SayerTafsil LIKE N'%" + Escape_Sql(T1.Text.Trim()) + @"%')");

            }
            else
                Load_DT();

            // Bound in both branches, since Load_DT only replaces dtSarfasl and the grid would
            // otherwise keep showing the previous table.
            DG.DataSource = dtSarfasl;
        }
        /// <summary>
        /// Filters by the Persian display label in Type_PHesab as a substring, not by code or name.
        /// Only the link-table part is searched, so Load_DT's prefix rows and State=1
        /// tbl_SayerTafsil part drop out; linked tbl_SayerTafsil rows stay. The T1 and T3 filters
        /// do not combine: each replaces dtSarfasl, so the grid shows whichever box changed last.
        /// </summary>
        private void T3_TextChanged(object sender, EventArgs e)
        {
            if (T3.Text.Trim() != "")
            {
                // Works out code, name, Mahiyat and label per Type_tbl the same way as Load_DT's
                // inner query. The only added condition is that the fixed label picked for
                // Type_PHesab contains the trimmed T3 text.
                dtSarfasl = sarfasl_class.select(@"
            select * from
			(
			select ID_tbl,Type_tbl as Type_EHesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select Code_Anbar from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select Code_Hesab_Sarfasl_Tafsil_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select Code_Hesab_Sarfasl_Tafsil_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select Code_Hesab_Sarfasl_Tafsil_SA from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select Code_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Code_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select Name_TarafHesab from tbl_Tankhah 
							  inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
							  where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select Name_TarafHesab from tbl_SA 
							  inner join tbl_TarafHesab on tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
							  where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Name_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select N'بدهکار' as Mahiyat_Hesab from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select N'بستانکار' as Mahiyat_Hesab from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select N'' as Mahiyat_Hesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select N'' as Mahiyat_Hesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Mahiyat_Hesab,
				   case when Type_tbl=N'tbl_Sarfasl'
				   then (select N'سرفصل' as Type_PHesab from tbl_Sarfasl where Code_Level_Sarfasl=4 and ID_tbl_Sarfasl=ID_tbl)
						when Type_tbl=N'tbl_Anbar'
						then (select N'انبار' as Type_PHesab from tbl_Anbar where ID_tbl_Anbar=ID_tbl)
						when Type_tbl=N'tbl_Sandog'
						then (select N'صندوق' as Type_PHesab from tbl_Sandog where ID_tbl_Sandog=ID_tbl)
						when Type_tbl=N'tbl_Hesab'
						then (select N'حساب بانکی' as Type_PHesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl)
						when Type_tbl=N'tbl_Tankhah'
						then (select N'تنخواه گردان' as Type_PHesab from tbl_Tankhah where ID_tbl_Tankhah=ID_tbl)
						when Type_tbl=N'tbl_SA'
						then (select N'صاحب سرمایه' as Type_PHesab from tbl_SA where ID_tbl_SA=ID_tbl)
						when Type_tbl=N'tbl_TarafHesab'
						then (select N'طرفحساب' as Type_PHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl)
						when Type_tbl=N'tbl_SayerTafsil'
						then (select N'سایر تفصیل' as Type_PHesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl)
				   end Type_PHesab
			from tbl_Lnk_Tbg_Sarfasl
			where ID_tbl_Tbg_Sarfasl in (" + ID_tbl_Tbg_Sarfasl1 + @"))as t
		    where (Code_Hesab is not null) AND(Type_PHesab LIKE N'%" + Escape_Sql(T3.Text.Trim()) + @"%')group by ID_tbl,Type_EHesab,Code_Hesab,Name_Hesab,Mahiyat_Hesab,Type_PHesab");
            }
            else
                Load_DT();

            // Same rebinding rule as in T1_TextChanged: the new or reloaded table has to be
            // attached for the grid to change.
            DG.DataSource = dtSarfasl;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form whichever control
        /// has focus. Each one calls its button's handler and is skipped while that button is
        /// disabled. Escape closes like btnBack. The else-if chain lets one key press trigger at
        /// most one action.
        /// </summary>
        private void frmSearch_Select_Sarfasl_KeyDown(object sender, KeyEventArgs e)
        {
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
        /// Runs on every close path (selection, blank, back and Escape) and disposes both tables
        /// while DG is still bound to dtSarfasl.
        /// </summary>
        private void frmSearch_Select_Sarfasl_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSarfasl.Dispose();
            dtSearch.Dispose();
        }
    }
}
