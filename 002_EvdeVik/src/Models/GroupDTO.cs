/*
 * Holds one vehicle group for binding in lists, read from XML, where groupId is an attribute and
 * the other fields are elements. Each setter stores its value and raises a change notification
 * through the base class only when the value really differs, so assigning the same data again
 * causes no UI refresh. IsSelected is selection state that JSON serialization skips.
 */
using System.Xml.Serialization;
using EvdeVik.Views;
using Newtonsoft.Json;

namespace EvdeVik.Models
{

    [XmlRoot("Group")]
    public class GroupDTO : BaseViewModel
    {
        private long _id;
        private int _code;
        private string _name;
        private string _color;
        private long? _parentId;
        private string _searchCode;
        private bool _isSelected;

        [XmlAttribute("groupId")]
        public long Id
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                RaisePropertyChanged();
            }
        }

        [XmlElement("Code")]
        public int Code
        {
            get => _code;
            set
            {
                if (_code == value) return;
                _code = value;
                RaisePropertyChanged();
            }
        }

        [XmlElement("Name")]
        public string Name
        {
            get => _name;
            set
            {
                // The comparison is ordinal, so strings that differ only in letter case count as a
                // change.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                RaisePropertyChanged();
            }
        }

        [XmlElement("Color")]
        public string Color
        {
            get => _color;
            set
            {
                if (string.Equals(_color, value, StringComparison.Ordinal)) return;
                _color = value;
                RaisePropertyChanged();
            }
        }

        [XmlElement("ParentId")]
        public long? ParentId
        {
            get => _parentId;
            set
            {
                // Equals treats null and null as equal, while null against a number counts as a
                // change.
                if (Equals(_parentId, value)) return;
                _parentId = value;
                RaisePropertyChanged();
            }
        }

        [XmlElement("SearchCode")]
        public string SearchCode
        {
            get => _searchCode;
            set
            {
                if (string.Equals(_searchCode, value, StringComparison.Ordinal)) return;
                _searchCode = value;
                RaisePropertyChanged();
            }
        }

        [JsonIgnore]
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                var entity = this;

                if (_isSelected == value) return;
                // The field is updated before notifying, so handlers that read IsSelected see the
                // new value. OnIsSelectedChanged raises the IsSelected notification before the
                // setter's own raise.
                _isSelected = value;
                entity.OnIsSelectedChanged();
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Public, so other code can refresh IsSelected bindings without changing the value.
        /// </summary>
        public void OnIsSelectedChanged()
        {
            RaisePropertyChanged(nameof(IsSelected));
        }
    }

}
