/*
 * Code-behind for a BaseContentPage that builds its XAML layout in the constructor; its
 * collection's Loaded handler does nothing.
 */
using System;
using EvdeVik.ApiService.Dto;
using CommunityToolkit.Mvvm.Input;
using CollectionView = Microsoft.Maui.Controls.CollectionView;

namespace EvdeVik.Views;

public partial class NotificationsPage : BaseContentPage
{
    public NotificationsPage()
    {
        InitializeComponent();
    }

    void SubitemsCollection_Loaded(object sender, EventArgs e)
	{
    }
}
