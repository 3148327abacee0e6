/*
 * Declares two kernel32 imports: one loads a native library by file name, the other finds an
 * exported function in it by name.
 */
using System;
using System.Runtime.InteropServices;

namespace ConfiguradorSATW
{
    static class NativeMethods
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr LoadLibrary(string nomeArquivo);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr GetProcAddress(IntPtr modulo, string nomeFuncao);
    }
}
