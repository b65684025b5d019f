using System;
using System.Diagnostics;
using System.Linq;

namespace AnimalDrug
{
    internal class keyboardtProcess
    {
        public static void keyStart()
        {
            // Process names omit ".exe", so "ScreenKey" matches the helper started below; any
            // running copy skips launching.
            if (Process.GetProcessesByName("ScreenKey").ToList().Count == 0)
            {
                // Path depends on the current directory, not the executable's folder.
                System.Diagnostics.Process.Start(Environment.CurrentDirectory + "\\ScreenKey.exe");
            }
        }
    }
}
