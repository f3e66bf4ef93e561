/*
 * Turns Hotkey values into X key grabs and runs their handlers on the UI thread. Start opens the
 * connection and the reader thread, and it must come before Register. Register turns the keys into
 * a keycode and modifier mask, grabs that pair once per lock state, and stores the handler under
 * it. The reader thread matches each key press back to that pair with the lock bits dropped.
 * ActiveWindowClass shares the same connection and lock.
 */
using System.Runtime.InteropServices;
using Avalonia.Threading;
using SyncClipboard.Core.Interfaces;
using SyncClipboard.Core.Models.Keyboard;

namespace SyncClipboard.Desktop;

/// <summary>
/// Global hotkeys on X11: XGrabKey on the root window of a display connection of its own (in each CapsLock and
/// NumLock state), whose key presses a thread of its own reads. The connection is used under a lock, so that the
/// error of a refused grab reaches the thread that made it.
/// </summary>
public sealed class X11HotkeyRegistry : IHotkeyRegistry
{
    private const string LibX11 = "libX11.so.6";
    private const int KeyPress = 2, GrabModeAsync = 1;
    private const uint ShiftMask = 1, LockMask = 2, ControlMask = 4, Mod1Mask = 8, Mod2Mask = 16, Mod4Mask = 64;
    /// <summary>
    /// Grabs are made in all four CapsLock/NumLock combinations: Ctrl+Shift (mask 5) becomes 5, 7,
    /// 21 and 23, so the hotkey fires whichever locks are on.
    /// </summary>
    private static readonly uint[] LockStates = [0, LockMask, Mod2Mask, LockMask | Mod2Mask];

    private delegate int XErrorHandler(IntPtr display, IntPtr errorEvent);
    /// <summary>
    /// Kept in a field so the delegate stays alive while Xlib holds the function pointer made from
    /// it.
    /// </summary>
    private readonly XErrorHandler _onError;
    private IntPtr _previousErrorHandler;
    /// <summary>
    /// Set by OnError during Register's XSync and read right after it.
    /// </summary>
    private volatile bool _grabFailed;

    /// <summary>
    /// Keyed by keycode and modifier mask without lock bits; also the lock object for every call on
    /// _display.
    /// </summary>
    private readonly Dictionary<(int KeyCode, uint Modifiers), Action> _handlers = [];
    private IntPtr _display, _root;

    public X11HotkeyRegistry()
    {
        _onError = OnError;
    }

    public void Start()
    {
        // Xlib needs this before any other call for one connection to be used from two threads.
        XInitThreads();
        _display = XOpenDisplay(IntPtr.Zero);
        if (_display == IntPtr.Zero)
            throw new InvalidOperationException("Cannot open the X display.");
        _root = XDefaultRootWindow(_display);
        // Background thread, so it does not keep the process alive at exit; it never returns.
        new Thread(ReadEvents) { IsBackground = true, Name = nameof(X11HotkeyRegistry) }.Start();
    }

    public bool Register(Hotkey hotkey, Action handler)
    {
        var grab = Grab(hotkey);
        // Keycode 0 means no non-modifier key or a keysym with no key on this keyboard, e.g.
        // Ctrl+Shift alone; nothing is grabbed.
        if (grab.KeyCode == 0)
            return false;
        lock (_handlers)
        {
            // Another client's grab of the key fails with BadAccess, which only the error handler hears.
            _grabFailed = false;
            // The handler is swapped in only around these grabs; XSync waits for the server's
            // replies so any error arrives before the old handler is restored.
            _previousErrorHandler = XSetErrorHandler(Marshal.GetFunctionPointerForDelegate(_onError));
            foreach (var state in LockStates)
                XGrabKey(_display, grab.KeyCode, grab.Modifiers | state, _root, false, GrabModeAsync, GrabModeAsync);
            XSync(_display, false);
            XSetErrorHandler(_previousErrorHandler);
            if (_grabFailed)
            {
                // Ungrabs whichever of the four lock states did succeed, so no partial grab is
                // left behind.
                Unregister(hotkey);
                return false;
            }
            // Registering the same combination again replaces its handler.
            _handlers[grab] = handler;
            return true;
        }
    }

    public void Unregister(Hotkey hotkey)
    {
        lock (_handlers)
        {
            var grab = Grab(hotkey);
            foreach (var state in LockStates)
                XUngrabKey(_display, grab.KeyCode, grab.Modifiers | state, _root);
            // XFlush sends the ungrabs without waiting for a reply; for an unknown combination
            // Remove does nothing.
            XFlush(_display);
            _handlers.Remove(grab);
        }
    }

    public string? ActiveWindowClass()
    {
        lock (_handlers)
        {
            var property = XInternAtom(_display, "_NET_ACTIVE_WINDOW", false);
            // Reads one window id from the root's _NET_ACTIVE_WINDOW property; a non-zero status
            // means the read failed.
            if (XGetWindowProperty(_display, _root, property, 0, 1, false, IntPtr.Zero, out _, out _, out var count, out _, out var data) != 0)
                return null;
            var window = count > 0 ? Marshal.ReadIntPtr(data) : IntPtr.Zero;
            XFree(data);
            if (window == IntPtr.Zero || XGetClassHint(_display, window, out var hint) == 0)
                return null;
            // Returns the class name, the second string of the class hint; both strings are
            // allocated by Xlib and freed here.
            var windowClass = Marshal.PtrToStringAnsi(hint.ResClass);
            XFree(hint.ResName);
            XFree(hint.ResClass);
            return windowClass;
        }
    }

    private int OnError(IntPtr display, IntPtr errorEvent)
    {
        // Errors on any other connection go on to the handler that was installed before.
        if (display == _display)
            _grabFailed = true;
        else
            Marshal.GetDelegateForFunctionPointer<XErrorHandler>(_previousErrorHandler)(display, errorEvent);
        // Xlib ignores the return value.
        return 0;
    }

    private void ReadEvents()
    {
        var connection = new PollFd { Fd = XConnectionNumber(_display), Events = 1 };
        while (true)
        {
            // Waits outside the lock; the timeout picks up events that another thread's call read from the connection.
            poll(ref connection, 1, 200);
            lock (_handlers)
            {
                // Drains every queued event under the lock, since XNextEvent would block on an
                // empty queue.
                while (XPending(_display) > 0)
                {
                    XNextEvent(_display, out var e);
                    // Lock bits are masked off, so a press with CapsLock on (state 5|2 = 7) still
                    // finds the handler stored under 5.
                    if (e.Type == KeyPress && _handlers.TryGetValue((e.KeyCode, e.State & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask)), out var handler))
                        Dispatcher.UIThread.Post(handler);
                }
            }
        }
    }

    /// <summary>
    /// Ors every modifier into the mask. Each non-modifier key with a keysym name overwrites the
    /// keycode, so the last one decides. XKeysymToKeycode gives 0 for a keysym with no key.
    /// </summary>
    private (int KeyCode, uint Modifiers) Grab(Hotkey hotkey)
    {
        uint modifiers = 0;
        var keyCode = 0;
        foreach (var key in hotkey.Keys)
        {
            var mask = ModifierMask(key);
            if (mask != 0)
                modifiers |= mask;
            else if (KeysymName(key) is { } name)
                keyCode = XKeysymToKeycode(_display, XStringToKeysym(name));
        }
        return (keyCode, modifiers);
    }

    private static uint ModifierMask(Key key) => key switch
    {
        Key.LeftCtrl or Key.RightCtrl => ControlMask,
        Key.LeftShift or Key.RightShift => ShiftMask,
        Key.LeftAlt or Key.RightAlt => Mod1Mask,
        Key.LWin or Key.RWin => Mod4Mask,
        _ => 0,
    };

    /// <summary>
    /// X keysym names: A gives a, D5 gives 5, NumPad7 gives KP_7, Multiply gives KP_Multiply,
    /// PageUp gives Prior. The range arms depend on the member order in Key.
    /// </summary>
    private static string? KeysymName(Key key) => key switch
    {
        >= Key.A and <= Key.Z => key.ToString().ToLowerInvariant(),
        >= Key.D0 and <= Key.D9 => key.ToString()[1..],
        >= Key.NumPad0 and <= Key.NumPad9 => $"KP_{key.ToString()[^1]}",
        Key.Multiply or Key.Add or Key.Subtract or Key.Decimal or Key.Divide => $"KP_{key}",
        (>= Key.F1 and <= Key.F24) or Key.Up or Key.Down or Key.Left or Key.Right or Key.Escape or Key.Tab
            or Key.Delete or Key.Insert or Key.Home or Key.End or Key.Pause => key.ToString(),
        Key.Enter => "Return",
        Key.Space => "space",
        Key.Back => "BackSpace",
        Key.PageUp => "Prior",
        Key.PageDown => "Next",
        Key.Apps => "Menu",
        Key.CapsLock => "Caps_Lock",
        Key.NumLock => "Num_Lock",
        Key.Scroll => "Scroll_Lock",
        Key.PrintScreen => "Print",
        Key.OemSemicolon => "semicolon",
        Key.OemPlus => "equal",
        Key.OemComma => "comma",
        Key.OemMinus => "minus",
        Key.OemPeriod => "period",
        Key.OemQuestion => "slash",
        Key.OemTilde => "grave",
        Key.OemOpenBrackets => "bracketleft",
        Key.OemPipe => "backslash",
        Key.OemCloseBrackets => "bracketright",
        Key.OemQuotes => "apostrophe",
        Key.OemBackslash => "less",
        _ => null,
    };

    // The fields of XKeyEvent that are read, at their offsets in the 64-bit XEvent union.
    [StructLayout(LayoutKind.Explicit, Size = 192)]
    private struct XKeyEvent
    {
        [FieldOffset(0)] public int Type;
        [FieldOffset(80)] public uint State;
        [FieldOffset(84)] public int KeyCode;
    }

    /// <summary>
    /// Matches struct pollfd: a descriptor, the events waited for and those that occurred.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct PollFd
    {
        public int Fd;
        public short Events;
        public short Revents;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct XClassHint
    {
        public IntPtr ResName;
        public IntPtr ResClass;
    }

    [DllImport(LibX11)] private static extern int XInitThreads();
    [DllImport(LibX11)] private static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport(LibX11)] private static extern IntPtr XDefaultRootWindow(IntPtr display);
    [DllImport(LibX11)] private static extern IntPtr XSetErrorHandler(IntPtr handler);
    [DllImport(LibX11)] private static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr grabWindow, bool ownerEvents, int pointerMode, int keyboardMode);
    [DllImport(LibX11)] private static extern int XUngrabKey(IntPtr display, int keycode, uint modifiers, IntPtr grabWindow);
    [DllImport(LibX11)] private static extern int XSync(IntPtr display, bool discard);
    [DllImport(LibX11)] private static extern int XFlush(IntPtr display);
    [DllImport("libc")] private static extern int poll(ref PollFd fds, nuint count, int timeout);
    [DllImport(LibX11)] private static extern int XConnectionNumber(IntPtr display);
    [DllImport(LibX11)] private static extern int XPending(IntPtr display);
    [DllImport(LibX11)] private static extern int XNextEvent(IntPtr display, out XKeyEvent e);
    [DllImport(LibX11)] private static extern IntPtr XStringToKeysym(string name);
    /// <summary>
    /// Xlib's KeyCode is one byte.
    /// </summary>
    [DllImport(LibX11)] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
    [DllImport(LibX11)] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
    [DllImport(LibX11)] private static extern int XGetWindowProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr offset, IntPtr length, bool delete, IntPtr type,
        out IntPtr actualType, out int actualFormat, out IntPtr count, out IntPtr bytesAfter, out IntPtr data);
    [DllImport(LibX11)] private static extern int XGetClassHint(IntPtr display, IntPtr window, out XClassHint hint);
    [DllImport(LibX11)] private static extern int XFree(IntPtr data);
}
