/*
 * Holds one name, value and type entry shown for a tree node, plus a flag that says whether the
 * entry came from a dependency provider's display properties. HierarchyNode creates these with the
 * flag set and Type "STRING". The class has only a parameterless constructor and read-write
 * properties without checks, so any field may be null.
 */
using System;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using System.Xml.Serialization;

namespace OBNOZO.Engine
{
    public class ModelTreeProperty
    {
        #region Fields
        string name;
        string value;
        string type;
        bool isDependencyProperty; 
        #endregion

        #region Ctor
        public ModelTreeProperty()
        {

        } 
        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public bool IsDependencyProperty
        {
            get
            {
                return isDependencyProperty;
            }
            set
            {
                isDependencyProperty = value;
            }
        } 
        #endregion
    }
}
