using Galmezo.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Galmezo.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomePage : ContentPage
    {
        public WelcomePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Start from a notification: Main acts on the message once the load has finished.
        /// </summary>
        public WelcomePage(string message) : this()
        {
            ((MainViewModel)BindingContext).MessageNotification = message;
        }
    }
}
