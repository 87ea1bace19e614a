namespace OBNOZO.Sdk.Model
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    	[System.Serializable()]
    	[System.Diagnostics.DebuggerStepThrough()]
    	[System.CodeDom.Compiler.GeneratedCodeAttribute("OBNOZO.XsdGenerator", "1.0.0.0")]
    	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.microsoft.com/sharepoint/")]
    [SchemaUrl("http://msdn.microsoft.com/en-us/library/ms474335.aspx", Title = "ForEach Element (View)")]
    public class ForEachElement : CamlViewElement
    	{

    		private string selectField;

    		public ForEachElement()
    		{
    		}

    		[System.Xml.Serialization.XmlAttributeAttribute()]
    		public string Select
    		{
    			get
    			{
    				return this.selectField;
    			}
    			set
    			{
    				this.selectField = value;
    			}
    		}
    	}
}
