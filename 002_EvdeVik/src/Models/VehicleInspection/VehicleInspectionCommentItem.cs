/*
 * Holds the editable state of one vehicle-inspection checklist question for a bound view. That
 * state covers question data copied from a DTO or another item, the answer, comment, photos,
 * pass/fail conclusion, and which of four tabs (info, camera, gallery, comment) is open. Every
 * setter ignores equal values and raises property-change notifications, and several of them chain:
 * the toggle sets the conclusion, a Passed conclusion clears the error, and answer or image
 * changes run Validate. Validate checks failed items for a required comment and then a required
 * photo, and opens the matching tab through SelectItemTab. SelectItemTab leaves exactly one tab
 * flag set and refreshes the CanExecute of all four select commands.
 */
using CommunityToolkit.Mvvm.Input;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models.Checklist;
using EvdeVik.Views;
using Newtonsoft.Json;
using System.Collections.Specialized;
using System.Windows.Input;

namespace EvdeVik.Models.VehicleInspection;

public class VehicleInspectionCommentItem : BaseViewModel
{
    #region -----Private members-----
    /// <summary>
    /// Starts true so a new item is Passed, matching _conclusion, with the comment area collapsed
    /// because _isCommentExpanded defaults to false.
    /// </summary>
    private bool _isToggled = true;
    private VehicleInspectionConclusion _conclusion = VehicleInspectionConclusion.Passed;
    private bool _isSent;
    /// <summary>
    /// Image list kept apart from Images; unlike Images it has no JsonIgnore, so Newtonsoft
    /// includes it when the item is serialized.
    /// </summary>
    private List<string> _uploadedImages = new List<string>();
    #endregion

    #region -----Constructor-----
    /// <summary>
    /// Builds an item from a checklist question DTO. A null DTO leaves every property at its
    /// default, but Init still runs so Images stays wired to validation.
    /// </summary>
    public VehicleInspectionCommentItem(ChecklistQuestionDTO questionDTO)
    {
        if (questionDTO != null)
        {
            Id = questionDTO.Id;
            Question = questionDTO.Question;
            Order = questionDTO.Order;
            CheckType = questionDTO.Type;
            Hint = questionDTO.Hint;
            NextQuestion = questionDTO.NextQuestion;

            // An attachment-required question starts with the camera flag set, which makes
            // SelectCameraCommand report that it cannot execute.
            IsAttachmentRequired = questionDTO.AttachmentRequired;
            IsCameraSelected = questionDTO.AttachmentRequired;

            if (questionDTO.Options != null)
            {
                // Options are appended in one AddRange call to the existing collection rather than
                // replacing it, so a view bound to Options keeps the same instance.
                Options.AddRange(questionDTO.Options, NotifyCollectionChangedAction.Add);
            }

            ValidRange = questionDTO.ValidRange;
        }

        Init();
    }

    /// <summary>
    /// Builds an item from a stored inspection result, taking the checklist type from the caller.
    /// No options, next question, valid range or requirement flags are set here; the subitems item
    /// sets the requirement flags through an object initializer after this constructor runs.
    /// </summary>
    public VehicleInspectionCommentItem(ExistingVehicleInspectionItemResultDto vehicleInspectionItem, ChecklistType checklistType)
    {
        if (vehicleInspectionItem != null)
        {
            Id = vehicleInspectionItem.Id;
            Question = vehicleInspectionItem.Inspect;
            Order = vehicleInspectionItem.Ordinal;
            CheckType = checklistType;
            Hint = vehicleInspectionItem.InspectionDetails;
        }

        Init();

    }
    /// <summary>
    /// Copies question data and Answer from another item. Comment, Images, Conclusion and tab state
    /// are not copied, so the copy starts Passed with no photos and the Info tab open, plus the
    /// camera flag taken from IsAttachmentRequired.
    /// </summary>
    public VehicleInspectionCommentItem(VehicleInspectionCommentItem item)
    {
        if (item != null)
        {
            Id = item.Id;
            Question = item.Question;
            Order = item.Order;
            CheckType = item.CheckType;
            Hint = item.Hint;
            // Assigning Answer runs Validate through OnAnswerChanged; with the default Passed
            // conclusion this only clears ValidationErrorMessage.
            Answer = item.Answer;

            CheckType = item.CheckType;
            NextQuestion = item.NextQuestion;

            IsAttachmentRequired = item.IsAttachmentRequired;
            IsCameraSelected = item.IsAttachmentRequired;

            if (item.Options != null)
            {
                Options.AddRange(item.Options, NotifyCollectionChangedAction.Add);
            }

            ValidRange = item.ValidRange;
        }

        Init();
    }

    /// <summary>
    /// Every constructor ends here, so any add or remove in the Images collection created with the
    /// item re-runs Validate.
    /// </summary>
    private void Init()
    {
        Images.CollectionChanged += Images_CollectionChanged;
    }

    private void Images_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        Validate();
    }
    #endregion

    #region -----Public properties-----

    /// <summary>
    /// Serialized under the JSON name Question, while the question text itself is JSON-ignored;
    /// Comment is written as Note and Answer as Answer.
    /// </summary>
    [JsonProperty("Question")]
    public long Id
    {
        get => _id;
        private set
        {
            if (_id == value) return;

            _id = value;
            RaisePropertyChanged(nameof(Id));
        }
    }

    [JsonIgnore]
    public string Question
    {
        get => _question;
        private set
        {
            if (string.Equals(_question, value, StringComparison.Ordinal))
                return;

            _question = value;
            RaisePropertyChanged(nameof(Question));
        }
    }

    [JsonIgnore]
    public int Order
    {
        get => _order;
        private set
        {
            if (_order == value) return;

            _order = value;
            RaisePropertyChanged(nameof(Order));
        }
    }

    [JsonIgnore]
    public string Hint
    {
        get => _hint;
        set
        {
            if (string.Equals(_hint, value, StringComparison.Ordinal))
                return;

            _hint = value;
            // HasHint is computed from _hint, so its change is raised together with Hint's.
            RaisePropertyChanged(nameof(HasHint));
            RaisePropertyChanged(nameof(Hint));
        }
    }

    [JsonIgnore]
    public bool HasHint => !string.IsNullOrEmpty(_hint);

    /// <summary>
    /// Not JSON-ignored, so the toggle is serialized. OnIsToggledChanged runs before IsToggled's
    /// own notification, so Conclusion and IsCommentExpanded update first. Example: setting it to
    /// false gives Conclusion Failed and an expanded comment area, and setting it back to true
    /// gives Passed, a collapsed comment area and a cleared error.
    /// </summary>
    public bool IsToggled
    {
        get => _isToggled;
        set
        {
            if (_isToggled == value)
                return;

            _isToggled = value;
            OnIsToggledChanged();
            RaisePropertyChanged(nameof(IsToggled));
        }
    }

    [JsonIgnore]
    public ChecklistType CheckType
    {
        get => _checkType;
        set
        {
            if (_checkType == value) return;

            _checkType = value;
            RaisePropertyChanged(nameof(CheckType));
        }
    }

    public bool IsSent
    {
        get => _isSent;
        set
        {
            if (_isSent == value) return;

            _isSent = value;
            RaisePropertyChanged(nameof(IsSent));
        }
    }

    [JsonIgnore]
    public bool SetAnswerFocus
    {
        get => _setAnswerFocus;
        set
        {
            if (_setAnswerFocus == value) return;

            _setAnswerFocus = value;
            RaisePropertyChanged(nameof(SetAnswerFocus));
        }
    }

    [JsonIgnore]
    public bool SetCommentFocus
    {
        get => _setCommentFocus;
        set
        {
            if (_setCommentFocus == value) return;

            _setCommentFocus = value;
            RaisePropertyChanged(nameof(SetCommentFocus));
        }
    }

    [JsonIgnore]
    public long? NextQuestion
    {
        get => _nextQuestion;
        set
        {
            // Nullable.Equals treats two nulls as equal, so assigning null again raises nothing.
            if (Nullable.Equals(_nextQuestion, value)) return;

            _nextQuestion = value;
            RaisePropertyChanged(nameof(NextQuestion));
        }
    }

    [JsonProperty("Note")]
    public string Comment
    {
        get => _comment;
        set
        {
            if (string.Equals(_comment, value, StringComparison.Ordinal)) return;

            _comment = value;
            RaisePropertyChanged(nameof(Comment));
        }
    }

    [JsonProperty("Answer")]
    public string Answer
    {
        get => _answer;
        set
        {
            if (string.Equals(_answer, value, StringComparison.Ordinal))
                return;

            _answer = value;
            // Re-validates on every real change of the answer text, before the Answer notification
            // is raised.
            OnAnswerChanged();
            RaisePropertyChanged(nameof(Answer));
        }
    }

    /// <summary>
    /// Defaults to Passed. OnConclusionChanged runs before the notification and clears
    /// ValidationError only when the new value is Passed, so moving to Failed leaves the error
    /// unchanged until Validate runs.
    /// </summary>
    public VehicleInspectionConclusion Conclusion
    {
        get => _conclusion;
        set
        {
            if (_conclusion == value)
            {
                return;
            }

            _conclusion = value;
            OnConclusionChanged();
            RaisePropertyChanged("Conclusion");
        }
    }

    public bool IsCommentExpanded
    {
        get => _isCommentExpanded;
        set
        {
            if (_isCommentExpanded == value)
                return;

            _isCommentExpanded = value;
            RaisePropertyChanged(nameof(IsCommentExpanded));
        }
    }

    [JsonIgnore]
    public ObservableRangeCollection<string> Images
    {
        get => _images;
        set
        {
            if (Equals(_images, value))
                return;

            _images = value;
            // Replacing the collection announces RemoveImageCommand and runs Validate against the
            // new collection before Images itself is announced.
            RaisePropertyChanged("RemoveImageCommand");
            OnImagesChanged();
            RaisePropertyChanged("Images");
        }
    }

    [JsonIgnore]
    [JsonProperty(PropertyName = "AttachmentRequired")]
    public bool IsAttachmentRequired
    {
        get => _isAttachmentRequired;
        set
        {
            if (_isAttachmentRequired == value)
                return;

            _isAttachmentRequired = value;
            RaisePropertyChanged(nameof(IsAttachmentRequired));
        }
    }

    [JsonIgnore]
    public bool IsCommentRequired
    {
        get => _isCommentRequired;
        set
        {
            if (_isCommentRequired == value)
                return;

            _isCommentRequired = value;
            RaisePropertyChanged(nameof(IsCommentRequired));
        }
    }

    [JsonIgnore]
    public ObservableRangeCollection<ChecklistQuestionOptionDTO> Options
    {
        get => _options;
        set
        {
            if (Equals(_options, value))
            {
                return;
            }
            _options = value;
            RaisePropertyChanged("Options");
        }
    }

    public List<string> UploadedImages
    {
        get => _uploadedImages;
        internal set
        {
            if (Equals(_uploadedImages, value))
            {
                return;
            }

            _uploadedImages = value;
            RaisePropertyChanged("UploadedImages");
        }
    }

    [JsonIgnore]
    public ChecklistValidationError ValidationError
    {
        get => _validationError;
        set
        {
            if (_validationError == value)
                return;

            _validationError = value;
            RaisePropertyChanged(nameof(ValidationError));
        }
    }

    [JsonIgnore]
    public string ValidationErrorMessage
    {
        get => _validationErrorMessage;
        set
        {
            if (string.Equals(_validationErrorMessage, value, StringComparison.Ordinal))
                return;

            _validationErrorMessage = value;
            RaisePropertyChanged(nameof(ValidationErrorMessage));
        }
    }

    [JsonIgnore]
    public string ValidRange
    {
        get => _validRange;
        private set
        {
            if (string.Equals(_validRange, value, StringComparison.Ordinal))
                return;

            _validRange = value;
            RaisePropertyChanged(nameof(ValidRange));
        }
    }
    [JsonIgnore]
    public ICommand RemoveImageCommand
    {
        get
        {
            // Created once on first read; its CanExecute always returns true, and its parameter is
            // the path of the image to remove.
            return _removeImageCommand
            ?? (_removeImageCommand = new Command<string>(ExecuteRemoveImageCommand, (p) => { return true; }));
        }
    }
    [JsonIgnore]
    public bool IsCameraSelected
    {
        get => _isCameraSelected;
        set
        {
            if (_isCameraSelected == value)
                return;

            _isCameraSelected = value;
            // Every tab flag setter announces all four select command properties because
            // SelectItemTab changes several flags at once; each command's CanExecute is the
            // negation of its own flag.
            RaisePropertyChanged("SelectCameraCommand");
            RaisePropertyChanged("SelectGalleryCommand");
            RaisePropertyChanged("SelectCommentCommand");
            RaisePropertyChanged("SelectInfoCommand");
            RaisePropertyChanged(nameof(IsCameraSelected));
        }
    }

    [JsonIgnore]
    public ICommand SelectCameraCommand
    {
        get
        {
            // CanExecute is true only while the camera tab is not selected, so the button for the
            // open tab is disabled; SelectItemTab refreshes it through ChangeCanExecute.
            return _selectCameraCommand
            ?? (_selectCameraCommand = new Command(ExecuteSelectCameraCommand,
                                    () => { return !IsCameraSelected; }));
        }
    }

    [JsonIgnore]
    public bool IsGallerySelected
    {
        get => _isGallerySelected;
        set
        {
            if (_isGallerySelected == value)
                return;

            _isGallerySelected = value;
            RaisePropertyChanged("SelectGalleryCommand");
            RaisePropertyChanged("SelectCameraCommand");
            RaisePropertyChanged("SelectCommentCommand");
            RaisePropertyChanged("SelectInfoCommand");
            RaisePropertyChanged(nameof(IsGallerySelected));
        }
    }

    [JsonIgnore]
    public ICommand SelectGalleryCommand
    {
        get
        {
            return _selectGalleryCommand
            ?? (_selectGalleryCommand = new Command(ExecuteSelectGalleryCommand,
                                    () => { return !IsGallerySelected; }));
        }
    }

    [JsonIgnore]
    public bool IsCommentSelected
    {
        get => _isCommentSelected;
        set
        {
            if (_isCommentSelected == value)
                return;

            _isCommentSelected = value;
            RaisePropertyChanged("SelectCommentCommand");
            RaisePropertyChanged("SelectCameraCommand");
            RaisePropertyChanged("SelectGalleryCommand");
            RaisePropertyChanged("SelectInfoCommand");
            RaisePropertyChanged(nameof(IsCommentSelected));
        }
    }

    [JsonIgnore]
    public ICommand SelectCommentCommand
    {
        get
        {
            return _selectCommentCommand
            ?? (_selectCommentCommand = new Command(ExecuteSelectCommentCommand,
                                    () => { return !IsCommentSelected; }));
        }
    }
    public bool IsInfoSelected
    {
        get => _isInfoSelected;
        set
        {
            if (_isInfoSelected == value)
                return;

            _isInfoSelected = value;
            RaisePropertyChanged("SelectInfoCommand");
            RaisePropertyChanged("SelectCameraCommand");
            RaisePropertyChanged("SelectGalleryCommand");
            RaisePropertyChanged("SelectCommentCommand");
            RaisePropertyChanged(nameof(IsInfoSelected));
        }
    }

    [JsonIgnore]
    public ICommand SelectInfoCommand
    {
        get
        {
            return _selectInfoCommand
            ?? (_selectInfoCommand = new Command(ExecuteSelectInfoCommand,
                                    () => { return !IsInfoSelected; }));
        }
    }

    public ICommand ShakeInspectionItemCommand
    {
        get => _shakeInspectionItemCommand;
        set
        {
            if (Equals(_shakeInspectionItemCommand, value))
            {
                return;
            }

            _shakeInspectionItemCommand = value;
            RaisePropertyChanged("ShakeInspectionItemCommand");
        }
    }
    #endregion

    #region -----Private members-----

    private long _id;
    private string _question;
    private int _order;
    private string _hint;
    private ChecklistType _checkType;
    private bool _isCommentExpanded;
    private bool _setAnswerFocus;
    private bool _setCommentFocus;
    private long? _nextQuestion;
    private string _answer;
    private string _comment;
    private bool _isAttachmentRequired;
    private bool _isCommentRequired;
    private ObservableRangeCollection<string> _images = new ObservableRangeCollection<string>();
    private string _validRange;
    private ChecklistValidationError _validationError;
    private string _validationErrorMessage;
    private ObservableRangeCollection<ChecklistQuestionOptionDTO> _options = new();
    private ICommand _removeImageCommand;
    private ICommand _shakeInspectionItemCommand;
    private bool _isCameraSelected;
    private ICommand _selectCameraCommand;
    private bool _isGallerySelected;
    private ICommand _selectGalleryCommand;
    private bool _isCommentSelected;
    private ICommand _selectCommentCommand;
    /// <summary>
    /// Info is the tab open on a new item, so SelectInfoCommand starts unable to execute.
    /// </summary>
    private bool _isInfoSelected = true;
    private ICommand _selectInfoCommand;

    #endregion

    #region -----Public methods-----
    public void OnIsToggledChanged()
    {
        Conclusion = IsToggled
            ? VehicleInspectionConclusion.Passed
            : VehicleInspectionConclusion.Failed;

        IsCommentExpanded = !IsToggled;
    }

    public void OnConclusionChanged()
    {
        if (Conclusion == VehicleInspectionConclusion.Passed)
        {
            ValidationError = ChecklistValidationError.None;
        }
    }

    public void OnAnswerChanged()
    {
        Validate();
    }

    public void OnImagesChanged()
    {
        Validate();
    }

    /// <summary>
    /// Only a non-Passed conclusion is checked, comment before photo, and the first failing rule
    /// wins. Example: a Failed item with both requirements on, an empty comment and no images gets
    /// CommentRequired and the Comment tab. Once a comment is entered and Validate runs again, it
    /// gets PhotoRequired and the Camera tab. For a Passed item ValidationError is left as is,
    /// since OnConclusionChanged cleared it already.
    /// </summary>
    public void Validate()
    {
        // The message is cleared on every run, whatever the outcome.
        ValidationErrorMessage = string.Empty;
        if (Conclusion != VehicleInspectionConclusion.Passed)
        {
            if (IsCommentRequired &&
            string.IsNullOrEmpty(Comment))
            {
                ValidationError = ChecklistValidationError.CommentRequired;
                SelectItemTab(SelectedTab.Comment);
                return;
            }

            if (IsAttachmentRequired &&
                Images.Count == 0)
            {

                ValidationError = ChecklistValidationError.PhotoRequired;
                SelectItemTab(SelectedTab.Camera);
                return;
            }

            ValidationError = ChecklistValidationError.None;
        }
    }

    /// <summary>
    /// Deletes the image file at the given path, then removes the entry. The removal fires
    /// Images.CollectionChanged and re-validates, so for a failed item that requires photos,
    /// removing the last image reopens the Camera tab.
    /// </summary>
    void ExecuteRemoveImageCommand(string item)
    {
        File.Delete(item);
        Images.Remove(item);
    }

    void ExecuteSelectCameraCommand()
    {
        SelectItemTab(SelectedTab.Camera);
    }
    void ExecuteSelectGalleryCommand()
    {
        SelectItemTab(SelectedTab.Gallery);
    }
    void ExecuteSelectCommentCommand()
    {
        SelectItemTab(SelectedTab.Comment);
    }
    void ExecuteSelectInfoCommand()
    {
        SelectItemTab(SelectedTab.Info);
    }

    /// <summary>
    /// Names the four tab flags for SelectItemTab and the Execute handlers.
    /// </summary>
    private enum SelectedTab
    {
        Info,
        Camera,
        Gallery,
        Comment
    }
    /// <summary>
    /// Makes selectTab the only open tab. It then casts the four select commands to Command, which
    /// creates them on first read, and calls ChangeCanExecute so bound buttons re-query CanExecute
    /// and the open tab's button disables.
    /// </summary>
    private void SelectItemTab(SelectedTab selectTab)
    {
        // All four flags are cleared first so only the chosen one ends up set; each setter also
        // raises changes for the four command properties.
        IsCameraSelected = IsGallerySelected = IsCommentSelected = IsInfoSelected = false;
        switch (selectTab)
        {
            case SelectedTab.Info:
                IsInfoSelected = true;
                break;
            case SelectedTab.Camera:
                IsCameraSelected = true;
                break;
            case SelectedTab.Gallery:
                IsGallerySelected = true;
                break;
            case SelectedTab.Comment:
                IsCommentSelected = true;
                break;
            // Not reached with the four named values; any other cast integer falls back to the
            // Info tab.
            default:
                IsInfoSelected = true;
                break;
        }

        (SelectCommentCommand as Command).ChangeCanExecute();
        (SelectCameraCommand as Command).ChangeCanExecute();
        (SelectInfoCommand as Command).ChangeCanExecute();
        (SelectGalleryCommand as Command).ChangeCanExecute();
    }

    #endregion
}
