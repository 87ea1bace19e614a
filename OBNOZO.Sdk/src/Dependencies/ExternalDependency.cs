/*
 * Models a dependency target that is known only by its type, identifier and display name. It has
 * no parent solution, no display properties and no summary. The constructor fixes every value, and
 * the category is taken from DependencyHelper at that point. ElementType, by contrast, asks
 * DependencyHelper for a description on every read.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Dependencies;
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Dependencies
{
    public class ExternalDependency : IDependencyInformationProvider, IElementSummaryProvider
    {
        readonly bool _isKnown;
        readonly Type _elementType;
        readonly string _category = "";
        readonly string _uniqueIdentifier = "";
        readonly string _shortDisplayName = "";

        public ExternalDependency(Type elementType, string uniqueIdentifier, string shortDisplayName,bool isKnown)
        {
            _elementType = elementType;
            _category = GetCategoryFromType(elementType);
            // The stored identifier is the MakeSafeID result, so UniqueIdentifier and IsSameId use
            // this form rather than the raw constructor argument.
            _uniqueIdentifier = DependencyHelper.MakeSafeID(uniqueIdentifier);
            _shortDisplayName = shortDisplayName;
            _isKnown = isKnown;
        }

        /// <summary>
        /// A target outside the application and outside what SharePoint ships.
        /// </summary>
        public ExternalDependency(Type elementType, string uniqueIdentifier, string shortDisplayName)
            : this(elementType, uniqueIdentifier, shortDisplayName, false)
        {
        }


        /// <summary>
        /// A new empty dictionary is returned on every read, so entries a caller adds are not kept.
        /// XmlIgnore keeps the property out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> DisplayProperties
        {
            get { return new Dictionary<string, string>(); }
        }


        private string GetCategoryFromType(Type elementType)
        {
            return DependencyHelper.GetCategoryFromType(elementType);
        }

        #region IDependencyInformationProvider Members

        public string Category
        {
            get { return _category; }
        }

        public string UniqueIdentifier
        {
            get { return _uniqueIdentifier; }
        }

        public string ReadableElementName
        {
            get { return _shortDisplayName; }
        }

        public string ParentSolution
        {
            get { return string.Empty; }
        }

        public string ElementType
        {
            get { return DependencyHelper.GetDescriptionFromType(_elementType); }
        }

        public bool IsKnown { get { return _isKnown; } }

        /// <summary>
        /// This is an exact, case-sensitive comparison with the stored identifier. A null id throws
        /// NullReferenceException, because Equals is called on it.
        /// </summary>
        public bool IsSameId(string id)
        {
            if (id.Equals(UniqueIdentifier))
                return true;
            return false;
        }

        #endregion



        #region IElementSummaryProvider Members

        /// <summary>
        /// This always returns null, whatever the arguments, so callers must handle a missing
        /// summary.
        /// </summary>
        public ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true)
        {
            return null;
        }

        #endregion
    }


}
