using System;
using System.Diagnostics;
using System.IO;

namespace Facilities.classes
{
    public static class ArquivoTemporario
    {
        /// <summary>
        /// Writes a file to the temporary folder and opens it with the system's viewer for its type:
        /// the shell on Windows, xdg-open elsewhere.
        /// </summary>
        public static void Abre(string nome, Action<string> grava)
        {
            string caminho = Path.Combine(Path.GetTempPath(), $"{DateTime.Now:yyyyMMddHHmmssfff}_{string.Concat(nome.Split(Path.GetInvalidFileNameChars()))}");
            grava(caminho);
            Process.Start(Environment.OSVersion.Platform == PlatformID.Win32NT
                ? new ProcessStartInfo(caminho) { UseShellExecute = true }
                : new ProcessStartInfo("xdg-open", $"\"{caminho}\"") { UseShellExecute = false });
        }
    }
}
