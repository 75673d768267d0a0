/*
 * Drives the chat window end to end through reflection, reading and setting its private controls
 * by field name, clicking buttons and checking the partner list, the received-messages box and
 * what real loopback sockets see. xUnit builds a new instance for each test, so every test gets a
 * fresh form with its own free server port. Helpers connect partner sockets and wait until the
 * form lists them, and they pump the form's message loop with a time limit. They also read raw
 * bytes from partners and close message boxes from a timer, so a modal dialog cannot block the
 * test thread. Two tests start Program.Main instead and work on its window from a timer tick.
 * Tests run one at a time because they share the static port counter, the test host's startup
 * folder and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client_und_Server.Tests
{
    /// <summary>
    /// Drives the real Chat_Form, with the real XML_tags.xml (Anna 127.0.0.1, Bernd 127.0.0.2),
    /// against TcpClient and TcpListener partners of the test on 127.0.0.1.
    /// </summary>
    public class ChatFormTests : IDisposable
    {
        /// <summary>
        /// Shared by every instance; FreePort advances it on each try, so no port is probed twice
        /// in one run, even after a failed probe.
        /// </summary>
        static int intNextPort = 61000;
        /// <summary>
        /// Partner sockets made by Peer, kept so Dispose can close any that the test or the form
        /// left open.
        /// </summary>
        readonly List<TcpClient> listPeers = new List<TcpClient>();
        readonly Chat_Form form;
        /// <summary>
        /// Written into txtServerPort, so the form listens on it, and the Connect tests expect the
        /// form to connect to this same port.
        /// </summary>
        readonly int intPort;

        /// <summary>
        /// A static constructor runs once, before the first instance, so the file is in place
        /// before any form is built; overwrite true replaces a copy left by an earlier run.
        /// </summary>
        static ChatFormTests()
        {
            // The form reads XML_tags.xml from Application.StartupPath, which for the test host
            // is the folder of testhost.exe and not the build output beside the tests.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML_tags.xml"),
                      Path.Combine(Application.StartupPath, "XML_tags.xml"), true);
        }

        public ChatFormTests()
        {
            intPort = FreePort();
            form = new Chat_Form();
            // Showing the form and pumping its messages lets its load handling finish first; the
            // port is set afterwards, so the value in place when a test starts is this test's
            // port.
            form.Show();
            Application.DoEvents();
            Get<TextBox>("txtServerPort").Text = intPort.ToString();
        }

        public void Dispose()
        {
            // Closing an already closed TcpClient has no effect, so partners the form closed
            // earlier are passed through the loop as well.
            form.Close();
            foreach (TcpClient peer in listPeers)
                peer.Close();
        }

        [Fact]
        public void Start_fills_the_lists_from_the_host_and_XML_tags()
        {
            // Captured inside the callback, because RunMain closes Main's window before it
            // returns; assertions made inside the callback are rethrown by RunMain if they fail.
            string[] strServerIPs = null, strNicknames = null;
            string strRemoteIP = null, strTitle = null;
            RunMain(chat =>
            {
                strTitle = chat.Text;
                strServerIPs = Get<ComboBox>(chat, "combServerIP").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                strNicknames = Get<ComboBox>(chat, "combRemoteName").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                strRemoteIP = Get<TextBox>(chat, "txtRemoteIP").Text;
                Assert.Equal(0, Get<ComboBox>(chat, "combServerIP").SelectedIndex);
                Assert.Equal(2, Get<ComboBox>(chat, "combRemoteName").SelectedIndex);
            });
            Assert.Equal("Chatprogramm", strTitle);
            // Index 0 is the any-address and index 1 is the host's first DNS address; the
            // nicknames are the two stored entries plus an empty one, and with the empty entry
            // selected, the remote IP shows the host address.
            Assert.Equal("0.0.0.0", strServerIPs[0]);
            Assert.Equal(Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString(), strServerIPs[1]);
            Assert.Equal(new[] { "Anna", "Bernd", "" }, strNicknames);
            Assert.Equal(strServerIPs[1], strRemoteIP);
        }

        [Fact]
        public void Picking_a_nickname_puts_its_IP_into_Remote_IP()
        {
            // Setting SelectedIndex raises the form's selection handler at once, so the text box
            // can be checked without waiting; index 2, the empty nickname, falls back to
            // combServerIP item 1.
            ComboBox combRemoteName = Get<ComboBox>("combRemoteName");
            combRemoteName.SelectedIndex = 1;
            Assert.Equal("127.0.0.2", Get<TextBox>("txtRemoteIP").Text);
            combRemoteName.SelectedIndex = 2;
            Assert.Equal(Get<ComboBox>("combServerIP").Items[1].ToString(), Get<TextBox>("txtRemoteIP").Text);
        }

        [Fact]
        public void Start_listening_accepts_on_the_server_port_and_swaps_the_buttons()
        {
            // PerformClick runs the click handler on this thread; Peer then proves the port
            // accepts by waiting until the form lists the connection.
            Get<Button>("bttStartListening").PerformClick();
            Assert.False(Get<Button>("bttStartListening").Enabled);
            Assert.True(Get<Button>("bttStopListening").Enabled);
            Assert.True(Peer().Connected);
        }

        [Fact]
        public void Start_listening_refuses_an_empty_non_numeric_or_too_large_port()
        {
            // An empty port has its own message; "acht" and the overlong number must show the
            // exact text of the exception Convert.ToInt32 throws, taken from a real call, so the
            // expected text matches the runtime's current culture.
            Get<TextBox>("txtServerPort").Text = "";
            Assert.Equal("gültige Serverport-Nummer und Server IP-Adresse eingeben",
                         CloseMessageBox(() => Get<Button>("bttStartListening").PerformClick()));
            Get<TextBox>("txtServerPort").Text = "acht";
            Assert.Equal(Assert.Throws<FormatException>(() => Convert.ToInt32("acht")).Message,
                         CloseMessageBox(() => Get<Button>("bttStartListening").PerformClick()));
            Get<TextBox>("txtServerPort").Text = "99999999999";
            Assert.Equal(Assert.Throws<OverflowException>(() => Convert.ToInt32("99999999999")).Message,
                         CloseMessageBox(() => Get<Button>("bttStartListening").PerformClick()));
            Assert.True(Get<Button>("bttStartListening").Enabled);
            Assert.False(Get<Button>("bttStopListening").Enabled);
        }

        [Fact]
        public void Accept_lists_the_partner_with_its_stored_nickname_or_none()
        {
            Get<Button>("bttStartListening").PerformClick();
            TcpClient known = Peer(), unknown = Peer("127.0.0.3");
            Assert.Equal("0: S: 127.0.0.1:" + intPort + ": " + known.Client.LocalEndPoint + ": Anna", Get<ListBox>("listBoxClientList").Items[0]);
            Assert.Equal("1: S: 127.0.0.1:" + intPort + ": " + unknown.Client.LocalEndPoint + ": ", Get<ListBox>("listBoxClientList").Items[1]);
            Assert.True(WaitFor(() => Received().Contains("[ < Anna ]  Connect von remoten Chatpartner")));
        }

        [Fact]
        public void Connect_opens_TCP_to_the_remote_IP_and_lists_it()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, intPort);
            listener.Start();
            try
            {
                Get<ComboBox>("combRemoteName").SelectedIndex = 0;
                Get<Button>("bttConnect").PerformClick();
                using (TcpClient partner = listener.AcceptTcpClient())
                {
                    // In a C entry the partner's RemoteEndPoint is the form's side, so it comes
                    // first. A second click must show the already-connected message, leave no new
                    // connection pending and add no entry.
                    Assert.Equal("0: C: " + partner.Client.RemoteEndPoint + ": 127.0.0.1:" + intPort + ": Anna", Get<ListBox>("listBoxClientList").Items[0]);
                    Assert.Equal("zu dem ausgewählten Chatpartner besteht bereits eine Verbindung",
                                 CloseMessageBox(() => Get<Button>("bttConnect").PerformClick()));
                    Assert.False(listener.Pending());
                    Assert.Single(Get<ListBox>("listBoxClientList").Items);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void Connect_to_a_closed_or_unreadable_port_shows_the_error()
        {
            // Nothing listens on the test's port, so the connect is refused; the expected text is
            // built from that socket error code. Format and overflow errors must show the
            // conversion message, and no entry may be added.
            Get<ComboBox>("combRemoteName").SelectedIndex = 0;
            string strMessage = CloseMessageBox(() => Get<Button>("bttConnect").PerformClick());
            Assert.Equal(new SocketException((int)SocketError.ConnectionRefused).Message, strMessage);
            Get<TextBox>("txtServerPort").Text = "acht";
            Assert.Equal(Assert.Throws<FormatException>(() => Convert.ToInt32("acht")).Message,
                         CloseMessageBox(() => Get<Button>("bttConnect").PerformClick()));
            Get<TextBox>("txtServerPort").Text = "99999999999";
            Assert.Equal(Assert.Throws<OverflowException>(() => Convert.ToInt32("99999999999")).Message,
                         CloseMessageBox(() => Get<Button>("bttConnect").PerformClick()));
            Assert.Empty(Get<ListBox>("listBoxClientList").Items);
        }

        [Fact]
        public void Send_writes_to_every_partner_when_none_is_selected()
        {
            // With no partner selected, one click sends the text to both partners, logs it as "to
            // all" and clears the input box.
            Get<Button>("bttStartListening").PerformClick();
            TcpClient first = Peer(), second = Peer();
            Get<RichTextBox>("richTextBoxSendMsg").Text = "Hallo zusammen";
            Get<Button>("bttSendMsg").PerformClick();
            Assert.Equal("Hallo zusammen", Text(first));
            Assert.Equal("Hallo zusammen", Text(second));
            Assert.Contains("[ > to all ]  Hallo zusammen", Received());
            Assert.Equal("", Get<RichTextBox>("richTextBoxSendMsg").Text);
        }

        [Fact]
        public void Return_sends_only_to_the_selected_partner()
        {
            Get<Button>("bttStartListening").PerformClick();
            TcpClient first = Peer(), second = Peer();
            Get<ListBox>("listBoxClientList").SelectedIndex = 1;
            Get<RichTextBox>("richTextBoxSendMsg").Text = "nur für dich\n";
            Handler("richTextBoxSendMsg_KeyUp", new KeyEventArgs(Keys.Return));
            Assert.Equal("nur für dich", Text(second));
            Assert.Equal("", Text(first));
            Assert.Contains("[ > Anna ]  nur für dich", Received());
        }

        [Fact]
        public void Send_refuses_an_empty_and_an_overlong_message()
        {
            Get<Button>("bttStartListening").PerformClick();
            TcpClient peer = Peer();
            // No message box timer is running here, so a box shown for the empty text would block
            // this call; 1025 characters is one above the limit that the expected message states.
            Get<Button>("bttSendMsg").PerformClick();
            Get<RichTextBox>("richTextBoxSendMsg").Text = new string('x', 1025);
            Assert.Equal("Es dürfen max. 1024 Zeichen pro Nachricht übertragen werden",
                         CloseMessageBox(() => Get<Button>("bttSendMsg").PerformClick()));
            Assert.Equal("", Text(peer));
            Assert.DoesNotContain("[ >", Received());
        }

        [Fact]
        public void Receive_shows_the_text_and_the_partner_closing()
        {
            Get<Button>("bttStartListening").PerformClick();
            TcpClient peer = Peer();
            // Sent as raw UTF-8 without a byte order mark, so the umlauts only match if the form
            // decodes UTF-8. Closing the partner afterwards must be logged and must remove its
            // entry.
            byte[] bytes = Encoding.UTF8.GetBytes("Grüß dich");
            peer.GetStream().Write(bytes, 0, bytes.Length);
            Assert.True(WaitFor(() => Received().Contains("[ < Anna ]  Grüß dich")));
            peer.Close();
            Assert.True(WaitFor(() => Received().Contains("[ < Anna ]  Disconnected")));
            Assert.True(WaitFor(() => Get<ListBox>("listBoxClientList").Items.Count == 0));
        }

        [Fact]
        public void Close_ends_the_selected_connection_only()
        {
            Get<Button>("bttStartListening").PerformClick();
            TcpClient first = Peer(), second = Peer();
            Get<ListBox>("listBoxClientList").SelectedIndex = 0;
            Get<Button>("bttDisconnect").PerformClick();
            // The remaining entry still starts with index 1, so closing one connection does not
            // renumber the others.
            Assert.True(ClosedByForm(first));
            Assert.True(WaitFor(() => Get<ListBox>("listBoxClientList").Items.Count == 1));
            Assert.StartsWith("1: S:", (string)Get<ListBox>("listBoxClientList").Items[0]);
            Assert.False(ClosedByForm(second));
        }

        [Fact]
        public void Stop_listening_closes_every_connection_and_the_listener()
        {
            Get<Button>("bttStartListening").PerformClick();
            TcpClient peer = Peer();
            Get<Button>("bttStopListening").PerformClick();
            Assert.True(ClosedByForm(peer));
            // The half-second wait gives any error dialog from the closed connections time to
            // appear before checking that none is open; a new connect must then be refused.
            Thread.Sleep(500);
            Assert.Null(OpenMessageBox());
            Assert.Empty(Get<ListBox>("listBoxClientList").Items);
            Assert.True(Get<Button>("bttStartListening").Enabled);
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", intPort));
        }

        [Fact]
        public void Unselect_clears_the_selected_partner()
        {
            Get<Button>("bttStartListening").PerformClick();
            // A listed partner is needed so that index 0 can be selected at all.
            Peer();
            Get<ListBox>("listBoxClientList").SelectedIndex = 0;
            Get<Button>("bttUnselect").PerformClick();
            Assert.Equal(-1, Get<ListBox>("listBoxClientList").SelectedIndex);
        }

        [Fact]
        public void Clear_empties_the_received_messages()
        {
            Get<Button>("bttStartListening").PerformClick();
            Peer();
            // Accepting the partner writes a connect line to the box, so Clear has text to remove.
            Assert.True(WaitFor(() => Received() != ""));
            Get<Button>("bttClear").PerformClick();
            Assert.Equal("", Received());
        }

        [Fact]
        public void Close_button_stops_listening_and_ends_the_program()
        {
            // Main builds its own form, so it needs its own port, and the partner connects
            // directly because Peer works on the test's form. After bttClose, Main must return
            // with the partner closed and the port refused.
            TcpClient peer = null;
            int intMainPort = FreePort();
            RunMain(chat =>
            {
                Get<TextBox>(chat, "txtServerPort").Text = intMainPort.ToString();
                Get<Button>(chat, "bttStartListening").PerformClick();
                peer = new TcpClient("127.0.0.1", intMainPort);
                Assert.True(WaitFor(() => Get<ListBox>(chat, "listBoxClientList").Items.Count == 1));
                Get<Button>(chat, "bttClose").PerformClick();
            });
            Assert.True(ClosedByForm(peer));
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", intMainPort));
        }

        /// <summary>Connects a partner to the listening form and waits until the form lists it.</summary>
        TcpClient Peer(string strLocalIP = "127.0.0.1")
        {
            // The count is taken before connecting, so the wait is for exactly one more entry;
            // local port 0 lets the system choose the port, while the IP sets the source address.
            int intCount = Get<ListBox>("listBoxClientList").Items.Count;
            TcpClient peer = new TcpClient(new IPEndPoint(IPAddress.Parse(strLocalIP), 0));
            // Added before Connect, so Dispose still closes it if the connect or the wait fails.
            listPeers.Add(peer);
            peer.Connect("127.0.0.1", intPort);
            Assert.True(WaitFor(() => Get<ListBox>("listBoxClientList").Items.Count == intCount + 1));
            return peer;
        }

        /// <summary>The text that reached a partner within a second, without the UTF-8 byte order mark.</summary>
        static string Text(TcpClient peer)
        {
            // Ten rounds of 100 ms each; reading only while Available is above zero never blocks,
            // and Take keeps just the bytes each Read returned. An empty string means nothing
            // arrived within the second.
            List<byte> listBytes = new List<byte>();
            byte[] buffer = new byte[4096];
            for (int i = 0; i < 10; i++)
            {
                Thread.Sleep(100);
                while (peer.Available > 0)
                    listBytes.AddRange(buffer.Take(peer.GetStream().Read(buffer, 0, buffer.Length)));
            }
            return Encoding.UTF8.GetString(listBytes.ToArray()).TrimStart('\uFEFF');
        }

        /// <summary>True when the form closed the partner's connection within two seconds.</summary>
        static bool ClosedByForm(TcpClient peer)
        {
            // Read returns 0 once the other side has closed, so the loop drains pending data until
            // then. A timeout after 2000 ms, or any other IOException, gives false.
            peer.ReceiveTimeout = 2000;
            try
            {
                while (peer.GetStream().Read(new byte[64], 0, 64) > 0) { }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        string Received()
        {
            return Get<RichTextBox>("richTextBoxReceivedMsg").Text;
        }

        T Get<T>(string strName)
        {
            return Get<T>(form, strName);
        }

        static T Get<T>(Chat_Form chat, string strName)
        {
            // A wrong field name makes GetField return null, and the call then fails with a
            // NullReferenceException.
            return (T)typeof(Chat_Form).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chat);
        }

        void Handler(string strName, EventArgs e)
        {
            // The sender is passed as null; the handler runs on the test thread, as a real event
            // would.
            typeof(Chat_Form).GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
        }

        /// <summary>Pumps the form's messages until the condition holds, five seconds at most.</summary>
        static bool WaitFor(Func<bool> condition)
        {
            // DoEvents lets the form process queued window messages while waiting. Returning false
            // after five seconds turns a hang into a failed assertion.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Runs the action, closes the message box it shows and returns the box's text.</summary>
        static string CloseMessageBox(Action action)
        {
            string strText = null;
            // A Windows Forms timer ticks from the message loop, and the modal box runs its own
            // loop, so the tick fires while action is still blocked in the box. If no box appears,
            // the text stays null and the timer is disposed once action returns.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = OpenMessageBox();
                if (box != null)
                {
                    timer.Stop();
                    // The shown text is read from a non-public field of the box's form through
                    // reflection.
                    strText = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return strText;
        }

        /// <summary>The message box open now, on any thread, or null.</summary>
        static Form OpenMessageBox()
        {
            // The box is matched by type name, not by type.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Runs Program.Main and calls the action once its window is shown; the window is closed after it.</summary>
        static void RunMain(Action<Chat_Form> action)
        {
            Exception failure = null;
            // The forms open before Main starts are excluded, so Single finds exactly the window
            // Main created.
            List<Form> listBefore = Application.OpenForms.Cast<Form>().ToList();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // The tick runs inside Main's message loop. An exception is stored instead of escaping
            // into the loop, and it is rethrown after Main returns. Closing the window ends
            // Application.Run, which lets the Invoke return.
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Chat_Form chat = Application.OpenForms.OfType<Chat_Form>().Single(f => !listBefore.Contains(f));
                try { action(chat); }
                catch (Exception ex) { failure = ex; }
                if (!chat.IsDisposed)
                    chat.Close();
            };
            timer.Start();
            // Program and Main are not public, so Main is found and called through reflection.
            typeof(Chat_Form).Assembly.GetType("Client_und_Server.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            timer.Dispose();
            if (failure != null)
                throw failure;
        }

        /// <summary>A free port above 32767, and above Linux's ephemeral ports (32768-60999).</summary>
        static int FreePort()
        {
            // Probes ports upward from the shared counter; a SocketException, for example from a
            // port already in use, moves on to the next number.
            while (true)
            {
                int intPort = intNextPort++;
                try
                {
                    TcpListener probe = new TcpListener(IPAddress.Any, intPort);
                    probe.Start();
                    probe.Stop();
                    return intPort;
                }
                catch (SocketException) { }
            }
        }
    }
}
