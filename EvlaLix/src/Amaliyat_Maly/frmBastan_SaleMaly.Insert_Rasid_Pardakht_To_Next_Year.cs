/*
 * Copies the payment slips listed by the old year's stored procedure into the current financial
 * year, giving each one new IDs and posting its cheques' status history as balanced lines in a new
 * draft voucher. One result table drives a single loop, and consecutive rows with the same old
 * slip ID form one group. When the ID changes, the group is closed by writing its running total to
 * both the slip and its voucher, and the last group is closed the same way after the loop. The
 * reusable objects PA_class, P_Ch_class, V_P_Ch_class, s1_class and s2_class keep their field
 * values from one insert to the next, and dtSearch is shared by every lookup, so each insert
 * depends on the assignments made just before it. A failed ID draw returns false directly; every
 * other failure throws into the single catch at the end.
 */
using ClassLayer;
using DataLayer;
using DorlaRex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using Application = System.Windows.Forms.Application;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Moves open payment slips from the old year into the new one. For each old slip it
        /// creates one new slip and one draft voucher. For each cheque it creates a new cheque row,
        /// copies of its status rows, and two voucher lines per status row. Returns true when
        /// everything is written or nothing is to move. Returns false when an ID cannot be drawn,
        /// or after showing the exception text when an insert fails or a parse or lookup throws. It
        /// does not undo rows already inserted itself.
        /// </summary>
        private bool Insert_Rasid_Pardakht_To_Next_Year()
        {
            // Every row is handled inside this single try. A throw at any cheque stops the loop at
            // that row, so later rows are not moved. The slip being built keeps the provisional
            // totals it was inserted with, because totals are written only when a group ends or
            // after the loop.
            try
            {
                DataTable dt = new DataTable();
                // dt1 is reloaded for each cheque with that cheque's status history. The copy loop
                // and the line loop both walk this same table, so the copied status rows and the
                // voucher lines come from the same rows in the same order.
                DataTable dt1 = new DataTable();
                DataTable dtSarfasl = new DataTable();
                // Every branch that opens a slip fills this table under the same column names. The
                // line-building code can then read the party's name, code and ID from Rows[0]
                // without caring which table they came from. An empty result makes the first of
                // those reads throw into the catch.
                DataTable dtNameTarafhesab = new DataTable();
                // Cheque book data for the current cheque. N_Ch feeds the line descriptions, and
                // Code_Hesab_Sarfasl_Tafsil_Hesab finds the bank account for cleared and cashed
                // credits. It is reloaded after every cheque insert, so it never carries over to
                // another cheque. Because the query uses an inner join, a cheque book with no
                // matching tbl_Hesab row gives an empty table, and any later read of its Rows[0]
                // throws.
                DataTable dtChk = new DataTable();
                // These values carry over from row to row: the new slip ID, voucher ID, voucher
                // number, account code and the slip's running cheque total. Rows of the same slip
                // read them as the first cheque of the slip left them.
                long V_Arz_NewID_tbl_PA = 0;
                long V_Arz_NewID_tbl_S1 = 0;
                // Holds the voucher number worked out for the current slip. It is recomputed from
                // the table for each new slip, not incremented from its own last value.
                long V_Arz_New_Number_S1 = 0;
                long V_Arz_New_ID_S1 = 0;
                string V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "";
                double V_Jam_PA_Chk = 0;
                // Rebuilt just before each sequence draw, so a slip sequence name from one draw
                // never reaches a voucher draw, and the other way round.
                string V_Seq_Str_Ins = "";
                // One row per cheque to move, carrying both the slip's columns and the cheque's
                // columns. The loop compares each row only with the row before it, so all rows of
                // one old slip must come together. A slip whose rows were split would become two
                // new slips with two vouchers. A row with the same ID_tbl_PA and ID_tbl_P_Ch as
                // the row before it matches no branch and is skipped.
                dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_Rsd_P_To_Ins", Old_End_Date_SalMaly, 0, Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                // Three cases per row. The first row opens a slip. A later row with a new
                // ID_tbl_PA closes the current slip and opens another. A later row with the same
                // ID_tbl_PA but a new ID_tbl_P_Ch adds a cheque to the current slip.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // First row of the result. No slip is open yet, so there are no totals to
                    // write before the new slip is created.
                    if (i == 0)
                    {
                        // An int used as a flag: 1 keeps drawing and 0 ends the loop. The loop
                        // ends only when a drawn ID is free in this year, or when the sequence
                        // call returns no row and the method returns. If every value the sequence
                        // returned were already taken, the loop would keep drawing.
                        int flgLoop = 1;
                        while (flgLoop == 1)
                        {
                            // Each year has its own sequence, named from the current global year
                            // ID: year ID 7 gives Seq_ID_tbl_PA_7. The name is put into the SQL as
                            // text, so a sequence with exactly that name must exist.
                            V_Seq_Str_Ins = "Seq_ID_tbl_PA_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                            // dtSearch is a table shared by every lookup in this method, so the
                            // drawn value is copied into V_Arz_NewID_tbl_PA before the next query
                            // replaces dtSearch.
                            dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + V_Seq_Str_Ins + " AS Last_ID_tbl_PA1");
                            // Only an empty result from the sequence query ends the transfer here.
                            // The existence check below is a separate query, and an empty result
                            // from that one means the drawn ID is free.
                            if (dtSearch.Rows.Count > 0)
                            {
                                V_Arz_NewID_tbl_PA = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_PA1"].ToString());
                                // A drawn sequence value can already be in use as a slip ID in
                                // this year. Such a value is dropped and the next one drawn. Each
                                // retry uses up one sequence value, so new slip IDs can skip
                                // numbers.
                                dtSearch = s1_class.select_Taransaction("select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + V_Arz_NewID_tbl_PA.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                if (dtSearch.Rows.Count > 0)
                                {
                                    flgLoop = 1; V_Arz_NewID_tbl_PA = 0;
                                }
                                else
                                {
                                    // Ends the loop with V_Arz_NewID_tbl_PA holding a value that
                                    // no tbl_PA row of this year uses. Example: if the draw gives
                                    // 41 and slip 41 already exists in the year, 41 is set aside
                                    // and a fresh value is drawn and checked.
                                    flgLoop = 0;
                                }
                            }
                            else
                            {
                                // No row back from the sequence call means the slip cannot get an
                                // ID. The user sees the message and the transfer stops with false.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره  رسید پرداخت", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        // Called before any field is assigned. For every field that is also
                        // assigned below, the insert sees the value assigned below.
                        PA_class.Set_Arz_Fields();
                        PA_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                        // The party ID is copied as it is. For petty-cash and bank slips this
                        // column holds the tbl_Tankhah or tbl_Hesab ID, as the lookups below show
                        // by matching it against ID_tbl_Tankhah and ID_tbl_Hesab.
                        PA_class._ID_tbl_TarafHesab = long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        // Typ_PA decides below how the party is looked up, which account code the
                        // lines use and which table name goes into Name_tbl_Self_Hesab_S2. Those
                        // checks read dt.Rows[i] again, not PA_class.
                        PA_class._Typ_PA = dt.Rows[i]["Typ_PA"].ToString();
                        // For other-account slips this column is also the account code of the
                        // slip-side voucher lines. For those slips it therefore has to be a chart
                        // code at least four characters long, or the Substring calls throw.
                        PA_class._Code_HsMt_S2_PA = dt.Rows[i]["Code_HsMt_S2_PA"].ToString();
                        PA_class._Type_Tafsir_In_Sayer = dt.Rows[i]["Type_Tafsir_In_Sayer"].ToString();
                        // Slip date and creation date are both taken from the opening-date box as
                        // typed. Only the time comes from the clock, in 24-hour form such as
                        // 14:05:09.
                        PA_class._Date_PA = txtDate_Eftetahye.Text;
                        PA_class._Dt_C_PA = txtDate_Eftetahye.Text;
                        PA_class._Tm_C_PA = System.DateTime.Now.ToString("HH:mm:ss");
                        // Old_Title_SalMaly is appended straight to a fixed Persian text, so every
                        // moved slip's description carries the old year's title. The voucher
                        // description below is built the same way.
                        PA_class._Desc_PA = " انتقال رسید پرداخت از سال مالی" + Old_Title_SalMaly;
                        // The moved slip carries cheque amounts only: no cash box, no cash amount
                        // and no other amounts. So J_PA always equals J_PA_Chek.
                        PA_class._ID_tbl_Sandog = 0;
                        PA_class._M_Frm_S = 0.00;
                        PA_class._Dat_T_S = "";
                        PA_class._N_R_S = "";
                        PA_class._DC_Frm_S = "";
                        // Provisional total only. For the first cheque of a slip V_Jam_PA_Chk is
                        // still 0 here, because this cheque's amount is added just after the
                        // insert. The real slip total is written by Update_J_PA_Chek_Taransaction,
                        // either when the next slip starts or after the loop. Example: a slip with
                        // cheques of 1,000,000 and 500,000 is inserted with J_PA 0 and ends with
                        // J_PA 1,500,000.
                        PA_class._J_PA_Chek = V_Jam_PA_Chk;
                        PA_class._J_PA_H = 0.00;
                        PA_class._J_PA_Sayer = 0.00;
                        PA_class._J_PA = V_Jam_PA_Chk;
                        PA_class._Use_AvalD = true;
                        // Fixed values, set the same way for every moved slip.
                        PA_class._C_B_frm = "BG_P";
                        // The voucher does not exist yet, so the slip is saved with 0 here. It is
                        // linked once the voucher row has been inserted.
                        PA_class._ID_tbl_S1 = 0;
                        // Set to true here, like the matching flags set on the cheque, the copied
                        // status rows and every voucher line below.
                        PA_class._Trans_Frm_Old_PA = true;
                        // Reads the first row of dtPermissionUser. If that table is empty this
                        // throws and the transfer ends in the catch.
                        PA_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // Insert_Taransaction reports failure only through its bool result.
                        // Turning false into an exception sends it to the same catch as a parse
                        // error, and nothing after this line runs for the row.
                        if (!PA_class.Insert_Taransaction()) throw new Exception();
                        // From here on the running total includes this cheque, and the voucher
                        // header below is saved with that value.
                        V_Jam_PA_Chk = V_Jam_PA_Chk + System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());

                        //end of insert tbl_PA

                        if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy")
                        {

                            // The aliases give the petty-cash row the same column names a
                            // tbl_TarafHesab row has.
                            dtNameTarafhesab = sarfasl_class.select_Taransaction("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,\r\n                                                  tbl_TarafHesab.Name_TarafHesab\r\n                                                  from tbl_Tankhah \r\n                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n                                                  where ID_tbl_Tankhah=" + long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString()));
                            // Fixed account code for this slip type. It is kept for every cheque
                            // of the slip and cut into four- and two-character prefixes when lines
                            // are built.
                            V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "110105";
                        }
                        else if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Bank")
                        {
                            // Bank rows are mapped onto the same three column names; the account
                            // number stands in for the name.
                            dtNameTarafhesab = sarfasl_class.select_Taransaction("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,\r\n                                                  ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab\r\n                                                  from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString()));
                            // Bank slips always use this fixed code. With the prefix rule applied
                            // when lines are built, 110101 gives Koll 1101 and group 11.
                            V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "110101";
                        }
                        else if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                        {
                            // Other-account slips read their party data through the stored
                            // procedure, using the old slip ID. That result also carries
                            // Name_tbl_Self_Hesab_S2, which is read when lines are built. The
                            // account code is the one saved on the old slip, not a fixed value.
                            dtNameTarafhesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_NameCode_TarafHesab_PA", "", long.Parse(dt.Rows[i]["ID_tbl_PA"].ToString()), Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                            // The code saved on the old slip is used exactly as stored. A saved
                            // code of 654321 gives Koll 6543 and group 65. An empty code, or one
                            // shorter than four characters, throws at the first Substring when the
                            // lines are built.
                            V_Arz_New_Code_Hesab_Sarfasl_Tafsil = dt.Rows[i]["Code_HsMt_S2_PA"].ToString();
                        }
                        else
                        {
                            // All remaining types read the party straight from tbl_TarafHesab.
                            // Here the ID goes into the query as the cell's text, while the other
                            // branches pass it through long.Parse first.
                            dtNameTarafhesab = da_class.select_Taransaction("select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + dt.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            // Only these three types set a code in this branch. For any other type
                            // the code keeps its value from an earlier branch or from an earlier
                            // slip. On the very first row an unmatched type leaves it as "", and
                            // the Substring(0, 4) calls then throw, ending the transfer in the
                            // catch.
                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_MSH")
                            {
                                // 110301 splits into Koll 1103 and group 11 when the lines are
                                // built.
                                V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "110301";
                            }
                            // These are separate if statements, not an else-if chain. Each
                            // compares Typ_PA with a different literal, so at most one of them
                            // sets the code.
                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TA")
                            {
                                // 210101 splits into Koll 2101 and group 21 when the lines are
                                // built.
                                V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "210101";
                            }
                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_KA")
                            {
                                // 210209 splits into Koll 2102 and group 21 when the lines are
                                // built.
                                V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "210209";
                            }
                        }

                        //insert tbl_P_Ch

                        P_Ch_class._ID_tbl_TarafHesab = long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        // The amount is read from the row text. The cell's ToString and
                        // double.Parse both use the current culture, so the value survives the
                        // round trip.
                        P_Ch_class._M_P_Ch = double.Parse(dt.Rows[i]["M_P_Ch"].ToString());
                        // Both cheque dates are copied as the text the old row holds, with no date
                        // conversion. Dt_S_P_Ch is also the date written into the cheque texts of
                        // the line descriptions below.
                        P_Ch_class._Dt_P_P_Ch = dt.Rows[i]["Dt_P_P_Ch"].ToString();
                        P_Ch_class._Dt_S_P_Ch = dt.Rows[i]["Dt_S_P_Ch"].ToString();
                        P_Ch_class._Desc_P_Ch = dt.Rows[i]["Desc_P_Ch"].ToString();
                        // The cheque book ID is parsed as int, while the other IDs use long. A
                        // value above 2,147,483,647 throws OverflowException and ends the transfer
                        // with false.
                        P_Ch_class._ID_tbl_D_Ch = int.Parse(dt.Rows[i]["ID_tbl_D_Ch"].ToString());
                        // The new cheque belongs to the new slip; the old slip ID is not carried
                        // over.
                        P_Ch_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                        // Copied from the cheque row of dt. The full status history is copied
                        // separately from dt1 once the voucher exists.
                        P_Ch_class._L_rdoPersian_V_P_Ch = dt.Rows[i]["L_rdoPersian_V_P_Ch"].ToString();
                        // Set the same way on every moved cheque.
                        P_Ch_class._Is_Final_Reg = true;
                        P_Ch_class._Trans_Frm_Old_PCh = true;
                        P_Ch_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // If this throws, the new slip already exists with ID V_Arz_NewID_tbl_PA
                        // and voucher link 0, because the voucher is created only after the
                        // cheque.
                        if (!P_Ch_class.Insert_Taransaction()) throw new Exception();
                        //end of insert tbl_P_Ch
                        dtChk = P_Ch_class.select_Taransaction("select N_Ch,Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_D_Ch \r\n                                                         inner join tbl_Hesab on\r\n                                                         tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n                                                         where ID_tbl_D_Ch=" + long.Parse(dt.Rows[i]["ID_tbl_D_Ch"].ToString()));
                        // Takes the highest ID in tbl_P_Ch as the cheque just inserted. The copied
                        // status rows below are attached to this ID.
                        dtSearch = P_Ch_class.select_Taransaction("select ID_tbl_P_Ch from tbl_P_Ch order by ID_tbl_P_Ch desc");
                        
                        long new_ID_tbl_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Ch"].ToString());
                        
                        // The voucher number is worked out after the cheque insert, once per slip.
                        // Example: if earlier vouchers were saved under this year ID, three slips
                        // moved into a year whose highest number is 57 get 58, 59 and 60, in row
                        // order.
                        int flgLoopS1 = 1;
                        while (flgLoopS1 == 1)
                        {
                            // Voucher numbers count per year: the highest number in this year plus
                            // one. With no voucher in the year yet, MAX returns NULL, ToString
                            // turns it into "", and numbering starts at 2. Example: a highest
                            // number of 57 gives 58.
                            dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows[0]["Last_Number_S1"].ToString() == "")
                                {
                                    V_Arz_New_Number_S1 = 2;
                                }
                                else
                                {
                                    V_Arz_New_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                                }
                            }
                            else
                            {
                                // A result with no rows also starts numbering at 2, the same as a
                                // NULL maximum.
                                V_Arz_New_Number_S1 = 2;
                            }
                            // Checks that the candidate number is not already taken in this year,
                            // and repeats the calculation while it is.
                            dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + V_Arz_New_Number_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Going round again recomputes MAX(Number_S1) plus one from the
                                // table; it does not add one to the rejected candidate.
                                flgLoopS1 = 1;
                            }
                            else flgLoopS1 = 0;
                        }
                        // Voucher IDs come from the new year's own sequence, for example
                        // Seq_ID_tbl_S1_7 for year ID 7. The value is used as drawn, with no check
                        // against existing vouchers.
                        V_Seq_Str_Ins = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        // Drawn after the voucher number is settled and after the cheque insert.
                        // If this draw returns no row, the slip and the cheque stay in place with
                        // no voucher.
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + V_Seq_Str_Ins + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // This ID is used for the voucher insert, the slip link, every line of
                            // every cheque in the slip and the closing total update. Only the next
                            // slip's draw overwrites it, which is why the close updates can still
                            // use it.
                            V_Arz_NewID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        }
                        else
                        {
                            // Unlike the slip ID, a missing voucher ID returns false without a
                            // message box.
                            return false;
                        }
                        // The number and ID worked out above go onto s1_class here. The ID stays
                        // in V_Arz_NewID_tbl_S1 for the lines and the close update, which sets
                        // _ID_tbl_S1 again from that local.
                        s1_class._Number_S1 = V_Arz_New_Number_S1;
                        s1_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                        // The voucher date is the opening-date box text, like the slip's, so every
                        // voucher made by this transfer carries the same date whatever the old
                        // cheque dates were.
                        s1_class._Date_S1 = txtDate_Eftetahye.Text;
                        s1_class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                        s1_class._Desc_S1 = " سند برگه پرداخت انتقال یافته از سال مالی" + Old_Title_SalMaly;
                        // The voucher is saved as a draft of type Sayer and dated on the opening
                        // date, like the slip.
                        s1_class._Type_S1 = "سایر سیستم ها";
                        s1_class._Type_ES1 = "Sayer";
                        s1_class._Vazyat_S1 = "موقت";
                        // The header total is the running slip total at this moment, which covers
                        // only the first cheque. It is rewritten with the full total when the slip
                        // closes. Example: a first cheque of 1,000,000 gives J_S1 1,000,000 here,
                        // and 1,500,000 once a second cheque of 500,000 has joined the slip.
                        s1_class._J_S1 = V_Jam_PA_Chk;
                        s1_class._Date_C_S1 = txtDate_Eftetahye.Text;
                        // This reads the clock again instead of reusing _Time_S1, so the two times
                        // can differ by a second if the clock ticks between the two reads.
                        s1_class._Time_C_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                        s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // If this throws, the slip and the cheque exist and the slip still carries
                        // the voucher link 0 it was inserted with.
                        if (!s1_class.Insert_Taransaction()) throw new Exception();

                        // Links the new slip to its voucher. This must run after the voucher
                        // insert, so that the ID it points to exists.
                        PA_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                        PA_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                        // If this throws, the voucher has been inserted while the slip was saved
                        // with voucher link 0.
                        if (!PA_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();

                        // Status history of the old cheque, up to the old year's end date. When
                        // building lines, row j-1 is read as the status that came before row j, so
                        // the rows must arrive in the order the statuses were set. With no rows,
                        // the cheque gets no status rows and adds no lines, although its amount
                        // still counts in the slip and voucher totals.
                        dt1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_V_PCh", Old_End_Date_SalMaly, long.Parse(dt.Rows[i]["ID_tbl_P_Ch"].ToString()), Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                        // One status row is inserted per row of dt1, all before any voucher line
                        // of this cheque. A failing line insert below therefore leaves the
                        // cheque's full copied history in place.
                        for (int j = 0; j < dt1.Rows.Count; j++)
                        {

                            // Every copied status row points at the new cheque ID found above, not
                            // at the old cheque.
                            V_P_Ch_class._ID_tbl_P_Ch = new_ID_tbl_P_Ch;
                            // Both account codes are copied unchanged from the old status row. The
                            // line loop below reads them from dt1 again, not from V_P_Ch_class.
                            V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                            V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                            // Status dates and times keep their old values. The slip and voucher
                            // instead take the opening date and the current time.
                            V_P_Ch_class._Dat_V_P_Ch = dt1.Rows[j]["Dat_V_P_Ch"].ToString();
                            V_P_Ch_class._Tim_V_P_Ch = dt1.Rows[j]["Tim_V_P_Ch"].ToString();
                            V_P_Ch_class._rdoEnglish_V_P_Ch = dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString();
                            V_P_Ch_class._rdoPersian_V_P_Ch = dt1.Rows[j]["rdoPersian_V_P_Ch"].ToString();
                            // Every copied status row is recorded under the user in the first row
                            // of dtPermissionUser, not under the user who set the old status.
                            V_P_Ch_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            // Set on every copied status row.
                            V_P_Ch_class._Trans_Frm_Old = true;
                            // If this throws partway through the history, the status rows already
                            // copied stay attached to the new cheque, and no voucher lines exist
                            // for it yet.
                            if (!V_P_Ch_class.Insert_Taransaction()) throw new Exception();
                        }
                        // Each status row adds one debit and one credit line, both for the cheque
                        // amount, so every pair balances. Example: a cheque of 2,000,000 with 3
                        // status rows adds 6 lines, 3 debits and 3 credits of 2,000,000 each. The
                        // voucher header total J_S1 is the sum of cheque amounts, not of these
                        // lines.
                        for (int flgS2 = 0; flgS2 < 1; flgS2++)
                        {
                            // The surrounding flgS2 loop runs exactly once. Inside it, only j
                            // above 0 reads the status text and the row before it. Row 0 is
                            // compared with nothing, so its status name never affects which
                            // accounts its pair uses.
                            for (int j = 0; j < dt1.Rows.Count; j++)
                            {
                                // For the first status the pair is a debit to the slip's own
                                // account and a credit to the account saved on the status row.
                                if (j == 0)
                                {

                                    // s2_class is one object reused for every voucher line. A
                                    // field that is not set before an insert keeps the value it
                                    // had on the previous line, so the order of assignments in
                                    // each block decides what each line holds.
                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                    // For petty-cash and bank slips this is the code column that
                                    // their lookup renamed to Code_TarafHesab.
                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                    // The slip's account code becomes the Moein code of the debit
                                    // line, and the next two lines cut the Koll and group codes
                                    // from it.
                                    s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                    // Koll and group codes are prefixes of the account code:
                                    // "123456" gives Koll "1234" and group "12". A code shorter
                                    // than four characters throws ArgumentOutOfRangeException, and
                                    // the transfer ends with false.
                                    s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                    // Looks up the account name for the code. With no matching
                                    // tbl_Sarfasl row, Rows[0] throws.
                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                    // Only the name is read from this lookup. The self-account ID
                                    // on the next line comes from the party lookup.
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    // The self-account ID is the party, petty-cash or bank ID from
                                    // the lookup, matching the table named in
                                    // Name_tbl_Self_Hesab_S2.
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                    // Only this slip type can end up with a blank detail party.
                                    // Petty-cash, bank and party slips keep the name and code set
                                    // at the top of the block.
                                    if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                    {
                                        // An other-account slip with no detail party gets an empty
                                        // detail name and code instead of the lookup values.
                                        if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                        {
                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                        }
                                        else
                                        {
                                            s2_class._Name_Hst_S2 = "";
                                            s2_class._Code_Hst_S2 = "";
                                        }
                                        // For this type the stored procedure decides which table
                                        // the self-account ID points into. The other types use
                                        // fixed table names.
                                        s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                        s2_class._Desc_S2 = "پرداخت به سایر";
                                    }
                                    else if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy")
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                        // Petty-cash slips name tbl_Tankhah, matching the
                                        // tbl_Tankhah ID that their lookup returned as
                                        // ID_tbl_TarafHesab.
                                        s2_class._Desc_S2 = "پرداخت به تنخواه گردان ریالی";
                                    }
                                    else
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                        s2_class._Desc_S2 = "پرداخت به طرفحساب";
                                    }

                                    // Debit line for the slip's own account, for the full cheque
                                    // amount.
                                    s2_class._Bedehkar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                    s2_class._Bestankar_S2 = 0.00;
                                    // Every line of this cheque, and of later cheques in the same
                                    // slip, goes under the voucher drawn when the slip opened.
                                    s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                    // These four fields tie each line back to the new slip. They
                                    // are the same on every line of this voucher.
                                    s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                    s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                    // The description is changed only after this insert. So the
                                    // debit line keeps the slip-type text set above, and the
                                    // credit line below gets the cheque text.
                                    if (!s2_class.Insert_Taransaction()) throw new Exception();

                                    // Only these two codes get a cheque-specific text. For any
                                    // other code the credit line keeps the slip-type description.
                                    if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001")
                                        s2_class._Desc_S2 = " بابت اسناد پرداختنی تجاری به شماره چک " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                    // Both checks run, and since the literals differ, at most one
                                    // matches. The text joins N_Ch from dtChk with the cheque's
                                    // Dt_S_P_Ch, so an empty dtChk throws here only when one of
                                    // these two codes matches.
                                    if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001")
                                        s2_class._Desc_S2 = " بابت پرداخت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                    // Names of the status account, looked up in the new year's
                                    // chart by the code saved on the status row. With no matching
                                    // account, Rows[0] throws.
                                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    // The Moein name comes from the same lookup row as the detail
                                    // name. The codes on the following lines come from the status
                                    // row.
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                    // The detail and Moein codes come from the status row itself;
                                    // only the names come from the lookup.
                                    s2_class._Code_Hst_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                                    s2_class._Code_HsMt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                                    // Koll and group are cut from the status row's Moein code: a
                                    // Moein code 987654 gives 9876 and 98. A Moein code shorter
                                    // than four characters throws here.
                                    s2_class._Code_HsKt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    // The self-account ID comes from the status row's own
                                    // ID_tbl_Sarfasl, not from the lookup.
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt1.Rows[j]["ID_tbl_Sarfasl"].ToString());
                                    // Clears the debit left on s2_class by the line just inserted.
                                    // Without this, the credit line would carry the amount on both
                                    // sides.
                                    s2_class._Bedehkar_S2 = 0.00;
                                    // The credit equals the debit above, so the first pair
                                    // balances.
                                    s2_class._Bestankar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                    // The link fields hold the same values as on the debit line,
                                    // so both lines of the pair point at the same voucher and
                                    // slip.
                                    s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                    s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                    // After this insert, s2_class holds the credit line's account
                                    // fields and description. This is the state the next status
                                    // row starts from.
                                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                                }
                                else if (j > 0)
                                {
                                    // Description for later statuses. If the account code differs
                                    // from the previous status, only the two codes below set new
                                    // text, and any other code keeps the previous description. If
                                    // the code is the same, the text follows the status.
                                    if (dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() != dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString())
                                    {
                                        // For a later status, the description is settled before
                                        // the debit insert and not changed before the credit
                                        // insert. Both lines of that status therefore share one
                                        // text, unlike the first status, whose two lines can
                                        // differ.
                                        if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001")
                                            s2_class._Desc_S2 = " بابت چک(اسناد) پرداختتنی تجاری به شماره چک " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                        if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001")
                                            s2_class._Desc_S2 = " بابت پرداخت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                    }
                                    else
                                    {
                                        // Text follows the status. A status not listed keeps the
                                        // description of the previous line.
                                        if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Nashode") s2_class._Desc_S2 = " بابت پاس نشدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                        else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Shode") s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                        else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoBargashti") s2_class._Desc_S2 = " بابت برگشت چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                        else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoNagdi") s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                        else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoBatel_Shode") s2_class._Desc_S2 = " بابت باطل شدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                        else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoTazmini") s2_class._Desc_S2 = " بابت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                    }
                                    // Debit side, chosen by the current status and sometimes the
                                    // one before it. Cleared after uncleared debits the status
                                    // account. Cleared after returned debits the slip's own
                                    // account. Uncleared debits the slip's account. Returned after
                                    // guarantee debits the account of the status before it, and
                                    // otherwise the current status account. Cashed debits the
                                    // status account. Voided and guarantee debit the account of
                                    // the status before them.
                                    switch (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString())
                                    {
                                        // For cleared, the previous status picks the branch. If
                                        // the previous status is neither uncleared nor returned,
                                        // no branch runs, and the account fields keep the values
                                        // of the credit line inserted for the previous status.
                                        // Example: cashed followed by cleared debits the bank
                                        // account that the cashed credit line left on s2_class.
                                        case "rdoPas_Shode":
                                            if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Nashode")
                                            {
                                                // Cleared after uncleared: the status account is
                                                // looked up by the current row's code.
                                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                // All six account fields and the self-account ID
                                                // come from one lookup row, so the codes match the
                                                // names.
                                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            }
                                            else if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoBargashti")
                                            {
                                                // Cleared after returned debits the slip's own
                                                // account again, with the same fields as the first
                                                // debit line.
                                                s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                // Cleared after returned goes back to the slip's own
                                                // account. It uses the code worked out when the slip
                                                // opened, not any code on the status row.
                                                s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                {
                                                    if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                    {
                                                        s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                    }
                                                    else
                                                    {
                                                        s2_class._Name_Hst_S2 = "";
                                                        s2_class._Code_Hst_S2 = "";
                                                    }
                                                    s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                }
                                                else
                                                {
                                                    if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                    else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                }
                                            }
                                            break;
                                        case "rdoPas_Nashode":
                                            // An uncleared cheque debits the slip's own account.
                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                            s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                            s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            // The self-account ID comes from the party lookup, and
                                            // the table it points into is chosen just below by
                                            // slip type. Both are in place before the debit insert
                                            // that follows the switch.
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                            {
                                                if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                {
                                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                }
                                                else
                                                {
                                                    s2_class._Name_Hst_S2 = "";
                                                    s2_class._Code_Hst_S2 = "";
                                                }
                                                s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                            }
                                            else
                                            {
                                                if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                            }
                                            break;
                                        case "rdoBargashti":
                                            // A return that follows a guarantee debits the
                                            // guarantee's account, read from the row before.
                                            if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoTazmini")
                                            {
                                                // Reads the code of the row before. This branch runs
                                                // only when the guarantee status is the row directly
                                                // before the return in dt1.
                                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            }
                                            else
                                            {
                                                // With any other previous status, the return row's
                                                // own code is looked up.
                                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            }

                                            break;
                                        case "rdoNagdi":
                                            // A cashed cheque debits the account on its own status
                                            // row.
                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            break;
                                        case "rdoBatel_Shode":
                                            // Voiding debits the account of the status before it,
                                            // read from the row before.
                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            break;
                                        case "rdoTazmini":
                                            // A guarantee debits the account of the status before
                                            // it, read from the row before.
                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            break;
                                    }
                                    // The debit is always the full cheque amount, whatever the
                                    // status.
                                    s2_class._Bedehkar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                    s2_class._Bestankar_S2 = 0.00;
                                    // Both lines of a status carry this voucher ID and the same
                                    // link fields, so the pair always lands in one voucher.
                                    s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                    s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                    // The debit line must be inserted before the credit-side
                                    // switch overwrites the account fields.
                                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                                    // Credit side for the same status. Cleared and cashed credit
                                    // the bank account behind the cheque book. Uncleared and
                                    // guarantee credit the current status account. Returned and
                                    // voided credit the slip's own account.
                                    switch (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString())
                                    {
                                        case "rdoPas_Shode":

                                            // Finds the bank account by the detail code from the
                                            // cheque book, and joins its parent chart account for
                                            // the Moein name and code. The detail name becomes the
                                            // account number.
                                            dtSearch = sarfasl_class.select_Taransaction("select Number_Hesab,ID_tbl_Hesab,\r\n                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                                          from tbl_Hesab \r\n                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl\r\n                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtChk.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString() + "'");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                                            // The Moein code is the parent chart account's code,
                                            // and Koll and group are its first four and two
                                            // characters: a parent code 555444 gives 5554 and 55.
                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                            // Bank-side credits point into tbl_Hesab, not
                                            // tbl_Sarfasl.
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                            // The bank's own tbl_Hesab ID becomes the self-account
                                            // ID, matching the table name set just above.
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                            break;
                                        // Uncleared credits the account saved on the status row.
                                        // It is found through the same new-year chart lookup that
                                        // the cashed debit uses.
                                        case "rdoPas_Nashode":
                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            break;
                                        case "rdoBargashti":
                                            // A returned cheque credits the slip's own account,
                                            // with the same fields as the first debit line.
                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                            s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                            s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                            {
                                                if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                {
                                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                }
                                                else
                                                {
                                                    s2_class._Name_Hst_S2 = "";
                                                    s2_class._Code_Hst_S2 = "";
                                                }
                                                s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                            }
                                            else
                                            {
                                                if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                            }
                                            break;
                                        // Cashed credits the same bank account as cleared, found
                                        // through the cheque book's detail code in dtChk. An empty
                                        // dtChk therefore throws here.
                                        case "rdoNagdi":
                                            dtSearch = sarfasl_class.select_Taransaction("select Number_Hesab,ID_tbl_Hesab,\r\n                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                                          from tbl_Hesab \r\n                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl\r\n                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtChk.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString() + "'");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                            break;
                                        case "rdoBatel_Shode":
                                            // A voided cheque also credits the slip's own account.
                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                            s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                            s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                            {
                                                if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                {
                                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                }
                                                else
                                                {
                                                    s2_class._Name_Hst_S2 = "";
                                                    s2_class._Code_Hst_S2 = "";
                                                }
                                                s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                            }
                                            else
                                            {
                                                if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                            }
                                            break;
                                        case "rdoTazmini":
                                            // A guarantee credits the account on its own status
                                            // row.
                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                            break;
                                    }
                                    // A status text outside the six cases changes no account field
                                    // in either switch. Both of its lines then name the account of
                                    // the previous credit line.
                                    s2_class._Bedehkar_S2 = 0.00;
                                    // The credit matches the debit just inserted, so each status
                                    // pair balances.
                                    s2_class._Bestankar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                    s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                    s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                    s2_class._Trans_Frm_Old_V_Ch = true;
                                    // This credit line's fields stay on s2_class. The next status
                                    // row's debit inherits them whenever its switch case sets
                                    // nothing.
                                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (i >= 1)
                        {
                            // A different old slip ID means the slip being built is complete. Its
                            // totals are written first, then a new slip, cheque, voucher and lines
                            // are created for this row, as for the first row.
                            if (long.Parse(dt.Rows[i]["ID_tbl_PA"].ToString()) != long.Parse(dt.Rows[i - 1]["ID_tbl_PA"].ToString()))
                            {
                                //updatePA 
                                PA_class._J_PA_Chek = V_Jam_PA_Chk;
                                // Final totals for the finished slip, replacing the provisional
                                // values it was inserted with.
                                PA_class._J_PA = V_Jam_PA_Chk;
                                // V_Arz_NewID_tbl_PA still names the finished slip, because the
                                // next slip's ID is drawn only after these updates.
                                PA_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                                // Example: a finished slip with cheques of 300,000, 200,000 and
                                // 100,000 was inserted with a total of 0 and is updated here to
                                // 600,000.
                                if (!PA_class.Update_J_PA_Chek_Taransaction()) throw new Exception();

                                //updatepa1
                                s1_class._J_S1 = V_Jam_PA_Chk;
                                // Same total on the finished voucher header. V_Arz_NewID_tbl_S1
                                // still holds that voucher's ID, because the next voucher has not
                                // been drawn yet.
                                s1_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                // In the same example, the voucher was inserted with the first
                                // cheque's 300,000 and is updated here to 600,000.
                                if (!s1_class.Update_J_S1_Taransaction()) throw new Exception();
                                // The reset must come after both updates, which still need the
                                // finished slip's total. It must also come before the new slip
                                // insert, which then saves 0 and picks up this row's amount right
                                // after.
                                V_Jam_PA_Chk = 0;


                                //insert tbl_PA
                                int flgLoop = 1;
                                // Same ID draw and retry as for the first row, using the same
                                // year's sequence.
                                while (flgLoop == 1)
                                {
                                    // flgLoop is declared fresh in this branch, so it starts at 1
                                    // for every new slip.
                                    V_Seq_Str_Ins = "Seq_ID_tbl_PA_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + V_Seq_Str_Ins + " AS Last_ID_tbl_PA1");
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        V_Arz_NewID_tbl_PA = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_PA1"].ToString());
                                        dtSearch = s1_class.select_Taransaction("select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + V_Arz_NewID_tbl_PA.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            flgLoop = 1; V_Arz_NewID_tbl_PA = 0;
                                        }
                                        else
                                        {
                                            // With the flag at 0 the loop ends, and the free ID
                                            // stays in V_Arz_NewID_tbl_PA for the slip insert
                                            // below.
                                            flgLoop = 0;
                                        }
                                    }
                                    else
                                    {
                                        // In this branch the message appears after the finished
                                        // slip's totals were already written, so those updates
                                        // remain when the method returns false.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره  رسید پرداخت", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                                // The slip, cheque, voucher and lines below repeat the first-row
                                // steps for the new slip, with the same rules and edge cases.
                                PA_class.Set_Arz_Fields();
                                // The previous slip's ID is overwritten only now, after its totals
                                // were written using it.
                                PA_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                                PA_class._ID_tbl_TarafHesab = long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                PA_class._Code_HsMt_S2_PA = dt.Rows[i]["Code_HsMt_S2_PA"].ToString();
                                PA_class._Type_Tafsir_In_Sayer = dt.Rows[i]["Type_Tafsir_In_Sayer"].ToString();
                                // Typ_PA is assigned here after _Code_HsMt_S2_PA and
                                // _Type_Tafsir_In_Sayer, unlike in the first-row block. All four
                                // are set before the insert, so the order has no effect.
                                PA_class._Typ_PA = dt.Rows[i]["Typ_PA"].ToString();
                                PA_class._Date_PA = txtDate_Eftetahye.Text;
                                PA_class._Dt_C_PA = txtDate_Eftetahye.Text;
                                PA_class._Tm_C_PA = System.DateTime.Now.ToString("HH:mm:ss");
                                PA_class._Desc_PA = " انتقال رسید پرداخت از سال مالی" + Old_Title_SalMaly;
                                PA_class._ID_tbl_Sandog = 0;
                                PA_class._M_Frm_S = 0.00;
                                PA_class._Dat_T_S = "";
                                PA_class._N_R_S = "";
                                PA_class._DC_Frm_S = "";
                                // V_Jam_PA_Chk is 0 here because of the reset above, so the new
                                // slip is inserted with zero totals, just as the first slip was.
                                PA_class._J_PA_Chek = V_Jam_PA_Chk;
                                PA_class._J_PA_H = 0.00;
                                PA_class._J_PA_Sayer = 0.00;
                                PA_class._J_PA = V_Jam_PA_Chk;
                                PA_class._Use_AvalD = true;
                                PA_class._C_B_frm = "BG_P";
                                // Starts at 0 again. Without this, PA_class would still hold the
                                // previous slip's voucher ID from that slip's link update at the
                                // insert.
                                PA_class._ID_tbl_S1 = 0;
                                PA_class._Trans_Frm_Old_PA = true;
                                PA_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                // If this throws, the previous slip is already complete with its
                                // final totals.
                                if (!PA_class.Insert_Taransaction()) throw new Exception();
                                // Starts the new slip's running total with this cheque, since the
                                // reset above set it to 0.
                                V_Jam_PA_Chk = V_Jam_PA_Chk + System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());

                                //end of insert tbl_PA

                                if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy")
                                {

                                    // For petty-cash slips the stored party ID is a tbl_Tankhah
                                    // ID. The inner join takes the holder's name from
                                    // tbl_TarafHesab, so a petty-cash row with no matching
                                    // tbl_TarafHesab row returns nothing, and the later Rows[0]
                                    // reads throw.
                                    dtNameTarafhesab = sarfasl_class.select_Taransaction("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,\r\n                                                  tbl_TarafHesab.Name_TarafHesab\r\n                                                  from tbl_Tankhah \r\n                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n                                                  where ID_tbl_Tankhah=" + long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString()));
                                    // 110105 splits into Koll 1101 and group 11 when the lines are
                                    // built.
                                    V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "110105";
                                }
                                else if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Bank")
                                {
                                    // The bank's account number fills Name_TarafHesab, so it
                                    // becomes the detail name on this slip's slip-side lines.
                                    dtNameTarafhesab = sarfasl_class.select_Taransaction("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,\r\n                                                  ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab\r\n                                                  from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString()));
                                    V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "110101";
                                }
                                else if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                {
                                    // Uses the old slip ID of this row, so the party data belongs
                                    // to the slip being opened.
                                    dtNameTarafhesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_NameCode_TarafHesab_PA", "", long.Parse(dt.Rows[i]["ID_tbl_PA"].ToString()), Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                                    // Read from this row, so the new slip uses the code saved on
                                    // its own old slip, not the previous slip's code.
                                    V_Arz_New_Code_Hesab_Sarfasl_Tafsil = dt.Rows[i]["Code_HsMt_S2_PA"].ToString();
                                }
                                else
                                {
                                    // Here the ID is parsed to long before it goes into the query,
                                    // so a non-numeric cell throws FormatException before any
                                    // query runs.
                                    dtNameTarafhesab = da_class.select_Taransaction("select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString()));
                                    // As for the first row: only these three types set a code
                                    // here, and other types keep the code from an earlier branch
                                    // or slip.
                                    if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_MSH")
                                    {
                                        V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "110301";
                                    }
                                    if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TA")
                                    {
                                        V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "210101";
                                    }
                                    if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_KA")
                                    {
                                        // For a type none of these checks match, the code is still
                                        // the previous slip's. Example: an unlisted type that
                                        // follows a bank slip keeps 110101 for all its lines.
                                        V_Arz_New_Code_Hesab_Sarfasl_Tafsil = "210209";
                                    }
                                }

                                //insert tbl_P_Ch
                                P_Ch_class._ID_tbl_TarafHesab = long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                P_Ch_class._M_P_Ch = double.Parse(dt.Rows[i]["M_P_Ch"].ToString());
                                P_Ch_class._Dt_P_P_Ch = dt.Rows[i]["Dt_P_P_Ch"].ToString();
                                P_Ch_class._Dt_S_P_Ch = dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                P_Ch_class._Desc_P_Ch = dt.Rows[i]["Desc_P_Ch"].ToString();
                                P_Ch_class._ID_tbl_D_Ch = int.Parse(dt.Rows[i]["ID_tbl_D_Ch"].ToString());
                                // Points the cheque at the slip just inserted. The previous slip's
                                // cheques keep their own slip ID.
                                P_Ch_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                                P_Ch_class._L_rdoPersian_V_P_Ch = dt.Rows[i]["L_rdoPersian_V_P_Ch"].ToString();
                                P_Ch_class._Is_Final_Reg = true;
                                P_Ch_class._Trans_Frm_Old_PCh = true;
                                P_Ch_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                // If this throws, the previous slip is already complete with its
                                // final totals, while the new slip exists with zero totals and
                                // voucher link 0.
                                if (!P_Ch_class.Insert_Taransaction()) throw new Exception();
                                //end of insert tbl_P_Ch
                                dtChk = P_Ch_class.select_Taransaction("select N_Ch,Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_D_Ch \r\n                                                         inner join tbl_Hesab on\r\n                                                         tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n                                                         where ID_tbl_D_Ch=" + long.Parse(dt.Rows[i]["ID_tbl_D_Ch"].ToString()));
                                // As above, the highest cheque ID is taken as the row just
                                // inserted.
                                dtSearch = P_Ch_class.select_Taransaction("select ID_tbl_P_Ch from tbl_P_Ch order by ID_tbl_P_Ch desc");
                                long new_ID_tbl_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Ch"].ToString());
                                int flgLoopS1 = 1;
                                while (flgLoopS1 == 1)
                                {
                                    // Numbered after every voucher already in the year, including
                                    // the ones this loop made for earlier slips.
                                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        if (dtSearch.Rows[0]["Last_Number_S1"].ToString() == "")
                                        {
                                            V_Arz_New_Number_S1 = 2;
                                        }
                                        else
                                        {
                                            // Example: if the previous slip's voucher took 58
                                            // under this year ID, this lookup sees 58 as the
                                            // maximum and gives 59.
                                            V_Arz_New_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                                        }
                                    }
                                    else
                                    {
                                        V_Arz_New_Number_S1 = 2;
                                    }
                                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + V_Arz_New_Number_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        flgLoopS1 = 1;
                                    }
                                    else flgLoopS1 = 0;
                                }
                                // The name is rebuilt from the global year ID at each draw, so
                                // every voucher of the run comes from one sequence as long as that
                                // ID stays the same.
                                V_Seq_Str_Ins = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                                dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + V_Seq_Str_Ins + " AS Last_ID_tbl_S1");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    V_Arz_NewID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                                }
                                else
                                {
                                    // This return comes after the previous slip's totals were
                                    // written and after this slip and its cheque were inserted.
                                    // Those rows remain, and the new slip keeps voucher link 0.
                                    return false;
                                }

                                s1_class._Number_S1 = V_Arz_New_Number_S1;
                                s1_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                // The same opening date as the slip inserted above.
                                s1_class._Date_S1 = txtDate_Eftetahye.Text;
                                s1_class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                                s1_class._Desc_S1 = " سند برگه پرداخت انتقال یافته از سال مالی" + Old_Title_SalMaly;
                                s1_class._Type_S1 = "سایر سیستم ها";
                                s1_class._Type_ES1 = "Sayer";
                                s1_class._Vazyat_S1 = "موقت";
                                // Holds only this cheque's amount for now; rewritten when this
                                // slip closes.
                                s1_class._J_S1 = V_Jam_PA_Chk;
                                s1_class._Date_C_S1 = txtDate_Eftetahye.Text;
                                s1_class._Time_C_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                                s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                if (!s1_class.Insert_Taransaction()) throw new Exception();

                                PA_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                PA_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                                // If this throws, the voucher has been inserted while this slip
                                // still carries voucher link 0.
                                if (!PA_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();

                                // Status history of this row's old cheque. Rows must arrive in the
                                // order the statuses were set.
                                dt1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_V_PCh", Old_End_Date_SalMaly, long.Parse(dt.Rows[i]["ID_tbl_P_Ch"].ToString()), Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                                // Copies this cheque's history before any of its voucher lines are
                                // written, so a failing line insert leaves the copied history in
                                // place.
                                for (int j = 0; j < dt1.Rows.Count; j++)
                                {

                                    V_P_Ch_class._ID_tbl_P_Ch = new_ID_tbl_P_Ch;
                                    V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                                    V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                                    V_P_Ch_class._Dat_V_P_Ch = dt1.Rows[j]["Dat_V_P_Ch"].ToString();
                                    V_P_Ch_class._Tim_V_P_Ch = dt1.Rows[j]["Tim_V_P_Ch"].ToString();
                                    // The English status text copied here is the same text the
                                    // line switches below compare against. A status outside the
                                    // six known values is still copied, and its lines reuse the
                                    // accounts of the previous credit line.
                                    V_P_Ch_class._rdoEnglish_V_P_Ch = dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString();
                                    V_P_Ch_class._rdoPersian_V_P_Ch = dt1.Rows[j]["rdoPersian_V_P_Ch"].ToString();
                                    V_P_Ch_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                    V_P_Ch_class._Trans_Frm_Old = true;
                                    if (!V_P_Ch_class.Insert_Taransaction()) throw new Exception();
                                }

                                // Two balanced lines per status row, the same as for the first
                                // row.
                                for (int flgS2 = 0; flgS2 < 1; flgS2++)
                                {
                                    // Runs over the same dt1 rows that were just copied, in the
                                    // same order.
                                    for (int j = 0; j < dt1.Rows.Count; j++)
                                    {
                                        if (j == 0)
                                        {

                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                            s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                            // Prefix rule as above: "123456" gives "1234" and
                                            // "12".
                                            s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                            // The code goes into the query as a Unicode literal.
                                            // For a petty-cash slip it is 110105, so the Moein
                                            // name on the next line comes from the chart row with
                                            // that code.
                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            // The party, petty-cash or bank ID from the party
                                            // lookup. For bank slips it is the tbl_Hesab ID,
                                            // renamed to ID_tbl_TarafHesab.
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                            {
                                                if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                {
                                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                }
                                                else
                                                {
                                                    s2_class._Name_Hst_S2 = "";
                                                    s2_class._Code_Hst_S2 = "";
                                                }
                                                s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                s2_class._Desc_S2 = "پرداخت به سایر";
                                            }
                                            else if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy")
                                            {
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                s2_class._Desc_S2 = "پرداخت به تنخواه گردان ریالی";
                                            }
                                            else
                                            {
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                s2_class._Desc_S2 = "پرداخت به طرفحساب";
                                            }

                                            s2_class._Bedehkar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                            s2_class._Bestankar_S2 = 0.00;
                                            s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                            s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                            s2_class._Trans_Frm_Old_V_Ch = true;
                                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                                            // Set after the debit insert, so only the credit line
                                            // carries the cheque text.
                                            if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001")
                                                s2_class._Desc_S2 = " بابت اسناد پرداختنی تجاری به شماره چک " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                            if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001")
                                                s2_class._Desc_S2 = " بابت پرداخت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                            // Names for the status account come from the new
                                            // year's chart, looked up by the status row's code.
                                            // The row's codes themselves are taken from dt1 below.
                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                            s2_class._Code_Hst_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                                            s2_class._Code_HsMt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                                            // A status Moein code 112233 gives Koll 1122 and group
                                            // 11. A code shorter than four characters throws here.
                                            s2_class._Code_HsKt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 4);
                                            s2_class._Code_HsGt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 2);
                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt1.Rows[j]["ID_tbl_Sarfasl"].ToString());
                                            s2_class._Bedehkar_S2 = 0.00;
                                            // The credit amount is read again from the same cell
                                            // as the debit, so the two lines of the pair carry the
                                            // same amount.
                                            s2_class._Bestankar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                            s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                            s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                            s2_class._Trans_Frm_Old_V_Ch = true;

                                            // After this insert, s2_class carries the first
                                            // status's credit account into the handling of the
                                            // second status.
                                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                                        }
                                        else if (j > 0)
                                        {
                                            // Same description rules as for the first row: a
                                            // changed code sets text only for the two codes below.
                                            if (dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() != dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString())
                                            {
                                                // Example: a first status on code 210102001 followed
                                                // by a second on 710102001 gives the second status's
                                                // two lines the text built by the 710102001 check.
                                                if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001")
                                                    s2_class._Desc_S2 = " بابت چک(اسناد) پرداختتنی تجاری به شماره چک " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001")
                                                    s2_class._Desc_S2 = " بابت پرداخت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                            }
                                            else
                                            {
                                                // Example: an uncleared status followed by a cleared
                                                // one on the same code gives the second status's two
                                                // lines the text built by the rdoPas_Shode check,
                                                // with N_Ch and Dt_S_P_Ch filled in.
                                                if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Nashode") s2_class._Desc_S2 = " بابت پاس نشدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Shode") s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoBargashti") s2_class._Desc_S2 = " بابت برگشت چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoNagdi") s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoBatel_Shode") s2_class._Desc_S2 = " بابت باطل شدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoTazmini") s2_class._Desc_S2 = " بابت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                            }
                                            // Same debit-side mapping as for the first row,
                                            // including the reads of the previous status row.
                                            switch (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString())
                                            {
                                                case "rdoPas_Shode":
                                                    // Cleared after uncleared looks up the cleared row's
                                                    // own code, so the debit goes to the account the
                                                    // cleared status was saved with.
                                                    if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Nashode")
                                                    {
                                                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    }
                                                    else if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoBargashti")
                                                    {
                                                        s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                        s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                        s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                        if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                        {
                                                            if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                            {
                                                                s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                                s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                            }
                                                            else
                                                            {
                                                                s2_class._Name_Hst_S2 = "";
                                                                s2_class._Code_Hst_S2 = "";
                                                            }
                                                            s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                        }
                                                        else
                                                        {
                                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                            else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                        }
                                                    }
                                                    break;
                                                case "rdoPas_Nashode":
                                                    // Uncleared debits the slip's own account, like the
                                                    // cheque's first debit line, using the code kept
                                                    // since this slip opened.
                                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                    s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                    s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                    if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                    {
                                                        if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                        {
                                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                        }
                                                        else
                                                        {
                                                            s2_class._Name_Hst_S2 = "";
                                                            s2_class._Code_Hst_S2 = "";
                                                        }
                                                        s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                    }
                                                    else
                                                    {
                                                        if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                        else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                    }
                                                    break;
                                                case "rdoBargashti":
                                                    // The row before is tested by its status text. A
                                                    // return after any status other than guarantee takes
                                                    // the else path.
                                                    if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoTazmini")
                                                    {
                                                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    }
                                                    else
                                                    {
                                                        // A return with no guarantee just before it debits
                                                        // the account on the return row itself.
                                                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    }

                                                    break;
                                                case "rdoNagdi":
                                                    // Cashed debits the account on the cashed row, found
                                                    // in the new year's chart by that row's code.
                                                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                case "rdoBatel_Shode":
                                                    // Voided debits the previous status's account.
                                                    // Example: a voided status after a guarantee debits
                                                    // the guarantee row's account.
                                                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                case "rdoTazmini":
                                                    // Guarantee debits the previous status's account.
                                                    // The row's own code is used only for the credit
                                                    // side below.
                                                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                            }
                                            s2_class._Bedehkar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                            s2_class._Bestankar_S2 = 0.00;
                                            s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                            s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                            s2_class._Trans_Frm_Old_V_Ch = true;


                                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                                            // Same credit-side mapping as for the first row.
                                            switch (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString())
                                            {
                                                case "rdoPas_Shode":

                                                    dtSearch = sarfasl_class.select_Taransaction("select Number_Hesab,ID_tbl_Hesab,\r\n                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                                          from tbl_Hesab \r\n                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl\r\n                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtChk.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString() + "'");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                    // The credit points into tbl_Hesab, so for a cleared
                                                    // status the debit and credit sides point into
                                                    // different tables.
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                    break;
                                                case "rdoPas_Nashode":
                                                    // Uncleared credits the uncleared row's own account,
                                                    // so the pair debits the slip's account and credits
                                                    // the status account.
                                                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                                case "rdoBargashti":
                                                    // Returned credits the slip's own account. A return
                                                    // after a status other than guarantee therefore
                                                    // debits the return row's account and credits the
                                                    // slip's.
                                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                    s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                    s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                    if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                    {
                                                        if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                        {
                                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                        }
                                                        else
                                                        {
                                                            s2_class._Name_Hst_S2 = "";
                                                            s2_class._Code_Hst_S2 = "";
                                                        }
                                                        s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                    }
                                                    else
                                                    {
                                                        if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                        else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                    }
                                                    break;
                                                case "rdoNagdi":
                                                    // Cashed credits the bank account of the cheque
                                                    // book, the same account a cleared status credits.
                                                    dtSearch = sarfasl_class.select_Taransaction("select Number_Hesab,ID_tbl_Hesab,\r\n                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                                          from tbl_Hesab \r\n                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl\r\n                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtChk.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString() + "'");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                    break;
                                                case "rdoBatel_Shode":
                                                    // Voided credits the slip's own account, so the
                                                    // voided pair debits the previous status's account
                                                    // and credits the slip's.
                                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                    s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                    s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                    s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                    if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                    {
                                                        if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                        {
                                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                        }
                                                        else
                                                        {
                                                            s2_class._Name_Hst_S2 = "";
                                                            s2_class._Code_Hst_S2 = "";
                                                        }
                                                        s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                    }
                                                    else
                                                    {
                                                        if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                        else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                    }
                                                    break;
                                                case "rdoTazmini":
                                                    // Guarantee credits the account saved on the
                                                    // guarantee row itself.
                                                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                    break;
                                            }
                                            // Clears the debit left by the line just inserted
                                            // before the credit amount is set.
                                            s2_class._Bedehkar_S2 = 0.00;
                                            s2_class._Bestankar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                            s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                            s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                            s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                            s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                            s2_class._Trans_Frm_Old_V_Ch = true;

                                            // After this insert, s2_class holds this credit line's
                                            // fields, which is where the next status row starts.
                                            if (!s2_class.Insert_Taransaction()) throw new Exception();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //in pa shomare cheke shak dige hast
                                if (long.Parse(dt.Rows[i]["ID_tbl_PA"].ToString()) == long.Parse(dt.Rows[i - 1]["ID_tbl_PA"].ToString()) && long.Parse(dt.Rows[i]["ID_tbl_P_Ch"].ToString()) != long.Parse(dt.Rows[i - 1]["ID_tbl_P_Ch"].ToString()))
                                {
                                    // Same slip, another cheque. The cheque joins the new slip
                                    // opened for this group, and its lines go into that slip's
                                    // voucher. No slip ID, voucher ID or voucher number is drawn.
                                    // The party lookup in dtNameTarafhesab and the account code in
                                    // V_Arz_New_Code_Hesab_Sarfasl_Tafsil are still the ones read
                                    // for the group's first cheque; only dtChk is read again.
                                    P_Ch_class._ID_tbl_TarafHesab = long.Parse(dt.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                    // The amount is parsed here for the cheque row and converted
                                    // again below for the running total and for each line. All
                                    // three read the same cell.
                                    P_Ch_class._M_P_Ch = double.Parse(dt.Rows[i]["M_P_Ch"].ToString());
                                    P_Ch_class._Dt_P_P_Ch = dt.Rows[i]["Dt_P_P_Ch"].ToString();
                                    P_Ch_class._Dt_S_P_Ch = dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                    P_Ch_class._Desc_P_Ch = dt.Rows[i]["Desc_P_Ch"].ToString();
                                    P_Ch_class._ID_tbl_D_Ch = int.Parse(dt.Rows[i]["ID_tbl_D_Ch"].ToString());
                                    // Attached to the slip opened for the first cheque of this
                                    // group, not to a new one.
                                    P_Ch_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                                    P_Ch_class._L_rdoPersian_V_P_Ch = dt.Rows[i]["L_rdoPersian_V_P_Ch"].ToString();
                                    P_Ch_class._Is_Final_Reg = true;
                                    P_Ch_class._Trans_Frm_Old_PCh = true;
                                    P_Ch_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                    // If this throws, the earlier cheques of the slip are fully
                                    // posted, but the slip and its voucher still hold their
                                    // provisional totals.
                                    if (!P_Ch_class.Insert_Taransaction()) throw new Exception();
                                    //end of insert tbl_P_Ch
                                    dtChk = P_Ch_class.select_Taransaction("select N_Ch,Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_D_Ch \r\n                                                         inner join tbl_Hesab on\r\n                                                         tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n                                                         where ID_tbl_D_Ch=" + long.Parse(dt.Rows[i]["ID_tbl_D_Ch"].ToString()));
                                    // Adds to the running total of the open slip. Both the slip
                                    // and its voucher get the sum when the slip closes.
                                    V_Jam_PA_Chk = V_Jam_PA_Chk + System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                    // As above, the highest cheque ID is taken as the row just
                                    // inserted.
                                    dtSearch = P_Ch_class.select_Taransaction("select ID_tbl_P_Ch from tbl_P_Ch order by ID_tbl_P_Ch desc");
                                    // This method makes no other insert into tbl_P_Ch between the
                                    // cheque insert above and this read. The highest ID is taken
                                    // as that cheque.
                                    long new_ID_tbl_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Ch"].ToString());

                                    // Status history of this row's old cheque, in the order the
                                    // statuses were set.
                                    dt1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_V_PCh", Old_End_Date_SalMaly, long.Parse(dt.Rows[i]["ID_tbl_P_Ch"].ToString()), Old_ID_tbl_SalMaly, "frmBastan_SaleMaly");
                                    // Copies this cheque's history under the new cheque ID, before
                                    // any of its voucher lines.
                                    for (int j = 0; j < dt1.Rows.Count; j++)
                                    {
                                        V_P_Ch_class._ID_tbl_P_Ch = new_ID_tbl_P_Ch;
                                        V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                                        V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                                        V_P_Ch_class._Dat_V_P_Ch = dt1.Rows[j]["Dat_V_P_Ch"].ToString();
                                        V_P_Ch_class._Tim_V_P_Ch = dt1.Rows[j]["Tim_V_P_Ch"].ToString();
                                        V_P_Ch_class._rdoEnglish_V_P_Ch = dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString();
                                        V_P_Ch_class._rdoPersian_V_P_Ch = dt1.Rows[j]["rdoPersian_V_P_Ch"].ToString();
                                        V_P_Ch_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                        V_P_Ch_class._Trans_Frm_Old = true;
                                        if (!V_P_Ch_class.Insert_Taransaction()) throw new Exception();
                                    }

                                    // These lines go into the voucher already opened for the slip,
                                    // so one voucher holds the lines of all its cheques.
                                    for (int flgS2 = 0; flgS2 < 1; flgS2++)
                                    {
                                        for (int j = 0; j < dt1.Rows.Count; j++)
                                        {
                                            // The first status of a later cheque resets the debit
                                            // description by slip type, so no text carries over
                                            // from the previous cheque's last line.
                                            if (j == 0)
                                            {
                                                // The party and account code here are the ones read
                                                // for the slip's first cheque; this branch does not
                                                // look them up again.
                                                s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                // The Koll and group prefixes are cut from the code
                                                // kept since the slip opened, so every cheque of the
                                                // slip debits the same account on its first line.
                                                s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                                // The Moein name is looked up again for each cheque,
                                                // although the code is the same for the whole slip.
                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                // This check reads the current row's Typ_PA, while
                                                // dtNameTarafhesab was loaded from the slip's first
                                                // row.
                                                if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                {
                                                    if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                    {
                                                        s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                    }
                                                    else
                                                    {
                                                        s2_class._Name_Hst_S2 = "";
                                                        s2_class._Code_Hst_S2 = "";
                                                    }
                                                    s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                    s2_class._Desc_S2 = "پرداخت به سایر";
                                                }
                                                else if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy")
                                                {
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                    s2_class._Desc_S2 = "پرداخت به تنخواه گردان ریالی";
                                                }
                                                else
                                                {
                                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                    s2_class._Desc_S2 = "پرداخت به طرفحساب";
                                                }

                                                // This cheque's debit is its own amount, not the
                                                // slip's running total.
                                                s2_class._Bedehkar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                                s2_class._Bestankar_S2 = 0.00;
                                                s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                                s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                                s2_class._Trans_Frm_Old_V_Ch = true;
                                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                                                // Evaluated after the debit insert, so only the
                                                // credit line gets the cheque text. The cheque
                                                // number comes from dtChk, which was reloaded for
                                                // this cheque.
                                                if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001")
                                                    s2_class._Desc_S2 = " بابت اسناد پرداختنی تجاری به شماره چک " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001")
                                                    s2_class._Desc_S2 = " بابت پرداخت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                // Names of this cheque's first status account, from
                                                // the new year's chart. A code that is not in the
                                                // chart throws at Rows[0].
                                                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                // The detail and Moein codes come from this cheque's
                                                // status row, so two cheques of one slip can credit
                                                // different accounts on their first lines.
                                                s2_class._Code_Hst_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                                                s2_class._Code_HsMt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString();
                                                s2_class._Code_HsKt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 4);
                                                s2_class._Code_HsGt_S2 = dt1.Rows[j]["Code_Hesab_Sarfasl_Moein_V_P_Ch"].ToString().Substring(0, 2);
                                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                // The old row's ID_tbl_Sarfasl becomes the
                                                // self-account ID, as for every first-status credit.
                                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt1.Rows[j]["ID_tbl_Sarfasl"].ToString());
                                                s2_class._Bedehkar_S2 = 0.00;
                                                // The credit equals this cheque's amount and
                                                // balances the debit inserted above.
                                                s2_class._Bestankar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                                s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                                s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                                s2_class._Trans_Frm_Old_V_Ch = true;

                                                // The credit line for the first status of this
                                                // cheque, in the same voucher as the other cheques
                                                // of the slip.
                                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                                            }
                                            else if (j > 0)
                                            {
                                                // Same description rules as for the other cheques.
                                                if (dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() != dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString())
                                                {
                                                    // When the code changed from the previous status,
                                                    // only these two codes set a new text, built from
                                                    // this cheque's number and date.
                                                    if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "210102001")
                                                        s2_class._Desc_S2 = " بابت چک(اسناد) پرداختتنی تجاری به شماره چک " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                    if (dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString() == "710102001")
                                                        s2_class._Desc_S2 = " بابت پرداخت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                }
                                                else
                                                {
                                                    // When the code is the same as the previous status,
                                                    // the text follows the status name, and the chain
                                                    // stops at the first match.
                                                    if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Nashode") s2_class._Desc_S2 = " بابت پاس نشدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                    else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Shode") s2_class._Desc_S2 = " بابت پاس شدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                    else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoBargashti") s2_class._Desc_S2 = " بابت برگشت چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                    else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoNagdi") s2_class._Desc_S2 = " بابت چک نقدی به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                    else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoBatel_Shode") s2_class._Desc_S2 = " بابت باطل شدن چک به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                    else if (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString() == "rdoTazmini") s2_class._Desc_S2 = " بابت چک تضمین به شماره " + dtChk.Rows[0]["N_Ch"].ToString() + " و به تاریخ " + dt.Rows[i]["Dt_S_P_Ch"].ToString();
                                                }
                                                // Debit side for this cheque. Cleared follows the
                                                // previous status as above. Uncleared debits the
                                                // slip's account. Returned after guarantee debits the
                                                // guarantee account; otherwise returned and cashed
                                                // debit the current status account. Voided and guarantee debit
                                                // the account of the status before.
                                                switch (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString())
                                                {
                                                    // The cleared case depends on the previous status.
                                                    // After a status other than uncleared or returned,
                                                    // nothing is set here, and the previous credit
                                                    // line's accounts are reused for this debit.
                                                    case "rdoPas_Shode":
                                                        if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Nashode")
                                                        {
                                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        }
                                                        else if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoBargashti")
                                                        {
                                                            // Back to the slip's party, with the name and code
                                                            // from the lookup made when the slip opened.
                                                            s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                            s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                            s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                            s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                            s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                            {
                                                                if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                                {
                                                                    s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                                    s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    s2_class._Name_Hst_S2 = "";
                                                                    s2_class._Code_Hst_S2 = "";
                                                                }
                                                                s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                            }
                                                            else
                                                            {
                                                                if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                                else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                            }
                                                        }
                                                        break;
                                                    case "rdoPas_Nashode":
                                                        // The slip's own account again, as on this cheque's
                                                        // first debit line.
                                                        s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                        s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                        s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                        if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                        {
                                                            if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                            {
                                                                s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                                s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                            }
                                                            else
                                                            {
                                                                s2_class._Name_Hst_S2 = "";
                                                                s2_class._Code_Hst_S2 = "";
                                                            }
                                                            s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                        }
                                                        else
                                                        {
                                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                            else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                        }
                                                        break;
                                                    case "rdoBargashti":
                                                        if (dt1.Rows[j - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoTazmini")
                                                        {
                                                            // Looks up the previous row's code, which is the
                                                            // account the guarantee status was saved with.
                                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        }
                                                        else
                                                        {
                                                            // Looks up the return row's own code.
                                                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        }

                                                        break;
                                                    case "rdoNagdi":
                                                        // Cashed debits the account saved on the cashed row.
                                                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    case "rdoBatel_Shode":
                                                        // Voided debits the account of the status before it.
                                                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    case "rdoTazmini":
                                                        // Guarantee debits the account of the status before
                                                        // it, the same as voided.
                                                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                }
                                                // Full cheque amount on the debit, as for every
                                                // status row.
                                                s2_class._Bedehkar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                                s2_class._Bestankar_S2 = 0.00;
                                                // Still the voucher opened with the slip's first
                                                // cheque.
                                                s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                                s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                                s2_class._Trans_Frm_Old_V_Ch = true;

                                                // The debit goes in before the credit switch
                                                // replaces the account fields.
                                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                                                // Credit side as above. Cleared and cashed credit
                                                // the bank account, uncleared and guarantee the
                                                // status account, returned and voided the slip's own
                                                // account.
                                                switch (dt1.Rows[j]["rdoEnglish_V_P_Ch"].ToString())
                                                {
                                                    case "rdoPas_Shode":

                                                        // Cleared credits the bank account behind this
                                                        // cheque's own cheque book. Because dtChk is
                                                        // reloaded for each cheque, this can differ from the
                                                        // other cheques of the slip.
                                                        dtSearch = sarfasl_class.select_Taransaction("select Number_Hesab,ID_tbl_Hesab,\r\n                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                                          from tbl_Hesab \r\n                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl\r\n                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtChk.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString() + "'");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                        break;
                                                    case "rdoPas_Nashode":
                                                        // Uncleared credits the account on its own status
                                                        // row.
                                                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                    case "rdoBargashti":
                                                        // Returned credits the slip's own account.
                                                        s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                        s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                        s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                        if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                        {
                                                            if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                            {
                                                                s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                                s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                            }
                                                            else
                                                            {
                                                                s2_class._Name_Hst_S2 = "";
                                                                s2_class._Code_Hst_S2 = "";
                                                            }
                                                            s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                        }
                                                        else
                                                        {
                                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                            else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                        }
                                                        break;
                                                    case "rdoNagdi":
                                                        // Cashed credits the bank account found through this
                                                        // cheque's dtChk.
                                                        dtSearch = sarfasl_class.select_Taransaction("select Number_Hesab,ID_tbl_Hesab,\r\n                                                                                tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                                          from tbl_Hesab \r\n                                                                          inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl\r\n                                                                          where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtChk.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString() + "'");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab"].ToString());
                                                        break;
                                                    case "rdoBatel_Shode":
                                                        // Voided credits the slip's own account, with the
                                                        // name and code from the slip's party lookup.
                                                        s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                        s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                        s2_class._Code_HsMt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil;
                                                        s2_class._Code_HsKt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 4);
                                                        s2_class._Code_HsGt_S2 = V_Arz_New_Code_Hesab_Sarfasl_Tafsil.Substring(0, 2);
                                                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + V_Arz_New_Code_Hesab_Sarfasl_Tafsil + "'");

                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtNameTarafhesab.Rows[0]["ID_tbl_TarafHesab"].ToString());
                                                        if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                                        {
                                                            if (dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString() != "")
                                                            {
                                                                s2_class._Name_Hst_S2 = dtNameTarafhesab.Rows[0]["Name_TarafHesab"].ToString();
                                                                s2_class._Code_Hst_S2 = dtNameTarafhesab.Rows[0]["Code_TarafHesab"].ToString();
                                                            }
                                                            else
                                                            {
                                                                s2_class._Name_Hst_S2 = "";
                                                                s2_class._Code_Hst_S2 = "";
                                                            }
                                                            s2_class._Name_tbl_Self_Hesab_S2 = dtNameTarafhesab.Rows[0]["Name_tbl_Self_Hesab_S2"].ToString();
                                                        }
                                                        else
                                                        {
                                                            if (dt.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy") s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                                                            else s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                                        }
                                                        break;
                                                    case "rdoTazmini":
                                                        // Guarantee credits the account on its own row.
                                                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dt1.Rows[j]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString(), "frmBastan_SaleMaly");
                                                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                                        break;
                                                }
                                                // Clears the debit carried over from the line just
                                                // inserted.
                                                s2_class._Bedehkar_S2 = 0.00;
                                                // Credit equal to the debit just inserted, keeping
                                                // each pair balanced.
                                                s2_class._Bestankar_S2 = System.Convert.ToDouble(dt.Rows[i]["M_P_Ch"].ToString());
                                                // Both lines of every status of every cheque in the
                                                // slip carry this one voucher ID.
                                                s2_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                                                s2_class._Create_By_Frm_P_s2 = "فرم پرداخت وجه";
                                                s2_class._Created_By_Tb_N_S2 = "tbl_PA";
                                                s2_class._Created_By_Tb_I_S2 = V_Arz_NewID_tbl_PA;
                                                s2_class._Trans_Frm_Old_V_Ch = true;

                                                // After the slip's last cheque, the total is written
                                                // only when the next slip starts or after the loop.
                                                if (!s2_class.Insert_Taransaction()) throw new Exception();
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                }
                //بعد از پایان حلقه 
                if (dt.Rows.Count > 0)
                {
                    //updatePA 
                    PA_class._J_PA_Chek = V_Jam_PA_Chk;
                    // After the loop the last slip is still open, so its final totals are written
                    // here. With no rows in dt nothing is inserted or updated, and the method
                    // returns true.
                    PA_class._J_PA = V_Jam_PA_Chk;
                    // V_Arz_NewID_tbl_PA still names the last slip opened, since no draw came
                    // after it.
                    PA_class._ID_tbl_PA = V_Arz_NewID_tbl_PA;
                    // Example: if the last slip held one cheque of 200,000, it was inserted with 0
                    // and is updated here to 200,000.
                    if (!PA_class.Update_J_PA_Chek_Taransaction()) throw new Exception();

                    //updatepa1
                    s1_class._J_S1 = V_Jam_PA_Chk;
                    // V_Arz_NewID_tbl_S1 still names the last slip's voucher.
                    s1_class._ID_tbl_S1 = V_Arz_NewID_tbl_S1;
                    // In that example the voucher already holds 200,000 from its insert, so this
                    // update writes the same value. It changes the voucher only when later cheques
                    // joined the slip.
                    if (!s1_class.Update_J_S1_Taransaction()) throw new Exception();
                }

                // True is returned after the last slip's totals are written. The early returns
                // above give false without writing them.
                return true;
            }
            catch (Exception ex)
            {
                // Any insert that returns false, any parse error and any lookup with no row ends
                // up here. The failed inserts throw a bare Exception, so in that case the box
                // shows only the default exception text.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The caller gets the same false as from the early returns. Those returns skip
                // this box and show either their own message or none.
                return false;
            }
        }
    }
}
