/*
 * Compound command wrapping the given refresh command for a status view model; the base gets the
 * ready text, and the progress text is set at construction.
 */
using System.Windows.Input;
using GaltaNorClientConfigUi.Commands;
using GaltaNorClientConfigUiCommon.Infrastructure.Model;


namespace CalveRel.Infrastructure.CompoundCommands
{
  public class RefreshDataProcessCommand<T> : CompoundCommand<T> where T: IStatusViewModel
    {
        public RefreshDataProcessCommand(CommandBasicArgs<T> basicArgs, ICommand refreshCommand)
            : base(basicArgs, "Gotowy", refreshCommand)
        { 
            UpdateProgress("Odświeżanie informacji o konfiguracji");
        }
    }
}
