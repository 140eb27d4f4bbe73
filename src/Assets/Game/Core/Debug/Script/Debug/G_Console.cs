/*
 * Routes log, error, exception and warning messages by one static state shared by every caller. In
 * MobileDevice state, each registered handler gets the message as text, tagged with its kind. In
 * Open state, the message goes to Unity's Debug log instead. In Close state, it is dropped. The
 * handler list is also static, so a registration lasts until it is released or cleared.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public sealed class G_Console  {

    private static List<G_IConsoleHandler> _handlers = new List<G_IConsoleHandler>();
    /// <summary>
    /// Starts as Open, so messages go to Unity's log until SetState is called.
    /// </summary>
    private static G_ConsoleState _state = G_ConsoleState.Open;

    public static void SetState(G_ConsoleState state)
    {
        _state = state;
    }

    public static void RegisterDebugHandler<T>(T debugHandler) where T : G_IConsoleHandler
    {
        // The Contains check keeps a handler from being added twice, so it gets one call per
        // message.
        if(!_handlers.Contains(debugHandler))
        {
            _handlers.Add(debugHandler);
        }
    }

    public static bool ReleaseDebugHandler<T>(T debugHandler) where T : G_IConsoleHandler
    {
        // Returns false when the handler was never registered.
        return _handlers.Remove(debugHandler);
    }

    public static void ReleaseAllDebugHandler()
    {
        _handlers.Clear();
    }

    public static void Log(object message)
    {
        // Close matches neither branch, so the message is discarded.
        if (_state == G_ConsoleState.MobileDevice) {
            foreach (G_IConsoleHandler handler in _handlers)
            {
                // A null message throws NullReferenceException on ToString in this state only.
                handler.ReceivedDebugMsg(G_ConsoleType.Log, message.ToString());
            }
        }
        else if(_state == G_ConsoleState.Open)
        {
            Debug.Log(message);
        }

    }

    public static void LogError(object message)
    {
        if (_state == G_ConsoleState.MobileDevice)
        {
            foreach (G_IConsoleHandler handler in _handlers)
            {
                handler.ReceivedDebugMsg(G_ConsoleType.Error, message.ToString());
            }
        }
        else if(_state == G_ConsoleState.Open)
        {
            Debug.LogError(message);
        }
    }

    public static void LogException(Exception exception)
    {
        if (_state == G_ConsoleState.MobileDevice)
        {
            foreach (G_IConsoleHandler handler in _handlers)
            {
                // Handlers get only the exception's Message, without its type or stack trace,
                // unlike the Debug.LogException path.
                handler.ReceivedDebugMsg(G_ConsoleType.Exception, exception.Message);
            }
        }
        else if (_state == G_ConsoleState.Open)
        {
            Debug.LogException(exception);
        }
    }

    public static void LogWarning(object message)
    {
        if (_state == G_ConsoleState.MobileDevice)
        {
            foreach (G_IConsoleHandler handler in _handlers)
            {
                handler.ReceivedDebugMsg(G_ConsoleType.Warning, message.ToString());
            }
        }
        else if (_state == G_ConsoleState.Open)
        {
            Debug.LogWarning(message);
        }
    }
}

public enum G_ConsoleState
{
    Close,
    Open,
    MobileDevice
}

public enum G_ConsoleType
{
    Log,
    Error,
    Exception,
    Warning
}
