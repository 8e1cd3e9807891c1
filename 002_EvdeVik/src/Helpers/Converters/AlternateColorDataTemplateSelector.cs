/*
 * Picks one of two item templates from the item's position in a CollectionView's list, so rows
 * alternate in look. It handles lists of ExistingVehicleInspectionDto or SignalProgressData. Any
 * other container, any other source, or an exception gives UnevenTemplate.
 */
using System;
using System.Collections.Generic;
using EvdeVik.Models;
using EvdeVik.Models.VehicleInspection;
using Microsoft.Maui.Controls;

namespace EvdeVik.Helpers.Converters;

public class AlternateColorDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate EvenTemplate { get; set; } = null!;
    public DataTemplate UnevenTemplate { get; set; } = null!;

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        try
        {
            var collectionView = container as CollectionView;
            if (collectionView is not null)
            {
                var collection = collectionView.ItemsSource as IList<ExistingVehicleInspectionDto>;
                if (collection is not null)
                {
                    var index = collection.IndexOf(item as ExistingVehicleInspectionDto);
                    // Even positions get EvenTemplate. An item not in the list gives an IndexOf of
                    // -1, and -1 % 2 is -1, so that item gets UnevenTemplate, the same as position
                    // 1.
                    return index % 2 == 0 ? EvenTemplate : UnevenTemplate;
                }
            }

            if (collectionView is not null)
            {
                // Reached only when the source is not a list of inspection DTOs.
                var collection = collectionView.ItemsSource as IList<SignalProgressData>;
                if (collection is not null)
                {
                    var index = collection.IndexOf(item as SignalProgressData);
                    return index % 2 == 0 ? EvenTemplate : UnevenTemplate;
                }
            }

            return UnevenTemplate;
        }
        catch (Exception)
        { }

        return UnevenTemplate;
    }
}
