using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Reports
{
    /// <summary>
    /// The goods query builders that the report switch of frmTaminKonandegan_Anbar.ToolStrip_Clicks.cs calls and
    /// no other piece holds. They read the same procedures with the same filters as the goods form
    /// (fmKala) does for these reports, narrowed to the goods chosen in criterion row 4 when one
    /// is chosen, and leave the rows in dtSearch.
    /// </summary>
    public partial class frmTaminKonandegan_Anbar : Form
    {
        /// <summary>
        /// "AND(tbl_Kala.ID_tbl_Kala=...)" for the goods chosen with the picker, or "" for all.
        /// </summary>
        string Kala_Where()
        {
            long ID_tbl_Kala;
            if (JugArr[4] != null && JugArr[4].Length > 1 && long.TryParse(JugArr[4][1], out ID_tbl_Kala) && ID_tbl_Kala > 0)
                return "AND(tbl_Kala.ID_tbl_Kala=" + ID_tbl_Kala.ToString() + ")";
            return "";
        }

        /// <summary>
        /// Stock of every good by warehouse, in quantity and value (Proc_Mnd_Kala, All_1).
        /// </summary>
        private void Create_Mojodi_Kala_Query()
        {
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala_frmBahaye_Tamam_Shode("Proc_Mnd_Kala", 0, 0, GlobalVars.Global_ID_tbl_SalMaly, "All_1", Kala_Where() + "@", "frmTaminKonandegan_Anbar");
        }

        /// <summary>
        /// The incoming, outgoing or all movements of the goods (Proc_R_V_S_Kala, R_V_S), by the
        /// document kinds that bring goods in or take them out, as the mode says.
        /// </summary>
        private void Create_Riz_Varede_Sadere_Kala_Query()
        {
            string Varede = "Type_tbl_F=N'tbl_F_Kh' OR Type_tbl_F=N'tbl_FBB' OR Type_tbl_F=N'Ezafi_Anbar' OR Type_tbl_F=N'tbl_Am_D_Nz_Ma' OR Type_tbl_F=N'tbl_Daryaft_Tld' OR Type_tbl_F=N'tbl_TK_Tld_Dr' OR Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh' OR Type_tbl_F=N'tbl_DS_Tld'";
            string Sadere = "Type_tbl_F=N'tbl_FF' OR Type_tbl_F=N'tbl_BB' OR Type_tbl_F=N'tbl_Z' OR Type_tbl_F=N'Kasr_Anbar' OR Type_tbl_F=N'tbl_BAm_D_Nz_Ma' OR Type_tbl_F=N'tbl_Send_Tld' OR Type_tbl_F=N'tbl_TK_Tld_snd' OR Type_tbl_F=N'tbl_Send_Tld_Sofaresh' OR Type_tbl_F=N'tbl_BS_Tld' OR Type_tbl_F=N'tbl_Masraf'";
            string Types = Type_Call_This_Page == "Riz_Varede_Kala" ? Varede : Type_Call_This_Page == "Riz_Sadere_Kala" ? Sadere : Varede + " OR " + Sadere;
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_R_V_S_Kala", "R_V_S", 0, GlobalVars.Global_ID_tbl_SalMaly, Kala_Where() + "AND(" + Types + ")@@order by t.ID_tbl_F_Aglm", "frmTaminKonandegan_Anbar");
        }

        /// <summary>
        /// The invoice lines given as a bonus in goods (jj set) of the current fiscal year: each
        /// line for Jensi_RK, the quantity summed per good for Jensi_TK.
        /// </summary>
        private void Create_Jayeze_Jensi_Kala_Query()
        {
            Kharid_class.cmd.Parameters.AddWithValue("ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            if (Type_Call_This_Page == "Jensi_TK")
                dtSearch = Kharid_class.select(@"select tbl_Kala.Code_Kala,tbl_Kala.Name_Kala,sum(tbl_F_Aglm.Tedad) as Tedad from tbl_F_Aglm
                                                 inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                 where tbl_F_Aglm.jj=1 and tbl_F_Aglm.ID_tbl_SalMaly=@ID_tbl_SalMaly " + Kala_Where() + @"
                                                 group by tbl_Kala.Code_Kala,tbl_Kala.Name_Kala order by tbl_Kala.Code_Kala");
            else
                dtSearch = Kharid_class.select(@"select tbl_Kala.Code_Kala,tbl_Kala.Name_Kala,tbl_F_Aglm.Tedad,tbl_F_Aglm.Type_tbl_F,tbl_F_Aglm.ID_tbl_F from tbl_F_Aglm
                                                 inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                 where tbl_F_Aglm.jj=1 and tbl_F_Aglm.ID_tbl_SalMaly=@ID_tbl_SalMaly " + Kala_Where() + @"
                                                 order by tbl_F_Aglm.ID_tbl_F_Aglm");
            Kharid_class.cmd.Parameters.Clear();
        }
    }
}
