/*
 * Starts the server from the oscar assembly under mono with accounts alice and bob, points the
 * settings at it, and then drives the real forms through sign-on outcomes, presence changes and IM
 * round trips. The tests share Settings.Default and Application.OpenForms, so they must not run in
 * parallel. Every check polls through WaitFor. The server's printed lines are collected in _log,
 * so a test can check what the server received.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using asoc;
using asoc.Properties;
using oscar;
using oscar.Protocol;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    // Drives the forms against the server stand-in. Waits pump the test thread's messages.
    public class FormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own port and server
        /// process.
        /// </summary>
        private ushort _port = FreePort();
        private List<string> _log = new List<string>();
        private Process _server;

        public FormTests()
        {
            // The arguments follow Server.Main: the port, then name:password pairs.
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Oscar).Assembly.Location + "\" " + _port + " alice:pa bob:pb")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            _server.OutputDataReceived += (s, e) => { lock (_log) _log.Add(e.Data); };
            _server.BeginOutputReadLine();
            // Waits until the server has bound its listener, so that the sign-ons in the tests do
            // not race its start.
            WaitFor(() => Logged("listening on 127.0.0.1:" + _port));
            Settings.Default.Server = "127.0.0.1";
            // The forms connect to the host and port held in Settings.Default. These values are
            // only set in memory and never saved.
            Settings.Default.Port = _port;
        }

        public void Dispose()
        {
            // Closes the forms this test left open. Killing the server drops every connection it
            // held.
            Application.Exit();
            _server.Kill();
        }

        [Fact]
        public void SignonReportsEachOutcome()
        {
            frmSignon signon = new frmSignon();
            signon.Show();
            // A port just freed has no listener, so the connect fails.
            Settings.Default.Port = FreePort();
            Assert.Equal("Status: Error connecting..", Click(signon, "alice", "pa"));
            Settings.Default.Port = _port;
            // The server answers a wrong password with "refused", and Oscar.Login then returns
            // false.
            Assert.Equal("Status: Error signing on..", Click(signon, "alice", "wrong"));
            Assert.Equal("Status: Signed on..", Click(signon, "alice", "pa"));
            // A successful sign-on hides the sign-on form and opens exactly one buddy list.
            Assert.False(signon.Visible);
            Assert.Single(Application.OpenForms.OfType<frmBuddylist>());
            // The server prints "profile name: text", so this line shows that the program sent the
            // profile "asoc (dev)" after signing on.
            WaitFor(() => Logged("profile alice: asoc (dev)"));
        }

        [Fact]
        public void BuddyListFollowsPresenceAndSignsOff()
        {
            // bob signs on straight through the library, without any forms.
            Oscar bob = LibraryClient("bob", "pb");
            frmBuddylist alice = SignOn("alice", "pa");
            AddBuddy(alice, "bob");
            // The server answers add-buddy with "online" at once because bob is signed on, and its
            // log shows the buddy id it was given.
            WaitFor(() => Lists(alice, "bob") && Logged("add-buddy alice: bob id 1"));
            // Closing bob's sockets ends his server thread, and that thread's clean-up tells alice
            // that bob went offline.
            bob.CloseAllConns();
            WaitFor(() => !Lists(alice, "bob"));
            // On bob's new login, Tell notifies alice because bob is in her list.
            bob = LibraryClient("bob", "pb");
            WaitFor(() => Lists(alice, "bob"));

            // Closing the buddy list signs the program off; bob sees alice go.
            SSI.SSIAddBuddy(bob, "alice", bob.Groups.First().id, 1);
            // Each poll dequeues one event, so other events are discarded until the awaited one
            // arrives.
            WaitFor(() => (bob.NextEvent() as BuddyOnlineEvent)?.Screenname == "alice");
            alice.Close();
            WaitFor(() => (bob.NextEvent() as BuddyOfflineEvent)?.Screenname == "alice");

            // Signed on again, alice is told at once that bob is online.
            alice = SignOn("alice", "pa");
            // Right after a login, the server sends "online" for each buddy who is signed on.
            WaitFor(() => Lists(alice, "bob"));
        }

        [Fact]
        public void IMWindowsCarryARoundTrip()
        {
            // The list is found under the typed "Alice", but the server matches names without case
            // and returns the stored "alice", which then labels the history lines.
            frmBuddylist alice = SignOn("Alice", "pa");
            SignOn("bob", "pb");
            AddBuddy(alice, "bob");
            WaitFor(() => Lists(alice, "bob"));
            ListBox buddies = Find<ListBox>(alice, "lstBuddies");
            buddies.SelectedItem = "bob";
            // OnDoubleClick is protected, so reflection raises DoubleClick to run
            // lstBuddies_DoubleClick.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(buddies, new object[] { EventArgs.Empty });
            frmIM toBob = IMs("bob").Single();

            // Own lines carry the server's spelling of the screen name.
            Send(toBob, "hello");
            Send(toBob, "there");
            // bob has no window for alice yet; the test expects both lines to end up in one window
            // opened on his side.
            WaitFor(() => History(IMs("alice").SingleOrDefault()) == "alice: hello|alice: there");
            Send(IMs("alice").Single(), "hi");
            WaitFor(() => History(toBob) == "alice: hello|alice: there|bob: hi");
            // bob's reply must land in the open window rather than open a second window to bob.
            Assert.Single(IMs("bob"));

            // Once closed, the window is unregistered, so the next incoming IM opens a fresh
            // window that holds only the new line.
            toBob.Close();
            Send(IMs("alice").Single(), "again");
            WaitFor(() => History(IMs("bob").SingleOrDefault()) == "bob: again");
        }

        private static ushort FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and then released.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ushort port = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // Fails the test after 10 seconds.
                Assert.True(watch.Elapsed.TotalSeconds < 10, "timed out");
                // Invoke calls from the reader threads wait on this thread, which owns the forms,
                // so messages must be pumped here or those calls never finish.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private bool Logged(string line)
        {
            lock (_log)
                return _log.Contains(line);
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls too; an unknown name throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private Oscar LibraryClient(string sn, string pw)
        {
            Oscar o = new Oscar();
            o.NewConnect("127.0.0.1", _port, LoginFactory.DefaultServices());
            Assert.True(o.Login(sn, pw));
            return o;
        }

        private static string Click(frmSignon signon, string sn, string pw)
        {
            Find<TextBox>(signon, "editSN").Text = sn;
            Find<TextBox>(signon, "editPW").Text = pw;
            Find<Button>(signon, "cmdSignon").PerformClick();
            // The status is read right after the click, so the check relies on the click handler
            // setting it before returning.
            return Find<StatusStrip>(signon, "statusStrip1").Items["statusSignon"].Text;
        }

        private static frmBuddylist SignOn(string sn, string pw)
        {
            frmSignon signon = new frmSignon();
            signon.Show();
            Assert.Equal("Status: Signed on..", Click(signon, sn, pw));
            // Earlier buddy lists may still be open, so this picks the one titled with this screen
            // name.
            return Application.OpenForms.OfType<frmBuddylist>().Single(f => f.Text == sn);
        }

        private static void AddBuddy(frmBuddylist blist, string sn)
        {
            // ShowDialog blocks inside PerformClick, so a WinForms timer, ticking in the dialog's
            // message loop, fills in the dialog and submits it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Stopped first so that it fires only once.
                timer.Stop();
                frmAddBuddy dialog = Application.OpenForms.OfType<frmAddBuddy>().Single();
                Find<TextBox>(dialog, "txtSN").Text = sn;
                Find<Button>(dialog, "cmdAdd").PerformClick();
            };
            timer.Start();
            Find<Button>(blist, "cmdAddBuddy").PerformClick();
        }

        private static bool Lists(frmBuddylist blist, string sn)
        {
            return Find<ListBox>(blist, "lstBuddies").Items.Contains(sn);
        }

        private static List<frmIM> IMs(string sn)
        {
            // Screenname is the peer's name, so IMs("bob") gives the windows that talk to bob.
            return Application.OpenForms.OfType<frmIM>().Where(f => f.Screenname == sn).ToList();
        }

        private static void Send(frmIM im, string text)
        {
            Find<TextBox>(im, "txtInput").Text = text;
            Find<Button>(im, "cmdSend").PerformClick();
        }

        private static string History(frmIM im)
        {
            // The trailing NewLine leaves an empty last line, which is dropped here. A null window
            // gives null, so WaitFor keeps polling until the window appears.
            return im == null ? null : string.Join("|", Find<TextBox>(im, "txtHistory").Lines.Where(l => l != ""));
        }
    }
}
