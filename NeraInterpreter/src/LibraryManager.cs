/*
 * Gives callers one load, look-up and unload API over the platform's native loader, choosing the
 * Windows or the dl functions on each call by the OS platform. On the non-Windows path it keeps
 * its own count of loads per handle. So unloading a handle that was never loaded here, or that was
 * already unloaded as often as it was loaded, returns false without reaching dlclose. Windows
 * calls pass straight through with no counting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace NeraInterpreter.src
{
    /// <summary>
    /// Loads the wrapper library by path, finds its exports and unloads it: LoadLibrary,
    /// GetProcAddress and FreeLibrary on Windows, dlopen, dlsym and dlclose elsewhere. Like
    /// FreeLibrary, the unloader returns false once the library holds no more references.
    /// </summary>
    public static class LibraryManager
    {
        /// <summary>
        /// dlopen flag that resolves all undefined symbols at load time, so a missing symbol fails
        /// the load rather than a later call.
        /// </summary>
        private const int RTLD_NOW = 2;

        private static readonly Dictionary<IntPtr, int> references = new Dictionary<IntPtr, int>();

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        public static IntPtr LibraryLoader(string libraryPath)
        {
            if (string.IsNullOrEmpty(libraryPath))
            {
                return IntPtr.Zero;
            }
            if (IsWindows)
            {
                return LoadLibrary(libraryPath);
            }
            // Lets a Windows-style path name the same file on Unix. The existence check keeps
            // dlopen from searching the system library paths for a bare name, and makes a missing
            // file return IntPtr.Zero.
            string path = libraryPath.Replace('\\', Path.DirectorySeparatorChar);
            IntPtr handle = File.Exists(path) ? dlopen(path, RTLD_NOW) : IntPtr.Zero;
            if (handle != IntPtr.Zero)
            {
                lock (references)
                {
                    // A new handle reads 0 here and is stored as 1. Loading the same file twice
                    // gets dlopen's same handle and stores 2, so the first unload decrements to 1
                    // and still calls dlclose, in step with dlopen's own count.
                    references.TryGetValue(handle, out int count);
                    references[handle] = count + 1;
                }
            }
            return handle;
        }

        public static IntPtr GetProcAddress(IntPtr libraryHandle, string functionName)
        {
            if (libraryHandle == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            return IsWindows ? GetProcAddressWin(libraryHandle, functionName) : dlsym(libraryHandle, functionName);
        }

        public static bool LibraryUnLoader(IntPtr libraryHandle)
        {
            if (libraryHandle == IntPtr.Zero)
            {
                return false;
            }
            if (IsWindows)
            {
                return FreeLibrary(libraryHandle);
            }
            lock (references)
            {
                if (!references.TryGetValue(libraryHandle, out int count) || count == 0)
                {
                    return false;
                }
                if (count == 1)
                {
                    references.Remove(libraryHandle);
                }
                else
                {
                    references[libraryHandle] = count - 1;
                }
            }
            // dlclose returns 0 on success.
            return dlclose(libraryHandle) == 0;
        }

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern IntPtr GetProcAddressWin(IntPtr hModule, string procName);

        [DllImport("kernel32", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string fileName, int flags);

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlsym(IntPtr handle, string symbol);

        [DllImport("libdl.so.2")]
        private static extern int dlclose(IntPtr handle);
    }
}
