using System;
using System.Runtime.InteropServices;

namespace SpringProxAPI
{
    /// <summary>
    /// Binds springprox.dll, the library of the SpringProx readers. The class is abstract and
    /// holds only static members. Its entries take and give UTF-16 text.
    /// </summary>
    public abstract class SPROX
    {
        [DllImport("springprox.dll", EntryPoint = "SPROX_GetLibraryW", CharSet = CharSet.Unicode)]
        private static extern Int16 GetLibraryW(
            char[] szText,
            UInt16 wLen);

        public static String GetLibrary()
        {
            char[] szText = new char[255];
            return TextOrError(szText, GetLibraryW(szText, 255));
        }

        /// <summary>
        /// A null device lets the library find the reader. Gives 0 once the reader is open, else
        /// an error code for GetErrorMessage.
        /// </summary>
        [DllImport("springprox.dll", EntryPoint = "SPROX_ReaderOpenW", CharSet = CharSet.Unicode)]
        public static extern Int16 ReaderOpen(
            String szDevice);

        [DllImport("springprox.dll", EntryPoint = "SPROX_ReaderClose", CharSet = CharSet.Unicode)]
        public static extern Int16 ReaderClose();

        [DllImport("springprox.dll", EntryPoint = "SPROX_ReaderGetFirmwareW", CharSet = CharSet.Unicode)]
        private static extern Int16 ReaderGetFirmwareW(
            char[] szText,
            UInt16 wLen);

        public static String ReaderGetFirmware()
        {
            char[] szText = new char[255];
            return TextOrError(szText, ReaderGetFirmwareW(szText, 255));
        }

        /// <summary>
        /// The text up to its terminating NUL when the call succeeded, else the error's text.
        /// </summary>
        private static String TextOrError(char[] szText, Int16 status)
        {
            if (status != 0) return GetErrorMessage(status);
            return new String(szText, 0, Array.IndexOf(szText, '\0'));
        }

        [DllImport("springprox.dll", EntryPoint = "SPROX_GetErrorMessageW", CharSet = CharSet.Unicode)]
        private static unsafe extern char* GetErrorMessageW(
            Int16 status);

        public static unsafe String GetErrorMessage(
            Int16 status)
        {
            // The text stays in the library's memory and is not freed here.
            return new String(GetErrorMessageW(status));
        }
    }
}
