using System.Windows;
using Selmetra.Dms.Starter.Properties;

namespace Selmetra.Dms.Starter
{
    /// <summary>
    /// Values start at 1 so an unset default of 0 matches neither member.
    /// </summary>
    public enum Architecture
    {
        Bit32 = 1,
        Bit64 = 2,
    }

    enum DmsLanguage
    {
        Eng,
        Deu,
        Fra,
        Nld
    }
}
