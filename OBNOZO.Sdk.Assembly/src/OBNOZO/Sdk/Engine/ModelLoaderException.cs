/*
 * An error met while a model was being loaded or prepared for analysis, such as a control flow
 * graph that could not be built. The loader reports it to the application as a loader exception,
 * tagged with the readable name of the element it was loading.
 */
using System;

namespace OBNOZO.Sdk.Engine
{
    public class ModelLoaderException : Exception
    {
        public ModelLoaderException(string message)
            : base(message)
        {
        }

        public ModelLoaderException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Readable name of the element being loaded; empty until the loader sets it.
        /// </summary>
        public string LoadedElement { get; set; }
    }
}
