/*
 * Checks the ERP compound commands by having RelayCommand callbacks record what the view model
 * showed while an inner command ran, then asserting the final Status. xUnit builds a new instance
 * for each test, so viewModel and seen start empty each time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CalveRel.Infrastructure.CompoundCommands;
using GaltaNorClientConfigUi.Commands;
using Xunit;

namespace CalveRel.Tests
{
    public class CompoundCommandsTests
    {
        /// <summary>
        /// Resolves to the view model declared in ConnectionDataPropertiesTests, whose setters only
        /// store the value.
        /// </summary>
        readonly ConnectionViewModel viewModel = new ConnectionViewModel();
        readonly CommandBasicArgs<ConnectionViewModel> args;
        readonly List<string> seen = new List<string>();

        public CompoundCommandsTests()
        {
            args = new CommandBasicArgs<ConnectionViewModel>(viewModel);
        }

        void RunInBackground(ICommand command)
        {
            command.Execute(null);
            // Assumes Execute sets BusyMessage before returning; the 5000 ms limit makes a stuck
            // command fail this assertion instead of hanging the run.
            Assert.True(SpinWait.SpinUntil(() => viewModel.BusyMessage == null, 5000));
        }

        [Fact]
        public void RefreshShowsProgressThenReady()
        {
            // This command is not run in the background, so there is no waiting; the callback
            // captures the progress text shown while the inner command runs.
            new RefreshDataProcessCommand<ConnectionViewModel>(args, new RelayCommand(() => seen.Add(viewModel.Status))).Execute(null);
            Assert.Equal(new[] { "Odświeżanie informacji o konfiguracji" }, seen);
            Assert.Equal("Gotowy", viewModel.Status);
        }

        [Fact]
        public void TestConnectionShowsBusyTextThenEstablished()
        {
            var test = new RelayCommand(() => seen.Add(viewModel.BusyMessage));
            RunInBackground(new TestErpBackroundProcessingCommand<ConnectionViewModel>(viewModel, args, "ERP", test));
            Assert.Equal(new[] { "Test połączenia do ERP" }, seen);
            Assert.Equal("Połączenie do ERP zostało nawiązane", viewModel.Status);
        }

        [Fact]
        public void FailedTestConnectionLeavesErrorInStatus()
        {
            var test = new RelayCommand(() => throw new InvalidOperationException("Brak połączenia"));
            RunInBackground(new TestErpBackroundProcessingCommand<ConnectionViewModel>(viewModel, args, "ERP", test));
            // The exception text is expected to take the place of the success message.
            Assert.Equal("Brak połączenia", viewModel.Status);
        }

        [Fact]
        public void SavePersistsBeforeFinalCommand()
        {
            var persist = new RelayCommand(() => seen.Add("persist: " + viewModel.BusyMessage));
            var final = new RelayCommand(() => seen.Add("final"));
            // final is passed before persist, yet persist must run first, while the busy text is
            // still set.
            RunInBackground(new SaveErpCommand(viewModel, "ERP", new SaveErpConnectionProcessCommand<ConnectionViewModel>(args, "ERP", final, persist)));
            Assert.Equal(new[] { "persist: Zapisywanie danych połączenia do ERP", "final" }, seen);
            Assert.Equal("Dane połączenia do ERP zostały zapisane", viewModel.Status);
        }
    }
}
