/*
 * Fills a connection view model from command-line arguments and stops with exit code 1 if its
 * required strings are not set. Otherwise it runs a connection test and then a save as background
 * commands, one after the other. The view model's Status and BusyMessage setters print to the
 * console, and that output is the only report of how each command went. The save writes the view
 * model into a second dictionary, prints it and reloads the view model from it.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CalveRel.Domain;
using CalveRel.Infrastructure.CompoundCommands;
using GaltaNorClientConfigUi.Commands;
using GaltaNorClientConfigUiCommon.Infrastructure.Model;

namespace CalveRel.Example
{
    class ConnectionViewModel : IStatusViewModel, IScreenViewModel
    {
        public string Status { get; set { field = value; Console.WriteLine("Status: " + value); } }
        public string BusyMessage { get; set { field = value; if (value != null) Console.WriteLine("Zajęty: " + value); } }
        public string Server { get; set; }
        public string Port { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            // At least one argument is needed, or this throws, and each later argument must have
            // the form key=value.
            var systemName = args[0];
            var bag = new Dictionary<string, object>();
            for (var i = 1; i < args.Length; i++)
            {
                // A limit of 2 keeps any later '=' in the value, so Password=a=b stores "a=b"; a
                // repeated key keeps its last value.
                var pair = args[i].Split('=', 2);
                bag[pair[0]] = pair[1];
            }

            var viewModel = new ConnectionViewModel();
            var properties = new ConnectionDataProperties<ConnectionViewModel>(new[] { "Server", "Port", "User", "Password" });
            properties.CopyDataBugToViewModel(viewModel, bag);
            if (!properties.AreAllStringsSet(viewModel))
            {
                Console.WriteLine("Dane połączenia są niekompletne");
                return 1;
            }

            var basicArgs = new CommandBasicArgs<ConnectionViewModel>(viewModel);
            // int.Parse throws on a non-numeric Port; otherwise the client connects and is closed
            // at once.
            var testCommand = new RelayCommand(() => new TcpClient(viewModel.Server, int.Parse(viewModel.Port)).Dispose());
            Run(viewModel, new TestErpBackroundProcessingCommand<ConnectionViewModel>(viewModel, basicArgs, systemName, testCommand));

            var saved = new Dictionary<string, object>();
            var persistCommand = new RelayCommand(() =>
            {
                properties.CopyViewModelIntoDataBug(viewModel, saved);
                foreach (var entry in saved) Console.WriteLine(entry.Key + "=" + entry.Value);
            });
            var refreshCommand = new RefreshDataProcessCommand<ConnectionViewModel>(basicArgs,
                new RelayCommand(() => properties.CopyDataBugToViewModel(viewModel, saved)));
            Run(viewModel, new SaveErpCommand(viewModel, systemName,
                new SaveErpConnectionProcessCommand<ConnectionViewModel>(basicArgs, systemName, refreshCommand, persistCommand)));
            return 0;
        }

        static void Run(ConnectionViewModel viewModel, ICommand command)
        {
            command.Execute(null);
            // Waits with no time limit and relies on Execute setting BusyMessage before it
            // returns; otherwise the spin would end at once.
            SpinWait.SpinUntil(() => viewModel.BusyMessage == null);
        }
    }
}
