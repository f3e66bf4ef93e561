/*
 * Theme choices: follow the system, or force light or dark.
 */
namespace SyncClipboard.Core.Models;

public enum ThemeType
{
    System,
    Light,
    Dark,
}
