// Stand-in for the config-UI framework's commands, which can't be had here: plain C#, no WPF,
// only the members that this project uses.
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GaltaNorClientConfigUiCommon.Infrastructure.Commands;
using GaltaNorClientConfigUiCommon.Infrastructure.Model;

namespace GaltaNorClientConfigUi.Commands
{
    public class CommandBasicArgs<T>
    {
        public CommandBasicArgs(T viewModel)
        {
            ViewModel = viewModel;
        }

        public T ViewModel { get; }
    }

    /// <summary>A command that throws stops the rest and leaves its message in the status.</summary>
    public class CompoundCommand<T> : ICompoundCommand where T : IStatusViewModel
    {
        readonly CommandBasicArgs<T> basicArgs;
        readonly string successMessage;
        readonly ICommand finalCommand;
        readonly ICommand[] commands;
        string progressMessage;

        public CompoundCommand(CommandBasicArgs<T> basicArgs, string successMessage, ICommand finalCommand, params ICommand[] commands)
        {
            this.basicArgs = basicArgs;
            this.successMessage = successMessage;
            this.finalCommand = finalCommand;
            this.commands = commands;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) { return true; }

        public void Execute(object parameter)
        {
            var viewModel = basicArgs.ViewModel;
            if (progressMessage != null) viewModel.Status = progressMessage;
            try
            {
                foreach (var command in commands) command.Execute(parameter);
                if (finalCommand != null) finalCommand.Execute(parameter);
                viewModel.Status = successMessage;
            }
            catch (Exception e)
            {
                viewModel.Status = e.Message;
            }
        }

        protected void UpdateProgress(string message)
        {
            progressMessage = message;
        }
    }
}

namespace GaltaNorClientConfigUi.Wpf
{
    public class BackroundProcessingCommand : ICommand
    {
        readonly IScreenViewModel viewModel;
        readonly string message;
        readonly ICompoundCommand command;

        public BackroundProcessingCommand(IScreenViewModel viewModel, string message, ICompoundCommand command)
        {
            this.viewModel = viewModel;
            this.message = message;
            this.command = command;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) { return true; }

        public void Execute(object parameter)
        {
            viewModel.BusyMessage = message;
            Task.Run(() =>
            {
                try
                {
                    command.Execute(parameter);
                }
                finally
                {
                    viewModel.BusyMessage = null;
                }
            });
        }
    }
}
