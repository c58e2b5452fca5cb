/*
 * Chooses and shows one of several item print screens and reports for fmKala, based on the integer
 * passed to Printt. A permission check runs first. Each branch then fills the form's dtSearch
 * field, either from SQL text run through kala_class.select or from a helper on
 * GlobalVars.Exec_Proc_Func_Sql_class, and gives that table to a modal Reports.frmReport_Factor
 * with a title and a report key. The list and barcode variants append the form's Query_Where_Kala
 * text to their SQL. The balance variants turn that same text into a condition that starts with
 * AND, and the detail variants filter on the item selected in DGKala. Every query built from SQL
 * text or procedure arguments is scoped by GlobalVars.Global_ID_tbl_SalMaly.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using DorlaRex;

using Microsoft.Win32;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {
        /// <summary>
        /// indexx picks the variant. The handled values are 1, 2, 22, 3, 33, 4, 5, 6, 7, 77, 777,
        /// 8, 9, 10, 11, 111 and 1111. Any other value passes through every branch, so after the
        /// permission check the only effect is that dtSearch is disposed.
        /// </summary>
        private void Printt(int indexx)
        {
            // A null row from GetUserPermission for the itmKala_Print key blocks printing. Any
            // non-null row lets every variant below run, because no column of dra is read.
            DataRow dra = GlobalVars.userr_class.GetUserPermission("itmKala_Print");
            if (dra == null)
            {
                // The refusal is shown before any query runs, and the method returns here, so
                // dtSearch is not touched.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی چاپ کالا را ندارد", "!خطا", "تایید");
                return;
            }
            else
            {
                // The table held in the dtSearch field is released first. Each handled branch then
                // assigns a new table before reading Rows.Count.
                dtSearch.Dispose();
                // Query_Where has two uses. In branches 1 to 4 it holds a complete SELECT
                // statement, and in branches 8 to 10 it holds only a condition fragment for a
                // stored-procedure helper.
                string Query_Where = "";
                // Each branch below builds its own query, replaces dtSearch and opens the report
                // only when at least one row came back.
                if (indexx == 1)//چاپ لیست کالاها
                {
                    // The test is against the empty string exactly. A filter made only of spaces
                    // therefore takes the filtered path and is appended unchanged.
                    if (Query_Where_Kala == "")
                    {
                        // Both joins are inner, so an item whose ID_tbl_G_Tee or ID_tbl_A_P has no
                        // match is left out. St_Kala equal to 1 gives the first label, and any
                        // other value, including NULL, gives the second. Vahede_Name is always an
                        // empty string column.
                        dtSearch = kala_class.select(@"SELECT tbl_Kala.Name_Kala,tbl_Kala.Code_Kala, 
                                           tbl_Kala.BarCode_Kala,iif(St_Kala=1,N'فعال',N'غیر فعال') as [State],
	                                       tbl_G_Tee.Ful_Bach_Nam,tbl_Anbar.Name_Anbar, 
	                                       tbl_Kala.M_Grar_Kala,N'' as Vahede_Name,
	                                       tbl_Kala.D_Av_Kala,tbl_Kala.D_Ma_Kala
                                           FROM  tbl_Kala 
                                           INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee 
	                                       INNER JOIN tbl_Anbar ON tbl_Kala.ID_tbl_A_P = tbl_Anbar.ID_tbl_Anbar");
                    }
                    else
                    {
                        // The filter text follows the last join after one trailing space. It must
                        // start with a clause that may follow FROM, and it may refer to tbl_Kala,
                        // tbl_G_Tee and tbl_Anbar columns.
                        Query_Where = @"SELECT tbl_Kala.Name_Kala,tbl_Kala.Code_Kala, 
                                           tbl_Kala.BarCode_Kala,iif(St_Kala=1,N'فعال',N'غیر فعال') as [State],
	                                       tbl_G_Tee.Ful_Bach_Nam,tbl_Anbar.Name_Anbar, 
	                                       tbl_Kala.M_Grar_Kala,N'' as Vahede_Name,
	                                       tbl_Kala.D_Av_Kala,tbl_Kala.D_Ma_Kala
                                           FROM  tbl_Kala 
                                           INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee 
	                                       INNER JOIN tbl_Anbar ON tbl_Kala.ID_tbl_A_P = tbl_Anbar.ID_tbl_Anbar " + Query_Where_Kala;
                        dtSearch = kala_class.select(Query_Where);
                    }
                    // When the result is empty, branches 1 to 6 show nothing and give no message.
                    // Only the balance and detail branches further down warn the user.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Report key frmKala. Report_Query_Persian_Conditions_Kala is passed as
                        // the third argument in every branch that applies Query_Where_Kala.
                        // ShowDialog blocks until the report window closes.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "چاپ ليست کالاها", Report_Query_Persian_Conditions_Kala, "", "frmKala");
                        frmrpt.ShowDialog();
                    }
                }
                else if (indexx == 2)//چاپ بارکد1 کالاها بصورت تکی
                {
                    // Branches 2, 22, 3, 33 and 4 differ only in the columns they select, the
                    // title and the report key. Each one returns the name and all four barcode
                    // columns.
                    if (Query_Where_Kala == "")
                    {
                        // With no filter there is no join, so every tbl_Kala row is returned,
                        // including rows without a matching tbl_G_Tee row.
                        dtSearch = kala_class.select(@"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4 FROM tbl_Kala");
                    }
                    else
                    {
                        // With a filter, tbl_G_Tee is inner-joined so the filter can refer to its
                        // columns. tbl_Anbar is not joined here, so the filter may use only
                        // tbl_Kala and tbl_G_Tee columns. Items with no tbl_G_Tee match drop out
                        // only on this path.
                        Query_Where = @"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4 FROM tbl_Kala
                                     INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee " + Query_Where_Kala;
                        dtSearch = kala_class.select(Query_Where);
                    }
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Report key BrCde1_One. Branch 22 runs exactly the same query and changes
                        // only the title and the key.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "چاپ بارکد اول کالاها بدون قیمت / بصوزت تکی", Report_Query_Persian_Conditions_Kala, "", "BrCde1_One");
                        frmrpt.ShowDialog();
                    }
                }
                else if (indexx == 22)//چاپ بارکد1 کالاها بصوت جفت
                {
                    // Same query as branch 2 on both the filtered and the unfiltered path.
                    if (Query_Where_Kala == "")
                    {
                        dtSearch = kala_class.select(@"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4 FROM tbl_Kala");
                    }
                    else
                    {
                        Query_Where = @"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4 FROM tbl_Kala
                                     INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee " + Query_Where_Kala;
                        dtSearch = kala_class.select(Query_Where);
                    }
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Report key BrCde1_Both is the only thing that sets this branch apart
                        // from branch 2.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "چاپ بارکد اول کالاها بدون قیمت / بصوزت جفت", Report_Query_Persian_Conditions_Kala, "", "BrCde1_Both");
                        frmrpt.ShowDialog();
                    }
                }
                else if (indexx == 3)//چاپ بارکد2 کالاها بصوزت تکی
                {
                    // Branches 3 and 33 also return Price_Forosh_Kala under the alias Fi_Forosh.
                    // The report therefore gets a price column that branches 2, 22 and 4 do not
                    // supply.
                    if (Query_Where_Kala == "")
                    {
                        dtSearch = kala_class.select(@"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4,Price_Forosh_Kala as Fi_Forosh
                                                  FROM tbl_Kala");
                    }
                    else
                    {
                        // Same filter rule as branch 2: only tbl_Kala and tbl_G_Tee columns are
                        // available to Query_Where_Kala.
                        Query_Where = @"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4,Price_Forosh_Kala as Fi_Forosh
                                     FROM tbl_Kala
                                     INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee " + Query_Where_Kala;
                        dtSearch = kala_class.select(Query_Where);
                    }
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Report key BrCde2_One. Branch 33 repeats this query with key
                        // BrCde2_Both.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "چاپ بارکد اول کالاها با قیمت / بصوزت تکی", Report_Query_Persian_Conditions_Kala, "", "BrCde2_One");
                        frmrpt.ShowDialog();
                    }
                }
                else if (indexx == 33)//چاپ بارکد2 کالاها بصوزت جفت
                {
                    // Same query as branch 3. Only the title and the report key change below.
                    if (Query_Where_Kala == "")
                    {
                        dtSearch = kala_class.select(@"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4,Price_Forosh_Kala as Fi_Forosh
                                                  FROM tbl_Kala");
                    }
                    else
                    {
                        Query_Where = @"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4,Price_Forosh_Kala as Fi_Forosh
                                     FROM tbl_Kala
                                     INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee " + Query_Where_Kala;
                        dtSearch = kala_class.select(Query_Where);
                    }
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Report key BrCde2_Both.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "چاپ بارکد اول کالاها با قیمت / بصوزت جفت", Report_Query_Persian_Conditions_Kala, "", "BrCde2_Both");
                        frmrpt.ShowDialog();
                    }
                }
                else if (indexx == 4)//چاپ چهار بارکد هر کالا
                {
                    // Branch 4 runs the same query as branch 2, without the price column.
                    if (Query_Where_Kala == "")
                    {
                        dtSearch = kala_class.select(@"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4 FROM tbl_Kala");
                    }
                    else
                    {
                        // Same join and filter rule as branches 2 and 22.
                        Query_Where = @"SELECT Name_Kala,BarCode_Kala,BarCode_Kala2,BarCode_Kala3,BarCode_Kala4 FROM tbl_Kala 
                                     INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee " + Query_Where_Kala;
                        dtSearch = kala_class.select(Query_Where);
                    }
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Report key BrCde3 makes this the fifth layout built on the same barcode
                        // columns.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "چاپ چهار بارکد هر کالا", Report_Query_Persian_Conditions_Kala, "", "BrCde3");
                        frmrpt.ShowDialog();
                    }
                }
                else if (indexx == 5)//گزارش کلی از تمامی وارده و صادره های کالا مبلغ ناخالص
                {
                    // t1 is every item that has a tbl_F_Aglm row or a tbl_TF_Kala row for the
                    // current Global_ID_tbl_SalMaly. UNION removes duplicates, so an item found in
                    // both appears once. Each outer apply then returns one aggregate row for that
                    // item. Movement sums count only tbl_F_Aglm rows with Spnd_tbl_F equal to 0,
                    // so an item whose rows all have another Spnd_tbl_F value still appears, with
                    // zero movement. Query_Where_Kala plays no part here. Each SUM is wrapped in
                    // iif(... is null,0,...) because SUM over no rows is NULL, and one NULL term
                    // would make the whole total NULL.
                    dtSearch = kala_class.select(@"select *,
	   case when (Bed_Ta_Konon+Bed_Aval)>(Bes_Ta_Konon+Bes_Aval)
	   then (Bed_Ta_Konon+Bed_Aval)-(Bes_Ta_Konon+Bes_Aval)
	   else 0
	   end Bed_Mnd,
	   case when (Bes_Ta_Konon+Bes_Aval)>(Bed_Ta_Konon+Bed_Aval)
	   then (Bes_Ta_Konon+Bes_Aval)-(Bed_Ta_Konon+Bed_Aval)
	   else 0
	   end Bes_Mnd,
	   
	   case when (Bed_Tedad_Konon+Bed_Tedad_Aval)>(Bes_Tedad_Konon+Bes_Tedad_Aval)
	   then (Bed_Tedad_Konon+Bed_Tedad_Aval)-(Bes_Tedad_Konon+Bes_Tedad_Aval)
	   else 0
	   end Bed_Tedad_Mnd,
	   case when (Bes_Tedad_Konon+Bes_Tedad_Aval)>(Bed_Tedad_Konon+Bed_Tedad_Aval)
	   then (Bes_Tedad_Konon+Bes_Tedad_Aval)-(Bed_Tedad_Konon+Bed_Tedad_Aval)
	   else 0
	   end Bes_Tedad_Mnd
from
(
	    select  Name_Kala,Code_Kala,
			    Bed_Aval,Bes_Aval,Bed_Tedad_Aval,Bes_Tedad_Aval,

			    t_Kharid.Bed_Kharid+t_FBB.Bed_FBB+t_EzafiAnbar.Bed_Ezafi+t_Am_D_Nz_Ma.Bed_Am_D_Nz_Ma+t_Daryaft.Bed_Daryaft+t_Daryaft_Sof.Bed_Daryaft_Sof+t_tbl_TK_Tld_Dr.Bed_Daryaft_TK+t_tbl_DS_Tld.Bed_Daryaft_DS as Bed_Ta_Konon,
			    t_Kharid.Bed_Tedad_Kharid+t_FBB.Bed_Tedad_FBB+t_EzafiAnbar.Bed_Tedad_Ezafi+t_Am_D_Nz_Ma.Bed_Tedad_Am_D_Nz_Ma+t_Daryaft.Bed_Tedad_Daryaft+t_Daryaft_Sof.Bed_Tedad_Daryaft_Sof+t_tbl_TK_Tld_Dr.Bed_Tedad_Daryaft_TK+t_tbl_DS_Tld.Bed_Tedad_Daryaft_DS as Bed_Tedad_Konon,

			    t_FF.Bes_FF+t_BB.Bes_BB+t_Z.Bes_Z+t_KasrAnbar.Bes_Kasr+t_BAm_D_Nz_Ma.Bes_BAm_D_Nz_Ma+t_Send.Bes_Send+t_Send_Sofa.Bes_Send_Sofa+t_tbl_TK_Tld_snd.Bes_Send_TK+t_tbl_BS_Tld.Bes_Send_DS+t_tbl_Masraf.Bes_Masraf as Bes_Ta_Konon,
			    t_FF.Bes_Tedad_FF+t_BB.Bes_Tedad_BB+t_Z.Bes_Tedad_Z+t_KasrAnbar.Bes_Tedad_Kasr+t_BAm_D_Nz_Ma.Bes_Tedad_BAm_D_Nz_Ma+t_Send.Bes_Tedad_Send+t_Send_Sofa.Bes_Tedad_Send_Sofa+t_tbl_TK_Tld_snd.Bes_Tedad_Send_TK+t_tbl_BS_Tld.Bes_Tedad_Send_DS+t_tbl_Masraf.Bes_Tedad_Masraf as Bes_Tedad_Konon
	    from
	    (
	        select tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
	        FROM  tbl_F_Aglm
	        INNER JOIN dbo.tbl_Anbar ON tbl_F_Aglm.ID_tbl_Anbar = tbl_Anbar.ID_tbl_Anbar
	        INNER JOIN dbo.tbl_Kala ON tbl_F_Aglm.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala
	        INNER JOIN dbo.tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee
	        where (tbl_F_Aglm.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @")group by tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala

            union
            select tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
	        FROM  tbl_TF_Kala
	        INNER JOIN dbo.tbl_Anbar ON tbl_TF_Kala.ID_tbl_Anbar = tbl_Anbar.ID_tbl_Anbar
	        INNER JOIN dbo.tbl_Kala ON tbl_TF_Kala.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala
	        INNER JOIN dbo.tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee
	        where (tbl_TF_Kala.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @")group by tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
        )as t1

        outer apply 
        (
	        select iif(sum(Avl_Fi_Kala*Avl_Td_Kala) is null,0,sum(Avl_Fi_Kala*Avl_Td_Kala)) as Bed_Aval,0  as Bes_Aval,
		           iif(sum(Avl_Td_Kala) is null,0,sum(Avl_Td_Kala)) as Bed_Tedad_Aval,0 as Bes_Tedad_Aval
	        FROM  tbl_TF_Kala
	        where (ID_tbl_Kala=t1.ID_tbl_Kala)AND(ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Aval" + @"
        outer apply
        (
            select iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bed_Kharid,0  as Bes_Kharid,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Kharid,0  as Bes_Tedad_Kharid
	        FROM  tbl_F_Kh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_F_Kh.ID_tbl_F_Kh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Kh.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Kharid" + @"
        outer apply
        (
            select iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bed_FBB,0  as Bes_FBB,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_FBB,0  as Bes_Tedad_FBB
	        FROM  tbl_FBB
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_FBB.ID_tbl_FBB = dbo.tbl_F_Aglm.ID_tbl_F and tbl_FBB.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_FBB" + @"
        outer apply
        (
            select iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bed_Am_D_Nz_Ma,0  as Bes_Am_D_Nz_Ma,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Am_D_Nz_Ma,0  as Bes_Tedad_Am_D_Nz_Ma
	        FROM  tbl_Am_D_Nz_Ma
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Am_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma = dbo.tbl_F_Aglm.ID_tbl_F and tbl_Am_D_Nz_Ma.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Am_D_Nz_Ma.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Am_D_Nz_Ma" + @"
        outer apply
        (
            select iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bed_Ezafi,0  as Bes_Ezafi,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Ezafi,0  as Bes_Tedad_Ezafi
	        FROM  tbl_Anb_G
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Anb_G.ID_tbl_Anb_G = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='Ezafi_Anbar'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Anb_G.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_EzafiAnbar" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Daryaft,0  as Bes_Daryaft,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft,0  as Bes_Tedad_Daryaft
	        FROM  tbl_Daryaft_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_Daryaft_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Daryaft_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Daryaft" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Daryaft_Sof,0  as Bes_Daryaft_Sof,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_Sof,0  as Bes_Tedad_Daryaft_Sof
	        FROM  tbl_Daryaft_Tld_Sofaresh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_Daryaft_Tld_Sofaresh'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Daryaft_Sof" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Daryaft_TK,0  as Bes_Daryaft_TK,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_TK,0  as Bes_Tedad_Daryaft_TK
	        FROM  tbl_TK_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_TK_Tld.ID_tbl_TK_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_TK_Tld_Dr'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_TK_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_TK_Tld_Dr" + @"
        outer apply 
        (
	        select 0  as Bed_FF,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_FF,
		           0  as Bed_Tedad_FF,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_FF
	        FROM  tbl_FF
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_FF.ID_tbl_FF = dbo.tbl_F_Aglm.ID_tbl_F and tbl_FF.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_FF" + @"
        outer apply 
        (
	        select 0  as Bed_BB,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_BB,
		           0  as Bed_Tedad_BB,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BB
	        FROM  tbl_BB
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BB.ID_tbl_BB = dbo.tbl_F_Aglm.ID_tbl_F and tbl_BB.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_BB" + @"
        outer apply 
        (
	        select 0  as Bed_Z,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_Z,
		           0  as Bed_Tedad_Z,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Z
	        FROM  tbl_Z
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Z.ID_tbl_Z = dbo.tbl_F_Aglm.ID_tbl_F and tbl_Z.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Z.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Z " + @"
        outer apply 
        (
	        select 0  as Bed_Kasr,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_Kasr,
		           0  as Bed_Tedad_Kasr,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Kasr
	        FROM  tbl_Anb_G
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Anb_G.ID_tbl_Anb_G = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'Kasr_Anbar'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Anb_G.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_KasrAnbar" + @"
        outer apply 
        (
	        select 0  as Bed_BAm_D_Nz_Ma,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_BAm_D_Nz_Ma,
		           0  as Bed_Tedad_BAm_D_Nz_Ma,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BAm_D_Nz_Ma
	        FROM  tbl_BAm_D_Nz_Ma
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BAm_D_Nz_Ma.ID_tbl_BAm_D_Nz_Ma = dbo.tbl_F_Aglm.ID_tbl_F and tbl_BAm_D_Nz_Ma.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_BAm_D_Nz_Ma" + @"
        outer apply 
        (
	        select 0  as Bed_Send,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send,
		           0  as Bed_Tedad_Send,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send
	        FROM  tbl_Send_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Send_Tld.ID_tbl_Send_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Send_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Send_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Send" + @"
        outer apply 
        (
	        select 0  as Bed_Send_Sofa,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_Sofa,
		           0  as Bed_Tedad_Send_Sofa,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_Sofa
	        FROM  tbl_Send_Tld_Sofaresh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Send_Tld_Sofaresh'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Send_Sofa" + @"
        outer apply 
        (
	        select 0  as Bed_Send_TK,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_TK,
		           0  as Bed_Tedad_Send_TK,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_TK
	        FROM  tbl_TK_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_TK_Tld.ID_tbl_TK_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_TK_Tld_snd'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_TK_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_TK_Tld_snd" + @"
        outer apply 
        (
	        select 0  as Bed_Send_DS,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_DS,
		           0  as Bed_Tedad_Send_DS,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_DS
	        FROM  tbl_BS_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BS_Tld.ID_tbl_BS_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_BS_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BS_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_BS_Tld" + @"
        outer apply 
        (
	        select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Daryaft_DS,0  as Bes_Daryaft_DS,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_DS,0  as Bes_Tedad_Daryaft_DS
	        FROM  tbl_DS_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_DS_Tld.ID_tbl_DS_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_DS_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_DS_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_DS_Tld" + @"
        outer apply 
        (
	        select 0 as Bed_Masraf,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Masraf,
	               0 as Bed_Tedad_Masraf,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Masraf
	        FROM  tbl_Masraf
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Masraf.ID_tbl_Masraf = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Masraf'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Masraf.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_Masraf" + @"
)as t");

                    // Bed_Mnd and Bes_Mnd hold the positive gap on whichever side is larger, and 0
                    // on the other side. Example: Bed_Aval 100 and Bed_Ta_Konon 400 give 500,
                    // against Bes_Aval 0 and Bes_Ta_Konon 650, which give 650. Bed_Mnd is then 0
                    // and Bes_Mnd is 150. Equal totals give 0 on both sides. The four Tedad
                    // columns follow the same rule.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Bed_Ta_Konon adds eight incoming sources, and Bes_Ta_Konon adds ten
                        // outgoing ones. tbl_Anb_G feeds both sides, split by the literal
                        // Type_tbl_F values Ezafi_Anbar and Kasr_Anbar. tbl_TK_Tld is split the
                        // same way by tbl_TK_Tld_Dr and tbl_TK_Tld_snd. Bes_Aval is always 0, so
                        // the opening balance from tbl_TF_Kala, Avl_Fi_Kala times Avl_Td_Kala,
                        // counts only on the Bed side.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "گگزارش کلی از تمامی وارده و صادره های کالا براساس مبلغ ناخالص", Report_Query_Persian_Conditions_Kala, "", "Hameye_Varede_Sadere_Kala_BaMablagh");
                        frmrpt.ShowDialog();
                    }
                }
                else if (indexx == 6)//گزارش کلی از تمامی وارده و صادره های کالا مبلغ بهای تمام شده
                {
                    // The structure is the same as branch 5, and only the amount formulas change.
                    // tbl_F_Kh and tbl_FBB use Tedad*Fi_Ba_Haz in place of M_KHLS. tbl_Am_D_Nz_Ma,
                    // Ezafi_Anbar, tbl_FF, tbl_BB, tbl_Z, Kasr_Anbar and tbl_BAm_D_Nz_Ma use
                    // Tedad*Mnd_Fi in place of M_KHLS. Quantity columns are computed the same way,
                    // so for the same data every Tedad column matches branch 5.
                    dtSearch = kala_class.select(@"select *,
	   case when (Bed_Ta_Konon+Bed_Aval)>(Bes_Ta_Konon+Bes_Aval)
	   then (Bed_Ta_Konon+Bed_Aval)-(Bes_Ta_Konon+Bes_Aval)
	   else 0
	   end Bed_Mnd,
	   case when (Bes_Ta_Konon+Bes_Aval)>(Bed_Ta_Konon+Bed_Aval)
	   then (Bes_Ta_Konon+Bes_Aval)-(Bed_Ta_Konon+Bed_Aval)
	   else 0
	   end Bes_Mnd,
	   
	   case when (Bed_Tedad_Konon+Bed_Tedad_Aval)>(Bes_Tedad_Konon+Bes_Tedad_Aval)
	   then (Bed_Tedad_Konon+Bed_Tedad_Aval)-(Bes_Tedad_Konon+Bes_Tedad_Aval)
	   else 0
	   end Bed_Tedad_Mnd,
	   case when (Bes_Tedad_Konon+Bes_Tedad_Aval)>(Bed_Tedad_Konon+Bed_Tedad_Aval)
	   then (Bes_Tedad_Konon+Bes_Tedad_Aval)-(Bed_Tedad_Konon+Bed_Tedad_Aval)
	   else 0
	   end Bes_Tedad_Mnd
from
(
	    select  Name_Kala,Code_Kala,
			    Bed_Aval,Bes_Aval,Bed_Tedad_Aval,Bes_Tedad_Aval,

			    t_Kharid.Bed_Kharid+t_FBB.Bed_FBB+t_EzafiAnbar.Bed_Ezafi+t_Am_D_Nz_Ma.Bed_Am_D_Nz_Ma+t_Daryaft.Bed_Daryaft+t_Daryaft_Sof.Bed_Daryaft_Sof+t_tbl_TK_Tld_Dr.Bed_Daryaft_TK+t_tbl_DS_Tld.Bed_Daryaft_DS as Bed_Ta_Konon,
			    t_Kharid.Bed_Tedad_Kharid+t_FBB.Bed_Tedad_FBB+t_EzafiAnbar.Bed_Tedad_Ezafi+t_Am_D_Nz_Ma.Bed_Tedad_Am_D_Nz_Ma+t_Daryaft.Bed_Tedad_Daryaft+t_Daryaft_Sof.Bed_Tedad_Daryaft_Sof+t_tbl_TK_Tld_Dr.Bed_Tedad_Daryaft_TK+t_tbl_DS_Tld.Bed_Tedad_Daryaft_DS as Bed_Tedad_Konon,

			    t_FF.Bes_FF+t_BB.Bes_BB+t_Z.Bes_Z+t_KasrAnbar.Bes_Kasr+t_BAm_D_Nz_Ma.Bes_BAm_D_Nz_Ma+t_Send.Bes_Send+t_Send_Sofa.Bes_Send_Sofa+t_tbl_TK_Tld_snd.Bes_Send_TK+t_tbl_BS_Tld.Bes_Send_DS+t_tbl_Masraf.Bes_Masraf as Bes_Ta_Konon,
			    t_FF.Bes_Tedad_FF+t_BB.Bes_Tedad_BB+t_Z.Bes_Tedad_Z+t_KasrAnbar.Bes_Tedad_Kasr+t_BAm_D_Nz_Ma.Bes_Tedad_BAm_D_Nz_Ma+t_Send.Bes_Tedad_Send+t_Send_Sofa.Bes_Tedad_Send_Sofa+t_tbl_TK_Tld_snd.Bes_Tedad_Send_TK+t_tbl_BS_Tld.Bes_Tedad_Send_DS+t_tbl_Masraf.Bes_Tedad_Masraf as Bes_Tedad_Konon
	    from
	    (
	        select tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
	        FROM  tbl_F_Aglm
	        INNER JOIN dbo.tbl_Anbar ON tbl_F_Aglm.ID_tbl_Anbar = tbl_Anbar.ID_tbl_Anbar
	        INNER JOIN dbo.tbl_Kala ON tbl_F_Aglm.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala
	        INNER JOIN dbo.tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee
	        where (tbl_F_Aglm.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @")group by tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala

            union
            select tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
	        FROM  tbl_TF_Kala
	        INNER JOIN dbo.tbl_Anbar ON tbl_TF_Kala.ID_tbl_Anbar = tbl_Anbar.ID_tbl_Anbar
	        INNER JOIN dbo.tbl_Kala ON tbl_TF_Kala.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala
	        INNER JOIN dbo.tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee
	        where (tbl_TF_Kala.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @")group by tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
        )as t1

        outer apply 
        (
	        select iif(sum(Avl_Fi_Kala*Avl_Td_Kala) is null,0,sum(Avl_Fi_Kala*Avl_Td_Kala)) as Bed_Aval,0  as Bes_Aval,
		           iif(sum(Avl_Td_Kala) is null,0,sum(Avl_Td_Kala)) as Bed_Tedad_Aval,0 as Bes_Tedad_Aval
	        FROM  tbl_TF_Kala
	        where (ID_tbl_Kala=t1.ID_tbl_Kala)AND(ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Aval" + @"
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Kharid,0  as Bes_Kharid,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Kharid,0  as Bes_Tedad_Kharid
	        FROM  tbl_F_Kh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_F_Kh.ID_tbl_F_Kh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Kh.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Kharid" + @"
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_FBB,0  as Bes_FBB,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_FBB,0  as Bes_Tedad_FBB
	        FROM  tbl_FBB
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_FBB.ID_tbl_FBB = dbo.tbl_F_Aglm.ID_tbl_F and tbl_FBB.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_FBB" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Am_D_Nz_Ma,0  as Bes_Am_D_Nz_Ma,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Am_D_Nz_Ma,0  as Bes_Tedad_Am_D_Nz_Ma
	        FROM  tbl_Am_D_Nz_Ma
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Am_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma = dbo.tbl_F_Aglm.ID_tbl_F and tbl_Am_D_Nz_Ma.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Am_D_Nz_Ma.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Am_D_Nz_Ma" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Ezafi,0  as Bes_Ezafi,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Ezafi,0  as Bes_Tedad_Ezafi
	        FROM  tbl_Anb_G
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Anb_G.ID_tbl_Anb_G = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='Ezafi_Anbar'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Anb_G.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_EzafiAnbar" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Daryaft,0  as Bes_Daryaft,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft,0  as Bes_Tedad_Daryaft
	        FROM  tbl_Daryaft_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_Daryaft_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Daryaft_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Daryaft" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Daryaft_Sof,0  as Bes_Daryaft_Sof,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_Sof,0  as Bes_Tedad_Daryaft_Sof
	        FROM  tbl_Daryaft_Tld_Sofaresh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_Daryaft_Tld_Sofaresh'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Daryaft_Sof" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Daryaft_TK,0  as Bes_Daryaft_TK,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_TK,0  as Bes_Tedad_Daryaft_TK
	        FROM  tbl_TK_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_TK_Tld.ID_tbl_TK_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_TK_Tld_Dr'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_TK_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_TK_Tld_Dr" + @"
        outer apply 
        (
	        select 0  as Bed_FF,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_FF,
		           0  as Bed_Tedad_FF,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_FF
	        FROM  tbl_FF
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_FF.ID_tbl_FF = dbo.tbl_F_Aglm.ID_tbl_F and tbl_FF.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_FF" + @"
        outer apply 
        (
	        select 0  as Bed_BB,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_BB,
		           0  as Bed_Tedad_BB,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BB
	        FROM  tbl_BB
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BB.ID_tbl_BB = dbo.tbl_F_Aglm.ID_tbl_F and tbl_BB.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_BB" + @"
        outer apply 
        (
	        select 0  as Bed_Z,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Z,
		           0  as Bed_Tedad_Z,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Z
	        FROM  tbl_Z
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Z.ID_tbl_Z = dbo.tbl_F_Aglm.ID_tbl_F and tbl_Z.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Z.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Z " + @"
        outer apply 
        (
	        select 0  as Bed_Kasr,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Kasr,
		           0  as Bed_Tedad_Kasr,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Kasr
	        FROM  tbl_Anb_G
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Anb_G.ID_tbl_Anb_G = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'Kasr_Anbar'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Anb_G.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_KasrAnbar" + @"
        outer apply 
        (
	        select 0  as Bed_BAm_D_Nz_Ma,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_BAm_D_Nz_Ma,
		           0  as Bed_Tedad_BAm_D_Nz_Ma,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BAm_D_Nz_Ma
	        FROM  tbl_BAm_D_Nz_Ma
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BAm_D_Nz_Ma.ID_tbl_BAm_D_Nz_Ma = dbo.tbl_F_Aglm.ID_tbl_F and tbl_BAm_D_Nz_Ma.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_BAm_D_Nz_Ma" + @"
        outer apply 
        (
	        select 0  as Bed_Send,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send,
		           0  as Bed_Tedad_Send,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send
	        FROM  tbl_Send_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Send_Tld.ID_tbl_Send_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Send_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Send_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Send" + @"
        outer apply 
        (
	        select 0  as Bed_Send_Sofa,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_Sofa,
		           0  as Bed_Tedad_Send_Sofa,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_Sofa
	        FROM  tbl_Send_Tld_Sofaresh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Send_Tld_Sofaresh'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Send_Sofa" + @"
        outer apply 
        (
	        select 0  as Bed_Send_TK,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_TK,
		           0  as Bed_Tedad_Send_TK,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_TK
	        FROM  tbl_TK_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_TK_Tld.ID_tbl_TK_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_TK_Tld_snd'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_TK_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"))as t_tbl_TK_Tld_snd
outer apply 
        (
	        select 0  as Bed_Send_DS,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_DS,
		           0  as Bed_Tedad_Send_DS,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_DS
	        FROM  tbl_BS_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BS_Tld.ID_tbl_BS_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_BS_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BS_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_BS_Tld" + @"
        outer apply 
        (
	        select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Daryaft_DS,0  as Bes_Daryaft_DS,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_DS,0  as Bes_Tedad_Daryaft_DS
	        FROM  tbl_DS_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_DS_Tld.ID_tbl_DS_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_DS_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_DS_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_DS_Tld" + @"
        outer apply 
        (
            select 0 as Bed_Masraf,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Masraf,
                   0 as Bed_Tedad_Masraf,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Masraf
            FROM  tbl_Masraf
            INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Masraf.ID_tbl_Masraf = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Masraf'
            where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Masraf.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_tbl_Masraf" + @"
)as t");

                    // As in branch 5, nothing appears when no item had activity.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Branches 5 and 6 use the same report key. They differ only in the title
                        // and in the amounts computed above.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "گزارش کلی از تمامی وارده و صادره های کالا براساس مبلغ بهای تمام شده", Report_Query_Persian_Conditions_Kala, "", "Hameye_Varede_Sadere_Kala_BaMablagh");
                        frmrpt.ShowDialog();
                    }
                }
                else if (indexx == 7)//گزارش موجودی جمع آوری شده کالا
                {
                    // KK is the argument for Proc_Mnd_Kala. It holds an optional item condition,
                    // then '@', then an optional where clause on Mnd_Megdar_Asli and
                    // Mnd_Megdar_Farei.
                    string KK = "";
                    // A filter loses its first five characters and gets 'AND ' in front. An input
                    // such as 'WHERE(A=1)' becomes 'AND (A=1)'. Trim treats a filter of only
                    // spaces as no filter. Substring needs the text to be at least five characters
                    // long.
                    if (Query_Where_Kala.Trim() != "")
                        KK = "AND " + Query_Where_Kala.Substring(5, Query_Where_Kala.Length - 5).ToString();
                    // The '@' is added even when there is no filter, so KK is never empty. In
                    // branches 7 and 11 nothing follows it.
                    KK += "@";
                    // The arguments 0, 0 and All_1 are the same in all six balance branches.
                    // Branch 7 alone passes frmBahaye_Tamam_Shode as the last argument, where the
                    // others pass fmKala.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_frmBahaye_Tamam_Shode("Proc_Mnd_Kala", 0, 0, GlobalVars.Global_ID_tbl_SalMaly, "All_1", KK, "frmBahaye_Tamam_Shode");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Report key MKala is used by 7, 77 and 777. Branches 11, 111 and 1111
                        // make the same procedure call and switch only the title and the key, to
                        // MKala_Ted.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "موجودی کالا به تفکیک انبار(تعدادی - ریالی", "", "", "MKala");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
                else if (indexx == 77)//گزارش موجودی جمع آوری شده کالای موجود
                {
                    // Same construction of KK as in branch 7. Only the text after '@' differs.
                    string KK = "";
                    if (Query_Where_Kala.Trim() != "")
                        KK = "AND " + Query_Where_Kala.Substring(5, Query_Where_Kala.Length - 5).ToString();
                    // Keeps rows where at least one of Mnd_Megdar_Asli and Mnd_Megdar_Farei is
                    // above zero. A row with 0 and 5 is kept.
                    KK += "@ where (Mnd_Megdar_Asli>0 OR Mnd_Megdar_Farei>0)";
                    // Unlike branch 7, the last argument here is fmKala.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_frmBahaye_Tamam_Shode("Proc_Mnd_Kala", 0, 0, GlobalVars.Global_ID_tbl_SalMaly, "All_1", KK, "fmKala");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "موجودی کالا به تفکیک انبار(تعدادی - ریالی", "", "", "MKala");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
                else if (indexx == 777)//گزارش موجودی جمع آوری شده کالای ناموجود
                {
                    // Same construction of KK as in branch 7, followed by the opposite condition
                    // to branch 77.
                    string KK = "";
                    if (Query_Where_Kala.Trim() != "")
                        KK = "AND " + Query_Where_Kala.Substring(5, Query_Where_Kala.Length - 5).ToString();
                    // This is the negation of branch 77's condition. For non-NULL values each row
                    // falls into exactly one of the two branches: 0 and 5 goes to 77, and 0 and -2
                    // comes here.
                    KK += "@ where (Mnd_Megdar_Asli<=0 AND Mnd_Megdar_Farei<=0)";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_frmBahaye_Tamam_Shode("Proc_Mnd_Kala", 0, 0, GlobalVars.Global_ID_tbl_SalMaly, "All_1", KK, "fmKala");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "موجودی کالا به تفکیک انبار(تعدادی - ریالی", "", "", "MKala");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
                else if (indexx == 8)//ریز وارده های کالا
                {
                    // The detail branches report on the single item selected in DGKala. With no
                    // rows there is nothing to select, so the method returns without a message.
                    if (DGKala.Rows.Count <= 0)
                        return;
                    // The item id comes from the ID_tbl_Kala cell of the current row and is placed
                    // into the text. The eight Type_tbl_F values match the eight incoming sources
                    // added on the Bed side in branches 5 and 6. The text after '@@' orders the
                    // lines by t.ID_tbl_F_Aglm.
                    Query_Where = "AND(tbl_Kala.ID_tbl_Kala=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString() + ")" +
                        "AND(Type_tbl_F=N'tbl_F_Kh' OR Type_tbl_F=N'tbl_FBB' OR Type_tbl_F=N'Ezafi_Anbar' OR " +
                        "Type_tbl_F=N'tbl_Am_D_Nz_Ma' OR Type_tbl_F=N'tbl_Daryaft_Tld' OR Type_tbl_F=N'tbl_TK_Tld_Dr' OR " +
                        "Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh' OR Type_tbl_F=N'tbl_DS_Tld')" +
                        "@@order by t.ID_tbl_F_Aglm";
                    // Factors gets procedure Proc_R_V_S_Kala, mode R_V_S, 0 and
                    // Global_ID_tbl_SalMaly. Branches 9 and 10 call it the same way and differ
                    // only in the Type_tbl_F list.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_R_V_S_Kala", "R_V_S", 0, GlobalVars.Global_ID_tbl_SalMaly, Query_Where, "fmKala");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // All three detail branches use report key R_V_S_Kala with an empty
                        // conditions argument. Their filter is the selected item, not
                        // Query_Where_Kala.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "گزارش ریز وارده های کالا", "", "", "R_V_S_Kala");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
                else if (indexx == 9)//ریز صادره های کالا
                {
                    // Same guard as branch 8: with an empty grid the method returns silently.
                    if (DGKala.Rows.Count <= 0)
                        return;
                    // The ten Type_tbl_F values match the ten outgoing sources added on the Bes
                    // side in branches 5 and 6, including tbl_Masraf. The ordering after '@@' is
                    // the same as in branch 8.
                    Query_Where = "AND(tbl_Kala.ID_tbl_Kala=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString() + ")" +
                        "AND(Type_tbl_F=N'tbl_FF' OR Type_tbl_F=N'tbl_BB' OR Type_tbl_F=N'tbl_Z' OR Type_tbl_F=N'Kasr_Anbar' OR " +
                        "Type_tbl_F=N'tbl_BAm_D_Nz_Ma' OR Type_tbl_F=N'tbl_Send_Tld' OR Type_tbl_F=N'tbl_TK_Tld_snd' OR " +
                        "Type_tbl_F=N'tbl_Send_Tld_Sofaresh' OR Type_tbl_F=N'tbl_BS_Tld' OR Type_tbl_F=N'tbl_Masraf')" +
                        "@@order by t.ID_tbl_F_Aglm";
                    // Same call as branch 8. Only the condition text differs.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_R_V_S_Kala", "R_V_S", 0, GlobalVars.Global_ID_tbl_SalMaly, Query_Where, "fmKala");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // Same report key as branch 8. Only the title marks these lines as
                        // outgoing.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "گزارش ریز صادره های کالا", "", "", "R_V_S_Kala");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
                else if (indexx == 10)//ریز وارده/صادره های کالا
                {
                    // Same guard as branches 8 and 9.
                    if (DGKala.Rows.Count <= 0)
                        return;
                    // The list is the union of branches 8 and 9, all eighteen types. Incoming and
                    // outgoing lines for the item come out mixed and ordered by t.ID_tbl_F_Aglm.
                    Query_Where = "AND(tbl_Kala.ID_tbl_Kala=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString() + ")" +
                        "AND(Type_tbl_F=N'tbl_F_Kh' OR Type_tbl_F=N'tbl_FBB' OR Type_tbl_F=N'Ezafi_Anbar' OR Type_tbl_F=N'tbl_Am_D_Nz_Ma' OR Type_tbl_F=N'tbl_Daryaft_Tld' OR Type_tbl_F=N'tbl_TK_Tld_Dr' OR Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh' OR Type_tbl_F=N'tbl_DS_Tld' OR " +
                        "Type_tbl_F=N'tbl_FF' OR Type_tbl_F=N'tbl_BB' OR Type_tbl_F=N'tbl_Z' OR Type_tbl_F=N'Kasr_Anbar' OR " +
                        "Type_tbl_F=N'tbl_BAm_D_Nz_Ma' OR Type_tbl_F=N'tbl_Send_Tld' OR Type_tbl_F=N'tbl_TK_Tld_snd' OR " +
                        "Type_tbl_F=N'tbl_Send_Tld_Sofaresh' OR Type_tbl_F=N'tbl_BS_Tld' OR Type_tbl_F=N'tbl_Masraf')" +
                        "@@order by t.ID_tbl_F_Aglm";
                    // Same call as branches 8 and 9.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_R_V_S_Kala", "R_V_S", 0, GlobalVars.Global_ID_tbl_SalMaly, Query_Where, "fmKala");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // Same report key again. The combined lines reach the report in a single
                        // table.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "گزارش ریز وارده/صادره های کالا", "", "", "R_V_S_Kala");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
                else if (indexx == 11)//گزارش موجودی جمع آوری شده کالای تعدادی
                {
                    // Branch 11 builds the same KK as branch 7, with nothing after the '@'.
                    string KK = "";
                    if (Query_Where_Kala.Trim() != "")
                        KK = "AND " + Query_Where_Kala.Substring(5, Query_Where_Kala.Length - 5).ToString();
                    KK += "@";
                    // Unlike branch 7, the last argument is fmKala. Otherwise the call is the
                    // same.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_frmBahaye_Tamam_Shode("Proc_Mnd_Kala", 0, 0, GlobalVars.Global_ID_tbl_SalMaly, "All_1", KK, "fmKala");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Report key MKala_Ted with its own title. The procedure result has the
                        // same shape as in branch 7.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "موجودی کالا به تفکیک انبار(تعدادی", "", "", "MKala_Ted");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
                else if (indexx == 111)//گزارش موجودی جمع آوری شده کالای موجود تعدادی
                {
                    // Same construction of KK as in branch 77.
                    string KK = "";
                    if (Query_Where_Kala.Trim() != "")
                        KK = "AND " + Query_Where_Kala.Substring(5, Query_Where_Kala.Length - 5).ToString();
                    // Same condition as branch 77: rows with a positive value in either column.
                    KK += "@ where (Mnd_Megdar_Asli>0 OR Mnd_Megdar_Farei>0)";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_frmBahaye_Tamam_Shode("Proc_Mnd_Kala", 0, 0, GlobalVars.Global_ID_tbl_SalMaly, "All_1", KK, "fmKala");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Same report key and title as branch 11.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "موجودی کالا به تفکیک انبار(تعدادی", "", "", "MKala_Ted");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
                else if (indexx == 1111)//گزارش موجودی جمع آوری شده کالای ناموجود تعدادی
                {
                    // Same construction of KK as in branch 777.
                    string KK = "";
                    if (Query_Where_Kala.Trim() != "")
                        KK = "AND " + Query_Where_Kala.Substring(5, Query_Where_Kala.Length - 5).ToString();
                    // Same condition as branch 777: both columns zero or below. Together with
                    // branch 111 it splits non-NULL rows between the two reports.
                    KK += "@ where (Mnd_Megdar_Asli<=0 AND Mnd_Megdar_Farei<=0)";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_frmBahaye_Tamam_Shode("Proc_Mnd_Kala", 0, 0, GlobalVars.Global_ID_tbl_SalMaly, "All_1", KK, "fmKala");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Same report key and title as branches 11 and 111. When the result is
                        // empty, the warning below is shown instead.
                        Reports.frmReport_Factor frmrpt = new Reports.frmReport_Factor(dtSearch, "موجودی کالا به تفکیک انبار(تعدادی", "", "", "MKala_Ted");
                        frmrpt.ShowDialog();
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید");
                }
            }
        }
    }
}
