/*
 * Lists the keys hotkeys are built from. JSON stores each key by its member name, so renaming a
 * member breaks saved values. The X11 registry's range checks rely on the order of A–Z, D0–D9,
 * NumPad0–9 and F1–F24.
 */
using System.Text.Json.Serialization;

namespace SyncClipboard.Core.Models.Keyboard;

/// <summary>A key of the keyboard, whatever the platform reports it as.</summary>
[JsonConverter(typeof(JsonStringEnumConverter<Key>))]
public enum Key
{
    None,
    A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
    D0, D1, D2, D3, D4, D5, D6, D7, D8, D9,
    NumPad0, NumPad1, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9,
    Multiply, Add, Subtract, Decimal, Divide,
    F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
    F13, F14, F15, F16, F17, F18, F19, F20, F21, F22, F23, F24,
    Up, Down, Left, Right,
    Enter, Escape, Tab, Space, Back, Delete, Insert,
    Home, End, PageUp, PageDown,
    LeftCtrl, RightCtrl, LeftShift, RightShift, LeftAlt, RightAlt, LWin, RWin, Apps,
    CapsLock, NumLock, Scroll, PrintScreen, Pause,
    OemSemicolon, OemPlus, OemComma, OemMinus, OemPeriod, OemQuestion, OemTilde,
    OemOpenBrackets, OemPipe, OemCloseBrackets, OemQuotes, OemBackslash,
}
