/*
 * Compound command running the given test command, with null passed as the first command and a
 * message that joins two resource strings around the system name, separated by spaces.
 */
using System.Windows.Input;
using GaltaNorClientConfigUi.Commands;
using GaltaNorClientConfigUiCommon.Infrastructure.Model;
using CalveRel.Resources;

namespace CalveRel.Infrastructure.CompoundCommands
{
    public class TestErpConnectionProcessCommand<T> : CompoundCommand<T> where T:IStatusViewModel
{
        public TestErpConnectionProcessCommand(CommandBasicArgs<T> basicArgs, string systemName, ICommand testCommand)
            : base(basicArgs, Strings.ConnectionTo + " " + systemName + " " + Strings.IsEstablished, null, testCommand)
        { }
    }
}
