using System;
using System.Collections.Generic;

namespace GlobalParas
{
    /// <summary>
    /// Values shared by the floating-bar dialogs and the covers.
    /// </summary>
    public static class publicPro
    {
        public static double FloatWinButtonWidth = 48;
        public static double FloatWinButtonHeight = 48;
        public static List<FloatWinPen> FloatWinPens = new List<FloatWinPen> { new FloatWinPen() };

        /// <summary>
        /// "XP" on Windows XP (NT 5.x), otherwise the system's version string.
        /// </summary>
        public static string opSystem = Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5
            ? "XP" : Environment.OSVersion.VersionString;
    }

    public class FloatWinPen
    {
        public double ButtonWidth = 48;
        public double ButtonHeight = 48;
    }
}
