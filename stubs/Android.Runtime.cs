// Stand-in for the Android platform (Android.Runtime): the app links no library resources, so no
// ids need updating.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
