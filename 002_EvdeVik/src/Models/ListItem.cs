/*
 * Bindable list entry implementing IListItem, built either by copying another IListItem or from
 * raw values. Each hand-written setter returns early when the new value equals the stored one,
 * comparing strings ordinally and colors with object.Equals, and only otherwise raises
 * PropertyChanged, so bound views refresh only on real changes. IsSelected gets the same behavior
 * from the toolkit's source generator rather than a hand-written setter.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Models
{
    public partial class ListItem : ObservableObject, IListItem
    {
        /// <summary>
        /// Copies the five interface values through the setters, so a notification fires only where
        /// a copied value differs from the field default; Color is taken as given, even null,
        /// unlike the other constructor.
        /// </summary>
        public ListItem(IListItem listItem)
        {
            Id = listItem.Id;
            Title = listItem.Title;
            Glyph = listItem.Glyph;
            IsSelected = listItem.IsSelected;
            Color = listItem.Color;
        }
        public ListItem(long id, string title, string glyph, Color color = null, bool isSelected = false)
        {
            Id = id;
            Title = title;
            Glyph = glyph;
            IsSelected = isSelected;
            // A null color argument falls back to Colors.White, so this constructor never leaves
            // Color null.
            Color = color ?? Colors.White;
        }

        private long _id;
        public long Id
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                // Ordinal comparison means a title differing only in letter case still counts as a
                // change and notifies.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        private string _glyph;
        public string Glyph
        {
            get => _glyph;
            set
            {
                if (string.Equals(_glyph, value, StringComparison.Ordinal))
                {
                    return;
                }

                _glyph = value;
                OnPropertyChanged(nameof(Glyph));
            }
        }

        private Color _color;

        public Color Color
        {
            get => _color;
            set
            {
                // The static object.Equals accepts null on either side, so clearing or setting a
                // null color needs no extra check.
                if (Equals(_color, value))
                {
                    return;
                }

                _color = value;
                OnPropertyChanged(nameof(Color));
            }
        }

        /// <summary>
        /// The generator turns this field into a public IsSelected property that notifies on
        /// change, which is why the class must be partial.
        /// </summary>
        [ObservableProperty]
        private bool isSelected;
    }
}
