/*
 * Saves a group payment sheet and its accounting voucher in one database transaction when the save
 * button is clicked. With no sheet loaded (ID_tbl_PA11 is 0) it inserts the tbl_PA1 header, gets a
 * voucher number and ID, and inserts the tbl_S1 voucher header. It then writes the recipient rows,
 * attachments, payable cheques, cash box amount, bank withdrawals with fees and other rows, adding
 * a matching tbl_S2 voucher line for each. With a sheet loaded it deletes the voucher lines this
 * form created, updates or inserts the detail rows, and builds the lines again. Every write goes
 * through the shared DataLayer.DataAccessLayer.objTrans, which is committed at the end or rolled
 * back in the catch block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using DorlaRex;
using FarsiMessageBox;
using System.Security.Cryptography;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        #region Save_Btn

        /// <summary>
        /// Click handler that does the whole save in one method. The data-layer objects (PA_class,
        /// s1_class, s2_class and the others) are form fields reused as parameter holders: each
        /// insert or update reads whatever their properties hold at that moment. A property not set
        /// before a call therefore keeps the value from the previous call. For example,
        /// s2_class._Desc_S2 in the cheque loop is only overwritten for two account codes, so other
        /// rows reuse the last description. When changing any block, set every property the next
        /// call needs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every failed data-layer call raises an Exception with no message, so all failures
            // end in the catch block, which rolls the transaction back. The finally block closes
            // con1 on every exit, including the early returns after failed checks.
            try
            {
                // The three validators run in this order and any false result ends the click
                // before the cursor changes or any row is read or written.
                if (!Chek_Values_To_Save()) return;
                if (!Check_Sayer()) return;
                if (!Check_Haz()) return;

                // Set before the long run of queries, and set back to Default on each return path
                // and in the catch block.
                this.Cursor = Cursors.WaitCursor;

                // One DataTable per row of DGChek, so dtNotePrints[j] lines up with DGChek row j
                // in both cheque loops further down. A grid with no rows gives an empty array, and
                // the cheque loops then do nothing.
                DataTable[] dtNotePrints = new DataTable[DGChek.Rows.Count];
                for (int z = 0; z < DGChek.Rows.Count; z++)
                {
                    // Loads every tbl_V_P_Ch1 row of the cheque, with the tbl_D_Ch account ID and
                    // the name of its Code_Hesab_Sarfasl_Tafsil_V_P_Ch account, ordered by
                    // ascending ID. These rows are read before any update in this method, so later
                    // reads of Use_AvalD_V_P_Ch and Trans_Frm_Old see the values as they were
                    // before the save. long.Parse throws on a non-numeric ID cell.
                    dtNotePrints[z] = P_Ch_class.select(@"SELECT tbl_V_P_Ch1.*,tbl_D_Ch.ID_tbl_Hesab,tbl_Sarfasl.Name_Hesab_Sarfasl
                                                        FROM  tbl_P_Ch1 
                                                        INNER JOIN tbl_V_P_Ch1 ON tbl_P_Ch1.ID_tbl_P_Ch1 = tbl_V_P_Ch1.ID_tbl_P_Ch1 
                                                        INNER JOIN tbl_D_Ch ON tbl_P_Ch1.ID_tbl_D_Ch = tbl_D_Ch.ID_tbl_D_Ch
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch1.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        where tbl_V_P_Ch1.ID_tbl_P_Ch1=" + long.Parse(DGChek["ID_tbl_P_Ch1", z].Value.ToString()).ToString() + " ORDER BY tbl_V_P_Ch1.ID_tbl_V_P_Ch1 ASC ");
                }

                // A zero ID_tbl_PA11 means no sheet has been saved or loaded yet, so this branch
                // inserts everything new. Every exit from this branch returns, so it never reaches
                // the edit branch below.
                if (ID_tbl_PA11== 0)
                {
                    // Checks the balance of the chosen cash box before a new payment is recorded.
                    // On failure it resets the cursor and leaves with nothing written.
                    if (Check_Mnd_Sandog_When_Sabt_Pardakht() == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;

                    }

                    // Same check for the bank accounts in DGBardasht_Az_Hesab, done before the
                    // header is filled in.
                    if (Check_Mnd_And_Type_Mnd_Hesab_Bardasht_Az_Hesab_When_Sabt() == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;

                    }



                    // The sheet number comes from the combo text. Non-numeric text throws here and
                    // goes to the catch block.
                    PA_class._N_PA1 = long.Parse(cmbN_PA1.Text);

                    PA_class._Date_PA = txtDate_PA.Text;
                    // The creation date is the current date converted to the Shamsi calendar by
                    // tarikh_shamsi. The time uses the 24-hour pattern, for example 14:05:09.
                    PA_class._Dt_C_PA = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    PA_class._Tm_C_PA = DateTime.Now.ToString("HH:mm:ss");
                    PA_class._Desc_PA = txtDesc_PA.Text.Trim();

                    // Cash box fields are stored only when a cash box is selected and
                    // J_Mablag_From_S is positive. Otherwise the else branch stores ID 0, amount 0
                    // and empty texts, so the header never holds cash box details without an
                    // amount.
                    if (cmbSandog.SelectedValue != null && Convert.ToDouble(J_Mablag_From_S) > 0)
                    {
                        PA_class._ID_tbl_Sandog = int.Parse(cmbSandog.SelectedValue.ToString());
                        PA_class._M_Frm_S = J_Mablag_From_S;
                        PA_class._Dat_T_S = TDate_Pardakht_Be_Sandog.Text.Trim();
                        PA_class._N_R_S = TN_R_S.Text.Trim();
                        PA_class._DC_Frm_S = txtDC_Frm_Sandog.Text.Trim();
                    }
                    else
                    {
                        PA_class._ID_tbl_Sandog = 0;
                        PA_class._M_Frm_S = 0;
                        PA_class._Dat_T_S = "";
                        PA_class._N_R_S = "";
                        PA_class._DC_Frm_S = "";
                    }

                    // The cheque total, the bank total and the grand total come from the form
                    // fields J_PA_Chek, J_PA_H and J_PA. The grand total J_PA also becomes the
                    // voucher total _J_S1 further down.
                    PA_class._J_PA_Chek = J_PA_Chek;
                    PA_class._J_PA_H = J_PA_H;
                    PA_class._J_PA = J_PA;
                    PA_class._Use_AvalD = chkUse_AvalD.Checked;

                    // Records which caller opened the form. The default is BG_P, and only the five
                    // values tested here replace it. Any other Call_This_Page_For1 value,
                    // P_Pardakht_Hog included, keeps BG_P in the header, although P_Pardakht_Hog
                    // is still linked further down.
                    PA_class._C_B_frm = "BG_P";
                    if (Call_This_Page_For1 == "P_Ms") PA_class._C_B_frm = "P_Ms"; 
                    if (Call_This_Page_For1 == "P_Pyk") PA_class._C_B_frm = "P_Pyk";
                    if (Call_This_Page_For1 == "P_Eyd") PA_class._C_B_frm = "P_Eyd";
                    if (Call_This_Page_For1 == "P_Bazkh_Morkhs") PA_class._C_B_frm = "P_Bazkh_Morkhs";
                    if (Call_This_Page_For1 == "P_tbl_Moh_Porsant") PA_class._C_B_frm = "P_tbl_Moh_Porsant";

                    // No voucher exists yet, so the header is inserted with ID_tbl_S1 0 and linked
                    // through Update_ID_tbl_S1_Taransaction once the voucher has been inserted.
                    PA_class._ID_tbl_S1 = 0;
                    PA_class._Trans_Frm_Old_PA = false;

                    // The user ID is read from the first row of the global permission table. An
                    // empty table throws here, before anything is inserted.
                    PA_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // A false result is turned into an exception so the catch block rolls back.
                    // The same pattern follows every data-layer call in this method.
                    if (!PA_class.Insert_Taransaction()) throw new Exception();

                    // Reads back the new header's ID by sheet number and fiscal year, inside the
                    // same transaction so the uncommitted row is visible. This depends on N_PA1
                    // being unique within a year. Rows[0] throws if nothing matches.
                    dtSearch = PA_class.select_Taransaction("select ID_tbl_PA1 from tbl_PA1 where N_PA1=" + long.Parse(cmbN_PA1.Text.Trim()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    ID_tbl_PA11 = int.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());

                    //-----------------------------tbl_S1
                    long Nom_Sn = 0;
                    // Finds the next voucher number Number_S1 for the fiscal year. The loop runs
                    // again only if the number it picked already exists, which can happen if
                    // another session inserts a voucher between the MAX query and the check.
                    int ffz2 = 1;
                    while (ffz2 == 1)
                    {
                        // MAX over no rows still returns one row, whose value is NULL. Its string
                        // form is empty, which leads to the else branch below.
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // Next number is the year's highest plus one, for example 41 gives 42.
                        // When the year has no vouchers (NULL) or no row comes back, numbering
                        // starts at 2, not 1.
                        if (dtSearch.Rows.Count > 0)
                            if (dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                Nom_Sn = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                            else
                                Nom_Sn = 2;
                        else
                            Nom_Sn = 2;
                        // Confirms the chosen number is still free. If a row is found, ffz2 stays
                        // 1 and the MAX query runs again.
                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Nom_Sn.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0) ffz2 = 1; else ffz2 = 0;
                    }


                    // Gets the voucher primary key from a database sequence, which can hand out a
                    // value already used in tbl_S1. Such values are skipped by drawing again.
                    int ffz1 = 1;
                    while (ffz1 == 1)
                    {
                        // Each fiscal year has its own sequence. For year ID 7 the statement
                        // becomes SELECT NEXT VALUE FOR Seq_ID_tbl_S1_7.
                        string sql = "Seq_ID_tbl_S1_"+ ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR "+ sql + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count> 0)
                        {
                            // ID_tbl_S1_Str is a form field, not a local variable. It keeps this
                            // ID after the save, and every voucher line and later update uses it.
                            ID_tbl_S1_Str = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                            // The drawn value is checked against existing vouchers of the same
                            // year. On a collision the field is reset to 0 and the loop draws the
                            // next value.
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_Str.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                ffz1 = 1;
                                ID_tbl_S1_Str = 0;
                            }
                             
                            else
                                ffz1 = 0;
                        }
                        else
                        {
                            // Reached only if the sequence query returns no row. The user sees an
                            // error and the method returns, and the finally block closes con1.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }


                    // Voucher header values: the number and ID found above, the sheet date, and
                    // the current time.
                    s1_class._Number_S1 = Nom_Sn;
                    s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                    s1_class._Date_S1 = txtDate_PA.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    // The default voucher description quotes the sheet number from cmbN_PA1. Any
                    // non-blank text in txtDesc_PA replaces it completely.
                    s1_class._Desc_S1 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                    if (txtDesc_PA.Text.Trim() != "")
                        s1_class._Desc_S1 = txtDesc_PA.Text.Trim();
                    // Fixed type and status strings are written to every voucher this form
                    // creates. Type_ES1 is stored as Sayer.
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Vazyat_S1 = "موقت";
                    s1_class._J_S1 = J_PA;
                    s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // Inserts the voucher header. Every tbl_S2 line below points to it through
                    // ID_tbl_S1_Str.
                    if (!s1_class.Insert_Taransaction()) throw new Exception();


                    // Now that both rows exist, the payment header is updated to point at the
                    // voucher.
                    PA_class._ID_tbl_S1 = ID_tbl_S1_Str;
                    PA_class._ID_tbl_PA1 = ID_tbl_PA11;
                    if (!PA_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();

                    //-------------------------------قسمت ردیف های دریافت کننده
                    for (int i = 0; i < dgDaryaft_Konandegan.Rows.Count; i++)
                    {
                        // For each row of dgDaryaft_Konandegan, this loop inserts one Riz_PA row
                        // and one tbl_S2 line on the _Bedehkar_S2 side with the row's amount.
                        Riz_PA_Class._Code_Hst_Riz_PA1 = dgDaryaft_Konandegan["Code_Hst_Riz_PA1", i].Value.ToString().Trim();
                        Riz_PA_Class._Code_HsMt_Riz_PA1 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim();
                        // Looks up the Moein account by code to read Tafsir_Pazir and its
                        // tbl_Sarfasl ID. If the code is unknown, Rows[0] throws and the whole
                        // save rolls back.
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim() + "'");
                        // Tafsir_Pazir is read as text and parsed, so it must be True or False.
                        // When it is false, the Tafsil code is cleared and the row points at the
                        // Moein account's own tbl_Sarfasl row. When it is true, the table name and
                        // ID come from the grid.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            Riz_PA_Class._Code_Hst_Riz_PA1 = "";

                            Riz_PA_Class._Name_tbl_Self_Hesab_Riz_PA1 = "tbl_Sarfasl";
                            Riz_PA_Class._ID_tbl_Self_Hesab_Riz_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Riz_PA_Class._Name_tbl_Self_Hesab_Riz_PA1 = dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", i].Value.ToString().Trim();
                            Riz_PA_Class._ID_tbl_Self_Hesab_Riz_PA1 = long.Parse(dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", i].Value.ToString().Trim());
                        }

                        // Commas are stripped before parsing, so 1,250,000 becomes 1250000. A
                        // blank cell throws.
                        Riz_PA_Class._Mbg = double.Parse(dgDaryaft_Konandegan["Mbg", i].Value.ToString().Trim().Replace(",", ""));
                        Riz_PA_Class._ID_tbl_PA1 = ID_tbl_PA11;

                        // Inserts the recipient row. Its values were all set above, because
                        // Riz_PA_Class is reused for every row.
                        if (!Riz_PA_Class.Insert_Taransaction()) throw new Exception();

                        // The voucher line copies the names and codes from the grid. The same
                        // Tafsir_Pazir lookup below may then blank the Tafsil pair.
                        s2_class._Name_Hst_S2 = dgDaryaft_Konandegan["Name_Hst_Riz_PA1", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = dgDaryaft_Konandegan["Code_Hst_Riz_PA1", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim();
                        // The two upper account levels are prefixes of the Moein code: 4
                        // characters and 2 characters. For example 123456 gives 1234 and 12. A
                        // code shorter than 4 characters throws.
                        s2_class._Code_HsKt_S2 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim().Substring(0, 2);

                        // The same tbl_Sarfasl query as above is run again here, so the voucher
                        // line follows the same Tafsir_Pazir rule as the recipient row.
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim() + "'");
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";


                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", i].Value.ToString());
                        }


                        // Same description rule as the voucher header: the default quotes
                        // cmbN_PA1, and non-blank txtDesc_PA replaces it.
                        s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                        if (txtDesc_PA.Text.Trim() != "")
                            s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                        // Recipient amounts go on the _Bedehkar_S2 side with _Bestankar_S2 at
                        // zero. The cheque, cash box, bank and other lines below go the other way.
                        s2_class._Bedehkar_S2 = double.Parse(dgDaryaft_Konandegan["Mbg", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        // These three source fields tag the line as created by this form for this
                        // sheet. In edit mode, lines are chosen for deletion by Created_By_Tb_N_S2
                        // being tbl_PA1.
                        s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                    }




                    // Attachments are kept in the global dtPeyvast table. When it is null, no
                    // attachment is saved.
                    int z213;
                    z213 = 0;
                    if (ClassLayer.GlobalVars.dtPeyvast != null)
                    {
                        z213 = ClassLayer.GlobalVars.dtPeyvast.Rows.Count;
                        for (int i = 0; i < z213; i++)
                        {
                            files_S1_class._Desc_Files_S1 = ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Desc_Files_S1"].ToString();
                            files_S1_class._Extention_Files_S1 = ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Extention_Files_S1"].ToString();
                            // The Byte_Files_S1 column is cast straight to byte[], so a DBNull
                            // cell throws InvalidCastException and the save rolls back.
                            files_S1_class._Byte_Files_S1 = (byte[])ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Byte_Files_S1"];

                            // Attachments are stored against the payment sheet ID with type
                            // tbl_PA1, not against the voucher.
                            files_S1_class._ID_tbl = ID_tbl_PA11;
                            files_S1_class._Typ_Tbl = "tbl_PA1";
                            if (!files_S1_class.insert_Taransaction()) throw new Exception();

                        }
                    }



                    //-----------------------------tbl_S2
                    for (int j = 0; j < DGChek.Rows.Count; j++)
                    {
                        // For each cheque, only the lowest-ID tbl_V_P_Ch1 row (TOP(1) with no
                        // ORDER BY, as written) gets the voucher ID. Rows[0] throws if the cheque
                        // has none.
                        dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_P_Ch1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + long.Parse(DGChek["ID_tbl_P_Ch1", j].Value.ToString()).ToString());
                        V_P_Ch_class._ID_tbl_V_P_Ch1 = long.Parse(dtSearch.Rows[0]["ID_tbl_V_P_Ch1"].ToString());
                        V_P_Ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        if (!V_P_Ch_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();

                        // Marks the cheque as finally registered. The sheet link is written after
                        // its voucher lines, at the end of this iteration.
                        P_Ch_class._Is_Final_Reg = true;
                        P_Ch_class._ID_tbl_P_Ch1 = long.Parse(DGChek["ID_tbl_P_Ch1", j].Value.ToString());
                        if (!P_Ch_class.Update_Is_Final_Reg_Taransaction()) throw new Exception();

                        // One voucher line is posted for each row loaded into dtNotePrints[j].
                        // Each line takes its account codes from that row.
                        for (int i = 0; i < dtNotePrints[j].Rows.Count; i++)
                        {

                            // Each note row's Use_AvalD_V_P_Ch is set to the checkbox state. The
                            // line's _Trans_Frm_Old_V_Ch starts from the same value before the row
                            // flags below can raise it.
                            if (chkUse_AvalD.Checked == true)
                            {
                               
                                V_P_Ch_class._ID_tbl_V_P_Ch1 = long.Parse(dtNotePrints[j].Rows[i]["ID_tbl_V_P_Ch1"].ToString());
                                V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                                if (!V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction()) throw new Exception();
                                s2_class._Trans_Frm_Old_V_Ch = true;

                            }
                            else if (chkUse_AvalD.Checked == false)
                            {
                                
                                V_P_Ch_class._ID_tbl_V_P_Ch1 = long.Parse(dtNotePrints[j].Rows[i]["ID_tbl_V_P_Ch1"].ToString());
                                V_P_Ch_class._Use_AvalD_V_P_Ch = false;
                                if (!V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction()) throw new Exception();
                                s2_class._Trans_Frm_Old_V_Ch = false;
                            }



                            // Only these two Tafsil codes get a cheque-number description. For any
                            // other code, _Desc_S2 keeps whatever the previous insert left in
                            // s2_class.
                            if (dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001")
                                s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text + " اسناد پرداختنی تجاری به شماره چک " + DGChek["N_Ch", j].Value.ToString();
                            if (dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001")
                                s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text + " پرداخت چک تضمین به شماره چک " + DGChek["N_Ch", j].Value.ToString();

                            // The stored procedure returns the Moein name and the tbl_Sarfasl ID
                            // for the row's Tafsil code in the current fiscal year. Rows[0] throws
                            // if it returns nothing.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmPardakht1");

                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();

                            s2_class._Name_Hst_S2 = dtNotePrints[j].Rows[i]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                            s2_class._Code_HsMt_S2 = dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                            // Upper levels are again 4- and 2-character prefixes, taken here from
                            // the note row's Moein code.
                            s2_class._Code_HsKt_S2 = dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            s2_class._Bedehkar_S2 = 0;
                            // The amount is the cheque's M_P_Ch from the grid, not a value from
                            // the note row. So every note row of cheque j posts that same full
                            // amount on the _Bestankar_S2 side.
                            s2_class._Bestankar_S2 = Convert.ToDouble(DGChek["M_P_Ch", j].Value.ToString().Replace(",", "").Trim());

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
     
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                            // The flags only ever set _Trans_Frm_Old_V_Ch to true. A row with
                            // Trans_Frm_Old true, or with Use_AvalD_V_P_Ch true and no voucher of
                            // type Eftetahye found, marks the line.
                            if (Convert.ToBoolean(dtNotePrints[j].Rows[i]["Trans_Frm_Old"].ToString()) == true) s2_class._Trans_Frm_Old_V_Ch = true;
                            // Use_AvalD_V_P_Ch is read from the copy loaded at the start, so it
                            // reflects the value before the update above.
                            if (Convert.ToBoolean(dtNotePrints[j].Rows[i]["Use_AvalD_V_P_Ch"].ToString()) == true)
                            {
                                // Call_Sanad_By_Type1 filtered on Type_ES1 Eftetahye. The flag is
                                // raised only when that returns no rows.
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht1");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                }
                            }

                            // After the insert, the flag is reset so the next line starts from
                            // false unless the checkbox branch sets it again.
                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                            s2_class._Trans_Frm_Old_V_Ch = false;

                        }

                        // Links the cheque to the payment sheet. ID_tbl_P_Ch1 is set again because
                        // the previous update call used the same object.
                        P_Ch_class._ID_tbl_PA1 = ID_tbl_PA11;
                        P_Ch_class._ID_tbl_P_Ch1 = long.Parse(DGChek["ID_tbl_P_Ch1", j].Value.ToString());
                        if (!P_Ch_class.Update_BY_ID_PA_Taransaction()) throw new Exception();

                    }

                    // With chkUse_AvalD checked, the save ends here: it logs, commits and locks
                    // the form. The cash box, bank withdrawal, other rows and caller-link sections
                    // below are skipped for this sheet.
                    if (chkUse_AvalD.Checked == true)
                    {
                        // The log text is built line by line. This branch writes the database ID
                        // ID_tbl_PA11 as the number, while the main branch further down writes the
                        // cmbN_PA1 text.
                        log_class._Log_Description = "";
                        log_class._Log_Description = log_class._Log_Description + "*ثبت برگه پرداخت گروهی*" + Environment.NewLine;
                        log_class._Log_Description = log_class._Log_Description + "شماره : " + ID_tbl_PA11.ToString() + Environment.NewLine;
                        log_class._Log_Description = log_class._Log_Description + "شرح : " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description = log_class._Log_Description + "مبلغ: " + T_J_PA.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم برگه پرداخت گروهی";
                        if (!log_class.insert1()) throw new Exception();

                        // Commit makes every insert and update above permanent together. objTrans
                        // is then disposed and set to null, so the catch block will not try to
                        // roll it back.
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        // The status message quotes the sheet number as typed, before the next
                        // line replaces the combo text.
                        LState.Text = " برگه پرداخت گروهی به شماره " + cmbN_PA1.Text + " ذخیره گردید.";


                        // The combo now shows the header ID in place of the typed sheet number,
                        // and editing controls are disabled so the saved sheet can't be changed
                        // from this state.
                        cmbN_PA1.Text = ID_tbl_PA11.ToString();
                        cmbN_PA1.Enabled = false;
                        chkUse_AvalD.Enabled = false;
                        btnAdd_Pardakht_Chek.Enabled = false;
                        DGChek.Enabled = false;
                        cmbSandog.Enabled = false;
                        DGBardasht_Az_Hesab.Enabled = false;
                        btnAdd_Bardasht_Az_Hesab.Enabled = false;
                        btnSarfasl.Enabled = false;
                        dgS.Enabled = false;


                        // Marks the save as done. The catch block sets the same field to
                        // Not_Saved.
                        Save_PardaKht_And_Sanad = "Is_Saved";

                        btnSave.Enabled = false;
                        btnView.Enabled = true;

                        // Reloads the form's data after the commit, so fresh reads see the
                        // committed rows.
                        Load_dt();

                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The cash box line depends on the text of T_Mablag_From_S being positive,
                    // while the header above used the J_Mablag_From_S field. Commas are stripped
                    // first, and blank text throws.
                    if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > 0 && cmbSandog.SelectedValue != null)
                    {

                        // Select2 of Proc_tbl_Sandog returns the cash box's name and its Tafsil
                        // and Moein codes for the current fiscal year.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");

                        //--------------------------------------------بستانکار صندوق
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 2);
                        // The Moein name is looked up with the first 6 characters of the cash
                        // box's Tafsil code. For example Tafsil 123456001 becomes 123456. The name
                        // overwrites no earlier value, since _Name_HsMt_S2 was not set in this
                        // block.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(0, 6) + "'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        // The line points at the cash box row itself (tbl_Sandog with the combo's
                        // ID), not at a tbl_Sarfasl row.
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(cmbSandog.SelectedValue.ToString());
                       
                        // Description precedence: the default quotes the sheet number,
                        // txtDC_Frm_Sandog replaces it, and txtDesc_PA replaces both when
                        // non-blank.
                        s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                        if (txtDC_Frm_Sandog.Text.Trim() != "") s2_class._Desc_S2 = txtDC_Frm_Sandog.Text.Trim();
                        if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();


                        s2_class._Bedehkar_S2 = 0;
                        // The cash box amount is posted on the _Bestankar_S2 side.
                        s2_class._Bestankar_S2 = Convert.ToDouble(T_Mablag_From_S.Text.Trim().Replace(",", ""));

                        s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    // For each row of DGBardasht_Az_Hesab, this loop inserts one PA_H row and one
                    // voucher line. When the row's Karmozd is positive, it also posts two fee
                    // lines.
                    for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                    {
                        // Tempp is a form field that holds the parsed withdrawal amount only for
                        // this insert.
                        Tempp = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                        PA_H_class._PA_NH = DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString();
                        PA_H_class._Mablag_PA_H = Tempp;
                        PA_H_class._Karmozd_PA_H = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                        PA_H_class._DBank_PA_H = DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                        PA_H_class._DC_PA_H = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                        // The bank account ID must parse as int here. The same cell is parsed as
                        // long further down for the voucher line.
                        PA_H_class._ID_tbl_Hesab = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                        PA_H_class._ID_tbl_PA1 = ID_tbl_PA11;

                        if (!PA_H_class.Insert_Taransaction()) throw new Exception();



                        // The bank account row from Select2 stays in dtSearch for the rest of this
                        // iteration. The second fee line below reads it again.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                        //------------------------------------------بستانکار کارت خوان
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());

                        s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                        if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                        if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The withdrawal amount on the _Bestankar_S2 side. Unlike the PA_H insert,
                        // this cell is converted without stripping commas.
                        s2_class._Bestankar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                        

                        // Fee lines are posted only for a positive Karmozd, so a zero or negative
                        // fee adds nothing beyond the withdrawal line.
                        if (Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) > 0)
                        {
                            // The fee account is read into dtSearch1 rather than dtSearch, so the
                            // bank account row loaded above is still there for the second fee
                            // line.
                            dtSearch1 = PA_H_class.select_Taransaction("select ID_tbl_Sarfasl,Code_Hesab_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'510201'");
                            //------------------------------------------بدهکار کارمزد خدمات بانکی
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString());

                            // Fee description precedence: the built default, then the row's
                            // DC_PA_H text, then txtDesc_PA when non-blank.
                            s2_class._Desc_S2 = " از بابت پرداخت گروهی" + " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                            if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                            // First fee line: the fee on the _Bedehkar_S2 side against the fixed
                            // tbl_Sarfasl account. It has no Tafsil pair.
                            s2_class._Bedehkar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                            if (!s2_class.Insert_Taransaction()) throw new Exception();

                            //------------------------------------------بستانکار کارمزد بانکی
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());

                            s2_class._Desc_S2 = " از بابت پرداخت گروهی" + " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                            if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                            s2_class._Bestankar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                           
                        }





                    }


                    //******ذخیره ردیف های سایر در مبالغ جاری جدول تراکنش PA_Sayer1******
                    for (int i = 0; i < dgS.Rows.Count; i++)
                    {
                        // For each row of dgS, this loop inserts one PA_Sayer row and one voucher
                        // line on the _Bestankar_S2 side.
                        pa_Sayer_class._Code_HsMt_S2_PA_Sayer = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                        pa_Sayer_class._Code_Hst_S2_PA_Sayer = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();
                        // The Tafsir_Pazir lookup in this query decides both the PA_Sayer row's
                        // target account and, further down, the voucher line's.
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Trim() + "'");
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = "tbl_Sarfasl";
                            pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim();
                            pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim());
                        }
                        // The row's own description is stored as is. The voucher line below may
                        // still override it with txtDesc_PA.
                        pa_Sayer_class._Desc_S2_PA_Sayer = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                        pa_Sayer_class._Mblg_S2_PA_Sayer = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                        pa_Sayer_class._ID_tbl_PA1 = ID_tbl_PA11;
                        if (!pa_Sayer_class.Insert_Taransaction()) throw new Exception();

                        // Names and codes come from the grid. The Tafsir_Pazir check below may
                        // blank the Tafsil pair.
                        s2_class._Name_Hst_S2 = dgS["Name_Hesab_Sarfasl", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgS["Name_Hesab_Sarfasl_Moein", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Substring(0, 2);
                        // dtSearch still holds the lookup made for this row above, because the
                        // PA_Sayer insert does not replace it.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString());
                        }

                        s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                        if (dgS["Desc_S2_PA_Sayer", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                        if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The amount is converted without removing commas, while the PA_Sayer
                        // insert above strips them.
                        s2_class._Bestankar_S2 = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                    }


                    // Links the record that opened this form to the new sheet and stamps its
                    // last-update date and time. Only the branch matching Call_This_Page_For1
                    // runs, and ID_tbl_Called_This_Page holds that record's ID.
                    if (Call_This_Page_For1 == "P_Ms")
                    {
                        Mosaede_Class._ID_tbl_PA1 = ID_tbl_PA11;
                        Mosaede_Class._ID_tbl_Ms = ID_tbl_Called_This_Page;
                        if (!Mosaede_Class.Update_ID_tbl_PA1_Taransaction()) throw new Exception();



                        // The ID is set again before the second call, matching the way every
                        // caller block sets its object before each update.
                        Mosaede_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Mosaede_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Mosaede_Class._ID_tbl_Ms = ID_tbl_Called_This_Page;

                        if (!Mosaede_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }
                    // Same link-then-stamp pair for the P_Pyk caller, using PayanKar_Class.
                    if (Call_This_Page_For1 == "P_Pyk")
                    {
                        PayanKar_Class._ID_tbl_PA1 = ID_tbl_PA11;
                        PayanKar_Class._ID_tbl_Pyk = ID_tbl_Called_This_Page;
                        if (!PayanKar_Class.Update_ID_tbl_PA1_Taransaction()) throw new Exception();
                        PayanKar_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        PayanKar_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        PayanKar_Class._ID_tbl_Pyk = ID_tbl_Called_This_Page;
                        if (!PayanKar_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }

                    // Same pair for the P_Eyd caller, using Eydi_Class.
                    if (Call_This_Page_For1 == "P_Eyd")
                    {
                        Eydi_Class._ID_tbl_PA1 = ID_tbl_PA11;
                        Eydi_Class._ID_tbl_Eyd = ID_tbl_Called_This_Page;
                        if (!Eydi_Class.Update_ID_tbl_PA1_Taransaction()) throw new Exception();
                        Eydi_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Eydi_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Eydi_Class._ID_tbl_Eyd = ID_tbl_Called_This_Page;
                        if (!Eydi_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }
                    // Same pair for P_Pardakht_Hog. The header's _C_B_frm was left as BG_P for
                    // this caller.
                    if (Call_This_Page_For1 == "P_Pardakht_Hog")
                    {
                        Pardakht_Hog_Class._ID_tbl_PA1 = ID_tbl_PA11;
                        Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = ID_tbl_Called_This_Page;
                        if (!Pardakht_Hog_Class.Update_ID_tbl_PA1_Taransaction()) throw new Exception();
                        Pardakht_Hog_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Pardakht_Hog_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = ID_tbl_Called_This_Page;
                        if (!Pardakht_Hog_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }

                    // Same pair for the P_Bazkh_Morkhs caller, using BazKh_Morkhs_Class.
                    if (Call_This_Page_For1 == "P_Bazkh_Morkhs")
                    {
                        BazKh_Morkhs_Class._ID_tbl_PA1 = ID_tbl_PA11;
                        BazKh_Morkhs_Class._ID_tbl_Bazkh_Morkhs = ID_tbl_Called_This_Page;
                        if (!BazKh_Morkhs_Class.Update_ID_tbl_PA1_Taransaction()) throw new Exception();
                        BazKh_Morkhs_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        BazKh_Morkhs_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        BazKh_Morkhs_Class._ID_tbl_Bazkh_Morkhs = ID_tbl_Called_This_Page;
                        if (!BazKh_Morkhs_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }

                    // Same pair for the P_tbl_Moh_Porsant caller, using Moh_Porsant_Class.
                    if (Call_This_Page_For1 == "P_tbl_Moh_Porsant")
                    {
                        Moh_Porsant_Class._ID_tbl_PA1 = ID_tbl_PA11;
                        Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Called_This_Page;
                        if (!Moh_Porsant_Class.Update_ID_tbl_PA1_Taransaction()) throw new Exception();
                        Moh_Porsant_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Moh_Porsant_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Called_This_Page;
                        if (!Moh_Porsant_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }

                    // The log entry quotes the typed sheet number, its description and the
                    // on-screen total T_J_PA. A false result from insert1 rolls the whole save
                    // back.
                    log_class._Log_Description = "";
                    log_class._Log_Description = log_class._Log_Description + "*ثبت برگه پرداخت گروهی*" + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "شماره: " + cmbN_PA1.Text + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "شرح  : " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "مبلغ: " + T_J_PA.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم برگه پرداخت گروهی";
                    if (!log_class.insert1()) throw new Exception();

                    // Commits every write of the new-sheet path at once, then clears objTrans so
                    // the catch block has nothing to roll back.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    LState.Text = " برگه پرداخت گروهی به شماره " + cmbN_PA1.Text + " ذخیره گردید.";


                    // As in the early branch, the combo is switched to the header ID and the
                    // editing controls are locked.
                    cmbN_PA1.Text = ID_tbl_PA11.ToString();
                    cmbN_PA1.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = false;
                    DGChek.Enabled = false;
                    cmbSandog.Enabled = false;
                    DGBardasht_Az_Hesab.Enabled = false;
                    btnAdd_Bardasht_Az_Hesab.Enabled = false;
                    btnSarfasl.Enabled = false;
                    dgS.Enabled = false;

                    // The flag is set only after the commit, so Is_Saved never describes
                    // rolled-back data.
                    Save_PardaKht_And_Sanad = "Is_Saved";

                    btnSave.Enabled = false;
                    btnView.Enabled = true;
                    this.Cursor = Cursors.Default;

                    // Reloads after the cursor is restored. This is the last step of the insert
                    // branch.
                    Load_dt();

                    return;
                }
                // Edit mode: ID_tbl_PA11 holds a saved sheet. Its header and detail rows are
                // updated, and its voucher lines are deleted and written again under the existing
                // voucher.
                if (ID_tbl_PA11 != 0)//بازسازی
                {
                    // The edit variants of the cash box and bank checks run before anything is
                    // deleted, so a failed check leaves the stored voucher untouched.
                    if (Check_Mnd_Sandog_When_Edit_Pardakht() == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;

                    }

                    if (Check_Mnd_And_Type_Mnd_Hesab_Kartkhan_Bardasht_Az_Hesab_When_Editing() == false)
                    {
                        this.Cursor = Cursors.Default;
                        return;

                    }



                    // Deletes only the old voucher lines tagged tbl_PA1 in dt_Old_S, which are the
                    // lines this form created. Lines from other sources stay, and everything
                    // deleted here is rebuilt below from the grids.
                    for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_PA1")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            if (!s2_class.Delete_Taransaction()) throw new Exception();
                        }
                    }




                    // Only editable header fields are set. The sheet number, creation stamp and
                    // _C_B_frm are not reassigned, so Update_Taransaction gets them from whatever
                    // PA_class still holds.
                    PA_class._Date_PA = txtDate_PA.Text;
                    PA_class._Desc_PA = txtDesc_PA.Text.Trim();

                    // Same cash box rule as for a new sheet: the details are stored only with a
                    // selection and a positive J_Mablag_From_S, otherwise zeros and empty texts.
                    if (cmbSandog.SelectedValue != null && Convert.ToDouble(J_Mablag_From_S) > 0)
                    {
                        PA_class._ID_tbl_Sandog = int.Parse(cmbSandog.SelectedValue.ToString());
                        PA_class._M_Frm_S = J_Mablag_From_S;
                        PA_class._Dat_T_S = TDate_Pardakht_Be_Sandog.Text.Trim();
                        PA_class._N_R_S = TN_R_S.Text.Trim();
                        PA_class._DC_Frm_S = txtDC_Frm_Sandog.Text.Trim();
                    }
                    else
                    {
                        PA_class._ID_tbl_Sandog = 0;
                        PA_class._M_Frm_S = 0;
                        PA_class._Dat_T_S = "";
                        PA_class._N_R_S = "";
                        PA_class._DC_Frm_S = "";
                    }

                    PA_class._J_PA_Chek = J_PA_Chek;
                    PA_class._J_PA_H = J_PA_H;
                    PA_class._J_PA = J_PA;
                    PA_class._Use_AvalD = chkUse_AvalD.Checked;

                    PA_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());




                    // The header is updated by its ID, then stamped with the current Shamsi date
                    // and time as its last update.
                    PA_class._ID_tbl_PA1 = ID_tbl_PA11;
                    if (!PA_class.Update_Taransaction()) throw new Exception();

                    PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    PA_class._ID_tbl_PA1 = ID_tbl_PA11;
                    if (!PA_class.Update_LastUp_Taransaction()) throw new Exception();




                    //----------------------------------------------------قسمت ردیف های گیرنده
                    for (int i = 0; i < dgDaryaft_Konandegan.Rows.Count; i++)
                    {
                        // An ID of zero or less marks a grid row added since loading, which is
                        // inserted. Any other row is updated in place by its ID.
                        if (long.Parse(dgDaryaft_Konandegan["ID_tbl_Riz_PA1", i].Value.ToString().Trim()) <= 0)
                        {

                            Riz_PA_Class._Code_Hst_Riz_PA1 = dgDaryaft_Konandegan["Code_Hst_Riz_PA1", i].Value.ToString().Trim();
                            Riz_PA_Class._Code_HsMt_Riz_PA1 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim();
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim() + "'");
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                Riz_PA_Class._Code_Hst_Riz_PA1 = "";

                                Riz_PA_Class._Name_tbl_Self_Hesab_Riz_PA1 = "tbl_Sarfasl";
                                Riz_PA_Class._ID_tbl_Self_Hesab_Riz_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                Riz_PA_Class._Name_tbl_Self_Hesab_Riz_PA1 = dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", i].Value.ToString().Trim();
                                Riz_PA_Class._ID_tbl_Self_Hesab_Riz_PA1 = long.Parse(dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", i].Value.ToString().Trim());
                            }

                            Riz_PA_Class._Mbg = double.Parse(dgDaryaft_Konandegan["Mbg", i].Value.ToString().Trim().Replace(",", ""));
                            Riz_PA_Class._ID_tbl_PA1 = ID_tbl_PA11;
                            // The _Trns_F_Old flag is set to false only for inserted rows. The
                            // update branch leaves it unset.
                            Riz_PA_Class._Trns_F_Old = false;
                            if (!Riz_PA_Class.Insert_Taransaction()) throw new Exception();
                        }
                        else
                        {
                            Riz_PA_Class._Code_Hst_Riz_PA1 = dgDaryaft_Konandegan["Code_Hst_Riz_PA1", i].Value.ToString().Trim();
                            Riz_PA_Class._Code_HsMt_Riz_PA1 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim();
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim() + "'");
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                Riz_PA_Class._Code_Hst_Riz_PA1 = "";

                                Riz_PA_Class._Name_tbl_Self_Hesab_Riz_PA1 = "tbl_Sarfasl";
                                Riz_PA_Class._ID_tbl_Self_Hesab_Riz_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                Riz_PA_Class._Name_tbl_Self_Hesab_Riz_PA1 = dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", i].Value.ToString().Trim();
                                Riz_PA_Class._ID_tbl_Self_Hesab_Riz_PA1 = long.Parse(dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", i].Value.ToString().Trim());
                            }

                            Riz_PA_Class._Mbg = double.Parse(dgDaryaft_Konandegan["Mbg", i].Value.ToString().Trim().Replace(",", ""));
                            // Updates the existing recipient row by the ID held in the grid.
                            Riz_PA_Class._ID_tbl_Riz_PA1 = long.Parse(dgDaryaft_Konandegan["ID_tbl_Riz_PA1", i].Value.ToString().Trim());
                            if (!Riz_PA_Class.Update_Taransaction()) throw new Exception();
                        }

                        // New and existing rows alike get a fresh voucher line, since all of this
                        // form's old lines were deleted above.
                        s2_class._Name_Hst_S2 = dgDaryaft_Konandegan["Name_Hst_Riz_PA1", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = dgDaryaft_Konandegan["Code_Hst_Riz_PA1", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim().Substring(0, 2);

                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", i].Value.ToString().Trim() + "'");
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";


                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", i].Value.ToString());
                        }


                        s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                        if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                        s2_class._Bedehkar_S2 = double.Parse(dgDaryaft_Konandegan["Mbg", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        // ID_tbl_S1_Str is not set anywhere on this path, so the value it holds on
                        // entry decides which voucher every rebuilt line joins.
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                    }




                    // The voucher header keeps its number and ID. Only its date, time, description
                    // and total J_PA are updated, then its last-update stamp.
                    s1_class._Date_S1 = txtDate_PA.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                    if (txtDesc_PA.Text.Trim() != "") s1_class._Desc_S1 = txtDesc_PA.Text.Trim();
                    s1_class._J_S1 = J_PA;
                    s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                    if (!s1_class.Update_Taransaction()) throw new Exception();


                    s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                    if (!s1_class.Update_LastUp_Taransaction()) throw new Exception();



                    int z213;
                    z213 = 0;
                    // When dtPeyvast is non-null, all of the sheet's stored attachments are
                    // deleted and the table's rows are inserted in their place. When it is null,
                    // the stored attachments are left unchanged.
                    if (ClassLayer.GlobalVars.dtPeyvast != null)
                    {
                        files_S1_class._ID_tbl = ID_tbl_PA11;
                        files_S1_class._Typ_Tbl = "tbl_PA1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();



                        z213 = ClassLayer.GlobalVars.dtPeyvast.Rows.Count;
                        for (int i = 0; i < z213; i++)
                        {
                            files_S1_class._Desc_Files_S1 = ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Desc_Files_S1"].ToString();
                            files_S1_class._Extention_Files_S1 = ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Extention_Files_S1"].ToString();
                            files_S1_class._Byte_Files_S1 = (byte[])ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Byte_Files_S1"];

                            files_S1_class._ID_tbl = ID_tbl_PA11;
                            files_S1_class._Typ_Tbl = "tbl_PA1";
                            if (!files_S1_class.insert_Taransaction()) throw new Exception();

                        }
                    }




                    //----------------------قسمت چک های پرداختنی

                    for (int j = 0; j < DGChek.Rows.Count; j++)
                    {
                        // Same per-cheque steps as for a new sheet: the first tbl_V_P_Ch1 row gets
                        // the voucher ID and the cheque is marked finally registered.
                        dtSearch = s1_class.select_Taransaction("select top(1) ID_tbl_V_P_Ch1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + long.Parse(DGChek["ID_tbl_P_Ch1", j].Value.ToString()).ToString());
                        V_P_Ch_class._ID_tbl_V_P_Ch1 = long.Parse(dtSearch.Rows[0]["ID_tbl_V_P_Ch1"].ToString());
                        V_P_Ch_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        if (!V_P_Ch_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();

                        P_Ch_class._Is_Final_Reg = true;
                        P_Ch_class._ID_tbl_P_Ch1 = long.Parse(DGChek["ID_tbl_P_Ch1", j].Value.ToString());
                        if (!P_Ch_class.Update_Is_Final_Reg_Taransaction()) throw new Exception();


                        // Unlike the insert path, only the first loaded note row of each cheque
                        // (index 0) is posted. A cheque whose dtNotePrints table is empty throws
                        // here.
                        for (int i = 0; i < 1; i++)
                        {
                            // Use_AvalD_V_P_Ch is set to true only when the checkbox is ticked and
                            // no voucher of type Eftetahye exists. It is never cleared on this
                            // path.
                            if (chkUse_AvalD.Checked == true)
                            {
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht1");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    V_P_Ch_class._ID_tbl_V_P_Ch1 = long.Parse(dtNotePrints[j].Rows[i]["ID_tbl_V_P_Ch1"].ToString());
                                    V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                                    if (!V_P_Ch_class.Update_Use_AvalD_V_P_Ch_Taransaction()) throw new Exception();

                                }

                            }
  
                            // Same description rule as the insert path. Other codes keep the
                            // description left in s2_class by the previous line.
                            if (dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001")
                                s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text + " اسناد پرداختنی تجاری به شماره چک " + DGChek["N_Ch", j].Value.ToString();
                            if (dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001")
                                s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text + " پرداخت چک تضمین به شماره چک " + DGChek["N_Ch", j].Value.ToString();

                            // Moein name and tbl_Sarfasl ID come from the same stored procedure as
                            // in the insert path.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmPardakht1");

                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();

                            s2_class._Name_Hst_S2 = dtNotePrints[j].Rows[i]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                            s2_class._Code_HsMt_S2 = dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                            s2_class._Code_HsKt_S2 = dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtNotePrints[j].Rows[i]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            s2_class._Bedehkar_S2 = 0;
                            // The cheque's grid amount on the _Bestankar_S2 side.
                            s2_class._Bestankar_S2 = Convert.ToDouble(DGChek["M_P_Ch", j].Value.ToString().Replace(",", "").Trim());

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                            // Here _Trans_Frm_Old_V_Ch starts from the value left after the
                            // previous insert, which the reset below sets to false. Only the row
                            // flags can raise it.
                            if (Convert.ToBoolean(dtNotePrints[j].Rows[i]["Trans_Frm_Old"].ToString()) == true) s2_class._Trans_Frm_Old_V_Ch = true;
                            if (Convert.ToBoolean(dtNotePrints[j].Rows[i]["Use_AvalD_V_P_Ch"].ToString()) == true)
                            {
                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht1");
                                if (!(dtSearch.Rows.Count > 0))
                                {
                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                }
                            }

                            // Resetting after the insert keeps a raised flag from carrying over to
                            // the next cheque's line.
                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                            s2_class._Trans_Frm_Old_V_Ch = false;
                        }

                        P_Ch_class._ID_tbl_PA1 = ID_tbl_PA11;
                        P_Ch_class._ID_tbl_P_Ch1 = long.Parse(DGChek["ID_tbl_P_Ch1", j].Value.ToString());
                        if (!P_Ch_class.Update_BY_ID_PA_Taransaction()) throw new Exception();

                    }

                    // With chkUse_AvalD checked, the edit also stops here after logging and
                    // committing. The cash box, bank, other and caller-stamp sections are skipped,
                    // and cmbN_PA1 stays as it is.
                    if (chkUse_AvalD.Checked == true)
                    {
                        log_class._Log_Description = "";
                        log_class._Log_Description = log_class._Log_Description + "*ویرایش برگه پرداخت گروهی*" + Environment.NewLine;
                        log_class._Log_Description = log_class._Log_Description + "شماره: " + ID_tbl_PA11.ToString() + Environment.NewLine;
                        log_class._Log_Description = log_class._Log_Description + "شرح: " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                        log_class._Log_Description = log_class._Log_Description + "مبلغ: " + T_J_PA.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم برگه پرداخت گروهی";
                        if (!log_class.insert1()) throw new Exception();
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        LState.Text = " برگه پرداخت گروهی به شماره " + cmbN_PA1.Text + " ویرایش گردید.";


                        btnAdd_Pardakht_Chek.Enabled = false;
                        chkUse_AvalD.Enabled = false;
                        DGChek.Enabled = false;
                        cmbSandog.Enabled = false;
                        DGBardasht_Az_Hesab.Enabled = false;
                        btnAdd_Bardasht_Az_Hesab.Enabled = false;
                        btnSarfasl.Enabled = false;

                        dgS.Enabled = false;


                        Save_PardaKht_And_Sanad = "Is_Saved";

                        btnSave.Enabled = false;
                        btnView.Enabled = true;
                        Load_dt();
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The cash box line in edit mode requires a selection and a positive T_J_PA_S,
                    // not T_Mablag_From_S as in the insert path. Blank text throws.
                    if (cmbSandog.SelectedValue != null)
                    {
                        if (Convert.ToDouble(T_J_PA_S.Text.Trim().Replace(",", "")) > 0)
                        {
                            // The cash box row is read the same way as in the insert path, with
                            // Select2 of Proc_tbl_Sandog.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");

                            //--------------------------------------------بستانکار صندوق
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Sandog"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Sandog"].ToString().Substring(0, 2);

                            // The first 6 characters of the Tafsil code again find the Moein name.
                            // Codes shorter than 6 characters throw.
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(0, 6) + "'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(cmbSandog.SelectedValue.ToString());
                            
                            // Description precedence: the default, then txtDC_Frm_Sandog, then
                            // txtDesc_PA, each replacing the previous one only when non-blank.
                            s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                            if (txtDC_Frm_Sandog.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDC_Frm_Sandog.Text.Trim();
                            if (txtDesc_PA.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                            s2_class._Bedehkar_S2 = 0;
                            // The amount is taken from T_J_PA_S with commas removed and posted on
                            // the _Bestankar_S2 side.
                            s2_class._Bestankar_S2 = Convert.ToDouble(T_J_PA_S.Text.Trim().Replace(",", ""));

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                        }
                    }
                   



                    // Same withdrawal and fee lines as the insert path. A PA_H row is inserted
                    // when its ID_tbl_PA_H1 is 0 and updated otherwise.
                    for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                    {
                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");

                        // A zero ID_tbl_PA_H1 marks a row added during this edit. Non-numeric text
                        // in that cell throws.
                        if (int.Parse(DGBardasht_Az_Hesab["ID_tbl_PA_H1", i].Value.ToString()) == 0)
                        {
                            PA_H_class._PA_NH = DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString();
                            PA_H_class._Mablag_PA_H = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                            PA_H_class._Karmozd_PA_H = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                            PA_H_class._DBank_PA_H = DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            PA_H_class._DC_PA_H = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            PA_H_class._ID_tbl_Hesab = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                            PA_H_class._ID_tbl_PA1 = ID_tbl_PA11;

                            if (!PA_H_class.Insert_Taransaction()) throw new Exception();
                        }
                        else if (int.Parse(DGBardasht_Az_Hesab["ID_tbl_PA_H1", i].Value.ToString()) != 0)
                        {
                            PA_H_class._PA_NH = DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString();
                            PA_H_class._Mablag_PA_H = double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                            PA_H_class._Karmozd_PA_H = double.Parse(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim().Replace(",", ""));
                            PA_H_class._DBank_PA_H = DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            PA_H_class._DC_PA_H = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            PA_H_class._ID_tbl_Hesab = int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                            PA_H_class._ID_tbl_PA_H1 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_PA_H1", i].Value.ToString());

                            // Updates the stored withdrawal row, including a changed bank account,
                            // by its ID.
                            if (!PA_H_class.Update_When_Changed_Hesab_Taransaction()) throw new Exception();
                        }

                        // dtSearch gets the bank account row here. The second fee line below reads
                        // it, while dtSearch1 is replaced by the fee account lookup.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Hesab", "Select2", int.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");

                        //------------------------------------------بستانکار کارت خوان
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                        s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                        if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                        if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The withdrawal amount, converted without removing commas, is posted on
                        // the _Bestankar_S2 side.
                        s2_class._Bestankar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                        // A positive fee again adds a pair of equal lines: the _Bedehkar_S2 line
                        // against the fixed account and the _Bestankar_S2 line against the bank
                        // account.
                        if (Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "")) > 0)
                        {
                            // The fixed fee account is read into dtSearch1, so dtSearch keeps the
                            // bank account row for the second fee line.
                            dtSearch1 = PA_H_class.select_Taransaction("select ID_tbl_Sarfasl,Code_Hesab_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'510201'");
                            //------------------------------------------بدهکار کارمزد خدمات بانکی
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            s2_class._Desc_S2 = " از بابت پرداخت گروهی" + " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                            if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                            s2_class._Bedehkar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                            if (!s2_class.Insert_Taransaction()) throw new Exception();

                            //------------------------------------------بستانکار کارمزد بانکی
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                            // The second fee line's names and codes come from the bank account row
                            // still held in dtSearch.
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value.ToString());
                            s2_class._Desc_S2 = " از بابت پرداخت گروهی" + " برداشت از حساب بانکی طی شماره برداشت " + DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value.ToString() + " در برگه پرداخت به شماره " + ID_tbl_PA1.ToString();
                            if (DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value.ToString();
                            if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                            s2_class._Bestankar_S2 = Convert.ToDouble(DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", ""));
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                            s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                            
                        }




                    }



                    //******درج و اصلاح سایر در مبالغ جاری جدول تراکنش PA_Sayer1******
                    for (int i = 0; i < dgS.Rows.Count; i++)
                    {
                        // A PA_Sayer ID of zero or less marks a new row to insert. Otherwise the
                        // row is updated by the ID held in the grid.
                        if (long.Parse(dgS["ID_tbl_PA_Sayer1", i].Value.ToString()) <= 0)
                        {
                            pa_Sayer_class._Code_HsMt_S2_PA_Sayer = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                            pa_Sayer_class._Code_Hst_S2_PA_Sayer = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Trim() + "'");
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = "tbl_Sarfasl";
                                pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim();
                                pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim());
                            }
                            pa_Sayer_class._Desc_S2_PA_Sayer = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                            pa_Sayer_class._Mblg_S2_PA_Sayer = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                            pa_Sayer_class._ID_tbl_PA1 = ID_tbl_PA11;
                            if (!pa_Sayer_class.Insert_Taransaction()) throw new Exception();
                        }
                        else
                        {
                            pa_Sayer_class._Code_HsMt_S2_PA_Sayer = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                            pa_Sayer_class._Code_Hst_S2_PA_Sayer = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Trim() + "'");
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = "tbl_Sarfasl";
                                pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                pa_Sayer_class._Name_tbl_Self_Hesab_S2_PA_Sayer = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim();
                                pa_Sayer_class._ID_tbl_Self_Hesab_S2_PA_Sayer = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString().Trim());
                            }
                            pa_Sayer_class._Desc_S2_PA_Sayer = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                            pa_Sayer_class._Mblg_S2_PA_Sayer = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                            pa_Sayer_class._ID_tbl_PA1 = ID_tbl_PA11;
                            // The update is keyed on the grid's ID_tbl_PA_Sayer1, which was set
                            // last, after the other values.
                            pa_Sayer_class._ID_tbl_PA_Sayer1 = long.Parse(dgS["ID_tbl_PA_Sayer1", i].Value.ToString());
                            if (!pa_Sayer_class.Update_Taransaction()) throw new Exception();
                        }

                        // Each row gets a fresh voucher line, built the same way as in the insert
                        // path.
                        s2_class._Name_Hst_S2 = dgS["Name_Hesab_Sarfasl", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgS["Code_Hst_S2_PA_Sayer", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgS["Name_Hesab_Sarfasl_Moein", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgS["Code_HsMt_S2_PA_Sayer", i].Value.ToString().Substring(0, 2);
                        // dtSearch still holds the Tafsir_Pazir lookup made in whichever branch
                        // ran above for this row.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";


                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value.ToString());
                        }

                        s2_class._Desc_S2 = " از بابت پرداخت گروهی به شماره " + cmbN_PA1.Text;
                        if (dgS["Desc_S2_PA_Sayer", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = dgS["Desc_S2_PA_Sayer", i].Value.ToString();
                        if (txtDesc_PA.Text.Trim() != "") s2_class._Desc_S2 = txtDesc_PA.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The other row's amount is posted on the _Bestankar_S2 side.
                        s2_class._Bestankar_S2 = Convert.ToDouble(dgS["Mblg_S2_PA_Sayer", i].Value.ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                        s2_class._Create_By_Frm_P_s2 = "فرم پرداخت گروهی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_PA1";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_PA11;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                    }


                    // In edit mode the caller record is only stamped with a new last-update time.
                    // Its link to the sheet was written when the sheet was first saved.
                    if (Call_This_Page_For1 == "P_Ms")
                    {

                        Mosaede_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Mosaede_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Mosaede_Class._ID_tbl_Ms = ID_tbl_Called_This_Page;

                        if (!Mosaede_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }
                    if (Call_This_Page_For1 == "P_Pyk")
                    {
                        PayanKar_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        PayanKar_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        PayanKar_Class._ID_tbl_Pyk = ID_tbl_Called_This_Page;
                        if (!PayanKar_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }

                    if (Call_This_Page_For1 == "P_Eyd")
                    {
                        Eydi_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Eydi_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Eydi_Class._ID_tbl_Eyd = ID_tbl_Called_This_Page;
                        if (!Eydi_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }
                    if (Call_This_Page_For1 == "P_Pardakht_Hog")
                    {
                        Pardakht_Hog_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Pardakht_Hog_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = ID_tbl_Called_This_Page;
                        if (!Pardakht_Hog_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }

                    if (Call_This_Page_For1 == "P_Bazkh_Morkhs")
                    {
                        BazKh_Morkhs_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        BazKh_Morkhs_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        BazKh_Morkhs_Class._ID_tbl_Bazkh_Morkhs = ID_tbl_Called_This_Page;
                        if (!BazKh_Morkhs_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }

                    if (Call_This_Page_For1 == "P_tbl_Moh_Porsant")
                    {
                        Moh_Porsant_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Moh_Porsant_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Called_This_Page;
                        if (!Moh_Porsant_Class.Update_LastUp_Taransaction()) throw new Exception();

                    }


                    // The edit log entry records the sheet number, description and total, as the
                    // insert path does.
                    log_class._Log_Description = "";
                    log_class._Log_Description = log_class._Log_Description + "*ویرایش برگه پرداخت گروهی*" + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "شماره: " + cmbN_PA1.Text + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "شرح: " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "مبلغ: " + T_J_PA.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم برگه پرداخت گروهی";
                    if (!log_class.insert1()) throw new Exception();

                    // Commits the deletions and all rebuilt rows together, then clears objTrans.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    LState.Text = " برگه پرداخت گروهی به شماره " + cmbN_PA1.Text + " ویرایش گردید.";


                    // Locks the editing controls. cmbN_PA1 keeps its current text and enabled
                    // state in edit mode.
                    btnAdd_Pardakht_Chek.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    DGChek.Enabled = false;
                    cmbSandog.Enabled = false;
                    DGBardasht_Az_Hesab.Enabled = false;
                    btnAdd_Bardasht_Az_Hesab.Enabled = false;
                    btnSarfasl.Enabled = false;

                    dgS.Enabled = false;

                    // Set only after the commit, as in the insert path.
                    Save_PardaKht_And_Sanad = "Is_Saved";

                    btnSave.Enabled = false;
                    btnView.Enabled = true;
                    Load_dt();
                    this.Cursor = Cursors.Default;


                }

                // The insert branch always returns earlier, so this line runs only after an edit
                // has completed fully.
                this.Cursor = Cursors.Default;

            }
            catch (Exception eX)
            {
                // Any exception from a failed data-layer call, a bad parse, a missing row or a
                // short code lands here. Save_PardaKht_And_Sanad becomes Not_Saved and the
                // exception's message is shown, which is empty for the bare exceptions thrown
                // above.
                Save_PardaKht_And_Sanad = "Not_Saved";
                this.Cursor = Cursors.Default;

                FarsiMessageBox.MsgBox.ShowMessage(0, eX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


                // With no previously loaded sheet (dt_Old_PA null or empty), ID_tbl_PA11 may hold
                // the ID of an insert that is about to be rolled back. Resetting it to 0 makes the
                // next click take the insert path again.
                if (dt_Old_PA == null || !(dt_Old_PA.Rows.Count > 0)) ID_tbl_PA11 = 0;
                // Rolls back only a transaction still open. Successful paths set objTrans to null
                // after committing, so nothing is rolled back for them.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }

            }
            finally
            {
                // Runs on every exit, including the early returns after failed checks, so con1 is
                // closed whether or not anything was committed.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        #endregion
    }
}
