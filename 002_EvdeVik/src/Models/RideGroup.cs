/*
 * Collection of rides for one day that works out its own header and footer once, at construction.
 * The first ride's sort date sets HeaderText, Name, IsWeekend and DateGroup; every ride then feeds
 * the footer totals of count, distance, driving time and, when fuel is recorded, km per liter.
 * Items added later do not change these texts. Header, footer and weekend flag have public
 * setters, while Name and DateGroup can only be set here, and each setter notifies only on a real
 * change.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;

namespace EvdeVik.Models
{
    public class RideGroup : ObservableCollection<RideDTO>
    {
        private string _name;
        public string Name
        {
            get => _name;
            private set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }


        private string _headerText;
        private string _footerText;
        private bool _isWeekend;
        private DateTime _dateGroup;

        public RideGroup(ObservableCollection<RideDTO> trips) : base(trips)
        {
            // Requires at least one ride, as index 0 is read. A default date skips the header
            // block entirely, leaving HeaderText and Name null and DateGroup at its default.
            DateTime date = trips[0].GetAnySortDate();
            if (date != default)
            {
                DateTime dateObj = date;
                HeaderText = dateObj.Date.ToString("dddd, dd MMMM yyyy");
                // Name is copied once, so ToString keeps returning the original header even if
                // HeaderText is reassigned later.
                Name = HeaderText;

                if (dateObj.DayOfWeek == DayOfWeek.Saturday || dateObj.DayOfWeek == DayOfWeek.Sunday)
                {
                    IsWeekend = true;
                }
                else
                {
                    IsWeekend = false;
                }

                // Date drops the time part, so DateGroup is midnight of the ride's day.
                DateGroup = dateObj.Date;
            }

            // Calculate the sum of the time
            TimeSpan timeTotal = new TimeSpan();
            foreach (var trip in trips)
            {
                // Rides missing either a start or an end time add nothing to the total time, but
                // still count toward trips and distance.
                if (trip.To?.DateTime != null && trip.From?.DateTime != null)
                {
                    timeTotal = timeTotal + ((DateTime)trip.To.DateTime - (DateTime)trip.From.DateTime);
                }
                
            }

            // Calculate total Liters

            var FuelSaved = trips.Sum(x => x.FuelUsedInLiters);

            // Calculate total distance
            var KMAverage = trips.Sum(x => x.Distance);

            // Example: rides whose distances sum to 15 with fuel summing to 1.2 give "15 km" and
            // 15 / 1.2 = "12.5 km/l". The singular resource is used only for exactly one ride, and
            // the ratio is left out when fuel sums to zero, which avoids dividing by zero.
            FooterText = $"{trips.Count} {(trips.Count == 1 ? Resx.AppResources.Trip : Resx.AppResources.Trips)} · {trips.Sum(x => x.Distance):0.##} km · {timeTotal.ToHoursAndMinutes()} {Resx.AppResources.Hour}{(FuelSaved != 0 ? " · " + string.Format("{0:0.##}", ((double)KMAverage / FuelSaved)) + " km/l" : "")}";
        }

        public string HeaderText
        {
            get => _headerText;
            set
            {
                if (string.Equals(_headerText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _headerText = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HeaderText)));
            }
        }

        public string FooterText
        {
            get => _footerText;
            set
            {
                if (string.Equals(_footerText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _footerText = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FooterText)));
            }
        }

        public bool IsWeekend
        {
            get => _isWeekend;
            set
            {
                if (_isWeekend == value)
                {
                    return;
                }

                _isWeekend = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsWeekend)));
            }
        }

        public DateTime DateGroup
        {
            get => _dateGroup;
            private set
            {
                if (DateTime.Equals(_dateGroup, value))
                {
                    return;
                }

                _dateGroup = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DateGroup)));
            }
        }
        /// <summary>
        /// Returns the header text fixed at construction, or null when the first ride had a default
        /// date.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
