/*
 * Builds the inspection history page, registering a row control template, limiting the start date
 * picker to today or earlier, and giving the list alternating row templates.
 */
using System;
using EvdeVik;
using EvdeVik.Helpers.Converters;
using EvdeVik.Views;
using Microsoft.Maui.Controls;


namespace EvdeVik.Views;

public partial class VehicleInspectionHistoryPage : BaseContentPage
{
    public VehicleInspectionHistoryPage()
    {
        InitializeComponent();
        Resources["ResultRowControl"] = new ControlTemplate(CreateInspectionHistoryItem);
        FromDatePicker.MaximumDate=DateTime.Now;
        // Every row is sized like the first, so rows must share one height.
        InspectionHistoryList.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem; 
        // The even and uneven templates come from the page's XAML resources.
        InspectionHistoryList.ItemTemplate= new AlternateColorDataTemplateSelector
        {
            EvenTemplate = Resources["evenTemplate"] as DataTemplate,
            UnevenTemplate = Resources["unevenTemplate"] as DataTemplate
        };
    }
}
