/// <summary>
/// Receives messages, with their kind, that G_Console forwards in MobileDevice state.
/// </summary>
public interface G_IConsoleHandler
{
    void ReceivedDebugMsg(G_ConsoleType debugType, string debugMsg);
}
