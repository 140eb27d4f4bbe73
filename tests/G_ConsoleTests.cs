/*
 * Checks how G_Console routes each log level by state: Open writes to UnityEngine.Debug, captured
 * by redirecting Console output and error, MobileDevice forwards to every registered handler
 * instead, and Close drops everything. The test class is itself a handler that records what it
 * receives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class G_ConsoleTests : G_IConsoleHandler
{
    private readonly List<string> _received = new List<string>();

    public G_ConsoleTests()
    {
        // xUnit makes a new instance per test while G_Console registrations are static, so this
        // clears handlers left by earlier tests.
        G_Console.ReleaseAllDebugHandler();
    }

    public void ReceivedDebugMsg(G_ConsoleType debugType, string debugMsg)
    {
        // Records entries such as Log: a, letting tests compare exact order.
        _received.Add(debugType + ": " + debugMsg);
    }

    private static (string, string) LogEachLevel()
    {
        var output = new StringWriter();
        var error = new StringWriter();
        // UnityEngine.Debug writes through these process-wide writers, so the pair returned holds
        // all four calls' output and error.
        Console.SetOut(output);
        Console.SetError(error);
        G_Console.Log("a");
        G_Console.LogWarning("b");
        G_Console.LogError("c");
        G_Console.LogException(new InvalidOperationException("d"));
        return (output.ToString(), error.ToString());
    }

    [Fact]
    public void OpenSendsEachLevelToTheUnityConsoleOnly()
    {
        G_Console.SetState(G_ConsoleState.Open);
        G_Console.RegisterDebugHandler(this);
        var (output, error) = LogEachLevel();
        string n = Environment.NewLine;
        Assert.Equal("a" + n + "Warning: b" + n, output);
        // The unthrown exception prints as type and message without a stack trace.
        Assert.Equal("Error: c" + n + "System.InvalidOperationException: d" + n, error);
        Assert.Empty(_received);
    }

    [Fact]
    public void MobileDeviceSendsEachLevelToEveryHandlerInstead()
    {
        // Its constructor releases all handlers too, but before either registration below.
        var other = new G_ConsoleTests();
        G_Console.SetState(G_ConsoleState.MobileDevice);
        G_Console.RegisterDebugHandler(this);
        G_Console.RegisterDebugHandler(other);
        Assert.Equal(("", ""), LogEachLevel());
        string[] expected = { "Log: a", "Warning: b", "Error: c", "Exception: d" };
        Assert.Equal(expected, _received);
        Assert.Equal(expected, other._received);
    }

    [Fact]
    public void CloseSendsNothing()
    {
        G_Console.SetState(G_ConsoleState.Close);
        G_Console.RegisterDebugHandler(this);
        Assert.Equal(("", ""), LogEachLevel());
        Assert.Empty(_received);
    }

    [Fact]
    public void HandlersAreRegisteredOnceAndReleased()
    {
        G_Console.SetState(G_ConsoleState.MobileDevice);
        G_Console.RegisterDebugHandler(this);
        // The duplicate registration must not cause a second delivery.
        G_Console.RegisterDebugHandler(this);
        G_Console.Log("once");
        Assert.True(G_Console.ReleaseDebugHandler(this));
        Assert.False(G_Console.ReleaseDebugHandler(this));
        G_Console.Log("released");
        G_Console.RegisterDebugHandler(this);
        G_Console.ReleaseAllDebugHandler();
        G_Console.Log("all released");
        Assert.Equal(new[] { "Log: once" }, _received);
    }
}
