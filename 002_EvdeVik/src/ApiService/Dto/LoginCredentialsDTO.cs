/*
 * Holds the fields of a login request, which serialize to snake_case JSON names through
 * System.Text.Json JsonPropertyName attributes. The Newtonsoft.Json import supplies none of the
 * attributes used here. It covers username and password, client credentials, and optional device
 * and user tokens.
 */
using EvdeVik.ApiService.Dto.Session;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace EvdeVik.ApiService.Dto
{
    public class LoginCredentialsDTO
    {
        [JsonPropertyName("username")]
        public string Username { get; set; }

        [JsonPropertyName("password")]
        public string Password { get; set; }

        [JsonPropertyName("client_id")]
        public string ClientId { get; set; }

        [JsonPropertyName("client_secret")]
        public string ClientSecret { get; set; }

        [JsonPropertyName("system_id")]
        public string SystemId { get; set; }

        [JsonPropertyName("mobile_device_token")]
        public string MobileDeviceToken { get; set; }

        [JsonPropertyName("user_token")]
        public string UserToken { get; set; }

        /// <summary>
        /// Nullable, so a request without a user token can leave the type unset instead of carrying
        /// the enum's default value.
        /// </summary>
        [JsonPropertyName("user_token_type")]
        public LoginUserTokenType? UserTokenType { get; set; }
    }
}
