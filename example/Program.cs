/*
 * Starts a single window from the cover and floating-bar parts, chosen by the first argument, and
 * runs it as the application's only window. For windows that raise a selection event, the selected
 * value is written to the console. An unknown name prints a message and ends before the
 * application runs.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Example
{
    /// <summary>
    /// Starts one window of the two parts by name: example WINDOW [IMAGE], IMAGE for Magnifier and SpotLight.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// WPF requires a single-threaded apartment on the UI thread; without this attribute,
        /// creating the Application or any Window throws.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The hosting program keeps ShortCutButs.dat and the size setting here.
            Directory.CreateDirectory("C:\\iWiiBoardConfig");
            // Created before any window, so Application.Current exists while the chosen window is
            // built.
            Application app = new Application();
            Window win;
            switch (args[0])
            {
                case "Magnifier":
                    // Uri does not accept a bare relative string, so GetFullPath first resolves
                    // IMAGE against the current folder, for example pic.png becomes <current
                    // folder>\pic.png.
                    win = new iWiiBoard_Cover.Magnifier(new BitmapImage(new Uri(Path.GetFullPath(args[1]))));
                    break;
                case "SpotLight":
                    win = new iWiiBoard_Cover.SpotLight(new BitmapImage(new Uri(Path.GetFullPath(args[1]))));
                    break;
                case "FourWayCover":
                    win = new iWiiBoard_Cover.FourWayCover();
                    break;
                case "SilentCover":
                    win = new iWiiBoard_Cover.SilentCover();
                    break;
                case "CoverPanel2":
                    win = new iWiiBoard_Cover.CoverPanel2();
                    break;
                case "PenPageToolBar":
                    iWiiBoard_Cover.PenPageToolBar penPage = new iWiiBoard_Cover.PenPageToolBar(100, 100);
                    penPage.penPageToolBarSelect += type => Console.WriteLine(type);
                    win = penPage;
                    break;
                case "ToolBar":
                    iWiiBoard_Cover.ToolBar toolBar = new iWiiBoard_Cover.ToolBar(100, 100);
                    toolBar._toolSelect += index => Console.WriteLine(index);
                    win = toolBar;
                    break;
                case "SelectCovers":
                    iWiiBoard_Cover.SelectCovers selectCovers = new iWiiBoard_Cover.SelectCovers(100, 100);
                    selectCovers._BtClick += no => Console.WriteLine(no);
                    win = selectCovers;
                    break;
                case "FloatWinBTSize":
                    win = new FloatWins.FloatWinBTSize();
                    break;
                case "WinButtonsAdd":
                    win = new FloatWins.WinButtonsAdd();
                    break;
                case "PPTControlWin":
                    FloatWins.PPTControlWin ppt = new FloatWins.PPTControlWin();
                    ppt._pptAction += action => Console.WriteLine(action);
                    win = ppt;
                    break;
                default:
                    // Returning here skips app.Run, so no window opens and the process exits.
                    Console.WriteLine("Unknown window: " + args[0]);
                    return;
            }
            // Run shows win, makes it MainWindow and blocks in the dispatcher loop; under the
            // default shutdown mode it returns when that window closes.
            app.Run(win);
        }
    }
}
