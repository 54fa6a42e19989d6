/*
 * Pop-up confirmation window that records itself in DataCenter._W_PopContent, sizes itself with
 * C_ScreenView from a 3264 by 1836 design size and takes the active window as its owner. It
 * resizes on display setting changes until it closes. On load it copies the first application
 * window's position and is raised above it. Moving it drags every window of its own or its owner's
 * type along. A window-message hook swallows keyboard menu commands, and Yes or No stores the
 * answer in bApplyYesNo before closing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace UC_Dynamic
{
    /// <summary>
    /// w_sc_popcontent.xaml 的互動邏輯
    /// </summary>
    public partial class W_SC_PopContent : Window
    {
        /// <summary>
        /// True only while Window_Loaded moves the window, so Window_LocationChanged does not pull
        /// other windows along during that move.
        /// </summary>
        bool bActive = false;

        /// <summary>
        /// Stays false unless Yes was pressed, so closing the window any other way reads as No.
        /// </summary>
        internal bool bApplyYesNo = false;

        public W_SC_PopContent()
        {
            InitializeComponent();
            // Registered first because the calls below go through the static field rather than
            // through this.
            DataCenter._W_PopContent = this;
            C_ScreenView.TransferWindowSize(DataCenter._W_PopContent, 3264, 1836);

            // With no active window the owner stays null.
            DataCenter._W_PopContent.Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);

            {
                // Resizes again whenever the display settings change, so the window follows
                // resolution or scaling changes, until Window_Closing removes the handler.
                Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);
            }      

            LocationChanged += Window_LocationChanged;
        }

        internal void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            C_ScreenView.TransferWindowSize(DataCenter._W_PopContent, 3264, 1836);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bActive = true;
            {
                // The first window in the application's list sets the position; this window copies
                // its top-left corner.
                var FirstWindow = Application.Current.Windows.OfType<Window>().FirstOrDefault();

                if (FirstWindow != null)
                {
                    DataCenter._W_PopContent.Top = FirstWindow.Top;
                    DataCenter._W_PopContent.Left = FirstWindow.Left;

                    // Setting Topmost on and then off raises a window to the front without leaving
                    // it always on top. The first window goes first, so this window ends above it.
                    FirstWindow.Topmost = true;
                    FirstWindow.Topmost = false;

                    Topmost = true;
                    Topmost = false;
                }
            }
            bActive = false;
        }
        private void Window_LocationChanged(object sender, EventArgs e)
        {
            if (bActive == false)
            {
                // Windows are matched by type name, so every open window of this type or the
                // owner's type (when there is an owner) is moved here. Each one is also left Topmost.
                foreach (Window item in Application.Current.Windows)
                {
                    if (item.GetType().Name == DataCenter._W_PopContent.GetType().Name ||
                        item.GetType().Name == DataCenter._W_PopContent.Owner?.GetType().Name)
                    {
                        if (item != null)
                        {
                            item.Left = DataCenter._W_PopContent.Left;
                            item.Top = DataCenter._W_PopContent.Top;
                            item.Topmost = true;
                        }
                    }
                }
            }
        }

        private void ThumbTop_Move(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// The static SystemEvents event keeps a reference to this window until the handler is
        /// removed.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= SystemEvents_DisplaySettingsChanged;
        }

        #region//Set WindowMenu and Close
        /// <summary>
        /// The hook can only be added once the window handle exists, so it is added here rather
        /// than in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            System.Windows.Interop.HwndSource source = PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
            if (source != null)
            {
                source.AddHook(new System.Windows.Interop.HwndSourceHook(WinProc));
            }
        }

        private IntPtr WinProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == DataCenter.WM_SYSCOMMAND)
            {
                // The low 16 bits of wParam hold the command; its low four bits are masked off
                // before the compare, e.g. 0xF100 stays 0xF100 and matches SC_KEYMENU.
                int sc = LOWORD(wParam.ToInt32());

                // Marking the message handled stops keyboard activation of the window menu; the
                // returned value only counts when handled is true.
                handled = ((sc & 0xFFF0) == DataCenter.SC_KEYMENU);
            }
            return new IntPtr(1);
        }
        private static int LOWORD(int n)
        {
            return (n & 0xFFFF);
        }
        #endregion

        private void Bt_SC_Message_Yes_Click(object sender, RoutedEventArgs e)
        {
            bApplyYesNo = true;
            // The answer is set before closing, so it is in place once the window has closed.
            ClosePopWindow();
        }

        private void Bt_SC_Message_No_Click(object sender, RoutedEventArgs e)
        {
            bApplyYesNo = false;
            ClosePopWindow();
        }
        private void ClosePopWindow()
        {
            cv_SC_Message.Visibility = Visibility.Collapsed;
            Close();
        }
    }
}
