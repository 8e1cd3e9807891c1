// Stand-in for AiForms.Settings on net10.0: a section of the settings view that keeps its cells. Not the package's code.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Collections;
using System.Collections.ObjectModel;

namespace AiForms.Settings;

public class Section : BindableObject, IEnumerable<Cell>
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Section));
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Section));
    public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(Section), true);

    readonly ObservableCollection<Cell> _cells = new();

    internal SettingsView? Owner { get; set; }

    public string? Title
    {
        get => (string?)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public Color? TextColor
    {
        get => (Color?)GetValue(TextColorProperty);
        set => SetValue(TextColorProperty, value);
    }

    public bool IsVisible
    {
        get => (bool)GetValue(IsVisibleProperty);
        set => SetValue(IsVisibleProperty, value);
    }

    public int Count => _cells.Count;

    public Cell this[int index] => _cells[index];

    public void Add(Cell cell)
    {
        _cells.Add(cell);
        Owner?.AttachCell(cell);
    }

    public bool Remove(Cell cell)
    {
        if (!_cells.Remove(cell))
            return false;
        if (Owner is not null)
            cell.Parent = null;
        return true;
    }

    public IEnumerator<Cell> GetEnumerator() => _cells.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
