/*
 * Sets up the administrations page and binds its list view to a new, empty collection.
 */
using EvdeVik.ViewModels;
using System.Collections.ObjectModel;

namespace EvdeVik.Views
{
    public partial class AdministrationsPage : BaseContentPage
    {
        public AdministrationsPage()
        {
            InitializeComponent();
            // An ObservableCollection raises change events, so items added later show in the list
            // without rebinding.
            ItemsListView.ItemsSource = new ObservableCollection<ObservableViewModel>();
        }
    }
}
