/*
 * Licence activation outcomes without explicit values, so Activated is 0 and is the default.
 */
namespace OBNOZO.Engine.Tillstand
{
    public enum ActivationState
    {
        Activated,
        ActivationMailSent,
        FirstTimeActivation,
        InvalidActivationCode,
        InvalidLicense,
        LicenseCheckedOut,
        CriticalFailure
    }
}
