/*
 * Extends XmlTextReader to record, while reading, one ConfigNode per element along with the
 * attributes visited on it. Read stores a node for the element the reader lands on after it
 * advances, and each attribute move adds the name and value to the most recent node.
 * MyXmlSerializer only passes CreateReader on to its base.
 */
namespace OBNOZO.Engine.Analysis.ModelLoader.AppContext
{
    #region

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    using OBNOZO.Sdk;

    #endregion

    public class CustomXmlTextReader : XmlTextReader
    {
        private ConfigNode lastContext;
        private List<ConfigNode> appContexts = new List<ConfigNode>();

        public CustomXmlTextReader(Stream stream)
            : base(stream)
        {
        }

        public CustomXmlTextReader(StreamReader reader) : base(reader) {
        }

        public override bool Read()
        {
            // This check runs after base.Read, so the node recorded is the element just reached,
            // named from the new position.
            var ret = base.Read();
            if (ret && this.NodeType == XmlNodeType.Element)
            {
                var appContext = new ConfigNode();
                appContext.Name(this.Name);
                appContexts.Add(appContext);
                lastContext = appContext;
            }

            return ret;
        }

        public override bool MoveToFirstAttribute()
        {
            var ret = base.MoveToFirstAttribute();
            if (ret)
            {
                GetAttributes();
            }
            
            return ret;
        }

        public override bool MoveToNextAttribute()
        {
            var ret = base.MoveToNextAttribute();
            if (ret)
            {
                GetAttributes();
            }

            return ret;
        }

        private void GetAttributes()
        {
            // Attributes seen before any element has been recorded are dropped, and any exception
            // from adding one is swallowed so reading goes on.
            if (lastContext != null)
            {
                try
                {
                    lastContext.Attributes.Add(this.Name, this.Value);
                }
                catch
                {
                }
            }
        }

        public override void ReadEndElement()
        {
            base.ReadEndElement();
        }
    }

    public class MyXmlSerializer : XmlSerializer
    {
        public MyXmlSerializer(Type type) : base(type)
        {

        }

        protected override XmlSerializationReader CreateReader()
        {
            return base.CreateReader();
        }
    }
}
