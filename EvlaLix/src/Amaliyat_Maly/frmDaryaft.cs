/*
 * Prepares a voucher form when it loads and enables or locks its controls. The load handler first
 * sets defaults: the user name, the type combo from Typ_DA_Str, today's dates and the combo lists.
 * It then deletes the current user's unattached cheque rows. If Call_This_Page_For1 names a
 * calling document, it fills the party, amount and description from that record and locks the
 * identifying fields. If ID_tbl_DA1 is set, it loads the existing voucher. Permission checks and
 * fiscal-year document checks run last, so they can override anything enabled earlier.
 * Change_Enable_tools switches a fixed set of controls and also sets is_Save_Final and
 * Close_This_Page_Without_Update.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Steps run in a fixed order: defaults, cleanup, prefill from the caller, load of an
        /// existing voucher, permissions, then fiscal-year locks. Any exception along the way jumps
        /// to the catch block, which locks the form.
        /// </summary>
        private void frmDaryaft_Load(object sender, EventArgs e)
        {
            try
            {


                // Only fiscal year id 1 keeps the opening-document checkbox usable here. Nothing
                // later in this method re-enables it, because Change_Enable_tools does not touch
                // chkUse_AvalD.
                if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    chkUse_AvalD.Enabled = false;

                }

                // Default user name comes from the first row of the logged-in user's permission
                // table. Every prefill branch below replaces it with the user stored on the
                // calling record.
                TUserName.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();









                // Maps the caller's type string to a fixed combo index (3 to 6). Any other value,
                // including null or an unknown string, selects index 0. The prefill branches below
                // set SelectedIndex again, so this value only survives when no caller branch
                // matches.
                if (Typ_DA_Str == "Typ_DA_TAN_Riy") cmbType_Daryaft.SelectedIndex = 3;

                else if (Typ_DA_Str == "Typ_DA_Sandog") cmbType_Daryaft.SelectedIndex = 4;

                else if (Typ_DA_Str == "Typ_DA_Hesab") cmbType_Daryaft.SelectedIndex = 5;

                else if (Typ_DA_Str == "Typ_DA_Sarfasl") cmbType_Daryaft.SelectedIndex = 6;

                else  cmbType_Daryaft.SelectedIndex = 0;





                // All three dates use tarikh_shamsi.miladi_to_shamsi on the current clock.
                txtDate_DA.Text = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                TDate_Daryaft_Be_Sandog.Text = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                // The creation stamp is the converted date followed by "_" and the 24-hour time,
                // for example a date string followed by "_14:05:09". DateTime.Now is read
                // separately for each part, so the two parts can straddle midnight.
                TDate_Create.Text = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now) + "_" + System.DateTime.Now.ToString("HH:mm:ss");
                // The cash-box combo and the card/transfer grid account lists are filled before
                // any prefill or Load_Information call that may select values in them.
                Load_cmb_Sandog();
                Load_cmbHesab_DGKartkhan_Havale();

                // Finds cheque rows created by the current user in the current fiscal year whose
                // ID_tbl_DA is 0, meaning they are not linked to any voucher. The user id goes
                // through int.Parse and back to text before it enters the SQL, so a non-integer id
                // throws and sends control to the catch block.
                dtSearch = daryaft_Chek_class.select("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek \r\n                                                        where tbl_Daryaft_Chek.ID_tbl_Users=" + int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + " AND   ID_tbl_DA=0\r\n                                                           AND   ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // When no such rows exist, the loop body never runs.
                for (int s = 0; s < dtSearch.Rows.Count; s++)
                {
                    // For each leftover id, the v_ch_class rows keyed by that cheque id are
                    // deleted first, then the cheque row itself. If a delete throws, the remaining
                    // ids are left in place and the form is locked by the catch block.
                    v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[s]["ID_tbl_Daryaft_Chek"].ToString());
                    v_ch_class.Delete_By_ID_tbl_Daryaft_Chek();
                    daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[s]["ID_tbl_Daryaft_Chek"].ToString());
                    daryaft_Chek_class.Delete();
                }





                // Every prefill branch reads Rows[0] from its query. If the id is not found in the
                // current fiscal year, the catch block locks the form and shows the error, and the
                // rest of the load does not run.
                if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh")
                {
                    // Sale invoice case: the type is forced to index 0 before the fields are
                    // filled.
                    cmbType_Daryaft.SelectedIndex = 0;
                    // The invoice is read from tbl_FF, joined to its party and creating user, and
                    // filtered by the caller's id and the current fiscal year. Every branch uses
                    // factor_Bargasht_AZ_Kharid_class.select as a general query runner, whatever
                    // table it reads.
                    dt_Factor = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                                                   tbl_FF.N_F,tbl_FF.BG_F,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                   tbl_Users.Username
                                                                   from tbl_FF
                                                                   INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   INNER JOIN tbl_Users ON tbl_FF.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                   where  ID_tbl_FF=" + ID_tbl_Called_This_Page1.ToString() + @" AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());


                    // The invoice total lands in BAG_Factor. Installment branches fill
                    // Mablagh_Gest instead. Double.Parse uses the current culture, and a null
                    // column gives an empty string that throws.
                    BAG_Factor = Double.Parse(dt_Factor.Rows[0]["BG_F"].ToString());

                    cmbTarafHesab.Text = dt_Factor.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Factor.Rows[0]["Code_TarafHesab"].ToString();

                    TUserName.Text = dt_Factor.Rows[0]["Username"].ToString();

                    // The description is a fixed Persian prefix followed by the invoice number
                    // N_F.
                    txtDesc_DA.Text = " برگه دریافت بابت فاکتور فروش به شماره " + dt_Factor.Rows[0]["N_F"].ToString();

                    // Type, party, opening checkbox, voucher-number combo and New are locked, so
                    // the user cannot change the link to the calling invoice.
                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    cmbID_tbl_DA.Enabled = false;
                    btnNew.Enabled = false;
                }
                else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Forosh")
                {
                    // Installment linked to a sale invoice: same type index 0 as the invoice case,
                    // but the amount comes from an installment row.
                    cmbType_Daryaft.SelectedIndex = 0;
                    // Joins the installment header tbl_G1 to its line tbl_G2 and filters on the
                    // single line ID_tbl_G2. This yields the header's party plus that one line's
                    // amount M_GT_G2.
                    dt_Gest = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                                                   N_G,tbl_G1.ID_tbl_G1,tbl_G2.M_GT_G2,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                   tbl_Users.Username
                                                                   from tbl_G1
                                                                   INNER JOIN tbl_G2 ON tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                                   INNER JOIN tbl_TarafHesab ON tbl_G1.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   INNER JOIN tbl_Users ON tbl_G1.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                   where ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString() + " AND tbl_G1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());


                    // Mablagh_Gest holds the amount of just this installment line, not the header
                    // total.
                    Mablagh_Gest = Double.Parse(dt_Gest.Rows[0]["M_GT_G2"].ToString());

                    cmbTarafHesab.Text = dt_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Gest.Rows[0]["Code_TarafHesab"].ToString();

                    TUserName.Text = dt_Gest.Rows[0]["Username"].ToString();

                    // The description ends with the installment number N_G from the header.
                    txtDesc_DA.Text = " برگه دریافت بابت وام مربوط به فاکتور فروش با کد تقسیط " + dt_Gest.Rows[0]["N_G"].ToString();

                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    cmbID_tbl_DA.Enabled = false;
                    btnNew.Enabled = false;
                }
                else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Bargasht_AZ_Kharid")
                {
                    // Purchase-return branches select type index 1, unlike the sale branches,
                    // which select 0.
                    cmbType_Daryaft.SelectedIndex = 1;
                    // Reads tbl_BB by ID_tbl_BB for the current fiscal year. The amount column is
                    // BAG_BB.
                    dt_Factor = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                                                   tbl_BB.N_BB,tbl_BB.BAG_BB,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                   tbl_Users.Username
                                                                   from tbl_BB
                                                                   INNER JOIN tbl_TarafHesab ON tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   INNER JOIN tbl_Users ON tbl_BB.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                   where  tbl_BB.ID_tbl_BB=" + ID_tbl_Called_This_Page1.ToString() + " AND tbl_BB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());


                    // A purchase-return total also goes into BAG_Factor, the same field the sale
                    // branches use.
                    BAG_Factor = Double.Parse(dt_Factor.Rows[0]["BAG_BB"].ToString());

                    cmbTarafHesab.Text = dt_Factor.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Factor.Rows[0]["Code_TarafHesab"].ToString();

                    TUserName.Text = dt_Factor.Rows[0]["Username"].ToString();

                    txtDesc_DA.Text = " برگه دریافت بابت فاکتور برگشت از خرید به شماره " + dt_Factor.Rows[0]["N_BB"].ToString();

                    chkUse_AvalD.Enabled = false;
                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    cmbID_tbl_DA.Enabled = false;
                    btnNew.Enabled = false;
                }
                else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Bargasht_AZ_Kharid")
                {
                    // Installment linked to a purchase return: index 1 with the same tbl_G1/tbl_G2
                    // query shape as the other installment branches.
                    cmbType_Daryaft.SelectedIndex = 1;
                    dt_Gest = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                                                   N_G,tbl_G1.ID_tbl_G1,tbl_G2.M_GT_G2,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                   tbl_Users.Username
                                                                   from tbl_G1
                                                                   INNER JOIN tbl_G2 ON tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                                   INNER JOIN tbl_TarafHesab ON tbl_G1.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   INNER JOIN tbl_Users ON tbl_G1.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                   where  ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString() + " AND tbl_G1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());


                    // As in the other installment branches, the amount comes from the single
                    // tbl_G2 line selected by the caller's id.
                    Mablagh_Gest = Double.Parse(dt_Gest.Rows[0]["M_GT_G2"].ToString());

                    cmbTarafHesab.Text = dt_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Gest.Rows[0]["Code_TarafHesab"].ToString();

                    TUserName.Text = dt_Gest.Rows[0]["Username"].ToString();

                    txtDesc_DA.Text = " برگه دریافت بابت وام مربوط به فاکتور برگشت از خرید با کد تقسیط " + dt_Gest.Rows[0]["N_G"].ToString();

                    chkUse_AvalD.Enabled = false;
                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    cmbID_tbl_DA.Enabled = false;
                    btnNew.Enabled = false;
                }
                else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Zayeat")
                {
                    // This branch uses type index 0 and reads its amount from tbl_Z.BG_Z.
                    cmbType_Daryaft.SelectedIndex = 0;
                    // Filters tbl_Z by ID_tbl_Z and the current fiscal year. An empty result makes
                    // Rows[0] throw.
                    dt_Factor = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                                                   tbl_Z.N_Z,tbl_Z.BG_Z,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                   tbl_Users.Username
                                                                   from tbl_Z
                                                                   INNER JOIN tbl_TarafHesab ON tbl_Z.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   INNER JOIN tbl_Users ON tbl_Z.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                   where ID_tbl_Z=" + ID_tbl_Called_This_Page1.ToString() + " AND tbl_Z.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    BAG_Factor = Double.Parse(dt_Factor.Rows[0]["BG_Z"].ToString());

                    cmbTarafHesab.Text = dt_Factor.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Factor.Rows[0]["Code_TarafHesab"].ToString();

                    TUserName.Text = dt_Factor.Rows[0]["Username"].ToString();

                    txtDesc_DA.Text = " برگه دریافت بابت فاکتور ضایعات به شماره " + dt_Factor.Rows[0]["N_Z"].ToString();
                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    cmbID_tbl_DA.Enabled = false;
                    btnNew.Enabled = false;
                }
                else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh_Khedmat")
                {
                    // Service sale invoice: index 0, with data from tbl_FF_KHed.
                    cmbType_Daryaft.SelectedIndex = 0;
                    // Same join pattern as the other invoice branches, on tbl_FF_KHed and its
                    // BG_FF_KHed and N_FF_KHed columns.
                    dt_Factor = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                                                   tbl_FF_KHed.N_FF_KHed,tbl_FF_KHed.BG_FF_KHed,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                   tbl_Users.Username
                                                                   from tbl_FF_KHed

                                                                   INNER JOIN tbl_TarafHesab ON  tbl_FF_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   INNER JOIN tbl_Users ON tbl_FF_KHed.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                   where ID_tbl_FF_KHed=" + ID_tbl_Called_This_Page1.ToString() + " AND tbl_FF_KHed.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    BAG_Factor = Double.Parse(dt_Factor.Rows[0]["BG_FF_KHed"].ToString());

                    cmbTarafHesab.Text = dt_Factor.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Factor.Rows[0]["Code_TarafHesab"].ToString();

                    TUserName.Text = dt_Factor.Rows[0]["Username"].ToString();

                    txtDesc_DA.Text = " برگه دریافت بابت فاکتور فروش خدمت به شماره " + dt_Factor.Rows[0]["N_FF_KHed"].ToString();
                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    cmbID_tbl_DA.Enabled = false;
                    btnNew.Enabled = false;
                }
                else if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Karmand")
                {
                    // Employee installment: the only branch that selects type index 2.
                    cmbType_Daryaft.SelectedIndex = 2;
                    // Same installment query as the other installment branches, keyed on
                    // ID_tbl_G2.
                    dt_Gest = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                                                   N_G,tbl_G1.ID_tbl_G1,tbl_G2.M_GT_G2,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                   tbl_Users.Username
                                                                   from tbl_G1
                                                                   INNER JOIN tbl_G2 ON tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                                   INNER JOIN tbl_TarafHesab ON tbl_G1.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   INNER JOIN tbl_Users ON tbl_G1.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                   where ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString() + " AND tbl_G1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    Mablagh_Gest = Double.Parse(dt_Gest.Rows[0]["M_GT_G2"].ToString());

                    cmbTarafHesab.Text = dt_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Gest.Rows[0]["Code_TarafHesab"].ToString();

                    TUserName.Text = dt_Gest.Rows[0]["Username"].ToString();

                    // Unlike the invoice-based installment texts, this description includes the
                    // party's name as well as the installment number.
                    txtDesc_DA.Text = " برگه دریافت بابت وام مربوط به کارمند " + dt_Gest.Rows[0]["Name_TarafHesab"].ToString() + " با کد تقسیط " + dt_Gest.Rows[0]["N_G"].ToString();
                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    cmbID_tbl_DA.Enabled = false;
                    btnNew.Enabled = false;
                }
                else if (Call_This_Page_For1 == "tbl_Vam_TarafHesab")
                {
                    // Party debt installment, matched by the exact string "tbl_Vam_TarafHesab":
                    // type index 0 with the installment query.
                    cmbType_Daryaft.SelectedIndex = 0;
                    dt_Gest = factor_Bargasht_AZ_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                                                   N_G,tbl_G1.ID_tbl_G1,tbl_G2.M_GT_G2,Dt_Up,Tm_Up,ID_tbl_Users_Up,
                                                                   tbl_Users.Username
                                                                   from tbl_G1
                                                                   INNER JOIN tbl_G2 ON tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                                   INNER JOIN tbl_TarafHesab ON tbl_G1.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                                   INNER JOIN tbl_Users ON tbl_G1.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                   where ID_tbl_G2=" + ID_tbl_Called_This_Page1.ToString() + " AND tbl_G1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    Mablagh_Gest = Double.Parse(dt_Gest.Rows[0]["M_GT_G2"].ToString());

                    cmbTarafHesab.Text = dt_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Gest.Rows[0]["Code_TarafHesab"].ToString();

                    TUserName.Text = dt_Gest.Rows[0]["Username"].ToString();

                    // The description includes the party name and installment number, like the
                    // employee branch but with a different prefix.
                    txtDesc_DA.Text = " برگه دریافت بابت قسط بدهکاری طرفحساب " + dt_Gest.Rows[0]["Name_TarafHesab"].ToString() + " با کد تقسیط " + dt_Gest.Rows[0]["N_G"].ToString();
                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    cmbID_tbl_DA.Enabled = false;
                    btnNew.Enabled = false;
                }


                // A non-zero ID_tbl_DA1 opens an existing voucher. It locks the identifying
                // fields, enables Delete and View, and then calls Load_Information to fill the
                // form. This runs after any prefill, so values loaded by Load_Information are set
                // last.
                if (ID_tbl_DA1 != 0)
                {
                    cmbID_tbl_DA.Text = ID_tbl_DA1.ToString();
                    cmbID_tbl_DA.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    cmbType_Daryaft.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                    btnDel.Enabled = true;
                    btnView.Enabled = true;
                    Load_Information();
                }

                // The permission checks run after prefill and loading, so a missing right disables
                // controls that earlier steps had enabled.
                DataRow dtr;
                dtr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Save_Edit");
                if (dtr == null)
                {
                    LState.Text = "کاربر مجوز دسترسی ثبت و ویرایش برگه دریافت را ندارد.";
                    // Without the save/edit right, every control handled by Change_Enable_tools is
                    // disabled, including Delete and New. The form is also marked to close without
                    // update.
                    Change_Enable_tools(false);
                }
                dtr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Del");
                // The delete right is checked separately, so Delete stays off even for an existing
                // voucher that enabled it above.
                if (dtr == null) btnDel.Enabled = false;


                dtr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Print");
                if (dtr == null) mnuPrint.Enabled = false;

                // Looks for an opening document ('Eftetahye') in the current fiscal year. If one
                // exists, the opening checkbox is locked whatever state earlier steps left it in.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0) chkUse_AvalD.Enabled = false;
                // When this voucher belongs to an issued opening document, only the cheque grid
                // and Save stay usable, and only for a user with the save/edit right.
                // is_Save_Final is reset to false after Change_Enable_tools set it to true.
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked)
                {
                    // Reaching this return skips the closing and profit/loss checks below, so
                    // their messages are not shown in this case.
                    Change_Enable_tools(false);
                    if (ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Save_Edit") != null)
                    {
                        DGChek.Enabled = true;
                        btnSave.Enabled = true;
                        is_Save_Final = false;
                        Close_This_Page_Without_Update = "";
                    }
                    LState.Text = "سند افتتاحیه صادر شده و برگه دریافت جاری در سند افتتاحیه وجود دارد."; return;
                }
                // A closing document ('Ekhtetamye') in the fiscal year locks all controls and
                // stops the load with a status message.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است."; return;
                }
                // If the profit/loss accounts have been closed, the form is locked the same way.
                // This check is reached only when no closing document exists.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است."; return;
                }


            }
            catch (Exception ex)
            {
                // Any exception, such as Rows[0] on an empty result or a failed parse, locks the
                // form and shows the exception message in a right-aligned dialog. Fields already
                // filled before the failure keep their values.
                Change_Enable_tools(false);
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The flag drives two shared fields as well as control states. false sets is_Save_Final to
        /// true and the close mode to "Close_Without_Update". true clears is_Save_Final and sets
        /// "Close_With_Update". Every call shown here passes false.
        /// </summary>
        private void Change_Enable_tools(bool var)
        {
            if (!var)
            {
                is_Save_Final = true;
                Close_This_Page_Without_Update = "Close_Without_Update";
            }
            else if (var)
            {
                is_Save_Final = false;
                Close_This_Page_Without_Update = "Close_With_Update";
            }

            // The same flag goes to every listed control. chkUse_AvalD, cmbID_tbl_DA, btnView and
            // mnuPrint are not in the list, so they keep whatever state the caller left.
            cmbType_Daryaft.Enabled = var;
            cmbTarafHesab.Enabled = var;
            txtDate_DA.Enabled = var;
            txtDesc_DA.Enabled = var;
            btnAdd_Daryaft_Chek.Enabled = var;
            DGChek.Enabled = var;
            cmbSandog.Enabled = var;
            btnAdd_Sandog.Enabled = var;
            T_Mablag_to_S.Enabled = var;
            TN_R_S.Enabled = var;
            TDate_Daryaft_Be_Sandog.Enabled = var;
            btnAdd_Kartkhan.Enabled = var;
            DGKartkhan.Enabled = var;
            btnAdd_Havale.Enabled = var;
            DGHavale.Enabled = var;
            btnSarfasl.Enabled = var;
            btnSarfasl1.Enabled = var;
            dgS.Enabled = var;
            btnSave.Enabled = var;
            // Passing true would re-enable Delete and New regardless of the permission checks in
            // the load handler.
            btnDel.Enabled = var;
            btnNew.Enabled = var;

        }
    }
}
