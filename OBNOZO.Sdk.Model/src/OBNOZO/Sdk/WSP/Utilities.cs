/*
 * Counts the element definitions of one exact runtime type across all element manifests of a
 * feature. Null manifest collections, null item lists and null entries are skipped. The count is
 * taken under a shared static lock.
 */
using System.Linq;
using OBNOZO.Sdk.Model;
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Sdk.WSP
{
	public static class Utilities
	{
		internal static object counterlock = new object();

		/// <summary>
		/// Counts the element definitions of the given type in the element manifests of the feature.
		/// </summary>
		/// <param name="feature">The feature.</param>
		/// <param name="type">The type.</param>
		/// <returns></returns>
		public static int CountElementManifestOfTypeInFeature(this FeatureDefinition feature,Type type)
		{
			lock ( counterlock )
			{
			if (feature.ElementManifests != null && feature.ElementManifests.Items != null)
				{
					// GetType() == type matches only the exact type, so subclasses are not
					// counted. The result is 0 when manifests or items are missing.
					var count = feature.ElementManifests.Items.Where( t => t.ElementDefinitions != null).Where( t => t.ElementDefinitions.Items != null ).SelectMany( t=> t.ElementDefinitions.Items).Where( t => t != null ).Where(t => t.GetType()==type).Count();
					if(count >0)
					{
						return count;

					}
				}
			}
			return 0;
		}

		

	}
}
