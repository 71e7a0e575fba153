using System.Windows;

namespace FlowsX
{
    /// <summary>
    /// Hosts the settings page under the Executor_Name label. The page recolors that label and sets
    /// this window's Topmost.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
