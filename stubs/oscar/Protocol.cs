// Stand-in for the OSCAR client library: events and the calls the program makes by service.
namespace oscar.Protocol
{
    public enum event_type
    {
        EVENT_BUDDY_ONLINE,
        EVENT_BUDDY_OFFLINE,
        EVENT_IM_MSG
    }

    public class Event
    {
        public event_type type;
    }

    public class BuddyOnlineEvent : Event
    {
        public string Screenname;
        public BuddyOnlineEvent() { type = event_type.EVENT_BUDDY_ONLINE; }
    }

    public class BuddyOfflineEvent : Event
    {
        public string Screenname;
        public BuddyOfflineEvent() { type = event_type.EVENT_BUDDY_OFFLINE; }
    }

    public class IMMsgEvent : Event
    {
        public string sn;
        public string msg;
        public IMMsgEvent() { type = event_type.EVENT_IM_MSG; }
    }

    public static class LoginFactory
    {
        public static string[] DefaultServices()
        {
            return new[] { "locate", "buddy", "icbm", "ssi" };
        }
    }

    public static class UserInfo
    {
        public static void SetProfile(Oscar o, string text)
        {
            o.Send("profile", text);
        }
    }

    public static class ICBM
    {
        public static void SendIM(Oscar o, string sn, string msg)
        {
            o.Send("im", sn, msg);
        }
    }
}
