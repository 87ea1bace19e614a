/*
 * Feature helpers of the app model; the comparison of feature ids is the one of the solution model.
 */
namespace OBNOZO.Sdk.SPAddins.Helpers
{
    public static class FeatureHelper
    {
        /// <summary>
        /// Tells whether two feature ids name the same feature (see OBNOZO.Sdk.Helpers.FeatureHelper).
        /// </summary>
        public static bool IsSameFeatureId(string id1, string id2)
        {
            return OBNOZO.Sdk.Helpers.FeatureHelper.IsSameFeatureId(id1, id2);
        }
    }
}
