// Stand-in for the config-UI framework's common types, which can't be had here: only the members
// that this project uses.
using System.Windows.Input;

namespace GaltaNorClientConfigUiCommon.Infrastructure.Model
{
    public interface IStatusViewModel
    {
        string Status { get; set; }
    }

    /// <summary>BusyMessage is null while the screen is not busy.</summary>
    public interface IScreenViewModel
    {
        string BusyMessage { get; set; }
    }
}

namespace GaltaNorClientConfigUiCommon.Infrastructure.Commands
{
    public interface ICompoundCommand : ICommand
    {
    }
}
