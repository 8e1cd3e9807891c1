/*
 * Declares start and stop listening for fleet data, optionally for one equipment, with DTO lists
 * delivered through DataReceived.
 */
using EvdeVik.ApiService.Dto;

namespace EvdeVik.Services;

public interface IFleetSubscibeService
{
    void StartListening(long? equipmentId = null);
    void StopListening();
    bool IsListening { get; }
    event EventHandler<List<BaseAdministrationDTO>> DataReceived;
}
