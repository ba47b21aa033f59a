// Stands in for Mono.Android's Android.Runtime.ResourceIdManager: the generated Resource classes call
// UpdateIdValues() from their static constructors. There are no resource ids to update here: a no-op.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
