using System.Windows.Controls;

namespace IxraTra.Views.UserControls.MainApp
{
    public partial class LeftDrawer : UserControl
    {
        public LeftDrawer()
        {
            InitializeComponent();
        }
    }
}
