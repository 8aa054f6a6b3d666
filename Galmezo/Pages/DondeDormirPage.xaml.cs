using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DondeDormirPage : ContentPage
    {
        public DondeDormirPage()
        {
            InitializeComponent();
            listDondeDormir.ItemSelected += ListDondeDormir_ItemSelected;
        }

        /// <summary>
        /// Clears the selection after each pick, so the same row can be chosen again.
        /// </summary>
        private void ListDondeDormir_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            listDondeDormir.SelectedItem = null;
        }
    }
}
