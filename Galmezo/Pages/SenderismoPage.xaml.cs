using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SenderismoPage : ContentPage
    {
        public SenderismoPage()
        {
            InitializeComponent();
            listSenderismo.ItemSelected += ListSenderismo_ItemSelected;
        }

        /// <summary>
        /// Clears the selection after each pick, so the same row can be chosen again.
        /// </summary>
        private void ListSenderismo_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            listSenderismo.SelectedItem = null;
        }
    }
}
