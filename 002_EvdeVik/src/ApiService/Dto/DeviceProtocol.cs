using System;

namespace EvdeVik.ApiService.Dto
{
    public enum DeviceProtocol
    {
        /// <summary>
        /// STX datetime(UTCTIME) datetime(LOCALTIME) Latitude(DD.DDDD+;E,W) Longitude(DDD.DDDD+;N,S) Speed(MPH.0) Heading(“NE”, “SSW”) Odometer(mi, 1 dp) HDOP(m,1dp) Altitude(m) SatelliteCount(#) IOStatus(HEX) MainsVoltage(V,1dp) BackupVoltage(V,1dp) StationID(0..65536) ETX
        /// Example: “$GPVEH,2016-11-24T10:16:23,2016-11-24T08:16:23,35.39461533,-97.2076908,44.5,175.93,140,0.4,0.0,17,1800003F1,15.0,8.5,1,4D,*50<LF><CR>
		/// The four byte IOSTATUS field (displayed in ASCII-HEX) is a bit-field that represents the current status of Inputs and Outputs of the ACU device.
        /// Note that bits are numbered LSB first. The fields are as follows:
        /// Byte 0 = {IOStatus - LSB,IOStatus,IOStatus,IOStatus - MSB}.
        /// Bits 0-3 indicate the current setting of OUT1-4. (1=OFF, 0=ON)
        /// Bits 4-7 indicate the current state or IN1-4. (1=HIGH, 0=LOW)
        /// Byte 1 = {IOStatus - LSB,IOStatus,IOStatus,IOStatus - MSB}.
        /// Bits 0-7 indicated the current state of the movement sensor (X-axis), X-axis,Bit0=LSB,Bit7=MSB. (1=Moving)
        /// Byte 2 = {IOStatus- LSB,IOStatus,IOStatus,IOStatus - MSB}.
        /// Bits 0-7 indicated the current state of the movement sensor (Y-axis), Y-axis,Bit0=LSB,Bit7=MSB. (1=Moving)
        /// Byte 3 = {IOStatus - LSB,IOStatus,IOStatus,IOStatus - MSB}.
        /// Bits 0-7 indicated the current state of the movement sensor (Z-axis), Z-axis,Bit0=LSB,Bit7=MSB. (1=Moving)
        /// </summary>
        Protocol0,
        /// <summary>
        /// Same as type 0 but with MACADDRESS behind statusIO
        /// </summary>
        Protocol1,
        /// <summary>
        /// STX;datetime(UTCTIME);datetime(LOCALTIME);Latitude(DD.DDDD+N,S);Longitude(DDD.DDDD+E,W);Speed(MPH.0);Heading(“NE”,”SSW”);Odometer(mi, 1 dp);HDOP(m,1dp);Altitude(m) ;SatelliteCount(#);ioStatus0;ioStatus1;ioStatus2;ioStatus3;ioStatus4;ioStatus5;mainsVoltage(V,1dp);backupVoltage(V,1dp);WirelessStrength(0-100%);MACADDRESS<CR>
		/// ioStatus0: input value
        /// ioStatus1: input value, +S1Offset
        /// ioStatus2: input value, +S2Offset
        /// ioStatus3: input value, +S3Offset
        /// ioStatus4: input value, +S4Offset
        /// ioStatus5: input value, +S5Offset
        /// </summary>
        Protocol2,
        /// <summary>
        /// STX;datetime(UTCTIME);datetime(LOCALTIME);Latitude(DD.DDDD+N,S);Longitude(DDD.DDDD+E,W);Speed(MPH.0);Heading(“NE”,”SSW”);Odometer(mi, 1 dp);HDOP(m,1dp);Altitude(m) ;SatelliteCount(#);ioStatus0;ioStatus1;ioStatus2;ioStatus3;ioStatus4;ioStatus5;mainsVoltage(V,1dp);backupVoltage(V,1dp);WirelessStrength(0-100%);MACADDRESS<LF><CR>
        /// ioStatus0: input value
        /// ioStatus1: input value, +S1Offset
        /// ioStatus2: input value, +S2Offset
        /// ioStatus3: input value, +S3Offset
        /// ioStatus4: input value, +S4Offset
        /// ioStatus5: input value, +S5Offset
        /// </summary>
        Protocol3,
        /// <summary>
        /// STX;datetime(UTCTIME);datetime(LOCALTIME);Latitude(DD.DDDD+N,S);Longitude(DDD.DDDD+E,W);Speed(MPH.0);Heading(“NE”,”SSW”);Odometer(mi, 1 dp);HDOP(m,1dp);Altitude(m) ;SatelliteCount(#);ioStatus[38];mainsVoltage(V,1dp);backupVoltage(V,1dp);WirelessStrength(0-100%);MACADDRESS;EVENT<LF><CR>
        /// IoStatus
        /// [0] input value
        /// [1] input value, +S1Offset
        /// [2] input value, +S2Offset
        /// [3] input value, +S3Offset
        /// [4] input value, +S4Offset
        /// [5] input value, +S5Offset
        /// [6] output value
        /// [7] output value, +S1Offset
        /// [8] output value, +S2Offset
        /// [9] output value, +S3Offset
        /// [10] output value, +S4Offset
        /// [11] output value, +S5Offset
        /// </summary>
        Protocol4,        
    }
}
