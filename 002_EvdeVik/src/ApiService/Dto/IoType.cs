/*
 * Defines a fixed catalogue of IO kinds as public static IoType instances. Each instance pairs an
 * application-level Index with one IO element id per device-protocol position. Lookups run by
 * reflection over those public static fields. GetByIoValue maps an id read under a given protocol
 * position back to its entry, GetByIndex maps a stored Index back, and StringValue recovers the
 * entry's own field name by reference comparison. The copy constructor rebuilds the id array with
 * one slot per DeviceProtocol member. IoTypeConverter, attached by attribute, converts instances
 * to and from their Index, and IoTypeDto exposes Index together with StringValue.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Reflection;

namespace EvdeVik.ApiService.Dto
{
    /// <summary>
    /// Registers IoTypeConverter with TypeDescriptor, so code that asks TypeDescriptor.GetConverter
    /// for this type converts it through its Index, as an int or a numeric string, rather than by
    /// field name.
    /// </summary>
    [TypeConverter(typeof(IoTypeConverter))]
    public class IoType
    {
        /// <summary>
        /// Each entry is new(Index, ids...): the first argument becomes Index and the remaining
        /// five bytes are the ids at protocol positions 0 to 4. For Digital1, GetIoElementId(3)
        /// returns 239 and OldIoElementId returns 1. Every entry here supplies exactly five ids, so
        /// IoElementIdCount is 5 for all of them.
        /// </summary>
        public static IoType Digital1 = new(0, 1, 1, 1, 239, 1);
        public static IoType Digital2 = new(1, 2, 2, 2, 0, 2);
        public static IoType Digital3 = new(2, 3, 3, 3, 0, 3);
        public static IoType Digital4 = new(3, 4, 4, 4, 0, 0);
        public static IoType Analog1 = new(4, 9, 9, 9, 0, 9);
        public static IoType Analog2 = new(5, 10, 10, 10, 6, 0);
        public static IoType Analog3 = new(6, 11, 11, 11, 0, 0);
        public static IoType Analog4 = new(7, 19, 19, 0, 0, 0);
        public static IoType GsmLevel = new(8, 21, 21, 21, 21, 21);
        public static IoType CurrentProfile = new(9, 22, 22, 22, 0, 0);
        public static IoType AccelerometerData = new(10, 23, 23, 0, 0, 0);
        public static IoType Speed = new(11, 24, 24, 24, 24, 24);
        public static IoType IXTP0 = new(12, 31, 31, 216, 0, 0);
        public static IoType IXTP1 = new(13, 32, 32, 217, 0, 0);
        public static IoType IXTP2 = new(14, 33, 33, 218, 0, 0);
        public static IoType IXTP3 = new(15, 34, 34, 219, 0, 0);
        public static IoType IXTP4 = new(16, 35, 35, 220, 0, 0);
        public static IoType IXTP5 = new(17, 36, 36, 221, 0, 0);
        public static IoType IXTP6 = new(18, 37, 37, 222, 0, 0);
        public static IoType IXTP7 = new(19, 38, 38, 223, 0, 0);
        /// <summary>
        /// Index values are neither contiguous nor ordered by position in this list: IXTP0 to IXTP7
        /// use 12 to 19, while IXTP8 to IXTP15 use 1100 to 1107. An entry's Index therefore says
        /// nothing about its place here and must be looked up with GetByIndex.
        /// </summary>
        public static IoType IXTP8 = new(1100, 39, 39, 224, 0, 0);
        public static IoType IXTP9 = new(1101, 40, 40, 225, 0, 0);
        public static IoType IXTP10 = new(1102, 41, 41, 226, 0, 0);
        public static IoType IXTP11 = new(1103, 42, 42, 227, 0, 0);
        public static IoType IXTP12 = new(1104, 43, 43, 228, 0, 0);
        public static IoType IXTP13 = new(1105, 44, 44, 229, 0, 0);
        public static IoType IXTP14 = new(1106, 45, 45, 230, 0, 0);
        public static IoType IXTP15 = new(1107, 46, 46, 231, 0, 0);
        public static IoType BatteryLevel = new(20, 65, 65, 0, 0, 0);
        public static IoType PowerVoltage = new(21, 66, 66, 66, 66, 66);
        public static IoType BatteryVoltage = new(22, 67, 67, 67, 67, 67);
        public static IoType BatteryCurrent = new(23, 68, 68, 68, 68, 68);
        public static IoType GpsPower = new(24, 69, 69, 0, 0, 0);
        public static IoType PcbTemperature = new(25, 70, 70, 70, 0, 0);
        public static IoType GnssStatus = new(26, 0, 16, 71, 69, 69);
        public static IoType Temperature1 = new(27, 72, 72, 72, 0, 72);
        public static IoType Temperature2 = new(28, 73, 73, 73, 0, 73);
        public static IoType Temperature3 = new(29, 74, 74, 74, 0, 74);
        public static IoType Temperature4 = new(30, 75, 75, 75, 0, 75);
        public static IoType PulseCounter = new(31, 76, 76, 76, 0, 76);
        public static IoType IButton = new(32, 78, 78, 78, 0, 78);
        public static IoType DataMode = new(33, 80, 0, 0, 80, 80);
        public static IoType LvCanSpeed = new(34, 81, 211, 30, 0, 81);
        public static IoType LvCanAcceleratorPedalPosition = new(35, 82, 212, 31, 0, 82);
        public static IoType LvCanTotalFuelUsed = new(36, 83, 213, 33, 0, 83);
        public static IoType LvCanFuelLevel = new(37, 84, 215, 34, 0, 84);
        public static IoType LvCanEngineRpm = new(38, 85, 216, 35, 0, 85);
        public static IoType LvCanTotalEngineHours = new(39, 86, 0, 0, 0, 0);
        public static IoType LvCanVehicleDistance = new(40, 87, 217, 36, 0, 87);
        public static IoType LvCanDepricatedEngineTemperature = new(41, 88, 0, 0, 0, 115);
        public static IoType LvCanDepricatedFuelLevel = new(42, 89, 218, 37, 0, 89);
        public static IoType LvCanAnalogInput = new(43, 91, 0, 0, 0, 0);
        /// <summary>
        /// LvCanThrottlePosition shares 31 at position 2 and 82 at position 4 with
        /// LvCanAcceleratorPedalPosition, so GetByIoValue at those positions returns just one of
        /// the two.
        /// </summary>
        public static IoType LvCanThrottlePosition = new(44, 92, 0, 31, 0, 82);
        public static IoType LvCanBoostPressure = new(45, 93, 0, 0, 0, 0);
        public static IoType LvCanDriverDoor = new(46, 94, 0, 0, 0, 0);
        public static IoType LvCanOtherDoors = new(47, 95, 0, 0, 0, 0);
        public static IoType LvCanTrunkDoor = new(48, 96, 0, 0, 0, 0);
        public static IoType LvCanIgnition = new(49, 97, 0, 0, 0, 0);
        public static IoType LvCanProgramNumber = new(1200, 100, 0, 12, 0, 100);
        public static IoType LvCanModuleId = new(1201, 101, 0, 0, 0, 101);
        public static IoType LvCanEngineWorkTime = new(1202, 102, 0, 0, 0, 102);
        public static IoType LvCanEngineWorkTimeCounted = new(1203, 103, 0, 0, 0, 103);
        public static IoType LvCanTotalMileageCounted = new(1204, 105, 0, 0, 0, 105);
        public static IoType LvCanFuelConsumedCounted = new(1205, 107, 0, 0, 0, 107);
        public static IoType LvCanFuelRate = new(1206, 110, 0, 0, 0, 110);
        public static IoType LvCanAdBlueLevelPercent = new(1207, 111, 0, 0, 0, 111);
        public static IoType LvCanAdBlueLevelLiters = new(1208, 112, 0, 0, 0, 112);
        public static IoType LvCanEngineLoad = new(1209, 114, 0, 0, 0, 114);
        public static IoType LvCanEngineTemperature = new(1210, 115, 0, 0, 0, 115);
        public static IoType LvCanAxle1Load = new(1211, 118, 0, 0, 0, 118);
        public static IoType LvCanAxle2Load = new(1212, 119, 0, 0, 0, 119);
        public static IoType LvCanAxle3Load = new(1213, 120, 0, 0, 0, 120);
        public static IoType LvCanAxle4Load = new(1214, 121, 0, 0, 0, 121);
        public static IoType LvCanAxle5Load = new(1215, 122, 0, 0, 0, 122);
        public static IoType LvCanControlStateFlags = new(1216, 123, 0, 0, 0, 123);
        public static IoType LvCanAgriculturalMachineryFlags = new(1217, 124, 0, 0, 0, 124);
        public static IoType LvCanHarvestingTime = new(1218, 125, 0, 0, 0, 125);
        public static IoType LvCanAreaOfHarvest = new(1219, 126, 0, 0, 0, 126);
        public static IoType LvCanMowingEfficiency = new(1220, 127, 0, 0, 0, 127);
        public static IoType LvCanGrainMownVolume = new(1221, 128, 0, 0, 0, 128);
        public static IoType LvCanGrainMoisture = new(1222, 129, 0, 0, 0, 129);
        public static IoType LvCanHarvestingDrumRpm = new(1223, 130, 0, 0, 0, 130);
        public static IoType LvCanGapUnderHarvestingDrum = new(1224, 131, 0, 0, 0, 131);
        public static IoType LvCanSecurityStateFlags = new(1225, 132, 0, 0, 0, 132);
        public static IoType LvCanTachoTotalVehicleDistances = new(1226, 133, 0, 0, 0, 133);
        public static IoType LvCanTachoTripDistance = new(1227, 134, 0, 0, 0, 134);
        public static IoType LvCanTachoVehicleSpeed = new(1228, 135, 0, 0, 0, 135);
        public static IoType LvCanTachoDriverCardPresence = new(1229, 136, 0, 183, 0, 136);
        public static IoType LvCanTachoDriver1States = new(1230, 137, 0, 184, 0, 137);
        public static IoType LvCanTachoDriver2States = new(1231, 138, 0, 185, 0, 138);
        public static IoType LvCanTachoDriver1ContinuousDrivingTime = new(1232, 139, 0, 0, 0, 139);
        public static IoType LvCanTachoDriver2ContinuousDrivingTime = new(1233, 140, 0, 0, 0, 140);
        public static IoType LvCanTachoDriver1CumulativeBreakTime = new(1234, 141, 0, 0, 0, 141);
        public static IoType LvCanTachoDriver2CumulativeBreakTime = new(1235, 142, 0, 0, 0, 142);
        public static IoType LvCanTachoDriver1DurationOfSelectedActivity = new(1236, 143, 0, 0, 0, 143);
        public static IoType LvCanTachoDriver2DurationOfSelectedActivity = new(1237, 144, 0, 0, 0, 144);
        public static IoType LvCanTachoDriver1CumulativeDrivingTime = new(1238, 145, 0, 0, 0, 145);
        public static IoType LvCanTachoDriver2CumulativeDrivingTime = new(1239, 146, 0, 0, 0, 146);
        public static IoType FmsCanBrakeSwitch = new(50, 0, 79, 79, 0, 0);
        public static IoType FmsCanWheelBasedSpeed = new(51, 0, 80, 80, 0, 0);
        public static IoType FmsCanCruiseControlActive = new(52, 0, 81, 81, 0, 0);
        public static IoType FmsCanClutchSwitch = new(53, 0, 82, 82, 0, 0);
        public static IoType FmsCanPtoState = new(54, 0, 83, 83, 0, 0);
        public static IoType FmsCanAcceleratorPedalPosition = new(55, 0, 84, 84, 0, 0);
        public static IoType FmsCanEngineLoad = new(56, 0, 85, 85, 0, 0);
        public static IoType FmsCanEngineTotalFuelUsed = new(57, 0, 86, 86, 0, 0);
        public static IoType FmsCanFuelLevel = new(58, 0, 87, 87, 0, 0);
        public static IoType FmsCanEngineSpeed = new(59, 0, 88, 88, 0, 0);
        public static IoType FmsCanAxle1 = new(1020, 0, 89, 89, 0, 0);
        public static IoType FmsCanAxle2 = new(1021, 0, 90, 90, 0, 0);
        public static IoType FmsCanAxle3 = new(1022, 0, 91, 91, 0, 0);
        public static IoType FmsCanAxle4 = new(1023, 0, 92, 92, 0, 0);
        public static IoType FmsCanAxle5 = new(1024, 0, 93, 93, 0, 0);
        public static IoType FmsCanAxle6 = new(1025, 0, 94, 94, 0, 0);
        public static IoType FmsCanAxle7 = new(1026, 0, 95, 95, 0, 0);
        public static IoType FmsCanAxle8 = new(1027, 0, 96, 96, 0, 0);
        public static IoType FmsCanAxle9 = new(1028, 0, 97, 97, 0, 0);
        public static IoType FmsCanAxle10 = new(1029, 0, 98, 98, 0, 0);
        public static IoType FmsCanAxle11 = new(1030, 0, 99, 99, 0, 0);
        public static IoType FmsCanAxle12 = new(1031, 0, 100, 100, 0, 0);
        public static IoType FmsCanAxle13 = new(1032, 0, 101, 101, 0, 0);
        public static IoType FmsCanAxle14 = new(1033, 0, 102, 102, 0, 0);
        public static IoType FmsCanAxle15 = new(1034, 0, 103, 103, 0, 0);
        public static IoType FmsCanEngineTotalHoursOfOperation = new(60, 0, 104, 104, 0, 0);
        public static IoType FmsCanVehicleIdentificationNumber = new(1000, 0, 105, 105, 0, 0);
        public static IoType FmsCanVehicleIdentificationNumberPart2 = new(1001, 0, 106, 106, 0, 0);
        public static IoType FmsCanVehicleIdentificationNumberPart3 = new(1002, 0, 107, 107, 0, 0);
        public static IoType FmsCanHighResolutionTotalVehicleDistance = new(61, 0, 112, 112, 0, 0);
        public static IoType FmsCanServiceDistance = new(62, 0, 113, 113, 0, 0);
        public static IoType FmsCanEngineTemperature = new(63, 0, 127, 127, 0, 0);
        public static IoType FmsCanAmbientAirTemperature = new(1003, 0, 128, 128, 0, 0);
        public static IoType FmsCanAtLeastOnePtoEngaged = new(64, 0, 137, 137, 0, 0);
        public static IoType FmsCanHighResolutionEngineTotalFuelUsed = new(65, 0, 138, 138, 0, 0);
        /// <summary>
        /// FmsCanBrakeDistance through FmsCanHighResolutionTotalVehicleDistance2 hold 0 at every
        /// position, and many other entries hold 0 somewhere. GetByIoValue(0, p) therefore returns
        /// whichever zero-holding entry comes first in reflection order, so these six are reached
        /// reliably only by Index 2000 to 2005.
        /// </summary>
        public static IoType FmsCanBrakeDistance = new(2000, 0, 0, 0, 0, 0);
        public static IoType FmsCanFreeRunningDistance = new(2001, 0, 0, 0, 0, 0);
        public static IoType FmsCanEngineCoolantTemperature = new(2002, 0, 0, 0, 0, 0);
        public static IoType FmsCanHighResolutionFuelConsumption = new(2003, 0, 0, 0, 0, 0);
        public static IoType FmsCanGrossCombinationVehicleWeight = new(2004, 0, 0, 0, 0, 0);
        public static IoType FmsCanHighResolutionTotalVehicleDistance2 = new(2005, 0, 0, 0, 0, 0);
        public static IoType TachoVehicleMotion = new(66, 111, 114, 114, 0, 0);
        public static IoType TachoDriver1WorkingState = new(67, 112, 116, 116, 0, 0);
        public static IoType TachoDriver2WorkingState = new(68, 113, 115, 115, 0, 0);
        public static IoType TachoVehicleOverspeed = new(69, 114, 117, 117, 0, 0);
        public static IoType TachoDriver1CardPresent = new(70, 115, 120, 120, 0, 0);
        public static IoType TachoDriver2CardPresent = new(71, 116, 121, 121, 0, 0);
        public static IoType TachoDriver1TimeRelatedStates = new(72, 117, 118, 118, 0, 0);
        public static IoType TachoDriver2TimeRelatedStates = new(73, 118, 119, 119, 0, 0);
        public static IoType TachoDirectionIndicator = new(74, 0, 122, 122, 0, 0);
        public static IoType TachoSystemEvent = new(75, 0, 125, 125, 0, 0);
        public static IoType TachoVehicleSpeed = new(76, 124, 126, 126, 0, 0);
        public static IoType TachoDriver1IdA = new(77, 125, 129, 129, 0, 0);
        public static IoType TachoDriver1IdB = new(78, 126, 130, 130, 0, 0);
        public static IoType TachoDriver1IdC = new(79, 0, 131, 131, 0, 0);
        public static IoType TachoDriver2IdA = new(80, 127, 132, 132, 0, 0);
        public static IoType TachoDriver2IdB = new(81, 128, 133, 133, 0, 0);
        /// <summary>
        /// TachoDriver2IdB and TachoDriver2IdC share 128 at position 0, so GetByIoValue(128, 0)
        /// returns only one of them, whichever reflection yields first.
        /// </summary>
        public static IoType TachoDriver2IdC = new(82, 128, 134, 134, 0, 0);
        public static IoType Can0 = new(83, 145, 145, 145, 0, 0);
        public static IoType Can1 = new(84, 146, 146, 146, 0, 0);
        public static IoType Can2 = new(85, 147, 147, 147, 0, 0);
        public static IoType Can3 = new(86, 148, 148, 148, 0, 0);
        public static IoType Can4 = new(87, 149, 149, 149, 0, 0);
        public static IoType Can5 = new(88, 150, 150, 150, 0, 0);
        public static IoType Can6 = new(89, 151, 151, 151, 0, 0);
        public static IoType Can7 = new(90, 152, 152, 152, 0, 0);
        public static IoType Can8 = new(91, 153, 153, 153, 0, 0);
        public static IoType Can9 = new(92, 154, 154, 154, 0, 0);
        public static IoType DigitalOutput1State = new(93, 179, 179, 179, 179, 179);
        public static IoType DigitalOutput2State = new(94, 180, 180, 180, 0, 180);
        public static IoType DigitalOutput3State = new(95, 0, 24, 5, 0, 0);
        public static IoType DigitalOutput4State = new(96, 0, 25, 51, 0, 0);
        public static IoType GpsPdop = new(97, 181, 181, 181, 181, 181);
        public static IoType GpsHdop = new(98, 182, 182, 182, 182, 182);
        public static IoType VirtualOdometer = new(99, 199, 199, 199, 199, 199);
        public static IoType DeepSleepOrRfid = new(100, 200, 200, 200, 200, 200);
        public static IoType CellId = new(101, 205, 205, 205, 205, 205);
        public static IoType AreaCode = new(102, 206, 206, 206, 206, 206);
        public static IoType Movement = new(103, 240, 240, 240, 240, 240);
        public static IoType GsmOperatorCode = new(104, 241, 241, 241, 241, 241);
        public static IoType NewRfid = new(105, 0, 207, 207, 0, 207);
        public static IoType VendorSpecificEventInfo = new(106, 248, 248, 248, 248, 0);
        public static IoType Trip = new(107, 250, 250, 250, 250, 250);
        public static IoType Immobilizer = new(108, 251, 251, 251, 0, 248);
        public static IoType AuthorizedDriving = new(109, 252, 252, 252, 0, 0);
        public static IoType GreenDrivingType = new(110, 253, 253, 253, 253, 253);
        public static IoType GreenDrivingValue = new(111, 254, 254, 254, 254, 254);
        public static IoType Overspeeding = new(112, 255, 255, 255, 255, 255);
        public static IoType IXTP = new(999, 247, 247, 247, 247, 247);
        public static IoType BLETemperature1 = new(113, 0, 0, 0, 0, 25);
        public static IoType BLETemperature2 = new(114, 0, 0, 0, 0, 26);
        public static IoType BLETemperature3 = new(115, 0, 0, 0, 0, 27);
        public static IoType BLETemperature4 = new(116, 0, 0, 0, 0, 28);
        public static IoType BLEBatteryVoltage1 = new(117, 0, 0, 0, 0, 29);
        public static IoType BLEBatteryVoltage2 = new(118, 0, 0, 0, 0, 20);
        public static IoType BLEBatteryVoltage3 = new(119, 0, 0, 0, 0, 22);
        public static IoType BLEBatteryVoltage4 = new(120, 0, 0, 0, 0, 23);
        public static IoType BLEHumidity1 = new(121, 0, 0, 0, 0, 86);
        public static IoType BLEHumidity2 = new(122, 0, 0, 0, 0, 104);
        public static IoType BLEHumidity3 = new(123, 0, 0, 0, 0, 106);
        public static IoType BLEHumidity4 = new(124, 0, 0, 0, 0, 108);
        public static IoType GreenDrivingMaxALateral = new(125, 0, 0, 242, 0, 0);
        public static IoType GreenDrivingMaxALongitudinal = new(126, 0, 0, 243, 0, 0);
        public static IoType GreenDrivingMinALongitudinal = new(127, 0, 0, 244, 0, 0);
        public static IoType GreenDrivingMaxSpeed = new(128, 0, 0, 245, 0, 0);
        public static IoType UnplugEvent = new(129, 0, 0, 0, 252, 0);
        public static IoType FmsCanHighResolutionTotalVehicleDistanceForRT6010 = new(130, 0, 0, 192, 0, 0);

        /// <summary>
        /// Holds the IO element ids indexed by protocol position. The array passed in is stored
        /// directly, and only GetIoElementId, OldIoElementId and IoElementIdCount read it.
        /// </summary>
        private byte[] _ioElementIds { get; }

        /// <summary>
        /// The first argument is the application-level Index. params lets the static entries list
        /// their per-position ids inline, and the array length is whatever the caller supplies.
        /// </summary>
        public IoType(int index, params byte[] ioElementIds)
        {
            Index = index;
            _ioElementIds = ioElementIds;
        }

        /// <summary>
        /// Builds a new instance with the same Index and a fresh id array. The result is not one of
        /// the static fields, so its StringValue is empty, while converting it through
        /// IoTypeConverter yields its Index and leads back to the catalogued entry.
        /// </summary>
        public IoType(IoType ioType)
        {
            Index = ioType.Index;
            // The array gets one slot per name in DeviceProtocol, and the loop below fills each
            // slot at that member's integer value. Every member's value must therefore be below
            // that count and a valid position in the source's array, or the indexing throws
            // IndexOutOfRangeException.
            byte[] getIOElementIds = new byte[Enum.GetNames(typeof(DeviceProtocol)).Length];

            foreach (var protocol in Enum.GetValues(typeof(DeviceProtocol)))
                getIOElementIds[(int)protocol] = ioType.GetIoElementId((int)protocol);

            _ioElementIds = getIOElementIds;
        }

        public int Index { get; }
        /// <summary>
        /// Counts the ids held: five for every static entry here, and for a copy the number of
        /// DeviceProtocol names.
        /// </summary>
        public int IoElementIdCount => _ioElementIds.Length;
        /// <summary>
        /// Shortcut for the id at position 0, identical to GetIoElementId(0); for GnssStatus it is
        /// 0 while position 1 holds 16.
        /// </summary>
        public byte OldIoElementId { get => _ioElementIds[0]; }

        /// <summary>
        /// Plain array access: a position outside 0 to IoElementIdCount - 1 throws
        /// IndexOutOfRangeException rather than returning a default.
        /// </summary>
        public byte GetIoElementId(int deviceProtocolIndex) => _ioElementIds[deviceProtocolIndex];

        /// <summary>
        /// Resolves an id received under a protocol position back to its catalogue entry. For
        /// example, GetByIoValue(239, 3) returns Digital1 and GetByIoValue(21, 0) returns GsmLevel.
        /// </summary>
        public static IoType GetByIoValue(byte io, int deviceProtocolIndex)
        {
            // Scans every public static field on each call, so every lookup costs a reflection
            // pass over the whole catalogue. When several entries share the id at that position,
            // the first one reflection yields wins.
            foreach (FieldInfo info in typeof(IoType).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // The cast holds because every public static field declared on IoType is an
                // IoType, and GetValue(null) works because the fields are static.
                IoType val = (IoType)info.GetValue(null);
                
                // Each entry is read at the requested position, so a position beyond an entry's
                // array throws instead of skipping that entry.
                if (val.GetIoElementId(deviceProtocolIndex) == io)
                    return val;
            }

            // An id with no entry at that position yields null rather than an exception, so
            // callers must check the result.
            return null;
        }


        /// <summary>
        /// Maps an Index back to its entry; for example, GetByIndex(1100) returns IXTP8 and
        /// GetByIndex(20) returns BatteryLevel. IoTypeConverter relies on it for both int and
        /// string input.
        /// </summary>
        public static IoType GetByIndex(int index)
        {
            foreach (FieldInfo info in typeof(IoType).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                IoType val = (IoType)info.GetValue(null);

                // Only Index is compared and the ids play no part, so an unmatched Index such as
                // 5000 falls through to null.
                if (val.Index == index)
                    return val;
            }
            return null;
        }

        /// <summary>
        /// Recovers the name of the static field holding this instance, such as "GsmLevel", by
        /// scanning the fields again on every read.
        /// </summary>
        public string StringValue
        {
            get
            {
                foreach (FieldInfo info in typeof(IoType).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    // This is reference equality, since IoType defines no equality operator or
                    // Equals override. Only the exact catalogued instance matches; an instance
                    // built with either constructor that has the same Index and ids does not.
                    if ((IoType)info.GetValue(null) == this)
                        return info.Name;
                }
                // Reached for any instance not stored in a public static field, including copies
                // made by the copy constructor.
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the field name, so string formatting and logging show names like Digital1,
        /// whereas IoTypeConverter produces the Index string instead.
        /// </summary>
        public override string ToString()
        {
            return StringValue;
        }
    }
}
