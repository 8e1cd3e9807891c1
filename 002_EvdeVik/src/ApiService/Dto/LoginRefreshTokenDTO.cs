/*
 * Shapes a token refresh request whose properties serialize to snake_case names under
 * System.Text.Json.
 */
using System.Text.Json.Serialization;

namespace EvdeVik.ApiService.Dto
{
    public class LoginRefreshTokenDTO
    {
        [JsonPropertyName("client_id")]
        public string ClientId { get; set; }

        [JsonPropertyName("client_secret")]
        public string ClientSecret { get; set; }

        [JsonPropertyName("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonPropertyName("grant_type")]
        public string GrantType { get; set; }

        /// <summary>
        /// The wire name differs from the property name, so renaming the property leaves the JSON
        /// key microsoft_identity_id_token unchanged.
        /// </summary>
        [JsonPropertyName("microsoft_identity_id_token")]
        public string MicrosoftAuthToken { get; set; }
    }
}
