/*
 * Turns a page name string into a newly built page and pushes it onto App.Navigator, or for
 * "MainPage" pops back to the navigator's root. Each request first sets IsPresented on App.Master
 * to false, so the menu pane is closed before the new page appears. Section pages are pushed
 * without a back button and detail pages with one, all through the shared generic helper, which
 * also sets the back button's title. SetMainPage works apart from the navigator and replaces the
 * application's main page outright.
 */
using Galmezo.Pages;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Galmezo.Services
{
    public class NavigationService
    {
        /// <summary>
        /// Because the method is async void, callers cannot await the push or catch its exceptions.
        /// A name that matches no case only closes the menu and pushes nothing.
        /// </summary>
        public async void Navigate(string pageName)
        {
            App.Master.IsPresented = false;

            // Each call builds a new page instance, so asking for the same name twice pushes two
            // separate pages.
            switch (pageName)
            {
                case "OfertasPage":
                    await Navigate<OfertasPage>(new OfertasPage(), false);
                    break;

                case "AnunciosPage":
                    await Navigate<AnunciosPage>(new AnunciosPage(), false);
                    break;

                case "PregonesVirtualesPage":
                    await Navigate<PregonesVirtualesPage>(new PregonesVirtualesPage(), false);
                    break;

                case "FarmaciaPage":
                    await Navigate<FarmaciaPage>(new FarmaciaPage(), false);
                    break;

                case "HorarioAutobusPage":
                    await Navigate<HorarioAutobusPage>(new HorarioAutobusPage(), false);
                    break;

                case "AsociacionesPage":
                    await Navigate<AsociacionesPage>(new AsociacionesPage(), false);
                    break;

                case "EmpresasPage":
                    await Navigate<EmpresasPage>(new EmpresasPage(), false);
                    break;

                case "DondeComerPage":
                    await Navigate<DondeComerPage>(new DondeComerPage(), false);
                    break;

                case "DondeDormirPage":
                    await Navigate<DondeDormirPage>(new DondeDormirPage(), false);
                    break;

                case "EventosPage":
                    await Navigate<EventosPage>(new EventosPage(), false);
                    break;

                case "SugerenciasPage":
                    await Navigate<SugerenciasPage>(new SugerenciasPage(), false);
                    break;

                case "LugaresPage":
                    await Navigate<LugaresPage>(new LugaresPage(), false);
                    break;

                case "FiestasPage":
                    await Navigate<FiestasPage>(new FiestasPage(), false);
                    break;

                case "TelefonosPage":
                    await Navigate<TelefonosPage>(new TelefonosPage(), false);
                    break;

                case "ContactoPage":
                    await Navigate<ContactoPage>(new ContactoPage(), false);
                    break;

                case "NosotrosPage":
                    await Navigate<NosotrosPage>(new NosotrosPage(), false);
                    break;

                case "HistoriaPage":
                    await Navigate<HistoriaPage>(new HistoriaPage(), false);
                    break;

                case "SenderismoPage":
                    await Navigate<SenderismoPage>(new SenderismoPage(), false);
                    break;

                case "MountainBikePage":
                    await Navigate<MountainBikePage>(new MountainBikePage(), false);
                    break;

                case "MenuIncidenciasPage":
                    await Navigate<MenuIncidenciasPage>(new MenuIncidenciasPage(), false);
                    break;

                // The detail pages pass true and keep a back button, while every section page
                // above passes false and hides it.
                case "DetalleNoticiaPage":
                    await Navigate<DetalleNoticiaPage>(new DetalleNoticiaPage(), true);
                    break;

                case "DetalleRutaPage":
                    await Navigate<DetalleRutaPage>(new DetalleRutaPage(), true);
                    break;

                // The case string and the page type name differ here; callers must send the
                // string, not the type name.
                case "DetalleDondeDormirPage":
                    await Navigate<DetalleDondeDormir>(new DetalleDondeDormir(), true);
                    break;

                case "DetalleAnuncioPage":
                    await Navigate<DetalleAnuncioPage>(new DetalleAnuncioPage(), true);
                    break;

                case "DetalleIncidenciaPage":
                    await Navigate<DetalleIncidenciaPage>(new DetalleIncidenciaPage(), true);
                    break;

                // Pops back to the root instead of pushing, so no page is created here.
                case "MainPage":
                    await App.Navigator.PopToRootAsync();
                    break;
            }
        }

        /// <summary>
        /// Both back-button settings are set on the page before PushAsync, so they already apply
        /// when it is shown; the title is set even when atras hides the button.
        /// </summary>
        private async static Task Navigate<T>(T page, bool atras) where T : Page
        {
            NavigationPage.SetHasBackButton(page, atras);
            NavigationPage.SetBackButtonTitle(page, "Atrás");
            await App.Navigator.PushAsync(page);
        }

        /// <summary>
        /// Replacing Application.Current.MainPage discards the current page tree. Only the exact,
        /// case-sensitive "MasterPage" gives MasterPage; any other value, including null, gives
        /// WelcomePage.
        /// </summary>
        internal void SetMainPage(string pageName)
        {
            if (pageName == "MasterPage")
                Application.Current.MainPage = new MasterPage();
            else
                Application.Current.MainPage = new WelcomePage();
        }
    }
}
