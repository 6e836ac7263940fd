// Stand-in for the AnyThink SDK's Android client.
namespace AnyThinkAds.Android
{
    public class ATSDKAPIClient
    {
    }
}
