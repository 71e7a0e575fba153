using System.Windows;

namespace FlowsX
{
    /// <summary>
    /// Hosts the settings page under the Executor_Name label, which the page recolors and whose
    /// Topmost it sets.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
