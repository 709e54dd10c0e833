using System.Windows.Input;
using GaltaNorClientConfigUi.Commands;
using GaltaNorClientConfigUiCommon.Infrastructure.Model;
using CalveRel.Resources;

namespace CalveRel.Infrastructure.CompoundCommands
{
    public class SaveErpConnectionProcessCommand<T>:CompoundCommand<T> where T : IStatusViewModel
    {
        /// <summary>
        /// The success message names the system via the "%%DomainSystemDisplayName%%" placeholder;
        /// finalCommand and persistCommand are passed to the base in that order.
        /// </summary>
        public SaveErpConnectionProcessCommand(CommandBasicArgs<T> basicArgs, string systemName, ICommand finalCommand, ICommand persistCommand) :
            base(basicArgs,Strings.ConnectionDataSaveWasSaved.Replace("%%DomainSystemDisplayName%%",systemName),finalCommand,persistCommand)
        { }
    }
}
