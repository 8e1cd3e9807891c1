/*
 * Holds one notification's message, read flag, sent date and expanded state as observable
 * properties. Each setter compares the new value with its backing field and returns early when
 * they are equal, so RaisePropertyChanged from BaseViewModel runs only on a real change. The four
 * backing fields are the class's only state, and no property is derived from another.
 */
using System;
using EvdeVik.Views;

namespace EvdeVik.ApiService.Dto
{
    public class NotificationDTO : BaseViewModel
    {
        private string _message;

        public string Message
        {
            get => _message;
            set
            {
                // Returning early on an equal value avoids redundant notifications: assigning the
                // same message twice raises only once.
                if (_message == value)
                {
                    return;
                }

                _message = value;
                RaisePropertyChanged();
            }
        }

        private bool _isRead;

        public bool IsRead
        {
            get => _isRead;
            set
            {
                if (_isRead == value)
                {
                    return;
                }

                _isRead = value;
                RaisePropertyChanged();
            }
        }

        private DateTime _sentDate;

        public DateTime SentDate
        {
            get => _sentDate;
            set
            {
                // DateTime equality compares ticks only, so the same clock value with a different
                // Kind counts as unchanged and raises nothing.
                if (_sentDate == value)
                {
                    return;
                }

                _sentDate = value;
                RaisePropertyChanged();
            }
        }

        private bool _isExpanded;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }

                _isExpanded = value;
                RaisePropertyChanged();
            }
        }
    }
}
