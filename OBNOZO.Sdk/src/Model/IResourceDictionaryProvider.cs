/*
 * Exposes a getter-only list of internal resource files.
 */
using System.Collections.Generic;

namespace OBNOZO.Sdk.Model
{
    public interface IResourceDictionaryProvider
    {
        List<InternalResourceFile> InternalResourceFiles { get; }
    }
}
