#:project ../src/G_Console.csproj

G_Console.Log("a log");
G_Console.LogWarning("a warning");
G_Console.LogError("an error");
G_Console.LogException(new Exception("an exception"));

G_Console.RegisterDebugHandler(new PrintHandler());
G_Console.SetState(G_ConsoleState.MobileDevice);
G_Console.Log("a log");
G_Console.LogWarning("a warning");
G_Console.LogError("an error");
G_Console.LogException(new Exception("an exception"));

G_Console.SetState(G_ConsoleState.Close);
G_Console.Log("never shown");

class PrintHandler : G_IConsoleHandler
{
    public void ReceivedDebugMsg(G_ConsoleType debugType, string debugMsg)
    {
        Console.WriteLine("Handler got " + debugType + ": " + debugMsg);
    }
}
