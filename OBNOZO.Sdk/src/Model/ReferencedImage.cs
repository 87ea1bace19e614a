using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model
{
   public class ReferencedImage
   {
      public string CommandType { get; set; }
      public string ObjectId { get; set; }
      public string Attribute { get; set; }
      public string ImageUrl { get; set; }
      public string TemplateFileLocation { get; set; }
   }
}
