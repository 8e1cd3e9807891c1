/*
 * Login outcomes: None is 0, and the rest count up from Success as 1.
 */
namespace EvdeVik.ApiService.Dto.Session
{
    public enum LoginResultType
    {
        None = 0,
        Success,
        TokenRequired,
        NewPasswordRequired,
        MFAMustBeConfigured,
        MicrosoftAuthenticationRequired
    }
}
