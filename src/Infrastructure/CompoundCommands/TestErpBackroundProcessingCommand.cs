/*
 * Background command for a view model that is both a screen and a status model; it wraps the test
 * command in a TestErpConnectionProcessCommand and labels the work with the system name appended.
 */
using GaltaNorClientConfigUi.Wpf;
using GaltaNorClientConfigUiCommon.Infrastructure.Model;

namespace CalveRel.Infrastructure.CompoundCommands
{
    public class TestErpBackroundProcessingCommand <T>:BackroundProcessingCommand where T:IScreenViewModel,IStatusViewModel
    {
        public TestErpBackroundProcessingCommand(T viewModel, GaltaNorClientConfigUi.Commands.CommandBasicArgs<T> basicArgs, string systemName, System.Windows.Input.ICommand testCommand) :
            base(viewModel, "Test połączenia do " + systemName, new TestErpConnectionProcessCommand<T>(basicArgs, systemName, testCommand))
        { }

    }
}
