namespace EvdeVik.ApiService.Dto
{
    public enum BleBeaconType
    {
        //iBeacon.

        //UUID				00000000-0000-0000-0000-ffffHHHHLLLL    - the last 16 bits of the UUID uniquely identify the driver (HHHH is major, LLLLL is minor)
        //Major				2 bytes
        //Minor				2 bytes
        //Manufacturer		AA004C

        //Eddystone.

        //Tracking requires only the UID frame to be broadcast.
        
        //UID frames are used to send a Universal ID(UID).This UID consists of a 10-byte Namespace component and a 6-byte Instance component.
        //The Namespace identifies a geographic region in which an ID is unique and the Instance identifies a beacon within that region.
        //The two sections together make up the complete 16 - byte UID

        iBeacon = 0x15,
        Eddystone = 0x11
    }
}
