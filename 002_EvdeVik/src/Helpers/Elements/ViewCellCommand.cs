/*
 * List cell that runs a bindable command with its parameter when tapped and keeps its own
 * IsEnabled in step with that command's CanExecute. It listens to CanExecuteChanged on whichever
 * command is current, drops the old subscription before a new command is stored, and re-checks
 * CanExecute whenever the parameter changes.
 */
using System.Windows.Input;

namespace EvdeVik.Helpers.Elements;

public class ViewCellCommand : ViewCell
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(
        nameof(Command),
        typeof(ICommand),
        typeof(ViewCellCommand),
        null,
        BindingMode.OneWay,
        propertyChanging: OnCommandPropertyChanging,
        propertyChanged: CommandPropertyChanged);

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
        nameof(CommandParameter),
        typeof(object),
        typeof(ViewCellCommand),
        null,
        BindingMode.OneWay,
        propertyChanged: CommandParameterPropertyChanged);

    /// <summary>
    /// Runs before the new value is stored, so the cell stops listening to the outgoing command and
    /// can no longer be enabled or disabled by it.
    /// </summary>
    static void OnCommandPropertyChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var viewCell = (ViewCellCommand)bindable;

        if (oldValue is ICommand oldCommand)
            oldCommand.CanExecuteChanged -= viewCell.OnCommandCanExecuteChanged;
    }

    /// <summary>
    /// Sets IsEnabled right away from the current parameter before subscribing; a null command
    /// leaves IsEnabled at its last value.
    /// </summary>
    static void CommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var viewCell = (ViewCellCommand)bindable;

        if (newValue is ICommand newCommand)
        {
            viewCell.IsEnabled = newCommand.CanExecute(viewCell.CommandParameter);
            newCommand.CanExecuteChanged += viewCell.OnCommandCanExecuteChanged;
        }
    }

    /// <summary>
    /// Uses newValue, the parameter just stored; with no command the enabled state is left
    /// untouched.
    /// </summary>
    static void CommandParameterPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var viewCell = (ViewCellCommand)bindable;

        if (viewCell.Command != null)
            viewCell.IsEnabled = viewCell.Command.CanExecute(newValue);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set
        {
            if (Equals(Command, value))
            {
                return;
            }
            SetValue(CommandProperty, value);
            OnPropertyChanged();
        }
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set
        {
            if (Equals(CommandParameter, value))
            {
                return;
            }
            SetValue(CommandParameterProperty, value);
            OnPropertyChanged();
        }
    }

    protected override void OnTapped()
    {
        if (Command != null)
            Command.Execute(CommandParameter);
    }

    /// <summary>
    /// Reads the current Command and parameter each time the command signals a change.
    /// </summary>
    void OnCommandCanExecuteChanged(object sender, EventArgs eventArgs)
    {
        IsEnabled = Command.CanExecute(CommandParameter);
    }
}
