/*
 * Trip type shown as a selectable list item: Title falls back to empty text when Description is
 * null, and ToString returns Title.
 */
using EvdeVik.Models;

namespace EvdeVik.ApiService.Dto;

public class TripTypeDTO : IListItem
{
    public long Id { get; set; }
    public string Description { get; set; }

    public string Title => Description ?? string.Empty;

    public string Glyph => "\uf059";

    public bool IsSelected { get; set; }

    public Microsoft.Maui.Graphics.Color Color { get; set; }

    public override string ToString()
    {
        return Title;
    }
}
