/*
 * Code-behind for a page whose list clears its selection as soon as any row is picked.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuIncidenciasPage : ContentPage
    {
        public MenuIncidenciasPage()
        {
            InitializeComponent();
            listMenuIncidencias.ItemSelected += ListMenuIncidencias_ItemSelected;
        }

        private void ListMenuIncidencias_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection lets the same row be picked again later.
            listMenuIncidencias.SelectedItem = null;
        }
    }
}
