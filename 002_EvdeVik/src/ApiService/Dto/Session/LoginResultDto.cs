/*
 * Login response read from JSON: it adds token type, lifetime and result kind, under snake_case
 * keys, to the inherited session token fields.
 */
using Newtonsoft.Json;

namespace EvdeVik.ApiService.Dto.Session;

public class LoginResultDto : SessionTokenDTO
{
    [JsonProperty(PropertyName = "token_type")]
    public string TokenType { get; set; }

    [JsonProperty(PropertyName = "expires_in")]
    public double? ExpiresIn { get; set; }


    [JsonProperty(PropertyName = "login_result_type")]
    public LoginResultType? LoginResultType { get; set; }
}
