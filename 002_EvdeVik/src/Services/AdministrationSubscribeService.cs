/*
 * Keeps an HTTP event stream open to the server's administration subscription endpoint and turns
 * each "data: " line into a list of administration DTOs, which it raises through DataReceived.
 * StartListening and StopListening hand their work to the thread pool. A start first tears down
 * any previous stream, then InitializeEventStream creates a new cancellation source and WebClient
 * and opens the stream asynchronously. When the open completes, OnOpenReadCompleted starts a
 * background task that reads lines until the stream ends or is cancelled. StopStreamReader
 * cancels, waits on and disposes these shared fields in that order, and IsListening only reports
 * whether a WebClient currently exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AsyncAwaitBestPractices;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace EvdeVik.Services;

public class AdministrationSubscribeService : IAdministrationSubscibeService
{
    private readonly IApiManager _apiManager;
    private readonly ISettingsService _settingsService;
    private readonly ISessionService _session;
    private readonly ILogger<AdministrationSubscribeService> _loggingService;
    /// <summary>
    /// Background task that reads the open stream; StopStreamReader waits on it, so a stop does not
    /// return while a line is still being handled.
    /// </summary>
    private Task _streamReaderTask;
    /// <summary>
    /// Replaced for each new stream in InitializeEventStream; both the reader loop and each
    /// per-line task check it.
    /// </summary>
    private CancellationTokenSource _cancellationToken;
    private WebClient _webClient;
    /// <summary>
    /// Held while InitializeEventStream creates the cancellation source and WebClient and starts
    /// the open.
    /// </summary>
    private readonly object _webClientLock = new();
    public AdministrationSubscribeService(IApiManager apiManager, ISettingsService settingsService, ISessionService sessionService, ILogger<AdministrationSubscribeService> loggingService)
    {
        _apiManager = apiManager;
        _settingsService = settingsService;
        _session = sessionService;
        _loggingService = loggingService;
    }

    /// <summary>
    /// Start listening to the administrations event stream.
    /// </summary>
    public void StartListening(long? equipmentId = null)
    {
        // Stopping may block on the reader task, so this runs off the caller's thread; stopping
        // first means a restart with a different equipment id replaces the old stream instead of
        // running two.
        Task.Run(() =>
        {
            StopStreamReader();
            InitializeEventStream(equipmentId);
        }).SafeFireAndForget();
    }

    /// <summary>
    /// Stop connection.
    /// </summary>
    public void StopListening()
    {
        Task.Run(() =>
        {
            StopStreamReader();
        }).SafeFireAndForget();
    }

    /// <summary>
    /// Stop event stream.
    /// </summary>
    private void StopStreamReader()
    {
        // Acts only when a source exists and is not yet cancelled, so a stop before any start, or
        // a second stop, does nothing.
        if (_cancellationToken is { IsCancellationRequested: false })
            try
            {
                _cancellationToken?.Cancel();
                // The token is cancelled first so the reader loop throws at its next check, then
                // the pending request on the WebClient is aborted.
                _webClient?.CancelAsync();
                if (_streamReaderTask is { IsCanceled: false, IsCompleted: false })
                    _streamReaderTask?.Wait();
                _webClient?.Dispose();
                _webClient = null;
            }
            catch (Exception e)
            {
                _loggingService.LogError(e, "[AdministrationSubscribeService] Error while stopping streamreader.");
            }
    }

    /// <summary>
    /// Raised when received administration data from server.
    /// </summary>
    public event EventHandler<List<BaseAdministrationDTO>> AdministrationDataReceived;

    /// <summary>
    /// Openreadcompleted.
    /// </summary>
    /// <param name="sender">Sender object.</param>
    /// <param name="args">Arguments.</param>
    private void OnOpenReadCompleted(object sender, OpenReadCompletedEventArgs args)
    {
        // If the open failed or was cancelled, reading args.Result throws, and the general handler
        // at the end logs it.
        _streamReaderTask = Task.Run(async () =>
        {
            try
            {
                using var streamReader = new StreamReader(args.Result, Encoding.UTF8);

                while (!streamReader.EndOfStream)
                {
                    // Blocks until a full line arrives; cancellation is checked only after a read
                    // returns, so a quiet stream stays here until the next line comes or the
                    // connection is closed.
                    var data = streamReader.ReadLineAsync().GetAwaiter().GetResult();
                    _cancellationToken.Token.ThrowIfCancellationRequested();
                    // Each line is handled in its own awaited task, so lines are processed one at
                    // a time and in order; a bad line is logged inside and the loop goes on.
                    await Task.Run(() =>
                    {
                        try
                        {
                            // Example: "data: [{...}]" loses its 6-character prefix, leaving the
                            // JSON array; lines without the prefix are ignored, and so is the
                            // payload that is the quoted JSON string heartbeat.
                            if (data.IndexOf("data: ") == 0)
                            {
                                data = data.Substring(6, data.Length - 6);
                                if (data != "\"heartbeat\"")
                                {
                                    var test = JsonConvert.DeserializeObject<List<BaseAdministrationDTO>>(data);
                                    _cancellationToken.Token.ThrowIfCancellationRequested();
                                    OnSignalDataReceived(test);
                                }
                            }
                        }
                        catch (OperationCanceledException e)
                        {
                            _loggingService.LogInformation(e, "Administrations subscribe stream cancelled.");
                        }
                        catch (Exception e)
                        {
                            _loggingService.LogError(e, "Error while reading administrations subscribe stream.");
                        }
                    }, _cancellationToken.Token);
                }
            }
            catch (TimeoutException e)
            {
                _loggingService.LogError(e, "Error: Administrations subscribe stream time-out.");
            }
            catch (OperationCanceledException e)
            {
                _loggingService.LogInformation(e, "Administrations subscribe stream cancelled.");
            }
            catch (Exception e)
            {
                _loggingService.LogError(e, "Error: Administrations stream exception.");
            }
        }, _cancellationToken.Token);
    }

    /// <summary>
    /// Raised when any change is being made to administration items.
    /// </summary>
    public event EventHandler<List<BaseAdministrationDTO>> DataReceived;

    /// <summary>
    /// Raise datareceived.
    /// </summary>
    /// <param name="value">Received value.</param>
    private void OnSignalDataReceived(List<BaseAdministrationDTO> value)
    {
        // Raised on the reader's thread-pool thread, not on the UI thread.
        DataReceived?.Invoke(this, value);
    }

    /// <summary>
    /// Initializes event stream.
    /// </summary>
    private void InitializeEventStream(long? equipmentId)
    {
        try
        {
            lock (_webClientLock)
            {
                _cancellationToken = new CancellationTokenSource();
                _webClient = new WebClient();
                _webClient.Headers[HttpRequestHeader.Authorization] = "Bearer " + _settingsService.AuthAccessToken;
                _webClient.OpenReadCompleted += OnOpenReadCompleted;
                // Group, vehicle category and driver category are always sent as 0; a null
                // equipment id is also sent as 0.
                _webClient.OpenReadAsync(new Uri($"{_settingsService.BaseApiUrl}/equipment/SubscribeAdministrations?groupId=0&vehicleCategoryId=0&driverCategoryId=0&equipmentId={equipmentId ?? 0}"));
            }
        }
        catch (Exception e)
        {
            _loggingService.LogError(e, "Error while initializeing stream");
        }
    }

    /// <summary>
    /// Check if the client is listening to external events.
    /// </summary>
    public bool IsListening => _webClient != null;
}
