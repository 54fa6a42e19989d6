/*
 * Static state shared across the plugin. It holds the identity strings handed to the host, the
 * platform info, the main control and pop window instances, and the host callback. It also keeps
 * the window-message constants used by the pop window's hook and the 8-byte command prefixes
 * matched in Transfer_Command.
 */
using CS_CommonAPI;

namespace UC_Dynamic
{
    internal static class DataCenter
    {
        internal static int ComponentID = 0;
        internal static string ComponentName = "Super_Charger";
        internal static string[] FeatureName = { "Super_Charger" };
        internal static string[] DisplayName = { "Super Charger" };


        ///////////////////////////////////////////////////////////////////////////
        //External UI

        internal static Struct_PlatformInfo PlatformInfo;
        internal static UC_SC_MainWindow UC_SC_MainEntry = null;
        internal static CommandHandler Transfer_ToUI = null;
        internal static bool Running = true;


        //Pop Window.
        internal const int SC_KEYMENU = 0xF100;
        internal const int WM_SYSCOMMAND = 0x0112;
        internal static W_SC_PopContent _W_PopContent = null;


        //Experiment Super Charger.
        internal static byte[] CheckBox_ExpandSwitch_Checked = { 0x09, 0x09, 0x09, 0x09, 0xFF, 0xFF, 0xFF, 0x03 };
        /// <summary>
        /// Differs from the checked prefix only in its last byte.
        /// </summary>
        internal static byte[] CheckBox_ExpandSwitch_Unchecked = { 0x09, 0x09, 0x09, 0x09, 0xFF, 0xFF, 0xFF, 0x04 };

        /// <summary>
        /// Only these 8 bytes are compared; any bytes after them carry UTF-8 version text.
        /// </summary>
        internal static byte[] CMD_SendUWP_Version = { 0x05, 0x03, 0x01, 0x08, 0x07, 0x00, 0x00, 0x06 };

    }
}
