using System.Windows.Controls;

namespace IxraTra.Views.UserControls.MainApp
{
    public partial class CountryMenu : UserControl
    {
        public CountryMenu()
        {
            InitializeComponent();
        }
    }
}
