// Stand-in for CommunityToolkit.Maui on net10.0: runs a command when the named event of the element it is attached to
// is raised. Not the package's code.
using Microsoft.Maui.Controls;
using System.Globalization;
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// The event is looked up and hooked only in OnAttachedTo here, so setting EventName after
/// attaching hooks nothing new, unlike the toolkit's behavior, which registers the event again when
/// EventName changes.
/// </summary>
public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    public static readonly BindableProperty EventArgsConverterProperty = BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

    static readonly MethodInfo _onEventMethod = typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic)!;

    VisualElement? _element;
    EventInfo? _event;
    Delegate? _handler;

    public string? EventName
    {
        get => (string?)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand? Command
    {
        get => (ICommand?)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public IValueConverter? EventArgsConverter
    {
        get => (IValueConverter?)GetValue(EventArgsConverterProperty);
        set => SetValue(EventArgsConverterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        _element = bindable;
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnElementBindingContextChanged;

        if (string.IsNullOrEmpty(EventName))
            return;

        _event = bindable.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {bindable.GetType().Name}.");
        _handler = _onEventMethod.CreateDelegate(_event.EventHandlerType!, this);
        _event.AddEventHandler(bindable, _handler);
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        if (_event is not null && _handler is not null)
            _event.RemoveEventHandler(bindable, _handler);
        bindable.BindingContextChanged -= OnElementBindingContextChanged;
        _event = null;
        _handler = null;
        _element = null;
        base.OnDetachingFrom(bindable);
    }

    void OnElementBindingContextChanged(object? sender, EventArgs e) => BindingContext = _element?.BindingContext;

    void OnEvent(object? sender, object? eventArgs)
    {
        var parameter = CommandParameter
            ?? (EventArgsConverter is null ? eventArgs : EventArgsConverter.Convert(eventArgs, typeof(object), null, CultureInfo.CurrentUICulture));

        if (Command?.CanExecute(parameter) == true)
            Command.Execute(parameter);
    }
}
