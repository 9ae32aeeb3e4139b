// Stand-in for the OSCAR server, on 127.0.0.1 only: oscar.exe PORT name:password ...
// Keeps accounts, buddies and profiles in memory. Prints one line per frame it handles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace oscar
{
    internal class Account
    {
        public string Name;
        public string Password;
        public string Profile;
        public List<Group> Groups = new List<Group> { new Group { id = 1 } };
        public Connection Online;
    }

    internal static class Server
    {
        // Screen names are matched without regard to case.
        private static Dictionary<string, Account> _accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);

        private static void Main(string[] args)
        {
            foreach (string[] np in args.Skip(1).Select(a => a.Split(new[] { ':' }, 2)))
                _accounts[np[0]] = new Account { Name = np[0], Password = np[1] };
            TcpListener listener = new TcpListener(IPAddress.Loopback, ushort.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                Connection c = new Connection(listener.AcceptTcpClient());
                new Thread(() => Serve(c)).Start();
            }
        }

        private static void Serve(Connection c)
        {
            Account me = null;
            try
            {
                while (true)
                {
                    string[] f = c.Receive();
                    lock (_accounts)
                        me = Handle(c, me, f);
                }
            }
            catch (IOException)
            {
            }
            lock (_accounts)
            {
                if (me != null && me.Online == c)
                {
                    me.Online = null;
                    Console.WriteLine("signoff " + me.Name);
                    Tell(me, "offline");
                }
            }
            c.Close();
        }

        // Handles one frame from the client signed on as me (null before login); returns who is
        // signed on after it.
        private static Account Handle(Connection c, Account me, string[] f)
        {
            Account other = Find(f.Length > 1 ? f[1] : "");
            bool online = other != null && other.Online != null;
            switch (f[0])
            {
                case "login":
                    if (other == null || other.Password != f[2])
                    {
                        Console.WriteLine("login " + f[1] + ": refused");
                        c.Send("refused");
                        return me;
                    }
                    Console.WriteLine("login " + other.Name + ": ok");
                    c.Send("ok", other.Name, other.Groups.Count.ToString());
                    foreach (Group g in other.Groups)
                        c.Send(new[] { g.id.ToString() }.Concat(g.buddies.SelectMany(b => new[] { b.id.ToString(), b.name })).ToArray());
                    other.Online = c;
                    foreach (Account buddy in other.Groups.SelectMany(g => g.buddies).Select(b => Find(b.name)))
                        if (buddy != null && buddy.Online != null)
                            c.Send("online", buddy.Name);
                    Tell(other, "online");
                    return other;
                case "profile":
                    me.Profile = f[1];
                    Console.WriteLine("profile " + me.Name + ": " + f[1]);
                    break;
                case "add-buddy":
                    me.Groups.First(g => g.id == ushort.Parse(f[2])).buddies.Add(new Buddy { id = ushort.Parse(f[3]), name = f[1] });
                    Console.WriteLine("add-buddy " + me.Name + ": " + f[1] + " id " + f[3]);
                    if (online)
                        c.Send("online", other.Name);
                    break;
                case "im":
                    Console.WriteLine("im " + me.Name + " to " + f[1] + (online ? "" : ": not signed on"));
                    if (online)
                        other.Online.Send("im", me.Name, f[2]);
                    break;
                default:
                    Console.WriteLine(f[0] + " " + me.Name);
                    break;
            }
            return me;
        }

        private static Account Find(string sn)
        {
            Account a;
            _accounts.TryGetValue(sn, out a);
            return a;
        }

        // Tells every signed-on user who has me as a buddy that me went online or offline.
        private static void Tell(Account me, string presence)
        {
            foreach (Account a in _accounts.Values)
                if (a.Online != null && a.Groups.Any(g => g.buddies.Any(b => Find(b.name) == me)))
                    a.Online.Send(presence, me.Name);
        }
    }
}
