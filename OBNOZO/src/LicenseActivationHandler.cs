/*
 * Logs the assembly and supplied licences, then either prepares the request for the free
 * assessment version or checks the licence for the required feature. Activation failures flag the
 * request and attach an activation string; other failures fall back to preparing the request with
 * the error message, unless evaluation mode is on, where they are rethrown. On every path that
 * does not throw, progress ends at 100 and the request is raised as the result.
 */
using OBNOZO.Engine;

internal sealed class LicenseActivationHandler : AnalysisNotifierBase<IAnalysisRequest, IAnalysisRequest>
{
    public LicenseActivationHandler()
    {
    }

    public override void Publish(IAnalysisRequest request)
    {
        // Cleared first so only a failed activation in this call leaves a non-empty value.
        request.ActivationString = string.Empty;
        if (request.IsCancelled)
        {
            throw new ContextualException(ErrorCode.Canceled, EncodedStringLoader.DecryptString(2070540206));
        }

        RaiseLog(this, 10, EncodedStringLoader.DecryptString(2070533480));
        Logger.Info(EncodedStringLoader.DecryptString(2070533490) + System.Reflection.Assembly.GetExecutingAssembly().FullName);
        Logger.Info(EncodedStringLoader.DecryptString(2070533441));

        // Null licences skip logging but are still passed on to the licence check.
        if (request.Licenses != null)
        {
            Logger.InfoFormat(EncodedStringLoader.DecryptString(2070533438), request.Licenses.Count);

            foreach (var license in request.Licenses)
            {
                Logger.Info(EncodedStringLoader.DecryptString(2070533378) + license);
            }
        }

        if (OBNOZO.Engine.Tillstand.TillstandService.IsFreeAssessmentVersion())
        {
            AnalysisRequestPreparer2.PrepareRequest(request);
            RaiseStatusText(EncodedStringLoader.DecryptString(2070533601));
        }
        else
        {
            try
            {
                string result = OBNOZO.Engine.Tillstand.TillstandService.CheckLicense(request.RequiredFeature, request.Licenses);
                Logger.Info(EncodedStringLoader.DecryptString(2070533584) + result);
                RaiseStatusText(EncodedStringLoader.DecryptString(2070533584) + result);
            }
            catch (OBNOZO.Engine.Tillstand.ActivationException activationException)
            {
                Logger.Debug(EncodedStringLoader.DecryptString(2070533536) + activationException.Title);
                // The request continues through PrepareRequest with the exception title instead of
                // stopping the pipeline.
                request.HasActivationIssue = true;
                request.ActivationString = OBNOZO.Engine.Tillstand.ActivationService.ActivationString(request.Licenses);
                AnalysisRequestPreparer2.PrepareRequest(request, activationException.Title);
                RaiseStatusText(activationException.Title);
                RaiseStatusText(EncodedStringLoader.DecryptString(2070533532));
            }
            catch (global::System.Exception exception)
            {
                Logger.Error(EncodedStringLoader.DecryptString(2070530630) + exception.Message);
                // In evaluation mode the error is rethrown with its stack intact and no result is
                // raised.
                if (LicenseValidator.IsEvaluationMode())
                {
                    throw;
                }

                AnalysisRequestPreparer2.PrepareRequest(request, exception.Message);
                RaiseStatusText(exception.Message);
                RaiseStatusText(EncodedStringLoader.DecryptString(2070533532));
            }
        }

        RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070530619));
        RaiseResult(request);
    }
}
