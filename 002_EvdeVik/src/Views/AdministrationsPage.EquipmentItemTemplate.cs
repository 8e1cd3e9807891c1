/*
 * Builds each equipment row for the administrations page: a static factory returns a DataTemplate
 * that creates labels bound to the row's EquipmentDTO, stacks them vertically with glyph and
 * serial number side by side on top, and attaches a tap recognizer carrying the row item.
 */
using EvdeVik.ApiService.Dto;
using Microsoft.Maui.Controls;

namespace EvdeVik.Views;

public partial class AdministrationsPage : BaseContentPage
{
    #region Constructor

    #endregion Constructor

    private static DataTemplate CreateEquipmentItemTemplate()
    {
        // The lambda runs once per realized item, so each row gets its own controls and bindings
        // rather than sharing one set.
        return new DataTemplate(() =>
        {
            var glyph = new Label();
            glyph.SetBinding(Label.TextProperty, nameof(EquipmentDTO.Glyph));

            var serialNumber = new Label { FontAttributes = FontAttributes.Bold };
            // The dotted path reads SerialNumber from the nested EquipmentHeader object, and
            // nameof keeps both segments in step with renamed DTO members.
            serialNumber.SetBinding(Label.TextProperty, $"{nameof(EquipmentDTO.EquipmentHeader)}.{nameof(EquipmentHeaderDTO.SerialNumber)}");

            var lastUpdate = new Label();
            lastUpdate.SetBinding(Label.TextProperty, nameof(EquipmentDTO.LastUpdateString));

            var description = new Label();
            description.SetBinding(Label.TextProperty, nameof(EquipmentDTO.Description));

            var location = new Label();
            location.SetBinding(Label.TextProperty, nameof(EquipmentDTO.LocationString));

            var signal = new Label();
            signal.SetBinding(Label.TextProperty, nameof(EquipmentDTO.Signal));

            var mileage = new Label();
            mileage.SetBinding(Label.TextProperty, nameof(EquipmentDTO.Mileage));

            var speed = new Label();
            speed.SetBinding(Label.TextProperty, nameof(EquipmentDTO.Speed));

            var layout = new VerticalStackLayout
            {
                Children =
                {
                    new HorizontalStackLayout { Children = { glyph, serialNumber } },
                    description,
                    lastUpdate,
                    location,
                    signal,
                    mileage,
                    speed
                }
            };

            var tap = new TapGestureRecognizer();
            // Path "." binds to the whole binding context, so the tap's parameter is the row's
            // EquipmentDTO itself.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            layout.GestureRecognizers.Add(tap);

            return layout;
        });
    }
}
