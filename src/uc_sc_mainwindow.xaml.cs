/*
 * Super Charger card control. Construction merges a language dictionary chosen by the OS LCID and
 * an image dictionary chosen by platform into the application resources, builds the XAML, then
 * reads ChargerSupport and SwitchMode from the registry to set the label and the checkbox. A click
 * always unchecks the box and re-reads SwitchMode. When it is off, the confirmation grid appears
 * and its Yes button checks the box and sends 0x01 with "Super Charger_On". When it is on, 0x02
 * and "Super Charger_Off" go out at once.
 */
using CS_CommonAPI;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace UC_Dynamic
{
    /// <summary>
    /// uc_sc_mainwindow.xaml 的互動邏輯
    /// </summary>
    public partial class UC_SC_MainWindow : UserControl
    {
        public enum SuperChargeMode
        {
            USB_LINK_ONLY = 0,
            AUTO_CHARGE,
        }

        private int InitFeatures;
        /// <summary>
        /// Mirrors SwitchMode == 1 from the registry; it is set in the constructor and refreshed on
        /// each click.
        /// </summary>
        bool bFastCharger = true;
        int iChargerSupport = 0;

        /// <summary>
        /// Resources are merged before InitializeComponent so that they are present when the XAML
        /// is parsed.
        /// </summary>
        public UC_SC_MainWindow()
        {
            //1. Loads the MergedDictionaries (XAML that are not in the same project).
            LoadResourceXAML();

            //2. InitializeComponent.
            InitializeComponent();

            //3. Your code here.
            iChargerSupport = C_Registry.GetKeyIntValue("Component\\Super_Charger", "ChargerSupport");
            // A ChargerSupport of 0 shows the running label and hides the checkbox; any other
            // value shows the checkbox, checked only when SwitchMode is 1.
            if (iChargerSupport == 0)
            {
                // TryFindResource gives null for a missing key, which leaves the default style and
                // no text.
                tb_ChargerStr.Style = TryFindResource("SC_Style_CardName_Runing") as Style;
                tb_ChargerStr.Text = TryFindResource("T_Super_Charger_Running") as string;
                cb_SuperCharger.Visibility = Visibility.Collapsed;
            }
            else
            {
                tb_ChargerStr.Style = TryFindResource("SC_Style_CardName") as Style;
                tb_ChargerStr.Text = TryFindResource("T_Super_Charger") as string;

                cb_SuperCharger.Visibility = Visibility.Visible;

                if (C_Registry.GetKeyIntValue("Component\\Super_Charger", "SwitchMode") == 1)
                {
                    cb_SuperCharger.IsChecked = true;
                    bFastCharger = true;
                }
                else
                {
                    cb_SuperCharger.IsChecked = false;
                    bFastCharger = false;
                }
            }
        }

        public int MainEntry()
        {
            InitFeatures = 0x270F;
            return InitFeatures;
        }

        private void LoadResourceXAML()
        {
            ResourceDictionary resource_lang = null;
            ResourceDictionary resource_Img = null;

            //1. Load the base of language.
            resource_lang = new ResourceDictionary();

            // The LCID's decimal form names the file; e.g. 1033 loads MultiLang/1033.xaml.
            string LangString = DataCenter.PlatformInfo.OS_LCID.ToString();
            // Setting Source loads the dictionary at once, so a missing language file throws here
            // and the 1033 file is used instead.
            try
            {
                resource_lang.Source = new Uri(string.Format("pack://application:,,,/UC_Super_Charger;Component/MultiLang/{0}.xaml", LangString), UriKind.RelativeOrAbsolute);
            }
            catch (Exception)
            {
                resource_lang.Source = new Uri("pack://application:,,,/UC_Super_Charger;Component/MultiLang/1033.xaml", UriKind.RelativeOrAbsolute);
            }

            // Each construction merges another pair of dictionaries; for a repeated key, the one
            // merged last wins.
            Application.Current.Resources.MergedDictionaries.Add(resource_lang);

            //2. Load the base of Img.
            resource_Img = new ResourceDictionary();
            try
            {
                // IsPrestige chooses between two image sets; if loading fails, the Gaming set from
                // another assembly is used.
                if (DataCenter.PlatformInfo.IsPrestige)
                    resource_Img.Source = new Uri("pack://application:,,,/UC_Super_Charger;Component/Resources/Img/CreateCenter.xaml", UriKind.RelativeOrAbsolute);
                else
                    resource_Img.Source = new Uri("pack://application:,,,/UC_Super_Charger;Component/Resources/Img/Gaming.xaml", UriKind.RelativeOrAbsolute);
            }
            catch (Exception)
            {
                //Default app Img
                resource_Img.Source = new Uri(@"pack://application:,,,/UC_Base Module;Component/Resources/Img/Gaming.xaml", UriKind.RelativeOrAbsolute);
            }

            Application.Current.Resources.MergedDictionaries.Add(resource_Img);
        }

        private void Cb_SuperCharger_Click(object sender, RoutedEventArgs e)
        {
            // Unchecked up front so that the box only ends up checked through the Yes button of
            // the confirmation grid.
            cb_SuperCharger.IsChecked = false;

            // The registry, not the checkbox, decides which way the switch goes.
            if (C_Registry.GetKeyIntValue("Component\\Super_Charger", "SwitchMode") == 1)
                bFastCharger = true;
            else
                bFastCharger = false;

            // Off: ask first and send nothing yet; Bt_SC_Message_Yes_Click does the sending.
            if (bFastCharger == false)
            {
                grid_pop_window.Visibility = Visibility.Visible;
                return;
            }

            // On: switch off at once; the box stays unchecked from the first step.
            if (bFastCharger == true)
            {
                C_Client.SendData(DataCenter.ComponentID, new byte[] { 0x02 });
                C_Client.SendActionData("Super Charger_Off");
            }
        }

        private void Bt_SC_Message_Yes_Click(object sender, RoutedEventArgs e)
        {
            cb_SuperCharger.IsChecked = true;

            C_Client.SendData(DataCenter.ComponentID, new byte[] { 0x01 });
            C_Client.SendActionData("Super Charger_On");

            grid_pop_window.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Declining hides the grid, leaves the box unchecked and sends nothing.
        /// </summary>
        private void Bt_SC_Message_No_Click(object sender, RoutedEventArgs e)
        {
            grid_pop_window.Visibility = Visibility.Collapsed;
        }

        private void ThumbTop_Move(object sender, MouseButtonEventArgs e)
        {
            // The active window is the one dragged, which can be the host window holding this
            // control; DragMove needs the left button held down.
            var main = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
            main.DragMove();
        }
    }
}
