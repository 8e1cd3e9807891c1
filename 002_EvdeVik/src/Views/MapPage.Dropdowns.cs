/*
 * Sets up the map page's empty equipment dictionary, title and refresh color, then handles taps
 * that show or hide two dropdown panels and a details popup. The buttons flip a panel's
 * visibility, while background taps only hide one.
 */
using System;
using System.Collections.Concurrent;
using EvdeVik.ApiService.Dto;
using EvdeVik.Localization;
using EvdeVik.Resources;
using Microsoft.Maui.Controls;

namespace EvdeVik.Views;

public partial class MapPage : BaseContentPage
{
    public ConcurrentDictionary<string, EquipmentDTO> _equipments;

    public MapPage()
    {
        this.InitializeComponent();
        this._equipments = new ConcurrentDictionary<string, EquipmentDTO>();
        Title = Labels.RoutesTitle;
        // The Primary resource is cast to Color, so it must hold a Color value.
        RefreshView.Color = (global::Microsoft.Maui.Graphics.Color)Application.Current.Resources[ResourceKeys.Primary]!;
    }

    private void DropDownBtn_OnClicked(object sender, EventArgs e)
    {
        Dropdown.IsVisible = !Dropdown.IsVisible;
    }

    private void VehicleSelectorButton_OnClicked(object sender, EventArgs e)
    {
        DropdownDrivers.IsVisible = !DropdownDrivers.IsVisible;
    }

    private void Dropdown_OnBackgroundClicked(object sender, EventArgs e)
    {
        // A background tap here closes the drivers panel, not Dropdown.
        DropdownDrivers.IsVisible = false;
    }

    private void AnimatedPopupContent_BackgroundClicked(object sender, EventArgs e)
    {
        Dropdown.IsVisible = false;
    }

    public void BtnDetailsClicked(object sender, EventArgs e)
    {
        // The close button is shown together with the popup.
        Btn_Close.IsVisible = true;
        DetailsPopup.IsVisible = true;
    }
}
