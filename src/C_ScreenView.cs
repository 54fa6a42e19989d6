/*
 * Sizes and places WPF windows relative to the desktop work area. TransferWindowSize fits a design
 * size to the work area and applies it to the window. TransferWindowPostion centres a window there
 * or puts it at given coordinates, and InitScreenDPI keeps the device scale factor.
 */
using System.Windows;

namespace UC_Dynamic
{
    public static class C_ScreenView
    {
        public static void InitScreenDPI(Window In_Window)
        {
            // Needs the window to have a presentation source already; M11 is the horizontal device
            // scale, e.g. 1.5 at 150% scaling.
            ScreenDPI = PresentationSource.FromVisual(In_Window).CompositionTarget.TransformToDevice.M11;
        }
        internal static double ScreenDPI = 1.0;        //DPI = 1.0 (Standard) 200% = 2.0*1.0 ,300% = 3.0*1.0


        internal static double DisplayMulti = 0.798;
        public static Size TransferWindowSize(Window In_Window, double Width, double Height)
        {
            // Reset on every call, so the 0.798 start value only holds until the first resize.
            DisplayMulti = 0.95;
            double CutMultiplier = DisplayMulti;

            // The work-area height counts as 2160 design units; e.g. a 1080 work area with Height
            // 1836 gives 918, trimmed to 872.1, and Width 3264 then gives 3264/1836*872.1 ≈
            // 1550.4.
            double DesktopHeight = SystemParameters.WorkArea.Height / 2160 * Height;       //Device Full Screen 
            double DesktopHeight_Real = DesktopHeight * CutMultiplier;
            double DesktopWidth = Width / Height * DesktopHeight_Real;

            // If that width overflows the work area, both sides shrink by the same factor so the
            // aspect ratio holds; a 1366-wide area turns 1550.4 by 872.1 into 1366 by about 768.4.
            if (DesktopWidth > SystemParameters.WorkArea.Width)
            {
                double CutMultiplierNew = SystemParameters.WorkArea.Width / DesktopWidth;

                DesktopWidth = DesktopWidth * CutMultiplierNew;
                DesktopHeight_Real = DesktopWidth / (Width / Height);
            }

            if (In_Window != null)
            {
                In_Window.Width = DesktopWidth;
                In_Window.Height = DesktopHeight_Real;

            }
            return new Size(DesktopWidth, DesktopHeight_Real);
        }

        public static void TransferWindowPostion(Window In_Window, double In_Left, double In_Top)
        {
            if (In_Window != null)
            {
                In_Window.WindowStartupLocation = WindowStartupLocation.Manual;

                // Both coordinates zero means centre, so a window cannot be placed at exactly (0,
                // 0) through this method.
                if (In_Left == 0 && In_Top == 0)
                {
                    // Before the window is shown its actual sizes are 0, so the set sizes are used.
                    double WindowWidth = In_Window.ActualWidth > 0 ? In_Window.ActualWidth : In_Window.Width;
                    double WindowHeight = In_Window.ActualHeight > 0 ? In_Window.ActualHeight : In_Window.Height;
                    // Width and Height are NaN when left unset, and in that case the window is not
                    // moved.
                    if (!double.IsNaN(WindowWidth) && !(double.IsNaN(WindowHeight)))
                    {
                        In_Window.Left = SystemParameters.WorkArea.Left + (SystemParameters.WorkArea.Width - WindowWidth) / 2;
                        In_Window.Top = SystemParameters.WorkArea.Top + (SystemParameters.WorkArea.Height - WindowHeight) / 2;
                    }
                }
                else
                {
                    In_Window.Left = In_Left;
                    In_Window.Top = In_Top;
                }
            }

            
        }
    }
}
