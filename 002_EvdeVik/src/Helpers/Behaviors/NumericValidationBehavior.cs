/*
 * Checks an Entry's text on every keystroke and paints it in InvalidColor when it is not an
 * acceptable number. OnAttachedTo hooks TextChanged and OnDetachingFrom unhooks it, so the handler
 * runs only while the behavior is attached. With AllowDecimal the text must parse as a double
 * whose string form passes DecimalRegex; otherwise it must parse as a long. The bindable
 * properties are read again on each change, so a new value takes effect on the next keystroke.
 */
using System.Text.RegularExpressions;

namespace EvdeVik.Helpers.Behaviors
{
    public class NumericValidationBehavior : Behavior<Entry>
    {
        Color _validTextColor;
        bool _isMarkedInvalid;

        public static BindableProperty AllowDecimalProperty = BindableProperty.Create(propertyName: "AllowDecimal", returnType: typeof(bool), declaringType: typeof(NumericValidationBehavior), defaultValue: true);

        public static BindableProperty MaxDecimalPlacesProperty = BindableProperty.Create(propertyName: "MaxDecimalPlaces", returnType: typeof(int), declaringType: typeof(NumericValidationBehavior), defaultValue: 2);

        public static BindableProperty MaxNumberLengthProperty = BindableProperty.Create(propertyName: "MaxNumberLength", returnType: typeof(int), declaringType: typeof(NumericValidationBehavior), defaultValue: 7);

        public static BindableProperty InvalidColorProperty = BindableProperty.Create(propertyName: "InvalidColor", returnType: typeof(Color), declaringType: typeof(NumericValidationBehavior), defaultValue: Colors.Red);

        public bool AllowDecimal
        {
            get { return (bool)GetValue(AllowDecimalProperty); }
            set
            {
                // Returning early on an unchanged value skips both SetValue and the extra
                // PropertyChanged raise.
                if (AllowDecimal == value)
                    return;

                SetValue(AllowDecimalProperty, value);
                OnPropertyChanged(nameof(AllowDecimal));
            }
        }

        public int MaxDecimalPlaces
        {
            get { return (int)GetValue(MaxDecimalPlacesProperty); }
            set
            {
                if (MaxDecimalPlaces == value)
                    return;

                SetValue(MaxDecimalPlacesProperty, value);
                OnPropertyChanged(nameof(MaxDecimalPlaces));
            }
        }

        public int MaxNumberLength
        {
            get { return (int)GetValue(MaxNumberLengthProperty); }
            set
            {
                if (MaxNumberLength == value)
                    return;

                SetValue(MaxNumberLengthProperty, value);
                OnPropertyChanged(nameof(MaxNumberLength));
            }
        }

        public Color InvalidColor
        {
            get { return (Color)GetValue(InvalidColorProperty); }
            set
            {
                if (Equals(InvalidColor, value))
                    return;
                SetValue(InvalidColorProperty, value);
                OnPropertyChanged(nameof(InvalidColor));
            }
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEntryTextChanged;
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            // Starts false, so empty or unparsable text counts as invalid in both branches.
            bool isValid = false;
            if (AllowDecimal)
            {
                double result;
                isValid = double.TryParse(args.NewTextValue, out result);
                if (isValid)
                {
                    // The regex checks the parsed number's ToString form, not the raw text. With
                    // the defaults, "12.345" parses but fails the two-place limit and is coloured.
                    // A length of zero or less falls back to seven digits. The pattern has no
                    // sign, so "-5" parses but is still marked invalid.
                    isValid = DecimalRegex(MaxNumberLength > 0 ? MaxNumberLength : 7, MaxDecimalPlaces, result.ToString());
                }
            }
            else
            {
                long result;
                // Default integer parsing accepts a leading sign, and any decimal separator makes
                // the text invalid.
                isValid = long.TryParse(args.NewTextValue, out result);
            }

            // Invalid text is painted in InvalidColor; the earlier colour returns once the text is valid.
            if (!isValid)
            {
                if (!_isMarkedInvalid)
                    _validTextColor = ((Entry)sender).TextColor;
                _isMarkedInvalid = true;
                ((Entry)sender).TextColor = InvalidColor;
            }
            else if (_isMarkedInvalid)
            {
                _isMarkedInvalid = false;
                ((Entry)sender).TextColor = _validTextColor;
            }
        }


        /// <summary>
        /// Builds ^([0-9]{1,maxNumbers})([.,][0-9]{0,maxDecimalPlaces})?$. With 7 and 2 this
        /// accepts "1234567", "3," and "3.14" but rejects "12345678" and ".5". A new Regex is built
        /// on every call.
        /// </summary>
        public static bool DecimalRegex(int maxNumbers, int maxDecimalPlaces, string inputString)
        {
            string pattern = @"^([0-9]{1," + maxNumbers + "})" + @"([.,][0-9]{0," + maxDecimalPlaces + "})?$";
            Regex regex = new Regex(pattern);

            return regex.IsMatch(inputString);
        }

    }
}
