/*
 * Runs the settings page: a click on the Select button slides a height-clipped panel open or shut
 * to show the language buttons, and each language button rewrites the page's label text. A typed
 * color is turned into a brush and applied to the language labels and to a label on the hosting
 * main window, and a checkbox sets that window's Topmost. The only shared state is languagePanelState,
 * which records whether the language panel is open and changes only when a slide animation
 * finishes.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading.Tasks;

namespace FlowsX.Pages
{
    public partial class Settings : UserControl
    {
        /// <summary>
        /// Holds either "hide" or "show". It flips only in an animation's Completed handler, so a
        /// second click during the 500 ms slide still sees the old value and restarts the same
        /// slide from its From height.
        /// </summary>
        string languagePanelState = "hide";

        public Settings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The panel is clipped to its height, so 30 shows only the Select button, and 120 (four
        /// 30-high buttons) also shows English, Portuguese and Spanish.
        /// </summary>
        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            if (languagePanelState == "hide")
            {
            var animation = new DoubleAnimation
            {
                To = 120,
                From = 30,
                Duration = TimeSpan.FromMilliseconds(500)
            };

            animation.Completed += (s, ev) =>
            {
                languagePanelState = "show";

            };

                LanguagesPanel.BeginAnimation(HeightProperty, animation);
                await Task.Delay(500);
            }
            else if (languagePanelState == "show")
            {

            var animation = new DoubleAnimation
            {
                To = 30,
                From = 120,
                Duration = TimeSpan.FromMilliseconds(500)
            };

            animation.Completed += (s, ev) =>
            {
                languagePanelState = "hide";
            };

                LanguagesPanel.BeginAnimation(HeightProperty, animation);
                await Task.Delay(500);
            }
        }


        /// <summary>
        /// Restores the English text and makes o1 and r visible again, because the Portuguese
        /// handler hides them and sets l to "r".
        /// </summary>
        private void us_Click(object sender, RoutedEventArgs e)
        {
            // alterando todas as labels de acordo com o idioma selecionado
            labellang.Content = "Language";
            selectionLangs.Content = "Select";
            us.Content = "English";
            brazil.Content = "   Portuguese";
            spain.Content = "Spanish";

            c.Content = "C";
            o.Content = "o";
            l.Content = "l";
            o1.Content = "o";
            r.Content = "r";


            o1.Visibility = Visibility.Visible;
            r.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// "Cor" needs only three letters, so l takes "r" and the last two letters are Hidden
        /// rather than Collapsed, which keeps the Canvas layout unchanged.
        /// </summary>
        private void brazil_Click(object sender, RoutedEventArgs e)
        {
            labellang.Content = "Idioma";
            selectionLangs.Content = "Selecione";
            us.Content = "Inglês";
            brazil.Content = "   Português";
            spain.Content = "Espanhol";

            c.Content = "C";
            o.Content = "o";
            l.Content = "r";


            o1.Visibility = Visibility.Hidden;
            r.Visibility = Visibility.Hidden;
        }

        private void spain_Click(object sender, RoutedEventArgs e)
        {
            labellang.Content = "Idioma";
            selectionLangs.Content = "Escoger";
            us.Content = "Inglés";
            brazil.Content = "   Portugués";
            spain.Content = "Espanol";

            c.Content = "C";
            o.Content = "o";
            l.Content = "l";
            o1.Content = "o";
            r.Content = "r";


            o1.Visibility = Visibility.Visible;
            r.Visibility = Visibility.Visible;
        }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Tries a color name, then hex, then rgb(), and returns null when none of them match. For
        /// example, "Red" is lowercased to "red", and the case-insensitive lookup still finds the
        /// static property Colors.Red.
        /// </summary>
        private SolidColorBrush GetBrushFromInput(string input)
        {
            // remove leading and trailing whitespace
            input = input.Trim().ToLower();

            // check if input is a color name
            var colorProperty = typeof(System.Windows.Media.Colors).GetProperty(input, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            if (colorProperty != null)
            {
                var color = (Color)colorProperty.GetValue(null);
                return new SolidColorBrush(color);
            }

            // check if input is a hexadecimal value
            if (input.StartsWith("#")
                && (input.Length == 7 || input.Length == 9))
            {
                try
                {
                    var color = (Color)ColorConverter.ConvertFromString(input);
                    return new SolidColorBrush(color);
                }
                catch (FormatException)
                {
                    return null;
                }
            }

            // check if input is an RGB value
            if (input.StartsWith("rgb(") && input.EndsWith(")"))
            {
                // For "rgb(255, 0, 128)" this drops the four-character prefix and the closing
                // paren, which leaves "255, 0, 128".
                var valuesString = input.Substring(4, input.Length - 5);
                var values = valuesString.Split(',');
                // Each part must parse as a byte, so "rgb(256,0,0)" or a fourth part fails and
                // falls through to null.
                if (values.Length == 3
                    && byte.TryParse(values[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var r)
                    && byte.TryParse(values[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var g)
                    && byte.TryParse(values[2].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var b))
                {
                    var color = Color.FromRgb(r, g, b);
                    return new SolidColorBrush(color);
                }
            }

            // input was not a valid color
            return null;
        }

        private void confirmColor_Click(object sender, RoutedEventArgs e)
        {
            // Both casts use as, and the label is looked up by name in the hosting MainWindow.
            var superParent = Window.GetWindow(this) as MainWindow;
            var labellogo = superParent.FindName("Executor_Name") as Label;

            // get the color from the TextBox
            string userInput = ColorsInputer.Text;
            var brush = GetBrushFromInput(userInput);

            // apply the color to labels
            if (brush != null)
            {
                // The same brush instance is shared by all six targets. The colored "Color"
                // letters and the topmost labels are left unchanged.
                labellang.Foreground = brush;
                selectionLangs.Foreground = brush;
                us.Foreground = brush;
                brazil.Foreground = brush;
                spain.Foreground = brush;
                labellogo.Foreground = brush;
            }
            else
            {
                // invalid color input
                MessageBox.Show("Invalid color input. Please enter a valid color name, hexadecimal, or RGB value.",
                    "Invalid Input");
            }
        }

        /// <summary>
        /// The status text changes whatever the host is, but Topmost is set only when the page sits
        /// inside a MainWindow.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {

            status.Content = "ON";
            var window = Window.GetWindow(this) as MainWindow;
            if (window != null)
            {
                window.Topmost = true;
            }
        }

        /// <summary>
        /// Mirrors the checked handler. It resets the text to "OFF" and clears Topmost under the
        /// same MainWindow check.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            status.Content = "OFF";
            var window = Window.GetWindow(this) as MainWindow;
            if (window != null)
            {
                window.Topmost = false;
            }
        }

    }
}
