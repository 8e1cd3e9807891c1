// Stand-in for AsyncAwaitBestPractices.MVVM's AsyncCommand on net10.0: an ICommand that runs an async
// method fire-and-forget, with CanExecute and RaiseCanExecuteChanged. Not the package's code.
using System.Windows.Input;

namespace AsyncAwaitBestPractices.MVVM;

/// <summary>
/// Both commands here raise CanExecuteChanged through a plain event that keeps its handlers alive,
/// unlike the library's commands, which hold them in a weak event manager.
/// </summary>
public class AsyncCommand : ICommand
{
    private readonly Func<Task> _execute;
    private readonly Func<object?, bool>? _canExecute;
    private readonly Action<Exception>? _onException;
    private readonly bool _continueOnCapturedContext;

    public AsyncCommand(Func<Task> execute, Func<object?, bool>? canExecute = null, Action<Exception>? onException = null, bool continueOnCapturedContext = false)
    {
        _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        _canExecute = canExecute;
        _onException = onException;
        _continueOnCapturedContext = continueOnCapturedContext;
    }

    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter) => _canExecute?.Invoke(parameter) ?? true;

    public void Execute(object? parameter) => ExecuteAsync().SafeFireAndForget(_onException, _continueOnCapturedContext);

    public Task ExecuteAsync() => _execute();

    public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}

public class AsyncCommand<T> : ICommand
{
    private readonly Func<T, Task> _execute;
    private readonly Func<object?, bool>? _canExecute;
    private readonly Action<Exception>? _onException;
    private readonly bool _continueOnCapturedContext;

    public AsyncCommand(Func<T, Task> execute, Func<object?, bool>? canExecute = null, Action<Exception>? onException = null, bool continueOnCapturedContext = false)
    {
        _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        _canExecute = canExecute;
        _onException = onException;
        _continueOnCapturedContext = continueOnCapturedContext;
    }

    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter) => _canExecute?.Invoke(parameter) ?? true;

    /// <summary>Runs the command with the parameter as T (null gives default(T)); another type throws.</summary>
    public void Execute(object? parameter) => ExecuteAsync(parameter switch
    {
        T value => value,
        null when default(T) is null => default!,
        _ => throw new ArgumentException($"Expected a {typeof(T)}, got {parameter?.GetType().ToString() ?? "null"}.", nameof(parameter)),
    }).SafeFireAndForget(_onException, _continueOnCapturedContext);

    public Task ExecuteAsync(T parameter) => _execute(parameter);

    public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}
