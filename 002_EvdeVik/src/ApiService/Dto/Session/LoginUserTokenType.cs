/*
 * Login token kinds: None 0, TOTP token 1, recovery token 2.
 */
namespace EvdeVik.ApiService.Dto.Session
{
    public enum LoginUserTokenType
    {
        None = 0,
        TOTPToken,
        RecoveryToken,
    }
}
