// Stand-in for the AnyThink SDK's native ad view.
namespace AnyThinkAds.Api
{
    public class ATNativeAdView
    {
    }
}
