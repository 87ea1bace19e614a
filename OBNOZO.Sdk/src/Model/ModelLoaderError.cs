/*
 * A schema error found while loading a file into the model: the element it belongs to, the
 * message and where in the source it stands.
 */
namespace OBNOZO.Sdk.Model
{
    public class ModelLoaderError
    {
        public ModelLoaderError(IElementSummaryProvider elementSummary, string message, int line, int column, string sourceCodeLocation)
        {
            this.ElementSummary = elementSummary;
            this.Message = message;
            this.Line = line;
            this.Column = column;
            this.SourceCodeLocation = sourceCodeLocation;
        }

        public IElementSummaryProvider ElementSummary { get; private set; }

        public string Message { get; private set; }

        public int Line { get; private set; }

        public int Column { get; private set; }

        public string SourceCodeLocation { get; private set; }
    }
}
