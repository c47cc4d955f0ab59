/*
 * Creates Windows shortcut files through the WScript.Shell COM object, which is obtained once by
 * ProgID and kept in static fields. Each shorter Create overload passes an empty string for its
 * next missing argument. The chain ends at the eight-argument overload. That overload asks the
 * shell object for a shortcut through late-bound reflection and casts the result to a locally
 * declared dual interface. It then sets only the properties given non-empty values and saves.
 */
using System;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1
{
    public static class NewShortcut
    {
        /// <summary>
        /// The GUID and DispIds describe the shell's shortcut object, and the cast after
        /// CreateShortcut depends on them. Each member is reached by its DispId.
        /// </summary>
        [ComImport, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
        private interface IWshShortcut
        {
            [DispId(0)]
            string FullName { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

            [DispId(1000)]
            string Arguments { [DispId(1000)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

            [DispId(1001)]
            string Description { [DispId(1001)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1001)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

            [DispId(1002)]
            string Hotkey { [DispId(1002)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1002)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

            [DispId(1003)]
            string IconLocation { [DispId(1003)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

            /// <summary>
            /// Only a setter is declared, so the relative path can be assigned but never read back
            /// through this interface.
            /// </summary>
            [DispId(1004)]
            string RelativePath { [DispId(1004)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

            [DispId(1005)]
            string TargetPath { [DispId(1005)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1005)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

            [DispId(1006)]
            int WindowStyle { [DispId(1006)] get; [DispId(1006)] [param: In] set; }

            [DispId(1007)]
            string WorkingDirectory { [DispId(1007)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1007)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

            [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(2000)]
            void Load([In, MarshalAs(UnmanagedType.BStr)] string PathLink);

            [DispId(2001)]
            void Save();
        }

        /// <summary>
        /// These initializers run once, on first use of the class. If the ProgID is not registered,
        /// GetTypeFromProgID returns null, CreateInstance then throws, and the class fails to
        /// initialize.
        /// </summary>
        private static Type SType = Type.GetTypeFromProgID("WScript.Shell");
        private static object SShell = Activator.CreateInstance(SType);

        /// <summary>
        /// Every omitted argument becomes an empty string. For example, Create("a.lnk") reaches the
        /// full overload with seven empty strings, so no property is set before Save.
        /// </summary>
        public static void Create(string name)
        {
            Create(name, "");
        }

        public static void Create(string name, string targetPath)
        {
            Create(name, targetPath, "");
        }

        public static void Create(string name, string targetPath, string description)
        {
            Create(name, targetPath, description, "");
        }

        public static void Create(string name, string targetPath, string description, string arguments)
        {
            Create(name, targetPath, description, arguments, "");
        }

        public static void Create(string name, string targetPath, string description, string arguments, string workingDir)
        {
            Create(name, targetPath, description, arguments, workingDir, "");
        }

        public static void Create(string name, string targetPath, string description, string arguments, string workingDir, string hotkey)
        {
            Create(name, targetPath, description, arguments, workingDir, hotkey, "");
        }

        public static void Create(string name, string targetPath, string description, string arguments, string workingDir, string hotkey, string iconPath)
        {
            Create(name, targetPath, description, arguments, workingDir, hotkey, iconPath, "");
        }

        public static void Create(string name, string targetPath, string description, string arguments, string workingDir, string hotkey, string iconPath, string relativePath)
        {
            // The name is passed to the shell's CreateShortcut as the shortcut file path. The
            // returned object is cast to the interface above.
            IWshShortcut shortcut = (IWshShortcut)SType.InvokeMember("CreateShortcut", System.Reflection.BindingFlags.InvokeMethod, null, SShell, new object[] { name });

            // Each property is assigned only for a non-null, non-empty argument. This overload
            // therefore cannot set a property to an empty value.
            if (!string.IsNullOrEmpty(targetPath))
            {
                shortcut.TargetPath = targetPath;
            }

            if (!string.IsNullOrEmpty(description))
            {
                shortcut.Description = description;
            }

            if (!string.IsNullOrEmpty(arguments))
            {
                shortcut.Arguments = arguments;
            }

            if (!string.IsNullOrEmpty(workingDir))
            {
                shortcut.WorkingDirectory = workingDir;
            }

            if (!string.IsNullOrEmpty(hotkey))
            {
                shortcut.Hotkey = hotkey;
            }

            if (!string.IsNullOrEmpty(iconPath))
            {
                shortcut.IconLocation = iconPath;
            }

            if (!string.IsNullOrEmpty(relativePath))
            {
                shortcut.RelativePath = relativePath;
            }

            // Only this call writes the shortcut to disk. The assignments before it only change
            // the in-memory object.
            shortcut.Save();
        }
    }
}
