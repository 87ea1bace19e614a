/*
 * Shows one exception raised during the analysis: the visitor that raised it, with its analyzer
 * and check ID, and the message and stack trace.
 */
using OBNOZO.Engine.PortableSerializer;

namespace OBNOZO.Reports.Engine
{
    public class ExceptionViewModel
    {
        private SerializedException _exception;

        public ExceptionViewModel(SerializedException exception)
        {
            this._exception = exception;
        }

        public string VisitorName
        {
            get { return this._exception.VisitorName; }
        }

        public string VisitorId
        {
            get { return this._exception.VisitorId; }
        }

        public string VisitorAnalyzer
        {
            get { return this._exception.VisitorAnalyzer; }
        }

        public string Message
        {
            get { return this._exception.Message; }
        }

        public string StackTrace
        {
            get { return this._exception.StackTrace; }
        }
    }
}
