/*
 * Dialog for choosing shortcut buttons. listBox1 shows the catalog from getSelectButtons, and
 * listBox2 shows ShortCutButtons.ChoosenButtons, loaded from disk when the window is built. Add
 * and Remove change that shared static list in place. The file is written only when Save calls
 * SaveChoosenButtonsToHD. Closing without saving still leaves the in-memory list changed for later
 * users of ChoosenButtons.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace FloatWins
{
    /// <summary>
    /// WinButtonsAdd.xaml 的交互逻辑
    /// </summary>
    public partial class WinButtonsAdd : Window
    {
        public WinButtonsAdd()
        {
            InitializeComponent();
            
            this.FillListBox1();
            this.FillListBox2();
        }


        private void FillListBox1()
        {
            listBox1.ItemsSource = ShortCutButtons.getSelectButtons();
        }

        private void FillListBox2()
        {
            // The load assigns ChoosenButtons to the list it returns, so binding the field binds
            // that list. On null, listBox2 stays unbound until Add binds it.
            if (ShortCutButtons.GetChoosenButtonsFromHD() != null)
            {
                listBox2.ItemsSource = ShortCutButtons.ChoosenButtons;
            }
        }

        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            if (listBox1.SelectedItem != null)
            { 
                // Items are handled in selection order, and a duplicate ID returns at that item.
                // Example: with ID 2 already chosen, selecting 1 and then 2 adds 1, shows the
                // message and skips the rest.
                foreach (ShortCutButtonsInfo si in listBox1.SelectedItems)
                {
                    if (ShortCutButtons.ChoosenButtons != null)
                    {
                        foreach (var chosen in ShortCutButtons.ChoosenButtons)
                        {
                            if (si.BtID == chosen.BtID)
                            {
                                ChildWins.wMessageBox ShowMessage = new ChildWins.wMessageBox(Languages.Resource.Strings.ButtonAlreadyExists);
                                ShowMessage.Owner = this;
                                // Shown non-modally, so the dialog stays usable while the message
                                // is open.
                                ShowMessage.Show();
                                return;
                            }
                        }

                        ShortCutButtons.ChoosenButtons.Add(si);
                    }
                    else
                    {
                        // With no list loaded, a fresh collection is created, and the next Save
                        // writes it to disk.
                        ShortCutButtons.ChoosenButtons = new ObservableCollection<ShortCutButtonsInfo>();
                        ShortCutButtons.ChoosenButtons.Add(si);
                    }
                }
                // Rebinding is needed when a new collection was just created. Otherwise the same
                // ObservableCollection already updates listBox2.
                listBox2.ItemsSource = ShortCutButtons.ChoosenButtons;
            }
        }

        private void btRemove_Click(object sender, RoutedEventArgs e)
        {
            if (listBox2.SelectedItem != null)
            {
                // Removes one selected item per pass and then starts over. Removing an item from
                // the bound collection also drops it from listBox2.SelectedItems, and changing
                // that collection inside a running foreach would throw. The loop ends once no
                // selected item is left.
                while (true)
                {
                    bool removed = false;
                    foreach (ShortCutButtonsInfo si in listBox2.SelectedItems)
                    {
                        ShortCutButtons.ChoosenButtons.Remove(si);
                        removed = true;
                        break;
                    }
                    if (!removed)
                    {
                        break;
                    }
                }
                listBox2.ItemsSource = ShortCutButtons.ChoosenButtons;
            }
        }

        private void btSave_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from writing propagates out of this handler, so the success message
            // appears only after a write that did not throw.
            ShortCutButtons.SaveChoosenButtonsToHD();
            
            ChildWins.wMessageBox ShowMessage = new ChildWins.wMessageBox(Languages.Resource.Strings.tooltip_SaveSuccessfully);
            ShowMessage.Owner = this;
            ShowMessage.Show();
        }
    }
}
