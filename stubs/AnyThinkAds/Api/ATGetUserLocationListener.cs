// Stand-in for the AnyThink SDK's user location listener.
namespace AnyThinkAds.Api
{
    public interface ATGetUserLocationListener
    {
        void didGetUserLocation(int location);
    }
}
