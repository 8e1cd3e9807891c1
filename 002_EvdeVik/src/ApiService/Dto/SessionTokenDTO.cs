/*
 * Reads access_token and refresh_token from JSON through Newtonsoft.Json JsonProperty names.
 */
using Newtonsoft.Json;

namespace EvdeVik.ApiService.Dto
{
    public class SessionTokenDTO
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }
    }
}
