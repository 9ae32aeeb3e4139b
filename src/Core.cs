/*
 * Holds one signed-on session: the Oscar connection object, the screenname, the buddy list form,
 * the open IM windows and the thread that runs Handle. Handle polls the Oscar object for events in
 * an endless loop. It passes buddy online and offline events to the buddy list form. It passes
 * each IM to every open IM window whose screenname matches, or asks the buddy list to open a new
 * window when none does. FrmBList must be set before Handle starts, since every event type it
 * handles reaches that form.
 */
using System.Collections.Generic;

using System.Threading;
 
using oscar;
using oscar.Protocol;

namespace asoc
{
    public class Core
    {
        private Oscar _o = new Oscar();
        private string _sn;
        private Thread _handleThread;

        private frmBuddylist _frmBList;

        private List<frmIM> _imWindows = new List<frmIM>();
        public List<frmIM> IMWindows { get { return _imWindows; } }
        public void AddIM(frmIM im) 
        {
            // A null window is ignored rather than added to the list.
            if (im == null) return;
            _imWindows.Add(im); 
        }
        public void RemIM(frmIM im)
        {
            if (im == null) return;
            try { _imWindows.Remove(im); }
            catch { }
        }

        public frmBuddylist FrmBList { get { return _frmBList; } set { _frmBList = value; } }
        public Thread HandleThread { get { return _handleThread; } set { _handleThread = value; } }

        public Oscar Oscar { get { return _o; } set { _o = value; } }
        public string Screenname { set { _sn = value; } get { return _sn; } }

        public void Handle()
        {
            Event e;
            int passes = 0;
            while (true)
            {
                
                e = _o.NextEvent();
                passes++;
                // The count rises on every pass, empty polls included, and each empty poll sleeps
                // 10 ms. So 18000 idle passes take at least 180 seconds before keep-alives go out
                // on all connections.
                if (passes == 18000)
                {
                    _o.KeepAliveAll();
                    passes = 0;
                }
                // A null event means nothing is pending, so the loop waits briefly instead of
                // spinning.
                if (e == null) { Thread.Sleep(10); continue; }
                switch (e.type)
                {
                    case event_type.EVENT_BUDDY_ONLINE:
                        BuddyOnlineEvent onlineEvent = (BuddyOnlineEvent)e;
                        _frmBList.BuddyOnline(onlineEvent.Screenname);
                        break;
                    case event_type.EVENT_BUDDY_OFFLINE:
                        BuddyOfflineEvent offlineEvent = (BuddyOfflineEvent)e;
                        _frmBList.BuddyOffline(offlineEvent.Screenname);
                        break;
                    case event_type.EVENT_IM_MSG:
                        IMMsgEvent imEvent = (IMMsgEvent)e;

                        bool found = false;
                        // There is no break, so every matching window gets the message; found
                        // stays false only when none match.
                        foreach (frmIM im in _imWindows)
                        {
                            if (im.Screenname == imEvent.sn)
                            {
                                im.RecvIM(imEvent.sn, imEvent.msg);
                                found = true;
                            }
                        }
                        if (!found)
                        {
                            //IM Window not found, so make new one
                            _frmBList.NewIM(imEvent.sn, imEvent.msg);
                        }
                        break;
                }
            }
        }
    }
}
