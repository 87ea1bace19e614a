/*
 * Checks an analysis request with the argument validator and either emits the collected errors as
 * the result or forwards the request as the next item. Cancellation is checked before and after
 * validation, so a cancel during validation still stops with a Canceled error.
 */
using System.Linq;
using OBNOZO.Engine;

internal sealed class AnalysisRequestValidator : EventSourceBase<IAnalysisRequest, IAnalysisRequest, global::OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection>
{
    public AnalysisRequestValidator()
    {
    }
    public override void Publish(IAnalysisRequest validationSubject)
    {
        if (validationSubject.IsCancelled)
        {
            throw new ContextualException(ErrorCode.Canceled, EncodedStringLoader.DecryptString(2070540206));
        }
        Logger.Info(EncodedStringLoader.DecryptString(2070533672));
        global::OBNOZO.Engine.ArgumentValidation.Validator<IAnalysisRequest> requestValidator = new global::OBNOZO.Engine.ArgumentValidation.Validator<IAnalysisRequest>();
        global::OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection validationErrors = new global::OBNOZO.Engine.ArgumentValidation.ValidationErrorCollection();
        requestValidator.Validate(validationSubject, validationErrors);

        if (validationSubject.IsCancelled)
        {
            throw new ContextualException(ErrorCode.Canceled, EncodedStringLoader.DecryptString(2070540206));
        }

        // Abort on validation errors
        if (validationErrors.Any())
        {
            RaiseResult(validationErrors);
            return;
        }

        // Reached only with an empty error collection; the request itself, not the errors, goes
        // downstream.
        RaiseMessage(EncodedStringLoader.DecryptString(2070533638));
        RaiseItem(validationSubject);
    }
}
