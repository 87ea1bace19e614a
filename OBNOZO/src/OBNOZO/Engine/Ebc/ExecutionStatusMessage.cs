/*
 * Immutable status record holding a type, a message and a progress value; private setters mean the
 * values are set only in the constructor, and progress defaults to 0 when omitted.
 */
namespace OBNOZO.Engine.Ebc
{
    public class ExecutionStatusMessage
    {
        private string type;
        private string message;
        private int progress;

        public ExecutionStatusMessage(string type, string message, int progress = 0)
        {
            Type = type;
            Message = message;
            Progress = progress;
        }

        public string Type { get { return type; } private set { type = value; } }

        public string Message { get { return message; } private set { message = value; } }

        public int Progress { get { return progress; } private set { progress = value; } }
    }
}
