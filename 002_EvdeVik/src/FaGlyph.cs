/*
 * Font Awesome glyphs the app draws with the FaRegular/FaLight/FaSolid fonts. Signal icons are
 * looked up by field name (the Font Awesome icon name, lower case, without dashes), and each
 * equipment type has its vehicle glyph and the z-index its map marker gets.
 */
using EvdeVik.ApiService.Dto;

namespace EvdeVik;

public static class FaGlyph
{
    // Vehicles
    public const string Car = "\uf1b9";
    public const string Truck = "\uf0d1";
    public const string Box = "\uf466";
    public const string Bus = "\uf207";
    public const string Ship = "\uf21a";
    public const string Tractor = "\uf722";
    public const string Trailer = "\ue041";
    public const string Bicycle = "\uf206";
    public const string Question = "\uf128";

    // Signals and sensors
    public const string CarBattery = "\uf5df";
    public const string BatteryFull = "\uf240";
    public const string BatteryHalf = "\uf242";
    public const string GasPump = "\uf52f";
    public const string Key = "\uf084";
    public const string Tachometer = "\uf0e4";
    public const string TachometerAlt = "\uf3fd";
    public const string Gauge = "\uf624";
    public const string GaugeHigh = "\uf625";
    public const string ThermometerHalf = "\uf2c9";
    public const string TemperatureHalf = "\uf2c9";
    public const string TemperatureLow = "\uf76b";
    public const string TemperatureHigh = "\uf769";
    public const string Road = "\uf018";
    public const string OilCan = "\uf613";
    public const string Bolt = "\uf0e7";
    public const string PowerOff = "\uf011";
    public const string Plug = "\uf1e6";
    public const string Lightbulb = "\uf0eb";
    public const string DoorOpen = "\uf52b";
    public const string DoorClosed = "\uf52a";
    public const string Snowflake = "\uf2dc";
    public const string Fire = "\uf06d";
    public const string Tint = "\uf043";
    public const string Droplet = "\uf043";
    public const string WeightHanging = "\uf5cd";
    public const string Clock = "\uf017";
    public const string User = "\uf007";
    public const string Lock = "\uf023";
    public const string Unlock = "\uf09c";
    public const string Wrench = "\uf0ad";
    public const string Signal = "\uf012";
    public const string Wifi = "\uf1eb";
    public const string Fan = "\uf863";
    public const string MapMarkerAlt = "\uf3c5";
    public const string LocationDot = "\uf3c5";
    public const string ExclamationTriangle = "\uf071";
    public const string Circle = "\uf111";

    /// <summary>
    /// The vehicle glyph of an equipment type (either numbering of <see cref="EquipmentType"/>) and
    /// the z-index of its map marker: cars are drawn above trucks, trucks above the rest.
    /// </summary>
    public static (string Icon, int ZIndex) GetVehicleIcon(this long equipmentType) =>
        (EquipmentType)equipmentType switch
        {
            EquipmentType.car or EquipmentType.car2 => (Car, 8),
            EquipmentType.truck or EquipmentType.truck2 => (Truck, 7),
            EquipmentType.bus or EquipmentType.bus2 => (Bus, 6),
            EquipmentType.bike or EquipmentType.bike2 => (Bicycle, 5),
            EquipmentType.boat or EquipmentType.boat2 => (Ship, 4),
            EquipmentType.equipment or EquipmentType.equipment2 => (Tractor, 3),
            EquipmentType.asset or EquipmentType.asset2 => (Box, 2),
            EquipmentType.trailer or EquipmentType.trailer2 => (Trailer, 1),
            _ => (Question, 0),
        };
}
