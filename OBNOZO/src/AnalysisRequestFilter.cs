/*
 * Pipeline step that takes an analysis request, removes input files whose paths end with either of
 * two suffixes, and passes the same request on as its result. Progress is logged at 50 before
 * filtering and 100 after, and the license store is refreshed before any file is looked at.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine;

internal sealed class AnalysisRequestFilter : AnalysisNotifierBase<IAnalysisRequest, IAnalysisRequest>
{
    public override void Publish(IAnalysisRequest analysisData)
    {
        this.RaiseLog(this, 50, EncodedStringLoader.DecryptString(2070533774));
        OBNOZO.Engine.Tillstand.TillstandService.RefreshLicenseStore();
        bool chosenTypesExists = false;
        List<OBNOZO.Sdk.IInputData> files = new List<OBNOZO.Sdk.IInputData>();

        if (analysisData.InputFiles != null)
        {
            foreach (var file in analysisData.InputFiles)
            {
                if (file.FullSourcePath.EndsWith(EncodedStringLoader.DecryptString(2070539476), StringComparison.InvariantCultureIgnoreCase))
                {
                    chosenTypesExists = true;
                }
                else if (file.FullSourcePath.EndsWith(EncodedStringLoader.DecryptString(2070533783), StringComparison.InvariantCultureIgnoreCase))
                {
                    chosenTypesExists = true;
                }
                else
                {
                    files.Add(file);
                }
            }
        }

        // The request is rewritten only when something was removed; then at least one kept file
        // must be inferred as Email, otherwise the step throws and no result is raised. With no
        // matches or null InputFiles the request goes on unchanged.
        if (chosenTypesExists)
        {
            if (files.Any(x => x.InferredType == OBNOZO.Sdk.ObjectType.Email))
            {
                analysisData.OverwriteInputFiles(files);
            }
            else
            {
                throw new Exception(EncodedStringLoader.DecryptString(2070533994));
            }
        }

        this.RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070534068));
        this.RaiseResult(analysisData);
    }
}
