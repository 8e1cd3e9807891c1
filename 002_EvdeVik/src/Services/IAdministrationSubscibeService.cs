using EvdeVik.ApiService.Dto;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Mime;
using System.Text.Json;

namespace EvdeVik.Services
{
    public interface IAdministrationSubscibeService
    {
        /// <summary>
        /// Start to connect to backend signalr server and listen to the define administration 
        /// </summary>
        /// <param name="equipmentId"></param>
        void StartListening(long? equipmentId = null);
        void StopListening();

        /// <summary>
        /// Returns true if the service is already connected to the backend
        /// </summary>
        bool IsListening { get; }

        event EventHandler<List<BaseAdministrationDTO>> DataReceived;

    }
}
