/*
 * Handles two actions on the chart-of-accounts form: saving which nodes of treeSarfasl belong to
 * the category selected in treeTabage, and opening the matching entry form from the context menu
 * of treeSarfasl. The save path checks that the category still exists and passes
 * Chek_AllReady_Updated against dt_Old_Update. It then refuses to untick any linked depth-2 or
 * depth-3 node that already has rows in tbl_S2. Only after that does it delete every link of the
 * category and insert one row per ticked node. The add path reads the account from
 * dtSelected_Sarfasl, resets GlobalVars.Update_Action to "cancel", and mostly reloads through
 * frmTreeView_Sarfasl_Load only when a dialog leaves it at "ok".
 */
using ClassLayer;
using EvlaLix.Etelaate_Paye;

using System;
using System.Windows.Forms;

namespace EvlaLix.SarFasl
{
    public partial class frmTreeView_Sarfasl : Form
    {
        #region EVENTS
        /// <summary>
        /// Works in two passes over treeSarfasl. The first pass only reads the database and may
        /// abort. The second deletes the category's links and writes them again from the tick
        /// state. Nothing is written unless every check in the first pass succeeds.
        /// </summary>
        private void btnUpdate_Tabage_Hesab_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeTabage.SelectedNode == null) return;
                // The button does nothing while treeTabage is enabled, so saving only works after
                // the category tree has been disabled elsewhere.
                if (treeTabage.Enabled) return;
                // The node Name holds the category ID. A non-numeric Name makes long.Parse throw,
                // and the catch below reports it.
                dtSearch = sarfasl_class.select("select ID_tbl_Tbg_Sarfasl from tbl_Tbg_Sarfasl where ID_tbl_Tbg_Sarfasl=" + long.Parse(treeTabage.SelectedNode.Name));
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طبقه حساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    frmTreeView_Sarfasl_Load(null, null);
                    return;
                }
                // When the snapshot check fails, the form is reloaded and the save is dropped
                // without any message from this handler.
                if (!Link_Tabage_Sarfasl_class.Chek_AllReady_Updated(dt_Old_Update, long.Parse(treeTabage.SelectedNode.Name))) 
                {
                    frmTreeView_Sarfasl_Load(null, null); 
                    return; 
                }
                // Every return after this point resets the cursor, and so does the catch.
                this.Cursor = Cursors.WaitCursor;
                // Validation looks only at depth-2 and depth-3 nodes. Unticking a depth-0 or
                // depth-1 node is never blocked.
                for (int i = 0; i < treeSarfasl.Nodes.Count; i++)
                {
                    for (int m = 0; m < treeSarfasl.Nodes[i].Nodes.Count; m++)
                    {
                        for (int r = 0; r < treeSarfasl.Nodes[i].Nodes[m].Nodes.Count; r++)
                        {
                            // An unticked node that was never linked makes the next query return
                            // no rows and passes. Only a node that is linked now and is being
                            // unticked goes on to the tbl_S2 lookup.
                            if (!treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Checked) 
                            { arr = treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Name.Split('/');
                                dtSearch = sarfasl_class.select(@"select ID_tbl_Lnk_Tbg_Sarfasl from tbl_Lnk_Tbg_Sarfasl
                                                                  where Type_tbl=N'tbl_Sarfasl' AND ID_tbl=" + long.Parse(arr[1]) + " and ID_tbl_Tbg_Sarfasl=" + long.Parse(treeTabage.SelectedNode.Name));
                                if (dtSearch.Rows.Count > 0) 
                                { arr = treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Text.Split('_');
                                    dtSearch = sarfasl_class.select(@"select ID_tbl_S2 from tbl_S2
                                                                  where Created_By_Tb_N_S2=N'tbl_S1' AND Code_HsMt_S2=N'" + arr[0].Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0,"مجاز به برداشتن تیک عضویت برای این طبقه حساب را ندارید، سندی برای حساب معین انتخاب شده به ثبت رسیده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        this.Cursor = Cursors.Default; return;
                                    }
                                
                                }
                            }
                            // This child loop runs whether or not the depth-2 parent is ticked, so
                            // children under an unticked parent are still validated.
                            for (int aa = 0; aa < treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Nodes.Count; aa++)
                            {
                                if (!treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Nodes[aa].Checked)
                                {
                                    // A depth-3 Name has the form "type/id". arr[0] is the table
                                    // name, used as Type_tbl in the link lookup. arr[1] is the row
                                    // ID.
                                    arr = treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Nodes[aa].Name.Split('/');
                                    dtSearch = sarfasl_class.select(@"select ID_tbl_Lnk_Tbg_Sarfasl from tbl_Lnk_Tbg_Sarfasl
                                                                  where Type_tbl=N'" + arr[0].Replace("'", "''") + "' AND ID_tbl=" + long.Parse(arr[1]) + " and ID_tbl_Tbg_Sarfasl=" + long.Parse(treeTabage.SelectedNode.Name));
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        arr = treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Nodes[aa].Name.Split('/');
                                        // The tbl_S2 match here uses the table name and ID from
                                        // the node Name, unlike the depth-2 check, which matches
                                        // by code from Text.
                                        dtSearch = sarfasl_class.select(@"select ID_tbl_S2 from tbl_S2
                                                                  where Created_By_Tb_N_S2=N'tbl_S1' AND Name_tbl_Self_Hesab_S2=N'" + arr[0].Replace("'", "''") + "' AND ID_tbl_Self_Hesab_S2=" + long.Parse(arr[1]));
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به برداشتن تیک عضویت برای این طبقه حساب را ندارید، سندی برای حساب تفصیل انتخاب شده به ثبت رسیده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            this.Cursor = Cursors.Default; return;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

                // From here the links are rebuilt. All rows of this category are deleted first,
                // then the loops below insert one row per ticked node.
                Link_Tabage_Sarfasl_class._ID_tbl_Tbg_Sarfasl = int.Parse(treeTabage.SelectedNode.Name);
                Link_Tabage_Sarfasl_class.Delete_BY_ID_tbl_Tbg_Sarfasl();
                ShamsiDate dt = new ShamsiDate();
                // The time is captured once, so every inserted row shares the same time. The date
                // is converted again for each row.
                string TimeUp = DateTime.Now.ToString("HH:mm:ss");
                for (int i = 0; i < treeSarfasl.Nodes.Count; i++)
                {
                    // Depth-0, depth-1 and depth-2 nodes are each inserted on their own tick,
                    // whatever their parent's state, and always with Type_tbl "tbl_Sarfasl".
                    if (treeSarfasl.Nodes[i].Checked)
                    {
                        // For these levels only arr[1], the ID, is used from the "x/id" Name.
                        arr = treeSarfasl.Nodes[i].Name.Split('/');
                        Link_Tabage_Sarfasl_class._ID_tbl_Tbg_Sarfasl = int.Parse(treeTabage.SelectedNode.Name);
                        Link_Tabage_Sarfasl_class._ID_tbl = long.Parse(arr[1]);
                        Link_Tabage_Sarfasl_class._Type_tbl = "tbl_Sarfasl";
                        // The first row of GlobalVars.dtPermissionUser supplies the user ID for
                        // both the creator and updater fields.
                        Link_Tabage_Sarfasl_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        Link_Tabage_Sarfasl_class._Dt_Up = dt.miladi_to_shamsi(DateTime.Now);
                        Link_Tabage_Sarfasl_class._Tm_Up = TimeUp;
                        Link_Tabage_Sarfasl_class._ID_tbl_Users_Up = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // Link_Tabage_Sarfasl_class is one shared object. Insert writes whatever
                        // its properties hold at that moment, which is why every property is
                        // reassigned before each call.
                        Link_Tabage_Sarfasl_class.Insert();
                    }
                    for (int m = 0; m < treeSarfasl.Nodes[i].Nodes.Count; m++)
                    {
                        if (treeSarfasl.Nodes[i].Nodes[m].Checked)
                        {
                            arr = treeSarfasl.Nodes[i].Nodes[m].Name.Split('/');
                            Link_Tabage_Sarfasl_class._ID_tbl_Tbg_Sarfasl = int.Parse(treeTabage.SelectedNode.Name);
                            Link_Tabage_Sarfasl_class._ID_tbl = long.Parse(arr[1]);
                            Link_Tabage_Sarfasl_class._Type_tbl = "tbl_Sarfasl";
                            Link_Tabage_Sarfasl_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            Link_Tabage_Sarfasl_class._Dt_Up = dt.miladi_to_shamsi(DateTime.Now);
                            Link_Tabage_Sarfasl_class._Tm_Up = TimeUp;
                            Link_Tabage_Sarfasl_class._ID_tbl_Users_Up = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            Link_Tabage_Sarfasl_class.Insert();
                        }
                        for (int r = 0; r < treeSarfasl.Nodes[i].Nodes[m].Nodes.Count; r++)
                        {
                            if (treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Checked)
                            {
                                arr = treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Name.Split('/');
                                Link_Tabage_Sarfasl_class._ID_tbl_Tbg_Sarfasl = int.Parse(treeTabage.SelectedNode.Name);
                                Link_Tabage_Sarfasl_class._ID_tbl = long.Parse(arr[1]);
                                Link_Tabage_Sarfasl_class._Type_tbl = "tbl_Sarfasl";
                                Link_Tabage_Sarfasl_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                Link_Tabage_Sarfasl_class._Dt_Up = dt.miladi_to_shamsi(DateTime.Now);
                                Link_Tabage_Sarfasl_class._Tm_Up = TimeUp;
                                Link_Tabage_Sarfasl_class._ID_tbl_Users_Up = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                Link_Tabage_Sarfasl_class.Insert();
                                // Child rows are written when their depth-2 parent is ticked and
                                // the child itself is ticked.
                                for (int aa = 0; aa < treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Nodes.Count; aa++)
                                {
                                    if (!treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Nodes[aa].Checked) continue;
                                    arr = treeSarfasl.Nodes[i].Nodes[m].Nodes[r].Nodes[aa].Name.Split('/');
                                    Link_Tabage_Sarfasl_class._ID_tbl_Tbg_Sarfasl = int.Parse(treeTabage.SelectedNode.Name);
                                    Link_Tabage_Sarfasl_class._ID_tbl = long.Parse(arr[1]);
                                    // Unlike the levels above, the row type comes from the node
                                    // Name, so child rows can point at tables other than
                                    // tbl_Sarfasl.
                                    Link_Tabage_Sarfasl_class._Type_tbl = arr[0];
                                    Link_Tabage_Sarfasl_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                    Link_Tabage_Sarfasl_class._Dt_Up = dt.miladi_to_shamsi(DateTime.Now);
                                    Link_Tabage_Sarfasl_class._Tm_Up = TimeUp;
                                    Link_Tabage_Sarfasl_class._ID_tbl_Users_Up = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                    Link_Tabage_Sarfasl_class.Insert();
                                }
                            }
                        }
                    }
                }
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ".طبقه حساب ها با موفقیت ثبت گردید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // On success, control passes to the same handler as the cancel button.
                btnCancel_Click(null, null);
            }
            catch (Exception ex)
            {
                // The exception text is shown as is. Rows already deleted or inserted before the
                // failure are left as they are by this handler.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the menu label by the depth of the selected node: depth 0 for a general account, 1
        /// for a subsidiary, 2 for a detail account, and the generic label when nothing is
        /// selected. At depth 3 the label keeps whatever text the previous opening set.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (treeSarfasl.SelectedNode == null) itmAdd_Hesab.Text = "اضافه کردن حساب";
            else if (treeSarfasl.SelectedNode.Level == 0) itmAdd_Hesab.Text = "اضافه کردن حساب کل";
            else if (treeSarfasl.SelectedNode.Level == 1) itmAdd_Hesab.Text = "اضافه کردن حساب معین";
            else if (treeSarfasl.SelectedNode.Level == 2) itmAdd_Hesab.Text = "اضافه کردن حساب تفصیل";
            else if (treeSarfasl.SelectedNode.Level == 3) { }
        }

        /// <summary>
        /// Opens a form for adding an account under the selected node. The form depends on the
        /// node's depth, and at depth 2 also on the selected account's code. The account data comes
        /// from the first row of dtSelected_Sarfasl, not from the tree node. There is no try block
        /// here, so an empty table or a bad value throws out of the handler.
        /// </summary>
        private void itmAdd_Hesab_Click(object sender, EventArgs e)
        {
            // This is reset before any branch, so a dialog that closes without setting "ok" does
            // not trigger a reload. Selecting nothing, or a depth-3 node, does nothing else.
            GlobalVars.Update_Action = "cancel";
            if (treeSarfasl.SelectedNode == null) return;
            if (treeSarfasl.SelectedNode.Level == 0)
            {
                frmBase_Kole base_kol = new frmBase_Kole(int.Parse(dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString()),
                    dtSelected_Sarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString(),
                    dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString(),
                    dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString(),
                    dtSelected_Sarfasl.Rows[0]["User_Allow_ToDelete"].ToString());
                base_kol.ShowDialog();
                if (GlobalVars.Update_Action == "ok") frmTreeView_Sarfasl_Load(null, null);
            }
            else if (treeSarfasl.SelectedNode.Level == 1)
            {
                // This branch passes TNameKamel_Sarfasl.Text as the last argument, where the
                // depth-0 branch passes User_Allow_ToDelete.
                frmBase_Moein Moein = new frmBase_Moein(int.Parse(dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString()),
                    dtSelected_Sarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString(),
                    dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString(),
                    dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString(),
                    TNameKamel_Sarfasl.Text);
                Moein.ShowDialog();
                if (GlobalVars.Update_Action == "ok") frmTreeView_Sarfasl_Load(null, null);
            }
            else if (treeSarfasl.SelectedNode.Level == 2)
            {

                // Depth-2 accounts are routed by exact code. The first matching branch wins, and
                // any code not listed falls through to the Tafsir_Pazir test.
                if (dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110101")
                {
                    new frmBank_Shobe_Hesab("Hesab", 0).ShowDialog();
                    // This branch reloads after the dialog without checking Update_Action.
                    frmTreeView_Sarfasl_Load(null, null);
                }
                else if (dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110105")
                {
                    new frmTankhah(0).ShowDialog();
                    if (GlobalVars.Update_Action == "ok") frmTreeView_Sarfasl_Load(null, null);
                }
                else if (dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110103")
                {
                    new frmSandog(0).ShowDialog();
                    if (GlobalVars.Update_Action == "ok") frmTreeView_Sarfasl_Load(null, null);
                }
                else if (dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110301" ||
                    dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "210101" ||
                    dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "210209")
                {
                    new Etelaate_Paye.frmNew_TarafHesab(0).ShowDialog();
                    if (GlobalVars.Update_Action == "ok") frmTreeView_Sarfasl_Load(null, null);
                }
                else if (dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "310101")
                {
                    GlobalVars.Update_Action = "cancel";
                    new frmSarmaye_Avalye(0).ShowDialog();
                    if (GlobalVars.Update_Action == "ok") frmTreeView_Sarfasl_Load(null, null);
                }
                else if (dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110501" ||
                    dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110502" || dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110504"
                    || dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110506")

                {
                    // Show is non-modal, so the Update_Action check below runs as soon as the form
                    // opens, not when it closes.
                    new fmKala("Anbar").Show();
                    if (GlobalVars.Update_Action == "ok") frmTreeView_Sarfasl_Load(null, null);
                }
                else if (!Convert.ToBoolean(dtSelected_Sarfasl.Rows[0]["Tafsir_Pazir"].ToString()))
                { FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین انتخاب شده تفصیل پذیر نمی باشد، جهت تغییر وضعیت حساب معین به فرم تعریف سرفصل های حسابداری مراجعه نمایید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
                else
                {
                    frmBase_Tafsil1 tafsil = new frmBase_Tafsil1(int.Parse(dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString()),
                        dtSelected_Sarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString(),
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString(),
                        dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString(),
                        TNameKamel_Sarfasl.Text);
                    tafsil.ShowDialog();
                    // Like the bank branch, this reloads after the dialog closes, whatever the
                    // dialog reported.
                    frmTreeView_Sarfasl_Load(null, null);
                }
            }
        }
        #endregion
    }

}
