using System;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Sdk.Interfaces
{
    /// <summary>
    /// Model property that has been obtained using the modelLoader
    /// </summary>
    public class ModelLoaderProperty
    {
        /// <summary>
        /// Short, humanly readable property name
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Title of the property
        /// </summary>
        public String Title { get; set; }

        /// <summary>
        /// Short description of this property
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// Identifies the type of value of this property
        /// </summary>
        public ModelPropertyType ValueType { get; set; }

        /// <summary>
        /// The actual value of the property, as a string
        /// </summary>
        public String Value { get; set; }

        /// <summary>
        /// In case the ModelPropertyType is "List" then here's a string array containing choices from which the user needs to pick one value
        /// </summary>
        public String[] Choices { get; set; }
    }
}
