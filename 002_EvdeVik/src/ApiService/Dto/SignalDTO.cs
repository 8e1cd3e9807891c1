using System;
using System.Collections.Generic;

namespace EvdeVik.ApiService.Dto
{
    public enum InternalSignalType
    {
        /// <summary>
        /// -1
        /// </summary>
        Speed = -1,
        /// <summary>
        /// -2
        /// </summary>
        RPM = -2,
        /// <summary>
        /// -3
        /// </summary>
        FuelLevel = -3,
        /// <summary>
        /// -4
        /// </summary>
        Heading = -4,

        #region FMS (CAN)

        /// <summary>
        /// -101
        /// </summary>
        FMSCanFuelLevel = -101,
        /// <summary>
        /// -102
        /// </summary>
        FmsCanEngineCoolantTemperature = -102,
        /// <summary>
        /// -103
        /// </summary>
        FmsCanGrossCombinationVehicleWeight = -103,
        /// <summary>
        /// -104
        /// </summary>
        FmsCanServiceDistance = -104,
        /// <summary>
        /// -105
        /// </summary>
        FmsCanHighestEngineSpeed = -105,
        /// <summary>
        /// -106
        /// </summary>
        FmsCanCruiseControlState = -106,
        /// <summary>
        /// -107
        /// </summary>
        FmsHighResolutionFuelConsumption = -107,
        /// <summary>
        /// -108
        /// </summary>
        FmsHighResolutionTotalVehicleDistance = -108,
        /// <summary>
        /// -109
        /// </summary>
        FmsCanEngineTotalHoursOfOperation = -109,
        /// <summary>
        /// -110
        /// </summary>
        FmsAtLeastOnePtoEngaged = -110,
        /// <summary>
        /// -111
        /// </summary>
        FmsPtoState = -111,
        #endregion

        #region Tachograph 
        /// <summary>
        /// -201
        /// </summary>
        TachoVehicleMotion = -201,
        /// <summary>
        /// -202
        /// </summary>
        TachoDriver1WorkingState = -202,
        /// <summary>
        /// -203
        /// </summary>
        TachoDriver1CardPresent = -203,
        /// <summary>
        /// -204
        /// </summary>
        TachoDriver2WorkingState = -204,
        /// <summary>
        /// -205
        /// </summary>
        TachoDriver2CardPresent = -205,
        #endregion
        #region LV Can Data
        /// <summary>
        /// -300
        /// </summary>
        LvCanDataEVBatteryLevel = -300,
        /// <summary>
        /// -301
        /// </summary>
        LvCanDataEVBatteryPower = -301,
        /// <summary>
        /// -302
        /// </summary>
        LvCanDataEVBatterySOH = -302,
        /// <summary>
        /// -303
        /// </summary>
        LvCanDataEVAverageConsumption = -303,
        /// <summary>
        /// -304
        /// </summary>
        LvCanDataEVRange = -304,
        /// <summary>
        /// -305
        /// </summary>
        LvCanDataIgnition = -305,
        /// <summary>
        /// -306
        /// </summary>
        LvCanDataHazardWarningLight = -306,
        /// <summary>
        /// -307
        /// </summary>
        LvCanDataFrontLeftDoor = -307,
        /// <summary>
        /// -308
        /// </summary>
        LvCanDataFrontRightDoor = -308,
        /// <summary>
        /// -309
        /// </summary>
        LvCanDataRearLeftDoor = -309,
        /// <summary>
        /// -310
        /// </summary>
        LvCanDataRearRightDoor = -310,
        /// <summary>
        /// -311
        /// </summary>
        LvCanDataTrunk = -311,
        /// <summary>
        /// -312
        /// </summary>
        LvCanDataEngineCover = -312,
        /// <summary>
        /// -313
        /// </summary>
        LvCanDataChargePlugPresent = -313,
        /// <summary>
        /// -314
        /// </summary>
        LvCanDataCharging = -314,
        #endregion
        Unknown = -999,
    }

    [Flags]
    public enum SignalVisibility
    {
        None = 0,

        MapAdministrationList = 1 << 0,
        MapAdministrationDetails = 1 << 1,
        MapTripGraph = 1 << 2,
        RealTimeTable = 1 << 3,
        TripDetailGraph = 1 << 4,
        AdministrationDetailsGraph = 1 << 5,
        OnErrorAdministrationList = 1 << 6,
        OnErrorNotification = 1 << 7
    }

    /// <summary>
    /// Visibility of a signal definition that is meant for the inspector only (the next flag after
    /// those of <see cref="SignalVisibility"/>); such signals are not shown in the app.
    /// </summary>
    public static class SignalDefinitionVisibility
    {
        public const SignalVisibility Inspector = (SignalVisibility)(1 << 8);
    }

    public enum IoValueType
    {
        Analog,
        OnOff,
        ByteArray,
        BLEPacket,
    }

    public enum TachographCardSlot
    {
        /// <summary>
        /// 0
        /// </summary>
        NoCardPresent = 0,
        /// <summary>
        /// 1
        /// </summary>
        DriverCardPresent = 1,
        /// <summary>
        /// 2
        /// </summary>
        WorkshopCardPresent = 2,
        /// <summary>
        /// 3
        /// </summary>
        ControlCardPresent = 3,
        /// <summary>
        /// 4
        /// </summary>
        CompanyCardPresent = 4,
        /// <summary>
        /// 5..14 - reserved
        /// </summary>
        NotAvailable = 15,
    }

    public interface ISignalDataDTO
    {
        public long AdministrationId { get; set; }
        public long SignalId { get; set; }
        public List<SignalValue> Data { get; set; }
        bool HasValues { get; }
        bool IsEqual(ISignalDataDTO other);
    }
}
