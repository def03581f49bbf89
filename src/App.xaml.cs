using System.Windows;

namespace JednorozmernePoleWPF
{
    public partial class App : Application
    {
    }

}
