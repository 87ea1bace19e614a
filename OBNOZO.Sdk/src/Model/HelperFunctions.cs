/*
 * Picks the first argument that is neither null nor empty and returns an empty string when there
 * is none, so (null, "", "x") gives "x".
 */
namespace OBNOZO.Sdk.Model
{
   public static class HelperFunctions
   {
      /// <summary>
      /// Returns the first non null or non empty peroperty in an array
      /// </summary>
      /// <param name="attributeValues"></param>
      /// <returns></returns>
      public static string ReturnPropertyWhichIsNotNull(params string[] attributeValues)
      {
         foreach (var attributeValue in attributeValues)
         {
            if (!string.IsNullOrEmpty(attributeValue))
            {
               return attributeValue;
            }
         }
         return "";
      }
   }
}
