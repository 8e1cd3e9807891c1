// Stand-in for Microsoft.Datasync.Client on net10.0: the AuthenticationToken value that
// SessionService fills from an MSAL result. Not the package's code.
namespace Microsoft.Datasync.Client;

public struct AuthenticationToken
{
    public string DisplayName { get; set; }

    public DateTimeOffset ExpiresOn { get; set; }

    public string Token { get; set; }

    public string UserId { get; set; }
}
