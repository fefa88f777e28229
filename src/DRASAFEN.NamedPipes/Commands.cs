/*
 * Gives each pipe command its fixed name string: outbound types pass the name and a target to
 * OutboundCommand, inbound types pass only the name to InboundCommand. A caller creates one per
 * request, adds parameters to Operation.Command.Params, hooks RaiseCommandEvent for the reply and
 * calls Send, as LogsTransferProgress does with DownloadDLFileCommand. The types add no state of
 * their own, so two instances of one type differ only in target and parameters. DetachCommand is
 * the only one that adds behavior, by overriding OnRequest.
 */
namespace DRASAFEN.NamedPipes
{
  // Outbound commands: the name is the class name without "Command", first letter lower-case;
  // the target is the device label, or "DRASAFEN" for the main program itself.

  public class GetDLGroupsCommand : OutboundCommand
  {
    /// <summary>
    /// The string literal, not the class name, is what the base gets; renaming the class alone
    /// leaves the command name as it is.
    /// </summary>
    public GetDLGroupsCommand(string target) : base("getDLGroups", target) { }
  }

  public class GetDLActiveGroupCommand : OutboundCommand
  {
    public GetDLActiveGroupCommand(string target) : base("getDLActiveGroup", target) { }
  }

  public class AddDLGroupsCommand : OutboundCommand
  {
    public AddDLGroupsCommand(string target) : base("addDLGroups", target) { }
  }

  public class DeleteDLGroupsCommand : OutboundCommand
  {
    public DeleteDLGroupsCommand(string target) : base("deleteDLGroups", target) { }
  }

  public class ClearDLGroupsCommand : OutboundCommand
  {
    public ClearDLGroupsCommand(string target) : base("clearDLGroups", target) { }
  }

  public class ResetDLGroupsCommand : OutboundCommand
  {
    public ResetDLGroupsCommand(string target) : base("resetDLGroups", target) { }
  }

  public class GetDRASAFENStatusCommand : OutboundCommand
  {
    public GetDRASAFENStatusCommand(string target) : base("getDRASAFENStatus", target) { }
  }

  public class GetLogListCommand : OutboundCommand
  {
    public GetLogListCommand(string target) : base("getLogList", target) { }
  }

  public class GetDLFileListCommand : OutboundCommand
  {
    public GetDLFileListCommand(string target) : base("getDLFileList", target) { }
  }

  public class ActivateDLGroupCommand : OutboundCommand
  {
    public ActivateDLGroupCommand(string target) : base("activateDLGroup", target) { }
  }

  public class GetPortSettingsCommand : OutboundCommand
  {
    public GetPortSettingsCommand(string target) : base("getPortSettings", target) { }
  }

  public class SetPortSettingsCommand : OutboundCommand
  {
    public SetPortSettingsCommand(string target) : base("setPortSettings", target) { }
  }

  public class ResetDLPortsCommand : OutboundCommand
  {
    public ResetDLPortsCommand(string target) : base("resetDLPorts", target) { }
  }

  public class GetDLFileInfoCommand : OutboundCommand
  {
    public GetDLFileInfoCommand(string target) : base("getDLFileInfo", target) { }
  }

  public class DeleteDLFilesCommand : OutboundCommand
  {
    public DeleteDLFilesCommand(string target) : base("deleteDLFiles", target) { }
  }

  public class RenameDLFileCommand : OutboundCommand
  {
    public RenameDLFileCommand(string target) : base("renameDLFile", target) { }
  }

  /// <summary>
  /// The CF and SD commands come in pairs that differ only in their names, so each card type has
  /// its own format and status request.
  /// </summary>
  public class DoCFCardFormatCommand : OutboundCommand
  {
    public DoCFCardFormatCommand(string target) : base("doCFCardFormat", target) { }
  }

  public class DoSDCardFormatCommand : OutboundCommand
  {
    public DoSDCardFormatCommand(string target) : base("doSDCardFormat", target) { }
  }

  public class GetCFCardStatusCommand : OutboundCommand
  {
    public GetCFCardStatusCommand(string target) : base("getCFCardStatus", target) { }
  }

  public class GetSDCardStatusCommand : OutboundCommand
  {
    public GetSDCardStatusCommand(string target) : base("getSDCardStatus", target) { }
  }

  public class GetFlightRecorderInfoCommand : OutboundCommand
  {
    public GetFlightRecorderInfoCommand(string target) : base("getFlightRecorderInfo", target) { }
  }

  public class SetFlightRecorderInfoCommand : OutboundCommand
  {
    public SetFlightRecorderInfoCommand(string target) : base("setFlightRecorderInfo", target) { }
  }

  public class DownloadDLFileCommand : OutboundCommand
  {
    /// <summary>
    /// LogsTransferProgress sends this with "filename" and "localFolder" parameters, and its reply
    /// is what moves that window on to the next file.
    /// </summary>
    public DownloadDLFileCommand(string target) : base("downloadDLFile", target) { }
  }

  public class HideDLCommand : OutboundCommand
  {
    public HideDLCommand(string target) : base("hideDL", target) { }
  }

  public class GetDevicesCommand : OutboundCommand
  {
    public GetDevicesCommand(string target) : base("getDevices", target) { }
  }

  public class GetPortsCommand : OutboundCommand
  {
    public GetPortsCommand(string target) : base("getPorts", target) { }
  }

  // Inbound commands from the main program.

  public class RefreshCommand : InboundCommand
  {
    /// <summary>
    /// Inbound constructors take no target, unlike the outbound ones above.
    /// </summary>
    public RefreshCommand() : base("refresh") { }
  }

  /// <summary>
  /// Answers OK itself, then the dialogs' pipe takes no more requests.
  /// </summary>
  public class DetachCommand : InboundCommand
  {
    public DetachCommand() : base("detach") { }

    protected override void OnRequest(CommandEventArgs args)
    {
      // Listening is stopped before "OK" is sent, so the stop has already been asked for when the
      // answer goes out.
      StopListening();
      Send("OK");
    }
  }
}
