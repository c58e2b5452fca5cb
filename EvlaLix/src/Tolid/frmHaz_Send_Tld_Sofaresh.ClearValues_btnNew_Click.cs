/*
 * Resets the form for a new entry, and guards the New button so that a loaded record whose
 * Save_Final_Factor is still Not_Saved brings up a save prompt instead of being cleared straight
 * away.
 */
#region
	using System;
	using System.Windows.Forms;
#endregion
#region
	namespace EvlaLix.Tolid{
		public partial class frmHaz_Send_Tld_Sofaresh: Form{
			#region
				public void ClearValues(){
					txtNumber_Send_Tld_Sofaresh.Text = "";
					cmbName_Project.Enabled = true;
					cmbName_Project.Text = "";
					// A zero ID marks the form as holding no stored record.
					txtID_tbl_Send_Tld_Sofaresh.Text = "0";
					txtDt.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
					txtDc.Text = "";
					// The grid is detached from its data source before Rows.Clear, because rows of
					// a bound grid cannot be cleared directly; the end-edit handler then runs with
					// null arguments.
					dgHaz.DataSource = null; dgHaz.Rows.Clear(); dgHaz_CellEndEdit(null, null);
					// Leaves one empty row whose last cell is "0".
					dgTarafHesab_Hazine.Rows.Clear();dgTarafHesab_Hazine.Rows.Add("", "", "", "", "", "0");
					// With this at zero, the next New click skips the prompt and clears at once.
					ID_tbl_Haz_STld_Sofaresh1 = 0;
				}
				private void btnNew_Click(object sender, EventArgs e){
					try{
						// The prompt appears only when a record is loaded and still unsaved.
						if(ID_tbl_Haz_STld_Sofaresh1 != 0 && Save_Final_Factor == "Not_Saved"){
							if(Close_This_Page_Without_Update == "Close_Without_Update") ClearValues();
							DialogResult M = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
							if(M == DialogResult.Cancel){
								// A Cancel result calls the save handler, and the form is left
								// uncleared whatever the outcome.
								btnSave_Click(null, null);
								if(Save_Final_Factor == "Is_Saved"){ }
								else if(Save_Final_Factor == "Not_Saved") return;
							}
							else if(M == DialogResult.Yes) return;
							else if(M == DialogResult.No) ClearValues();
						} else ClearValues();
					} catch(Exception ex){
						// Any exception is shown in a message box rather than propagated.
						FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					}
				}
			#endregion
		}
	}
#endregion
