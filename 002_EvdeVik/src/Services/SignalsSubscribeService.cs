/*
 * Keeps one streaming HTTP subscription to the server's signal subscribe endpoint open and
 * republishes each JSON data line as a DataReceived event. It also caches the filtered list of
 * signal definitions. StartListening and StopListening hand their work to the thread pool. The
 * token source, WebClient and reader task fields together describe the live connection. Stop has
 * to run before Initialize, because Initialize only opens a connection when the token is missing
 * or already cancelled. A logout event stops the stream and clears the cached definitions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Models;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace EvdeVik.Services
{
    public class SignalsSubscribeService : ISignalsSubscribeService
    {
        private readonly IApiManager _apiManager;
        private readonly ISessionService _sessionService;
        private readonly ISettingsService _settingsService;
        private readonly ILogger<SignalsSubscribeService> _loggingService;

        /// <summary>
        /// Also acts as the 'stream active' flag. Null or cancelled lets InitializeEventStream open
        /// a new connection, while uncancelled gives StopStreamReader something to tear down.
        /// </summary>
        private CancellationTokenSource _cancellationToken;
        private WebClient _webClient;
        /// <summary>
        /// Cache returned by GetSignalDefinitions; null forces a reload on the next call.
        /// </summary>
        private List<SignalProgressData> _signalProgressList;
        /// <summary>
        /// Time of the last successful reload, used for the 10-hour expiry check.
        /// </summary>
        private DateTime? _signalProgressUpdated;
        /// <summary>
        /// Reader loop started in OnOpenReadCompleted; StopStreamReader waits on it so the old
        /// reader ends before the client is disposed.
        /// </summary>
        private Task _streamReaderTask;

        public SignalsSubscribeService(IApiManager apiManager, ISessionService sessionService, ISettingsService settingsService, ILogger<SignalsSubscribeService> loggingService)
        {
            _apiManager = apiManager;
            _sessionService = sessionService;
            _settingsService = settingsService;
            _loggingService = loggingService;

            // Subscribed for the service's whole lifetime so that any logout stops the stream and
            // drops cached data.
            _sessionService.LoggingOut += _sessionService_LoggingOut;
        }

        /// <summary>
        /// Raised from the background reader task rather than the caller's thread, once per
        /// non-heartbeat data line.
        /// </summary>
        public event System.EventHandler<List<SignalDataDTO>> DataReceived;

        public void StartListening()
        {
            // Runs off the caller's thread because StopStreamReader may block on Wait(). Stopping
            // first cancels any existing token, so InitializeEventStream then opens a fresh
            // connection.
            Task.Run(() =>
            {
                StopStreamReader();
                InitializeEventStream();
            })
            .SafeFireAndForget();
        }

        public void StopListening()
        {
            Task.Run(() =>
            {
                StopStreamReader();
            })
            .SafeFireAndForget();
        }

        private void StopStreamReader()
        {
            // Acts only on a live, uncancelled token, so repeated stops, or a stop before any
            // start, do nothing.
            if (_cancellationToken?.IsCancellationRequested == false)
            {
                try
                {
                    // Cancelling the token makes the reader loop throw at its next check, and
                    // CancelAsync aborts the HTTP request underneath it.
                    _cancellationToken?.Cancel();
                    _webClient?.CancelAsync();
                    // Blocks until the reader task has finished with the stream, before the client
                    // is disposed.
                    if (_streamReaderTask is { IsCanceled: false, IsCompleted: false })
                        _streamReaderTask?.Wait();

                    _webClient?.Dispose();
                    _webClient = null;
                }
                catch (Exception ex)
                {
                    _loggingService.LogError(ex, "[SignalsSubscribeService] Error while stopping streamreader.");
                }
            }
        }

        private void _sessionService_LoggingOut(object sender, EventArgs e)
        {
            StopListening();
            // Cleared so the next GetSignalDefinitions call reloads using the next user's
            // measurement system.
            _signalProgressList = null;
            _signalProgressUpdated = null;
        }

        public async Task<List<SignalProgressData>> GetSignalDefinitions()
        {
            try
            {
                // Reloads when nothing is cached or the last load is over 10 hours old. For
                // example, after a load at 08:00, a call at 19:00 (11 h) refetches, while one at
                // 17:00 returns the cache.
                if ((_signalProgressUpdated.HasValue && (DateTime.Now - _signalProgressUpdated.Value).TotalHours > 10) || _signalProgressList == null)
                {
                    var signals = await _apiManager.GetSignalDefinitions(0);
                    // A null response keeps the previous list and timestamp, so a failed first
                    // load returns null and is retried on the next call.
                    if (signals != null)
                    {
                        _signalProgressList = new List<SignalProgressData>();

                        // Keeps ids strictly above -500 up to and including 700, so -500 is
                        // dropped and 700 is kept. Inspector-only definitions are skipped below.
                        foreach (var signal in signals.Where(x => x.Id > -500 && x.Id <= 700))
                        {
                            if (signal.Visibility != SignalDefinitionVisibility.Inspector)
                            {
                                // Uses metric units when no user is set.
                                _signalProgressList.Add(new SignalProgressData(signal, _sessionService.CurrentUser?.MeasurementSystem ?? SystemOfMeasurement.Metric, 0));
                            }
                        }

                        _signalProgressUpdated = DateTime.Now;
                    }
                }

                return _signalProgressList;
            }
            catch (Exception ex)
            {
                _loggingService.LogError(ex, "Error while retrieving signal definitions.");
                // Any failure reaches callers as null, not as an exception.
                return null;
            }
        }

        private async void OnOpenReadCompleted(object sender, System.Net.OpenReadCompletedEventArgs args)
        {
            try
            {
                // The read loop blocks on each line, so it runs on the thread pool and the
                // WebClient callback returns at once.
                _streamReaderTask = Task.Run(async () =>
                {
                    try
                    {
                        // args.Result throws here if opening the stream failed, and that lands in
                        // the generic catch below.
                        using (var reader = new StreamReader(args.Result, Encoding.UTF8))
                        {
                            while (!reader.EndOfStream)
                            {
                                // Checked after each read, so a stop takes effect once the pending
                                // line arrives.
                                string line = reader.ReadLineAsync().GetAwaiter().GetResult();
                                _cancellationToken.Token.ThrowIfCancellationRequested();

                                await Task.Run(() =>
                                {
                                    // Only lines that begin with the 'data: ' prefix carry
                                    // payloads; blank or other lines are ignored. For example,
                                    // 'data: [{...}]' becomes '[{...}]' once the 6-character
                                    // prefix is removed.
                                    if (line.IndexOf("data: ") == 0)
                                    {
                                        line = line.Substring(6, line.Length - 6);
                                        // Heartbeat lines carry no signal values and are dropped.
                                        if (line != "\"heartbeat\"")
                                        {
                                            // Data received.
                                            var data = JsonConvert.DeserializeObject<List<SignalDataDTO>>(line);

                                            // Checked again so that no event is raised after a
                                            // stop request.
                                            _cancellationToken.Token.ThrowIfCancellationRequested();
                                            OnSignalDataReceived(data);
                                        }
                                    }
                                }, _cancellationToken.Token);
                            }
                        }
                    }
                    catch (TimeoutException ex)
                    {
                        _loggingService.LogError(ex, "Timeout while reading signals subscribe stream.");
                    }
                    catch (TaskCanceledException ex)
                    {
                        _loggingService.LogInformation(ex, "Signals subscribe stream cancelled.");
                    }
                    catch (OperationCanceledException ex)
                    {
                        _loggingService.LogWarning(ex, "Signals subscribe stream cancelled.");
                    }
                    catch (Exception ex)
                    {
                        _loggingService.LogError(ex, "Error while reading signals subscribe stream.");
                    }
                }, _cancellationToken.Token);
            }
            catch (TaskCanceledException ex)
            {
                _loggingService.LogWarning(ex, "Signals subscribe stream cancelled.");
            }
            catch (OperationCanceledException ex)
            {
                _loggingService.LogWarning(ex, "Signals subscribe stream cancelled.");
            }
            catch (Exception ex)
            {
                _loggingService.LogError(ex, "Error while reading signals subscribe stream.");
            }
        }

        private void OnSignalDataReceived(List<SignalDataDTO> value)
        {
            this.DataReceived?.Invoke(this, value);
        }

        private void InitializeEventStream()
        {
            // Does nothing while a live subscription exists, so calling it without stopping first
            // keeps the old connection.
            if (_cancellationToken == null || _cancellationToken.IsCancellationRequested)
            {
                _cancellationToken = new CancellationTokenSource();
                _webClient = new WebClient();
                // The access token is read only at connect time, so a changed token is used only
                // after the next StartListening.
                _webClient.Headers[HttpRequestHeader.Authorization] = $"Bearer {_settingsService.AuthAccessToken}";
                // Handler is attached before the request starts so that its completion is
                // observed.
                _webClient.OpenReadCompleted += OnOpenReadCompleted;                
                _webClient.OpenReadAsync(new Uri($"{_settingsService.BaseApiUrl}/signal/subscribe?"));
            }
        }
    }
}
