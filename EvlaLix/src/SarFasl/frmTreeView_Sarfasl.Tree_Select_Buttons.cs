/*
 * Keeps two trees on this form in step with the database through sarfasl_class and Tabage_class.
 * Selecting a node in treeSarfasl re-reads that row and fills the detail fields and the full name
 * path. Selecting a node in treeTabage reads its rows from tbl_Lnk_Tbg_Sarfasl and checks the
 * matching treeSarfasl nodes. treeSarfasl node Names hold a "table/id" pair and node Texts hold
 * '_'-separated parts whose second part is the display name; every handler splits them the same
 * way. Choosing a tabage disables treeTabage until btnCancel_Click enables it again, clears the
 * checks and releases the shared DataTables dtSelected_Sarfasl and dt_Old_Update.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using ClassLayer.Amaliyat_Paye;
using DorlaRex;
using FarsiMessageBox;

namespace EvlaLix.SarFasl
{
    public partial class frmTreeView_Sarfasl : Form
    {
        /// <summary>
        /// Fills the detail fields for the selected treeSarfasl node. arr[1] of the Name becomes
        /// ID_tbl_Sarfasl1, which goes into every query. arr[0] is used only at depth 3, to pick
        /// the source table. Depths 0 to 2 always read tbl_Sarfasl. A node deeper than 3 matches no
        /// branch, so it only gets the cleared path text.
        /// </summary>
        private void treeSarfasl_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any exception in this block lands in the catch at the end, which shows ex.Message;
            // fields already set before the failure keep their new values. Examples are a Name
            // without '/', a Text without '_', or a database error.
            try
            {
                // The path is built with +=, so it must start empty or the new path would be
                // appended to the previous selection's path.
                TNameKamel_Sarfasl.Text = "";

                // Releasing the table here means that at depths 0 to 2 an early return for a
                // deleted row leaves dtSelected_Sarfasl null instead of holding the previous
                // node's row.
                if (dtSelected_Sarfasl != null)
                {
                    dtSelected_Sarfasl.Dispose();
                    dtSelected_Sarfasl = null;
                }

                // For example, "tbl_Sarfasl/15" gives arr[0] "tbl_Sarfasl" and ID_tbl_Sarfasl1
                // "15". The field arr is shared with treeTabage_AfterSelect.
                arr = treeSarfasl.SelectedNode.Name.Split('/');
                ID_tbl_Sarfasl1 = arr[1];
                if (treeSarfasl.SelectedNode.Level == 0)
                {
                    // Existence check first. If no row comes back, a message is shown,
                    // frmTreeView_Sarfasl_Load is re-run and the handler stops before any field is
                    // filled. Only after this check is the full row read.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        frmTreeView_Sarfasl_Load(null, null);
                        return;
                    }

                    // Rows[0] is read directly because the same ID returned a row in the query
                    // just before.
                    dtSelected_Sarfasl = sarfasl_class.select("select * from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);

                    TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    TType_Hesab.Text = "حساب گروه";
                    TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString();

                    // txtAval_Mnd, txtAval_Type_Mnd and lblAval_Dore are shown only for depth-3
                    // nodes. Group1 is visible only for depth 0; every other depth shows Group2.
                    txtAval_Mnd.Visible = false;
                    txtAval_Type_Mnd.Visible = false;
                    lblAval_Dore.Visible = false;

                    Group1.Visible = true;
                    Group2.Visible = false;

                    // Mahiyat_Hesab_Sarfasl is compared with three fixed texts. A value that
                    // matches none of them leaves whichever radio button was checked before.
                    if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "ترازنامه ای")
                        rdoTarazname.Checked = true;
                    else if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "سود و زیانی")
                        rdoSod_Ziyan.Checked = true;
                    else if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "انتظامی")
                        rdoEntezami.Checked = true;

                    // The text is split on '_' and element 1 is taken, so a text "1_X" gives "X".
                    // A root node has no ancestors, so its path is only its own name.
                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1];
                }
                else if (treeSarfasl.SelectedNode.Level == 1)
                {
                    // This is the same check, reload and return pattern as depth 0.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        frmTreeView_Sarfasl_Load(null, null);
                        return;
                    }

                    dtSelected_Sarfasl = sarfasl_class.select("select * from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);

                    TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    TType_Hesab.Text = "حساب کل";
                    TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString();

                    txtAval_Mnd.Visible = false;
                    txtAval_Type_Mnd.Visible = false;
                    lblAval_Dore.Visible = false;

                    // Depths 1 and 2 hide Group1 and use rdoBedehkar, rdoBestankar and
                    // rdoMohem_Nist instead of the depth-0 buttons.
                    Group1.Visible = false;
                    Group2.Visible = true;

                    // As at depth 0, a nature text that matches none of the three values leaves
                    // the previous radio choice checked.
                    if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "بدهکار")
                        rdoBedehkar.Checked = true;
                    else if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "بستانکار")
                        rdoBestankar.Checked = true;
                    else if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "مهم نیست")
                        rdoMohem_Nist.Checked = true;

                    // The path is the parent's name, then '/', then the node's own name. For
                    // example, parent "1_A" and node "11_B" give "A/B".
                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Parent.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1] + "/";

                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1];
                }
                else if (treeSarfasl.SelectedNode.Level == 2)
                {
                    // Depth 2 repeats the depth-1 steps; only the type text and the number of
                    // ancestors in the path differ.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        frmTreeView_Sarfasl_Load(null, null);
                        return;
                    }

                    dtSelected_Sarfasl = sarfasl_class.select("select * from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);

                    TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    TType_Hesab.Text = "حساب معین";
                    TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString();

                    txtAval_Mnd.Visible = false;
                    txtAval_Type_Mnd.Visible = false;
                    lblAval_Dore.Visible = false;

                    Group1.Visible = false;
                    Group2.Visible = true;

                    if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "بدهکار")
                        rdoBedehkar.Checked = true;
                    else if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "بستانکار")
                        rdoBestankar.Checked = true;
                    else if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "مهم نیست")
                        rdoMohem_Nist.Checked = true;

                    // Depth 2 walks two ancestors, which gives "grandparent/parent/node".
                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Parent.Parent.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1] + "/";

                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Parent.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1] + "/";

                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1];
                }
                else if (treeSarfasl.SelectedNode.Level == 3)
                {
                    // The three opening controls are made visible before the switch, so they stay
                    // visible even when a case below returns early.
                    Group1.Visible = false;
                    Group2.Visible = true;

                    txtAval_Mnd.Visible = true;
                    txtAval_Type_Mnd.Visible = true;
                    lblAval_Dore.Visible = true;

                    // arr[0] names the table a depth-3 node comes from, and it decides which
                    // columns fill TName_Hesab and TCode_Hesab. No separate existence query is run
                    // here. An empty result shows a table-specific message and returns without
                    // re-running frmTreeView_Sarfasl_Load, and the path is not rebuilt. If arr[0]
                    // matches no case, nothing is loaded and the name, code and type keep their
                    // previous values, but the path below is still built.
                    switch (arr[0])
                    {
                        case "tbl_Sarfasl":
                            // Only this case reads Mahiyat_Hesab_Sarfasl from the row. The other
                            // cases set a fixed radio button or none at all.
                            dtSelected_Sarfasl = sarfasl_class.select("select * from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);
                            if (dtSelected_Sarfasl.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            TType_Hesab.Text = "حساب تفصیلی سطح 1";
                            TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString();

                            txtAval_Mnd.Visible = true;
                            txtAval_Type_Mnd.Visible = true;
                            lblAval_Dore.Visible = true;

                            if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "بدهکار")
                                rdoBedehkar.Checked = true;
                            else if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "بستانکار")
                                rdoBestankar.Checked = true;
                            else if (dtSelected_Sarfasl.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString() == "مهم نیست")
                                rdoMohem_Nist.Checked = true;

                            break;

                        // tbl_Sandog rows take the name from Name_Sandog and the code from their
                        // own code column. rdoBedehkar is always checked for them.
                        case "tbl_Sandog":
                            dtSelected_Sarfasl = sarfasl_class.select("select ID_tbl_Sandog,Name_Sandog,Code_Hesab_Sarfasl_Tafsil_Sandog from tbl_Sandog where ID_tbl_Sandog=" + ID_tbl_Sarfasl1);
                            if (dtSelected_Sarfasl.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".صندوق توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Name_Sandog"].ToString();
                            TType_Hesab.Text = "حساب تفصیلی سطح 1";
                            TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();

                            rdoBedehkar.Checked = true;
                            break;

                        // A tbl_Hesab row shows Number_Hesab in the name field, and rdoBedehkar is
                        // always checked.
                        case "tbl_Hesab":
                            dtSelected_Sarfasl = sarfasl_class.select("select Number_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_Hesab where ID_tbl_Hesab=" + ID_tbl_Sarfasl1);
                            if (dtSelected_Sarfasl.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب بانکی توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Number_Hesab"].ToString();
                            TType_Hesab.Text = "حساب تفصیلی سطح 1";
                            TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();

                            rdoBedehkar.Checked = true;
                            break;

                        case "tbl_Tankhah":
                            // The join supplies Name_TarafHesab from tbl_TarafHesab. The "\r\n"
                            // and spaces separate "ID_tbl_TarafHesab" from "where"; without them
                            // the two words would run together and the SQL would break.
                            dtSelected_Sarfasl = sarfasl_class.select("select Name_TarafHesab,Code_Hesab_Sarfasl_Tafsil_Tankhah from tbl_Tankhah " +
                                "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                "\r\n                                                                        where ID_tbl_Tankhah=" + ID_tbl_Sarfasl1);
                            if (dtSelected_Sarfasl.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".تنخواه گردان توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Name_TarafHesab"].ToString();
                            TType_Hesab.Text = "حساب تفصیلی سطح 1";
                            TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString();

                            rdoBedehkar.Checked = true;
                            break;

                        // tbl_SA is the only depth-3 case that checks rdoBestankar.
                        case "tbl_SA":
                            dtSelected_Sarfasl = sarfasl_class.select("select N_Taraf_SA,Code_Hesab_Sarfasl_Tafsil_SA from tbl_SA where ID_tbl_SA=" + ID_tbl_Sarfasl1);
                            if (dtSelected_Sarfasl.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".ساحبان سرمایه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["N_Taraf_SA"].ToString();
                            TType_Hesab.Text = "حساب تفصیلی سطح 1";
                            TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString();

                            rdoBestankar.Checked = true;
                            break;

                        // No radio button is set for tbl_TarafHesab, so the one checked for the
                        // previously selected node stays checked.
                        case "tbl_TarafHesab":
                            dtSelected_Sarfasl = sarfasl_class.select("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_Sarfasl1);
                            if (dtSelected_Sarfasl.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".طرفحساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            TName_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Name_TarafHesab"].ToString();
                            TType_Hesab.Text = "حساب تفصیلی سطح 1";
                            TCode_Hesab.Text = dtSelected_Sarfasl.Rows[0]["Code_TarafHesab"].ToString();

                            break;
                    }

                    // A depth-3 node always has three ancestors, so Parent.Parent.Parent is never
                    // null here. The path comes out as "root/d1/d2/node".
                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Parent.Parent.Parent.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1] + "/";

                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Parent.Parent.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1] + "/";

                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Parent.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1] + "/";

                    tree_SelectedNode_Text1 = treeSarfasl.SelectedNode.Text.Trim().Split('_');
                    TNameKamel_Sarfasl.Text += tree_SelectedNode_Text1[1];
                }
            }
            catch (Exception ex) { MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Shows which treeSarfasl nodes are linked to the tabage the user picked. The Name of a
        /// treeTabage node is used whole as its ID, with no '/' split. Failures are reported by the
        /// catch with ex.Message, the same way as in treeSarfasl_AfterSelect.
        /// </summary>
        private void treeTabage_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // If the tabage row no longer exists, the user is told, frmTreeView_Sarfasl_Load
                // is re-run and nothing is checked.
                dtSearch = sarfasl_class.select("select ID_tbl_Tbg_Sarfasl from tbl_Tbg_Sarfasl where ID_tbl_Tbg_Sarfasl=" + treeTabage.SelectedNode.Name);
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".طبقه حساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    frmTreeView_Sarfasl_Load(null, null);
                    return;
                }

                // treeTabage is disabled so that a different tabage cannot be chosen while these
                // links are shown. btnCancel_Click is the only code here that enables it again.
                treeTabage.Enabled = false;

                // Checks must be cleared first because the loop below only ever sets Checked to
                // true. Without this, checks from an earlier tabage would remain.
                Un_Checked_Tree_Sarfasl();

                dtLink_Tabage_Sarfasl = Tabage_class.select("select * from tbl_Lnk_Tbg_Sarfasl where ID_tbl_Tbg_Sarfasl=" + treeTabage.SelectedNode.Name);
                // dt_Old_Update holds the Dt_Up, Tm_Up and ID_tbl_Users_Up columns of the same
                // link rows. It is filled here and released by btnCancel_Click.
                dt_Old_Update = Tabage_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Lnk_Tbg_Sarfasl where ID_tbl_Tbg_Sarfasl=" + treeTabage.SelectedNode.Name);

                // The red colour marks the tabage whose links are on screen. btnCancel_Click
                // paints root nodes back to black.
                treeTabage.SelectedNode.ForeColor = Color.Red;

                // Four nested loops visit depths 0 to 3, so deeper nodes are never checked. For
                // each node, DataTable.Select filters the in-memory link rows; for example, Name
                // "tbl_Sandog/4" builds "[ID_tbl]=4 AND [Type_tbl]='tbl_Sandog'". One or more
                // matches leave the node checked, and zero matches leave it unchecked.
                for (int c = 0; c < treeSarfasl.Nodes.Count; c++)
                {
                    arr = treeSarfasl.Nodes[c].Name.Split('/');
                    // arr is overwritten at each node, so after the loop it holds the parts of the
                    // last node visited.
                    foreach (DataRow dr in dtLink_Tabage_Sarfasl.Select("[ID_tbl]=" + arr[1] + " AND [Type_tbl]='" + arr[0] + "'"))
                        treeSarfasl.Nodes[c].Checked = true;

                    for (int i = 0; i < treeSarfasl.Nodes[c].Nodes.Count; i++)
                    {
                        arr = treeSarfasl.Nodes[c].Nodes[i].Name.Split('/');
                        foreach (DataRow dr in dtLink_Tabage_Sarfasl.Select("[ID_tbl]=" + arr[1] + " AND [Type_tbl]='" + arr[0] + "'"))
                            treeSarfasl.Nodes[c].Nodes[i].Checked = true;

                        for (int j = 0; j < treeSarfasl.Nodes[c].Nodes[i].Nodes.Count; j++)
                        {
                            arr = treeSarfasl.Nodes[c].Nodes[i].Nodes[j].Name.Split('/');
                            foreach (DataRow dr in dtLink_Tabage_Sarfasl.Select("[ID_tbl]=" + arr[1] + " AND [Type_tbl]='" + arr[0] + "'"))
                                treeSarfasl.Nodes[c].Nodes[i].Nodes[j].Checked = true;

                            for (int v = 0; v < treeSarfasl.Nodes[c].Nodes[i].Nodes[j].Nodes.Count; v++)
                            {
                                arr = treeSarfasl.Nodes[c].Nodes[i].Nodes[j].Nodes[v].Name.Split('/');
                                foreach (DataRow dr in dtLink_Tabage_Sarfasl.Select("[ID_tbl]=" + arr[1] + " AND [Type_tbl]='" + arr[0] + "'"))
                                    treeSarfasl.Nodes[c].Nodes[i].Nodes[j].Nodes[v].Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Clears Checked on depths 0 to 3 of treeSarfasl, the same depths that
        /// treeTabage_AfterSelect sets, so the two stay in step.
        /// </summary>
        private void Un_Checked_Tree_Sarfasl()
        {
            for (int a = 0; a < treeSarfasl.Nodes.Count; a++)
            {
                treeSarfasl.Nodes[a].Checked = false;
                for (int c = 0; c < treeSarfasl.Nodes[a].Nodes.Count; c++)
                {
                    treeSarfasl.Nodes[a].Nodes[c].Checked = false;
                    for (int d = 0; d < treeSarfasl.Nodes[a].Nodes[c].Nodes.Count; d++)
                    {
                        treeSarfasl.Nodes[a].Nodes[c].Nodes[d].Checked = false;
                        for (int e = 0; e < treeSarfasl.Nodes[a].Nodes[c].Nodes[d].Nodes.Count; e++)
                        {
                            treeSarfasl.Nodes[a].Nodes[c].Nodes[d].Nodes[e].Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the first root's subtree to the depth chosen on trackBar1. Value n expands the
        /// nodes at depth n and collapses those at depth n+1. For example, value 1 expands each
        /// child of Nodes[0] and collapses their children. Other roots are not touched, and a value
        /// above 4 matches no branch. Nodes[0] must exist: with an empty tree the indexer throws,
        /// and this method has no catch.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            if (trackBar1.Value == 0)
            {
                treeSarfasl.Nodes[0].Expand();
                for (int h = 0; h < treeSarfasl.Nodes[0].Nodes.Count; h++)
                {
                    treeSarfasl.Nodes[0].Nodes[h].Collapse();
                }
            }
            else if (trackBar1.Value == 1)
            {
                // All nodes at the target depth are expanded first, and then a second pass
                // collapses the depth below it.
                for (int h = 0; h < treeSarfasl.Nodes[0].Nodes.Count; h++)
                {
                    treeSarfasl.Nodes[0].Nodes[h].Expand();
                }
                for (int x = 0; x < treeSarfasl.Nodes[0].Nodes.Count; x++)
                {
                    for (int h = 0; h < treeSarfasl.Nodes[0].Nodes[x].Nodes.Count; h++)
                    {
                        treeSarfasl.Nodes[0].Nodes[x].Nodes[h].Collapse();
                    }
                }
            }
            else if (trackBar1.Value == 2)
            {
                for (int h = 0; h < treeSarfasl.Nodes[0].Nodes.Count; h++)
                {
                    for (int j = 0; j < treeSarfasl.Nodes[0].Nodes[h].Nodes.Count; j++)
                    {
                        treeSarfasl.Nodes[0].Nodes[h].Nodes[j].Expand();
                    }
                }
                for (int x = 0; x < treeSarfasl.Nodes[0].Nodes.Count; x++)
                {
                    for (int h = 0; h < treeSarfasl.Nodes[0].Nodes[x].Nodes.Count; h++)
                    {
                        for (int g = 0; g < treeSarfasl.Nodes[0].Nodes[x].Nodes[h].Nodes.Count; g++)
                        {
                            treeSarfasl.Nodes[0].Nodes[x].Nodes[h].Nodes[g].Collapse();
                        }
                    }
                }
            }
            else if (trackBar1.Value == 3)
            {
                for (int h = 0; h < treeSarfasl.Nodes[0].Nodes.Count; h++)
                {
                    for (int j = 0; j < treeSarfasl.Nodes[0].Nodes[h].Nodes.Count; j++)
                    {
                        for (int k = 0; k < treeSarfasl.Nodes[0].Nodes[h].Nodes[j].Nodes.Count; k++)
                        {
                            treeSarfasl.Nodes[0].Nodes[h].Nodes[j].Nodes[k].Expand();
                        }
                    }
                }
                for (int x = 0; x < treeSarfasl.Nodes[0].Nodes.Count; x++)
                {
                    for (int y = 0; y < treeSarfasl.Nodes[0].Nodes[x].Nodes.Count; y++)
                    {
                        for (int h = 0; h < treeSarfasl.Nodes[0].Nodes[x].Nodes[y].Nodes.Count; h++)
                        {
                            for (int j = 0; j < treeSarfasl.Nodes[0].Nodes[x].Nodes[y].Nodes[h].Nodes.Count; j++)
                            {
                                treeSarfasl.Nodes[0].Nodes[x].Nodes[y].Nodes[h].Nodes[j].Collapse();
                            }
                        }
                    }
                }
            }
            else if (trackBar1.Value == 4)
            {
                // There is no collapse pass here, because depth 4 is the deepest level this method
                // reaches.
                for (int h = 0; h < treeSarfasl.Nodes[0].Nodes.Count; h++)
                {
                    for (int x = 0; x < treeSarfasl.Nodes[0].Nodes[h].Nodes.Count; x++)
                    {
                        for (int j = 0; j < treeSarfasl.Nodes[0].Nodes[h].Nodes[x].Nodes.Count; j++)
                        {
                            for (int k = 0; k < treeSarfasl.Nodes[0].Nodes[h].Nodes[x].Nodes[j].Nodes.Count; k++)
                            {
                                treeSarfasl.Nodes[0].Nodes[h].Nodes[x].Nodes[j].Nodes[k].Expand();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes the form and does not reset any of the fields or tables that btnCancel_Click
        /// clears.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Undoes a tabage selection. It enables treeTabage again, clears every check and both
        /// selections, blanks the detail text boxes, sets ID_tbl_Sarfasl1 to "0", and disposes and
        /// nulls dtSelected_Sarfasl and dt_Old_Update.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            treeTabage.Enabled = true;
            Un_Checked_Tree_Sarfasl();
            treeTabage.SelectedNode = null;
            treeSarfasl.SelectedNode = null;

            TName_Hesab.Text = "";
            TCode_Hesab.Text = "";
            TType_Hesab.Text = "";
            TNameKamel_Sarfasl.Text = "";

            ID_tbl_Sarfasl1 = "0";

            // Each table is disposed and then set to null, so a second click finds null and skips
            // it.
            if (dtSelected_Sarfasl != null)
            {
                dtSelected_Sarfasl.Dispose();
                dtSelected_Sarfasl = null;
            }

            if (dt_Old_Update != null)
            {
                dt_Old_Update.Dispose();
                dt_Old_Update = null;
            }


            // Only root-level nodes of treeTabage are painted black again, which undoes the red
            // mark that treeTabage_AfterSelect gives a selected root node.
            for (int c = 0; c < treeTabage.Nodes.Count; c++)
                treeTabage.Nodes[c].ForeColor = Color.Black;
        }
    }
}
