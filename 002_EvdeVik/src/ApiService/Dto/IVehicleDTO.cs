/*
 * Contract for vehicle data that carries an odometer reading as a decimal.
 */
namespace EvdeVik.ApiService.Dto
{
    public interface IVehicleDTO
    {
        decimal Odometer { get; set; }
    }
}
