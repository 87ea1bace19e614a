/*
 * The exceptions of an analysis result, saved as their own file of the project. The constructor
 * takes the array from a result by reference; reading a project copies it back onto one.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOExceptionsResults
    {
        /// <summary>
        /// Leaves Exceptions null; XmlSerializer fills it in.
        /// </summary>
        public OBNOZOExceptionsResults()
        {
        }

        public OBNOZOExceptionsResults(OBNOZOAnalysisResult result)
        {
            this.Exceptions = result.Exceptions;
        }

        public SerializedException[] Exceptions { get; set; }
    }
}
