/*
 * An outbound named-pipe command of kind "help" sent to a named target.
 */
using DRASAFEN.NamedPipes;

namespace DRASAFEN.Dialogs.Options
{
    public class HelpCommand : OutboundCommand
    {
        public HelpCommand(string targetName)
            : base("help", targetName)
        {
        }
    }
}
