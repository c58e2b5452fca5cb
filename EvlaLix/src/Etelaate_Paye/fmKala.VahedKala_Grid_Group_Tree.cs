/*
 * Runs two panels of the goods form: the grid of goods units and the tree of goods groups. Unit
 * rows are searched by name, loaded for editing, or deleted once tbl_Zarayeb shows no goods using
 * them as a main or sub unit. Groups are tbl_G_Tee rows linked through G_Parnt_Cod, where 0 marks
 * a top group, and they are shown three levels deep under a fixed root node. Selecting a node puts
 * its path in TGroupName_Selected and its ID in TID_tbl_G_Tee_Selected. Save, edit and delete read
 * those two boxes together with Action_Group, which Load_Group_Tree and node selection reset to
 * New. Many handlers put query results in the shared dtSearch field and overwrite it each time.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using MsgBox = FarsiMessageBox.MsgBox;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Factor;
using static ClassLayer.GlobalVars;
using FarsiMessageBox;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {
        /// <summary>
        /// Runs on any cell click in the unit grid. It first reads the row's ID back from the
        /// table, then either deletes the unit, when the delete column cell is the one selected, or
        /// loads the unit into the edit boxes and locks the grid.
        /// </summary>
        private void dgVahede_Kala_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give a RowIndex of -1, and an empty grid has no current row to
                // read.
                if (dgVahede_Kala.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                dtSearch = anbar_class.select(@"select ID_tblVahede_Kala from tblVahede_Kala where ID_tblVahede_Kala=" + dgVahede_Kala["ID_tblVahede_Kala", dgVahede_Kala.CurrentRow.Index].Value.ToString());
                // An empty result means the unit was removed from the table after the grid was
                // filled.
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد کالا توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Only a click in the delete column leads to deletion; a click in any other column
                // falls through to edit mode below.
                if (dgVahede_Kala["clmDel1", dgVahede_Kala.CurrentRow.Index].Selected == true)
                {
                    // A null row means the user lacks the unit delete permission. The check runs
                    // before the confirmation, so such users never see the question.
                    DataRow permission = userr_class.GetUserPermission("itmVahede_Del");
                    if (permission == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف واحد کالا را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    DialogResult result = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The removal steps run only when the dialog returns No. Any other result
                    // skips to the return below and changes nothing.
                    if (result == DialogResult.No)
                    {
                        // A unit still named as a main unit (ID_tblVahede_Asli) of any goods in
                        // tbl_Zarayeb cannot be removed. Only the first matching goods name is
                        // reported.
                        dtSearch = anbar_class.select(@"select Name_Kala from tbl_Zarayeb
                                                        inner join tbl_Kala on tbl_Zarayeb.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                        where ID_tblVahede_Asli=" + dgVahede_Kala["ID_tblVahede_Kala", dgVahede_Kala.CurrentRow.Index].Value.ToString());

                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, " مجاز به حذف این واحد نمی باشید، از این واحد در کالای " + dtSearch.Rows[0]["Name_Kala"].ToString() + " به عنوان واحد اصلی استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The same check runs for the sub unit column ID_tblVahede_Farei. Both
                        // queries must come back empty before Delete runs.
                        dtSearch = anbar_class.select(@"select Name_Kala from tbl_Zarayeb
                                                        inner join tbl_Kala on tbl_Zarayeb.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                        where ID_tblVahede_Farei=" + dgVahede_Kala["ID_tblVahede_Kala", dgVahede_Kala.CurrentRow.Index].Value.ToString());

                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, " مجاز به حذف این واحد نمی باشید، از این واحد در کالای " + dtSearch.Rows[0]["Name_Kala"].ToString() + " به عنوان واحد فرعی استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Delete takes the ID from the _ID_tblVahede_Kala property, so the
                        // property is set first.
                        vahedeKala_class._ID_tblVahede_Kala = int.Parse(dgVahede_Kala["ID_tblVahede_Kala", dgVahede_Kala.CurrentRow.Index].Value.ToString());
                        vahedeKala_class.Delete();

                        DataGridViewRow RemoveRow = dgVahede_Kala.Rows[dgVahede_Kala.CurrentRow.Index];
                        dgVahede_Kala.Rows.Remove(RemoveRow);

                        // The grid is rebound to the full table, which also drops any name filter
                        // that was in effect.
                        dtVahede_Kala = vahedeKala_class.select(@"select * from tblVahede_Kala");
                        dgVahede_Kala.DataSource = dtVahede_Kala;

                        Clear_VahedeKala_TextBoxes();
                    }

                    return;
                }

                // Edit mode reads the unit's name and its linked tblVahede_Kala_Moadyan ID in one
                // join. If the join yields no row, Rows[0] throws and the catch below shows the
                // message.
                dtSearch = kala_class.select(@"select Vahede_Name,tblVahede_Kala.ID_tblVahede_Kala_Moadyan
                                                    from tblVahede_Kala
                                                    inner join tblVahede_Kala_Moadyan on tblVahede_Kala.ID_tblVahede_Kala_Moadyan=tblVahede_Kala_Moadyan.ID_tblVahede_Kala_Moadyan
                                                    where tblVahede_Kala.ID_tblVahede_Kala=" + dgVahede_Kala["ID_tblVahede_Kala", dgVahede_Kala.CurrentRow.Index].Value.ToString());

                TVahede_Name.Text = dtSearch.Rows[0]["Vahede_Name"].ToString();
                cmbVahed_Modayan.SelectedValue = int.Parse(dtSearch.Rows[0]["ID_tblVahede_Kala_Moadyan"].ToString()); ;
                // After SelectedValue is set from code, the handler is called directly with null
                // arguments, so it runs for the loaded value whatever the combo held before.
                cmbVahed_Modayan_SelectedIndexChanged(null, null);

                TVahede_Name.Focus();

                Old_NameVahede_Kala = TVahede_Name.Text; //برای تشخیص تغییرات نام در زمان ویرایش خوانده شده است
                // With the grid and the search box disabled, the current row and the listed units
                // stay fixed while the unit is being edited.
                dgVahede_Kala.Enabled = false;
                TVahede_Asli_Name_Search.Enabled = false;
                // This marks the unit editor as editing an existing row rather than adding a new
                // one.
                Action_VehedKala = "Edit";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes a 1-based row number into column 0 each time a cell in the row is formatted; for
        /// example, the third displayed row shows 3.
        /// </summary>
        private void dgVahede_Kala_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgVahede_Kala.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Filters the unit grid by a substring of Vahede_Name on every text change. Blank or
        /// whitespace-only text restores the full table.
        /// </summary>
        private void TVahede_Asli_Name_Search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TVahede_Asli_Name_Search.Text.Trim() != "")
                {
                    // Single quotes are doubled, so a typed name that contains an apostrophe stays
                    // inside the N'...' literal. The N prefix keeps Persian text as Unicode.
                    dtSearch = vahedeKala_class.select(@"select * from tblVahede_Kala where Vahede_Name like N'%" + TVahede_Asli_Name_Search.Text.Trim().Replace("'", "''") + "%'");
                    dgVahede_Kala.DataSource = dtSearch;
                }

                if (TVahede_Asli_Name_Search.Text.Trim() == "")
                {
                    // The unfiltered table goes back into dtVahede_Kala, the same field the grid
                    // is bound to after a delete.
                    dtVahede_Kala = vahedeKala_class.select(@"select * from tblVahede_Kala");
                    dgVahede_Kala.DataSource = dtVahede_Kala;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //Function Group_Tree
        private void Load_Group_Tree()
        {
            try
            {
                // Rebuilds the whole tree: a bold root node, then the top groups (G_Parnt_Cod=0),
                // each with its children and grandchildren. It runs one query per parent, so no
                // more than three levels are shown under the root. Afterwards it resets the group
                // editor to New with empty boxes and disabled buttons.
                treeGroup.Nodes.Clear();
                treeGroup.Nodes.Add("گروه ها    ");
                treeGroup.Nodes[0].NodeFont = new Font("Tahoma", 10, FontStyle.Bold);
                dtGroup_Tree = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=0");
                // Ind_Node2 grows by one on each pass of i, so it always points at the top-level
                // node just added for row i.
                int Ind_Node2 = 0;
                for (int i = 0; i < dtGroup_Tree.Rows.Count; i++)
                {
                    treeGroup.Nodes[0].Nodes.Add(dtGroup_Tree.Rows[i]["G_Nam"].ToString());

                    //سطح اول
                    treeGroup.Nodes[0].Nodes[Ind_Node2].NodeFont = new Font("Tahoma", 9, FontStyle.Bold);
                    treeGroup.Nodes[0].Nodes[Ind_Node2].ForeColor = Color.Gray;

                    // Children are queried by the current top group's ID. For example, a top group
                    // with ID 5 loads every row whose G_Parnt_Cod is 5.
                    dtGroup_Tree_Sub1 = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=" + int.Parse(dtGroup_Tree.Rows[Ind_Node2]["ID_tbl_G_Tee"].ToString()));

                    for (int j = 0; j < dtGroup_Tree_Sub1.Rows.Count; j++)
                    {
                        treeGroup.Nodes[0].Nodes[Ind_Node2].Nodes.Add(dtGroup_Tree_Sub1.Rows[j]["G_Nam"].ToString());

                        //سطح دوم
                        dtSearch = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=" + int.Parse(dtGroup_Tree_Sub1.Rows[j]["ID_tbl_G_Tee"].ToString()));

                        // Grandchildren are added under child j. No query goes deeper, so rows
                        // below this third level never appear in the tree.
                        for (int k = 0; k < dtSearch.Rows.Count; k++)
                        {
                            treeGroup.Nodes[0].Nodes[Ind_Node2].Nodes[j].Nodes.Add(dtSearch.Rows[k]["G_Nam"].ToString());
                        }
                    }

                    Ind_Node2 += 1;
                }

                // Clearing TName_Group also fires TName_Group_TextChanged, which empties the match
                // list and keeps Save disabled.
                Action_Group = "New";
                TName_Group.Text = "";
                TGroupName_Selected.Text = "";
                TID_tbl_G_Tee_Selected.Text = "";
                btnDel_Group.Enabled = false;
                btnEdit_Group.Enabled = false;
                btnSave_Group.Enabled = false;

                treeGroup.ExpandAll();

                //هنگام بارگزاری بررسی مجوز
                DataRow permission = userr_class.GetUserPermission("itmGroup_Save_Edit");
                // Without the save and edit permission, Save and Edit are switched off here as
                // well.
                if (permission == null)
                {
                    btnSave_Group.Enabled = false;
                    btnEdit_Group.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Lists every group whose name contains the typed text, so existing names can be seen
        /// before saving. Save is enabled only when the text is not blank.
        /// </summary>
        private void TName_Group_TextChanged(object sender, EventArgs e)
        {
            try
            {
                listGroup.Items.Clear();
                // Blank text matches every group through LIKE '%%'. The list is filled and then
                // cleared again by the blank check below.
                dtSearch = group_tree_class.select("select * from tbl_G_Tee where G_Nam LIKE N'%" + TName_Group.Text.Trim().Replace("'", "''") + "%'");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    listGroup.Items.Add(dtSearch.Rows[i]["G_Nam"].ToString());
                }
                dtSearch.Dispose();

                if (TName_Group.Text.Trim() != "")
                {
                    btnSave_Group.Enabled = true;
                }

                if (TName_Group.Text.Trim() == "")
                {
                    btnSave_Group.Enabled = false;
                    listGroup.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Saves the name in TName_Group as a new child of the selected node when Action_Group is
        /// New, or as a rename of that node when it is Edit. Both paths need the save and edit
        /// permission and a selected node, and both end by reloading the tree.
        /// </summary>
        private void btnSave_Group_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow permissionSave = userr_class.GetUserPermission("itmGroup_Save_Edit");
                if (permissionSave == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ثبت و ویرایش گروه کالا را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Only treeGroup_AfterSelect fills TGroupName_Selected, so an empty box means no
                // node has been selected since the last reload.
                if (TGroupName_Selected.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".گروهی را جهت ایجاد زیر گروه انتخاب نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (Action_Group == "New")
                {
                    // A new group goes one level below the selected node. Selecting a level 3 node
                    // would give level 4, which Load_Group_Tree never shows, so the save is
                    // refused.
                    if (treeGroup.SelectedNode.Level + 1 > 3)
                    {
                        MsgBox.ShowMessage(0, ".محدودیت ایجاد تعداد زیر گروه وجود دارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Group names must be unique across the whole table, not only among siblings,
                    // because treeGroup_AfterSelect finds a node's ID by its name alone.
                    dtSearch = group_tree_class.select("select * from tbl_G_Tee where G_Nam=N'" + TName_Group.Text.Trim().Replace("'", "''") + "'");

                    if (dtSearch.Rows.Count > 0)
                    {
                        TName_Group.SelectAll();
                        TName_Group.Focus();
                        MsgBox.ShowMessage(0, ".نام گروه وارد شده تکراری می باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    group_tree_class._G_Nam = TName_Group.Text.Trim();
                    // For the root node TID_tbl_G_Tee_Selected is 0, so a group added under the
                    // root becomes a top group.
                    group_tree_class._G_Parnt_Cod = int.Parse(TID_tbl_G_Tee_Selected.Text.Trim());
                    group_tree_class._G_Bnch_Level = treeGroup.SelectedNode.Level + 1;

                    // The stored full path is the selected path plus the new name. For example,
                    // with root label R, selected path R>A and the name B give R>A>B.
                    group_tree_class._Ful_Bach_Nam = TGroupName_Selected.Text.Trim() + ">" + TName_Group.Text.Trim();
                    group_tree_class.insert();

                    Load_Group_Tree();
                }
                else if (Action_Group == "Edit")
                {
                    // The ID is read again so that a group removed by another form after it was
                    // selected is caught.
                    dtSearch = anbar_class.select("select ID_tbl_G_Tee from tbl_G_Tee where ID_tbl_G_Tee=" + int.Parse(TID_tbl_G_Tee_Selected.Text.Trim()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".گروه کالا توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A match on the new name is accepted only if it is the group being edited, so
                    // keeping the same name passes. Two or more matches, or one match with another
                    // ID, count as a duplicate.
                    dtSearch = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + TName_Group.Text.Trim().Replace("'", "''") + "'");

                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, ".نام گروه وارد شده تکراری می باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TName_Group.SelectAll();
                            TName_Group.Focus();
                            return;
                        }

                        if (int.Parse(dtSearch.Rows[0]["ID_tbl_G_Tee"].ToString()) != int.Parse(TID_tbl_G_Tee_Selected.Text.Trim()))
                        {
                            MsgBox.ShowMessage(0, ".نام گروه وارد شده تکراری می باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TName_Group.SelectAll();
                            TName_Group.Focus();
                            return;
                        }
                    }

                    // sp holds the old path split on '>'. sp[0] is the root label and the next
                    // parts are the ancestors, so a level n node keeps sp[0] to sp[n-1] and takes
                    // the new name as its last part.
                    string[] sp = TGroupName_Selected.Text.Trim().Split('>');
                    if (treeGroup.SelectedNode.Level == 1)
                    {
                        // Level 1 example: the old path R>A renamed to B becomes R>B.
                        TGroupName_Selected.Text = sp[0] + ">" + TName_Group.Text;

                        group_tree_class._G_Nam = TName_Group.Text.Trim();
                        group_tree_class._Ful_Bach_Nam = TGroupName_Selected.Text.Trim();
                        group_tree_class._ID_tbl_G_Tee = int.Parse(TID_tbl_G_Tee_Selected.Text.Trim());
                        group_tree_class.update();

                        // After a level 1 rename, the stored paths of its children and
                        // grandchildren are rewritten through update_Parent. Each path is built on
                        // its parent's new path, not on the sibling written before it.
                        dtSearch = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=" + int.Parse(TID_tbl_G_Tee_Selected.Text.Trim()));
                        // strBase keeps the renamed node's path because TGroupName_Selected is
                        // overwritten inside the loop. For example, children C and D of R>B get
                        // R>B>C and R>B>D.
                        string strBase = TGroupName_Selected.Text.Trim();

                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            TGroupName_Selected.Text = strBase + ">" + dtSearch.Rows[i]["G_Nam"].ToString().Trim();

                            group_tree_class._Ful_Bach_Nam = TGroupName_Selected.Text.Trim();
                            group_tree_class._ID_tbl_G_Tee = int.Parse(dtSearch.Rows[i]["ID_tbl_G_Tee"].ToString().Trim());
                            group_tree_class.update_Parent();

                            dtGroup_Tree_Sub1 = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=" + int.Parse(dtSearch.Rows[i]["ID_tbl_G_Tee"].ToString().Trim()));
                            // A grandchild E under child C then gets R>B>C>E.
                            string strChild = TGroupName_Selected.Text.Trim();
                            for (int k = 0; k < dtGroup_Tree_Sub1.Rows.Count; k++)
                            {
                                TGroupName_Selected.Text = strChild + ">" + dtGroup_Tree_Sub1.Rows[k]["G_Nam"].ToString().Trim();

                                group_tree_class._Ful_Bach_Nam = TGroupName_Selected.Text.Trim();
                                group_tree_class._ID_tbl_G_Tee = int.Parse(dtGroup_Tree_Sub1.Rows[k]["ID_tbl_G_Tee"].ToString().Trim());
                                group_tree_class.update_Parent();
                            }
                        }

                        // The node text is changed in place, but the reload below rebuilds the
                        // tree from the table anyway.
                        treeGroup.SelectedNode.Text = TName_Group.Text.Trim();
                    }
                    else if (treeGroup.SelectedNode.Level == 2)
                    {
                        // A level 2 node keeps the root and parent parts, so R>A>C renamed to D
                        // becomes R>A>D. Saving never creates nodes below level 3, so one loop
                        // over its direct children is enough.
                        TGroupName_Selected.Text = sp[0] + ">" + sp[1] + ">" + TName_Group.Text;

                        group_tree_class._G_Nam = TName_Group.Text.Trim();
                        group_tree_class._Ful_Bach_Nam = TGroupName_Selected.Text.Trim();
                        group_tree_class._ID_tbl_G_Tee = int.Parse(TID_tbl_G_Tee_Selected.Text.Trim());
                        group_tree_class.update();

                        dtSearch = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=" + int.Parse(TID_tbl_G_Tee_Selected.Text.Trim()));
                        string strBase = TGroupName_Selected.Text.Trim();

                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            TGroupName_Selected.Text = strBase + ">" + dtSearch.Rows[i]["G_Nam"].ToString().Trim();

                            group_tree_class._Ful_Bach_Nam = TGroupName_Selected.Text.Trim();
                            group_tree_class._ID_tbl_G_Tee = int.Parse(dtSearch.Rows[i]["ID_tbl_G_Tee"].ToString().Trim());
                            group_tree_class.update_Parent();
                        }

                        treeGroup.SelectedNode.Text = TName_Group.Text.Trim();
                    }
                    else if (treeGroup.SelectedNode.Level == 3)
                    {
                        // A level 3 node has no children, because adding under level 3 is refused,
                        // so only its own row is updated.
                        TGroupName_Selected.Text = sp[0] + ">" + sp[1] + ">" + sp[2] + ">" + TName_Group.Text;

                        group_tree_class._G_Nam = TName_Group.Text.Trim();
                        group_tree_class._Ful_Bach_Nam = TGroupName_Selected.Text.Trim();
                        group_tree_class._ID_tbl_G_Tee = int.Parse(TID_tbl_G_Tee_Selected.Text.Trim());
                        group_tree_class.update();

                        treeGroup.SelectedNode.Text = TName_Group.Text.Trim();
                    }

                    // Reloading also sets Action_Group back to New, which ends the rename.
                    Load_Group_Tree();
                }
            }
            catch (Exception ex)
            {
                dtSearch.Dispose();
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Maps the clicked node to its tbl_G_Tee ID and full path for the save, edit and delete
        /// handlers. The path is built from the node texts up to the root, and the ID is found by
        /// exact name, which relies on names being unique.
        /// </summary>
        private void treeGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (treeGroup.SelectedNode.Level == 0)
                {
                    TGroupName_Selected.Text = "گروه ها";
                    // Top groups have 0 as their parent code, so saving under the root creates a
                    // top group.
                    TID_tbl_G_Tee_Selected.Text = "0";
                }
                else if (treeGroup.SelectedNode.Level == 1)
                {
                    dtSearch = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");

                    TGroupName_Selected.Text = "گروه ها" + ">" + treeGroup.SelectedNode.Text.Trim();
                    // If no row matches the node's text, Rows[0] throws and the catch below
                    // handles it.
                    TID_tbl_G_Tee_Selected.Text = dtSearch.Rows[0]["ID_tbl_G_Tee"].ToString();
                }
                else if (treeGroup.SelectedNode.Level == 2)
                {
                    dtSearch = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");

                    TGroupName_Selected.Text = "گروه ها" + ">" + treeGroup.SelectedNode.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Text.Trim();
                    TID_tbl_G_Tee_Selected.Text = dtSearch.Rows[0]["ID_tbl_G_Tee"].ToString();
                }
                else if (treeGroup.SelectedNode.Level == 3)
                {
                    dtSearch = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");

                    TGroupName_Selected.Text = "گروه ها" + ">" + treeGroup.SelectedNode.Parent.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Text.Trim();
                    TID_tbl_G_Tee_Selected.Text = dtSearch.Rows[0]["ID_tbl_G_Tee"].ToString();
                }

                // A new selection cancels any pending rename, so the next save adds a child unless
                // Edit is pressed again.
                Action_Group = "New";
                btnDel_Group.Enabled = true;
                btnEdit_Group.Enabled = true;
            }
            catch (Exception ex)
            {
                Action_Group = "New";
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Starts a rename. It copies the node's name into TName_Group, whose TextChanged handler
        /// enables Save, and sets Action_Group to Edit. The root node cannot be renamed.
        /// </summary>
        private void btnEdit_Group_Click(object sender, EventArgs e)
        {
            if (treeGroup.SelectedNode.Level == 0)
            {
                MsgBox.ShowMessage(0, ".امکان ویرایش این گروه وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }

            // An empty ID box means no node has been selected since the tree was loaded.
            if (TID_tbl_G_Tee_Selected.Text.Trim() == "")
                return;

            TName_Group.Text = treeGroup.SelectedNode.Text.Trim();

            Action_Group = "Edit";
        }

        /// <summary>
        /// Deletes the selected group only if it is not the root, has no child nodes in the tree,
        /// and is not used by any goods in tbl_Kala. The tree is then rebuilt.
        /// </summary>
        private void btnDel_Group_Click(object sender, EventArgs e)
        {
            try
            {
                if (TID_tbl_G_Tee_Selected.Text.Trim() == "")
                    return;

                DialogResult result = MsgBox.ShowMessage(0, "گروه انتخاب شده حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // As with unit deletion, the checks and the delete run only when the dialog
                // returns No.
                if (result == DialogResult.No)
                {
                    DataRow permission = userr_class.GetUserPermission("itmGroup_Del");
                    if (permission == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف گروه کالا را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    if (treeGroup.SelectedNode.Level == 0)
                    {
                        MsgBox.ShowMessage(0, ".امکان حذف گروه اصلی وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Level 1 and level 2 nodes are refused while they still have children. A
                    // level 3 node never has any, because saving refuses to go deeper.
                    if (treeGroup.SelectedNode.Level == 1)
                    {
                        if (treeGroup.SelectedNode.Nodes.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".امکان حذف گروه وجود ندارد، ابتدا زیر گروه هایش را حذف نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    if (treeGroup.SelectedNode.Level == 2)
                    {
                        if (treeGroup.SelectedNode.Nodes.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".امکان حذف گروه وجود ندارد، ابتدا زیر گروه هایش را حذف نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // The group's ID must not appear in tbl_Kala.ID_tbl_G_Tee; otherwise goods
                    // would be left pointing at a group that no longer exists.
                    dtSearch = anbar_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_G_Tee=" + int.Parse(TID_tbl_G_Tee_Selected.Text.Trim()));
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "مجاز به حذف گروه نمی باشید، از این گروه در تعریف کالا استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    group_tree_class._ID_tbl_G_Tee = int.Parse(TID_tbl_G_Tee_Selected.Text.Trim());
                    group_tree_class.delete();

                    btnSave_Group.Enabled = false;
                    btnDel_Group.Enabled = false;

                    // The reload clears the selection boxes and disables Edit and Delete until
                    // another node is selected.
                    Load_Group_Tree();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
