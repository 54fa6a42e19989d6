// Stand-in for the host's SDK CS_CommonAPI, which no registry serves. It holds only the members
// that the plug-in and the example host call, written from those callers. The host's service that
// drives the charger is not rebuilt: C_Client writes what it would send to standard output.
using Microsoft.Win32;
using System;
using System.Windows.Controls;

namespace CS_CommonAPI
{
    #region -- Plug-in interface --
    /// <summary>
    /// Takes the data a plug-in hands back to the host.
    /// </summary>
    public delegate void CommandHandler(byte[] Data);

    public interface IPlugin_UI
    {
        void ComponentID(int ID);
        string ComponentName();
        string[] FeatureName();
        string[] DisplayName();
        int MainEntry();
        void MapToContent(string DisplayName, Grid Grid_Content);
        void Release();
        void Transfer_StructData(Struct_PlatformInfo PlatformInfo);
        byte[] Transfer_Command(byte[] SourceData);
        void Transfer_ToUI(CommandHandler FeedBackHandler);
    }

    public struct Struct_PlatformInfo
    {
        public uint OS_LCID;
        public bool IsPrestige;
    }

    public enum E_PLID
    {
        zh_TW_2052 = 2052,
    }

    public enum E_Plugin_Status
    {
        Single_Run_GUI,
    }
    #endregion

    #region -- Helpers --
    public static class C_API
    {
        /// <summary>
        /// 0 when the Length bytes from Offset are the same in both arrays; 1 when they differ or
        /// either array is too short.
        /// </summary>
        public static int CompareBytes(byte[] Source, byte[] Target, int Offset, int Length)
        {
            if (Source.Length < Offset + Length || Target.Length < Offset + Length)
                return 1;

            for (int i = Offset; i < Offset + Length; i++)
            {
                if (Source[i] != Target[i])
                    return 1;
            }
            return 0;
        }
    }

    public static class C_Registry
    {
        /// <summary>
        /// Reads HKCU\Software\CS_CommonAPI\{SubKey}\{ValueName} as an int; 0 when missing.
        /// </summary>
        public static int GetKeyIntValue(string SubKey, string ValueName)
        {
            using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(@"Software\CS_CommonAPI\" + SubKey))
            {
                return Key == null ? 0 : Convert.ToInt32(Key.GetValue(ValueName, 0));
            }
        }
    }

    public static class C_Client
    {
        public static void SendData(int ComponentID, byte[] Data)
        {
            Console.WriteLine("SendData {0}: {1}", ComponentID, BitConverter.ToString(Data));
        }

        public static void SendActionData(string Action)
        {
            Console.WriteLine("SendActionData: " + Action);
        }
    }
    #endregion
}
