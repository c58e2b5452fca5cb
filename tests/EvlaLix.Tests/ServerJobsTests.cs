/*
 * Starts an HTTP stub process for each test, points the program's server settings at it, and
 * drives the tax, SMS and update screens so their outgoing requests and stored results can be
 * checked. The constructor launches the stub and reads its address from its first output line.
 * Setting rewrites appSettings in place, and Received reads back what the stub recorded for a
 * route. Dispose removes every setting named in keys, stops the stub and deletes its data folder.
 * Tax_Setup, Sales_Invoice and Service_Invoice seed the fields, buyer, goods and invoices the tax
 * screens send, and Gateway serves a fixed answer for refusal cases.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using ClassLayer;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.Settings;
using EvlaLix.SmsEmail;
using Newtonsoft.Json.Linq;
using tax.DirectClient;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// The jobs that end at an outside server, against stubs/OutsideServers started on a free port: the
    /// settings that name each server (App.config's appSettings) point at it for the test.
    /// </summary>
    [Collection("SqlServer")]
    public class ServerJobsTests : IDisposable
    {
        /// <summary>
        /// The stub process, killed in Dispose.
        /// </summary>
        private readonly Process servers;
        /// <summary>
        /// A fresh temporary folder for each test instance, passed to the stub as its data folder;
        /// the update test places its package under it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "evlalix-outside-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Base address of the stub, taken from its first output line. It is empty if that line
        /// holds no loopback address.
        /// </summary>
        private readonly string url;
        /// <summary>
        /// Every setting a test may change. Dispose removes all of them, so a value set in one test
        /// cannot reach the next.
        /// </summary>
        private static readonly string[] keys = { "Tax_Gateway", "Tax_Server", "Sms_Farazsms", "Sms_Shasfa", "Update_Server", "WinRAR" };

        public ServerJobsTests(SqlServerFixture server)
        {
            Company.Open(server);
            // Takes the most recently written OutsideServers.dll anywhere under the stub's bin
            // folder, so the last build of any configuration is used. First throws if none has
            // been built.
            string dll = new DirectoryInfo(SqlServerFixture.RepoFile(Path.Combine("stubs", "OutsideServers", "bin"))).GetFiles("OutsideServers.dll", SearchOption.AllDirectories)
                .OrderByDescending(f => f.LastWriteTimeUtc).First().FullName;
            // Port 0 lets the stub choose a free port, and the output is redirected so the chosen
            // address can be read.
            servers = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --port 0 --data \"" + folder + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true });
            // ReadLine blocks until the stub prints its first line, so tests start only after it
            // has announced where it listens.
            url = Regex.Match(servers.StandardOutput.ReadLine() ?? "", @"http://127\.0\.0\.1:\d+").Value;
        }

        public void Dispose()
        {
            // Passing null removes each key.
            foreach (string key in keys) Setting(key, null);
            // Kill throws InvalidOperationException when the process has already exited, and that
            // case is ignored. A folder still in use on delete is ignored too.
            try { servers.Kill(); servers.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Sets (or with null removes) a setting of the program's appSettings for this run. Mono rebuilds
        /// AppSettings from the configuration it loaded once (configSystem) at every read, .NET keeps one collection.
        /// </summary>
        private static void Setting(string key, string value)
        {
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            // When the static configSystem field exposes a loaded Configuration, the change is
            // made there, so each later rebuild of AppSettings carries it.
            object system = typeof(ConfigurationManager).GetField("configSystem", hidden)?.GetValue(null);
            if (system?.GetType().GetProperty("Configuration", hidden)?.GetValue(system) is Configuration loaded)
            {
                // Removing first leaves at most one entry for the key, whether or not it was set
                // before.
                loaded.AppSettings.Settings.Remove(key);
                if (value != null) loaded.AppSettings.Settings.Add(key, value);
                return;
            }
            // Otherwise the shared AppSettings collection is made writable through
            // NameObjectCollectionBase's hidden IsReadOnly and edited in place.
            NameValueCollection settings = ConfigurationManager.AppSettings;
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", hidden).SetValue(settings, false);
            if (value == null) settings.Remove(key); else settings[key] = value;
        }

        /// <summary>What the stand-in kept of the requests to a route.</summary>
        private JArray Received(string route)
        {
            // UTF-8 keeps Persian message texts intact when the recorded requests are decoded.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return JArray.Parse(client.DownloadString(url + "/received/" + route));
        }

        /// <summary>The company's tax-system fields, a buyer, goods and a unit mapped to the tax system's codes.</summary>
        private static void Tax_Setup()
        {
            // Fills the company fields the direct and Sam sends check. Tests that later blank
            // NSabt_Comp or Code_E_Comp expect the matching refusal.
            Company.Exec(@"update tbl_Comp set NSabt_Comp=N'12345',Code_E_Comp=N'411111111111',Shenase_Comp=N'10101010101',WebService_Moadayan=N'https://tp.tax.gov.ir',
                Shenase_Yekta_Hafeze_Malyati_Moadayan=N'A1B2C3',Private_Key_Moadayan=N'private-key',Sam_Tocken=N'sam-token'");
            // The tax unit code 164 is linked, through ID_tblVahede_Kala_Moadyan = 2, to the unit
            // inserted next; the direct send reports it as mu 164.
            Company.Exec("insert into tblVahede_Kala_Moadyan(Vahede_Code_Moadyan,Vahede_Name_Moadyan) values(N'164',N'عدد')");
            Company.Exec("insert into tblVahede_Kala(Vahede_Name,ID_tblVahede_Kala_Moadyan) values(N'عدد',2)");
            // D_Ma_Kala 9 and D_Av_Kala 1 are the 9% tax and 1% duty that the invoices below
            // carry.
            Company.Exec(@"insert into tbl_Kala(Name_Kala,Code_Kala,Shenase_Kala,Desc_Shenase_Kala,D_Ma_Kala,D_Av_Kala) values(N'پیچ',101,N'2720000000017',N'پیچ فولادی',9,1)");
            // This buyer is party 2: the one every invoice below names, and whom the invoice SMS
            // greets.
            Company.Exec(@"insert into tbl_TarafHesab(Name_TarafHesab,Code_TarafHesab,Type_TarafHesab_Samane_Moadyan,CodeMelli_TarafHesab,CodeEgtesad_TarafHesab,
                ID_tbl_Ostan_Asli,ID_tbl_SharOstan_Asli,CodePosti_Asli,Address_Asli) values(N'بازرگانی نوین',1001,2,N'14000000001',N'411222222222',8,20,N'1234567890',N'تهران، خیابان آزادی')");
        }

        /// <summary>
        /// Cash sales invoice number N (default 1, of 1405/01/15): two of the goods at 1,000,000 with a 100,000 row
        /// discount and 9% tax plus 1% duty, as frmFactor_Forosh saves it (190,000 tax and duty, 2,090,000 net).
        /// </summary>
        private static void Sales_Invoice(int number = 1, string date = "1405/01/15")
        {
            // Worked amounts: 2 × 1,000,000 = 2,000,000, less the 100,000 discount (5%), gives
            // 1,900,000. Tax of 9% is 171,000 (JM_F) and duty of 1% is 19,000 (JAv_F), 190,000
            // together, so the bill J_F is 2,090,000.
            Company.Exec(@"insert into tbl_FF(Type_tbl_F,N_F,ID_tbl_TarafHesab,Tkh_N_F,JM_F,JAv_F,J_F,Dt_F,Dt_C_F,Tm_C_F,Spnd_F,Conred_F,ID_tbl_SalMaly,ID_tbl_Users)
                values(N'tbl_FF',@p0,2,0,171000,19000,2090000,@p1,@p1,N'10:30:00',0,0,1,1)", number, date);
            // ID_tbl_F is the invoice number, so the rows reach the right header only when headers
            // are created in order 1, 2, … with none before them. Fi_Ba_Takh 950,000 is the unit
            // price after the discount.
            Company.Exec(@"insert into tbl_F_Aglm(ID_tbl_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,Tedad,Fi_Bed_Haz,Fi_Ba_Takh,Fi_Ba_Haz,M_T_Radf_K,D_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,V_Asl,V_Fare,M_KHLS,ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly)
                values(1,1,1,2,1000000,950000,950000,100000,5,9,1,190000,2,0,2090000,@p0,N'tbl_FF',1)", number);
        }

        /// <summary>Today's date as the program writes it (Persian yyyy/MM/dd).</summary>
        private static string Today() => new ShamsiDate().miladi_to_shamsi(DateTime.Now);

        /// <summary>A cash service invoice number N (default 1) of today: one installation at 500,000 with 9% tax and 1% duty, as frmForosh_Khedmat saves it.</summary>
        private static void Service_Invoice(int number = 1)
        {
            // The service itself is created only with invoice 1, so a second call reuses it.
            if (number == 1)
                Company.Exec("insert into tbl_Khedmat(Name_Khedmat,Cde_Khedmat,Shenase_Khedmat,Desc_Shenase_Khedmat,ID_tblVahede_Kala) values(N'نصب',1,N'2330000000015',N'خدمات نصب',1)");
            // Here @p0 is today's date and @p1 the number. The bill is 500,000 plus 45,000 tax and
            // 5,000 duty, giving J_FF_KHed 550,000.
            Company.Exec(@"insert into tbl_FF_KHed(Type_tbl_F,N_FF_KHed,ID_tbl_TarafHesab,Tkh_N_FF_KHed,JM_FF_KHed,JAv_FF_KHed,J_FF_KHed,Dt_FF_KHed,Dt_C_FF_KHed,Tm_C_FF_KHed,Conred_FF_KHed,ID_tbl_SalMaly,ID_tbl_Users,ID_tbl_S1,ID_tbl_DA,Prsnt_Bzy,Pdsh_Bzy)
                values(N'tbl_FF_KHed',@p1,2,0,45000,5000,550000,@p0,@p0,N'11:00:00',0,1,1,0,0,0,0)", Today(), number);
            // In the row, @p0 is the invoice number, again standing for the header id.
            Company.Exec(@"insert into tbl_F_Aglm_Khed(ID_tbl_F,Type_tbl_F,ID_tbl_SalMaly,ID_tbl_Khedmat,ID_tblVahede_Kala,Tedad,Fi_Bed_Haz,Fi_Ba_Takh,Fi_Ba_Haz,M_T_Radf_K,D_T_Radf_K,MA_Radf_K,Mbg_MA_Radf_K,AV_Radf_K,Mbg_AV_Radf_K,V_Asl,V_Fare,M_KHLS,Pors_Dr_Rdf,Pors_Mbg_Rdf)
                values(@p0,N'tbl_FF_KHed',1,1,1,1,500000,500000,500000,0,0,9,45000,1,5000,1,0,550000,0,0)", number);
        }

        /// <summary>A gateway on a free loopback port that answers every request with the given text.</summary>
        private sealed class Gateway : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly string Url;

            public Gateway(string answer)
            {
                // A TcpListener on port 0 holds a free port only long enough to learn its number;
                // HttpListener then listens on that port.
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                listener.Prefixes.Add(Url);
                listener.Start();
                // Each request gets the same UTF-8 text. Close in Dispose makes GetContext throw,
                // which ends the loop. IsBackground keeps the thread from holding the test process
                // open.
                new Thread(() =>
                {
                    try
                    {
                        for (;;)
                        {
                            HttpListenerContext context = listener.GetContext();
                            byte[] bytes = Encoding.UTF8.GetBytes(answer);
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() => listener.Close();
        }

        [Fact]
        public async Task SendPacketAsync_returns_the_tax_servers_answer()
        {
            // With Tax_Server at the stub, the packet goes to its enqueue route. The stub records
            // the request together with its reply, so the reference number the client returns can
            // be compared with it.
            Setting("Tax_Server", url);
            JObject reply = await new TaxClient().SendPacketAsync(new TaxPacket { uid = "7f9c2d10-1111-4c4c-9d9d-123456789abc", packetType = "INVOICE.V01", fiscalId = "A1B2C3", data = "e30=" });

            JToken kept = Assert.Single(Received("req/api/tsp/async/normal-enqueue"));
            Assert.Equal("A1B2C3", (string)kept["propFile"]["fiscalId"]);
            Assert.Equal("7f9c2d10-1111-4c4c-9d9d-123456789abc", (string)reply["result"][0]["uid"]);
            Assert.Equal((string)kept["reply"]["referenceNumber"], (string)reply["result"][0]["referenceNumber"]);
        }

        [Fact]
        public void Two_sms_each_to_two_numbers_reach_their_gateways_are_listed_and_open_on_a_double_click()
        {
            // Mono: the shasfa client (a SoapHttpClientProtocol), when first made, puts System.Web's configuration in place
            // and drops the settings set before; made once first, the two settings below hold
            new ClassLayer.MimeRel.sms.Send();
            Setting("Sms_Farazsms", url + "/services.jspd");
            Setting("Sms_Shasfa", url + "/webservice/send.php");
            // Passwords are stored encrypted, as the program keeps them. The gateways must receive
            // the plain text, which the assertions below check.
            var secret = new Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor();
            Company.Exec("insert into tbl_WebService(Default_WebService,Name_WebService,Username_WebService,Password_WebService,Number_WebService) values(1,N'farazsms',N'evlalix',@p0,N'30005006'),(0,N'shasfa',N'evlalix2',@p1,N'10002000')",
                secret.Encryption_Text("sms-pass", "DECRYPTION_KEY_PLACEHOLDER"), secret.Encryption_Text("shasfa-pass", "DECRYPTION_KEY_PLACEHOLDER"));
            // the first message through farazsms (web service 1), the second through shasfa (2), each to two numbers
            var messages = new[]
            {
                (service: "farazsms", number: "30005006", text: "جلسه فردا ساعت ده", to: new[] { ("علی رضایی", "09121234567"), ("مریم احمدی", "09351234567") }),
                (service: "shasfa", number: "10002000", text: "سفارش شما ارسال شد", to: new[] { ("رضا کریمی", "09131112233"), ("سارا نوری", "09141112233") }),
            };
            // Each message gets its own send form. The using block disposes it before the next one
            // opens.
            foreach (var message in messages)
                using (var form = new frmSend_Sms(0))
                {
                    Assert.Empty(Company.Show(form));
                    form.Control<ComboBox>("cmbWebService").Text = message.service;
                    form.Type("txtMatn", message.text);
                    var grid = form.Control<DataGridView>("dg");
                    foreach (var (name, phone) in message.to)
                    {
                        // Each press appends a row, and the last row is then ticked and filled.
                        Assert.Empty(form.Press("btnAdd_Row"));
                        int row = grid.Rows.Count - 1;
                        grid["Selectt", row].Value = true;
                        grid["NG", row].Value = name;
                        grid["TG", row].Value = phone;
                    }
                    Assert.Empty(form.Press("btnSave"));
                }

            // Exactly one request reached each route, carrying both numbers in the order they were
            // added.
            JToken sms = Assert.Single(Received("services.jspd"));
            Assert.Equal(new[] { "09121234567", "09351234567" }, sms["recipients"].Select(n => (string)n));
            Assert.Equal("جلسه فردا ساعت ده", (string)sms["message"]);
            Assert.Equal("sms-pass", (string)sms["pass"]);
            Assert.Equal("30005006", (string)sms["from"]);
            JToken soap = Assert.Single(Received("webservice/send.php"));
            Assert.Equal(new[] { "09131112233", "09141112233" }, soap["recipients"].Select(n => (string)n));
            Assert.Equal(new[] { "سفارش شما ارسال شد", "shasfa-pass", "10002000" }, new[] { (string)soap["Content"], (string)soap["Password"], (string)soap["fromNum"] });

            // listed in the order sent; a double-click on a row opens that message: its text, web service and recipients
            using (var list = new frmList_Send_Sms())
            {
                Assert.Empty(Company.Show(list));
                var rows = list.Control<DataGridView>("dg");
                Assert.Equal(new[] { "جلسه فردا ساعت ده", "سفارش شما ارسال شد" }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Matn"].Value.ToString()));
                for (int row = 0; row < 2; row++)
                {
                    rows.CurrentCell = rows["Matn", row];
                    // OnCellDoubleClick is protected, so it is invoked by reflection to raise the
                    // grid's double-click as a user would. No message box may appear.
                    Assert.Empty(Dialogs.Answer(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(rows, new object[] { new DataGridViewCellEventArgs(rows.Columns["Matn"].Index, row) })));
                    // The double-click opens one send form. Disposing it here lets the next row's
                    // form again be the only one open.
                    using (var form = Application.OpenForms.OfType<frmSend_Sms>().Single())
                    {
                        Assert.Equal(new[] { messages[row].text, messages[row].service, messages[row].number },
                            new[] { form.Control<Control>("txtMatn").Text, form.Control<ComboBox>("cmbWebService").Text, form.Control<Control>("txtNumber_WebService").Text });
                        Assert.Equal(messages[row].to, form.Control<DataGridView>("dg").Rows.Cast<DataGridViewRow>().Select(r => (r.Cells["NG"].Value.ToString(), r.Cells["TG"].Value.ToString())));
                    }
                }
            }

            // a service invoice's SMS to its customer, from the invoice's SMS menu: its text goes form-encoded
            Tax_Setup();
            Service_Invoice();
            Company.Exec("update tbl_TarafHesab set ChelPhone_TarafHesab=N'09121112233' where ID_tbl_TarafHesab=2");
            using (var form = new frmForosh_Khedmat(1L, "frmForosh_Khedmat"))
            {
                Assert.Empty(Company.Show(form));
                var smsMenu = (ToolStripMenuItem)form.Control<MenuStrip>("menuSmsEmail").Items[0];
                Assert.Contains(".ارسال پیامک با موفقیت انجام شد", Assert.Single(Dialogs.Answer(smsMenu.DropDownItems["SmsCustomer"].PerformClick)));
            }
            // Index 1, because the first request on this route was the first message above; the
            // invoice's SMS is the second.
            JToken invoiceSms = Received("services.jspd")[1];
            Assert.Equal(new[] { "09121112233" }, invoiceSms["recipients"].Select(n => (string)n));
            // The text greets the buyer from Tax_Setup, with fixed lines joined by the platform's
            // newline.
            Assert.Equal(" جناب آقای/خانم بازرگانی نوین" + Environment.NewLine + " از خرید شما در شرکت" + Environment.NewLine + "سپاسگزاریم", (string)invoiceSms["message"]);
        }

        [Fact]
        public void A_direct_send_and_its_inquiry_store_the_tax_id_uid_reference_and_state()
        {
            // State_Sorathesab is 1 right after a send and 0 after a successful inquiry. This is
            // checked for a sales invoice, a second invoice dated today and a service invoice.
            Setting("Tax_Gateway", url + "/tax");
            Tax_Setup();
            Sales_Invoice();
            Service_Invoice();
            using (var form = new frmSamane_Moadayan())
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dgForosh");
                // The goods grid lists only the sales invoice; the service invoice shows on the
                // services tab.
                Assert.Equal(1, grid.Rows.Count);
                grid["Select_Forosh", 0].Value = true;
                Assert.Empty(form.Press("btnSend"));

                JToken sent = Assert.Single(Received("tax/upload-tax"));
                JToken line = Assert.Single(sent["invoices"]);
                // The line matches Sales_Invoice: 2,000,000 before discount, 100,000 off,
                // 1,900,000 after, a rate of 9 + 1 = 10% giving 190,000, and 2,090,000 in all.
                Assert.Equal(new[] { 2000000m, 100000m, 1900000m, 10m, 190000m, 2090000m },
                    new[] { "prdis", "dis", "adis", "vra", "vam", "tsstam" }.Select(f => (decimal)line[f]));
                Assert.Equal("164", (string)line["mu"]);
                Assert.Equal(2090000m, (decimal)sent["header"]["tbill"]);
                DataRow stored = Assert.Single(Company.Read("select * from tbl_Samane_Moadayan").Rows.Cast<DataRow>());
                // The stored tax id, uid and reference number are the ones the stub replied with.
                Assert.Equal(new[] { (string)sent["reply"]["Taxid"], (string)sent["reply"]["Uid"], (string)sent["reply"]["ReferenceNumber"], "1", "MySelf" },
                    new[] { "Sstid", "Uid", "ReferenceNumber", "State_Sorathesab", "TypeSend_MySelf_Sam" }.Select(c => stored[c].ToString()));

                var texts = form.Press("btnEstelam");
                Assert.Contains(".فاکتور با موفقیت در سامانه مودیان ثبت شده است", Assert.Single(texts));
                Assert.Equal("0", Company.Read("select State_Sorathesab from tbl_Samane_Moadayan").Rows[0][0].ToString());

                // invoice 2, sent on its date: a reply with neither error nor warning
                Sales_Invoice(2, Today());
                // Row 0 after the search is expected to be invoice 2, as the state check below
                // reads invoice 2's record.
                Assert.Empty(form.Press("btnSearch"));
                grid["Select_Forosh", 0].Value = true;
                Assert.Empty(form.Press("btnSend"));
                string clean = Assert.Single(form.Press("btnEstelam"));
                Assert.Contains(" هشداری وجود ندارد ", clean);
                Assert.Contains(".فاکتور با موفقیت در سامانه مودیان ثبت شده است", clean);
                Assert.Equal("0", Company.Read("select State_Sorathesab from tbl_Samane_Moadayan where ID_tbl_F=2 and Type_tbl_F=N'tbl_FF'").Rows[0][0].ToString());

                // the sent list: each invoice's state, subject, type and sender
                Assert.Empty(Dialogs.Answer(() => form.Control<RadioButton>("rdoSend").Checked = true));
                Assert.Equal(Enumerable.Repeat("ارسال شده | اصلی | نوع اول | الگوی اول : فروش | MySelf", 2), grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(" | ", new[] { "State_Sorathesab1", "Subject_Sorathesab1", "Type_Sorathesab1", "Olgo1", "TypeSend_MySelf_Sam1" }.Select(c => r.Cells[c].Value))));

                // the service invoice, on the services tab
                form.Control<DevComponents.DotNetBar.TabControl>("tabControl1").SelectedTabIndex = 1;
                var services = form.Control<DataGridView>("dgKhed");
                services["Select_Forosh_Khed", 0].Value = true;
                Assert.Empty(form.Press("btnSend_Khed"));
                // Last, because the service invoice's upload follows the sales uploads on the same
                // route.
                JToken service = Received("tax/upload-tax").Last();
                // The header matches Service_Invoice: 500,000 before tax, 45,000 + 5,000 = 50,000
                // tax and duty, and a bill of 550,000.
                Assert.Equal(new[] { 500000m, 50000m, 550000m }, new[] { "tadis", "tvam", "tbill" }.Select(f => (decimal)service["header"][f]));
                Assert.Contains(".فاکتور با موفقیت در سامانه مودیان ثبت شده است", Assert.Single(form.Press("btnEstelam_Khed")));
                DataRow stored1 = Company.Read("select * from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF_KHed'").Rows[0];
                Assert.Equal(new[] { (string)service["reply"]["Taxid"], (string)service["reply"]["Uid"], (string)service["reply"]["ReferenceNumber"], "0" },
                    new[] { "Sstid", "Uid", "ReferenceNumber", "State_Sorathesab" }.Select(c => stored1[c].ToString()));
                Assert.Empty(Dialogs.Answer(() => form.Control<RadioButton>("rdoSend").Checked = true));
                Assert.Equal("ارسال شده | اصلی | نوع اول | الگوی اول : فروش | MySelf", string.Join(" | ",
                    new[] { "State_Sorathesab1_Khed", "Subject_Sorathesab1_Khed", "Type_Sorathesab1_Khed", "Olgo1_Khed", "TypeSend_MySelf_Sam1_Khed" }.Select(c => services[c, 0].Value)));
            }
        }

        [Fact]
        public void An_sms_the_gateway_refuses_shows_its_answer_and_is_not_logged_as_sent()
        {
            // Every request gets this refusal array. The send form must show it as its only
            // message, and the invoice menu must show it followed by its own error text.
            const string refusal = "[2,\"اعتبار کافی نیست\"]";
            using (var gateway = new Gateway(refusal))
            {
                // gateway.Url already ends with a slash.
                Setting("Sms_Farazsms", gateway.Url + "services.jspd");
                Company.Exec("insert into tbl_WebService(Default_WebService,Name_WebService,Username_WebService,Password_WebService,Number_WebService) values(1,N'farazsms',N'evlalix',@p0,N'30005006')",
                    new Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor().Encryption_Text("sms-pass", "DECRYPTION_KEY_PLACEHOLDER"));
                using (var form = new frmSend_Sms(0))
                {
                    Assert.Empty(Company.Show(form));
                    form.Control<ComboBox>("cmbWebService").Text = "farazsms";
                    form.Type("txtMatn", "جلسه فردا ساعت ده");
                    var grid = form.Control<DataGridView>("dg");
                    Assert.Empty(form.Press("btnAdd_Row"));
                    grid["Selectt", 0].Value = true;
                    grid["NG", 0].Value = "علی رضایی";
                    grid["TG", 0].Value = "09121234567";
                    Assert.Equal(new[] { refusal }, form.Press("btnSave"));
                }
                // an invoice's SMS to its customer, through SmsEmail_Class
                Tax_Setup();
                Service_Invoice();
                Company.Exec("update tbl_TarafHesab set ChelPhone_TarafHesab=N'09121112233' where ID_tbl_TarafHesab=2");
                using (var form = new frmForosh_Khedmat(1L, "frmForosh_Khedmat"))
                {
                    Assert.Empty(Company.Show(form));
                    var smsMenu = (ToolStripMenuItem)form.Control<MenuStrip>("menuSmsEmail").Items[0];
                    Assert.Equal(new[] { refusal, ".خطا در ارسال پیامک" + Environment.NewLine }, Dialogs.Answer(smsMenu.DropDownItems["SmsCustomer"].PerformClick));
                }
            }
            // Checked after both refused sends: neither a header nor a recipient row was logged.
            Assert.Empty(Company.Read("select * from tbl_SendSms").Rows);
            Assert.Empty(Company.Read("select * from tbl_Aglm_SendSms").Rows);
        }

        [Fact]
        public void A_credit_invoice_sent_after_a_cash_one_goes_with_the_other_payment_method()
        {
            Setting("Tax_Gateway", url + "/tax");
            Tax_Setup();
            Sales_Invoice();
            Sales_Invoice(2);
            using (var form = new frmSamane_Moadayan())
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dgForosh");
                // Both cash sales invoices go in one send, the first marked cash and the second
                // credit in the grid.
                grid["Select_Forosh", 0].Value = true;
                grid["Select_Forosh", 1].Value = true;
                grid["Type_Tasviye1", 0].Value = "نقدی";
                grid["Type_Tasviye1", 1].Value = "نسیه";
                Assert.Empty(form.Press("btnSend"));
            }
            // cash: settlement 1, payment method 3, the whole bill paid; credit: settlement 2, payment method 8, nothing paid
            Assert.Equal(new[] { "1 3 2090000", "2 8 0" }, Received("tax/upload-tax").Select(r => r["header"]["setm"] + " " + r["payments"][0]["pmt"] + " " + r["payments"][0]["pv"]));
        }

        [Fact]
        public void A_credit_service_invoice_sent_after_a_cash_one_goes_with_the_other_payment_method()
        {
            // Same check on the services tab; 550,000 is Service_Invoice's whole bill.
            Setting("Tax_Gateway", url + "/tax");
            Tax_Setup();
            Service_Invoice(1);
            Service_Invoice(2);
            using (var form = new frmSamane_Moadayan())
            {
                Assert.Empty(Company.Show(form));
                form.Control<DevComponents.DotNetBar.TabControl>("tabControl1").SelectedTabIndex = 1;
                var grid = form.Control<DataGridView>("dgKhed");
                grid["Select_Forosh_Khed", 0].Value = true;
                grid["Select_Forosh_Khed", 1].Value = true;
                grid["Type_Tasviye1_Khed", 0].Value = "نقدی";
                grid["Type_Tasviye1_Khed", 1].Value = "نسیه";
                Assert.Empty(form.Press("btnSend_Khed"));
            }
            // cash: settlement 1, payment method 3, the whole bill paid; credit: settlement 2, payment method 8, nothing paid
            Assert.Equal(new[] { "1 3 550000", "2 8 0" }, Received("tax/upload-tax").Select(r => r["header"]["setm"] + " " + r["payments"][0]["pmt"] + " " + r["payments"][0]["pv"]));
        }

        [Fact]
        public void A_direct_send_without_the_companys_economic_code_is_refused_with_its_warning()
        {
            // A blank economic code must stop the send before any request: the stub records no
            // upload and nothing is stored.
            Setting("Tax_Gateway", url + "/tax");
            Tax_Setup();
            Company.Exec("update tbl_Comp set Code_E_Comp=N''");
            Sales_Invoice();
            using (var form = new frmSamane_Moadayan())
            {
                Assert.Empty(Company.Show(form));
                form.Control<DataGridView>("dgForosh")["Select_Forosh", 0].Value = true;
                Assert.Equal(new[] { ".کد اقتصادی برای شرکت وارد نشده است" }, form.Press("btnSend"));
            }
            Assert.Empty(Received("tax/upload-tax"));
            Assert.Empty(Company.Read("select * from tbl_Samane_Moadayan").Rows);
        }

        [Fact]
        public void A_send_through_Sam_stores_its_answer()
        {
            Tax_Setup();
            // Sam_Api points at the stub's /sam/ routes.
            Company.Exec("update tbl_Comp set Sam_Api=@p0,Sam_UserName=N'evlalix',Sam_Password=N'sam-pass'", url + "/sam/");
            Sales_Invoice();
            using (var form = new frmSamane_Moadayan_Sam())
            {
                Assert.Empty(Company.Show(form));
                var grid = form.Control<DataGridView>("dgForosh");
                grid["Select_Forosh", 0].Value = true;
                Assert.Empty(form.Press("btnSend"));
            }

            JToken sent = Assert.Single(Received("sam/enqueue"));
            Assert.Equal(2090000m, (decimal)sent["invoice"]["header"]["tbill"]);
            DataRow stored = Assert.Single(Company.Read("select * from tbl_Samane_Moadayan").Rows.Cast<DataRow>());
            // The reply's inno, taxid, uid and id land in inno, Sstid, Uid and ReferenceNumber,
            // and the sender is recorded as Sam.
            Assert.Equal(new[] { (string)sent["reply"]["inno"], (string)sent["reply"]["taxid"], (string)sent["reply"]["uid"], (string)sent["reply"]["id"], "Sam" },
                new[] { "inno", "Sstid", "Uid", "ReferenceNumber", "TypeSend_MySelf_Sam" }.Select(c => stored[c].ToString()));
            // The first invoice sent gets inno 1.
            Assert.Equal("1", stored["inno"].ToString());
        }

        [Fact]
        public void An_edit_of_a_sent_invoices_pattern_keeps_its_inno()
        {
            // A Sam send first stores the record. The edit form then saves it with a new pattern:
            // State_Sorathesab becomes 0 and Olgo 2, while inno and Sstid keep their sent values.
            Tax_Setup();
            Company.Exec("update tbl_Comp set Sam_Api=@p0,Sam_UserName=N'evlalix',Sam_Password=N'sam-pass'", url + "/sam/");
            Sales_Invoice();
            using (var form = new frmSamane_Moadayan_Sam())
            {
                Assert.Empty(Company.Show(form));
                form.Control<DataGridView>("dgForosh")["Select_Forosh", 0].Value = true;
                Assert.Empty(form.Press("btnSend"));
            }
            DataRow sent = Company.Read("select * from tbl_Samane_Moadayan").Rows[0];
            // the record as the list's edit button opens it: marked sent, the second pattern chosen, inno left as shown
            using (var edit = new frmEdit_Samane_Moadayan("tbl_FF", 1, Convert.ToInt64(sent["ID_tbl_Samane_Moadayan"])))
            {
                Assert.Empty(Company.Show(edit));
                // Pattern index 1 is stored as Olgo 2, that is, the index plus one.
                edit.Control<ComboBox>("cmbOlgo").SelectedIndex = 1;
                Assert.Equal(new[] { ".اطلاعات ثبت شد" }, edit.Press("btnSave"));
            }
            DataRow stored = Company.Read("select * from tbl_Samane_Moadayan").Rows[0];
            Assert.Equal(new[] { "0", "2", "1", sent["Sstid"].ToString() },
                new[] { "State_Sorathesab", "Olgo", "inno", "Sstid" }.Select(c => stored[c].ToString()));
        }

        /// <summary>The newest build of a stand-in's program under stubs/&lt;name&gt;/bin.</summary>
        private static string Stand_In(string name, string file) =>
            new DirectoryInfo(SqlServerFixture.RepoFile(Path.Combine("stubs", name, "bin"))).GetFiles(file, SearchOption.AllDirectories)
                .OrderByDescending(f => f.LastWriteTimeUtc).First().FullName;

        [Fact]
        public void The_update_downloads_and_unpacks_a_package()
        {
            // The package is placed under the stub's data folder, from which the download route
            // serves it. The screen downloads it, unpacks it with the program set as WinRAR, then
            // tries to start setup.exe.
            string packages = Path.Combine(folder, "updates", "FrontEnd");
            Directory.CreateDirectory(packages);
            using (ZipArchive zip = ZipFile.Open(Path.Combine(packages, "DISK1.zip"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("setup.exe").Open()))
                writer.Write("setup of version 1.1.0");
            Setting("Update_Server", url);
            Setting("WinRAR", Stand_In("WinRAR", "WinRAR.exe"));
            // The update screen's subsystem table is filled before the form opens, from the
            // company database.
            GlobalVars.dtSubSystems = new ClassLayer.Settings.tbl_Comp_Class().select(
                "select tbl_TK_Tld1.*,Typp from tbl_TK_Tld1 inner join tbl_TK_Tld2 on tbl_TK_Tld1.ID_tbl_TK_Tld1=tbl_TK_Tld2.ID_tbl_TK_Tld1");
            // TempFile under the startup path must exist; the package unpacks into TempFile/DISK1.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "TempFile"));
            string setup = Path.Combine(Application.StartupPath, "TempFile", "DISK1", "setup.exe");
            string unpacked = null;
            List<string> texts;
            using (var form = new frmUpdate())
            using (var watch = new Timer { Interval = 10 })
            {
                // The screen empties its download folder once starting setup fails, so a 10 ms
                // timer copies setup.exe's text as soon as it appears. unpacked stays null if the
                // file never shows up.
                watch.Tick += (sender, e) => { if (unpacked == null && File.Exists(setup)) unpacked = File.ReadAllText(setup); };
                Assert.Empty(Company.Show(form));
                watch.Start();
                // The two trailing arguments answer the two message boxes with that button.
                texts = Dialogs.Answer(() =>
                {
                    form.Control<Button>("btn_DownloadUpdateFrontEndFiles").PerformClick();
                    // Pumps the UI thread's messages until the form's cursor is back to the
                    // default, giving up after 30 seconds.
                    for (var wait = Stopwatch.StartNew(); form.Cursor != Cursors.Default && wait.Elapsed.TotalSeconds < 30; Thread.Sleep(10))
                        Application.DoEvents();
                }, "تایید", "تایید");
            }

            Assert.Equal("setup of version 1.1.0", unpacked);
            Assert.StartsWith("برای اعمال تغییرات نسخه جدید", texts[0]);
            // starting the unpacked setup.exe needs Windows: here it fails, and the screen empties its download folder
            Assert.Equal(2, texts.Count);
            Assert.Contains("ارتباط با سرور به دلایل زیر ممکن است برقرار نباشد", texts[1]);
            Assert.False(Directory.Exists(Path.GetDirectoryName(setup)));
            // Exactly one download request reached the stub.
            Assert.Single(Received("home/downloadupdatefrontendfiles"));
        }

        [Fact]
        public void A_service_invoice_sent_through_Sam_takes_the_services_tabs_type_pattern_and_subject()
        {
            Tax_Setup();
            Company.Exec("update tbl_Comp set Sam_Api=@p0,Sam_UserName=N'evlalix',Sam_Password=N'sam-pass'", url + "/sam/");
            Service_Invoice();
            using (var form = new frmSamane_Moadayan_Sam())
            {
                Assert.Empty(Company.Show(form));
                // the goods tab on cancellation; the services tab on the second type, the fifth pattern (service bills) and registration
                form.Control<ComboBox>("cmbSubject_Sorathesab").SelectedIndex = 2;
                form.Control<DevComponents.DotNetBar.TabControl>("tabControl1").SelectedTabIndex = 1;
                form.Control<ComboBox>("cmbType_Sorathesab_Khed").SelectedIndex = 1;
                form.Control<ComboBox>("cmbOlgo_Khed").SelectedIndex = 4;
                form.Control<DataGridView>("dgKhed")["Select_Forosh_Khed", 0].Value = true;
                Assert.Empty(form.Press("btnSend_Khed"));
            }

            JToken header = Assert.Single(Received("sam/enqueue"))["invoice"]["header"];
            Assert.Equal(new[] { 2, 5, 1 }, new[] { "inty", "inp", "ins" }.Select(f => (int)header[f]));
            DataRow stored = Assert.Single(Company.Read("select * from tbl_Samane_Moadayan").Rows.Cast<DataRow>());
            Assert.Equal(new[] { "2", "5", "1", "tbl_FF_KHed" }, new[] { "Type_Sorathesab", "Olgo", "Subject_Sorathesab", "Type_tbl_F" }.Select(c => stored[c].ToString()));
        }

        [Fact]
        public void A_send_through_Sam_without_the_companys_registration_number_is_refused_with_its_warning()
        {
            // A blank registration number refuses both tabs with the same warning, so nothing is
            // enqueued and nothing is stored.
            Tax_Setup();
            Company.Exec("update tbl_Comp set NSabt_Comp=N'',Sam_Api=@p0,Sam_UserName=N'evlalix',Sam_Password=N'sam-pass'", url + "/sam/");
            Sales_Invoice();
            Service_Invoice();
            using (var form = new frmSamane_Moadayan_Sam())
            {
                Assert.Empty(Company.Show(form));
                form.Control<DataGridView>("dgForosh")["Select_Forosh", 0].Value = true;
                Assert.Equal(new[] { ".شماره ثبتی شرکت وارد نشده است" }, form.Press("btnSend"));
                form.Control<DevComponents.DotNetBar.TabControl>("tabControl1").SelectedTabIndex = 1;
                form.Control<DataGridView>("dgKhed")["Select_Forosh_Khed", 0].Value = true;
                Assert.Equal(new[] { ".شماره ثبتی شرکت وارد نشده است" }, form.Press("btnSend_Khed"));
            }
            Assert.Empty(Received("sam/enqueue"));
            Assert.Empty(Company.Read("select * from tbl_Samane_Moadayan").Rows);
        }

        [Fact]
        public void A_direct_send_without_the_companys_registration_number_is_refused_with_its_warning()
        {
            // The direct send refuses both tabs the same way when the registration number is
            // blank: no upload and no stored record.
            Setting("Tax_Gateway", url + "/tax");
            Tax_Setup();
            Company.Exec("update tbl_Comp set NSabt_Comp=N''");
            Sales_Invoice();
            Service_Invoice();
            using (var form = new frmSamane_Moadayan())
            {
                Assert.Empty(Company.Show(form));
                form.Control<DataGridView>("dgForosh")["Select_Forosh", 0].Value = true;
                Assert.Equal(new[] { ".شماره ثبتی شرکت وارد نشده است" }, form.Press("btnSend"));
                form.Control<DevComponents.DotNetBar.TabControl>("tabControl1").SelectedTabIndex = 1;
                form.Control<DataGridView>("dgKhed")["Select_Forosh_Khed", 0].Value = true;
                Assert.Equal(new[] { ".شماره ثبتی شرکت وارد نشده است" }, form.Press("btnSend_Khed"));
            }
            Assert.Empty(Received("tax/upload-tax"));
            Assert.Empty(Company.Read("select * from tbl_Samane_Moadayan").Rows);
        }
    }
}
