// Stand-in for FreshMvvm.Maui's FreshBasePageModel on net10.0: property-change notification, the
// page and navigation it is bound to, and the Init/ReverseInit/ViewIsAppearing hooks. Not the package's code.
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace FreshMvvm.Maui;

public abstract class FreshBasePageModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>The page this model is bound to.</summary>
    [Newtonsoft.Json.JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    public Page? CurrentPage { get; set; }

    /// <summary>The model of the page that pushed this one; it gets ReverseInit on a pop with data.</summary>
    [Newtonsoft.Json.JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    public FreshBasePageModel? PreviousPageModel { get; set; }

    [Newtonsoft.Json.JsonIgnore]
    [System.Text.Json.Serialization.JsonIgnore]
    public IPageModelCoreMethods CoreMethods { get; set; } = null!;

    /// <summary>Called once the page is made, with the data given to the resolve or push.</summary>
    public virtual void Init(object? initData)
    {
    }

    /// <summary>Called when a page pushed from this one is popped with data.</summary>
    public virtual void ReverseInit(object? returnedData)
    {
    }

    /// <summary>Called each time the page appears.</summary>
    protected virtual void ViewIsAppearing(object? sender, EventArgs e)
    {
    }

    protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal void Bind(Page page)
    {
        CurrentPage = page;
        CoreMethods = new PageModelCoreMethods(page, this);
        page.Appearing += (sender, e) => ViewIsAppearing(sender, e);
    }
}
