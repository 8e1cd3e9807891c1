using CommunityToolkit.Mvvm.Input;
using EvdeVik.Models;
using EvdeVik.Services;
using EvdeVik.ViewModels;
using Microsoft.Maui.Layouts;

namespace EvdeVik.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TripsPage : BaseContentPage
{
    StackLayout backdrop;
    Frame tripsMenu;

    StackLayout footerContainerLayout;
    PanGestureRecognizer panGesture = new PanGestureRecognizer();

    public TripsPage()
    {

        // In metro mode, the back button on pages pushed from this one shows no text instead of
        // this page's title.
        if (Settings.IsAppInMetroMode)
        {
            NavigationPage.SetBackButtonTitle(this, "");
        }

        // This must run before the lookups below, because contentView and divisionLine are only
        // set once the XAML has loaded.
        InitializeComponent();
        viewModel = new ViewModels.TripsViewModel();
        this.BindingContext = viewModel;

        Title = "My Trips";
        // Named elements are looked up inside contentView's content by name, so they are not
        // available as generated fields.
        backdrop = contentView.Content.FindByName<StackLayout>("backdrop");
        tripsMenu = contentView.Content.FindByName<Frame>("tripsMenu");

        // The field's pan recognizer is attached to the division line, so drags on that line raise
        // its pan events.
        divisionLine.GestureRecognizers.Add(panGesture);
        footerContainerLayout = contentView.Content.FindByName<StackLayout>("footerViewContainer");
    }

    protected override void OnAppearing()
    {
        // After the base call, trips are refreshed each time the page becomes visible, not only
        // the first time, with null as the command parameter.
        base.OnAppearing();

        ((TripsViewModel)this.BindingContext).ExecuteRefreshCommand.Execute(null);
    }

    private void StackLayout_SizeChanged(object sender, EventArgs e)
    {
    }
}
