/*
 * Collection of notifications for one day, carrying a header built from the first notification's
 * sent date. The base constructor copies the given items, and HeaderText can only be set here.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EvdeVik.ApiService.Dto;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Models
{
    public class NotificationGroup : ObservableCollection<NotificationDTO>
    {
        private string _headerText;
        public NotificationGroup(ObservableCollection<NotificationDTO> notifications) : base(notifications)
        {
            // The collection must be non-empty, since index 0 is read. A default SentDate leaves
            // HeaderText null; otherwise it becomes weekday, two-digit day, month name and year in
            // the current culture.
            DateTime date = notifications[0].SentDate;
            if (date != default)
            {
                DateTime dateObj = date;
                HeaderText = dateObj.Date.ToString("dddd, dd MMMM yyyy");
            }
        }

        public string HeaderText
        {
            get => _headerText;
            private set
            {
                if (string.Equals(_headerText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _headerText = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HeaderText)));
            }
        }
    }
}
