/*
 * Background processing command that runs the given compound save command, its text being the
 * connection-save resource with the placeholder replaced by the system display name.
 */
using GaltaNorClientConfigUi.Wpf;
using GaltaNorClientConfigUiCommon.Infrastructure.Commands;
using GaltaNorClientConfigUiCommon.Infrastructure.Model;
using CalveRel.Resources;

namespace CalveRel.Infrastructure.CompoundCommands
{
    public class SaveErpCommand:BackroundProcessingCommand
    {
        public SaveErpCommand(IScreenViewModel viewModel, string domainSystemDisplayName, ICompoundCommand saveCommand) :
            base(viewModel,Strings.ConnectionDataSave.Replace("%%DomainSystemDisplayName%%",domainSystemDisplayName),saveCommand) { }
    }
}
