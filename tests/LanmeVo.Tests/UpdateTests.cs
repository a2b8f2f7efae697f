/*
 * Drives the application's update and proxy features end to end against small HTTP listeners on
 * loopback ports that Serve starts and answers with canned replies built by Ok. Each test first
 * writes the settings it needs through Save inside App.Reset. It then installs an App.OnDialog
 * handler that fills in or presses the update or proxy dialog when it appears, and runs the main
 * form with App.Run. Captured variables let a listener's reply or a counter change between runs.
 * Each listener is stopped at the end of its test, which ends its accept thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class UpdateTests
{
    /// <summary>
    /// A version file naming 1.2.2, newer than the 1.2.1 the first test expects as installed, with
    /// its download address on the next line.
    /// </summary>
    const string Newer = "1.2.2\nhttp://127.0.0.1/LanmeVo-1.2.2.zip\n";

    [Fact]
    public void UpdateMenuShowsTheNewerVersionAndInstallFetchesItsDownload()
    {
        string offer = null;
        // Requests for CDL210.txt get the version file and anything else gets the body "setup".
        // The lambda reads offer when a request arrives, so offer can be filled in after the port
        // is known.
        TcpListener server = Serve(head => Ok(head.StartsWith("GET /CDL210.txt ") ? offer : "setup"));
        // This version file starts with a # line ahead of the version, and its download address
        // points back at this listener.
        offer = "# LanmeVo\n1.2.2\nhttp://127.0.0.1:" + Port(server) + "/LanmeVo-1.2.2.zip\n";
        string folder = Path.Combine(App.Root, "Dokumente");
        App.Reset(() => { Directory.CreateDirectory(folder); Save(s => { s.UpdateServer = "http://127.0.0.1:" + Port(server) + "/"; s.Datenpfad = folder; }); });
        string[] versions = null;
        App.OnDialog = d =>
        {
            UpdateInfo.UpdateInfo update = d as UpdateInfo.UpdateInfo;
            // Only the first dialog whose Install button is enabled is handled; earlier, not yet
            // ready dialogs and any later ones are left to the app.
            if (update == null || !update.Get<Button>("button_Install").Enabled || versions != null) return false;
            versions = new[] { update.Get<Label>("label_Installiert").Text, update.Get<Label>("label_Verfuegbar").Text };
            update.Press("button_Install");
            return true;
        };
        App.Run(form =>
        {
            form.Press("updateToolStripMenuItem");
            // Installing is expected to close the main form.
            Assert.True(form.IsDisposed);
        });
        server.Stop();
        Assert.Equal(new[] { "1.2.1", "1.2.2" }, versions);
        // The download lands in the data folder under the zip's file name, holding the body the
        // listener sent.
        Assert.Equal("setup", File.ReadAllText(Path.Combine(folder, "LanmeVo-1.2.2.zip")));
    }

    [Fact]
    public void TickedAutomaticUpdatesOfferOnlyANewerVersionAtStart()
    {
        string reply = Newer;
        int asked = 0;
        TcpListener server = Serve(head => { asked++; return Ok(reply); });
        App.Reset(() => Save(s => s.UpdateServer = "http://127.0.0.1:" + Port(server) + "/"));
        int offered = 0;
        App.OnDialog = d =>
        {
            UpdateInfo.UpdateInfo update = d as UpdateInfo.UpdateInfo;
            // A dialog that is still fetching is not handled yet.
            if (update == null || update.UpdateBusy) return false;
            offered++;
            // Ticking the box makes the following starts check on their own.
            update.checkBox_UpdatesAutomatisch.Checked = true;
            update.DialogResult = DialogResult.Cancel;
            return true;
        };
        App.Run(form =>
        {
            // While the box is unticked, the start must not contact the server within three
            // seconds.
            Assert.False(App.Until(() => asked > 0, 3));
            form.Press("updateToolStripMenuItem");
        });
        Assert.Equal(1, offered);
        // Each start asks once; the offer it finds opens the dialog, which asks again.
        Action<int, int> start = (expectedOffered, expectedAsked) => App.Run(form =>
        {
            // Waits up to ten seconds for the dialog to finish fetching and the timer to stop, so
            // the counts are final.
            App.Until(() => !form.Get<UpdateInfo.UpdateInfo>("updateForm").UpdateBusy && !form.Get<System.Windows.Forms.Timer>("timer1").Enabled, 10);
            Assert.Equal(expectedOffered, offered);
            Assert.Equal(expectedAsked, asked);
        });
        // After the first run asked is 1 and offered is 1. This start asks (2), finds 1.2.2 and
        // opens the dialog, which asks again (3) and counts a second offer.
        start(2, 3);
        reply = "1.2.1\nhttp://127.0.0.1/LanmeVo-1.2.1.zip\n";
        // 1.2.1 is not newer, so the start asks once (4) and opens no dialog.
        start(2, 4);
        server.Stop();
        // With the listener stopped the start's request fails, so neither count moves.
        start(2, 4);
    }

    [Fact]
    public void ProxySettingsReachTheRequest()
    {
        List<string> heads = new List<string>();
        TcpListener proxy = Serve(head =>
        {
            heads.Add(head);
            // Without a Proxy-Authorization header the proxy answers 407 with a Basic challenge,
            // so the version file only comes back once credentials are sent.
            return head.Contains("Proxy-Authorization:") ? Ok(Newer)
                : "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"proxy\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
        });
        // A proxy never serves loopback addresses, so the server has a name only the proxy sees.
        const string server = "http://updates.lanmevo.test/";
        // The proxy is on, but its name and password are missing: Info ▸ Update asks for them first.
        foreach (string[] user in new[] { new[] { "", "", "ich", "geheim" }, new[] { "ich", "", null, null } })
        {
            heads.Clear();
            App.Reset(() => Save(s => { s.UpdateServer = server; s.Proxyserver = "True"; s.ProxyIP = "127.0.0.1"; s.ProxyPort = Port(proxy).ToString(); s.ProxyName = user[0]; s.ProxyPswd = user[1]; }));
            string available = null;
            App.OnDialog = d =>
            {
                if (d is LanmeVo.Proxyserver)
                {
                    // In the second case the saved name and empty password are kept, and the proxy
                    // dialog is only confirmed.
                    if (user[2] != null)
                    {
                        Type(d, "maskedTextBox_Name", user[2]);
                        Type(d, "maskedTextBox_passwort", user[3]);
                    }
                    d.Press("button_OK");
                    return true;
                }
                UpdateInfo.UpdateInfo update = d as UpdateInfo.UpdateInfo;
                // Waits until the dialog shows an available version.
                if (update == null || update.Get<Label>("label_Verfuegbar").Text == "") return false;
                available = update.Get<Label>("label_Verfuegbar").Text;
                update.DialogResult = DialogResult.Cancel;
                return true;
            };
            App.Run(form => form.Press("updateToolStripMenuItem"));
            Assert.Equal("1.2.2", available);
            string authorised = heads.Find(h => h.Contains("Proxy-Authorization:"));
            // Through a proxy, the request line carries the full address and not just the path.
            Assert.StartsWith("GET " + server + "CDL210.txt HTTP/1.1\r\n", authorised);
            // The expected value is Base64 of UTF-8 "ich:geheim" in the first case and "ich:" in
            // the second, where the password is empty.
            Assert.Contains("Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("ich:" + (user[3] ?? ""))) + "\r\n", authorised);
        }
        proxy.Stop();
    }

    [Fact]
    public void ProxyDialogRefusesAnInvalidAddress()
    {
        App.Reset(() => Save(s => s.Proxyserver = "True"));
        bool posted = false, refused = false;
        App.OnDialog = d =>
        {
            if (!(d is LanmeVo.Proxyserver)) return false;
            // The steps are posted so they run on the dialog's message loop once it is shown;
            // posted stops a later call of the handler from posting them again.
            if (!posted) d.BeginInvoke(new Action(() =>
            {
                Type(d, "maskedTextBox_passwort", "geheim");
                Type(d, "maskedTextBox_IPadresse", "127.0.0");
                d.Press("button_OK");
                // 127.0.0 is incomplete, so OK must leave the dialog open.
                refused = d.Visible;
                Type(d, "maskedTextBox_IPadresse", "127.0.0.1");
                d.Press("button_OK");
            }));
            posted = true;
            return true;
        };
        App.Run(form => form.Press("proxyserverToolStripMenuItem"));
        Assert.True(refused);
        // Exactly one error message is expected, from the refused first attempt.
        Assert.Single(App.Messages, "Die Proxy-Angaben sind ungültig oder unvollständig.");
        // The second, valid address was saved.
        Assert.Equal("127.0.0.1", new LanmeVo.Properties.Settings().ProxyIP);
    }

    /// <summary>Types text into a field of a dialog and leaves it, as a user does.</summary>
    static void Type(Form dialog, string field, string text)
    {
        MaskedTextBox box = dialog.Get<MaskedTextBox>(field);
        dialog.ActiveControl = box;
        box.Text = text;
        // Moving focus off the field raises its Leave and validation events, as when a user tabs
        // away.
        dialog.ActiveControl = dialog.Get<Button>("button_OK");
    }

    /// <summary>
    /// Applies set to a fresh Settings instance and persists it, so the app starts with these
    /// values.
    /// </summary>
    static void Save(Action<LanmeVo.Properties.Settings> set)
    {
        LanmeVo.Properties.Settings settings = new LanmeVo.Properties.Settings();
        set(settings);
        settings.Save();
    }

    static string Ok(string body)
    {
        // Content-Length counts UTF-8 bytes, not characters.
        return "HTTP/1.0 200 OK\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\n\r\n" + body;
    }

    static int Port(TcpListener listener)
    {
        // Port 0 lets the system pick a free port; this reads back the one it chose.
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    /// <summary>A listener on a free 127.0.0.1 port that answers each request head with reply(head).</summary>
    static TcpListener Serve(Func<string, string> reply)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // A background thread, so a listener that is never stopped cannot keep the test process
        // alive.
        new Thread(() =>
        {
            // Stopping the listener makes AcceptTcpClient throw a SocketException, which ends the
            // loop and the thread.
            try
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        string head = "";
                        while (!head.EndsWith("\r\n\r\n")) head += (char)stream.ReadByte();
                        byte[] answer = Encoding.UTF8.GetBytes(reply(head));
                        stream.Write(answer, 0, answer.Length);
                    }
            }
            catch (SocketException) { }
        }) { IsBackground = true }.Start();
        return listener;
    }
}
