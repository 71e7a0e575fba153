using System.Windows;

namespace FlowsX
{
    public partial class App : Application
    {
    }
}
