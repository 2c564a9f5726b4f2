using System;
using System.Runtime.InteropServices;

namespace CALDEMEX.Evolution.LorveNix.Chapter13.Pinvoke
{
    class StartupSoundPlayer
    {
        // Entry marked extern and decorated with the DllImport attribute
        // which allows this method to be accessed from the external C DLL.
        [DllImport("c:\\windows\\system32\\winmm.dll",
            EntryPoint="sndPlaySoundA",
            SetLastError=true,
            CallingConvention=CallingConvention.StdCall)]
        public static extern int sndPlaySoundA(
            string pszSound,
            uint fuSound);

        [STAThread]
        static void Main(string[] args)
        {
            sndPlaySoundA(
                "C:\\windows\\media\\Windows XP Startup.wav",
                0);
        }
    }
}
