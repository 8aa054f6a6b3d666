using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnunciosPage : ContentPage
    {
        public AnunciosPage()
        {
            InitializeComponent();
            listAnuncios.ItemSelected += ListAnuncios_ItemSelected;
        }

        /// <summary>
        /// Clears the selection after each pick, so the same row can be chosen again.
        /// </summary>
        private void ListAnuncios_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            listAnuncios.SelectedItem = null;
        }
    }
}
