/*
 * Shows a one-button alert with the given title and message through the app's navigator.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Galmezo.Services
{
    public class DialogService
    {
        public async Task ShowMessage(string message, string title)
        {
            await App.Navigator.DisplayAlert(title, message, "OK");
        }
    }
}
