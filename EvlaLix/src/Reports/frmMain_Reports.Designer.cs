namespace EvlaLix.Reports
{
    partial class frmMain_Reports
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain_Reports));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("پیش فاکتور فروش A5");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("پیش فاکتور فروش A4");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("فاکتور فروش A5");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("فاکتور فروش A4");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("فاکتور فروش تعلیق شده A5");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("فاکتور فروش تعلیق شده A4");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("فاکتور برگشت از فروش A5");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("فاکتور برگشت از فروش A4");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("فاکتور ضایعات A5");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("فاکتور ضایعات A4");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("فاکتورهای فروش", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10});
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("گزارش حجم فروش بر اساس فاکتور");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("گزارش ریز فروش کالا بر اساس کالا");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش کالا بر اساس کالا");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("گزارش ریز فروش کالا بر اساس مشتری");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش کالا بر اساس مشتری");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش کالا بر اساس مشتری- به تفکیک کالا");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("گزارش حجم فروش کالا بر اساس ماه");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("گزارش حجم فروش بر اساس فصل");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("گزارش حجم فروش استان-شهرستان-منطقه  بر اساس ماه");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("گزارش ریز فروش کالا بر اساس انبار");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش کالا بر اساس انبار");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("گزارش ریز فروش");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("گزارشهای حجم فروش", new System.Windows.Forms.TreeNode[] {
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("گزارش سود کالا");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode(" گزارش سود مشتری");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("گزارش سود بازاریاب");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("گزارش سود گروه کالا");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("گزارش سود با فاکتور");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("گزارشهای سود", new System.Windows.Forms.TreeNode[] {
            treeNode25,
            treeNode26,
            treeNode27,
            treeNode28,
            treeNode29});
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("گزارش مقایسه ای فروش");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("گزارش پر فروش ترین-کم فروش ترین کالا");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("گزارش پر خرید ترین-کم خرید ترین مشتری");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("هزینه های فاکتور ها");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("گزارشهای مقایسه ای", new System.Windows.Forms.TreeNode[] {
            treeNode31,
            treeNode32,
            treeNode33,
            treeNode34});
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode(" مشتریان و فروش    ", new System.Windows.Forms.TreeNode[] {
            treeNode11,
            treeNode24,
            treeNode30,
            treeNode35});
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("پیش فاکتور خرید A5");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("پیش فاکتور خرید A4");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("فاکتور خرید A5");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("فاکتور خرید A4");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("فاکتور خرید تعلیق شده A5");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("فاکتور خرید تعلیق شده A4");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("فاکتور برگشت از خرید A5");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("فاکتور برگشت از خرید A4");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("فاکتورهای خرید", new System.Windows.Forms.TreeNode[] {
            treeNode37,
            treeNode38,
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44});
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("رسید انبار A5");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("رسید انبار A4");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("حواله خروج انبار A5");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("حواله خروج انبار A4");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("گزارشهای انبار", new System.Windows.Forms.TreeNode[] {
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49});
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("گزارش حجم خرید بر اساس فاکتور");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("گزارش ریز خرید کالا بر اساس کالا");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("گزارش تجمیعی خرید کالا بر اساس کالا");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("گزارش ریز خرید کالا بر اساس تامین کننده");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("گزارش تجمیعی خرید کالا بر اساس تامین کننده");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("گزارش حجم خرید کالا بر اساس ماه");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("گزارش حجم خرید گروه کالا بر اساس ماه");
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("گزارش حجم خرید استان-شهرستان-منطقه  بر اساس ماه");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("گزارش ریز خرید کالا بر اساس انبار");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("گزارش تجمیعی خرید کالا بر اساس انبار");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("گزارش ریز خرید");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("گزارشهای حجم خرید", new System.Windows.Forms.TreeNode[] {
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54,
            treeNode55,
            treeNode56,
            treeNode57,
            treeNode58,
            treeNode59,
            treeNode60,
            treeNode61});
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("گزارش مقایسه ای خرید");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("گزارش پر خرید ترین-کم خرید ترین کالا");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("گزارش پر فروش ترین-کم فروش ترین تامین کننده");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("هزینه های فاکتور ها خرید");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("گزارشهای مقایسه ای", new System.Windows.Forms.TreeNode[] {
            treeNode63,
            treeNode64,
            treeNode65,
            treeNode66});
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("گزارش کلی از تمامی وارده و صادره های کالا براساس مبلغ ناخالص");
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("گزارش کلی از تمامی وارده و صادره های کالا براساس مبلغ بهای تمام شده");
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("موجودی کالا به تفکیک انبار");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("گزارش ریز تمامی وارده های کالا به سیستم");
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("گزارش ریز تمامی صادره های کالا از سیستم");
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("گزارش ریز تمامی وارده ها و صادره های کالا از سیستم");
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("گزارش تجمیعی جوایز جنسی کالا");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("گزارش ریز جوایز جنسی کالا");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("کالا", new System.Windows.Forms.TreeNode[] {
            treeNode68,
            treeNode69,
            treeNode70,
            treeNode71,
            treeNode72,
            treeNode73,
            treeNode74,
            treeNode75});
            System.Windows.Forms.TreeNode treeNode77 = new System.Windows.Forms.TreeNode(" تامین کنند گان و انبار     ", new System.Windows.Forms.TreeNode[] {
            treeNode45,
            treeNode50,
            treeNode62,
            treeNode67,
            treeNode76});
            System.Windows.Forms.TreeNode treeNode78 = new System.Windows.Forms.TreeNode("فاکتور فروش خدمت A5");
            System.Windows.Forms.TreeNode treeNode79 = new System.Windows.Forms.TreeNode("فاکتور فروش خدمت A4");
            System.Windows.Forms.TreeNode treeNode80 = new System.Windows.Forms.TreeNode("فاکتور برگشت از فروش خدمت A5");
            System.Windows.Forms.TreeNode treeNode81 = new System.Windows.Forms.TreeNode("فاکتور برگشت از فروش خدمت A4");
            System.Windows.Forms.TreeNode treeNode82 = new System.Windows.Forms.TreeNode("گزارش ریز فروش خدمات - بر اساس خدمت");
            System.Windows.Forms.TreeNode treeNode83 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش خدمات - بر اساس خدمت");
            System.Windows.Forms.TreeNode treeNode84 = new System.Windows.Forms.TreeNode("گزارش ریز فروش خدمات - بر اساس مشتری");
            System.Windows.Forms.TreeNode treeNode85 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش خدمات - بر اساس مشتری");
            System.Windows.Forms.TreeNode treeNode86 = new System.Windows.Forms.TreeNode("گزارش ریز فروش خدمات - بر اساس مجری");
            System.Windows.Forms.TreeNode treeNode87 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش خدمات - بر اساس مجری");
            System.Windows.Forms.TreeNode treeNode88 = new System.Windows.Forms.TreeNode(" گزارشات مربوط به خدمات    ", new System.Windows.Forms.TreeNode[] {
            treeNode78,
            treeNode79,
            treeNode80,
            treeNode81,
            treeNode82,
            treeNode83,
            treeNode84,
            treeNode85,
            treeNode86,
            treeNode87});
            System.Windows.Forms.TreeNode treeNode89 = new System.Windows.Forms.TreeNode("رسید دریافت A5");
            System.Windows.Forms.TreeNode treeNode90 = new System.Windows.Forms.TreeNode("رسید دریافت A4");
            System.Windows.Forms.TreeNode treeNode91 = new System.Windows.Forms.TreeNode("گزارش وضعیت اقساط دریافتنی");
            System.Windows.Forms.TreeNode treeNode92 = new System.Windows.Forms.TreeNode(" دریافت ", new System.Windows.Forms.TreeNode[] {
            treeNode89,
            treeNode90,
            treeNode91});
            System.Windows.Forms.TreeNode treeNode93 = new System.Windows.Forms.TreeNode("رسید پرداخت A5");
            System.Windows.Forms.TreeNode treeNode94 = new System.Windows.Forms.TreeNode("رسید پرداخت A4");
            System.Windows.Forms.TreeNode treeNode95 = new System.Windows.Forms.TreeNode("گزارش وضعیت اقساط پرداختنی");
            System.Windows.Forms.TreeNode treeNode96 = new System.Windows.Forms.TreeNode("گزارش دسته چک");
            System.Windows.Forms.TreeNode treeNode97 = new System.Windows.Forms.TreeNode(" پرداخت ", new System.Windows.Forms.TreeNode[] {
            treeNode93,
            treeNode94,
            treeNode95,
            treeNode96});
            System.Windows.Forms.TreeNode treeNode98 = new System.Windows.Forms.TreeNode("گروه");
            System.Windows.Forms.TreeNode treeNode99 = new System.Windows.Forms.TreeNode("کل");
            System.Windows.Forms.TreeNode treeNode100 = new System.Windows.Forms.TreeNode("معین");
            System.Windows.Forms.TreeNode treeNode101 = new System.Windows.Forms.TreeNode("تفصیل");
            System.Windows.Forms.TreeNode treeNode102 = new System.Windows.Forms.TreeNode("لیست حساب ها", new System.Windows.Forms.TreeNode[] {
            treeNode98,
            treeNode99,
            treeNode100,
            treeNode101});
            System.Windows.Forms.TreeNode treeNode103 = new System.Windows.Forms.TreeNode("گزارش دفتر روزنامه");
            System.Windows.Forms.TreeNode treeNode104 = new System.Windows.Forms.TreeNode("گزارش دفتر روزنامه به ریز حساب");
            System.Windows.Forms.TreeNode treeNode105 = new System.Windows.Forms.TreeNode("دفتر کل");
            System.Windows.Forms.TreeNode treeNode106 = new System.Windows.Forms.TreeNode("دفتر کل خلاصه");
            System.Windows.Forms.TreeNode treeNode107 = new System.Windows.Forms.TreeNode("دفتر معین");
            System.Windows.Forms.TreeNode treeNode108 = new System.Windows.Forms.TreeNode("دفتر معین-تفصیل بصورت ریز");
            System.Windows.Forms.TreeNode treeNode109 = new System.Windows.Forms.TreeNode("دفتر معین-تفصیل بصورت تجمیعی");
            System.Windows.Forms.TreeNode treeNode110 = new System.Windows.Forms.TreeNode("دفتر تفصیل");
            System.Windows.Forms.TreeNode treeNode111 = new System.Windows.Forms.TreeNode("گزارش دفاتر حسابداری", new System.Windows.Forms.TreeNode[] {
            treeNode103,
            treeNode104,
            treeNode105,
            treeNode106,
            treeNode107,
            treeNode108,
            treeNode109,
            treeNode110});
            System.Windows.Forms.TreeNode treeNode112 = new System.Windows.Forms.TreeNode("دفتر روزنامه قانونی روزانه");
            System.Windows.Forms.TreeNode treeNode113 = new System.Windows.Forms.TreeNode("دفتر کل قانونی روزانه");
            System.Windows.Forms.TreeNode treeNode114 = new System.Windows.Forms.TreeNode("گزارشات روزانه دفاتر قانونی", new System.Windows.Forms.TreeNode[] {
            treeNode112,
            treeNode113});
            System.Windows.Forms.TreeNode treeNode115 = new System.Windows.Forms.TreeNode("دفتر روزنامه قانونی ماهانه");
            System.Windows.Forms.TreeNode treeNode116 = new System.Windows.Forms.TreeNode("دفتر کل قانونی ماهانه");
            System.Windows.Forms.TreeNode treeNode117 = new System.Windows.Forms.TreeNode("خلاصه اسناد");
            System.Windows.Forms.TreeNode treeNode118 = new System.Windows.Forms.TreeNode("گزارشات ماهانه دفاتر قانونی", new System.Windows.Forms.TreeNode[] {
            treeNode115,
            treeNode116,
            treeNode117});
            System.Windows.Forms.TreeNode treeNode119 = new System.Windows.Forms.TreeNode("دفاتر قانونی", new System.Windows.Forms.TreeNode[] {
            treeNode114,
            treeNode118});
            System.Windows.Forms.TreeNode treeNode120 = new System.Windows.Forms.TreeNode("مانده حساب کل-معین-تفصیل با مقایسه سالهای قبلی");
            System.Windows.Forms.TreeNode treeNode121 = new System.Windows.Forms.TreeNode("صورتهای مالی", new System.Windows.Forms.TreeNode[] {
            treeNode120});
            System.Windows.Forms.TreeNode treeNode132 = new System.Windows.Forms.TreeNode("دفاتر الکترونیکی");
            System.Windows.Forms.TreeNode treeNode122 = new System.Windows.Forms.TreeNode("گزارش قانونی", new System.Windows.Forms.TreeNode[] {
            treeNode119,
            treeNode121,
            treeNode132});
            System.Windows.Forms.TreeNode treeNode123 = new System.Windows.Forms.TreeNode("چاپ سند");
            System.Windows.Forms.TreeNode treeNode124 = new System.Windows.Forms.TreeNode("چاپ سند به ترتیب معین-تفصیل");
            System.Windows.Forms.TreeNode treeNode125 = new System.Windows.Forms.TreeNode("چاپ سند به ترتیب کل-معین-تفصیل");
            System.Windows.Forms.TreeNode treeNode126 = new System.Windows.Forms.TreeNode("چاپ سند به ترتیب گروه-کل-معین-تفصیل");
            System.Windows.Forms.TreeNode treeNode127 = new System.Windows.Forms.TreeNode("چاپ اسناد", new System.Windows.Forms.TreeNode[] {
            treeNode123,
            treeNode124,
            treeNode125,
            treeNode126});
            System.Windows.Forms.TreeNode treeNode128 = new System.Windows.Forms.TreeNode("صورت سود و زیان");
            System.Windows.Forms.TreeNode treeNode129 = new System.Windows.Forms.TreeNode(" صورت سود و زیان مقایسه با سال قبل");
            System.Windows.Forms.TreeNode treeNode130 = new System.Windows.Forms.TreeNode("ترازنامه");
            System.Windows.Forms.TreeNode treeNode131 = new System.Windows.Forms.TreeNode("ترازنامه سال مالی قبلی و سال مالی جاری");
            System.Windows.Forms.TreeNode treeNode133 = new System.Windows.Forms.TreeNode(" حسابداری   ", new System.Windows.Forms.TreeNode[] {
            treeNode102,
            treeNode111,
            treeNode122,
            treeNode127,
            treeNode128,
            treeNode129,
            treeNode130,
            treeNode131});
            System.Windows.Forms.TreeNode treeNode134 = new System.Windows.Forms.TreeNode("چاپ ارسال به تولید انبوه");
            System.Windows.Forms.TreeNode treeNode135 = new System.Windows.Forms.TreeNode("گزارش تجمیعی مواد مصرفی - بر اساس مواد");
            System.Windows.Forms.TreeNode treeNode136 = new System.Windows.Forms.TreeNode("گزارش ریز مواد مصرفی - بر اساس مواد");
            System.Windows.Forms.TreeNode treeNode137 = new System.Windows.Forms.TreeNode("گزارش تجمیعی مواد مصرفی - بر اساس خط تولید");
            System.Windows.Forms.TreeNode treeNode138 = new System.Windows.Forms.TreeNode("گزارش ریز مواد مصرفی - بر اساس خط تولید");
            System.Windows.Forms.TreeNode treeNode139 = new System.Windows.Forms.TreeNode("گزارش تجمیعی مواد مصرفی - بر اساس انبار مواد");
            System.Windows.Forms.TreeNode treeNode140 = new System.Windows.Forms.TreeNode("گزارش ریز مواد مصرفی - بر اساس انبار مواد");
            System.Windows.Forms.TreeNode treeNode141 = new System.Windows.Forms.TreeNode("چاپ دریافت از تولید انبوه");
            System.Windows.Forms.TreeNode treeNode142 = new System.Windows.Forms.TreeNode("گزارش مواد مصرفی برای یک محصول تولید شده");
            System.Windows.Forms.TreeNode treeNode143 = new System.Windows.Forms.TreeNode("گزارش تجمیعی محصول دریافتی - بر اساس محصول");
            System.Windows.Forms.TreeNode treeNode144 = new System.Windows.Forms.TreeNode("گزارش ریز محصول دریافتی - بر اساس محصول");
            System.Windows.Forms.TreeNode treeNode145 = new System.Windows.Forms.TreeNode("گزارش تجمیعی محصول دریافتی - بر اساس خط تولید");
            System.Windows.Forms.TreeNode treeNode146 = new System.Windows.Forms.TreeNode("گزارش ریز محصول دریافتی - بر اساس خط تولید");
            System.Windows.Forms.TreeNode treeNode147 = new System.Windows.Forms.TreeNode("گزارش تجمیعی محصول دریافتی - بر اساس انبار محصول");
            System.Windows.Forms.TreeNode treeNode148 = new System.Windows.Forms.TreeNode("گزارش ریز محصول دریافتی - بر اساس انبار محصول");
            System.Windows.Forms.TreeNode treeNode149 = new System.Windows.Forms.TreeNode("چاپ تولید تک مرحله");
            System.Windows.Forms.TreeNode treeNode150 = new System.Windows.Forms.TreeNode(" تولید انبوه - تولید تک مرحله       ", new System.Windows.Forms.TreeNode[] {
            treeNode134,
            treeNode135,
            treeNode136,
            treeNode137,
            treeNode138,
            treeNode139,
            treeNode140,
            treeNode141,
            treeNode142,
            treeNode143,
            treeNode144,
            treeNode145,
            treeNode146,
            treeNode147,
            treeNode148,
            treeNode149});
            System.Windows.Forms.TreeNode treeNode151 = new System.Windows.Forms.TreeNode("چاپ ارسال برون سپاری");
            System.Windows.Forms.TreeNode treeNode152 = new System.Windows.Forms.TreeNode("گزارش تجمیعی مواد ارسالی - بر اساس مواد");
            System.Windows.Forms.TreeNode treeNode153 = new System.Windows.Forms.TreeNode("گزارش ریز مواد ارسالی - بر اساس مواد");
            System.Windows.Forms.TreeNode treeNode154 = new System.Windows.Forms.TreeNode("گزارش تجمیعی مواد ارسالی - بر اساس طرفحساب");
            System.Windows.Forms.TreeNode treeNode155 = new System.Windows.Forms.TreeNode("گزارش ریز مواد ارسالی - بر اساس طرفحساب");
            System.Windows.Forms.TreeNode treeNode156 = new System.Windows.Forms.TreeNode("چاپ دریافت برون سپاری");
            System.Windows.Forms.TreeNode treeNode157 = new System.Windows.Forms.TreeNode("گزارش تجمیعی دریافت مواد ارسالی - بر اساس مواد");
            System.Windows.Forms.TreeNode treeNode158 = new System.Windows.Forms.TreeNode("گزارش ریز دریافت مواد ارسالی - بر اساس مواد");
            System.Windows.Forms.TreeNode treeNode159 = new System.Windows.Forms.TreeNode("گزارش تجمیعی دریافت مواد ارسالی - بر اساس طرفحساب");
            System.Windows.Forms.TreeNode treeNode160 = new System.Windows.Forms.TreeNode("گزارش ریز دریافت مواد ارسالی - بر اساس طرفحساب");
            System.Windows.Forms.TreeNode treeNode161 = new System.Windows.Forms.TreeNode(" برون سپاری       ", new System.Windows.Forms.TreeNode[] {
            treeNode151,
            treeNode152,
            treeNode153,
            treeNode154,
            treeNode155,
            treeNode156,
            treeNode157,
            treeNode158,
            treeNode159,
            treeNode160});
            System.Windows.Forms.TreeNode treeNode162 = new System.Windows.Forms.TreeNode("چاپ ارسال به تولید سفارشی");
            System.Windows.Forms.TreeNode treeNode163 = new System.Windows.Forms.TreeNode("گزارش تعدادی/مبلغی ارسال به تولید سفارشی کالا(مواد) بصورت تجمیعی");
            System.Windows.Forms.TreeNode treeNode164 = new System.Windows.Forms.TreeNode("گزارش تعدادی/مبلغی ارسال به تولید سفارشی کالا(مواد) بصورت ریز");
            System.Windows.Forms.TreeNode treeNode165 = new System.Windows.Forms.TreeNode("چاپ دریافت از تولید سفارشی");
            System.Windows.Forms.TreeNode treeNode166 = new System.Windows.Forms.TreeNode("گزارش تعدادی/مبلغی دریافت از تولید سفارشی کالا(محصول) بصورت تجمیعی");
            System.Windows.Forms.TreeNode treeNode167 = new System.Windows.Forms.TreeNode("گزارش تعدادی/مبلغی دریافت از تولید سفارشی کالا(محصول) بصورت ریز");
            System.Windows.Forms.TreeNode treeNode168 = new System.Windows.Forms.TreeNode(" تولید سفارشی    ", new System.Windows.Forms.TreeNode[] {
            treeNode162,
            treeNode163,
            treeNode164,
            treeNode165,
            treeNode166,
            treeNode167});
            System.Windows.Forms.TreeNode treeNode169 = new System.Windows.Forms.TreeNode("پیش فاکتور فروش A5");
            System.Windows.Forms.TreeNode treeNode170 = new System.Windows.Forms.TreeNode("فاکتور فروش A5");
            System.Windows.Forms.TreeNode treeNode171 = new System.Windows.Forms.TreeNode("پیش فاکتور فروش A4");
            System.Windows.Forms.TreeNode treeNode172 = new System.Windows.Forms.TreeNode("فاکتور فروش A4");
            System.Windows.Forms.TreeNode treeNode173 = new System.Windows.Forms.TreeNode("فاکتور فروش ارزی/ریالی A4");
            System.Windows.Forms.TreeNode treeNode174 = new System.Windows.Forms.TreeNode("پیش فاکتور خرید A5");
            System.Windows.Forms.TreeNode treeNode175 = new System.Windows.Forms.TreeNode("پیش فاکتور خرید A4");
            System.Windows.Forms.TreeNode treeNode176 = new System.Windows.Forms.TreeNode("فاکتور خرید A5");
            System.Windows.Forms.TreeNode treeNode177 = new System.Windows.Forms.TreeNode("فاکتور خرید A4");
            System.Windows.Forms.TreeNode treeNode178 = new System.Windows.Forms.TreeNode("فاکتور خرید ارزی/ریالی A4");
            System.Windows.Forms.TreeNode treeNode179 = new System.Windows.Forms.TreeNode("فاکتورها", new System.Windows.Forms.TreeNode[] {
            treeNode169,
            treeNode170,
            treeNode171,
            treeNode172,
            treeNode173,
            treeNode174,
            treeNode175,
            treeNode176,
            treeNode177,
            treeNode178});
            System.Windows.Forms.TreeNode treeNode180 = new System.Windows.Forms.TreeNode(" رسید دریافت A5");
            System.Windows.Forms.TreeNode treeNode181 = new System.Windows.Forms.TreeNode("رسید دریافت A4");
            System.Windows.Forms.TreeNode treeNode182 = new System.Windows.Forms.TreeNode("رسید دریافت ارزی/ریالی A4");
            System.Windows.Forms.TreeNode treeNode183 = new System.Windows.Forms.TreeNode("رسید پرداخت A5");
            System.Windows.Forms.TreeNode treeNode184 = new System.Windows.Forms.TreeNode("رسید پرداخت A4");
            System.Windows.Forms.TreeNode treeNode185 = new System.Windows.Forms.TreeNode("رسید پرداخت ارزی/ریالی A4");
            System.Windows.Forms.TreeNode treeNode186 = new System.Windows.Forms.TreeNode("دریافت / پرداخت", new System.Windows.Forms.TreeNode[] {
            treeNode180,
            treeNode181,
            treeNode182,
            treeNode183,
            treeNode184,
            treeNode185});
            System.Windows.Forms.TreeNode treeNode187 = new System.Windows.Forms.TreeNode("Node4");
            System.Windows.Forms.TreeNode treeNode188 = new System.Windows.Forms.TreeNode("اسناد", new System.Windows.Forms.TreeNode[] {
            treeNode187});
            System.Windows.Forms.TreeNode treeNode189 = new System.Windows.Forms.TreeNode("صورتحساب ارز(به ریال)");
            System.Windows.Forms.TreeNode treeNode190 = new System.Windows.Forms.TreeNode("صورتحساب ارز با جزئیات(به ریال)");
            System.Windows.Forms.TreeNode treeNode191 = new System.Windows.Forms.TreeNode("صورتحساب ارز با جزئیات(به ارز)");
            System.Windows.Forms.TreeNode treeNode192 = new System.Windows.Forms.TreeNode(" گزارشات ارزی    ", new System.Windows.Forms.TreeNode[] {
            treeNode179,
            treeNode186,
            treeNode188,
            treeNode189,
            treeNode190,
            treeNode191});
            System.Windows.Forms.TreeNode treeNode193 = new System.Windows.Forms.TreeNode("مانده حساب کل-معین-تفصیل با مقایسه سالهای قبلی");
            System.Windows.Forms.TreeNode treeNode194 = new System.Windows.Forms.TreeNode("گزارش جامع سنوات            ", new System.Windows.Forms.TreeNode[] {
            treeNode193});
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tolBtn_Education = new System.Windows.Forms.ToolStripButton();
            this.tolBtn_Exit = new System.Windows.Forms.ToolStripButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.LightBlue;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tolBtn_Education,
            this.tolBtn_Exit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 5, 1, 5);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip1.Size = new System.Drawing.Size(662, 55);
            this.toolStrip1.TabIndex = 40;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tolBtn_Education
            // 
            this.tolBtn_Education.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tolBtn_Education.Image = ((System.Drawing.Image)(resources.GetObject("tolBtn_Education.Image")));
            this.tolBtn_Education.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tolBtn_Education.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolBtn_Education.Name = "tolBtn_Education";
            this.tolBtn_Education.Size = new System.Drawing.Size(57, 42);
            this.tolBtn_Education.Text = "  راهنما  ";
            this.tolBtn_Education.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tolBtn_Education.Click += new System.EventHandler(this.tolBtn_Education_Click);
            // 
            // tolBtn_Exit
            // 
            this.tolBtn_Exit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tolBtn_Exit.Image = ((System.Drawing.Image)(resources.GetObject("tolBtn_Exit.Image")));
            this.tolBtn_Exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tolBtn_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tolBtn_Exit.Name = "tolBtn_Exit";
            this.tolBtn_Exit.Size = new System.Drawing.Size(60, 42);
            this.tolBtn_Exit.Text = "   خروج   ";
            this.tolBtn_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tolBtn_Exit.Click += new System.EventHandler(this.tolBtn_Exit_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 55);
            this.treeView1.Margin = new System.Windows.Forms.Padding(10);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Pish_Factor_Forosh_A5_1";
            treeNode1.Text = "پیش فاکتور فروش A5";
            treeNode2.Name = "Pish_Factor_Forosh_A4_1";
            treeNode2.Text = "پیش فاکتور فروش A4";
            treeNode3.Name = "Factor_Forosh_A5_1";
            treeNode3.Text = "فاکتور فروش A5";
            treeNode4.Name = "Factor_Forosh_A4_11";
            treeNode4.Text = "فاکتور فروش A4";
            treeNode5.Name = "Factor_TForosh_A5_1";
            treeNode5.Text = "فاکتور فروش تعلیق شده A5";
            treeNode6.Name = "Factor_TForosh_A4_11";
            treeNode6.Text = "فاکتور فروش تعلیق شده A4";
            treeNode7.Name = "Bargasht_AZ_Forosh_A5_1";
            treeNode7.Text = "فاکتور برگشت از فروش A5";
            treeNode8.Name = "Bargasht_AZ_Forosh_11";
            treeNode8.Text = "فاکتور برگشت از فروش A4";
            treeNode9.Name = "Factor_Zayeat_A5_1";
            treeNode9.Text = "فاکتور ضایعات A5";
            treeNode10.Name = "Factor_Zayeat_A4_11";
            treeNode10.Text = "فاکتور ضایعات A4";
            treeNode11.Name = "Factors_Forosh";
            treeNode11.Text = "فاکتورهای فروش";
            treeNode12.Name = "Hajm_Forosh_Ba_Factor";
            treeNode12.Text = "گزارش حجم فروش بر اساس فاکتور";
            treeNode13.Name = "Riz_Forosh_Ba_Kal";
            treeNode13.Text = "گزارش ریز فروش کالا بر اساس کالا";
            treeNode14.Name = "Tajm_Forosh_Ba_Kal";
            treeNode14.Text = "گزارش تجمیعی فروش کالا بر اساس کالا";
            treeNode15.Name = "Riz_Forosh_Ba_Msh";
            treeNode15.Text = "گزارش ریز فروش کالا بر اساس مشتری";
            treeNode16.Name = "Tajm_Forosh_Ba_Msh";
            treeNode16.Text = "گزارش تجمیعی فروش کالا بر اساس مشتری";
            treeNode17.Name = "Tajm_Forosh_Ba_Msh_Tafkik_Kala";
            treeNode17.Text = "گزارش تجمیعی فروش کالا بر اساس مشتری- به تفکیک کالا";
            treeNode18.Name = "Hajm_Forosh_Kala_Ba_Mah";
            treeNode18.Text = "گزارش حجم فروش کالا بر اساس ماه";
            treeNode19.Name = "Hajm_Forosh_Ba_Fasl";
            treeNode19.Text = "گزارش حجم فروش بر اساس فصل";
            treeNode20.Name = "Hajm_Forosh_Mantage_Ba_Mah";
            treeNode20.Text = "گزارش حجم فروش استان-شهرستان-منطقه  بر اساس ماه";
            treeNode21.Name = "Riz_Forosh_Ba_Anbar";
            treeNode21.Text = "گزارش ریز فروش کالا بر اساس انبار";
            treeNode22.Name = "Tajm_Forosh_Ba_Anbar";
            treeNode22.Text = "گزارش تجمیعی فروش کالا بر اساس انبار";
            treeNode23.Name = "Forosh_Riz_Be_Tartib";
            treeNode23.Text = "گزارش ریز فروش";
            treeNode24.Name = "Hajm_Forosh";
            treeNode24.Text = "گزارشهای حجم فروش";
            treeNode25.Name = "Sod_Ba_Kala";
            treeNode25.Text = "گزارش سود کالا";
            treeNode26.Name = "Sod_Ba_Msh";
            treeNode26.Text = " گزارش سود مشتری";
            treeNode27.Name = "Sod_Ba_Bzy";
            treeNode27.Text = "گزارش سود بازاریاب";
            treeNode28.Name = "Sod_Ba_GKala";
            treeNode28.Text = "گزارش سود گروه کالا";
            treeNode29.Name = "Sod_Ba_Factors";
            treeNode29.Text = "گزارش سود با فاکتور";
            treeNode30.Name = "Sod";
            treeNode30.Text = "گزارشهای سود";
            treeNode31.Name = "Mogayese_Forosh";
            treeNode31.Text = "گزارش مقایسه ای فروش";
            treeNode32.Name = "Top_Low_Forosh";
            treeNode32.Text = "گزارش پر فروش ترین-کم فروش ترین کالا";
            treeNode33.Name = "Top_Low_Msh";
            treeNode33.Text = "گزارش پر خرید ترین-کم خرید ترین مشتری";
            treeNode34.Name = "Haz_Factors";
            treeNode34.Text = "هزینه های فاکتور ها";
            treeNode35.Name = "Mogayesei_Forosh";
            treeNode35.Text = "گزارشهای مقایسه ای";
            treeNode36.Name = "Moshtary_Forosh";
            treeNode36.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            treeNode36.Text = " مشتریان و فروش    ";
            treeNode37.Name = "Pish_Factor_Kharid_A5_1";
            treeNode37.Text = "پیش فاکتور خرید A5";
            treeNode38.Name = "Pish_Factor_Kharid_A4_1";
            treeNode38.Text = "پیش فاکتور خرید A4";
            treeNode39.Name = "Factor_Kharid_A5_1";
            treeNode39.Text = "فاکتور خرید A5";
            treeNode40.Name = "Factor_Kharid_A4_11";
            treeNode40.Text = "فاکتور خرید A4";
            treeNode41.Name = "TKharid_A5";
            treeNode41.Text = "فاکتور خرید تعلیق شده A5";
            treeNode42.Name = "TKharid_A4";
            treeNode42.Text = "فاکتور خرید تعلیق شده A4";
            treeNode43.Name = "Bargasht_AZ_Kharid_A5_1";
            treeNode43.Text = "فاکتور برگشت از خرید A5";
            treeNode44.Name = "Bargasht_AZ_Kharid_A4_11";
            treeNode44.Text = "فاکتور برگشت از خرید A4";
            treeNode45.Name = "Factors_Kharid";
            treeNode45.Text = "فاکتورهای خرید";
            treeNode46.Name = "RAnbar_A5";
            treeNode46.Text = "رسید انبار A5";
            treeNode47.Name = "RAnbar_A4";
            treeNode47.Text = "رسید انبار A4";
            treeNode48.Name = "HAnbar_A5";
            treeNode48.Text = "حواله خروج انبار A5";
            treeNode49.Name = "HAnbar_A4";
            treeNode49.Text = "حواله خروج انبار A4";
            treeNode50.Name = "Report_Anbar";
            treeNode50.Text = "گزارشهای انبار";
            treeNode51.Name = "Hajm_Kharid_Ba_Factor";
            treeNode51.Text = "گزارش حجم خرید بر اساس فاکتور";
            treeNode52.Name = "Riz_Kharid_Ba_Kal";
            treeNode52.Text = "گزارش ریز خرید کالا بر اساس کالا";
            treeNode53.Name = "Tajm_Kharid_Ba_Kal";
            treeNode53.Text = "گزارش تجمیعی خرید کالا بر اساس کالا";
            treeNode54.Name = "Riz_Kharid_Ba_Tamin";
            treeNode54.Text = "گزارش ریز خرید کالا بر اساس تامین کننده";
            treeNode55.Name = "Tajm_Kharid_Ba_Tamin";
            treeNode55.Text = "گزارش تجمیعی خرید کالا بر اساس تامین کننده";
            treeNode56.Name = "Hajm_Kharid_Kala_Ba_Mah";
            treeNode56.Text = "گزارش حجم خرید کالا بر اساس ماه";
            treeNode57.Name = "Hajm_Kharid_GroupKala_Ba_Mah";
            treeNode57.Text = "گزارش حجم خرید گروه کالا بر اساس ماه";
            treeNode58.Name = "Hajm_Kharid_Mantage_Ba_Tamin";
            treeNode58.Text = "گزارش حجم خرید استان-شهرستان-منطقه  بر اساس ماه";
            treeNode59.Name = "Riz_Kharid_Ba_Anbar";
            treeNode59.Text = "گزارش ریز خرید کالا بر اساس انبار";
            treeNode60.Name = "Tajm_Kharid_Ba_Anbar";
            treeNode60.Text = "گزارش تجمیعی خرید کالا بر اساس انبار";
            treeNode61.Name = "Kharid_Riz_Be_Tartib";
            treeNode61.Text = "گزارش ریز خرید";
            treeNode62.Name = "Hajm_Kharid";
            treeNode62.Text = "گزارشهای حجم خرید";
            treeNode63.Name = "Mogayese_Karid";
            treeNode63.Text = "گزارش مقایسه ای خرید";
            treeNode64.Name = "Top_Low_Kharid";
            treeNode64.Text = "گزارش پر خرید ترین-کم خرید ترین کالا";
            treeNode65.Name = "Top_Low_Tamin";
            treeNode65.Text = "گزارش پر فروش ترین-کم فروش ترین تامین کننده";
            treeNode66.Name = "Haz_Factors";
            treeNode66.Text = "هزینه های فاکتور ها خرید";
            treeNode67.Name = "Mogayesei_Kharid";
            treeNode67.Text = "گزارشهای مقایسه ای";
            treeNode68.Name = "Hameye_Varede_Sadere_Kala_BaMablagh_Nakhales";
            treeNode68.Text = "گزارش کلی از تمامی وارده و صادره های کالا براساس مبلغ ناخالص";
            treeNode69.Name = "Hameye_Varede_Sadere_Kala_BaMablagh_Baha";
            treeNode69.Text = "گزارش کلی از تمامی وارده و صادره های کالا براساس مبلغ بهای تمام شده";
            treeNode70.Name = "MKala";
            treeNode70.Text = "موجودی کالا به تفکیک انبار";
            treeNode71.Name = "Riz_Varede_Kala";
            treeNode71.Text = "گزارش ریز تمامی وارده های کالا به سیستم";
            treeNode72.Name = "Riz_Sadere_Kala";
            treeNode72.Text = "گزارش ریز تمامی صادره های کالا از سیستم";
            treeNode73.Name = "Riz_Varede_Sadere_Kala";
            treeNode73.Text = "گزارش ریز تمامی وارده ها و صادره های کالا از سیستم";
            treeNode74.Name = "Jensi_TK";
            treeNode74.Text = "گزارش تجمیعی جوایز جنسی کالا";
            treeNode75.Name = "Jensi_RK";
            treeNode75.Text = "گزارش ریز جوایز جنسی کالا";
            treeNode76.Name = "Kala";
            treeNode76.Text = "کالا";
            treeNode77.Name = "TaminKonandegan_Anbar";
            treeNode77.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            treeNode77.Text = " تامین کنند گان و انبار     ";
            treeNode78.Name = "Factor_Khedmat_A5";
            treeNode78.Text = "فاکتور فروش خدمت A5";
            treeNode79.Name = "Factor_Khedmat11";
            treeNode79.Text = "فاکتور فروش خدمت A4";
            treeNode80.Name = "BargashtAz_Khedmat_A5_11";
            treeNode80.Text = "فاکتور برگشت از فروش خدمت A5";
            treeNode81.Name = "BargashtAz_Khedmat_A4_11";
            treeNode81.Text = "فاکتور برگشت از فروش خدمت A4";
            treeNode82.Name = "Riz_Forosh_Ba_Khed";
            treeNode82.Text = "گزارش ریز فروش خدمات - بر اساس خدمت";
            treeNode83.Name = "Tajm_Forosh_Ba_Khed";
            treeNode83.Text = "گزارش تجمیعی فروش خدمات - بر اساس خدمت";
            treeNode84.Name = "Riz_Forosh_Khed_Ba_Msh";
            treeNode84.Text = "گزارش ریز فروش خدمات - بر اساس مشتری";
            treeNode85.Name = "Tajm_Forosh_Khed_Ba_Msh";
            treeNode85.Text = "گزارش تجمیعی فروش خدمات - بر اساس مشتری";
            treeNode86.Name = "Riz_Forosh_Khed_Ba_Moj";
            treeNode86.Text = "گزارش ریز فروش خدمات - بر اساس مجری";
            treeNode87.Name = "Tajm_Forosh_Khed_Ba_Moj";
            treeNode87.Text = "گزارش تجمیعی فروش خدمات - بر اساس مجری";
            treeNode88.Name = "Khadamat";
            treeNode88.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            treeNode88.Text = " گزارشات مربوط به خدمات    ";
            treeNode89.Name = "DA_A5";
            treeNode89.Text = "رسید دریافت A5";
            treeNode90.Name = "DA_A4";
            treeNode90.Text = "رسید دریافت A4";
            treeNode91.Name = "DA_Gest";
            treeNode91.Text = "گزارش وضعیت اقساط دریافتنی";
            treeNode92.Name = "DA";
            treeNode92.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            treeNode92.Text = " دریافت ";
            treeNode93.Name = "PA_A5";
            treeNode93.Text = "رسید پرداخت A5";
            treeNode94.Name = "PA_A4";
            treeNode94.Text = "رسید پرداخت A4";
            treeNode95.Name = "PA_Gest";
            treeNode95.Text = "گزارش وضعیت اقساط پرداختنی";
            treeNode96.Name = "Daste_Check";
            treeNode96.Text = "گزارش دسته چک";
            treeNode97.Name = "PA";
            treeNode97.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            treeNode97.Text = " پرداخت ";
            treeNode98.Name = "Group_List";
            treeNode98.Text = "گروه";
            treeNode99.Name = "Koll_List";
            treeNode99.Text = "کل";
            treeNode100.Name = "Moein_List";
            treeNode100.Text = "معین";
            treeNode101.Name = "Tafsil_List";
            treeNode101.Text = "تفصیل";
            treeNode102.Name = "Hesab_List";
            treeNode102.Text = "لیست حساب ها";
            treeNode103.Name = "Daftar_Rozname";
            treeNode103.Text = "گزارش دفتر روزنامه";
            treeNode104.Name = "Daftar_Rozname1";
            treeNode104.Text = "گزارش دفتر روزنامه به ریز حساب";
            treeNode105.Name = "Daftar_Koll";
            treeNode105.Text = "دفتر کل";
            treeNode106.Name = "Daftar_Koll1";
            treeNode106.Text = "دفتر کل خلاصه";
            treeNode107.Name = "Daftar_Moein";
            treeNode107.Text = "دفتر معین";
            treeNode108.Name = "Daftar_Moein_Tafsil";
            treeNode108.Text = "دفتر معین-تفصیل بصورت ریز";
            treeNode109.Name = "Moein_Tafsil_Tjm";
            treeNode109.Text = "دفتر معین-تفصیل بصورت تجمیعی";
            treeNode110.Name = "Daftar_Tafsil";
            treeNode110.Text = "دفتر تفصیل";
            treeNode111.Name = "Dafater_Hesabdary";
            treeNode111.Text = "گزارش دفاتر حسابداری";
            treeNode112.Name = "Dafater_Rozane_Ganony_Rozname";
            treeNode112.Text = "دفتر روزنامه قانونی روزانه";
            treeNode113.Name = "Dafater_Rozane_Ganony_Koll";
            treeNode113.Text = "دفتر کل قانونی روزانه";
            treeNode114.Name = "Dafater_Rozane_Ganony";
            treeNode114.Text = "گزارشات روزانه دفاتر قانونی";
            treeNode115.Name = "Dafater_Mahane_Ganony_Rozname";
            treeNode115.Text = "دفتر روزنامه قانونی ماهانه";
            treeNode116.Name = "Dafater_Mahane_Ganony_Koll";
            treeNode116.Text = "دفتر کل قانونی ماهانه";
            treeNode117.Name = "Dafater_Mahane_Ganony_Kholase_Asnad";
            treeNode117.Text = "خلاصه اسناد";
            treeNode118.Name = "Dafater_Mahane_Ganony";
            treeNode118.Text = "گزارشات ماهانه دفاتر قانونی";
            treeNode119.Name = "Dafater_Ganony";
            treeNode119.Text = "دفاتر قانونی";
            treeNode120.Name = "Koll_Moein_Tafsil_For_3Years";
            treeNode120.Text = "مانده حساب کل-معین-تفصیل با مقایسه سالهای قبلی";
            treeNode121.Name = "SoratHaye_Maly";
            treeNode121.Text = "صورتهای مالی";
            treeNode122.Name = "Report_Ganony";
            treeNode122.Text = "گزارش قانونی";
            treeNode123.Name = "Sanad1";
            treeNode123.Text = "چاپ سند";
            treeNode124.Name = "Sanad2";
            treeNode124.Text = "چاپ سند به ترتیب معین-تفصیل";
            treeNode125.Name = "Sanad3";
            treeNode125.Text = "چاپ سند به ترتیب کل-معین-تفصیل";
            treeNode126.Name = "Sanad4";
            treeNode126.Text = "چاپ سند به ترتیب گروه-کل-معین-تفصیل";
            treeNode127.Name = "Print_Sanad";
            treeNode127.Text = "چاپ اسناد";
            treeNode128.Name = "Sod_Ziyan";
            treeNode128.Text = "صورت سود و زیان";
            treeNode129.Name = "Sod_Ziyan_Mogayesei";
            treeNode129.Text = " صورت سود و زیان مقایسه با سال قبل";
            treeNode130.Name = "Tarazname";
            treeNode130.Text = "ترازنامه";
            treeNode131.Name = "SoldalinName_Mogayesei";
            treeNode131.Text = "ترازنامه سال مالی قبلی و سال مالی جاری";
            treeNode132.Name = "DafaterElektonic";
            treeNode132.Text = "دفاتر الکترونیکی";
            treeNode133.Name = "Hesabdary";
            treeNode133.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            treeNode133.Text = " حسابداری   ";
            treeNode134.Name = "Print_Ersal_Tolid_Anboh";
            treeNode134.Text = "چاپ ارسال به تولید انبوه";
            treeNode135.Name = "Tajmi_Send_Tld_Anboh_Ba_Kal";
            treeNode135.Text = "گزارش تجمیعی مواد مصرفی - بر اساس مواد";
            treeNode136.Name = "Riz_Send_Tld_Anboh_Ba_Kal";
            treeNode136.Text = "گزارش ریز مواد مصرفی - بر اساس مواد";
            treeNode137.Name = "Tajmi_Send_Tld_Anboh_Ba_Khat_Tld";
            treeNode137.Text = "گزارش تجمیعی مواد مصرفی - بر اساس خط تولید";
            treeNode138.Name = "Riz_Send_Tld_Anboh_Ba_Khat_Tld";
            treeNode138.Text = "گزارش ریز مواد مصرفی - بر اساس خط تولید";
            treeNode139.Name = "Tajmi_Send_Tld_Anboh_Ba_An";
            treeNode139.Text = "گزارش تجمیعی مواد مصرفی - بر اساس انبار مواد";
            treeNode140.Name = "Riz_Send_Tld_Anboh_Ba_An";
            treeNode140.Text = "گزارش ریز مواد مصرفی - بر اساس انبار مواد";
            treeNode141.Name = "Print_Daryaft_Tolid_Anboh";
            treeNode141.Text = "چاپ دریافت از تولید انبوه";
            treeNode142.Name = "Masraf_Mavad_In_Tolid_Kala";
            treeNode142.Text = "گزارش مواد مصرفی برای یک محصول تولید شده";
            treeNode143.Name = "Tajmi_Daryaft_Tld_Anboh_Ba_Kal";
            treeNode143.Text = "گزارش تجمیعی محصول دریافتی - بر اساس محصول";
            treeNode144.Name = "Riz_Daryaft_Tld_Anboh_Ba_Kal";
            treeNode144.Text = "گزارش ریز محصول دریافتی - بر اساس محصول";
            treeNode145.Name = "Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld";
            treeNode145.Text = "گزارش تجمیعی محصول دریافتی - بر اساس خط تولید";
            treeNode146.Name = "Riz_Daryaft_Tld_Anboh_Ba_Khat_Tld";
            treeNode146.Text = "گزارش ریز محصول دریافتی - بر اساس خط تولید";
            treeNode147.Name = "Tajmi_Daryaft_Tld_Anboh_Ba_An";
            treeNode147.Text = "گزارش تجمیعی محصول دریافتی - بر اساس انبار محصول";
            treeNode148.Name = "Riz_Daryaft_Tld_Anboh_Ba_An";
            treeNode148.Text = "گزارش ریز محصول دریافتی - بر اساس انبار محصول";
            treeNode149.Name = "Tolid_TakMarhale";
            treeNode149.Text = "چاپ تولید تک مرحله";
            treeNode150.Name = "Tolid";
            treeNode150.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            treeNode150.Text = " تولید انبوه - تولید تک مرحله       ";
            treeNode151.Name = "Send_BronSepari";
            treeNode151.Text = "چاپ ارسال برون سپاری";
            treeNode152.Name = "Tajmi_BS_Ba_Kala";
            treeNode152.Text = "گزارش تجمیعی مواد ارسالی - بر اساس مواد";
            treeNode153.Name = "Riz_BS_Ba_Kala";
            treeNode153.Text = "گزارش ریز مواد ارسالی - بر اساس مواد";
            treeNode154.Name = "Tajmi_BS_Ba_Taraf";
            treeNode154.Text = "گزارش تجمیعی مواد ارسالی - بر اساس طرفحساب";
            treeNode155.Name = "Riz_BS_Ba_Taraf";
            treeNode155.Text = "گزارش ریز مواد ارسالی - بر اساس طرفحساب";
            treeNode156.Name = "Daryaft_BronSepari";
            treeNode156.Text = "چاپ دریافت برون سپاری";
            treeNode157.Name = "Tajmi_DS_Ba_Kala";
            treeNode157.Text = "گزارش تجمیعی دریافت مواد ارسالی - بر اساس مواد";
            treeNode158.Name = "Riz_DS_Ba_Kala";
            treeNode158.Text = "گزارش ریز دریافت مواد ارسالی - بر اساس مواد";
            treeNode159.Name = "Tajmi_DS_Ba_Taraf";
            treeNode159.Text = "گزارش تجمیعی دریافت مواد ارسالی - بر اساس طرفحساب";
            treeNode160.Name = "Riz_DS_Ba_Taraf";
            treeNode160.Text = "گزارش ریز دریافت مواد ارسالی - بر اساس طرفحساب";
            treeNode161.Name = "BronSepari";
            treeNode161.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            treeNode161.Text = " برون سپاری       ";
            treeNode162.Name = "Send_Tolid_Sofaresh";
            treeNode162.Text = "چاپ ارسال به تولید سفارشی";
            treeNode163.Name = "Tedad_Mablagh_SendSofaresh_Tld_Tajmi";
            treeNode163.Text = "گزارش تعدادی/مبلغی ارسال به تولید سفارشی کالا(مواد) بصورت تجمیعی";
            treeNode164.Name = "Tedad_Mablagh_SendSofaresh_Tld_Riz";
            treeNode164.Text = "گزارش تعدادی/مبلغی ارسال به تولید سفارشی کالا(مواد) بصورت ریز";
            treeNode165.Name = "Daryaft_Tolid_Sofaresh";
            treeNode165.Text = "چاپ دریافت از تولید سفارشی";
            treeNode166.Name = "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Tajmi";
            treeNode166.Text = "گزارش تعدادی/مبلغی دریافت از تولید سفارشی کالا(محصول) بصورت تجمیعی";
            treeNode167.Name = "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz";
            treeNode167.Text = "گزارش تعدادی/مبلغی دریافت از تولید سفارشی کالا(محصول) بصورت ریز";
            treeNode168.Name = "Tolid1";
            treeNode168.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            treeNode168.Text = " تولید سفارشی    ";
            treeNode169.Name = "Pish_Factor_Forosh_A5_Arz";
            treeNode169.Text = "پیش فاکتور فروش A5";
            treeNode170.Name = "Factor_Forosh_A5_Arz";
            treeNode170.Text = "فاکتور فروش A5";
            treeNode171.Name = "Pish_Factor_Forosh_A4_Arz";
            treeNode171.Text = "پیش فاکتور فروش A4";
            treeNode172.Name = "Factor_Forosh_A4_Arz";
            treeNode172.Text = "فاکتور فروش A4";
            treeNode173.Name = "Factor_Forosh_A4_Arz_Riyal";
            treeNode173.Text = "فاکتور فروش ارزی/ریالی A4";
            treeNode174.Name = "Pish_Factor_Kharid_A5_Arz";
            treeNode174.Text = "پیش فاکتور خرید A5";
            treeNode175.Name = "Pish_Factor_Kharid_A4_Arz";
            treeNode175.Text = "پیش فاکتور خرید A4";
            treeNode176.Name = "Factor_Kharid_A5_Arz";
            treeNode176.Text = "فاکتور خرید A5";
            treeNode177.Name = "Factor_Kharid_A4_Arz";
            treeNode177.Text = "فاکتور خرید A4";
            treeNode178.Name = "Factor_Kharid_A4_Arz_Riyal";
            treeNode178.Text = "فاکتور خرید ارزی/ریالی A4";
            treeNode179.Name = "Factors_Arz";
            treeNode179.Text = "فاکتورها";
            treeNode180.Name = "DA_A5_Az";
            treeNode180.Text = " رسید دریافت A5";
            treeNode181.Name = "DA_A4_Az";
            treeNode181.Text = "رسید دریافت A4";
            treeNode182.Name = "DA_A4_Az_Riyal";
            treeNode182.Text = "رسید دریافت ارزی/ریالی A4";
            treeNode183.Name = "PA_A5_Az";
            treeNode183.Text = "رسید پرداخت A5";
            treeNode184.Name = "PA_A4_Az";
            treeNode184.Text = "رسید پرداخت A4";
            treeNode185.Name = "PA_A4_Az_Riyal";
            treeNode185.Text = "رسید پرداخت ارزی/ریالی A4";
            treeNode186.Name = "DPA_Arz";
            treeNode186.Text = "دریافت / پرداخت";
            treeNode187.Name = "Node4";
            treeNode187.Text = "Node4";
            treeNode188.Name = "Asnad_Arz";
            treeNode188.Text = "اسناد";
            treeNode189.Name = "Sorathesab_ArzR";
            treeNode189.Text = "صورتحساب ارز(به ریال)";
            treeNode190.Name = "Sorathesab_Arz1R";
            treeNode190.Text = "صورتحساب ارز با جزئیات(به ریال)";
            treeNode191.Name = "Sorathesab_Arz1A";
            treeNode191.Text = "صورتحساب ارز با جزئیات(به ارز)";
            treeNode192.Name = "Arz";
            treeNode192.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            treeNode192.Text = " گزارشات ارزی    ";
            treeNode193.Name = "Koll_Moein_Tafsil_For_3Years";
            treeNode193.Text = "مانده حساب کل-معین-تفصیل با مقایسه سالهای قبلی";
            treeNode194.Name = "Jame_Sanavat";
            treeNode194.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            treeNode194.Text = "گزارش جامع سنوات            ";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode36,
            treeNode77,
            treeNode88,
            treeNode92,
            treeNode97,
            treeNode133,
            treeNode150,
            treeNode161,
            treeNode168,
            treeNode192,
            treeNode194});
            this.treeView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.treeView1.RightToLeftLayout = true;
            this.treeView1.Size = new System.Drawing.Size(662, 480);
            this.treeView1.TabIndex = 41;
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            // 
            // frmMain_Reports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 535);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "frmMain_Reports";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزارشات";
            this.Load += new System.EventHandler(this.frmMain_Reports_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_Reports_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tolBtn_Education;
        private System.Windows.Forms.ToolStripButton tolBtn_Exit;
        private System.Windows.Forms.TreeView treeView1;
    }
}
