/*
 * An ObservableCollection that adds, replaces or removes many items with one change notification.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace EvdeVik.Helpers.Extensions;

public class ObservableRangeCollection<T> : ObservableCollection<T>
{
    public ObservableRangeCollection()
    {
    }

    public ObservableRangeCollection(IEnumerable<T> collection) : base(collection)
    {
    }

    /// <summary>
    /// Adds the items and raises one Add notification, or one Reset when mode is Reset.
    /// </summary>
    public void AddRange(IEnumerable<T> collection, NotifyCollectionChangedAction mode = NotifyCollectionChangedAction.Add)
    {
        ArgumentNullException.ThrowIfNull(collection);
        if (mode != NotifyCollectionChangedAction.Add && mode != NotifyCollectionChangedAction.Reset)
            throw new ArgumentException("Mode must be Add or Reset.", nameof(mode));

        CheckReentrancy();
        var startIndex = Count;
        var added = new List<T>();
        foreach (var item in collection)
        {
            Items.Add(item);
            added.Add(item);
        }
        if (added.Count == 0)
            return;

        RaiseChanged(mode == NotifyCollectionChangedAction.Reset
            ? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)
            : new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added, startIndex));
    }

    /// <summary>
    /// Removes the items and raises one Reset notification.
    /// </summary>
    public void RemoveRange(IEnumerable<T> collection)
    {
        ArgumentNullException.ThrowIfNull(collection);
        CheckReentrancy();
        var removed = false;
        foreach (var item in collection.ToList())
            removed |= Items.Remove(item);
        if (removed)
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    /// <summary>
    /// Replaces all items with the given ones and raises one Reset notification.
    /// </summary>
    public void ReplaceRange(IEnumerable<T> collection)
    {
        ArgumentNullException.ThrowIfNull(collection);
        var items = collection.ToList();
        CheckReentrancy();
        Items.Clear();
        foreach (var item in items)
            Items.Add(item);
        RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    private void RaiseChanged(NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        OnCollectionChanged(e);
    }
}
