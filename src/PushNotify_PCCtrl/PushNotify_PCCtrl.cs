/*
 * Delegate types for posting text to the UI thread, reporting that a thread has finished, and
 * running a push that returns a ResultInfo.
 */
using System.Net.Sockets;
using System.Web;
using System.Windows.Forms;

namespace PushNotify_PCCtrl
{
    ///UI主线程
    public delegate void DelegateAddString(string s);

    ///线程结束
    public delegate void DelegateThreadFinished(string s);
    public delegate ResultInfo DelegateThreadPushEvent(string s, string[] ary);
}
