using Galmezo.Infrastructure;
using Galmezo.Pages;
using Xamarin.Forms;

namespace Galmezo
{
    public partial class App : Application
    {
        /// <summary>
        /// Shared across the app. Only the message constructor assigns it.
        /// </summary>
        public static string _message;

        public static NavigationPage Navigator { get; internal set; }
        public static MasterPage Master { get; internal set; }

        public App()
        {
            InitializeComponent();

            //Estado inicial de la app.
            MainPage = new WelcomePage();
        }

        /// <summary>
        /// Overload used when the host starts the app with a message. It is stored in the static
        /// _message so it outlives this instance and reaches the welcome page.
        /// </summary>
        public App(string message)
        {
            InitializeComponent();

            _message = message;

            //Estado inicial de la app.
            MainPage = new WelcomePage(_message);
        }

        protected override void OnStart()
        {
            //Justo cuando la aplicación arranca.
        }

        protected override void OnSleep()
        {
            //Justo antes de que la app duerma.
        }

        protected override void OnResume()
        {
            //Justo despues de que la aplicación vuelva a estar activa.
            ((InstanceLocator)Resources["Locator"]).Main.RefreshCommand.Execute(null);
        }
    }
}
