/*
 * Mutable point with latitude, longitude and optional timestamp and speed; each constructor sets
 * only the members it takes, so the others stay at default(DateTime) and 0, and the public fields
 * can be assigned directly.
 */
using System;

namespace EvdeVik.Models
{
    public class TLatLong
    {
        public TLatLong(double lat, double lon)
        {
            Lat = lat;
            Lon = lon;
        }

        public TLatLong(double lat, double lon, int speed)
        {
            Lat = lat;
            Lon = lon;
            Speed = speed;
        }
        
        public TLatLong(DateTime dt, double lat, double lon)
        {
            DateTime = dt;
            Lat = lat;
            Lon = lon;
        }

        public TLatLong(DateTime dt, double lat, double lon, int speed)
        {
            DateTime = dt;
            Lat = lat;
            Lon = lon;
            Speed = speed;
        }

        public TLatLong(){}
        
        public DateTime DateTime;

        public double Lat;
        public double Lon;
        public int Speed;
    }
}
