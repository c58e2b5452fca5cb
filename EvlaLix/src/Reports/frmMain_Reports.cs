/*
 * Shows a right-to-left tree of report entries and, on a double-click, opens a report form chosen
 * from where the selected node sits and what its key is. InitializeComponent builds the fixed
 * tree, and the Load handler then adds two more entries under the root keyed "Tolid". The
 * double-click handler skips root headings and grouping nodes. It then tests the parent key, the
 * node key and the grandparent key in a fixed order, and passes the node's Name and Text to the
 * chosen form. Escape or the exit button closes the window.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmMain_Reports : Form
    {
        public frmMain_Reports()
        {
            InitializeComponent();
        }

        private void frmMain_Reports_Load(object sender, EventArgs e)
        {
            // The string indexer looks up a node by Name among the top-level nodes only, so this
            // relies on the root keyed "Tolid". Add takes the key and then the text, and puts the
            // new entries after the designer's children, so a double-click on them reaches
            // frmTolid through the Parent.Name == "Tolid" branch.
            treeView1.Nodes["Tolid"].Nodes.Add("Riz_Send_Tld_Afzayesh_Ba_Kal", "گزارش ریز مصرف مواد(درصد افزایش مواد) در تولید - بر اساس مواد");
            treeView1.Nodes["Tolid"].Nodes.Add("Riz_Send_Tld_Kahesh_Ba_Kal", "گزارش ریز مصرف مواد(درصد کاهش مواد) در تولید - بر اساس مواد");
        }

        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            // Level 0 is a root heading, and root headings never open a form.
            if (treeView1.SelectedNode.Level != 0)
            {
                // Hesab_List, Dafater_Hesabdary, Report_Ganony and Print_Sanad sit directly under
                // "Hesabdary". Without this early return, the first branch below would open
                // frmHesabdary with a group key.
                if (treeView1.SelectedNode.Name == "Factors_Forosh" || treeView1.SelectedNode.Name == "Hajm_Forosh" ||
                    treeView1.SelectedNode.Name == "Sod" ||
                    treeView1.SelectedNode.Name == "Mogayesei_Forosh" || treeView1.SelectedNode.Name == "Factors_Kharid" ||
                    treeView1.SelectedNode.Name == "Hajm_Kharid" || treeView1.SelectedNode.Name == "Mogayesei_Kharid" ||
                    treeView1.SelectedNode.Name == "Report_Anbar" || treeView1.SelectedNode.Name == "Kala" ||
                    treeView1.SelectedNode.Name == "DA" || treeView1.SelectedNode.Name == "PA" ||
                    treeView1.SelectedNode.Name == "Hesab_List" || treeView1.SelectedNode.Name == "Dafater_Hesabdary" ||
                    treeView1.SelectedNode.Name == "Report_Ganony" || treeView1.SelectedNode.Name == "Dafater_Ganony" ||
                    treeView1.SelectedNode.Name == "Dafater_Rozane_Ganony" ||
                    treeView1.SelectedNode.Name == "Dafater_Mahane_Ganony" ||
                    treeView1.SelectedNode.Name == "SoratHaye_Maly" || treeView1.SelectedNode.Name == "Print_Sanad") return;

                // Branches are tested from top to bottom and the first match wins, so their order
                // decides which form opens. Direct children of "Hesabdary" that pass the filter,
                // such as Sod_Ziyan and Tarazname, open here.
                if (treeView1.SelectedNode.Parent.Name == "Hesabdary")
                {
                    frmHesabdary Frm = new frmHesabdary(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    // Owner = this keeps the report window above this one and closes or minimizes
                    // it along with this window. Show is modeless, so each double-click opens
                    // another instance.
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Name == "Jame_Sanavat")
                {
                    // Koll_Moein_Tafsil_For_3Years appears twice. The copy under "Jame_Sanavat" is
                    // caught here. The copy under "SoratHaye_Maly" has the grandparent
                    // "Report_Ganony", so it is caught later by its name. Both end in
                    // frmHesabdary.
                    frmHesabdary Frm = new frmHesabdary(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Name == "Khadamat")
                {
                    frmMoshtary_Forosh Frm = new frmMoshtary_Forosh(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Name == "DA")
                {
                    frmDA Frm = new frmDA(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Name == "PA")
                {
                    frmPA Frm = new frmPA(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Name == "Tolid" || treeView1.SelectedNode.Parent.Name == "Tolid1"
                         || treeView1.SelectedNode.Parent.Name == "BronSepari")
                {
                    frmTolid Frm = new frmTolid(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Name == "Sod_Ziyan" || treeView1.SelectedNode.Name == "Sod_Ziyan_Mogayesei" ||
                         treeView1.SelectedNode.Name == "Tarazname" || treeView1.SelectedNode.Name == "Tarazname1")
                {
                    frmHesabdary Frm = new frmHesabdary(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Name == "DafaterElektonic")
                {
                    // DafaterElektonic has the grandparent "Hesabdary", so this name test must
                    // stay above the grandparent "Hesabdary" branch, or frmHesabdary would open
                    // instead.
                    frmGanony Frm = new frmGanony(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Name == "Sorathesab_ArzR" || treeView1.SelectedNode.Name == "Sorathesab_Arz1R"
                         || treeView1.SelectedNode.Name == "Sorathesab_Arz1A")
                {
                    frmReport_Arz Frm = new frmReport_Arz(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Parent?.Name == "Arz")
                {
                    // For a level-1 node Parent.Parent is null, so ?. gives null and the
                    // comparison is false instead of throwing. For example, "Factors_Arz" under
                    // "Arz" fails every test and opens nothing, while its leaf
                    // "Factor_Forosh_A5_Arz" has the grandparent "Arz" and opens here.
                    frmReport_Arz Frm = new frmReport_Arz(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Parent?.Name == "Moshtary_Forosh")
                {
                    frmMoshtary_Forosh Frm = new frmMoshtary_Forosh(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Parent?.Name == "TaminKonandegan_Anbar")
                {
                    frmTaminKonandegan_Anbar Frm = new frmTaminKonandegan_Anbar(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Parent.Parent?.Name == "Hesabdary")
                {
                    // Catches grandchildren of "Hesabdary", such as the account-list entries, the
                    // ledger entries and Sanad1 to Sanad4.
                    frmHesabdary Frm = new frmHesabdary(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Name == "Koll_Moein_Tafsil_For_3Years")
                {
                    frmHesabdary Frm = new frmHesabdary(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
                else if (treeView1.SelectedNode.Name == "Dafater_Rozane_Ganony_Rozname" || treeView1.SelectedNode.Name == "Dafater_Rozane_Ganony_Koll" ||
                         treeView1.SelectedNode.Name == "Dafater_Mahane_Ganony_Rozname" || treeView1.SelectedNode.Name == "Dafater_Mahane_Ganony_Koll" ||
                         treeView1.SelectedNode.Name == "Dafater_Mahane_Ganony_Kholase_Asnad")
                {
                    // Legal ledger leaves sit four levels deep: Hesabdary, then Report_Ganony,
                    // then Dafater_Ganony, then a group, then the leaf. Their grandparent is
                    // therefore "Dafater_Ganony", and they reach frmGanony only through this name
                    // list.
                    frmGanony Frm = new frmGanony(treeView1.SelectedNode.Name, treeView1.SelectedNode.Text);
                    Frm.Owner = this;
                    Frm.Show();
                }
            }
        }


        private void tolBtn_Education_Click(object sender, EventArgs e)
        {


        }

        private void tolBtn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmMain_Reports_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form receives Escape even while the tree
            // has focus.
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
