/*
 * Dialog that edits the float window button size held in GlobalParas.publicPro. On load it shows
 * the stored width and height. Moving the slider writes the same value into both boxes. Save
 * parses both boxes, stores them, and copies them to the first pen entry. It then writes them
 * through FloatWinPenSizeConfig and closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace FloatWins
{
    /// <summary>
    /// FloatWinBTSize.xaml 的交互逻辑
    /// </summary>
    public partial class FloatWinBTSize : Window
    {
        public FloatWinBTSize()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(FloatWinBTSize_Loaded);
        }

        private void FloatWinBTSize_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF keeps Value inside 0 to 100, so a stored width of 120 shows the slider at 100
            // while textBox1 still shows 120.
            slider1.Maximum = 100;
            slider1.Minimum = 0;
            // This raises ValueChanged, which writes the width into both boxes, so the stored
            // width and height are written into the boxes after it.
            slider1.Value = (int)GlobalParas.publicPro.FloatWinButtonWidth;
            textBox1.Text = GlobalParas.publicPro.FloatWinButtonWidth.ToString();
            textBox2.Text = GlobalParas.publicPro.FloatWinButtonHeight.ToString();
        }

        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The slider value is truncated, so 42.7 gives 42 in both boxes. This keeps a dragged
            // size square, but the boxes can still be edited to different values before Save.
            textBox1.Text = ((int)slider1.Value).ToString();
            textBox2.Text = ((int)slider1.Value).ToString();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Closes without storing anything typed or dragged.
            this.Close();
        }

        private void btSave_Click(object sender, RoutedEventArgs e)
        {
            int width;
            // A width that does not parse focuses its box and returns, which leaves the window
            // open with nothing stored.
            if (!int.TryParse(textBox1.Text.Trim(), out width))
            {
                textBox1.Focus();
                return;
            }

            // The width is stored only with the height, so an empty or non-numeric height stores
            // nothing.
            int height;
            if (int.TryParse(textBox2.Text.Trim(), out height))
            {
                GlobalParas.publicPro.FloatWinButtonHeight = height;
                GlobalParas.publicPro.FloatWinButtonWidth = width;
            }
            else
            {
                textBox2.Focus();
                return;
            }

            // Only entry 0 of FloatWinPens gets the new size, and the list must hold at least one
            // entry here.
            GlobalParas.publicPro.FloatWinPens[0].ButtonWidth = GlobalParas.publicPro.FloatWinButtonWidth;
            GlobalParas.publicPro.FloatWinPens[0].ButtonHeight = GlobalParas.publicPro.FloatWinButtonHeight;

            // The stored fields are passed rather than the parsed locals, so what is written
            // matches what is in memory.
            new ConfigIO.FloatWinPenSizeConfig().SavePenSizeConfig(GlobalParas.publicPro.FloatWinButtonWidth, GlobalParas.publicPro.FloatWinButtonHeight);

            this.Close();
        }
    }
}
