/*
 * Contract for selectable list entries, with read-only id, title, glyph and color and a writable
 * IsSelected.
 */
using Microsoft.Maui.Graphics;

namespace EvdeVik.Models
{
    public interface IListItem
    {
        long Id { get; }
        string Title { get; }
        string Glyph { get; }
        Color Color { get; }
        bool IsSelected { get; set; }
    }
}
