/*
 * Collection of signal progress entries that share one category, shown as a group whose header is
 * that category. The base constructor copies the given items. The header is read from the first
 * entry, and the footer starts empty. Name, HeaderText and FooterText each raise a change
 * notification only when the new value differs ordinally from the stored one.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using EvdeVik.ApiService.Dto;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Models
{
    public class SignalGroup : ObservableCollection<SignalProgressData>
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

        public SignalGroup(ObservableCollection<SignalProgressData> signals) : base(signals)
        {
            // The header comes only from the first entry's Category; a null Category becomes an
            // empty string, so the header is never null after construction.
            HeaderText = signals.FirstOrDefault().Category ?? ""; 
            // The footer starts as an empty string rather than null, so bindings show blank text
            // until a caller sets it.
            FooterText = "";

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

        /// <summary>
        /// Returns Name, which only this class can set because its setter is private.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
