/*
 * Keeps a streaming subscription to equipment administration updates. StartListening tears down
 * any previous connection and then opens an authorized HTTP stream. When the response opens,
 * OnOpenReadCompleted reads it line by line on a background task and treats each "data: " line as
 * either a heartbeat or a JSON list raised through DataReceived. A watchdog loop checks every 10
 * seconds that a heartbeat arrived within the last 30 seconds; if none did, it refreshes the
 * session user and restarts listening with the stored equipment id. Start and stop run
 * fire-and-forget, so callers get neither completion nor errors.
 */
using AsyncAwaitBestPractices;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace EvdeVik.Services;
public class FleetSubscribeService : IFleetSubscibeService
{
    private readonly IApiManager _apiManager;
    private readonly ISettingsService _settingsService;
    private readonly ISessionService _session;
    private readonly ILogger<FleetSubscribeService> _loggingService;

    /// <summary>
    /// The reader loop started by OnOpenReadCompleted; StopStreamReader waits on it.
    /// </summary>
    Task _streamReaderTask;
    /// <summary>
    /// Cancels the current reader; InitializeEventStream replaces it for each new connection.
    /// </summary>
    CancellationTokenSource _cancellationToken;
    private WebClient _webClient;
    /// <summary>
    /// Guards creating and tearing down the WebClient, which can happen on different pool threads.
    /// </summary>
    private readonly object _webClientLock = new();
    /// <summary>
    /// Remembered so the watchdog can reconnect with the same filter.
    /// </summary>
    private long? _equipmentId;
    private CancellationTokenSource _keepAliveCancellationToken;
    private Task _keepAliveTask;
    /// <summary>
    /// Set by each heartbeat line and read by the watchdog.
    /// </summary>
    private DateTime _lastHeatBeatReceived;
    private StreamReader _streamReader;

    public FleetSubscribeService(IApiManager apiManager, ISettingsService settingsService, ISessionService sessionService, ILogger<FleetSubscribeService> loggingService)
    {
        _apiManager = apiManager;
        _settingsService = settingsService;
        _session = sessionService;
        _loggingService = loggingService;
    }

    /// <summary>
    /// The old watchdog and stream are stopped before the new stream opens. The heartbeat time is
    /// reset before the new watchdog starts, so a stale timestamp can't trigger an immediate
    /// restart.
    /// </summary>
    public void StartListening(long? equipmentId = null)
    {
        Task.Run(() =>
        {
            // Reset
            _keepAliveCancellationToken?.Cancel();
            StopStreamReader();

            InitializeEventStream(equipmentId);

            _equipmentId = equipmentId;
            _lastHeatBeatReceived = DateTime.Now;
            _keepAliveCancellationToken = new CancellationTokenSource();
            _keepAliveTask = KeepAliveTask(_keepAliveCancellationToken.Token);
        })
            .SafeFireAndForget();
    }
    public void StopListening()
    {
        Task.Run(() =>
        {
            // Stop
            _keepAliveCancellationToken?.Cancel();
            StopStreamReader();
        })
            .SafeFireAndForget();
    }
    void StopStreamReader()
    {
        // Cancels only while a reader is still running. Closing the reader releases a pending
        // ReadLineAsync, and Wait then blocks until the loop exits; anything Wait throws is
        // logged, not rethrown.
        if (_cancellationToken?.IsCancellationRequested == false && _streamReaderTask?.IsCanceled == false && _streamReaderTask?.IsCompleted == false)
        {
            try
            {
                _cancellationToken?.Cancel();

                _streamReader.Close();

                _streamReaderTask?.Wait();
            }
            catch (Exception ex)
            {
                _loggingService.LogError(ex, "[FleetSubscribeService] Error while stopping streamreader.");
            }
        }

        lock (_webClientLock)
        {
            if (_webClient is not null)
            {
                // Unsubscribing first means the handler isn't invoked for the request being
                // cancelled here.
                _webClient.OpenReadCompleted -= OnOpenReadCompleted;
                _webClient?.CancelAsync();
                _webClient?.Dispose();
                _webClient = null;
            }
        }
    }

    /// <summary>
    /// With period 10 the threshold is 30 seconds. With no heartbeats, the tick at about 30 seconds
    /// does not exceed the threshold, so the restart happens at about 40 seconds.
    /// </summary>
    public async Task KeepAliveTask(CancellationToken cancellationToken)
    {
        const int period = 10; // Seconds
        int thresholdSeconds = 3 * period;

        using var periodicTimer = new PeriodicTimer(TimeSpan.FromSeconds(period));

        while (await periodicTimer.WaitForNextTickAsync(cancellationToken))
        {
            // Check heartbeat
            var timeSinceLastHeartbeat = (DateTime.Now - _lastHeatBeatReceived).TotalSeconds;

            Debug.WriteLine($"<== Time since last heartbeat: {timeSinceLastHeartbeat} sec.");

            // Revive subscriber
            if ((DateTime.Now - _lastHeatBeatReceived).TotalSeconds > thresholdSeconds && !_keepAliveCancellationToken.IsCancellationRequested)
            {
                // Cancelling the watchdog source first stops later ticks from starting more
                // restarts. StartListening then creates a fresh source and watchdog.
                _keepAliveCancellationToken.Cancel();
                Task.Run(async () =>
                {
                    // Refresh equipment data
                    await _apiManager.GetSessionUser();

                    StopStreamReader();
                    StartListening(_equipmentId);
                })
                    .SafeFireAndForget();
            }
        }
    }

    public event EventHandler<List<BaseAdministrationDTO>> AdministrationDataReceived;

    /// <summary>
    /// Runs when WebClient has opened the response. If the request failed or was cancelled, reading
    /// args.Result throws, and the outer catch logs it.
    /// </summary>
    private void OnOpenReadCompleted(object sender, OpenReadCompletedEventArgs args)
    {
        _streamReaderTask = Task.Run(async () =>
        {
            try
            {
                using (_streamReader = new StreamReader(args.Result, Encoding.UTF8))
                {
                    while (!_streamReader.EndOfStream)
                    {
                        var line = await _streamReader.ReadLineAsync(_cancellationToken.Token).ConfigureAwait(false);
                        _cancellationToken.Token.ThrowIfCancellationRequested();

                        // Each line is parsed and awaited before the next read, so updates are
                        // raised in stream order. A bad line is logged and skipped without ending
                        // the stream.
                        await Task.Run(() =>
                        {
                            try
                            {
                                // Only lines that begin exactly with "data: " are used; every
                                // other line is ignored. For example, data: "heartbeat" becomes
                                // "heartbeat", keeping its quotes, after the six-character prefix
                                // is stripped.
                                if (line.IndexOf("data: ") == 0)
                                {
                                    line = line.Substring(6, line.Length - 6);

                                    // Heatbeat
                                    if (line == "\"heartbeat\"")
                                    {
                                        _lastHeatBeatReceived = DateTime.Now;
                                    }
                                    else
                                    {
                                        var result = JsonConvert.DeserializeObject<List<BaseAdministrationDTO>>(line);
                                        _cancellationToken.Token.ThrowIfCancellationRequested();
                                        OnSignalDataReceived(result);
                                    }
                                }
                            }
                            catch (OperationCanceledException ex)
                            {
                                _loggingService.LogInformation(ex, "Fleet subscribe stream cancelled.");
                            }
                            catch (Exception ex)
                            {
                                _loggingService.LogError(ex, "Error while reading Fleet subscribe stream.");
                            }
                        }, _cancellationToken.Token);
                    }
                }
            }
            catch (TimeoutException ex)
            {
                _loggingService.LogError(ex, "Error: Fleet subscribe stream time-out.");
            }
            catch (OperationCanceledException ex)
            {
                _loggingService.LogError(ex, "Fleet subscribe stream cancelled.");
            }
            catch (Exception ex)
            {
                _loggingService.LogError(ex, "Error: Fleet stream exception.");
            }
        }, _cancellationToken.Token);
    }

    public event EventHandler<List<BaseAdministrationDTO>> DataReceived;
    /// <summary>
    /// Raised on a thread-pool thread, so handlers that touch the UI must dispatch on their own.
    /// </summary>
    void OnSignalDataReceived(List<BaseAdministrationDTO> value)
    {
        DataReceived?.Invoke(this, value);

        // Only logs; the data has already been delivered.
        if (_session.IsInBackground)
        {
            _loggingService.LogInformation($"|| ==>> ERROR!! Received {value.Count} Fleet updates while in background!!");
        }
    }

    /// <summary>
    /// Under the lock it creates a fresh token source and client, then subscribes the handler
    /// before starting the request, so the completion can't be missed. A null equipment id is sent
    /// as 0, and a value of 42 is sent as equipmentId=42; the other filters are always 0.
    /// </summary>
    private void InitializeEventStream(long? equipmentId)
    {
        _loggingService.LogInformation("||>> Initializing fleet stream!");
        try
        {
            lock (_webClientLock)
            {
                _cancellationToken = new CancellationTokenSource();
                _webClient = new WebClient();
                _webClient.Headers[HttpRequestHeader.Authorization] = $"Bearer {_settingsService.AuthAccessToken}";
                _webClient.OpenReadCompleted += OnOpenReadCompleted;
                _webClient.OpenReadAsync(new Uri(_settingsService.BaseApiUrl + $"/equipment/SubscribeAdministrations?groupId=0&vehicleCategoryId=0&driverCategoryId=0&equipmentId={(equipmentId.HasValue ? equipmentId : 0)}"));
            }
        }
        catch (Exception ex)
        {
            _loggingService.LogError(ex, "Error while initializeing stream");
        }
    }

    /// <summary>
    /// True from InitializeEventStream until StopStreamReader clears the client. It does not mean
    /// data is arriving.
    /// </summary>
    public bool IsListening => _webClient != null;
}
