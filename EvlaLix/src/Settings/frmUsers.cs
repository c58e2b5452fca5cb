/*
 * Edits one application user record and its permission set in a Windows Forms dialog. The
 * constructor's id picks the mode: 0 starts a blank new user, while a positive id makes
 * frmUsers_Load read the user, its linked account and its permission rows in one joined query.
 * Load then restores the fields, the signature picture and the check marks of a three-level
 * permission tree. The linked account is chosen in a separate search dialog that reads its input
 * from shared GlobalVars fields and returns its result through them, and a flag stops programmatic
 * text changes from reopening that dialog. btnSave_Click validates the input, rejects duplicate
 * usernames and accounts, writes the user row through GlobalVars.userr_class, rewrites one
 * permission row per checked tree node, and reloads the global permission table when the edited
 * user is the one whose permissions are loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using Encryptor_Decryptor_Text__CS_;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmUsers : Form
    {
        /// <summary>
        /// Takes the user id that sets the form's mode: 0 means a new user, any positive value
        /// means that stored user is loaded and edited.
        /// </summary>
        public frmUsers(int ID_tbl_Users1)
        {
            ID_tbl_Users = ID_tbl_Users1;
            InitializeComponent();
        }

        /// <summary>
        /// Mode key for the whole form. frmUsers_Load, chkSelect_All_Permision_CheckedChanged and
        /// btnSave_Click all branch on whether it is 0. After a successful insert it is set to the
        /// new row's id, so the next save on the same form takes the edit branch.
        /// </summary>
        private int ID_tbl_Users = 0;
        private tbl_TarafHesab_Class Tarafhesab_class = new tbl_TarafHesab_Class();
        private tbl_UserPermission_Class UserPermission_class = new tbl_UserPermission_Class();
        //--
        private AZ_Encryptor_Decryptor Encript_Decript = new AZ_Encryptor_Decryptor();
        private ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        //--
        private DataTable dtSearch = new DataTable();
        //-----
        private DataTable dtOld_User = new DataTable();
        /// <summary>
        /// Account id the edited user was linked to when loaded (or when first inserted). The
        /// edit-mode duplicate check compares against it so the user may keep its own account.
        /// </summary>
        private Int64 Old_ID_tbl_TarafHesab = 0;
        /// <summary>
        /// Overwritten on every save with one of two level labels derived from the tree's check
        /// marks.
        /// </summary>
        private string Permission = "";
        private OpenFileDialog op = new OpenFileDialog();
        /// <summary>
        /// Raw signature bytes read from the database at load. They back Stream1 and the picture
        /// shown in pic_Emza.
        /// </summary>
        private byte[] FirstLoad_pic_array = null;
        private byte[] pic_array = null;
        /// <summary>
        /// Kept open for the form's lifetime because an Image created with Image.FromStream needs
        /// its source stream to stay open. It is disposed in frmUsers_FormClosed.
        /// </summary>
        private MemoryStream Stream1 = null;
        //--------------------------------- 
        private bool First_Load_Page = true;
        /// <summary>
        /// While false, cmbTarafHesab_TextChanged returns at once. Code sets it false around its
        /// own writes to cmbTarafHesab.Text so those writes do not open the search dialog again.
        /// </summary>
        private bool Call_Search_TarafHesab_Page = true;


        /// <summary>
        /// Fills the form on open. It always puts today's Shamsi date in txtDate, and in edit mode
        /// replaces everything with the stored values. Any exception, such as the query returning
        /// no row so Rows[0] fails, is shown in a message box and leaves the form partly filled.
        /// </summary>
        private void frmUsers_Load(object sender, EventArgs e)
        {
            try
            {
                //--Code to set the date textbox to current Date
                txtDate.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                //------

                DataRow dr = null;

                //--State Update
                if (ID_tbl_Users > 0)
                {
                    // The user with id 1 cannot have its username, linked account or active state
                    // changed. Those controls are disabled. The state radios are still set from
                    // the stored value just below, but the user cannot alter them.
                    if (ID_tbl_Users == 1)
                    {
                        txtUsername.Enabled = false;
                        cmbTarafHesab.Enabled = false;
                        rdoActive.Enabled = false;
                        rdoPassive.Enabled = false;
                        rdoActive.Checked = true;
                        rdoPassive.Checked = false;
                    }

                    // One query joins the user, its permission rows and its linked account, so
                    // every permission gives one row with the same user columns repeated. Rows[0]
                    // is used for the user fields and the whole table is searched for permissions.
                    dtOld_User = GlobalVars.userr_class.select(@"select tbl_Users.*,tbl_UserPermission.*,Code_TarafHesab,Name_TarafHesab 
                                                   from tbl_Users                                                    
                                                   inner join tbl_UserPermission on tbl_Users.ID_tbl_Users=tbl_UserPermission.ID_tbl_Users
                                                   inner join tbl_TarafHesab on tbl_Users.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                   where tbl_Users.ID_tbl_Users=" + ID_tbl_Users.ToString());

                    // The State_User column text must parse as True or False. Any other text
                    // throws and ends in the catch.
                    if (bool.Parse(dtOld_User.Rows[0]["State_User"].ToString()))
                    {
                        rdoActive.Checked = true;
                        rdoPassive.Checked = false;
                    }
                    else
                    {
                        rdoActive.Checked = false;
                        rdoPassive.Checked = true;
                    }

                    //--In Edit Mode
                    if (dtOld_User.Rows[0]["User_Em"].ToString() != null && dtOld_User.Rows[0]["User_Em"].ToString() != "")
                    {
                        // A null column reads as an empty string through ToString, so this cast
                        // runs only when the column holds data.
                        FirstLoad_pic_array = (byte[])(dtOld_User.Rows[0]["User_Em"]);
                        Stream1 = new MemoryStream(FirstLoad_pic_array);
                        pic_Emza.Image = Image.FromStream(Stream1);
                    }
                    else
                    {
                        pic_Emza.Image = null;
                    }
                    //--
                    txtUsername.Text = dtOld_User.Rows[0]["Username"].ToString();
                    // Decrypts with the same key string that btnSave_Click passes to
                    // Encryption_Text, so the stored value round-trips back to the plain password
                    // shown in the box.
                    txtPassword.Text = Encript_Decript.Decryption_Text(dtOld_User.Rows[0]["Password"].ToString(), "ENCRYPTION_KEY");
                    Permission = dtOld_User.Rows[0]["Permission"].ToString();

                    // The flag is lowered only for this single assignment, so filling the combo
                    // from the database does not open the account search dialog.
                    Call_Search_TarafHesab_Page = false;
                    cmbTarafHesab.Text = dtOld_User.Rows[0]["Name_TarafHesab"].ToString();
                    Call_Search_TarafHesab_Page = true;
                    // Remembered as the original link. The edit-mode check at save compares
                    // against it, which lets the user keep its own account.
                    Old_ID_tbl_TarafHesab = Int64.Parse(dtOld_User.Rows[0]["ID_tbl_TarafHesab"].ToString());
                    txtID_tbl_TarafHesab.Text = dtOld_User.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_User.Rows[0]["Code_TarafHesab"].ToString();
                    txtDate.Text = dtOld_User.Rows[0]["Date_User"].ToString();

                    //--Select TreeNode For User
                    foreach (TreeNode tr in treeView1.Nodes)
                    {
                        // Each node is matched by its Name against the loaded permission rows.
                        // GetUserPermission1 returns a row or null, and a node is checked only
                        // when a row comes back whose UserPermission equals the node's Name. Only
                        // three levels are walked: roots, their children and grandchildren. Deeper
                        // nodes keep their designer state.
                        dr = GlobalVars.userr_class.GetUserPermission1(dtOld_User, tr.Name);
                        if (dr != null)
                        {
                            if (dr["UserPermission"].ToString() == tr.Name)
                                tr.Checked = true;
                            else
                                tr.Checked = false;
                        }
                        else
                            tr.Checked = false;

                        foreach (TreeNode trc in tr.Nodes)
                        {
                            dr = GlobalVars.userr_class.GetUserPermission1(dtOld_User, trc.Name);
                            if (dr != null)
                            {
                                if (dr["UserPermission"].ToString() == trc.Name)
                                    trc.Checked = true;
                                else
                                    trc.Checked = false;
                            }
                            else
                                trc.Checked = false;

                            foreach (TreeNode trcc in trc.Nodes)
                            {
                                dr = GlobalVars.userr_class.GetUserPermission1(dtOld_User, trcc.Name);
                                if (dr != null)
                                {
                                    if (dr["UserPermission"].ToString() == trcc.Name)
                                        trcc.Checked = true;
                                    else
                                        trcc.Checked = false;
                                }
                                else
                                    trcc.Checked = false;
                            }
                        }
                    }

                } //--End If update
                // From here on the select-all checkbox handler is active. Before this point, in
                // edit mode, it would have wiped the restored check marks.
                First_Load_Page = false;

                //--User Access To Page In Permission
                dr = GlobalVars.userr_class.GetUserPermission("itmNew_User_Save_Edit");
                // Checks whether the logged-in user holds the save/edit permission for this page.
                // Without it, saving and both signature buttons are disabled. frmUsers_KeyDown
                // also checks btnSave.Enabled, so Ctrl+S is blocked as well.
                if (dr == null)
                {
                    btnSave.Enabled = false;
                    btnAdd_Emza.Enabled = false;
                    btnDel_Emza.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                // The dialog result is compared but the branch is empty, so this only shows the
                // error text.
                if (FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                { }
            }

        }
        /// <summary>
        ///  []-)_},{_(-[  Search Select TarafHesab
        /// </summary>
        private void cmbTarafHesab_TextChanged(object sender, EventArgs e)
        {
            // Runs only for text the user typed. Code that sets the text itself lowers the flag
            // first.
            if (Call_Search_TarafHesab_Page == false) return;

            // Seeds the shared GlobalVars fields with the current name, code and id. The search
            // dialog reads them as its starting point and writes the chosen account back into the
            // same fields.
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab.Text.Trim();
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
            GlobalVars.Global_Search_Str = txtCode_TarafHesab.Text.Trim();
            // Places the dialog 80 pixels below the combo's bottom edge. The position is in form
            // client coordinates and is converted to screen coordinates, because Form.Location is
            // in screen coordinates.
            Point pos = new Point(cmbTarafHesab.Left, cmbTarafHesab.Bottom + 80);
            Point res = this.PointToScreen(pos);

            frmSearch_Select_Tafsil1 frm1 = new frmSearch_Select_Tafsil1("frmUsers", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
            frm1.Location = res;
            frm1.ShowDialog();

            // An id of "0" coming back from the dialog is treated as no selection. Name and code
            // are cleared, so the combo ends up empty and Check_TextBoxs will refuse to save.
            if (GlobalVars.Global_ID_tbl == "0")
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = "";
                GlobalVars.Global_Code_Hesab_Sarfasl = "";
                GlobalVars.Global_ID_tbl = "0";
            }
            // The flag is lowered before the result is written back. Otherwise setting
            // cmbTarafHesab.Text would fire this handler again and reopen the dialog in a loop.
            Call_Search_TarafHesab_Page = false;
            //--
            cmbTarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
            //--
            Call_Search_TarafHesab_Page = true;
        }


        /// <summary>
        /// Opening the combo's list shows the account search dialog in place of the list items. The
        /// position is 153 pixels left of the combo's right edge and 11 pixels below it.
        /// </summary>
        private void cmbTarafHesab_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab.Text.Trim();
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();

            // Lowered before the dialog so the three text assignments after it do not reach
            // cmbTarafHesab_TextChanged's search path.
            Call_Search_TarafHesab_Page = false;
            GlobalVars.Global_Search_Str = txtCode_TarafHesab.Text.Trim();
            frmSearch_Select_Tafsil1 frm1 = new frmSearch_Select_Tafsil1("frmUsers",
                                                                  "tbl_TarafHesab(Karmand)", "",
                                                                  "Focus_On_Code");
            Point pos = new Point(cmbTarafHesab.Right - 153, cmbTarafHesab.Bottom + 11);
            Point res = this.PointToScreen(pos);

            frm1.Location = res;
            frm1.ShowDialog();
            //--
            cmbTarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
        }

        /// <summary>
        /// Space opens the same search dialog as the drop-down. Backspace and Delete are swallowed,
        /// so the combo text changes only through the dialog.
        /// </summary>
        private void cmbTarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same seeding, dialog and write-back sequence as cmbTarafHesab_DropDown, with the
                // flag raised again at the end so later typing reaches the search handler.
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab.Text.Trim();
                    GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
                    Call_Search_TarafHesab_Page = false;
                    GlobalVars.Global_Search_Str = txtCode_TarafHesab.Text.Trim();

                    frmSearch_Select_Tafsil1 frm1 = new frmSearch_Select_Tafsil1("frmUsers",
                                                                          "tbl_TarafHesab(Karmand)", "",
                                                                          "Focus_On_Code");
                    Point pos = new Point(cmbTarafHesab.Right - 153, cmbTarafHesab.Bottom + 11);
                    Point res = this.PointToScreen(pos);

                    frm1.Location = res;
                    frm1.ShowDialog();
                    //--
                    cmbTarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
                    //--
                    Call_Search_TarafHesab_Page = true;
                }

                // SuppressKeyPress stops these keys from reaching the control, so the account name
                // cannot be erased by hand.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;

                if (e.KeyCode == Keys.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                    e.SuppressKeyPress = true;

            }
            catch (Exception Ex)
            {
                if (FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                { }
            }
        }
        /// <summary>
        ///  []-)_},{_(-[  Select Picture FromFile
        /// </summary>
        private void btnAdd_Emza_Click(object sender, EventArgs e)
        {
            // Only JPG and PNG files are offered. The first filter entry accepts both.
            op.Filter = "All Support Formats|*.jpg;*.jpeg;*.png|JPG Files|*.jpg;*.jpeg|PNG Files|*.png";

            if (op.ShowDialog() == DialogResult.OK)
            {
                FileInfo Fi1 = new FileInfo(op.FileName.ToString());
                var size1_in_byte = Fi1.Length;

                // The limit is measured on the file on disk in bytes. For example, a 98,000-byte
                // PNG is loaded, while a 120,000-byte JPG is rejected, and its name is cleared so
                // the save code does not see a selected file.
                if (size1_in_byte <= 100000) //--100 K
                {
                    try
                    {
                        // Loading a file that is not a valid image throws. The message box then
                        // shows the error and the picture box keeps its previous image.
                        pic_Emza.Load(op.FileName);
                    }
                    catch (Exception ex)
                    {
                        if (FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        { }
                    }
                }
                else
                {
                    op.FileName = "";
                    if (FarsiMessageBox.MsgBox.ShowMessage(0, ".حجم تصویر انتخاب شده باید کمتر از 100 کیلوبایت باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    { }
                }
            }
        }

        /// <summary>
        /// Clearing both the picture and the dialog's file name makes save take the branch that
        /// stores a null signature.
        /// </summary>
        private void btnDel_Emza_Click(object sender, EventArgs e)
        {
            // With an empty FileName and no image, neither signature test in btnSave_Click holds
            // an image, so the column is written as null.
            op.FileName = "";
            pic_Emza.Image = null;
        }

        /// <summary>
        ///  []-)_},{_(-[  Check Vals Tbxs On UI
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                // The account counts as missing when the name is blank or the hidden id is blank
                // or "0". "0" is what the search dialog hands back for no selection.
                if (cmbTarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0" || txtID_tbl_TarafHesab.Text.Trim() == "")
                {
                    if (FarsiMessageBox.MsgBox.ShowMessage(0, ".طرف حساب انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    { }
                    cmbTarafHesab.Focus();
                    cmbTarafHesab.SelectAll();
                    return false;
                }

                // Confirms the selected account still exists. A hidden id that is not a number
                // makes Int64.Parse throw, and the catch returns false.
                dtSearch = GlobalVars.userr_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(txtID_tbl_TarafHesab.Text).ToString());

                if (dtSearch.Rows.Count == 0)
                {
                    if (FarsiMessageBox.MsgBox.ShowMessage(0, @".طرف حساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    { }
                    cmbTarafHesab.Focus();
                    return false;
                }

                if (txtUsername.Text.Trim() == "")
                {
                    if (FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کاربری وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    { }
                    txtUsername.Focus();
                    txtUsername.SelectAll();
                    return false;
                }

                if (txtPassword.Text.Trim() == "")
                {
                    if (FarsiMessageBox.MsgBox.ShowMessage(0, ".رمز عبور وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    { }
                    txtPassword.Focus();
                    txtPassword.SelectAll();
                    return false;
                }

                // The date box must hold a date that Check_Date1 accepts. It is saved as text
                // exactly as entered.
                if (Tarikh_Shamsi.Check_Date1(txtDate.Text) == false)
                {
                    if (FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                    { }
                    txtDate.Focus();
                    txtDate.SelectAll();
                    return false;
                }

                // All checks passed. Each failing check above shows its message, moves focus to
                // the offending control and returns false, so only the first problem is reported.
                return true;
            }
            catch (Exception Ex)
            {
                if (FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                { }
                return false;
            }
        }
        /// <summary>
        ///  []-)_},{_(-[  Select Or Deseletc All Selects In TreeView
        /// </summary>
        private void chkSelect_All_Permision_CheckedChanged(object sender, EventArgs e)
        {
            // During the load of an existing user this handler does nothing, so the check marks
            // restored from the database are kept. For a new user it runs even during load.
            if (First_Load_Page == true && ID_tbl_Users != 0)
                return;

            if (chkSelect_All_Permision.Checked == true)
            {
                // Sets every node on the three levels the form uses to the checkbox's state. Nodes
                // deeper than grandchildren are not touched.
                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    treeView1.Nodes[i].Checked = true;

                    for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                    {
                        treeView1.Nodes[i].Nodes[j].Checked = true;
                        //--
                        for (int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            treeView1.Nodes[i].Nodes[j].Nodes[k].Checked = true;
                        }
                    }
                }
            }
            else //--Clear All Selects
            {
                // Clears the same three levels that the select branch sets.
                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    treeView1.Nodes[i].Checked = false;

                    for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                    {
                        treeView1.Nodes[i].Nodes[j].Checked = false;
                        //--
                        for (int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            treeView1.Nodes[i].Nodes[j].Nodes[k].Checked = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        ///  []-_},{_-[  Save Vals  
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs first. A false result has already shown its own message.
                if (Check_TextBoxs() == false)
                    return;

                //--Find User Level
                Permission = @"مدیر سیستم";
                // The level starts at the first label and drops to the second as soon as any node
                // on any of the three levels is unchecked. Each break leaves only the loop it is
                // in, but the value stays changed. Example: root A checked with child A1 unchecked
                // gives the second label, even if every other node is checked.
                for (int i = 0; i < treeView1.Nodes.Count; i++)
                {
                    if (treeView1.Nodes[i].Checked == false)
                    {
                        Permission = @"کاربر محدود";
                        break;
                    }

                    for (int j = 0; j < treeView1.Nodes[i].Nodes.Count; j++)
                    {
                        if (treeView1.Nodes[i].Nodes[j].Checked == false)
                        {
                            Permission = @"کاربر محدود";
                            break;
                        }

                        for (int k = 0; k < treeView1.Nodes[i].Nodes[j].Nodes.Count; k++)
                        {
                            if (treeView1.Nodes[i].Nodes[j].Nodes[k].Checked == false)
                            {
                                Permission = @"کاربر محدود";
                                break;
                            }
                        }
                    }
                }
                //---------

                if (ID_tbl_Users == 0)
                {
                    // New user: rejects the username if any existing row has it. Single quotes are
                    // doubled so a name with an apostrophe stays inside the N'' literal.
                    dtSearch = GlobalVars.userr_class.select(@"select ID_tbl_Users from tbl_Users where Username=N'" + txtUsername.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کاربری وارد شده تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        { }
                        txtUsername.Focus();
                        txtUsername.SelectAll();
                        return;
                    }

                    // One login per account: any existing user already linked to the selected
                    // account blocks the insert.
                    dtSearch = GlobalVars.userr_class.select(@"select ID_tbl_TarafHesab from tbl_Users where ID_tbl_TarafHesab=" + Int64.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (FarsiMessageBox.MsgBox.ShowMessage(0, ".برای کاربر انتخاب شده، قبلا کاربری در سیستم تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        { }
                        txtUsername.Focus();
                        txtUsername.SelectAll();
                        return;
                    }

                    GlobalVars.userr_class._Username = txtUsername.Text.Trim();
                    // The password is stored encrypted with the key string that frmUsers_Load uses
                    // to decrypt it.
                    GlobalVars.userr_class._Password = Encript_Decript.Encryption_Text(txtPassword.Text.Trim(), "ENCRYPTION_KEY");
                    GlobalVars.userr_class._ID_tbl_TarafHesab = Int64.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    GlobalVars.userr_class._Permission = Permission;
                    GlobalVars.userr_class._Date_User = txtDate.Text;

                    //--
                    if (op.FileName.Trim() != "" || pic_Emza.Image != null)
                    {
                        MemoryStream ms = new MemoryStream();
                        pic_Emza.Image.Save(ms, pic_Emza.Image.RawFormat); //Change file format to image that is get in File Dialog
                        pic_array = ms.GetBuffer();
                        GlobalVars.userr_class._User_Em = pic_array;
                        pic_array = null;
                        ms.Dispose();
                    }
                    else if (pic_Emza.Image == null)
                    {
                        GlobalVars.userr_class._User_Em = null;
                    }
                    //--
                    if (rdoActive.Checked == true)
                        GlobalVars.userr_class._State_User = true;
                    else
                        GlobalVars.userr_class._State_User = false;

                    // Insert writes whatever values are on the shared GlobalVars.userr_class
                    // object, so every field must be set first, as above.
                    GlobalVars.userr_class.Insert();

                    // The new row's id is read back as the largest id in the table. It becomes the
                    // form's id, so permission rows attach to it and a second save on this form
                    // updates instead of inserting.
                    dtSearch = GlobalVars.userr_class.select("select max(ID_tbl_Users) as id from tbl_Users");
                    ID_tbl_Users = int.Parse(dtSearch.Rows[0]["id"].ToString());
                    Old_ID_tbl_TarafHesab = Int64.Parse(txtID_tbl_TarafHesab.Text.Trim());

                    //----
                    UserPermission_class._ID_tbl_Users = ID_tbl_Users;
                    foreach (TreeNode tr in treeView1.Nodes)
                    {
                        if (tr.Checked == true)
                        {
                            UserPermission_class._UserPermission = tr.Name;
                            UserPermission_class.Insert();
                        }

                        foreach (TreeNode trc in tr.Nodes)
                        {
                            if (trc.Checked == true)
                            {
                                UserPermission_class._UserPermission = trc.Name;
                                UserPermission_class.Insert();
                            }

                            foreach (TreeNode trcc in trc.Nodes)
                            {
                                if (trcc.Checked == true)
                                {
                                    UserPermission_class._UserPermission = trcc.Name;
                                    UserPermission_class.Insert();
                                }
                            }
                        }
                    }
                    //----
                    lblState.Text = "اطلاعات کاربر ثبت گردید.";
                }
                else if (ID_tbl_Users != 0) //--In Edit Mode
                {
                    // Edit mode first confirms the user row still exists. If it is gone, a message
                    // is shown and nothing is written.
                    dtSearch = GlobalVars.userr_class.select(@"select ID_tbl_Users from tbl_Users where 
                                                             ID_tbl_Users=" + ID_tbl_Users.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        if (FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                        { }
                        return;
                    }

                    //--Check Repeat
                    dtSearch = GlobalVars.userr_class.select(@"select ID_tbl_Users from tbl_Users where Username=N'" + txtUsername.Text.Trim().Replace("'", "''") + "'");
                    // The username is free if no row has it, or if exactly one row has it and that
                    // row is this user. Example: editing user 7 while keeping its name returns one
                    // row with id 7 and passes; changing it to a name owned by user 9 returns one
                    // row with id 9 and is refused.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            if (FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کاربری وارد شده تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                            { }

                            txtUsername.Focus();
                            txtUsername.SelectAll();
                            return;
                        }
                        else
                        {
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Users"].ToString()) != ID_tbl_Users)
                            {
                                if (FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کاربری وارد شده تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                                { }
                                txtUsername.Focus();
                                txtUsername.SelectAll();
                                return;
                            }
                        }
                    }
                    //--Check Repeat
                    dtSearch = GlobalVars.userr_class.select(@"select ID_tbl_TarafHesab from tbl_Users where 
                                                             ID_tbl_TarafHesab=" + Int64.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());

                    // A row here has the selected account id, so the one-row test passes only when
                    // the selected account is the one loaded at open. Example: loaded with account
                    // 5 and switched to account 8 that another user already has gives one row, 8
                    // differs from 5, and the save is refused. Keeping account 5 passes.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            if (FarsiMessageBox.MsgBox.ShowMessage(0, ".برای کاربر انتخاب شده، قبلا کاربری در سیستم تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                            { }
                            txtUsername.Focus();
                            txtUsername.SelectAll();
                            return;
                        }
                        else
                        {
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()) != Old_ID_tbl_TarafHesab)
                            {
                                if (FarsiMessageBox.MsgBox.ShowMessage(0, ".برای کاربر انتخاب شده، قبلا کاربری در سیستم تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                                { }
                                txtUsername.Focus();
                                txtUsername.SelectAll();
                                return;
                            }
                        }
                    }

                    // Same field filling as the insert branch, including re-encrypting the
                    // password text on every save.
                    GlobalVars.userr_class._Username = txtUsername.Text.Trim();
                    GlobalVars.userr_class._Password = Encript_Decript.Encryption_Text(txtPassword.Text.Trim(), "ENCRYPTION_KEY");
                    GlobalVars.userr_class._ID_tbl_TarafHesab = Int64.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    GlobalVars.userr_class._Permission = Permission;
                    GlobalVars.userr_class._Date_User = txtDate.Text;
                    //--
                    if (op.FileName.Trim() != "" || pic_Emza.Image != null)
                    {
                        MemoryStream ms = new MemoryStream();
                        pic_Emza.Image.Save(ms, pic_Emza.Image.RawFormat); //Change file format to image that is get in File Dialog
                        pic_array = ms.GetBuffer();
                        GlobalVars.userr_class._User_Em = pic_array;
                        pic_array = null;
                        ms.Dispose();
                    }
                    else if (pic_Emza.Image == null)
                    {
                        GlobalVars.userr_class._User_Em = null;
                    }
                    //--
                    if (rdoActive.Checked == true)
                        GlobalVars.userr_class._State_User = true;
                    else
                        GlobalVars.userr_class._State_User = false;

                    // The id must be set on the shared object before Update so the update targets
                    // this user and not an id left over from another use.
                    GlobalVars.userr_class._ID_tbl_Users = ID_tbl_Users;
                    GlobalVars.userr_class.Update();

                    //----
                    UserPermission_class._ID_tbl_Users = ID_tbl_Users;
                    // The permission set is replaced, not merged: all of this user's rows are
                    // deleted, then one row is inserted for each node that is checked now, so
                    // unchecked nodes lose their rows.
                    UserPermission_class.Delete();

                    foreach (TreeNode tr in treeView1.Nodes)
                    {
                        if (tr.Checked == true)
                        {
                            UserPermission_class._UserPermission = tr.Name;
                            UserPermission_class.Insert();
                        }

                        foreach (TreeNode trc in tr.Nodes)
                        {
                            if (trc.Checked == true)
                            {
                                UserPermission_class._UserPermission = trc.Name;
                                UserPermission_class.Insert();
                            }

                            foreach (TreeNode trcc in trc.Nodes)
                            {
                                if (trcc.Checked == true)
                                {
                                    UserPermission_class._UserPermission = trcc.Name;
                                    UserPermission_class.Insert();
                                }
                            }
                        }
                    }
                    //----
                    lblState.Text = "اطلاعات کاربر ویرایش گردید.";
                }

                //--new Write Of Users Permission
                if (ID_tbl_Users == int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()))
                {
                    // The first row of GlobalVars.dtPermissionUser carries the logged-in user's
                    // id. When that user was just saved, the global permission table is re-read so
                    // the new rights apply at once. Another user's edit leaves it as it is.
                    GlobalVars.dtPermissionUser = GlobalVars.userr_class.select(@"select * from tbl_Users 
                                                       inner join tbl_UserPermission on tbl_Users.ID_tbl_Users=tbl_UserPermission.ID_tbl_Users
                                                       where tbl_Users.ID_tbl_Users=" + ID_tbl_Users.ToString());
                }

            }
            catch (Exception Ex)
            {
                // Any exception during validation, the queries or the writes lands here. Steps
                // that were already written, such as the user row before the permission rows, stay
                // in the database.
                lblState.Text = "خطا در ثبت اطلاعات.";
                if (FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.OK)
                { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmUsers_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S calls the save handler directly, but only while btnSave is enabled. That way
            // the permission check made in frmUsers_Load also covers the shortcut. Escape closes
            // the form without saving.
            if (Control.ModifierKeys == (Keys.Control) && e.KeyCode == Keys.S)
            {
                if (btnSave.Enabled)
                    this.btnSave_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmUsers_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void frmUsers_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the two tables and, if a stored signature was shown, the stream kept open
            // for that image.
            dtOld_User.Dispose();
            dtSearch.Dispose();
            if (Stream1 != null)
                Stream1.Dispose();

        }
    }
}
