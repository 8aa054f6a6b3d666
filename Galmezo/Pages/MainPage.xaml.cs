using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            listNoticias.ItemSelected += ListNoticias_ItemSelected;
        }

        /// <summary>
        /// Clears the selection after each pick, so the same row can be chosen again.
        /// </summary>
        private void ListNoticias_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            listNoticias.SelectedItem = null;
        }
    }
}
