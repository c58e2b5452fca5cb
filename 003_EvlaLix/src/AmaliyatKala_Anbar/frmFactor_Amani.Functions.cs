using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani : Form
    {
        /// <summary>
        /// Brings the grid up to date after a line changed or the cursor moved up: the totals
        /// are recalculated and the current line's item is shown under the grid.
        /// </summary>
        private void Up_DG()
        {
            DG_CellEndEdit(null, null);
            if (DG.CurrentRow != null && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value != null
                && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() != "" && DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() != "0")
                Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim()));
        }

         /// <summary>
         /// Fills the unit combo of one grid row: the sub units first, then the main unit last.
         /// ID_Selected_Vahede "0" means the row has no saved unit, so the main unit is chosen.
         /// </summary>
         void Load_cmbVahed_DG(string ID_tbl_Kala_Str,int Row_Index,string ID_Selected_Vahede)
         {
             try
             {
                 arr_Vahed=null;
                 dtSearch = kala_class.select("select Vahede_Name from tbl_Zarayeb\r\n                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala\r\n                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 
                 dtSearch1 = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb\r\n                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala\r\n                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 if (dtSearch.Rows.Count == 0 && dtSearch1.Rows.Count == 0)
                 {
                     FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                     return;
                 }
                 // The array holds every sub unit plus one slot for the main unit. For example, 2
                 // sub units and 1 main unit give a length of 3.
                 arr_Vahed = new string[dtSearch.Rows.Count+dtSearch1.Rows.Count];
                 int i = 0;
                 for (i = 0; i < dtSearch.Rows.Count; i++)
                     arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                 // After the loop, i equals the number of sub units, so this slot is the last one
                 // and holds the main unit. With 2 sub units it is index 2.
                 arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
 
                 // Cell 4 is the unit column. The list is bound per cell because each item has its
                 // own units.
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells[4];
                 R.DataSource = arr_Vahed;
                 if (ID_Selected_Vahede != "0")
                 {
                     dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                     DG["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                 }
                 else
                     DG["Vahede_Name", Row_Index].Value = arr_Vahed[i];
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

         /// <summary>
         /// Fills the warehouse combo of one grid row from the item's allowed warehouses. arr_Vahed
         /// is reused here to hold warehouse names.
         /// </summary>
         void Load_cmbAnbar_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Anbar)
         {
             try
             {
                 arr_Vahed = null;
                 string Anbar_Parent="";
                 dtSearch = s1_class.select("select ID_tbl_AnbarHa,ID_tbl_A_P from tbl_Kala where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 Anbar_Parent = dtSearch.Rows[0]["ID_tbl_A_P"].ToString();
                 // ID_tbl_AnbarHa stores warehouse ids joined by '-'. For example, "3-7" yields
                 // two names, looked up one query per id.
                 string[] Arr_Anbar_Ha = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                 arr_Vahed = new string[Arr_Anbar_Ha.Length];
                 for (int a = 0; a < Arr_Anbar_Ha.Length;a++ )
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Arr_Anbar_Ha[a]));
                     arr_Vahed[a] = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 // Cell 3 is the warehouse column.
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells[3];
                 R.DataSource = arr_Vahed;
                 if (ID_Selected_Anbar != "0")
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_Selected_Anbar));
                     DG["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 else
                 {
                     // With no saved warehouse ("0"), the row defaults to the item's ID_tbl_A_P
                     // warehouse.
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Anbar_Parent));
                     DG["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }
    }
}
