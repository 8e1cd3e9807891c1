/*
 * Represents an inspection item that groups subitems. Its base part is built from the result DTO
 * with type VehicleInspectionSubitem. Each DTO subitem becomes a VehicleInspectionCommentItem of
 * type VehicleInspectionComment that carries the sheet's failed-item comment and attachment
 * requirements. ListHeight is derived from the subitem count for the view, and ValidationCheck
 * runs each subitem's Validate in list order.
 */
using System.Collections.ObjectModel;
using EvdeVik.Models.Checklist;

namespace EvdeVik.Models.VehicleInspection;

public class VehicleInspectionSubitemsItem : VehicleInspectionCommentItem
{
    #region -----Private members-----

    /// <summary>
    /// private members
    /// </summary>
    private int _listHeight;
    private ObservableCollection<VehicleInspectionCommentItem> _subItems = new ObservableCollection<VehicleInspectionCommentItem>();
    private ExistingVehicleInspectionItemResultDto _selectedSubitem;
    private VehicleInspectionItemApplicability _applicability;

    #endregion

    #region -----Constructors-----

    /// <summary>
    /// constructors
    /// </summary>
    /// <param name="inspectionItemResult"></param>
    public VehicleInspectionSubitemsItem(ExistingVehicleInspectionItemResultDto inspectionItemResult, bool failedItemsAttachmentRequired, bool failedItemsCommentRequired) : base(inspectionItemResult, ChecklistType.VehicleInspectionSubitem)
    {
        Applicability = inspectionItemResult.Applicability;

        if (inspectionItemResult?.SubItems != null)
        {
            foreach (var item in inspectionItemResult.SubItems)
            {
                // The requirement flags are assigned after the subitem's constructor has run, and
                // they only matter once that subitem is marked failed, because Validate skips
                // Passed items.
                var commentItem = new VehicleInspectionCommentItem(item, ChecklistType.VehicleInspectionComment)
                { 
                    IsAttachmentRequired = failedItemsAttachmentRequired,
                    IsCommentRequired = failedItemsCommentRequired,
                };
                
                SubItems.Add(commentItem);
            }
        }
        else
        {
            // A null subitem list leaves an empty collection, so the count below is 0.
            SubItems = new ObservableCollection<VehicleInspectionCommentItem>();
        }
        
        var inspectionSubitemCount = SubItems.Count;

        // Uses a fixed 210 units per subitem. Example: three subitems give 630 and none give 0;
        // because of the setter's equality check, 0 raises no notification.
        ListHeight = inspectionSubitemCount * 210;
    }

    #endregion

    #region -----Public properties-----

    /// <summary>
    /// public properties
    /// </summary>
    public int ListHeight
    {
        get => _listHeight;
        set
        {
            if (_listHeight == value)
                return;

            _listHeight = value;
            RaisePropertyChanged("ListHeight");
        }
    }

    public ObservableCollection<VehicleInspectionCommentItem> SubItems
    {
        get => _subItems;
        set
        {
            if (Equals(_subItems, value))
            {
                return;
            }

            _subItems = value;
            RaisePropertyChanged("SubItems");
        }
    }

    public ExistingVehicleInspectionItemResultDto SelectedSubitem
    {
        get => _selectedSubitem;
        set
        {
            if (Equals(_selectedSubitem, value))
            {
                return;
            }

            _selectedSubitem = value;
            RaisePropertyChanged("SelectedSubitem");
        }
    }

    public VehicleInspectionItemApplicability Applicability
    {
        get => _applicability;
        set
        {
            if (_applicability == value)
                return;

            _applicability = value;
            RaisePropertyChanged("Applicability");
        }
    } 

    #endregion

    #region -----Public methods-----

    /// <summary>
    /// Returns false at the first subitem left with an error, so later subitems are not validated
    /// on that call. Each Validate may also switch that subitem's open tab. The group item's own
    /// fields are not checked here.
    /// </summary>
    public bool ValidationCheck()
    {
        foreach (var item in SubItems)
        {
            item.Validate();

            if (item.ValidationError != ChecklistValidationError.None)
            {
                return false;
            }
        }

        return true;
    }
    #endregion
}
