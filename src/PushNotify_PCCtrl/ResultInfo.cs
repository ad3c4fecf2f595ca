namespace PushNotify_PCCtrl
{
    ///推送事件处理结果（DelegateThreadPushEvent 的返回值）
    public class ResultInfo
    {
    }
}
