/*
 * Code-behind with no behaviour of its own: InitializeComponent builds the page from
 * build-time-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoriaPage : ContentPage
    {
        public HistoriaPage()
        {
            InitializeComponent();
        }
    }
}
