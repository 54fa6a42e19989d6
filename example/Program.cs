/*
 * Fills one WPF window's Grid from a PluginClass instance: it sets the plug-in's ID, platform info
 * and feedback handler before MainEntry, then maps the first display name into the Grid and
 * releases the plug-in once the window closes.
 */
using CS_CommonAPI;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using UC_Dynamic;

namespace Example_Host
{
    /// <summary>
    /// The host's part, and no more: loads the Super Charger card into one Grid of one window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application App = new Application();
            Grid Grid_Content = new Grid();
            IPlugin_UI Plugin = new PluginClass();

            Plugin.ComponentID(1);
            Plugin.Transfer_StructData(new Struct_PlatformInfo { OS_LCID = (uint)CultureInfo.CurrentUICulture.LCID, IsPrestige = false });
            // Feedback is printed as hyphen-separated hex, so bytes {1, 255} print as 01-FF.
            Plugin.Transfer_ToUI(Data => Console.WriteLine("FeedBack: " + BitConverter.ToString(Data)));
            Plugin.MainEntry();
            // Only the first display name is used, both as the window title and as MapToContent's
            // key.
            string Name = Plugin.DisplayName()[0];
            Plugin.MapToContent(Name, Grid_Content);

            Window W_Host = new Window { Title = Name, Content = Grid_Content };
            // Release runs from the Closed event, after the user has closed the window.
            W_Host.Closed += (sender, e) => Plugin.Release();
            App.Run(W_Host);
        }
    }
}
