/*
 * Only loads its XAML through InitializeComponent; XamlCompilation compiles that markup at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventosPage : ContentPage
    {
        public EventosPage()
        {
            InitializeComponent();
        }
    }
}
