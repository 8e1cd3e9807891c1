/*
 * Declares a loading page that only loads its XAML layout, and an empty view model deriving from
 * BaseViewModel.
 */
namespace EvdeVik.Views;

public partial class LoadingPage : ContentPage
{
	public LoadingPage()
	{
		InitializeComponent();
	}
}

public class LoadingViewModel : BaseViewModel
{
	public LoadingViewModel()
	{

	}
}
