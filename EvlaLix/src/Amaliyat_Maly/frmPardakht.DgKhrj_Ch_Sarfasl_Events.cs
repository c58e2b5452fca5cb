using System;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht
    {
        private void DgKhrj_Ch_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (DgKhrj_Ch.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    if (DgKhrj_Ch["clmDel_DgKhrj_Ch", DgKhrj_Ch.CurrentRow.Index].Selected == true)
                    {
                        System.Windows.Forms.DialogResult d = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        if (d == System.Windows.Forms.DialogResult.No)
                        {
                            if (Convert.ToBoolean(DgKhrj_Ch["Trans_Frm_Old_Khrj_Ch", DgKhrj_Ch.CurrentRow.Index].Value.ToString()) == true)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف چک وجود ندارد، چک از سال مالی گذشته انتقال یافته است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }

                            if (chkUse_AvalD.Checked == true)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف چک وجود ندارد، چک در سند افتتاحیه استفاده شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }

                            if (ID_tbl_PA1 > 0)
                            {


                                if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA1) == false)
                                {
                                    Close_This_Page_Without_Update = "Close_Without_Update";
                                    this.Close();
                                    return;
                                }
                            }

                            dtSearch = s1_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + long.Parse(txtID_tbl_S1.Text).ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند برگه پرداخت قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }

                            dtSearch1 = s1_class.select("select ID_tbl_S1 from tbl_V_Khrj_Ch where ID_tbl_Khrj_Ch=" + long.Parse(DgKhrj_Ch["ID_tbl_Khrj_Ch", DgKhrj_Ch.CurrentRow.Index].Value.ToString()).ToString());

                            System.Windows.Forms.DataGridViewRow g;
                            for (int aa = 0; aa < dtSearch1.Rows.Count; aa++)
                            {
                                s2_class._ID_tbl_S1 = long.Parse(dtSearch1.Rows[aa]["ID_tbl_S1"].ToString());
                                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new System.Exception();

                                files_S1_class._ID_tbl = long.Parse(dtSearch1.Rows[aa]["ID_tbl_S1"].ToString());
                                files_S1_class._Typ_Tbl = "tbl_S1";
                                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new System.Exception();

                                s1_class._ID_tbl_S1 = long.Parse(dtSearch1.Rows[aa]["ID_tbl_S1"].ToString());
                                if (!s1_class.Delete_Taransaction()) throw new System.Exception();
                            }





                            V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(DgKhrj_Ch["ID_tbl_Khrj_Ch", DgKhrj_Ch.CurrentRow.Index].Value.ToString());
                            if (!V_Khrj_Ch_class.Delete_By_ID_tbl_Khrj_Ch_Taransaction()) throw new System.Exception();

                            Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(DgKhrj_Ch["ID_tbl_Khrj_Ch", DgKhrj_Ch.CurrentRow.Index].Value.ToString());
                            if (!Khrj_Ch_class.Delete_Taransaction()) throw new System.Exception();

                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(DgKhrj_Ch["ID_tbl_Daryaft_Chek", DgKhrj_Ch.CurrentRow.Index].Value.ToString());
                            daryaft_Chek_class._Is_Khrj_Ch = false;
                            if (!daryaft_Chek_class.Update_Is_Khrj_Ch_Taransaction()) throw new System.Exception();

                            if (ID_tbl_PA1 > 0)
                            {
                                PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                PA_class._ID_tbl_PA = ID_tbl_PA1;
                                if (!PA_class.Update_LastUp_Taransaction()) throw new System.Exception();

                                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht");
                            }


                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                            g = DgKhrj_Ch.Rows[DgKhrj_Ch.CurrentRow.Index];
                            DgKhrj_Ch.Rows.Remove(g);
                        }
                        Calculate_J_PA();
                    }
                }
            }
            catch (Exception r)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, r.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        private void DgKhrj_Ch_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (DgKhrj_Ch.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    if (ID_tbl_PA1 > 0)
                    {
                        if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                    }

                    dtSearch = P_Ch_class.select("select ID_tbl_Daryaft_Chek from tbl_Khrj_Ch where ID_tbl_Daryaft_Chek=" + long.Parse(DgKhrj_Ch["ID_tbl_Daryaft_Chek", DgKhrj_Ch.CurrentRow.Index].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        string s = "";
                        if (cmbTaraf_Hesab.Text.Trim() == "" || txtCode_TarafHesab.Text.Trim() == "") s = "tbl_Sarfasl"; else s = txtType_Tafsir_In_Sayer.Text;

                        new frmVazyat_Kharj_Chek(long.Parse(DgKhrj_Ch["ID_tbl_Daryaft_Chek", DgKhrj_Ch.CurrentRow.Index].Value.ToString()), long.Parse(DgKhrj_Ch["ID_tbl_Daryaft_Chek", DgKhrj_Ch.CurrentRow.Index].Value.ToString()), ID_tbl_PA1, long.Parse(txtID_tbl_TarafHesab.Text.Trim()), Typ_PA_Str, s, txtDate_PA.Text, int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()), chkUse_AvalD.Checked, txtCode_Moein.Text, long.Parse(txtID_Moein.Text), txtCode_TarafHesab.Text, cmbTaraf_Hesab.Text).ShowDialog();

                        dtSearch1 = P_Ch_class.select(@"select rdoPersian_V_Khrj_Ch from tbl_V_Khrj_Ch 
                                                        where ID_tbl_Khrj_Ch=" + long.Parse(DgKhrj_Ch["ID_tbl_Khrj_Ch", DgKhrj_Ch.CurrentRow.Index].Value.ToString()).ToString() + @" order by ID_tbl_V_Khrj_Ch desc");

                        DgKhrj_Ch["rdoPersian_V_Khrj_Ch", DgKhrj_Ch.CurrentRow.Index].Value = dtSearch1.Rows[0]["rdoPersian_V_Khrj_Ch"].ToString();

                        if (ID_tbl_PA1 > 0)
                        {
                            PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            PA_class._ID_tbl_PA = ID_tbl_PA1;
                            PA_class.Update_LastUp();
                            Load_dt();
                        }
                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".چک توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }


                    Calculate_J_PA();
                }
            }
            catch (Exception r)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, r.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        private void DgKhrj_Ch_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DgKhrj_Ch.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == DgKhrj_Ch["Mablagh_Chek", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception r)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, r.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }

        }

        private void txtKharj_Chek_TextChanged(object sender, System.EventArgs e)
        {
            if (txtKharj_Chek.Text != string.Empty)
            {
                txtKharj_Chek.Text = (double.Parse(txtKharj_Chek.Text.Replace(",", ""))).ToString("#,0");
                txtKharj_Chek.Select(txtKharj_Chek.TextLength, 0);
            }
            else
                txtKharj_Chek.Text = "0";
        }


        private void btnSarfasl_Click(object sender, System.EventArgs e)
        {
            dgS.Rows.Add("", "", "", "", "", "", 0, pictureDel.Image, "", 0, 0);
            dgS.Focus();
        }

        private void btnSarfasl1_Click(object sender, System.EventArgs e)
        {
            new SarFasl.frmTreeView_Sarfasl().Show();
        }

        private void dgS_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgS.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    if (dgS["clmDel_dgS", dgS.CurrentRow.Index].Selected == true)
                    {
                        System.Windows.Forms.DialogResult d = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        if (d == System.Windows.Forms.DialogResult.No)
                        {
                            System.Windows.Forms.DataGridViewRow g = dgS.Rows[dgS.CurrentRow.Index];

                            if (long.Parse(dgS["ID_tbl_PA_Sayer", dgS.CurrentRow.Index].Value.ToString()) > 0)
                            {
                                if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA1) == false)
                                {
                                    Close_This_Page_Without_Update = "Close_Without_Update";
                                    this.Close();
                                    return;
                                }

                                pa_Sayer_class._ID_tbl_PA_Sayer = long.Parse(dgS["ID_tbl_PA_Sayer", dgS.CurrentRow.Index].Value.ToString());
                                pa_Sayer_class.Delete();

                                dt_Old_Sayer.Rows.RemoveAt(dgS.CurrentRow.Index);

                                PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                PA_class._ID_tbl_PA = ID_tbl_PA1;
                                PA_class.Update_LastUp();

                                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht");
                            }

                            dgS.Rows.Remove(g);
                            Calculate_J_PA();
                        }
                    }

                }
            }
            catch (Exception r)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, r.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
