/*
 * Defines the catalog of shortcut buttons and the user's chosen set, and loads and saves that set
 * with DataContractSerializer at a fixed path. ShortCutButtonsInfo is the in-memory form bound to
 * lists, and SaveShortCutButtons is the form written to disk. getSelectButtons builds a fresh
 * catalog on every call. ChoosenButtons is the shared chosen list: GetChoosenButtonsFromHD
 * replaces it, and SaveChoosenButtonsToHD writes it. Loading sets it to null when the file is
 * missing, holds no entries or cannot be read, so every user of ChoosenButtons must handle null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.IO;

using System.Runtime.Serialization;
using System.ComponentModel;

namespace FloatWins
{
    /// <summary>
    /// Stored form of one button. The constructor defaults (question-mark image and undefined
    /// tooltip) only describe a new instance, since SaveChoosenButtonsToHD sets all three
    /// properties before writing.
    /// </summary>
    [Serializable]
    class SaveShortCutButtons
    {
        public int BtID { get; set; }
        public string BtImagePath { get; set; }
        public string BtToolTip { get; set; }

        public SaveShortCutButtons()
        {
            BtID = 0;
            BtImagePath = "pack://application:,,,/Pic;Component/Resource/QuestionMark.png";
            BtToolTip = Languages.Resource.Strings.ButtonUndefined;
        }
    }

    /// <summary>
    /// In-memory entry shown in the list boxes. BtID is the identity WinButtonsAdd compares to
    /// reject duplicates. It raises no property-change events, so bound lists only see items added
    /// or removed, not edits to an item.
    /// </summary>
    class ShortCutButtonsInfo
    {
        private int btid;
        public int BtID
        {
            get
            {
                return btid;
            }
            set
            {
                btid = value;
            }
        }

        private string btimagepath;
        public string BtImagePath
        {
            get
            {
                return btimagepath;
            }
            set
            {
                btimagepath = value;
            }
        }

        private string bttooltip;
        public string BtToolTip
        {
            get
            {
                return bttooltip;
            }
            set
            {
                bttooltip = value;
            }
        }

        public ShortCutButtonsInfo(int btid, string btimagepath, string bttooltip)
        {
            this.BtID = btid;
            this.BtImagePath = btimagepath;
            this.BtToolTip = bttooltip;
        }
    }

    class ShortCutButtons
    {
        /// <summary>
        /// Starts as an empty list, but loading can set it to null. WinButtonsAdd binds to it and
        /// adds or removes items directly.
        /// </summary>
        public static ObservableCollection<ShortCutButtonsInfo> ChoosenButtons = new ObservableCollection<ShortCutButtonsInfo>();
        /// <summary>
        /// Null until getSelectButtons runs, and replaced on each call.
        /// </summary>
        public static ObservableCollection<ShortCutButtonsInfo> SelectButtons;
        public static ObservableCollection<ShortCutButtonsInfo> getSelectButtons()
        {
            // A new collection with new objects on each call. Matching against saved or chosen
            // buttons therefore has to go by BtID, not by reference.
            SelectButtons = new ObservableCollection<ShortCutButtonsInfo>();

            // Nine entries with IDs 1 to 3 and 6 to 11.
            SelectButtons.Add(new ShortCutButtonsInfo(1, "pack://application:,,,/Pic;Component/Resource/application256.png", Languages.Resource.Strings.tooltip_SelectZJ));
            SelectButtons.Add(new ShortCutButtonsInfo(2, "pack://application:,,,/Pic;Component/Resource/20080902000701221.png", Languages.Resource.Strings.tooltip_ScreenCapture));
            SelectButtons.Add(new ShortCutButtonsInfo(3, "pack://application:,,,/Pic;Component/Resource/20080902000701384.png", Languages.Resource.Strings.tooltip_toolBox));
            SelectButtons.Add(new ShortCutButtonsInfo(6, "pack://application:,,,/Pic;Component/Resource/20080922084719443.png", Languages.Resource.Strings.tooltip_Cut));
            SelectButtons.Add(new ShortCutButtonsInfo(7, "pack://application:,,,/Pic;Component/Resource/copy256.png", Languages.Resource.Strings.tooltip_Copy));
            SelectButtons.Add(new ShortCutButtonsInfo(8, "pack://application:,,,/Pic;Component/Resource/Paste.png", Languages.Resource.Strings.tooltip_Paste));
            SelectButtons.Add(new ShortCutButtonsInfo(9, "pack://application:,,,/Pic;Component/Resource/delete.ico", Languages.Resource.Strings.tooltip_Delete));
            SelectButtons.Add(new ShortCutButtonsInfo(10, "pack://application:,,,/Pic;Component/Resource/ShapeButton_90Tri.png", Languages.Resource.Strings.tooltip_Shapes));
            SelectButtons.Add(new ShortCutButtonsInfo(11, "pack://application:,,,/Pic;Component/Resource/CoverPanel_But.png", Languages.Resource.Strings.tooltip_CoverPanel));

            return SelectButtons;
        }
        
        public static ObservableCollection<ShortCutButtonsInfo> GetChoosenButtonsFromHD()
        {
            try
            {
                // No file gives null, not an empty list.
                if (File.Exists("C:\\iWiiBoardConfig\\ShortCutButs.dat"))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(ObservableCollection<SaveShortCutButtons>));
                    ObservableCollection<SaveShortCutButtons> saveshortcutbuttons;
                    using (Stream stream = File.OpenRead("C:\\iWiiBoardConfig\\ShortCutButs.dat"))
                    {
                        // A file that holds another type or is malformed throws here and ends in
                        // the catch below.
                        saveshortcutbuttons = (ObservableCollection<SaveShortCutButtons>)serializer.ReadObject(stream);
                    }
                    // An empty stored list also loads as null. After saving with every button
                    // removed, the next load returns null and not an empty list.
                    if (saveshortcutbuttons.Count != 0)
                    {
                        ObservableCollection<ShortCutButtonsInfo> loadedButtons = new ObservableCollection<ShortCutButtonsInfo>();
                        foreach (var item in saveshortcutbuttons)
                        {
                            loadedButtons.Add(new ShortCutButtonsInfo(item.BtID, item.BtImagePath, item.BtToolTip));
                        }
                        // The field is replaced by a new collection, so a list still bound to the
                        // old one keeps showing old items until it is rebound.
                        ChoosenButtons = loadedButtons;
                        return loadedButtons;
                    }
                    else
                    {
                        ChoosenButtons = null;
                        return null;
                    }
                }
                else
                {
                    ChoosenButtons = null;
                    return null;
                }
            }
            catch
            {
                // Any read or parse failure is treated the same as having no saved buttons.
                ChoosenButtons = null;
                return null;
            }
        }

        /// <summary>
        /// Copies ChoosenButtons into the stored form and overwrites the file, an empty list too, so
        /// that removing every button is kept. A null list writes nothing. Exceptions reach the caller.
        /// </summary>
        public static void SaveChoosenButtonsToHD()
        {
            try
            {
                ObservableCollection<SaveShortCutButtons> saveshortcutbuttons = new ObservableCollection<SaveShortCutButtons>();

                if (ChoosenButtons != null)
                {
                    foreach (var item in ChoosenButtons)
                    {
                        SaveShortCutButtons savebuttons = new SaveShortCutButtons();
                        savebuttons.BtID = item.BtID;
                        savebuttons.BtImagePath = item.BtImagePath;
                        savebuttons.BtToolTip = item.BtToolTip;
                        saveshortcutbuttons.Add(savebuttons);
                    }

                    DataContractSerializer serializer = new DataContractSerializer(typeof(ObservableCollection<SaveShortCutButtons>));
                    // FileMode.Create truncates an existing file, so the stored list is replaced,
                    // not appended. The folder is not created here and must already exist.
                    using (Stream stream = new FileStream("C:\\iWiiBoardConfig\\ShortCutButs.dat", FileMode.Create, FileAccess.Write, FileShare.Write))
                    {
                        serializer.WriteObject(stream, saveshortcutbuttons);
                    }
                }
            }
            finally
            {
            }
        }
    }
}
