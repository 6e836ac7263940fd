// Stand-in for the AnyThink SDK's init listener.
namespace AnyThinkAds.Api
{
    public interface ATSDKInitListener
    {
        void initSuccess();

        void initFail(string message);
    }
}
