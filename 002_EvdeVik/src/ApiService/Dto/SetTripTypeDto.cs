/*
 * Request body that pairs a trip id with the ride type to assign to it; the constructor sets both.
 */
namespace EvdeVik.ApiService.Dto;

public class SetTripTypeDto
{
    public SetTripTypeDto(long tripId, RideTypeDTO tripType)
    {
        TripId = tripId;
        TripType = tripType;
    }

    public long TripId { get; set; }
    public RideTypeDTO TripType { get; set; }
}
