/*
 * A ViewCell that runs a bound command when tapped and keeps IsEnabled in line with the command's
 * CanExecute for the current parameter. The property-changing callback drops the old command's
 * CanExecuteChanged subscription, and the property-changed callback adds one for the new command.
 * As a result, only the current command can update the cell.
 */
using System;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace EvdeVik.Helpers.CustomControls;

public class ViewCellCommand : ViewCell
{
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(
            "Command",
            typeof(ICommand),
            typeof(ViewCellCommand),
            default(ICommand),
            BindingMode.OneWay,
            null,
            CommandPropertyChanged,
            OnCommandPropertyChanging);

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(
            "CommandParameter",
            typeof(object),
            typeof(ViewCellCommand),
            default(object),
            BindingMode.OneWay,
            null,
            CommandParameterPropertyChanged);

    private static void OnCommandPropertyChanging(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (ViewCellCommand)bindable;
        ICommand oldCommand = (ICommand)oldValue;
        if (oldCommand != null)
        {
            oldCommand.CanExecuteChanged -= control.OnCommandCanExecuteChanged;
        }
    }

    private static void CommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (ViewCellCommand)bindable;
        ICommand newCommand = (ICommand)newValue;
        if (newCommand != null)
        {
            // IsEnabled is set from CanExecute at once, so the cell starts in the right state
            // before the command raises any event.
            control.IsEnabled = newCommand.CanExecute(control.CommandParameter);
            newCommand.CanExecuteChanged += control.OnCommandCanExecuteChanged;
        }
    }

    private static void CommandParameterPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (ViewCellCommand)bindable;
        if (control.Command != null)
        {
            // A new parameter can change the CanExecute result, so the state is checked again;
            // with no command, IsEnabled is left as it is.
            control.IsEnabled = control.Command.CanExecute(newValue);
        }
    }

    public ICommand Command
    {
        get { return (ICommand)GetValue(CommandProperty); }
        set
        {
            // The equality guard skips both the store and the extra change notification when the
            // same command is set again.
            if (Equals(Command, value))
            {
                return;
            }
            SetValue(CommandProperty, value);
            OnPropertyChanged("Command");
        }
    }

    public object CommandParameter
    {
        get { return GetValue(CommandParameterProperty); }
        set
        {
            if (Equals(CommandParameter, value))
            {
                return;
            }
            SetValue(CommandParameterProperty, value);
            OnPropertyChanged("CommandParameter");
        }
    }

    protected override void OnTapped()
    {
        // A tap with no command bound does nothing.
        if (Command == null)
        {
            return;
        }

        var parameter = CommandParameter;
        Command.Execute(parameter);
    }

    private void OnCommandCanExecuteChanged(object? sender, EventArgs eventArgs)
    {
        // Only the current command raises this, since an older command is unsubscribed when it is
        // replaced.
        IsEnabled = Command.CanExecute(CommandParameter);
    }
}
