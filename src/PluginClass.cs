/*
 * Implements the host's plugin interface, handing the host values kept in DataCenter and storing
 * what the host passes in. MainEntry creates the main control that MapToContent then puts into the
 * host's grid. The OS language used by DisplayName and by the control comes from the platform info
 * stored by Transfer_StructData, so that call needs to come first. Transfer_Command compares each
 * message's first 8 bytes with prefixes in DataCenter, acts on the first match and never returns
 * reply bytes.
 */
using CS_CommonAPI;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace UC_Dynamic
{
    public class PluginClass : IPlugin_UI
    {
        #region -- 1. 取得每個元件的編號 --
        public void ComponentID(int ID)
        {
            DataCenter.ComponentID = ID;
        }
        #endregion

        #region -- 2. 回應自己是什麼元件 --
        public string ComponentName()
        {
            return DataCenter.ComponentName;
        }
        #endregion

        #region -- 3-1. 回應自己有那些功能 --
        public string[] FeatureName()
        {
            return DataCenter.FeatureName;
        }
        #endregion

        #region -- 3-2. 回應自己有幾個頁面(?) --
        public string[] DisplayName()
        {
            uint platform_LCID = DataCenter.PlatformInfo.OS_LCID;
            // Only this LCID value gets the Chinese name; every other value gets the English one.
            if (platform_LCID == (uint)E_PLID.zh_TW_2052)
            {
                DataCenter.DisplayName = new string[] { "快充" };
            }
            else
            {
                DataCenter.DisplayName = new string[] { "Super Charger" };
            }
            return DataCenter.DisplayName;
        }
        #endregion

        #region -- 4. 秀出主 GUI 畫面 --
        public int MainEntry()
        {
            DataCenter.UC_SC_MainEntry = new UC_SC_MainWindow();
            return (int)E_Plugin_Status.Single_Run_GUI;
        }

        public void MapToContent(string DisplayName, Grid Grid_Content)
        {
            // Adds the instance created by MainEntry, so MainEntry has to run first.
            Grid_Content.Children.Add(DataCenter.UC_SC_MainEntry);
        }
        #endregion

        #region -- 9-1. 釋放資料 --
        public void Release()
        {

        }
        #endregion

        #region -- 9-2. 轉送其他Struct資料 --
        public void Transfer_StructData(Struct_PlatformInfo PlatformInfo)
        {
            DataCenter.PlatformInfo = PlatformInfo;
        }
        #endregion

        #region -- 94-1. 傳遞Command --
        public byte[] Transfer_Command(byte[] SourceData)
        {
            if (SourceData == null)
                return null;
            else
            {
                // A CompareBytes result of 0 is taken as a match over the first 8 bytes; the
                // branches are tried in order, and a message matching none of them is ignored.
                if (0 == C_API.CompareBytes(SourceData, DataCenter.CMD_SendUWP_Version, 0, 8))
                {
                    C_Client.SendData(DataCenter.ComponentID, SourceData);

                    // Everything after the prefix is the version text; e.g. a 13-byte message
                    // leaves 5 bytes, such as "1.2.3".
                    byte[] Data_Version = new byte[SourceData.Length - 8];
                    Array.Copy(SourceData, 8, Data_Version, 0, Data_Version.Length);
                    Version.Parse(Encoding.UTF8.GetString(Data_Version));
                }
                else if (0 == C_API.CompareBytes(SourceData, DataCenter.CheckBox_ExpandSwitch_Checked, 0, 8))
                {
                    // The checked and unchecked margins differ by 400 on the left, sliding the pop
                    // grid sideways; this relies on MainEntry having created the control.
                    DataCenter.UC_SC_MainEntry.grid_pop_window.Margin = new Thickness(-206, -250, 0, 0);
                }
                else if (0 == C_API.CompareBytes(SourceData, DataCenter.CheckBox_ExpandSwitch_Unchecked, 0, 8))
                {
                    DataCenter.UC_SC_MainEntry.grid_pop_window.Margin = new Thickness(-606, -250, 0, 0);
                }
            }
            return null;
        }
        #endregion

        #region -- 94-2. 傳遞訊息給 Ring View --
        public void Transfer_ToUI(CommandHandler FeedBackHandler)
        {
            DataCenter.Transfer_ToUI = FeedBackHandler;
        }
        #endregion
    }
}
