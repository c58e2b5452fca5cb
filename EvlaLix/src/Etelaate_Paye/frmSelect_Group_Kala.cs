/*
 * Loads a group hierarchy from tbl_G_Tee into a tree under one fixed root node and lets the user
 * pick a single group. The choice is handed back through ClassLayer.GlobalVars:
 * Global_ID_tbl_G_Tee gets the group's ID and Global_Ful_Bach_Nam a path label, and then the form
 * closes. Double-click, Enter and the confirm button all run the same lookup, which matches the
 * selected node's text against G_Nam to find the ID and builds the label from the texts of the
 * node and its ancestors. The blank button and choosing the root both reset the two globals to 0
 * and a placeholder label.
 */
namespace EvlaLix.Etelaate_Paye
{
	public class frmSelect_Group_Kala : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnNew;

		private System.Windows.Forms.Button btnBack;

		private System.Windows.Forms.Button btnSave;

		/// <summary>
		/// Holds the top-level rows while the tree loads, and is reused by the selection handlers
		/// for the ID lookup. All three tables are disposed in FormClosed.
		/// </summary>
		private System.Data.DataTable dtGroup_Tree = new System.Data.DataTable();

		private System.Data.DataTable dtGroup_Tree_Sub1 = new System.Data.DataTable();

		private System.Data.DataTable dtGroup_Tree_Sub2 = new System.Data.DataTable();

		private ClassLayer.Amaliyat_Paye.G_Tee_Class group_tree_class = new ClassLayer.Amaliyat_Paye.G_Tee_Class();

		/// <summary>
		/// Set once by the constructor. The only value checked is "fmKala(Kala)", which hides
		/// btnNew on load.
		/// </summary>
		private string Call_From_Page = "";

		private System.Windows.Forms.TreeView treeGroup;

		private System.Windows.Forms.Button btnBlank;

		private System.ComponentModel.IContainer components = null;

		public frmSelect_Group_Kala(string Call_From_Page1)
		{
			// Stored before InitializeComponent so that the Load handler, which runs later, can
			// read it.
			Call_From_Page = Call_From_Page1;
			InitializeComponent();
		}

		private void frmSelect_Group_Kala_Load(object sender, System.EventArgs e)
		{
			if (Call_From_Page == "fmKala(Kala)")
			{
				btnNew.Visible = false;
			}
			try
			{
				// Clearing first lets btnNew_Click call this handler again to rebuild the tree
				// without duplicating nodes.
				treeGroup.Nodes.Clear();
				treeGroup.Nodes.Add("گروه ها    ");
				treeGroup.Nodes[0].NodeFont = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
				// Rows with G_Parnt_Cod=0 are the top level. Each deeper level is fetched by
				// parent ID, one query per node, and nesting stops at three levels below the root.
				dtGroup_Tree = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=0");
				// j rises in step with i, so Nodes[j] is always the node just added for row i, and
				// it also indexes that same row in dtGroup_Tree.
				int j = 0;
				for (int i = 0; i < dtGroup_Tree.Rows.Count; i++)
				{
					treeGroup.Nodes[0].Nodes.Add(dtGroup_Tree.Rows[i]["G_Nam"].ToString());
					treeGroup.Nodes[0].Nodes[j].NodeFont = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
					treeGroup.Nodes[0].Nodes[j].ForeColor = System.Drawing.Color.Gray;
					// The parent ID is parsed as an int and turned back into text before it goes
					// into the query. A value that is not an integer throws into the catch below,
					// which leaves the tree partly built.
					dtGroup_Tree_Sub1 = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=" + int.Parse(dtGroup_Tree.Rows[j]["ID_tbl_G_Tee"].ToString()).ToString());
					for (int k = 0; k < dtGroup_Tree_Sub1.Rows.Count; k++)
					{
						treeGroup.Nodes[0].Nodes[j].Nodes.Add(dtGroup_Tree_Sub1.Rows[k]["G_Nam"].ToString());
						// Overwritten for each second-level child, so after the loop it holds only
						// the last child's rows.
						dtGroup_Tree_Sub2 = group_tree_class.select("select ID_tbl_G_Tee,G_Nam from tbl_G_Tee where G_Parnt_Cod=" + int.Parse(dtGroup_Tree_Sub1.Rows[k]["ID_tbl_G_Tee"].ToString()).ToString());
						for (int m = 0; m < dtGroup_Tree_Sub2.Rows.Count; m++)
						{
							treeGroup.Nodes[0].Nodes[j].Nodes[k].Nodes.Add(dtGroup_Tree_Sub2.Rows[m]["G_Nam"].ToString());
						}
					}
					j++;
				}
				// Expanding every node makes all three levels visible without any clicks.
				treeGroup.ExpandAll();
			}
			catch (System.Exception ex)
			{
				// Shows the exception message. Whatever nodes were added before the failure stay
				// in the tree.
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
			}
		}

		/// <summary>
		/// Node level picks the branch: 0 is the fixed root, and 1 to 3 are the group levels built
		/// on load. The sender and event args are never read, which lets the KeyDown handler call
		/// this with nulls.
		/// </summary>
		private void treeGroup_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// The root is not a real group, so choosing it resets both globals and keeps the
				// form open.
				if (treeGroup.SelectedNode.Level == 0)
				{
					FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان انتخاب شاخه اصلی برای گروه کالا امکان پذیر نمی باشد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = 0L;
					ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "<--انتخاب نشده-->";
				}
				else if (treeGroup.SelectedNode.Level == 1)
				{
					// The ID is found by name, not by tree position. Quotes are doubled to keep
					// the text inside the N'' Unicode literal. If several groups share a name, the
					// first returned row's ID is used.
					dtGroup_Tree = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");
					if (dtGroup_Tree.Rows.Count > 0)
					{
						ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = long.Parse(dtGroup_Tree.Rows[0]["ID_tbl_G_Tee"].ToString());
						// Example: a first-level node "A" gives the label "گروه ها>A". Deeper
						// levels insert their ancestors' texts, such as "گروه ها>A>B>C" for level
						// 3.
						ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "گروه ها>" + treeGroup.SelectedNode.Text.Trim();
						Close();
					}
					else
					{
						// No matching row means the name is no longer in the table. The globals
						// stay unchanged and the form stays open.
						FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					}
				}
				else if (treeGroup.SelectedNode.Level == 2)
				{
					dtGroup_Tree = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");
					if (dtGroup_Tree.Rows.Count > 0)
					{
						ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = long.Parse(dtGroup_Tree.Rows[0]["ID_tbl_G_Tee"].ToString());
						ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "گروه ها>" + treeGroup.SelectedNode.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Text.Trim();
						Close();
					}
					else
					{
						FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					}
				}
				else
				{
					// The load builds no nodes deeper than level 3. Any other level returns
					// without touching the globals.
					if (treeGroup.SelectedNode.Level != 3)
					{
						return;
					}
					dtGroup_Tree = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");
					if (dtGroup_Tree.Rows.Count > 0)
					{
						ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = long.Parse(dtGroup_Tree.Rows[0]["ID_tbl_G_Tee"].ToString());
						ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "گروه ها>" + treeGroup.SelectedNode.Parent.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Text.Trim();
						Close();
					}
					else
					{
						FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					}
				}
			}
			catch (System.Exception ex)
			{
				// Any exception is shown as a message. The globals keep whatever values they had
				// before it.
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
			}
		}

		/// <summary>
		/// Mirrors treeGroup_MouseDoubleClick branch for branch, so any change to one must be made
		/// in the other as well.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (treeGroup.SelectedNode.Level == 0)
				{
					FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان انتخاب شاخه اصلی برای گروه کالا امکان پذیر نمی باشد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = 0L;
					ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "<--انتخاب نشده-->";
				}
				else if (treeGroup.SelectedNode.Level == 1)
				{
					dtGroup_Tree = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");
					if (dtGroup_Tree.Rows.Count > 0)
					{
						ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = long.Parse(dtGroup_Tree.Rows[0]["ID_tbl_G_Tee"].ToString());
						ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "گروه ها>" + treeGroup.SelectedNode.Text.Trim();
						Close();
					}
					else
					{
						FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					}
				}
				else if (treeGroup.SelectedNode.Level == 2)
				{
					dtGroup_Tree = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");
					if (dtGroup_Tree.Rows.Count > 0)
					{
						ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = long.Parse(dtGroup_Tree.Rows[0]["ID_tbl_G_Tee"].ToString());
						ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "گروه ها>" + treeGroup.SelectedNode.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Text.Trim();
						Close();
					}
					else
					{
						FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					}
				}
				else
				{
					if (treeGroup.SelectedNode.Level != 3)
					{
						return;
					}
					dtGroup_Tree = group_tree_class.select("select ID_tbl_G_Tee from tbl_G_Tee where G_Nam=N'" + treeGroup.SelectedNode.Text.Trim().Replace("'", "''") + "'");
					if (dtGroup_Tree.Rows.Count > 0)
					{
						ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = long.Parse(dtGroup_Tree.Rows[0]["ID_tbl_G_Tee"].ToString());
						ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "گروه ها>" + treeGroup.SelectedNode.Parent.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Parent.Text.Trim() + ">" + treeGroup.SelectedNode.Text.Trim();
						Close();
					}
					else
					{
						FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					}
				}
			}
			catch (System.Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks until fmKala closes, so the reload that follows picks up any
			// groups added there.
			new fmKala("Group_Kala").ShowDialog();
			frmSelect_Group_Kala_Load(null, null);
			// The reset runs after the reload, so any selection made earlier in this session is
			// discarded.
			ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = 0L;
			ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "<--انتخاب نشده-->";
		}

		private void btnBlank_Click(object sender, System.EventArgs e)
		{
			// Records an explicit empty choice: ID 0 and the placeholder label, the same values
			// the root-level branch sets.
			ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = 0L;
			ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "<--انتخاب نشده-->";
			Close();
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frmSelect_Group_Kala_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees these keys before the tree control does.
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				Close();
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Enter reuses the double-click handler, which acts on the tree's current
				// SelectedNode.
				treeGroup_MouseDoubleClick(null, null);
			}
		}

		private void frmSelect_Group_Kala_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Releases the three tables when the form closes. This is separate from Dispose, which
			// only handles the designer components.
			dtGroup_Tree.Dispose();
			dtGroup_Tree_Sub1.Dispose();
			dtGroup_Tree_Sub2.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			// components is only created when the designer adds non-control components. The null
			// check covers the case where it was never created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires every event used above. btnBack also carries
		/// DialogResult.Cancel, and KeyPreview lets the form-level KeyDown handler see Escape and
		/// Enter.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelect_Group_Kala));
			btnNew = new System.Windows.Forms.Button();
			btnBack = new System.Windows.Forms.Button();
			btnSave = new System.Windows.Forms.Button();
			treeGroup = new System.Windows.Forms.TreeView();
			btnBlank = new System.Windows.Forms.Button();
			SuspendLayout();
			btnNew.Image = (System.Drawing.Image)resources.GetObject("btnNew.Image");
			btnNew.Location = new System.Drawing.Point(161, 346);
			btnNew.Name = "btnNew";
			btnNew.Size = new System.Drawing.Size(64, 31);
			btnNew.TabIndex = 2;
			btnNew.Text = "جدید ";
			btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnNew.UseVisualStyleBackColor = true;
			btnNew.Click += new System.EventHandler(btnNew_Click);
			btnBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnBack.Image = (System.Drawing.Image)resources.GetObject("btnBack.Image");
			btnBack.Location = new System.Drawing.Point(11, 346);
			btnBack.Name = "btnBack";
			btnBack.Size = new System.Drawing.Size(76, 31);
			btnBack.TabIndex = 4;
			btnBack.Text = "بازگشت";
			btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			btnBack.UseVisualStyleBackColor = true;
			btnBack.Click += new System.EventHandler(btnBack_Click);
			btnSave.Image = (System.Drawing.Image)resources.GetObject("btnSave.Image");
			btnSave.Location = new System.Drawing.Point(230, 346);
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(60, 31);
			btnSave.TabIndex = 1;
			btnSave.Text = "تایید ";
			btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new System.EventHandler(btnSave_Click);
			treeGroup.Location = new System.Drawing.Point(12, 12);
			treeGroup.Name = "treeGroup";
			treeGroup.RightToLeftLayout = true;
			treeGroup.Size = new System.Drawing.Size(277, 326);
			treeGroup.TabIndex = 0;
			treeGroup.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(treeGroup_MouseDoubleClick);
			btnBlank.Image = (System.Drawing.Image)resources.GetObject("btnBlank.Image");
			btnBlank.Location = new System.Drawing.Point(93, 346);
			btnBlank.Name = "btnBlank";
			btnBlank.Size = new System.Drawing.Size(63, 31);
			btnBlank.TabIndex = 3;
			btnBlank.Text = "خالی";
			btnBlank.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnBlank.UseVisualStyleBackColor = true;
			btnBlank.Click += new System.EventHandler(btnBlank_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(299, 385);
			Controls.Add(btnBlank);
			Controls.Add(btnNew);
			Controls.Add(btnBack);
			Controls.Add(btnSave);
			Controls.Add(treeGroup);
			Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmSelect_Group_Kala";
			RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "انتخاب گروه کالا";
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmSelect_Group_Kala_FormClosed);
			Load += new System.EventHandler(frmSelect_Group_Kala_Load);
			KeyDown += new System.Windows.Forms.KeyEventHandler(frmSelect_Group_Kala_KeyDown);
			ResumeLayout(false);
		}
	}
}
