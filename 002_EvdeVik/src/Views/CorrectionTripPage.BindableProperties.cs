/*
 * Declares the page's bindable properties, and the constructor binds each one by path to a member
 * of the page's binding context. The path names are taken from CorrectionTripViewModel through
 * nameof. The paths are resolved against whatever BindingContext is set later, and a context
 * without a matching member leaves that property at its default. InitializeComponent runs first,
 * so the layout exists before the bindings are attached.
 */
using System.Collections;
using System.Windows.Input;
using EvdeVik.Models;

namespace EvdeVik.Views;

public partial class CorrectionTripPage : BaseContentPage
{
    public static readonly BindableProperty CancelCommandProperty = BindableProperty.Create("CancelCommand", typeof(ICommand), typeof(CorrectionTripPage));
    public static readonly BindableProperty SaveCommandProperty = BindableProperty.Create("SaveCommand", typeof(ICommand), typeof(CorrectionTripPage));
    public static readonly BindableProperty SelectedAdministrationProperty = BindableProperty.Create("SelectedAdministration", typeof(Administration), typeof(CorrectionTripPage));
    public static readonly BindableProperty DataSourceProperty = BindableProperty.Create("DataSource", typeof(IEnumerable), typeof(CorrectionTripPage));
    /// <summary>
    /// The value-typed properties state their defaults explicitly: 0m, DateTime.MinValue and
    /// TimeSpan.Zero.
    /// </summary>
    public static readonly BindableProperty CurrentMileageProperty = BindableProperty.Create("CurrentMileage", typeof(decimal), typeof(CorrectionTripPage), 0m);
    public static readonly BindableProperty PickedDateProperty = BindableProperty.Create("PickedDate", typeof(DateTime), typeof(CorrectionTripPage), default(DateTime));
    public static readonly BindableProperty PickedTimeProperty = BindableProperty.Create("PickedTime", typeof(TimeSpan), typeof(CorrectionTripPage), default(TimeSpan));
    public static readonly BindableProperty CorrectionMileageProperty = BindableProperty.Create("CorrectionMileage", typeof(decimal), typeof(CorrectionTripPage), 0m);
    public static readonly BindableProperty CommentProperty = BindableProperty.Create("Comment", typeof(string), typeof(CorrectionTripPage));

    // The constructor's calls have no receiver, so they would not reach the string-path extension by themselves.
    private void SetBinding(BindableProperty property, string path) => BindableObjectExtensions.SetBinding(this, property, path);

    public CorrectionTripPage()
    {
        // The layout is built before the bindings. The SetBinding calls below attach only to this
        // page's own bindable properties, not to the controls.
        InitializeComponent();

        SetBinding(CancelCommandProperty, nameof(CorrectionTripViewModel.CancelCommand));
        SetBinding(SaveCommandProperty, nameof(CorrectionTripViewModel.SaveCommand));
        SetBinding(SelectedAdministrationProperty, nameof(CorrectionTripViewModel.SelectedAdministration));
        // DataSource and CurrentMileage bind to differently named members (Administrations,
        // CurrentEndMileage). Using nameof keeps these paths in step when the view-model members
        // are renamed.
        SetBinding(DataSourceProperty, nameof(CorrectionTripViewModel.Administrations));
        SetBinding(CurrentMileageProperty, nameof(CorrectionTripViewModel.CurrentEndMileage));
        SetBinding(PickedDateProperty, nameof(CorrectionTripViewModel.CorrectionDate));
        SetBinding(PickedTimeProperty, nameof(CorrectionTripViewModel.CorrectionTime));
        SetBinding(CorrectionMileageProperty, nameof(CorrectionTripViewModel.CorrectionMileage));
        SetBinding(CommentProperty, nameof(CorrectionTripViewModel.CorrectionComment));
    }
}
