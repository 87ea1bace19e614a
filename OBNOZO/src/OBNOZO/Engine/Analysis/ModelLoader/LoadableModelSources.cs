/*
 * Discovers model loader descriptors on first use and keeps them in a static array.
 */
namespace OBNOZO.Engine.Analysis.ModelLoader
{
    #region

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Interfaces;

    #endregion

    public static class LoadableModelSources
    {
        internal static IModelLoaderDescriptor[] descriptors;

        static LoadableModelSources()
        {
        }

        // list modelloader descriptors
        public static IModelLoaderDescriptor[] Values
        {
            get
            {
                // Every later call returns the same array instance, so changes to its elements are
                // seen by all callers.
                if (descriptors == null)
                {
                    var loader = new ModelLoaderDiscovery();
                    descriptors = loader.LoadModelLoaderDescriptors().ToArray();
                }

                return descriptors;
            }
        }
    }
}
