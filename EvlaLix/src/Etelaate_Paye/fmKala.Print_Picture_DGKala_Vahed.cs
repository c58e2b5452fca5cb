/*
 * Holds the print, tooltip, picture and record-loading handlers of fmKala. Double-clicking a
 * DGKala row clears the edit controls and reloads that record into them. The record comes from
 * tbl_Kala and its joined tables, with store ticks in DGAnbar_Mortabet, unit rows in dgVahed and
 * linked rows in DGJayeze, and the form then switches to "Edit". dtOld_Kala holds the loaded
 * record and is read by Vahede_Farei_For_Kala, so that method must run only after dtOld_Kala is
 * filled. dtSearch and dtSearch1 are shared scratch tables that each query overwrites.
 * GlobalVars.Global_ID_tbl_Kala is set per DGJayeze row just before Load_cmbAnbar_DGJayeze runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Etelaate_Paye;
using System.IO;
using DataLayer;
using System.Management;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {

        #region Print
        /// <summary>
        /// Each handler in this region passes its own fixed number to Printt, and only Printt
        /// interprets that number, so renumbering a handler changes the output it requests.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        /// <summary>
        /// 22 is a separate code from 2, just as 33, 77, 777, 111 and 1111 are separate codes; each
        /// button must keep its exact value.
        /// </summary>
        private void p22_Click(object sender, EventArgs e)
        {
            Printt(22);
        }


        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }

        private void p33_Click(object sender, EventArgs e)
        {
            Printt(33);
        }

        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }

        private void p5_Click(object sender, EventArgs e)
        {
            Printt(5);
        }

        private void p6_Click(object sender, EventArgs e)
        {
            Printt(6);
        }
        private void p7_Click(object sender, EventArgs e)
        {
            Printt(7);
        }

        private void p77_Click(object sender, EventArgs e)
        {
            Printt(77);
        }

        private void p777_Click(object sender, EventArgs e)
        {
            Printt(777);
        }


        private void p8_Click(object sender, EventArgs e)
        {
            Printt(8);
        }


        private void p9_Click(object sender, EventArgs e)
        {
            Printt(9);
        }

        private void p10_Click(object sender, EventArgs e)
        {
            Printt(10);
        }

        private void p11_Click(object sender, EventArgs e)
        {
            Printt(11);
        }
        private void p111_Click(object sender, EventArgs e)
        {
            Printt(111);
        }
        private void p1111_Click(object sender, EventArgs e)
        {
            Printt(1111);
        }
        #endregion



        /// <summary>
        /// Opens frmKardeks_Kala modally with both constructor arguments set to 0; ShowDialog
        /// blocks this form until the dialog closes.
        /// </summary>
        private void btnGardesh_Kala_Click(object sender, EventArgs e)
        {
            var table = new Anbar_Gardany.frmKardeks_Kala(0,0);
            table.ShowDialog();
        }



        #region Mouse Hover
        /// <summary>
        /// Each hover handler shows toolTip1 text anchored to the button under the cursor; the
        /// shortcut named in the text is only label text, and nothing here binds it to a key.
        /// </summary>
        private void btnExport_Kala_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجي اکسل ليست کالا Ctrl+E", this.btnExport_Kala_Excel);
        }

        private void btnGardesh_Kala_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("کاردکس کالا", this.btnGardesh_Kala);
        }
        private void btnBarCode_Kala1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("تولید بارکد 1 برای کالا", this.btnBarCode_Kala1);
        }

        private void btnBarCode_Kala2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("تولید بارکد 2 برای کالا", this.btnBarCode_Kala2);
        }

        private void btnBarCode_Kala3_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("تولید بارکد 3 برای کالا", this.btnBarCode_Kala3);
        }

        private void btnBarCode_Kala4_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("تولید بارکد 4 برای کالا", this.btnBarCode_Kala4);
        }
        #endregion


        #region Picture
        /// <summary>
        /// Lets the user pick a JPG, JPEG or PNG file and loads it into pic_Kala only if it is at
        /// most 300000 bytes; the filter is reassigned on every click.
        /// </summary>
        private void btnAdd_arm2_Click(object sender, EventArgs e)
        {
            op1.Filter = "Picture File(*.Jpg,*.jpeg,*.Png)| *.Jpg;*.jpeg;*.png";

            if (op1.ShowDialog() == DialogResult.OK)
            {

                // FileInfo.Length is in bytes, so a 300000-byte file is accepted and a 300001-byte
                // file is rejected; the size is checked before any image decoding is attempted.
                long filesize = new System.IO.FileInfo(op1.FileName.ToString()).Length;
                if (filesize <= 300000)
                {
                    try
                    {
                        // PictureBox.Load decodes from the path; a file that is not a valid image
                        // throws, the message is shown and the previous picture stays.
                        pic_Kala.Load(op1.FileName);
                    }
                    catch (Exception ex)
                    {

                        FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                else
                {
                    // The path is cleared so that later code reading op1.FileName sees no chosen
                    // file after a rejected pick.
                    op1.FileName = "";
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حجم تصویر کالا انتخاب شده باید کمتر از 300 کیلوبایت باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }

        }

        /// <summary>
        /// Clears both the chosen path and the displayed image, the same pair that
        /// DGKala_CellDoubleClick resets.
        /// </summary>
        private void btnDel_arm2_Click(object sender, EventArgs e)
        {
            op1.FileName = "";
            pic_Kala.Image = null;
        }
        #endregion

        #region DGKala_CellDoubleClick
        /// <summary>
        /// Loads the double-clicked DGKala record into the edit controls and switches the form to
        /// "Edit". It first resets every field, then applies three read-only locks, then queries
        /// the record. It fills the scalar fields, picture, store ticks, units and DGJayeze rows,
        /// and finally enables Save, Delete and Cancel while disabling the grid and search box.
        /// </summary>
        private void DGKala_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, and that case is ignored.
            if (this.DGKala.Rows.Count > 0 && e.RowIndex >= 0)
            {
                TName_Kala.Focus();


                // Every field is reset first, so values from the previous record never survive if
                // the load below returns early or throws.
                TName_Kala.Text = "";
                this.TShenase_Kala.Text = "";
                txtBarCode_Kala1.Text = "";
                txtBarCode_Kala2.Text = "";
                txtBarCode_Kala3.Text = "";
                txtBarCode_Kala4.Text = "";
                chkAlw_To_Mnus.Checked = false;
                this.TPrice_Kharid_Kala.Text = "0";
                this.TPrice_Forosh_Kala.Text = "0";
                this.TMiyangin_Price_Forosh_Kala.Text = "0";
                this.TMiyangin_Price_Kharid_Kala.Text = "0";
                TTedad_Hadagal_Kala.Text = "0";
                TTedad_Hadaksar_Kala.Text = "0";
                this.TD_S_Kala.Text = "";
                this.TD_E_Kala.Text = "";
                this.TModel_Kala.Text = "";
                this.TMakane_Kala.Text = "";
                this.TSazande_Kala.Text = "";
                this.TFanni_Kala.Text = "";
                this.TDescript_Kala.Text = "";
                this.TVazn_Kala.Text = "0";
                this.TMahalle_Garargiry_Kala.Text = "";
                this.TDarsad_Avarez.Text = "0";
                this.TDarsad_Maliyat.Text = "0";
                chkMoaf_Malyat_Avarez_Kharid.Checked = false;
                chkMoaf_Malyat_Avarez_Forosh.Checked = false;
                chkTakhfif_Satry_Forosh_Nadarad.Checked = false;
                chkForosh_Payin_Kharid_Nabashad.Checked = false;
                op1.FileName = "";
                pic_Kala.Image = null;

                // DGJayeze is emptied here, so in the loop below row index i is always the row
                // just added for tbl_J_K row i.
                DGJayeze.Rows.Clear();

                TTedad_Aval_Dore.Text = "0";
                TGimat_Fi_Aval_Dore.Text = "0";
                TGimat_Kol_Aval_Dore.Text = "0";

                // Unticks both the related-store and default-store columns before the record's own
                // stores are marked.
                foreach (DataGridViewRow item in DGAnbar_Mortabet.Rows)
                {
                    if (item.Cells["clmSelect_Anbar"].Value != null) item.Cells["clmSelect_Anbar"].Value = null;

                    if (item.Cells["Selected_Anbar_Pishfarz"].Value != null) item.Cells["Selected_Anbar_Pishfarz"].Value = null;
                }





                // Any one of three conditions locks the opening quantity, opening unit price and
                // cmbAnbar: a SalMaly ID other than 1, or either document query below returning
                // rows. This method only ever locks these controls and never unlocks them.
                if (GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    TTedad_Aval_Dore.ReadOnly = true;
                    TGimat_Fi_Aval_Dore.ReadOnly = true;
                    cmbAnbar.Enabled = false;
                }

                // Looks in the current SalMaly for a document whose Type_ES1 is 'Ekhtetamye'; any
                // returned row applies the same lock.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')","fmKala");

                if (dtSearch.Rows.Count > 0)
                {

                    TTedad_Aval_Dore.ReadOnly = true;
                    TGimat_Fi_Aval_Dore.ReadOnly = true;
                    cmbAnbar.Enabled = false;
                }

                // Same check with Type_ES1 'Bastan_HesabHaye_Sod_Zyany'; the result again replaces
                // dtSearch.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "fmKala");

                if (dtSearch.Rows.Count > 0)
                {
                    TTedad_Aval_Dore.ReadOnly = true;
                    TGimat_Fi_Aval_Dore.ReadOnly = true;
                    cmbAnbar.Enabled = false;
                }

                // Any exception in the load, such as a parse or cast failure or a missing row, is
                // reported by the catch below. The fields then stay partly filled and Action_Kala
                // is not set to "Edit".
                try
                {
                    if (DGKala.Rows.Count > 0)
                    {
                        // The ID is read from DGKala.CurrentRow rather than e.RowIndex; this first
                        // query only confirms the row still exists in tbl_Kala.
                        dtSearch = anbar_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString());

                        // A missing row shows a message and returns, leaving the cleared fields
                        // and the previous mode in place.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کالا توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }



                        // The INNER JOINs to tbl_G_Tee and tbl_Users mean a record without a
                        // matching group or user returns no row and gets the same "deleted"
                        // message. The LEFT JOIN to tbl_Anbar adds no selected columns.
                        dtOld_Kala = kala_class.select(@"select tbl_Kala.*,tbl_G_Tee.Ful_Bach_Nam,tbl_Users.Username
                                                        from tbl_Kala
                                                        INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee=tbl_G_Tee.ID_tbl_G_Tee 
                                                        LEFT JOIN tbl_Anbar ON tbl_Kala.Avl_ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                                                        INNER JOIN tbl_Users ON tbl_Kala.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                        where ID_tbl_Kala=" + DGKala["ID_tbl_Kala", DGKala.CurrentRow.Index].Value.ToString());

                        if (dtOld_Kala.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کالا توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }




                        TTedad_Aval_Dore.Text = dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString();
                        TGimat_Fi_Aval_Dore.Text = dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString();
                        // Total opening value is quantity times unit price, for example 12 × 2500
                        // = 30000; double.Parse uses the current culture's number format.
                        TGimat_Kol_Aval_Dore.Text = (double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) * double.Parse(dtOld_Kala.Rows[0]["Avl_Fii_Kala"].ToString())).ToString();
                        // A DBNull store ID becomes "" after ToString, and int.Parse then throws
                        // into the catch.
                        cmbAnbar.SelectedValue = int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString());

                        // These globals carry the record's group name and ID beyond this form.
                        GlobalVars.Global_Ful_Bach_Nam = dtOld_Kala.Rows[0]["Ful_Bach_Nam"].ToString();
                        GlobalVars.Global_ID_tbl_G_Tee = int.Parse(dtOld_Kala.Rows[0]["ID_tbl_G_Tee"].ToString());




                        cmbKala_Selected_Group.Text = dtOld_Kala.Rows[0]["Ful_Bach_Nam"].ToString();
                        TSelected_ID_tbl_G_Tee_Selected.Text = dtOld_Kala.Rows[0]["ID_tbl_G_Tee"].ToString();

                        TName_Kala.Text = dtOld_Kala.Rows[0]["Name_Kala"].ToString();
                        TCode_Kala.Text = dtOld_Kala.Rows[0]["Code_Kala"].ToString();
                        TShenase_Kala.Text = dtOld_Kala.Rows[0]["Shenase_Kala"].ToString();
                        TDesc_Shenase_Kala.Text = dtOld_Kala.Rows[0]["Desc_Shenase_Kala"].ToString();

                        txtBarCode_Kala1.Text = dtOld_Kala.Rows[0]["BarCode_Kala"].ToString();
                        txtBarCode_Kala2.Text = dtOld_Kala.Rows[0]["BarCode_Kala2"].ToString();
                        txtBarCode_Kala3.Text = dtOld_Kala.Rows[0]["BarCode_Kala3"].ToString();
                        txtBarCode_Kala4.Text = dtOld_Kala.Rows[0]["BarCode_Kala4"].ToString();

                        // The direct bool casts on this and the other flag columns throw
                        // InvalidCastException on DBNull, which the catch reports.
                        chkAlw_To_Mnus.Checked = (bool)dtOld_Kala.Rows[0]["Alw_To_Mnus"];
                        TTedad_Hadagal_Kala.Text = dtOld_Kala.Rows[0]["T_Hadg_Kala"].ToString();
                        TTedad_Hadaksar_Kala.Text = dtOld_Kala.Rows[0]["T_Hadks_Kala"].ToString();
                        cmbTp_G_F_Kala.Text = dtOld_Kala.Rows[0]["Tp_G_F_Kala"].ToString().Trim();

                        chkTakhfif_Satry_Forosh_Nadarad.Checked = (bool)dtOld_Kala.Rows[0]["T_KH_S_F"];
                        chkForosh_Payin_Kharid_Nabashad.Checked = (bool)dtOld_Kala.Rows[0]["Fo_Payn_Kh_No"];
                        TPrice_Kharid_Kala.Text = dtOld_Kala.Rows[0]["Price_Kharid_Kala"].ToString();
                        TPrice_Forosh_Kala.Text = dtOld_Kala.Rows[0]["Price_Forosh_Kala"].ToString();
                        // The average-price boxes are set to empty text here, while the reset
                        // above set them to "0".
                        TMiyangin_Price_Kharid_Kala.Text = "";
                        TMiyangin_Price_Forosh_Kala.Text = "";
                        TDarsad_Avarez.Text = dtOld_Kala.Rows[0]["D_Av_Kala"].ToString();
                        TDarsad_Maliyat.Text = dtOld_Kala.Rows[0]["D_Ma_Kala"].ToString();
                        chkMoaf_Malyat_Avarez_Kharid.Checked = (bool)dtOld_Kala.Rows[0]["MO_Az_KH_Kala"];
                        chkMoaf_Malyat_Avarez_Forosh.Checked = (bool)dtOld_Kala.Rows[0]["MO_Az_FO_Kala"];

                        TD_S_Kala.Text = dtOld_Kala.Rows[0]["D_S_Kala"].ToString();
                        TD_E_Kala.Text = dtOld_Kala.Rows[0]["D_E_Kala"].ToString();
                        TModel_Kala.Text = dtOld_Kala.Rows[0]["Model_Kala"].ToString();
                        TMakane_Kala.Text = dtOld_Kala.Rows[0]["Makan_Kala"].ToString();
                        TSazande_Kala.Text = dtOld_Kala.Rows[0]["Sazande_Kala"].ToString();
                        TFanni_Kala.Text = dtOld_Kala.Rows[0]["Fanni_Kala"].ToString();
                        TDescript_Kala.Text = dtOld_Kala.Rows[0]["Descript_Kala"].ToString();
                        TVazn_Kala.Text = dtOld_Kala.Rows[0]["Vz_Kala"].ToString();
                        TMahalle_Garargiry_Kala.Text = dtOld_Kala.Rows[0]["M_Grar_Kala"].ToString();

                        // St_Kala true selects the active radio button and false selects the
                        // passive one.
                        if ((bool)dtOld_Kala.Rows[0]["St_Kala"])
                            rdo_Active_Kala.Checked = true; //فعال
                        else
                            rdo_Passive_Kala.Checked = true;//غيرفعال





                        // A DBNull Pic_Kala gives "" from ToString, so only a stored value takes
                        // this branch. The raw bytes are kept in FirstLoad_pic_Kala as they were
                        // loaded.
                        if (dtOld_Kala.Rows[0]["Pic_Kala"].ToString() != null && dtOld_Kala.Rows[0]["Pic_Kala"].ToString() != "")
                        {
                            FirstLoad_pic_Kala = (byte[])dtOld_Kala.Rows[0]["Pic_Kala"];
                            MemoryStream mem = new MemoryStream(FirstLoad_pic_Kala);
                            pic_Kala.Image = Image.FromStream(mem);
                            mem.Dispose();
                        }
                        else { pic_Kala.Image = null; }





                        foreach (DataGridViewRow item in DGAnbar_Mortabet.Rows)
                        {
                            if (item.Cells["clmSelect_Anbar"].Value != null) item.Cells["clmSelect_Anbar"].Value = null;

                            if (item.Cells["Selected_Anbar_Pishfarz"].Value != null) item.Cells["Selected_Anbar_Pishfarz"].Value = null;

                        }



                        // ID_tbl_AnbarHa is a '-'-separated ID list, for example "3-7-12" becomes
                        // {"3","7","12"}. Every DGAnbar_Mortabet row whose ID_tbl_Anbar1 text
                        // equals an entry exactly is ticked, so a value like " 7" would not match.
                        string[] arrList = dtOld_Kala.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                        for (int x = 0; x < arrList.Length; x++)
                        {
                            for (int y = 0; y < DGAnbar_Mortabet.Rows.Count; y++)
                            {

                                if (DGAnbar_Mortabet.Rows[y].Cells["ID_tbl_Anbar1"].Value.ToString() == arrList[x])
                                {
                                    DGAnbar_Mortabet.Rows[y].Cells["clmSelect_Anbar"].Value = true;
                                    DGAnbar_Mortabet.Rows[y].Cells["clmSelect_Anbar"].Selected = true;
                                }

                                // The default-store test sits inside the outer loop, so it repeats
                                // once per list entry with the same result; it ticks the row
                                // matching ID_tbl_A_P.
                                if (DGAnbar_Mortabet.Rows[y].Cells["ID_tbl_Anbar1"].Value.ToString() == dtOld_Kala.Rows[0]["ID_tbl_A_P"].ToString())
                                {
                                    DGAnbar_Mortabet.Rows[y].Cells["Selected_Anbar_Pishfarz"].Value = true;
                                    DGAnbar_Mortabet.Rows[y].Cells["Selected_Anbar_Pishfarz"].Selected = true;
                                }
                            }
                        }






                        // Fills the main unit and dgVahed from dtOld_Kala, so this call must stay
                        // after dtOld_Kala is loaded.
                        Vahede_Farei_For_Kala();


                        // Global_ID_tbl_Kala is 0 outside the loop and holds the linked item ID
                        // only while that row's store list is built.
                        GlobalVars.Global_ID_tbl_Kala = 0;


                        // Each tbl_J_K row whose ID_tbl_KH_K is this record becomes one DGJayeze
                        // row.
                        dtSearch = Jayeze_kala_class.select("select * from tbl_J_K where ID_tbl_KH_K=" + long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString()));
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // Nine placeholder values; the null fifth value belongs to the combo
                            // cell at index 4, which is given a data source below.
                            DGJayeze.Rows.Add("", "", "", "", null, "", "", "", "");
                            DGJayeze["T_KH_K_DGJayeze", i].Value = dtSearch.Rows[i]["T_KH_K"].ToString();
                            DGJayeze["T_K_ToJ_DGJayeze", i].Value = dtSearch.Rows[i]["T_K_ToJ"].ToString();
                            DGJayeze["ID_tbl_KH_K_DGJayeze", i].Value = dtSearch.Rows[i]["ID_tbl_KH_K"].ToString();
                            DGJayeze["ID_tbl_K_ToJ_DGJayeze", i].Value = dtSearch.Rows[i]["ID_tbl_K_ToJ"].ToString();
                            DGJayeze["ID_tbl_J_K_DGJayeze", i].Value = dtSearch.Rows[i]["ID_tbl_J_K"].ToString();

                            // Looks up the code and name of the linked ID_tbl_K_ToJ item; if that
                            // item has no row, Rows[0] throws into the catch.
                            dtSearch1 = Jayeze_kala_class.select(@"select Code_Kala,Name_Kala from tbl_Kala 
                                                                where ID_tbl_Kala=" + long.Parse(dtSearch.Rows[i]["ID_tbl_K_ToJ"].ToString()));
                            DGJayeze["Code_Kala_DGJayeze", i].Value = dtSearch1.Rows[0]["Code_Kala"].ToString();
                            DGJayeze["Name_Kala_DGJayeze", i].Value = dtSearch1.Rows[0]["Name_Kala"].ToString();



                            // Load_cmbAnbar_DGJayeze is called with the global set to the linked
                            // item, and it leaves its result in Lists_cmbAnbar_Array, which
                            // becomes this row's combo source.
                            GlobalVars.Global_ID_tbl_Kala = long.Parse(dtSearch.Rows[i]["ID_tbl_K_ToJ"].ToString());
                            Load_cmbAnbar_DGJayeze();
                            DataGridViewComboBoxCell cmbx = DGJayeze.Rows[i].Cells[4] as DataGridViewComboBoxCell;
                            cmbx.DataSource = Lists_cmbAnbar_Array;
                            // The first store is preselected only when the list is non-empty;
                            // otherwise the cell stays null and reading its value below throws
                            // into the catch.
                            if (Lists_cmbAnbar_Array.Length > 0)
                                DGJayeze["cmbAnbar_DGJayeze", i].Value = Lists_cmbAnbar_Array[0];



                            // Maps the chosen store name back to its ID by Name_Anbar with quotes
                            // doubled; if several stores share a name, the first returned row is
                            // used.
                            dtSearch1 = anbar_class.select(@"select ID_tbl_Anbar from tbl_Anbar 
                                                        where Name_Anbar=N'" + DGJayeze["cmbAnbar_DGJayeze", i].Value.ToString().Replace("'", "''") + "'");
                            DGJayeze["ID_tbl_Anbar_DGJayeze", i].Value = dtSearch1.Rows[0]["ID_tbl_Anbar"].ToString();

                            GlobalVars.Global_ID_tbl_Kala = 0;
                        }
                        // Entering Edit mode enables Save, Delete and Cancel and disables DGKala
                        // and the search box, so another record cannot be picked; this method does
                        // not re-enable them.
                        btnSave_Kala.Enabled = true;
                        btnDel_Kala.Enabled = true;
                        btnCancel_Kala.Enabled = true;
                        Action_Kala = "Edit";

                        DGKala.Enabled = false;
                        TSearch_Kala_Name.Enabled = false;

                    }
                }
                catch (Exception ex)
                {

                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        #endregion


        /// <summary>
        /// Writes a 1-based row number into column 0 of the row being formatted, so row index 0
        /// shows 1; it runs on every formatting event for the grid's cells.
        /// </summary>
        private void DGAnbar_Mortabet_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGAnbar_Mortabet.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }






        #region Vahede_Farei_For_Kala

        /// <summary>
        /// Loads the record's units. The first tbl_Zarayeb row supplies the main unit for
        /// cmbVahed_Kala and the Old_ IDs. All tbl_Zarayeb rows for the record, joined on their
        /// secondary unit, then fill dgVahed through Add_Row_Vahede_Farei_For_Kala. Both queries
        /// key on dtOld_Kala's ID_tbl_Kala.
        /// </summary>
        private void Vahede_Farei_For_Kala()
        {
            try
            {

                // With AutoGenerateColumns off, only the grid's predefined columns are used.
                dgVahed.AutoGenerateColumns = false;

                dtSearch = kala_class.select(@"select ID_tblVahede_Asli,ID_tbl_Zarayeb from tbl_Zarayeb 
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());
                // If the record has no tbl_Zarayeb row, Rows[0] throws and the catch shows the
                // message before dgVahed is touched.
                cmbVahed_Kala.SelectedValue = int.Parse(dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString());
                Old_ID_tblVahede_Kala = int.Parse(dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString());
                Old_ID_tbl_Zarayeb = int.Parse(dtSearch.Rows[0]["ID_tbl_Zarayeb"].ToString());




                dtVahede_Farei_For_Kala = kala_class.select(@"select tbl_Zarayeb.*,Vahede_Name from tbl_Zarayeb 
                                                              inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                                              where ID_tbl_Kala=" + dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString());

                for (int i = 0; i < dtVahede_Farei_For_Kala.Rows.Count; i++)
                {
                    // Rows whose ID_tblVahede_Farei is 0 or less add no grid row.
                    if (int.Parse(dtVahede_Farei_For_Kala.Rows[i]["ID_tblVahede_Farei"].ToString()) > 0)
                    {
                        Add_Row_Vahede_Farei_For_Kala(dtVahede_Farei_For_Kala.Rows[i]["ID_tblVahede_Farei"].ToString());
                        dgVahed["Zarib", i].Value = dtVahede_Farei_For_Kala.Rows[i]["Zarib"].ToString();
                        dgVahed["Is_Fixed", i].Value = dtVahede_Farei_For_Kala.Rows[i]["Is_Fixed"].ToString();
                        dgVahed["Dc_Zarib", i].Value = dtVahede_Farei_For_Kala.Rows[i]["Dc_Zarib"].ToString();

                        dgVahed["ID_tblVahede_Kala1", i].Value = dtVahede_Farei_For_Kala.Rows[i]["ID_tblVahede_Farei"].ToString();
                        dgVahed["ID_tbl_Zarayeb", i].Value = dtVahede_Farei_For_Kala.Rows[i]["ID_tbl_Zarayeb"].ToString();
                        // Loaded unit names are made read-only, while rows added from btnAdd_Vahed
                        // stay editable.
                        dgVahed["Vahede_Name1", i].ReadOnly = true;
                    }
                }

            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }


        /// <summary>
        /// Appends one dgVahed row with defaults and binds its column-0 combo to every Vahede_Name
        /// in tblVahede_Kala, re-read on each call. An argument of "0" selects the first name; any
        /// other ID is parsed with long.Parse and its name looked up. This call overwrites
        /// dtSearch.
        /// </summary>
        private void Add_Row_Vahede_Farei_For_Kala(string ID_tblVahede_Kala_str)
        {
            try
            {
                dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala");

                arr_Vahed = new string[dtSearch.Rows.Count];

                for (int i = 0; i < dtSearch.Rows.Count; i++)
                    arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();

                // Six defaults for the grid's columns in order; the null first value is the combo
                // cell filled just below.
                dgVahed.Rows.Add(null, "0", "False", "", "0", "0");

                DataGridViewComboBoxCell cmbx = dgVahed.Rows[dgVahed.Rows.Count - 1].Cells[0] as DataGridViewComboBoxCell;
                cmbx.DataSource = arr_Vahed;

                // For "0", an empty unit table makes arr_Vahed[0] throw, and the catch reports it
                // without selecting a unit.
                if (ID_tblVahede_Kala_str == "0")
                    dgVahed["Vahede_Name1", dgVahed.Rows.Count - 1].Value = arr_Vahed[0];
                else
                {
                    // The looked-up name comes from the same table as arr_Vahed, so it is one of
                    // the combo's own items.
                    dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_tblVahede_Kala_str).ToString());
                    dgVahed["Vahede_Name1", dgVahed.Rows.Count - 1].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                }

            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


            }
        }
        #endregion


        /// <summary>
        /// A null result for "chkVahedPro" from GetSubSystems disables the button and returns, so
        /// no row is added on this or any later click. Otherwise a blank unit row defaulting to the
        /// first unit name is appended.
        /// </summary>
        private void btnAdd_Vahed_Click(object sender, EventArgs e)
        {
            DataRow chk_vahedPro = GlobalVars.userr_class.GetSubSystems("chkVahedPro");
            if (chk_vahedPro == null)
            {
                btnAdd_Vahed.Enabled = false;
                return;
            }
            Add_Row_Vahede_Farei_For_Kala("0");


        }
    }
}
