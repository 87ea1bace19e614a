using System.IO;

namespace OBNOZO.Sdk.Engine
{
    /// <summary>
    /// Interface for serialisation and deserialisation object in a generic manner.
    /// </summary>
    public interface IDeserializer
    {
        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        OBNOZO.Sdk.Model.IElementSummaryProvider Parent { get; set; }


        /// <summary>
        /// Deserializes the specified XML file.
        /// If the XML has an namespace mismatch the namespace will be inserted.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>An object of the type specified.</returns>
        T Deserialize<T>(string filePath) where T : class;

        /// <summary>
        /// Fixes the namespace for an xml element for serialisation
        /// For example: AllWebs.xml contains no namespace
        /// to make the serialisation possible, we need to insert into the schema location the elements name.
        /// Without this element, the serializer would fail.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        T FixNamespaceAndDeserialize<T>(Stream stream) where T : class;
    }
}
