using HtmlAgilityPack;
using System;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Denotes a child item that is part of a package.
    /// </summary>
    /// <typeparam name="TParent">The type of the parent element.</typeparam>
    public interface IChildItem<TParent> : IChildItem
    {
        /// <summary>
        /// Gets the parent that contains this element.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        [XmlIgnore]
        TParent Parent { get; }
        
        /// <summary>
        /// Uses a parent element to resolve internally used references in the element.
        /// </summary>
        /// <param name="parentElement">The parent element</param>
        /// <param name="serviceProvider">The service provider.</param>
        void BuildUp(TParent parentElement, IServiceProvider serviceProvider);
    }
}
