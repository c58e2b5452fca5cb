/*
 * Sends a real e-mail from frmEmail_New to an SMTP server that the test runs on a loopback port.
 * It then checks what that server received and what the form logged in tbl_Email and
 * tbl_Files_Email. The first test seeds tbl_Email_Setting with the listener's port and an
 * encrypted password, presses the form's buttons, and reads the login, commands and message text
 * recorded by the listener's thread. The second test checks that a missing recipient or an
 * incomplete account stops the send before anything is logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Encryptor_Decryptor_Text__CS_;
using EvlaLix.SmsEmail;
using Xunit;

namespace EvlaLix.Tests
{
    /// <summary>
    /// frmEmail_New sends one e-mail through the account of tbl_Email_Setting row 1 (SMTP with
    /// STARTTLS and a login, as SmsEmail_Class.SendEmail does) and logs it. The account points at
    /// a small SMTP listener of the test on 127.0.0.1.
    /// </summary>
    [Collection("SqlServer")]
    public class EmailTests
    {
        public EmailTests(SqlServerFixture server) => Company.Open(server);

        [Fact]
        public void An_email_with_an_attachment_is_sent_through_the_default_account_and_logged()
        {
            // A random six-character part keeps the attachment name unique in the shared temp
            // folder; its name, extension and bytes are checked in the log afterwards.
            string attachment = Path.Combine(Path.GetTempPath(), "factor-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt");
            File.WriteAllText(attachment, "factor 12");
            // The listener is already accepting when its constructor returns, before the form
            // sends anything.
            using (var smtp = new SmtpListener())
            using (var form = new frmEmail_New(0))
            {
                // Email_Port is the port the operating system chose for the listener. The password
                // is stored encrypted, yet the listener later receives the plain text, so the
                // sender decrypts it before logging in.
                Company.Exec(@"insert into tbl_Email_Setting(Email_Address,Sender_Name,Email_Password,Host_Index,Email_SMTP,Email_Port)
                               values(N'sales@example.com',N'فروش',@p0,0,N'127.0.0.1',@p1)",
                    new AZ_Encryptor_Decryptor().Encryption_Text("secret", "DECRYPTION_KEY_PLACEHOLDER"), smtp.Port.ToString());
                Company.Show(form);
                form.Type("txtEmail_To", "buyer@example.com");
                form.Type("txtEmail_Subject", "فاکتور");
                form.Type("txtEmail_Matn", "سلام");
                // Pressing btnFile with the path as an extra argument leaves that path in txtFile,
                // as the next line checks.
                form.Press("btnFile", attachment);
                Assert.Equal(attachment, form.Control<System.Windows.Forms.TextBox>("txtFile").Text);

                // the listener's certificate is its own, not one the machine trusts
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
                // The validation callback is process-wide, so it is cleared in finally even when
                // the send fails, and later tests get default certificate checking.
                try { Assert.Equal(new[] { ".ایمیل ارسال شد" }, form.Press("btnSend")); }
                finally { ServicePointManager.ServerCertificateValidationCallback = null; }
                // The login is the user name and password as the listener decoded them, whether
                // the client used AUTH LOGIN or AUTH PLAIN.
                Assert.Equal("sales@example.com:secret", smtp.Login);
                Assert.Contains("RCPT TO:<buyer@example.com>", smtp.Commands);
                // The attachment's file name must appear somewhere in the raw message text.
                Assert.Contains(Path.GetFileName(attachment), smtp.Data);
            }
            var logged = Company.Read("select Email_From,Email_To,Email_Subject,Email_Matn,Type_Email,ID_tbl_Email from tbl_Email");
            // AsSpan(0, 5) drops ID_tbl_Email, whose value varies, before the first five columns
            // are compared.
            Assert.Equal(new object[] { "sales@example.com", "buyer@example.com", "فاکتور", "سلام", "ارسال دستی" }, logged.Rows[0].ItemArray.AsSpan(0, 5).ToArray());
            // The attachment row is looked up by the ID of the logged message.
            var file = Company.Read("select Desc_Files_Email,Extention_Files_Email,Byte_Files_Email from tbl_Files_Email where ID_tbl_Email=@p0", logged.Rows[0]["ID_tbl_Email"]);
            Assert.Equal(Path.GetFileNameWithoutExtension(attachment), file.Rows[0][0]);
            Assert.Equal(".txt", file.Rows[0][1]);
            // Byte_Files_Email stores the file's bytes, so decoding them as UTF-8 gives back the
            // text that was written.
            Assert.Equal("factor 12", Encoding.UTF8.GetString((byte[])file.Rows[0][2]));
        }

        [Fact]
        public void Without_a_recipient_or_a_complete_default_account_nothing_is_sent_or_logged()
        {
            using (var form = new frmEmail_New(0))
            {
                Company.Show(form);
                // The recipient is checked before the account, so an empty form gets only the
                // recipient message.
                Assert.Equal(new[] { ".گیرنده ایمیل وارد نشده است" }, form.Press("btnSend"));
                form.Type("txtEmail_To", "buyer@example.com");
                // No tbl_Email_Setting row exists yet.
                Assert.Equal(new[] { ".اطلاعات ایمیل پیش فرض در سیستم تکمیل نشده است" }, form.Press("btnSend"));
                Company.Exec("insert into tbl_Email_Setting(Email_Address,Sender_Name,Email_Password,Email_SMTP,Email_Port) values(N'sales@example.com',N'',N'',N'127.0.0.1',N'25')");
                // A row with an empty sender name and an empty password still counts as
                // incomplete.
                Assert.Equal(new[] { ".اطلاعات ایمیل پیش فرض در سیستم تکمیل نشده است" }, form.Press("btnSend"));
            }
            // None of the refused sends may leave a log row.
            Assert.Equal(0, Company.Read("select * from tbl_Email").Rows.Count);
        }

        /// <summary>One SMTP session on a loopback port: STARTTLS, AUTH LOGIN or PLAIN, one message.</summary>
        private sealed class SmtpListener : IDisposable
        {
            /// <summary>
            /// The listener's certificate with its private key, as base64 text, loaded during
            /// STARTTLS with the password given there.
            /// </summary>
            private const string Certificate = "MIIJSQIBAzCCCQ8GCSqGSIb3DQEHAaCCCQAEggj8MIII+DCCA68GCSqGSIb3DQEHBqCCA6AwggOcAgEAMIIDlQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQIhkEaOQ/CRCgCAggAgIIDaO3sIyl5BDliAg17lNr8VSm2k0Hf1bA6S+7os0OsseBFvZT1GWFtcoJyw56aiWYxTnT1qmvQx5KKCKVlRi0d3M4oKtL4cmu/3gtkVfE9qWslE7MsNt/+fCIkkzgXX63/qj/HJW6sMs0bncieE1Kfv25QJOeDoBt0tMe4rxh3W7hvWuDgiogWKpZnPJMyayD/rDAEnqQhHdbYFwINdickuWEj+4LPPH9PypJlClg/tvnHg49zGh3ucy8gpHZuJf0C3QLRyH48Kqao7Wiqj2APOJqeKNwuLlFEi44wxgvbcmgZ4w7/mAak7B7+gMSuIkBqyryJb9n0cGMmsotw1+xdyM02OkKWVJUd5piMixr2Cb5/XxkVJB6+UFjJa9yqfbiLTHxC0HzgD3ZYZi5DpRo7YKl8Z/pjCG43iAajgSbPWwyFUV6KmU620Q7W9R4L84/f2whtnVl1ssIIJ+Lt8nNbVYmXF9aDfwuhzABGilG7GbWNkTXfGMNSbdTuX6RR/35v6bpSEuxQ9Z0TTDcJHpywSU677THa6w1jkwwDoNtoDAhqSXkTkrIPIBMugR7WFYCvvfRas3Zs8/7gp+GR5H70i58v2K330U20++T4VnvyZbjs+Q3OcM0waYyplS+KaMwIou8uUM1oNcDl1WbdTH2KiXNX3Pm02+MpHpCIZXpp1HSglD+1O7sq9igzSRB/Q03rUyGHKEfssLKqOj1IP4YhMrMVmKdEh4zDGoGNEeuyMMZDZtdKEWszuqAQW19jDoBMPfCXFnkEt53MG9lqL7htWR1nuVg+4auTqt8j9RwL4RwpP/SF9H4jOxQSoeMM/rw2zpBufVUqI/9YteR5QVsyiWp+u/ZHpIil49r297FhlTxacIsUno7nBCHcsikRr8XhdhmzXDkstN5gE/Cj/sigFbmWZLS37oiQOAOQptFo1K8lQmFd64ci2ujdvunP1Znst1uJ5JznOXy5mwycGBgYTgjaGvEF30OLQ3AF5vOnXiV2Ul1SLoZErZZheGdtlRVvd3xvgfq9FDZn21JtU4gazvAHIAloqPzg2Op8mQwLZ8zUeBKcpEnAL4TCLBALykpQM965+XHF2AJqfl2P3u0i2iAfwe9vMhKzkKSM/tip5LKblTv6WCk8u+OiqgSSigM8BUHYmJ75E+8jMIIFQQYJKoZIhvcNAQcBoIIFMgSCBS4wggUqMIIFJgYLKoZIhvcNAQwKAQKgggTuMIIE6jAcBgoqhkiG9w0BDAEDMA4ECEM8gbIEp5SBAgIIAASCBMhUjlLmLgu0TkKUk/7PSoY8t4lGJ45tvgjJxs0LEORRLP2BoGI3B+2eNlF29X+X4Ptw5y5JkXJo27V4aZy4IL1GIL6BdiZInPfRetVMDY6YV+S27o7TW5DcBGf5FvvE/tQIr83kRK+nVhCUOl6bkfgOYoy/QHkpEAJ5ESvUgt0E7djJhpQowZOOXHcS6yoroFTWPy0jFPSXXZRyHu0VGXqa8y9AEhpL4pZztLoxSVNYPKOYi0tx2DLj/TOVlzj1V2g14nRuT/M+gYcvgSvYibqphP5TNrescoXmLrCC8hX676MnhPDySZB4iOJUgbCLGU8o/YLlJ5d4FqbNBjwxQtnx7jOHZu86T6KWg+6Ng4eLBKs+8XSn4UELSxhmHeFKUb+1JHOrTl2Y1LjxbMdkRHTAJGBBdmXn4HqsFJ70dXXgpQZaVtrBwUpr9TDhIlEZh4mN2lDRcxL6HvgKAxc/d8IDA0k/fnUv+dcK2fisMb5eDQv6YoRzhGdwFtx/cau3AaD4dTQ1niNIObb243Jx1AjYplFKPNIxM99bML9+p7CqQzjb88r+UyRaTauC4PNUWNeRPF8EiKz8gp/BTVipOJqZE78lJsGDMa8ZqPIXe3ARHVAvC8hertykIExKGQ/awwq9nMSdOkb/6E46bwFMQE3A4wlaxE56SjwZSGSVJMbdGr3wscCXAjKm5P7DKhPAkAJqhMgJSU3mSp0UEAcgICwwFa2M8fMsr/IFxoWdGZX5X1BFcbQ41Umk8Ahk1uxbQc/wQDEp2Qrqtll5C4uMmodLtp5hsc79HcK9JSyCTNiOeT85thNijG3efsZoP24XFJCj2ERzP7j6MZeDFIoMJa6nLzR0RGpHPd1gr2qdfXOgE7dZlYn7XM/YmTvcRMiyrymSkLQfzeBNeuZikUay1HU8zWYyQowppqzzBtchLtOQgc4I6F7nvUc8f1sKgu/66hn8d4DFOTtN6ezZ4aJ2Ax2BsF0M2aElqSqiJH8o6o1IWywUu2Xmdy/dpcBPH81yjv/67y2qKDvUgiUtcvumb/LbWUK3rtB5QXD4JpEijaYnnH7F159NbPgX/ElXIPIRJQhoHWPP/BV4/J52rEI7EdDzDdbcqxKVawttK++NLGKYoC/D4VNukQ/3Q7Yi692h3fqpvNWlB0d5OaOTZPvAYO4gKIzxxMk0egoBbh6E7ck3MwO2NmA8nEmwf3gxcmf9ve6NcdjEv64pk8NWt/35N/SscSBbQGd2ChZHvKQjMaDp9t9pnmKirei8L+v+Xg87Mlw+RjUnZN2qlsXKyLt2P+jyZ6a379xto6GhHTDleRLGGX/SXlsUJ4Jq1Hc+TkY6vVpJLgpr14CTtT6ws2iQ1X/d5yag5kMqt13vhYHNcAx8kvDhZimdfzdJbEKSYB5l50pqL7CMFD9VTCMWtYnT8AvhrRBY2TrwHjD4nPjB/QbG2TP31BZe4pV3Tk10c2RPRKI7ytuLfCmm5ME79s32+uqA9M7k73nFz5/6qvjR+tgSNXJZwt6WhAJ0DA8AgeWGcPj0lfAeekE86RceC95jPZdq2tzP7L7WNbpnBAD70OPJMn+TMdYH5i/qtzdSVJHW5z2O7L6OKNXicaiBCis8TWNIA3Fnlb7FWtQxJTAjBgkqhkiG9w0BCRUxFgQUTDlXbqsJng28FmXn5fEgkIqdExwwMTAhMAkGBSsOAwIaBQAEFEYXvOON1RDdmb1zyhY7l4wXj8O/BAgoQL27RlzdrgICCAA=";
            /// <summary>
            /// Port 0 lets the operating system pick a free loopback port; Port reads the chosen
            /// one after Start has run.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Thread thread;
            /// <summary>
            /// Holds every line read at command level, including those after STARTTLS. The AUTH
            /// LOGIN answers and the message body lines are read separately and are not added.
            /// </summary>
            public readonly List<string> Commands = new List<string>();
            /// <summary>
            /// Written by the server thread and read by the test after the send has returned.
            /// </summary>
            public string Login = "", Data = "";
            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            public SmtpListener()
            {
                // Listening starts before the thread, so Port is valid as soon as the constructor
                // returns.
                listener.Start();
                // The background flag keeps a thread still blocked in accept from holding the
                // process open.
                thread = new Thread(Serve) { IsBackground = true };
                thread.Start();
            }

            private void Serve()
            {
                // Only one client is accepted; the session ends at QUIT or when the client closes
                // the connection.
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Stream stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    // reply captures the stream variable, not its value. After STARTTLS swaps
                    // stream for the TLS stream, replies go out encrypted without rebuilding the
                    // delegate.
                    Action<string> reply = text => { byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n"); stream.Write(bytes, 0, bytes.Length); stream.Flush(); };
                    // The base64 arguments of the AUTH exchanges are decoded to text as UTF-8.
                    Func<string, string> decode = text => Encoding.UTF8.GetString(Convert.FromBase64String(text));
                    bool secure = false;
                    // The greeting goes out first, because SMTP clients wait for it before sending
                    // EHLO.
                    reply("220 127.0.0.1 ESMTP");
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        Commands.Add(line);
                        string verb = line.ToUpperInvariant();
                        if (verb.StartsWith("EHLO")) reply(secure ? "250-127.0.0.1\r\n250 AUTH LOGIN PLAIN" : "250-127.0.0.1\r\n250 STARTTLS");
                        else if (verb.StartsWith("STARTTLS"))
                        {
                            // The 220 is sent in plain text; the client starts the handshake when
                            // it receives it.
                            reply("220 ready");
                            var tls = new SslStream(stream);
                            tls.AuthenticateAsServer(new X509Certificate2(Convert.FromBase64String(Certificate), "test"));
                            // From here on, both reads and writes go through the TLS stream.
                            stream = tls;
                            // A new reader is needed because the old one wraps the plain stream
                            // and may hold buffered bytes.
                            reader = new StreamReader(stream, Encoding.ASCII);
                            secure = true;
                        }
                        else if (verb.StartsWith("AUTH LOGIN"))
                        {
                            // Two 334 challenges are sent, each answered by one base64 line from
                            // the client: first the user name, then the password.
                            reply("334 VXNlcm5hbWU6");
                            string user = decode(reader.ReadLine());
                            reply("334 UGFzc3dvcmQ6");
                            Login = user + ":" + decode(reader.ReadLine());
                            reply("235 ok");
                        }
                        else if (verb.StartsWith("AUTH PLAIN"))
                        {
                            // Substring(11) skips AUTH PLAIN and its space. The decoded initial
                            // response is an authorization id, a user and a password separated by
                            // NUL characters, so parts 1 and 2 are the user and the password.
                            string[] parts = decode(line.Substring(11).Trim()).Split('\0');
                            Login = parts[1] + ":" + parts[2];
                            reply("235 ok");
                        }
                        else if (verb.StartsWith("DATA"))
                        {
                            reply("354 go on");
                            var data = new StringBuilder();
                            // Lines are collected until the lone dot that ends SMTP data.
                            for (string body; (body = reader.ReadLine()) != null && body != ".";) data.AppendLine(body);
                            Data = data.ToString();
                            reply("250 queued");
                        }
                        else if (verb.StartsWith("QUIT")) { reply("221 bye"); break; }
                        else reply("250 ok");
                    }
                }
            }

            public void Dispose()
            {
                // Stopping the listener closes its socket, and the join then waits at most two
                // seconds for the session thread to finish.
                listener.Stop();
                thread.Join(2000);
            }
        }
    }
}
