using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterPage : MasterDetailPage
    {
        public MasterPage()
        {
            InitializeComponent();

            // NavigationService and DialogService reach the menu and the pages through these.
            App.Master = this;
            App.Navigator = Navigator;
        }
    }
}
