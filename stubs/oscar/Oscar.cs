// Stand-in for the OSCAR client library: signs on to the server stand-in and turns its frames
// into events. Connection serves the server stand-in too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using oscar.Protocol;

namespace oscar
{
    // Carries frames: a count, then that many strings.
    public class Connection
    {
        private TcpClient _client;
        private BinaryReader _reader;
        private BinaryWriter _writer;

        public Connection(TcpClient client)
        {
            _client = client;
            _reader = new BinaryReader(client.GetStream());
            _writer = new BinaryWriter(client.GetStream());
        }

        public void Send(params string[] parts)
        {
            lock (_writer)
            {
                try
                {
                    // Frames here are an Int32 count and BinaryWriter strings; OSCAR itself sends
                    // FLAP frames that carry SNACs.
                    _writer.Write(parts.Length);
                    foreach (string part in parts)
                        _writer.Write(part);
                    _writer.Flush();
                }
                catch (IOException)
                {
                    // The reader on this connection sees that the other side has gone.
                }
            }
        }

        // Throws when the connection closes.
        public string[] Receive()
        {
            string[] parts = new string[_reader.ReadInt32()];
            for (int i = 0; i < parts.Length; i++)
                parts[i] = _reader.ReadString();
            return parts;
        }

        public void Close()
        {
            _client.Close();
        }
    }

    public class Buddy
    {
        public ushort id;
        public string name;
    }

    public class Group
    {
        public ushort id;
        public List<Buddy> buddies = new List<Buddy>();
    }

    public class Oscar
    {
        private List<Connection> _conns = new List<Connection>();
        private Queue<Event> _events = new Queue<Event>();

        public string screenname;
        public List<Group> Groups = new List<Group>();

        // Null when the server cannot be reached. The server stand-in offers every service.
        public Connection NewConnect(string host, ushort port, string[] services)
        {
            try
            {
                Connection c = new Connection(new TcpClient(host, port));
                _conns.Add(c);
                return c;
            }
            catch (SocketException)
            {
                return null;
            }
        }

        // Signs on and reads the account's groups; then a reader thread queues what comes.
        public bool Login(string sn, string pw)
        {
            Connection c = _conns.Last();
            c.Send("login", sn, pw);
            string[] answer = c.Receive();
            if (answer[0] != "ok")
                return false;
            screenname = answer[1];
            // One frame a group: its id, then the id and screen name of each buddy.
            for (int g = int.Parse(answer[2]); g > 0; g--)
            {
                string[] f = c.Receive();
                Group group = new Group { id = ushort.Parse(f[0]) };
                for (int i = 1; i < f.Length; i += 2)
                    group.buddies.Add(new Buddy { id = ushort.Parse(f[i]), name = f[i + 1] });
                Groups.Add(group);
            }
            new Thread(() => Read(c)) { IsBackground = true }.Start();
            return true;
        }

        private void Read(Connection c)
        {
            try
            {
                while (true)
                {
                    string[] f = c.Receive();
                    Event e = null;
                    switch (f[0])
                    {
                        case "online": e = new BuddyOnlineEvent { Screenname = f[1] }; break;
                        case "offline": e = new BuddyOfflineEvent { Screenname = f[1] }; break;
                        case "im": e = new IMMsgEvent { sn = f[1], msg = f[2] }; break;
                    }
                    if (e != null)
                        lock (_events)
                            _events.Enqueue(e);
                }
            }
            catch (Exception)
            {
            }
        }

        public Event NextEvent()
        {
            lock (_events)
                return _events.Count > 0 ? _events.Dequeue() : null;
        }

        internal void Send(params string[] parts)
        {
            _conns.Last().Send(parts);
        }

        public void KeepAliveAll()
        {
            foreach (Connection c in _conns)
                c.Send("keepalive");
        }

        public void CloseAllConns()
        {
            foreach (Connection c in _conns)
                c.Close();
            _conns.Clear();
        }
    }

    public static class SSI
    {
        public static void SSIEditStart(Oscar o)
        {
            o.Send("edit-start");
        }

        public static void SSIAddBuddy(Oscar o, string sn, ushort groupid, ushort buddyid)
        {
            o.Groups.First(g => g.id == groupid).buddies.Add(new Buddy { id = buddyid, name = sn });
            o.Send("add-buddy", sn, groupid.ToString(), buddyid.ToString());
        }

        public static void SSIEditStop(Oscar o)
        {
            o.Send("edit-stop");
        }
    }
}
