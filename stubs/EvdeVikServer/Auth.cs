// Stand-in for the EvdeVik backend on net10.0: opaque bearer tokens (access and refresh) kept in
// memory, issued at login and on refresh, checked on every protected route. Not the backend's code.
using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace EvdeVikServer;

public sealed class TokenService
{
    sealed record Grant(long UserId, string ClientId, DateTime ExpiresUtc);

    readonly ConcurrentDictionary<string, Grant> _access = new();
    readonly ConcurrentDictionary<string, Grant> _refresh = new();
    readonly ServerOptions _options;

    public TokenService(ServerOptions options) => _options = options;

    /// <summary>The clock the tokens are checked against; a test may move it forward.</summary>
    public Func<DateTime> UtcNow { get; set; } = () => DateTime.UtcNow;

    public (string Access, string Refresh, double ExpiresIn) Issue(long userId, string clientId)
    {
        var now = UtcNow();
        var access = NewToken();
        var refresh = NewToken();
        _access[access] = new Grant(userId, clientId, now + _options.AccessTokenLifetime);
        _refresh[refresh] = new Grant(userId, clientId, now + _options.RefreshTokenLifetime);
        return (access, refresh, _options.AccessTokenLifetime.TotalSeconds);
    }

    /// <summary>The user an access token belongs to, or null when it is unknown or expired.</summary>
    public long? UserOf(string? accessToken)
    {
        if (string.IsNullOrEmpty(accessToken) || !_access.TryGetValue(accessToken, out var grant)) return null;
        if (grant.ExpiresUtc > UtcNow()) return grant.UserId;
        _access.TryRemove(accessToken, out _);
        return null;
    }

    /// <summary>Trades a refresh token for a new pair; the old one stays valid until it expires, so that calls
    /// that refresh at the same time each get a pair.</summary>
    public (string Access, string Refresh, double ExpiresIn)? Refresh(string? refreshToken, string? clientId)
    {
        if (string.IsNullOrEmpty(refreshToken) || !_refresh.TryGetValue(refreshToken, out var grant)) return null;
        if (grant.ExpiresUtc <= UtcNow() || grant.ClientId != clientId) return null;
        return Issue(grant.UserId, grant.ClientId);
    }

    /// <summary>Makes every access token expired (refresh tokens stay valid), for tests of the refresh path.</summary>
    public void ExpireAccessTokens()
    {
        foreach (var key in _access.Keys) _access.TryRemove(key, out _);
    }

    static string NewToken() => Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}
