/*
 * Receives the rule and justification fields parsed from the JSON of a suppression comment.
 */
namespace OBNOZO.Sdk.Model
{
   public class SuppressMessageJSON
   {
      public string rule { get; set; }

      public string justification { get; set; }
   }
}
