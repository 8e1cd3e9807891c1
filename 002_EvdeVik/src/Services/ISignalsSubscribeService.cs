/*
 * Declares start and stop listening for signal data through DataReceived, plus an async fetch of
 * signal definitions.
 */
using EvdeVik.ApiService.Dto;
using EvdeVik.Models;

namespace EvdeVik.Services;

public interface ISignalsSubscribeService
{
    void StartListening();
    void StopListening();
    Task<List<SignalProgressData>> GetSignalDefinitions();
    event EventHandler<List<SignalDataDTO>> DataReceived;
}
