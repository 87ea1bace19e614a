/*
 * The outcome of running one visitor: a success, a failure with its exception, or a file the
 * visitor skipped (IsIgnoreTaskSummary, with the reason in IgnoreMessage). The engine collects one
 * per visitor run and reports the failures as exceptions and the skipped files as ignored files.
 */
using System;

namespace OBNOZO.Sdk
{
    public class ExecutionSummary
    {
        private ExecutionSummary(IVisitor visitor, Exception exception, bool isIgnoreTaskSummary, string ignoreMessage)
        {
            this.Visitor = visitor;
            this.Exception = exception;
            this.IsIgnoreTaskSummary = isIgnoreTaskSummary;
            this.IgnoreMessage = ignoreMessage;
        }

        /// <summary>
        /// The visitor that ran; null when the failure is not tied to one visitor.
        /// </summary>
        public IVisitor Visitor { get; private set; }

        /// <summary>
        /// The exception of a failed run; null otherwise.
        /// </summary>
        public Exception Exception { get; private set; }

        public bool IsIgnoreTaskSummary { get; private set; }

        public string IgnoreMessage { get; private set; }

        public static ExecutionSummary Succeeded(IVisitor visitor)
        {
            return new ExecutionSummary(visitor, null, false, null);
        }

        public static ExecutionSummary Failed(IVisitor visitor, Exception exception)
        {
            return new ExecutionSummary(visitor, exception, false, null);
        }

        public static ExecutionSummary Ignored(IVisitor visitor, string ignoreMessage)
        {
            return new ExecutionSummary(visitor, null, true, ignoreMessage);
        }
    }
}
