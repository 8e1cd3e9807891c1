using System.Net;
using System.Net.Http.Headers;
using Microsoft.Extensions.Logging;


namespace EvdeVik.ApiService;

public class AuthHttpClientHandler : HttpClientHandler
{
    private readonly Func<Task<string>> _getToken;
    readonly ILogger<ApiManager> _loggingService;
    readonly string[] _contentTypes = ["html", "text", "xml", "json", "txt", "x-www-form-urlencoded"];

    public AuthHttpClientHandler(Func<Task<string>> getToken, ILogger<ApiManager> loggingService)
    {
        _getToken = getToken ?? throw new ArgumentNullException(nameof(getToken));
        _loggingService = loggingService;
    }


    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // See if the request has an authorize header
        var auth = request.Headers.Authorization;
        if (auth != null)
        {
            var token = await _getToken().ConfigureAwait(false);
            request.Headers.Authorization = new AuthenticationHeaderValue(auth.Scheme, token);
        }

        //Get the Response
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            if ((await response.Content.ReadAsStringAsync()).Contains("MFA"))
            {
                return response;
            }

            response.EnsureSuccessStatusCode();
        }
        if (response.StatusCode == HttpStatusCode.BadRequest)
        {
            //the API might return additional information in the response and the binding to a type should be performed higher up the stack
            return response;
        }
        else
            response.EnsureSuccessStatusCode();

        return response;
    }
}
