/*
 * Builds two WinForms trees for a chart of accounts. On load, the form is reset and both trees are
 * cleared. treeTabage then gets one flat node per row of tbl_Tbg_Sarfasl, and treeSarfasl is built
 * recursively from tbl_Sarfasl by following Code_Parent_Sarfasl links down from 0. Under certain
 * account codes, extra leaf nodes are added from other tables such as tbl_Anbar, tbl_Sandog,
 * tbl_Hesab, tbl_Tankhah, tbl_SA and tbl_TarafHesab. Each Sarfasl-tree node's Name is "table/ID",
 * so a node can be traced back to its source row. Load errors are shown in a message box instead
 * of being rethrown.
 */
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;

namespace EvlaLix.SarFasl {
public partial class frmTreeView_Sarfasl : Form {

	private TreeView treeSarfasl;
	private ImageList imageList1;
	private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
	private Label label1;
	private TextBox TType_Hesab;
	private Label label2;
	private TextBox TCode_Hesab;
	private Label label3;
	private TextBox TName_Hesab;
	private RadioButton rdoTarazname;
	private RadioButton rdoSod_Ziyan;
	private RadioButton rdoEntezami;
	private DevComponents.DotNetBar.Controls.GroupPanel Group1;
	private TrackBar trackBar1;
	private Label label4;
	private Label label5;
	private Label label6;
	private Label label7;
	private Label label8;
	private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
	private TextBox TNameKamel_Sarfasl;
	private DevComponents.DotNetBar.Controls.GroupPanel Group2;
	private RadioButton rdoBedehkar;
	private RadioButton rdoMohem_Nist;
	private RadioButton rdoBestankar;
	private Button btnBack;
	private Button btnSave;
	private Button btnCancel;
	private ContextMenuStrip contextMenuStrip1;
	private ToolStripMenuItem itmAdd_Hesab;
	private MenuStrip menuStrip1;
	private Label lblAval_Dore;
	private TextBox txtAval_Mnd;
	private TextBox txtAval_Type_Mnd;
	private ToolStripMenuItem itmGardesh;
	private ToolStripMenuItem itmDel_Hesab;
	private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
	private TreeView treeTabage;
	private Button btnUpdate_Tabage_Hesab;
	private IContainer components = null;

	/// <summary>
	/// Data-access objects whose select calls run the SQL below; s2_class serves every lookup
	/// attached under a special account code.
	/// </summary>
	tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
	tbl_Tbg_Sarfasl_Class Tabage_class = new tbl_Tbg_Sarfasl_Class();
	tbl_Lnk_Tbg_Sarfasl_Class Link_Tabage_Sarfasl_class = new tbl_Lnk_Tbg_Sarfasl_Class();
	tbl_V_Ch_Class v_ch_class = new tbl_V_Ch_Class();
	tbl_Haz_F_Class hazine_class = new tbl_Haz_F_Class();
	tbl_S2_Class s2_class = new tbl_S2_Class();
	tbl_DA_Sayer_Class da_Sayer_class = new tbl_DA_Sayer_Class();
	tbl_PA_Sayer_Class pa_Sayer_class = new tbl_PA_Sayer_Class();
	/// <summary>
	/// dtSearch is reused by every special-code lookup and holds only the most recent query's rows.
	/// </summary>
	DataTable dtSarfasl = new DataTable();
	DataTable dtTabage = new DataTable();
	DataTable dtLink_Tabage_Sarfasl = new DataTable();
	DataTable dtSelected_Sarfasl = new DataTable();
	DataTable dt_Old_Update = new DataTable();
	DataTable dtSearch = new DataTable();
	string[] tree_SelectedNode_Text1;
	string ID_tbl_Sarfasl1 = "0";
	string[] arr;
	public frmTreeView_Sarfasl() {
		InitializeComponent();
	}

	/// <summary>
	/// Shows an OK-only exclamation box, right-aligned for the form's Persian captions; every catch
	/// block in the form reports through here.
	/// </summary>
	void ShowError(string message) {
		MsgBox.ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
	}

	/// <summary>
	/// The cursor is restored on both the success and the error path, so a failure never leaves the
	/// wait cursor showing.
	/// </summary>
	private void frmTreeView_Sarfasl_Load(object sender, EventArgs e) {
		try {
			this.Cursor = Cursors.WaitCursor;
			// Runs the cancel button's handler directly, with null sender and args, before the
			// trees are rebuilt.
			btnCancel_Click(null, null);
			// Both trees are cleared first so that a repeat load does not duplicate nodes.
			treeTabage.Nodes.Clear();
			treeSarfasl.Nodes.Clear();
			TreeTabage_Load();
			TreeSarfasl_Load(0, null);
			this.Cursor = Cursors.Default;
		}
		catch (Exception ex) {
			this.Cursor = Cursors.Default;
			ShowError(ex.Message);
		}
	}
	/// <summary>
	/// Adds the children of parentId under parentNode, or at the root when parentNode is null, then
	/// recurses into each child. Recursion stops at accounts that no row names as a parent.
	/// </summary>
	void TreeSarfasl_Load(long parentId, TreeNode parentNode) {
		TreeNode newNode = null;
		string whereClause = "";
		try {
			// The whole table is queried again on every call, one query per visited account, and
			// dtSarfasl is replaced each time.
			dtSarfasl = sarfasl_class.select("SELECT *  FROM tbl_Sarfasl order by ID_tbl_Sarfasl asc");

			// Zero stands for "no parent": top-level accounts are those whose Code_Parent_Sarfasl
			// is 0.
			if (parentId == 0)
				whereClause = "[Code_Parent_Sarfasl] = '0'";
			else
				whereClause = "[Code_Parent_Sarfasl] = '" + parentId + "'";

			foreach (DataRow row in dtSarfasl.Select(whereClause)) {
				TreeNode node = new TreeNode();
				// Shows code and name joined by an underscore, e.g. "110501_" followed by the
				// account name.
				node.Text = row["Code_Hesab_Sarfasl"].ToString() + "_" + row["Name_Hesab_Sarfasl"].ToString();
				// The "tbl_Sarfasl/" prefix tells these nodes apart from the lookup nodes below,
				// which use their own table names with the same "table/ID" pattern.
				node.Name = "tbl_Sarfasl/" + row["ID_tbl_Sarfasl"].ToString();
				// Tag holds the row's index in the dtSarfasl instance loaded by this call, ordered
				// by ID_tbl_Sarfasl.
				node.Tag = dtSarfasl.Rows.IndexOf(row);
				// Only root accounts take this branch; they get the blue icon, and no special-code
				// lookup runs for them.
				if (parentNode == null) {
					node.ImageKey = "blue.png";
					treeSarfasl.Nodes.Add(node);
					newNode = node;
				}
				else {
					parentNode.Nodes.Add(node);
					newNode = node;
					// Level is read after the node is added, so it reflects the real depth. Levels
					// 1 to 3 get pink, cyan and green; deeper nodes keep the default image.
					if (node.Level == 1)
						node.ImageKey = "pink.png";
					else if (node.Level == 2)
						node.ImageKey = "cyan.png";
					else if (node.Level == 3)
						node.ImageKey = "green.png";

					// Some account codes get extra leaf nodes from other tables. The four
					// warehouse codes filter tbl_Anbar by that same code. Other codes list all
					// cash boxes, bank accounts, petty-cash holders or tbl_SA rows, or the parties
					// flagged as buyer, supplier or employee.
					switch (row["Code_Hesab_Sarfasl"].ToString()) {
		
						case "110501":
							dtSearch = s2_class.select("select ID_tbl_Anbar,Name_Anbar,Code_Anbar from tbl_Anbar where Code_Hesab_Sarfasl_Moein_Anbar=N'110501'");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_Anbar"].ToString() + "_" + dtSearch.Rows[j]["Name_Anbar"].ToString();
								childNode.Name = "tbl_Anbar/" + dtSearch.Rows[j]["ID_tbl_Anbar"].ToString();
								// For warehouse codes, the parent account, not the child, is set
								// to the green icon, and only when at least one warehouse row
								// exists.
								node.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "110502":
							dtSearch = s2_class.select("select ID_tbl_Anbar,Name_Anbar,Code_Anbar from tbl_Anbar where Code_Hesab_Sarfasl_Moein_Anbar=N'110502'");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_Anbar"].ToString() + "_" + dtSearch.Rows[j]["Name_Anbar"].ToString();
								childNode.Name = "tbl_Anbar/" + dtSearch.Rows[j]["ID_tbl_Anbar"].ToString();
								node.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "110504":
							dtSearch = s2_class.select("select ID_tbl_Anbar,Name_Anbar,Code_Anbar from tbl_Anbar where Code_Hesab_Sarfasl_Moein_Anbar=N'110504'");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_Anbar"].ToString() + "_" + dtSearch.Rows[j]["Name_Anbar"].ToString();
								childNode.Name = "tbl_Anbar/" + dtSearch.Rows[j]["ID_tbl_Anbar"].ToString();
								node.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "110506":
							dtSearch = s2_class.select("select ID_tbl_Anbar,Name_Anbar,Code_Anbar from tbl_Anbar where Code_Hesab_Sarfasl_Moein_Anbar=N'110506'");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_Anbar"].ToString() + "_" + dtSearch.Rows[j]["Name_Anbar"].ToString();
								childNode.Name = "tbl_Anbar/" + dtSearch.Rows[j]["ID_tbl_Anbar"].ToString();
								node.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "110103":
							dtSearch = s2_class.select("select ID_tbl_Sandog,Name_Sandog,Code_Hesab_Sarfasl_Tafsil_Sandog from tbl_Sandog");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString() + "_" + dtSearch.Rows[j]["Name_Sandog"].ToString();
								childNode.Name = "tbl_Sandog/" + dtSearch.Rows[j]["ID_tbl_Sandog"].ToString();
								node.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "110101":
							dtSearch = s2_class.select("select ID_tbl_Hesab,Number_Hesab,Code_Hesab_Sarfasl_Tafsil_Hesab from tbl_Hesab");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString() + "_" + dtSearch.Rows[j]["Number_Hesab"].ToString();
								childNode.Name = "tbl_Hesab/" + dtSearch.Rows[j]["ID_tbl_Hesab"].ToString();
								// Here, and in the cases below, the green icon goes on each child
								// node instead of the parent.
								childNode.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "110105":
							// The join with tbl_TarafHesab supplies the holder's name. Petty-cash
							// rows with no matching party are left out of the tree.
							dtSearch = s2_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab,Code_Hesab_Sarfasl_Tafsil_Tankhah from tbl_Tankhah
                                                            inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString() + "_" + dtSearch.Rows[j]["Name_TarafHesab"].ToString();
								childNode.Name = "tbl_Tankhah/" + dtSearch.Rows[j]["ID_tbl_Tankhah"].ToString();
								childNode.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "310101":
							dtSearch = s2_class.select("select ID_tbl_SA,N_Taraf_SA,Code_Hesab_Sarfasl_Tafsil_SA from tbl_SA");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString() + "_" + dtSearch.Rows[j]["N_Taraf_SA"].ToString();
								childNode.Name = "tbl_SA/" + dtSearch.Rows[j]["ID_tbl_SA"].ToString();
								childNode.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "110301":
							// Parties are stored with flag columns, and each party code lists the
							// parties whose flag equals the string 'True'. A party with several
							// flags can appear under several accounts.
							dtSearch = s2_class.select("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Kharidar_TarafHesab=N'True'");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_TarafHesab"].ToString() + "_" + dtSearch.Rows[j]["Name_TarafHesab"].ToString();
								childNode.Name = "tbl_TarafHesab/" + dtSearch.Rows[j]["ID_tbl_TarafHesab"].ToString();
								childNode.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "210101":
							dtSearch = s2_class.select("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Tamin_Konande_TarafHesab=N'True'");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_TarafHesab"].ToString() + "_" + dtSearch.Rows[j]["Name_TarafHesab"].ToString();
								childNode.Name = "tbl_TarafHesab/" + dtSearch.Rows[j]["ID_tbl_TarafHesab"].ToString();
								childNode.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
						case "210209":
							dtSearch = s2_class.select("select ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where Karmand_TarafHesab=N'True'");
							for (int j = 0; j < dtSearch.Rows.Count; j++) {
								TreeNode childNode = new TreeNode();
								childNode.Text = dtSearch.Rows[j]["Code_TarafHesab"].ToString() + "_" + dtSearch.Rows[j]["Name_TarafHesab"].ToString();
								childNode.Name = "tbl_TarafHesab/" + dtSearch.Rows[j]["ID_tbl_TarafHesab"].ToString();
								childNode.ImageKey = "green.png";
								node.Nodes.Add(childNode);
								newNode = childNode;
							}
							break;
					}
				}
				// Recurses with this row's ID. The deeper accounts are added under newNode, which
				// is the last node added in this iteration: the account node, or its last lookup
				// child if any were added.
				TreeSarfasl_Load(long.Parse(row["ID_tbl_Sarfasl"].ToString()), newNode);
			}
		}
		catch (Exception ex) {
			ShowError(ex.Message);
		}
	}
	/// <summary>
	/// Fills treeTabage as a single flat level with no nesting. Each node's Name is the bare
	/// ID_tbl_Tbg_Sarfasl, without the "table/" prefix used in the Sarfasl tree.
	/// </summary>
	void TreeTabage_Load() {
		try {
			dtTabage = sarfasl_class.select("select * from tbl_Tbg_Sarfasl");
			TreeNode newNode;
			for (int i = 0; i < dtTabage.Rows.Count; i++) {
				TreeNode node = new TreeNode();
				// Text follows the same "code_name" pattern as the account tree.
				node.Text = dtTabage.Rows[i]["Code_Tbg_Sarfasl"].ToString() + "_" + dtTabage.Rows[i]["Name_Tbg_Sarfasl"].ToString();
				node.Name = dtTabage.Rows[i]["ID_tbl_Tbg_Sarfasl"].ToString();
				treeTabage.Nodes.Add(node);
				newNode = node;
			}
		}
		catch (Exception ex) {
			ShowError(ex.Message);
		}
	}
}
}
