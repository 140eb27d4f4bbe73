/*
 * Logs every level once before any handler exists, again under MobileDevice with a printing
 * handler registered, then once more after switching to Close.
 */
#:project ../src/G_Console.csproj

LogEachLevel();

G_Console.RegisterDebugHandler(new PrintHandler());
G_Console.SetState(G_ConsoleState.MobileDevice);
LogEachLevel();

G_Console.SetState(G_ConsoleState.Close);
G_Console.Log("never shown");

static void LogEachLevel()
{
    G_Console.Log("a log");
    G_Console.LogWarning("a warning");
    G_Console.LogError("an error");
    G_Console.LogException(new Exception("an exception"));
}

/// <summary>
/// Echoes forwarded messages with their level.
/// </summary>
class PrintHandler : G_IConsoleHandler
{
    public void ReceivedDebugMsg(G_ConsoleType debugType, string debugMsg)
    {
        Console.WriteLine("Handler got " + debugType + ": " + debugMsg);
    }
}
