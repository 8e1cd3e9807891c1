/*
 * Holds what a dashboard chart shows for one signal. It keeps one reading per administration id
 * and displays the reading of the selected administration. The constructor takes the bounds from
 * the definition's hysteresis values and converts them to imperial units where needed. It also
 * resolves the icon glyph by name and sets the selected administration last. AddData converts each
 * incoming value, stores it and updates CurrentValue only for the selected administration. Every
 * CurrentValue assignment runs OnCurrentValueChanged, which recomputes progress, range colour,
 * text and icons. Changing SelectedAdministrationId re-reads the stored value for the new id.
 */
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Views;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvdeVik.Models
{
    public partial class SignalProgressData : BaseViewModel
    {
        /// <summary>
        /// Latest reading per administration id, already converted to the measurement system by
        /// AddData; a newer reading for the same id replaces the older one.
        /// </summary>
        private Dictionary<long, SignalValue> _signalDataCollection =
            new Dictionary<long, SignalValue>();

        /// <summary>
        /// Font families read once from application resources; regular is used for the gray
        /// no-value icon, solid for the coloured icon and the on/off dot.
        /// </summary>
        private readonly string _regularFontFamily;
        private readonly string _lightFontFamily;
        private readonly string _solidFontFamily;
        /// <summary>
        /// Fixed at construction; both value conversion and the unit label depend on it.
        /// </summary>
        private readonly SystemOfMeasurement _measurementSystem;

        private SignalDefinitionDto _signalDefinition;
        private string _title;
        private double _progress;
        private Color _signalColor;
        private long _selectedAdministrationId;
        private long _ioType;
        private double _currentValue;
        private double _minValue;
        private double _maxValue;
        private FontImageSource _signalFontIcon;
        private FontImageSource _valueFontIcon;
        private bool _isDigital;
        private bool _useIconValue;
        private string _displayValue;
        private string _category;
        private List<SignalRangeDTO> _signalColorRanges;

        public SignalProgressData(SignalDefinitionDto signalDefinition, SystemOfMeasurement MeasurementSystem, long selectedAdministrationId = default)
        {
            _measurementSystem = MeasurementSystem;

            SignalDefinition = signalDefinition;
            
            // Without hysteresis values the bounds default to 0 and 1, so a digital signal with
            // value 1 reaches a progress of 1.
            MinValue = signalDefinition.HysteresisLowValue.HasValue ? (double)signalDefinition.HysteresisLowValue.Value : 0;
            MaxValue = signalDefinition.HysteresisHighValue.HasValue ?(double) signalDefinition.HysteresisHighValue.Value : 1;

            Title = signalDefinition.DisplayName;
            // CurrentValue has not been set yet, so this yields 0 whatever MaxValue is.
            Progress = MaxValue != 0 ? CurrentValue / MaxValue : 0;

            Category = SignalDefinition.Category;
            SignalColorRanges = signalDefinition.Ranges?.ToList();
            
            // Hyphens are removed and the result is compared with lower-cased FaGlyph field names,
            // so "gas-pump" matches a field named GasPump; the name itself is not lower-cased, and
            // a null icon matches nothing and leaves the glyph null.
            var iconName = signalDefinition.Icon?.Replace("-", "");

            var iconNameValue = typeof(FaGlyph).GetFields().SingleOrDefault(p => p.Name.ToLower() == iconName)?
                .GetValue(null);

            // The explicit cast of OnPlatform<string> to string takes the value for the running
            // platform; the three keys have to exist in the application resources.
            _regularFontFamily = (string)(OnPlatform<string>)Application.Current.Resources["FaRegular"];
            _lightFontFamily = (string)(OnPlatform<string>)Application.Current.Resources["FaLight"];
            _solidFontFamily = (string)(OnPlatform<string>)Application.Current.Resources["FaSolid"];

            SignalFontIcon = new FontImageSource
            {
                Glyph = iconNameValue as string,
                FontFamily = _regularFontFamily,
                Color = Colors.Gray
            };

            IsDigital = signalDefinition.ValueType == IoValueType.OnOff;
            IoType = signalDefinition.IoType?.Id ?? 0;

            // If the system of measurement is imperial, convert all unit ranges
            if (MeasurementSystem == SystemOfMeasurement.Imperial)
            {
                // Only distance, speed, volume and volumePerLength bounds are converted; any other
                // unit keeps its original bounds.
                switch (SignalDefinition.StandardUnit)
                {
                    case SensorUnit.distance or SensorUnit.speed:
                        MinValue = MinValue.ConvertKmToMiles();
                        MaxValue = MaxValue.ConvertKmToMiles();
                        break;
                    case SensorUnit.volume:
                        MinValue = MinValue.ConvertLiterToGallon();
                        MaxValue = MaxValue.ConvertLiterToGallon();
                        break;
                    case SensorUnit.volumePerLength:
                        MinValue = MinValue.ConvertLiKmToGalMile();
                        MaxValue = MaxValue.ConvertLiKmToGalMile();
                        break;
                }
            }

            // Set last because the lookup it triggers uses the icon and font families set above;
            // with the default id 0 the setter sees no change, so no lookup runs here.
            SelectedAdministrationId = selectedAdministrationId;
        }

        // Key: AdministrationId, value: value
        public Dictionary<long, SignalValue> SignalDataCollection
        {
            get => _signalDataCollection;
            private set
            {
                if (Equals(_signalDataCollection, value)) return;
                _signalDataCollection = value;
                RaisePropertyChanged();
            }
        }

        public SignalDefinitionDto SignalDefinition
        {
            get => _signalDefinition;
            private set
            {
                if (Equals(_signalDefinition, value)) return;
                _signalDefinition = value;
                RaisePropertyChanged();
            }
        }

        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value)) return;
                _title = value;
                RaisePropertyChanged();
            }
        }

        public double Progress
        {
            get => _progress;
            set
            {
                if (_progress == value) return;
                _progress = value;
                RaisePropertyChanged();
            }
        }

        public Color SignalColor
        {
            get => _signalColor;
            private set
            {
                if (Equals(_signalColor, value)) return;
                _signalColor = value;
                RaisePropertyChanged();
            }
        }

        public long SelectedAdministrationId
        {
            get => _selectedAdministrationId;
            set
            {
                if (_selectedAdministrationId == value) return;
                _selectedAdministrationId = value;
                // The stored value is applied before listeners hear about the new id.
                OnSelectedAdministrationIdChanged();
                RaisePropertyChanged();
            }
        }

        public long IoType
        {
            get => _ioType;
            private set
            {
                if (_ioType == value) return;
                _ioType = value;
                RaisePropertyChanged();
            }
        }

        // Sets the Signal data (value, icon and displayvalue) that is the 
        // related to the Administration of the ProgressChart
        public void OnSelectedAdministrationIdChanged()
        {
            // A missing id leaves newValue null, which takes the no-value branch below.
            _signalDataCollection.TryGetValue(SelectedAdministrationId, out var newValue);

            if (newValue == null)
            {
                // Setting 0 runs OnCurrentValueChanged, which writes a "0 unit" text and a
                // coloured solid icon; the two assignments after it must come later so they
                // overwrite those with an empty text and a gray regular icon.
                CurrentValue = 0;
                DisplayValue = string.Empty;

                // Create a gray one without value, so the SignaProgressChart
                // appears on the dashboard as having no value
                SignalFontIcon = new FontImageSource
                {
                    Glyph = SignalFontIcon.Glyph,
                    FontFamily = _regularFontFamily,
                    Color = Colors.Gray
                };

                return;
            }

            CurrentValue = newValue.Value;
        }

        public double CurrentValue
        {
            get => _currentValue;
            private set
            {
                // No equality check: every assignment, even of the same value, reruns
                // OnCurrentValueChanged and raises the notification.
                _currentValue = value;
                OnCurrentValueChanged();
                RaisePropertyChanged();
            }
        }

        public double MinValue
        {
            get => _minValue;
            private set
            {
                if (_minValue == value) return;
                _minValue = value;
                RaisePropertyChanged();
            }
        }

        public double MaxValue
        {
            get => _maxValue;
            private set
            {
                if (_maxValue == value) return;
                _maxValue = value;
                RaisePropertyChanged();
            }
        }

        public FontImageSource SignalFontIcon
        {
            get => _signalFontIcon;
            private set
            {
                if (Equals(_signalFontIcon, value)) return;
                _signalFontIcon = value;
                RaisePropertyChanged();
            }
        }

        public FontImageSource ValueFontIcon
        {
            get => _valueFontIcon;
            private set
            {
                if (Equals(_valueFontIcon, value)) return;
                _valueFontIcon = value;
                RaisePropertyChanged();
            }
        }

        public bool IsDigital
        {
            get => _isDigital;
            private set
            {
                if (_isDigital == value) return;
                _isDigital = value;
                RaisePropertyChanged();
            }
        }

        public bool UseIconValue
        {
            get => _useIconValue;
            private set
            {
                if (_useIconValue == value) return;
                _useIconValue = value;
                RaisePropertyChanged();
            }
        }

        public string DisplayValue
        {
            get => _displayValue;
            private set
            {
                if (string.Equals(_displayValue, value)) return;
                _displayValue = value;
                RaisePropertyChanged();
            }
        }

        public string Category
        {
            get => _category;
            private set
            {
                if (string.Equals(_category, value)) return;
                _category = value;
                RaisePropertyChanged();
            }
        }

        public List<SignalRangeDTO> SignalColorRanges
        {
            get => _signalColorRanges;
            private set
            {
                if (Equals(_signalColorRanges, value)) return;
                _signalColorRanges = value;
                RaisePropertyChanged();
            }
        }

        // Recomputes what the chart shows for the current value: the progress, the colour of the
        // range the value lies in, the text (value and unit, or the on/off text of a digital
        // signal), the on/off icon of a digital signal without texts, and the coloured signal icon.
        private void OnCurrentValueChanged()
        {
            // Not clamped and MinValue is not subtracted: with MaxValue 100, a value of 25 gives
            // 0.25 and a value of 150 gives 1.5.
            Progress = MaxValue != 0 ? CurrentValue / MaxValue : 0;

            // Both ends are inclusive and the first match wins, so with ranges 0–50 and 50–100 a
            // value of 50 takes the first range's colour.
            var range = SignalColorRanges?.FirstOrDefault(x => (double)x.From <= CurrentValue && CurrentValue <= (double)x.To);
            // Without a matching range or with an unparsable colour string, the LightPrimaryColor
            // resource is used, or gray when that is absent.
            SignalColor = range != null && Color.TryParse(range.PrimaryColor, out var rangeColor)
                ? rangeColor
                : ResourceColor("LightPrimaryColor", Colors.Gray);

            // Any non-zero value, negative ones included, counts as on.
            var isOn = CurrentValue != 0;
            if (IsDigital)
            {
                var text = isOn ? SignalDefinition.OnTextValue : SignalDefinition.OffTextValue;
                // The dot icon replaces text only when both on and off texts are empty; if just
                // one is set, the other state shows an empty or null text.
                UseIconValue = string.IsNullOrEmpty(SignalDefinition.OnTextValue) && string.IsNullOrEmpty(SignalDefinition.OffTextValue);
                DisplayValue = UseIconValue ? string.Empty : text;
                // Rebuilt on every digital update whether or not UseIconValue is set; analog
                // signals never set it, so it stays null for them.
                ValueFontIcon = new FontImageSource
                {
                    Glyph = FaGlyph.Circle,
                    FontFamily = _solidFontFamily,
                    Color = isOn ? ResourceColor("OnColor", Colors.Green) : ResourceColor("OffColor", Colors.Red)
                };
            }
            else
            {
                UseIconValue = false;
                // A negative precision is clamped to 0; a value of 12.345 with precision 1 formats
                // as "12.3 km/h" in the current culture, and Trim drops the trailing space when
                // the unit is empty or null.
                DisplayValue = $"{CurrentValue.ToString("F" + Math.Max(0, SignalDefinition.Precision))} {DisplayUnit()}".Trim();
            }

            // Keeps the glyph chosen in the constructor but switches to the solid font in the
            // range colour.
            SignalFontIcon = new FontImageSource
            {
                Glyph = SignalFontIcon?.Glyph,
                FontFamily = _solidFontFamily,
                Color = SignalColor
            };
        }

        // The unit shown beside the value: the imperial unit when values are converted to it.
        private string DisplayUnit()
        {
            // volumePerLength values are converted but have no imperial label here, so they keep
            // SignalDefinition.Unit.
            if (_measurementSystem == SystemOfMeasurement.Imperial)
            {
                switch (SignalDefinition.StandardUnit)
                {
                    case SensorUnit.distance:
                        return Resx.AppResources.Mi;
                    case SensorUnit.speed:
                        return Resx.AppResources.mph;
                    case SensorUnit.volume:
                        return Resx.AppResources.gallon;
                }
            }

            return SignalDefinition.Unit;
        }

        /// <summary>
        /// Falls back when there is no current application, the key is missing or the resource is
        /// not a Color.
        /// </summary>
        private static Color ResourceColor(string key, Color fallback) =>
            Application.Current?.Resources.TryGetValue(key, out var value) == true && value is Color color ? color : fallback;

        // By default this method will set the current value from
        // the SelectedAdministration and it's data,
        // however it will save the data of every administration
        // So every time we change the selectedAdminstration
        // value, the current value displayed will change
        internal void AddData(SignalValue newValue, long administrationId)
        {
            // The passed object is changed in place, so the caller's instance holds the converted
            // value afterwards; passing the same instance again would convert it a second time.
            newValue.Value = ConvertValueToMeasurementSystem(newValue.Value);

            _signalDataCollection[administrationId] = newValue;

            // Readings for other administrations are only stored and appear once that
            // administration is selected.
            if (administrationId == SelectedAdministrationId)
                CurrentValue = newValue.Value;
        }

        // The value is stored calculated to the current measurement
        // system, this help to provide certains meassurements to be
        // akin to the measurement stored (eg: mile == km)
        private double ConvertValueToMeasurementSystem(double input)
        {
            // Uses the same unit cases as the bound conversion in the constructor, so stored
            // values and bounds share one scale.
            if (_measurementSystem == SystemOfMeasurement.Imperial)
            {
                switch (SignalDefinition.StandardUnit)
                {
                    case SensorUnit.distance or SensorUnit.speed:
                        return input.ConvertKmToMiles();
                    case SensorUnit.volume:
                        return input.ConvertLiterToGallon();
                    case SensorUnit.volumePerLength:
                        return input.ConvertLiKmToGalMile();
                }
            }

            return input;
        }

        /// <summary>
        /// Returns the definition's display name, which may be null.
        /// </summary>
        public override string ToString() => Title;
    }

}
