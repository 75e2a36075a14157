/*
 * Round-trip tests for the two config writers. The pen size file is read back with the same
 * serializer type. The chosen shortcut buttons are saved and reloaded through ShortCutButtons,
 * including the missing-file, unreadable-file and emptied-list cases.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using FloatWins;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The files are named C:\iWiiBoardConfig\..., which off Windows is a file of that name in the
    /// working folder, so each test runs in a folder of its own; one class keeps them from running
    /// in parallel.
    /// </summary>
    public class ConfigFilesTests : IDisposable
    {
        readonly string oldFolder = Environment.CurrentDirectory;
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        /// <summary>
        /// xUnit builds a fresh instance for each test, so this constructor and Dispose surround
        /// every test.
        /// </summary>
        public ConfigFilesTests()
        {
            // CreateDirectory also creates folder itself as the parent, so the later switch to it
            // cannot fail.
            Directory.CreateDirectory(Path.Combine(folder, "C:\\iWiiBoardConfig"));
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldFolder;
            // The recursive delete removes whatever config files the test wrote.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SavedPenSizeIsInTheFile()
        {
            new ConfigIO.FloatWinPenSizeConfig().SavePenSizeConfig(60, 40);

            using (Stream stream = File.OpenRead("C:\\iWiiBoardConfig\\PenSize.dat"))
            {
                // Values must come back in the order width, then height.
                Assert.Equal(new double[] { 60, 40 }, (double[])new DataContractSerializer(typeof(double[])).ReadObject(stream));
            }
        }

        [Fact]
        public void SavedButtonsLoadAgain()
        {
            // Skip(2).Take(3) keeps the third, fourth and fifth entries.
            ShortCutButtons.ChoosenButtons = new ObservableCollection<ShortCutButtonsInfo>(ShortCutButtons.getSelectButtons().Skip(2).Take(3));
            ShortCutButtons.SaveChoosenButtonsToHD();

            var loaded = ShortCutButtons.GetChoosenButtonsFromHD();

            // Those three entries carry IDs 3, 6 and 7, so an ID is not the entry's position.
            Assert.Equal(new[] { 3, 6, 7 }, loaded.Select(b => b.BtID));
            // Each button is compared by its image path and tooltip joined together, against the
            // same slice of SelectButtons.
            Assert.Equal(ShortCutButtons.SelectButtons.Skip(2).Take(3).Select(b => b.BtImagePath + b.BtToolTip), loaded.Select(b => b.BtImagePath + b.BtToolTip));
            // Loading must also store the loaded collection itself in ChoosenButtons.
            Assert.Same(loaded, ShortCutButtons.ChoosenButtons);
        }

        [Fact]
        public void NoFileGivesNull()
        {
            Assert.Null(ShortCutButtons.GetChoosenButtonsFromHD());
            // The failed load must also leave ChoosenButtons null.
            Assert.Null(ShortCutButtons.ChoosenButtons);
        }

        [Fact]
        public void UnreadableFileGivesNull()
        {
            // This text is not in the serializer's format, so reading it fails.
            File.WriteAllText("C:\\iWiiBoardConfig\\ShortCutButs.dat", "not a list");

            Assert.Null(ShortCutButtons.GetChoosenButtonsFromHD());
        }

        [Fact]
        public void EmptiedListReplacesTheSavedOne()
        {
            ShortCutButtons.ChoosenButtons = ShortCutButtons.getSelectButtons();
            ShortCutButtons.SaveChoosenButtonsToHD();
            ShortCutButtons.ChoosenButtons = new ObservableCollection<ShortCutButtonsInfo>();
            ShortCutButtons.SaveChoosenButtonsToHD();

            // After the empty list is saved, a load gives null rather than an empty collection or
            // the earlier full list.
            Assert.Null(ShortCutButtons.GetChoosenButtonsFromHD());
        }
    }
}
