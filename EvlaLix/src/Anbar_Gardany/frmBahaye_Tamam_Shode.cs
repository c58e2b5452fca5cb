/*
 * Shows one summary row per good for the current fiscal year and reloads it on demand. Load, the
 * refresh button and F5 all go through Load_List, which runs a single query and binds the result
 * to the grid. Escape closes the form, and closing disposes the last result table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Anbar_Gardany
{
    /// <summary>
    /// The cost of goods sold and closing stock of each good in the fiscal year: its opening stock
    /// (Avl_Td_Kala at Avl_Fi_Kala of tbl_TF_Kala), the quantities that came in and went out on the item
    /// rows (tbl_F_Aglm, the types Proc_Mnd_Kala counts) with the cost each row stores (an incoming
    /// row its quantity at Fi_Ba_Haz, an outgoing one its Mablagh_Sadere), the cost of the goods sold
    /// on sales invoices, and the closing quantity and value that remain.
    /// </summary>
    public partial class frmBahaye_Tamam_Shode : Form
    {
        /// <summary>
        /// Load_List clears this command's parameters before and after each query, so a parameter
        /// left over from an earlier call is never sent with this one.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// Holds the last query result. Each load replaces it, the grid shows it, and it is
        /// disposed when the form closes.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmBahaye_Tamam_Shode()
        {
            InitializeComponent();
        }

        private void frmBahaye_Tamam_Shode_Load(object sender, EventArgs e)
        {
            try
            {
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reads the rows again from the database and shows them in the grid.
        /// </summary>
        private void Load_List()
        {
            DataAccessLayer.connect();
            dal.cmd.Parameters.Clear();
            dal.cmd.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            // Every good in tbl_Kala appears because both subqueries are left-joined, and isnull
            // turns missing sums into 0. The opening price is a weighted average: rows of 10 at
            // 100 and 30 at 200 give 40 at 175, worth 7000. nullif makes a zero total quantity
            // yield null, and then 0, instead of a divide-by-zero error. Sales rows of tbl_FF are
            // counted in both Khoroj and Forosh, so Forosh is part of the outgoing total. Closing
            // is opening plus incoming minus outgoing, for both quantity and value.
            dtList = dal.dataselect(@"select ID_tbl_Kala,Code_Kala,Name_Kala,Avl_Td_Kala,Avl_Fi_Kala,Avl_Mablagh,Vorod,Vorod_Mablagh,Forosh,Bahaye_Tamam_Shode,
                Avl_Td_Kala+Vorod-Khoroj as Mojodi_Payan,Avl_Mablagh+Vorod_Mablagh-Khoroj_Mablagh as Mablagh_Mojodi_Payan
                from (select tbl_Kala.ID_tbl_Kala,Code_Kala,Name_Kala,isnull(a.Avl_Td_Kala,0) as Avl_Td_Kala,isnull(a.Avl_Fi_Kala,0) as Avl_Fi_Kala,
                isnull(a.Avl_Mablagh,0) as Avl_Mablagh,isnull(Vorod,0) as Vorod,isnull(Vorod_Mablagh,0) as Vorod_Mablagh,
                isnull(Khoroj,0) as Khoroj,isnull(Khoroj_Mablagh,0) as Khoroj_Mablagh,isnull(Forosh,0) as Forosh,isnull(Bahaye_Tamam_Shode,0) as Bahaye_Tamam_Shode
                from tbl_Kala left join (select ID_tbl_Kala,sum(Avl_Td_Kala) as Avl_Td_Kala,sum(Avl_Td_Kala*Avl_Fi_Kala)/nullif(sum(Avl_Td_Kala),0) as Avl_Fi_Kala,sum(Avl_Td_Kala*Avl_Fi_Kala) as Avl_Mablagh
                from tbl_TF_Kala where ID_tbl_SalMaly=@ID_tbl_SalMaly group by ID_tbl_Kala) a on a.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala left join (select ID_tbl_Kala,
                sum(case when Type_tbl_F in (N'tbl_F_Kh',N'tbl_FBB',N'tbl_Am_D_Nz_Ma',N'tbl_EAnb_Up',N'Ezafi_Anbar',N'tbl_Daryaft_Tld',N'tbl_Daryaft_Tld_Sofaresh',N'tbl_TK_Tld_Dr') then isnull(Tedad,0) else 0 end) as Vorod,
                sum(case when Type_tbl_F in (N'tbl_F_Kh',N'tbl_FBB',N'tbl_Am_D_Nz_Ma',N'tbl_EAnb_Up',N'Ezafi_Anbar',N'tbl_Daryaft_Tld',N'tbl_Daryaft_Tld_Sofaresh',N'tbl_TK_Tld_Dr') then isnull(Tedad,0)*isnull(Fi_Ba_Haz,0) else 0 end) as Vorod_Mablagh,
                sum(case when Type_tbl_F in (N'tbl_FF',N'tbl_BB',N'tbl_Z',N'tbl_BAm_D_Nz_Ma',N'tbl_EAnb_Down',N'Kasr_Anbar',N'tbl_Send_Tld',N'tbl_Send_Tld_Sofaresh',N'tbl_Masraf',N'tbl_TK_Tld_snd') then isnull(Tedad,0) else 0 end) as Khoroj,
                sum(case when Type_tbl_F in (N'tbl_FF',N'tbl_BB',N'tbl_Z',N'tbl_BAm_D_Nz_Ma',N'tbl_EAnb_Down',N'Kasr_Anbar',N'tbl_Send_Tld',N'tbl_Send_Tld_Sofaresh',N'tbl_Masraf',N'tbl_TK_Tld_snd') then isnull(Mablagh_Sadere,0) else 0 end) as Khoroj_Mablagh,
                sum(case when Type_tbl_F=N'tbl_FF' then isnull(Tedad,0) else 0 end) as Forosh,
                sum(case when Type_tbl_F=N'tbl_FF' then isnull(Mablagh_Sadere,0) else 0 end) as Bahaye_Tamam_Shode
                from tbl_F_Aglm where ID_tbl_SalMaly=@ID_tbl_SalMaly group by ID_tbl_Kala) m on m.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala) t order by ID_tbl_Kala");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The column exists only if the query returned it, so the check keeps the ReadOnly
            // line from throwing on a missing column.
            if (dg.Columns.Contains("ID_tbl_Kala")) dg.Columns["ID_tbl_Kala"].ReadOnly = true;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed reload shows the error and leaves the grid bound to the previous table.
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmBahaye_Tamam_Shode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmBahaye_Tamam_Shode_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The grid is still bound to this table, which is disposed only once the form has
            // closed.
            dtList.Dispose();
        }
    }
}
