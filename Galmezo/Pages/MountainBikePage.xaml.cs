using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MountainBikePage : ContentPage
    {
        public MountainBikePage()
        {
            InitializeComponent();
            listMountainBike.ItemSelected += ListMountainBike_ItemSelected;
        }

        /// <summary>
        /// Clears the selection after each pick, so the same row can be chosen again.
        /// </summary>
        private void ListMountainBike_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            listMountainBike.SelectedItem = null;
        }
    }
}
