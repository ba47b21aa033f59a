#pragma warning disable 1591

namespace Atest1.Droid {
    

    public partial class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
    }
}
