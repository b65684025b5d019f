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
                // The helper sits in the executable's folder, whatever the current directory is.
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\ScreenKey.exe");
            }
        }
    }
}
