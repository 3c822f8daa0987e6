/*
 * Finds the application name, using a default unless an app_name.ini file beside the executable
 * supplies one. It reads the app_name key of that file's global section through a Win32 call. The
 * class also declares Win32 file read and write imports and a fixed-size file record struct.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.IO.Compression;

class dot_net_host {

    /// <summary>
    /// Text is held inline in fixed-size char arrays, so the struct carries no references.
    /// </summary>
    public unsafe struct file_info_w_t {
        public fixed char method[8];
        public uint position;
        public uint compsize;
        public uint filesize;
        public uint timestamp;
        public fixed char path[200];
        public fixed char filename[200];
        public uint crc;
    }

    static IntPtr pipe = IntPtr.Zero;

    [DllImport("kernel32")]
    private static extern IntPtr CreateFile(string file_name, uint desired_access, uint shared_mode, IntPtr sec, uint creation, uint flags, IntPtr template);

    [DllImport("kernel32")]
    private static extern int ReadFile(IntPtr port, IntPtr buf, uint s, IntPtr nobtr, IntPtr over);

    [DllImport("kernel32")]
    private static extern int WriteFile(IntPtr port, IntPtr Buf, uint s, IntPtr nob, IntPtr over);

    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string app_name, string key, string def, System.Text.StringBuilder ret_str, int size, string file);

    public static string get_app_name() {
        string ret = "TOMATO_PLAYER";
        // Trimming then adding one backslash avoids a doubled separator: "C:\app\" becomes
        // "C:\app\app_name.ini".
        string path = AppContext.BaseDirectory.TrimEnd('\\');
        path += "\\app_name.ini";
        if (!File.Exists(path)) {
            return ret;
        }
        System.Text.StringBuilder sb = new StringBuilder(1024);
        // Values longer than 1023
        // characters are cut short.
        dot_net_host.GetPrivateProfileString("global", "app_name", ret, sb, 1024, path);
        // When the section or key is absent, sb holds the default, because ret is passed as the
        // fallback.
        return sb.ToString();
    }

}
