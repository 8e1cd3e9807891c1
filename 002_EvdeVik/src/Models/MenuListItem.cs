/*
 * Bindable flyout menu entry that pairs display data (title, glyph, color, badge count, margin)
 * with the page Type to open and an automation identifier. Every setter follows one pattern:
 * compare with the stored value, return if equal, otherwise store it and call the base view
 * model's RaisePropertyChanged with the property name. Setting a property to its current value
 * therefore raises nothing. There is no constructor, so values start at their defaults: zero Id
 * and BadgeCount, false IsSelected, null strings, Page and Color.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using EvdeVik.Views;

namespace EvdeVik.Models
{    
    // Data model to hold information for each List Item on our Flyout Menu Items
    public class MenuListItem : BaseViewModel, IListItem
    {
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
                RaisePropertyChanged(nameof(Id));
            }
        }

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                // Strings are compared ordinally, so a change of letter case alone still raises a
                // notification.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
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
                RaisePropertyChanged(nameof(Glyph));
            }
        }

        /// <summary>
        /// Holds a page type rather than a page instance; assigning the same Type object again
        /// raises no notification.
        /// </summary>
        private Type _page;
        public Type Page
        {
            get => _page;
            set
            {
                if (_page == value)
                {
                    return;
                }

                _page = value;
                RaisePropertyChanged(nameof(Page));
            }
        }

        /// <summary>
        /// Thickness is a value type, so the comparison below is by the four side values, not by
        /// reference.
        /// </summary>
        private Thickness _containerMargin;
        public Thickness ContainerMargin
        {
            get => _containerMargin;
            set
            {
                if (_containerMargin == value)
                {
                    return;
                }

                _containerMargin = value;
                RaisePropertyChanged(nameof(ContainerMargin));
            }
        }

        private string _automationId;
        public string AutomationId
        {
            get => _automationId;
            set
            {
                // Ordinal comparison, like Title and Glyph, so the automation identifier must
                // match exactly to be treated as unchanged.
                if (string.Equals(_automationId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _automationId = value;
                RaisePropertyChanged(nameof(AutomationId));
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Starts as null here, unlike ListItem, whose value constructor defaults Color to white.
        /// </summary>
        private Color _color;
        public Color Color
        {
            get => _color;
            set
            {
                // The static object.Equals tolerates a null on either side.
                if (Equals(_color, value))
                {
                    return;
                }

                _color = value;
                RaisePropertyChanged(nameof(Color));
            }
        }

        /// <summary>
        /// Plain count with no range check; any int, including zero or negative, is stored and
        /// announced.
        /// </summary>
        private int _badgeCount;
        public int BadgeCount
        {
            get => _badgeCount;
            set
            {
                if (_badgeCount == value)
                {
                    return;
                }

                _badgeCount = value;
                RaisePropertyChanged(nameof(BadgeCount));
            }
        }
    }
}
