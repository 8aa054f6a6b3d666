/*
 * Acts as the single view model behind the app's master page and its section pages: it owns one
 * observable collection per section, fills each one from ApiService, and turns list selections
 * into navigation to detail pages. Construction builds the side menu, sets the month header, then
 * fires InicioCommand, which runs Start to load every section in a fixed order, switches the main
 * page to MasterPage and finally routes any pending notification text. Pull-to-refresh commands
 * reload one section each while toggling a matching IsRefreshing flag, and RefreshCommand reloads
 * a subset of sections through RefreshApp. Each selected-item setter stores the item, calls
 * GoToPagina to build the detail view model from that stored field and navigate, then resets
 * itself to null.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using System.ComponentModel;
using Galmezo.Models;
using Galmezo.Services;
using GalaSoft.MvvmLight.Command;
using JALLAZO.Entities;

namespace Galmezo.ViewModels
{
    /// <summary>
    /// Raises PropertyChanged only from setters that call NotifyPropertyChanged. The collection
    /// properties, DireccionIda, DireccionVuelta and MessageNotification are plain auto-properties,
    /// so reassigning them raises nothing; the collections still report their own item changes to
    /// bound lists.
    /// </summary>
    public class MainViewModel : INotifyPropertyChanged
    {
        #region Atributos
        /// <summary>
        /// Created once in the constructor and used for every page change, both from GoToPagina and
        /// from GoToNotification.
        /// </summary>
        NavigationService navigationService;
        /// <summary>
        /// Created once in the constructor; every Cargar method awaits one of its Get calls before
        /// touching its collection.
        /// </summary>
        ApiService apiService;
        /// <summary>
        /// True only while RefreshCommand is awaiting RefreshApp.
        /// </summary>
        bool isOnResumeLoading;
        /// <summary>
        /// True from the start of IniciarAsync until the main page is set and notification routing
        /// is done.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// Each _isRefreshing flag is true only while its matching RefreshCommand property is
        /// awaiting the one loader for that section.
        /// </summary>
        bool _isRefreshingNoticias = false;
        bool _isRefreshingPregones = false;
        bool _isRefreshingAnuncios = false;
        bool _isRefreshingEventos = false;
        bool _isRefreshingSugerencias = false;
        bool _isRefreshingEmpresas = false;
        bool _isRefreshingDondeComer = false;
        bool _isRefreshingDondeDormir = false;
        bool _isRefreshingFarmacia = false;
        /// <summary>
        /// Header text of the form "Mes de Guardia: " plus the Spanish month name; set in the
        /// constructor and again at the end of CargarFarmacia.
        /// </summary>
        string mesGuardia = string.Empty;
        /// <summary>
        /// The five selection fields hold an item only for the span of their setter: GoToPagina
        /// reads them, then the setter sets them back to null.
        /// </summary>
        private NoticiaViewModel _selectedItemNoticia;
        private RutaViewModel _selectedItemRuta;
        EmpresaViewModel _selectedItemEmpresaDondeDormir;
        AnunciosViewModel _selectedItemAnuncio;
        MenuIncidenciasViewModel _selectedItemMenuIncidencia;
        /// <summary>
        /// Image name built from the current month number, recomputed whenever CargarFarmacia
        /// finishes.
        /// </summary>
        string _imagenCabecera;
        #endregion

        #region Propiedades
        /// <summary>
        /// Besides feeding the news list, GoToNotification searches this collection by title, so it
        /// must be loaded before notification routing runs.
        /// </summary>
        public ObservableCollection<NoticiaViewModel> Noticias { get; set; }

        /// <summary>
        /// Replaced by a new collection in LoadMenu; the setter raises no change notification.
        /// </summary>
        public ObservableCollection<MenuItemViewModel> Menu { get; set; }

        public ObservableCollection<EventosViewModel> Eventos { get; set; }

        public ObservableCollection<TelefonoViewModel> Telefonos { get; set; }

        /// <summary>
        /// Senderismo and MountainBike hold the same item type, so SelectedItemRuta serves a
        /// selection from either list.
        /// </summary>
        public ObservableCollection<RutaViewModel> Senderismo { get; set; }

        public ObservableCollection<RutaViewModel> MountainBike { get; set; }

        public ObservableCollection<FiestasViewModel> Fiestas { get; set; }

        public ObservableCollection<LugaresViewModel> Lugares { get; set; }

        public ObservableCollection<AnunciosViewModel> Anuncios { get; set; }

        public ObservableCollection<SugerenciasViewModel> Sugerencias { get; set; }

        public ObservableCollection<PregonVirtualViewModel> Pregones { get; set; }

        /// <summary>
        /// Filled with "Teléfono: " already prefixed to each phone number and with a picture chosen
        /// by company type; CargarDondeComer and CargarDondeDormir filter this collection when it
        /// is non-empty.
        /// </summary>
        public ObservableCollection<EmpresaViewModel> Empresas { get; set; }

        public ObservableCollection<EmpresaViewModel> DondeComer { get; set; }

        public ObservableCollection<EmpresaViewModel> DondeDormir { get; set; }

        public ObservableCollection<AsociacionViewModel> Asociaciones { get; set; }

        public ObservableCollection<FarmaciaViewModel> Farmacia { get; set; }

        /// <summary>
        /// Outbound and return timetables are loaded by separate requests; each row's Direccion
        /// label comes from GetDireccion.
        /// </summary>
        public ObservableCollection<AutobusViewModel> HorariosAutobusIda { get; set; }

        public ObservableCollection<AutobusViewModel> HorariosAutobusVuelta { get; set; }

        public ObservableCollection<MenuIncidenciasViewModel> MenuIncidencias { get; set; }

        /// <summary>
        /// Every collection is created before InicioCommand.Execute so that the loaders, which
        /// Clear and Add, always have a target; LoadMenu and the header values are set
        /// synchronously before the first network request.
        /// </summary>
        public MainViewModel()
        {
            this.navigationService = new NavigationService();
            this.apiService = new ApiService();
            // The canExecute delegate always returns true, so the command can be run again while a
            // load is already in progress.
            this.InicioCommand = new Command(async () => await IniciarAsync(), () => true);
            // Brackets RefreshApp with IsOnResumeLoading so a bound indicator shows only during
            // this partial reload.
            this.RefreshCommand = new Command(async () =>
            {
                this.IsOnResumeLoading = true;
                await RefreshApp();
                this.IsOnResumeLoading = false;
            });
            this.Noticias = new ObservableCollection<NoticiaViewModel>();
            this.Eventos = new ObservableCollection<EventosViewModel>();
            this.Telefonos = new ObservableCollection<TelefonoViewModel>();
            this.Fiestas = new ObservableCollection<FiestasViewModel>();
            this.Lugares = new ObservableCollection<LugaresViewModel>();
            this.Anuncios = new ObservableCollection<AnunciosViewModel>();
            this.Sugerencias = new ObservableCollection<SugerenciasViewModel>();
            this.Senderismo = new ObservableCollection<RutaViewModel>();
            this.MountainBike = new ObservableCollection<RutaViewModel>();
            this.Pregones = new ObservableCollection<PregonVirtualViewModel>();
            this.Empresas = new ObservableCollection<EmpresaViewModel>();
            this.DondeComer = new ObservableCollection<EmpresaViewModel>();
            this.DondeDormir = new ObservableCollection<EmpresaViewModel>();
            this.Asociaciones = new ObservableCollection<AsociacionViewModel>();
            this.Farmacia = new ObservableCollection<FarmaciaViewModel>();
            this.HorariosAutobusIda = new ObservableCollection<AutobusViewModel>();
            this.HorariosAutobusVuelta = new ObservableCollection<AutobusViewModel>();
            this.MenuIncidencias = new ObservableCollection<MenuIncidenciasViewModel>();
            // Menu is built before loading so the side menu has entries even if a request is slow
            // or fails.
            this.LoadMenu();
            // For example, month 3 gives "Mes de Guardia: Marzo".
            this.MesGuardia = "Mes de Guardia: " + this.GetMes(DateTime.Now.Month);
            // For example, month 3 gives "mes3.png".
            this.ImagenCabecera = "mes" + DateTime.Now.Month + ".png";
            // Execute starts the async lambda and returns at its first incomplete await, so the
            // constructor finishes while the loaders are still running.
            this.InicioCommand.Execute(this);
        }

        /// <summary>
        /// Notifies on every set, even when the value is unchanged.
        /// </summary>
        public bool IsOnResumeLoading
        {
            get { return isOnResumeLoading; }
            set
            {
                isOnResumeLoading = value;
                this.NotifyPropertyChanged("IsOnResumeLoading");
            }
        }

        /// <summary>
        /// Bound to the startup indicator; IniciarAsync sets it true before loading and false at
        /// the very end.
        /// </summary>
        public bool IsLoading
        {
            get { return isLoading; }
            set
            {
                isLoading = value;
                this.NotifyPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// The nine IsRefreshing properties share one pattern: they store the value and notify
        /// under the literal property name, and only the matching RefreshCommand property writes
        /// them.
        /// </summary>
        public bool IsRefreshingNoticias
        {
            get { return _isRefreshingNoticias; }
            set
            {
                _isRefreshingNoticias = value;
                NotifyPropertyChanged("IsRefreshingNoticias");
            }
        }

        public bool IsRefreshingPregones
        {
            get { return _isRefreshingPregones; }
            set
            {
                _isRefreshingPregones = value;
                NotifyPropertyChanged("IsRefreshingPregones");
            }
        }

        public bool IsRefreshingAnuncios
        {
            get { return _isRefreshingAnuncios; }
            set
            {
                _isRefreshingAnuncios = value;
                NotifyPropertyChanged("IsRefreshingAnuncios");
            }
        }

        public bool IsRefreshingEventos
        {
            get { return _isRefreshingEventos; }
            set
            {
                _isRefreshingEventos = value;
                NotifyPropertyChanged("IsRefreshingEventos");
            }
        }

        public bool IsRefreshingSugerencias
        {
            get { return _isRefreshingSugerencias; }
            set
            {
                _isRefreshingSugerencias = value;
                NotifyPropertyChanged("IsRefreshingSugerencias");
            }
        }

        public bool IsRefreshingEmpresas
        {
            get { return _isRefreshingEmpresas; }
            set
            {
                _isRefreshingEmpresas = value;
                NotifyPropertyChanged("IsRefreshingEmpresas");
            }
        }

        public bool IsRefreshingDondeComer
        {
            get { return _isRefreshingDondeComer; }
            set
            {
                _isRefreshingDondeComer = value;
                NotifyPropertyChanged("IsRefreshingDondeComer");
            }
        }

        public bool IsRefreshingDondeDormir
        {
            get { return _isRefreshingDondeDormir; }
            set
            {
                _isRefreshingDondeDormir = value;
                NotifyPropertyChanged("IsRefreshingDondeDormir");
            }
        }

        public bool IsRefreshingFarmacia
        {
            get { return _isRefreshingFarmacia; }
            set
            {
                _isRefreshingFarmacia = value;
                NotifyPropertyChanged("IsRefreshingFarmacia");
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached. Property names are passed as literal strings,
        /// so renaming a property also means updating its string or bindings stop seeing changes.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Propieties
        /// <summary>
        /// Set to the first outbound row's Direccion after each timetable load and left unchanged
        /// when that load returns no rows.
        /// </summary>
        public string DireccionIda { get; set; }

        public string DireccionVuelta { get; set; }

        /// <summary>
        /// Each detail view model is replaced by GoToPagina on every navigation to its page; detail
        /// pages read it from here after navigation.
        /// </summary>
        public DetalleNoticiaViewModel ViewModelDetalleNoticia { get; private set; }

        public DetalleRutaViewModel ViewModelDetalleRuta { get; private set; }

        public DetalleDondeDormirViewModel ViewModelDetalleDondeDormir { get; private set; }

        public DetalleAnuncio ViewModelDetalleAnuncio { get; private set; }

        public DetalleIncidenciaViewModel ViewModelDetalleIncidencia { get; private set; }

        /// <summary>
        /// Read by GoToNotification after the startup load; text containing "NOTICIAS: ", "BANDO: "
        /// or "PREGÓN: " selects where to go.
        /// </summary>
        public string MessageNotification { get; set; }

        /// <summary>
        /// Also recomputed by CargarFarmacia, so a reload in a new month updates the header.
        /// </summary>
        public string MesGuardia
        {
            get { return mesGuardia; }
            set
            {
                mesGuardia = value;
                NotifyPropertyChanged("MesGuardia");
            }
        }

        public AnunciosViewModel SelectedItemAnuncio
        {
            get { return _selectedItemAnuncio; }
            set
            {
                _selectedItemAnuncio = value;

                // A null value ends the setter, which both ignores a deselection and stops the
                // reset below from navigating again.
                if (_selectedItemAnuncio == null)
                    return;

                // Navigation uses the field just stored, so the detail view model is built from
                // the tapped item.
                GoToPagina("DetalleAnuncioPage");

                // Assigning null re-enters this setter, which stores null and returns at the check
                // above; the list selection clears, so tapping the same item again fires the
                // setter anew.
                SelectedItemAnuncio = null;
            }
        }

        /// <summary>
        /// GoToPagina reads the backing field for "DetalleNoticiaPage".
        /// </summary>
        public NoticiaViewModel SelectedItemNoticia
        {
            get { return _selectedItemNoticia; }
            set
            {
                _selectedItemNoticia = value;

                if (_selectedItemNoticia == null)
                    return;

                // Must run before the reset on the next line, since that reset clears the field
                // GoToPagina reads.
                GoToPagina("DetalleNoticiaPage");

                SelectedItemNoticia = null;
            }
        }

        /// <summary>
        /// Follows the same store, navigate, reset sequence as the other selection setters, for a
        /// route from either the hiking or the mountain bike list.
        /// </summary>
        public RutaViewModel SelectedItemRuta
        {
            get { return _selectedItemRuta; }
            set
            {
                _selectedItemRuta = value;

                if (_selectedItemRuta == null)
                    return;

                // GoToPagina builds DetalleRutaViewModel from _selectedItemRuta at this point,
                // before the reset clears it.
                GoToPagina("DetalleRutaPage");

                SelectedItemRuta = null;
            }
        }

        /// <summary>
        /// Only the lodging list has a selection property here; it uses the same store, navigate,
        /// reset sequence.
        /// </summary>
        public EmpresaViewModel SelectedItemEmpresaDondeDormir
        {
            get { return _selectedItemEmpresaDondeDormir; }
            set
            {
                _selectedItemEmpresaDondeDormir = value;

                if (_selectedItemEmpresaDondeDormir == null)
                    return;

                GoToPagina("DetalleDondeDormirPage");

                SelectedItemEmpresaDondeDormir = null;
            }
        }

        /// <summary>
        /// Same sequence for the incident menu: the tapped entry becomes the source of
        /// DetalleIncidenciaViewModel.
        /// </summary>
        public MenuIncidenciasViewModel SelectedItemMenuIncidencia
        {
            get { return _selectedItemMenuIncidencia; }
            set
            {
                _selectedItemMenuIncidencia = value;

                if (_selectedItemMenuIncidencia == null)
                    return;

                GoToPagina("DetalleIncidenciaPage");

                SelectedItemMenuIncidencia = null;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies on every set so the bound header image updates whenever CargarFarmacia
        /// recomputes the name.
        /// </summary>
        public string ImagenCabecera
        {
            get { return _imagenCabecera; }
            set
            {
                _imagenCabecera = value;
                NotifyPropertyChanged("ImagenCabecera");
            }
        }
        /// <summary>
        /// GetDireccion and ApiService's timetable filters use these values.
        /// </summary>
        public static class TipoDireccion
        {
            /// <summary>
            /// GetDireccion compares each timetable row's IdDireccion against these two values.
            /// </summary>
            public const int GalmezoMadrid = 1;
            public const int MadridGalmezo = 2;
        }
        /// <summary>
        /// ObtenerFotoEmpresa's cases use these values. Value 5 is defined in neither place, and 16
        /// to 19 appear there only as numbers.
        /// </summary>
        public static class TipoEmpresa
        {
            /// <summary>
            /// ObtenerFotoEmpresa compares IdTipoEmpresa against these values.
            /// </summary>
            public const int Bar = 1;
            public const int BarRestaurante = 2;
            public const int Alimentacion = 3;
            public const int HotelRural = 4;
            public const int Empresa = 6;
            public const int Construccion = 7;
            public const int Tecnologia = 8;
            public const int Taller = 9;
            public const int Peluqueria = 10;
            public const int Estanco = 11;
            public const int Panaderia = 12;
            public const int Farmacia = 13;
            public const int Ayuntamiento = 14;
            public const int Generico = 15;
        }
        #endregion

        /// <summary>
        /// Run by the constructor; running it again repeats the whole load, resets the main page to
        /// MasterPage and routes MessageNotification once more.
        /// </summary>
        public ICommand InicioCommand { get; private set; }

        /// <summary>
        /// Runs RefreshApp, not Start, so only the sections listed there are reloaded.
        /// </summary>
        public ICommand RefreshCommand { get; private set; }

        /// <summary>
        /// Every read returns a new RelayCommand; its string parameter is the page name passed to
        /// GoToPagina, so a name with no case there just navigates.
        /// </summary>
        public ICommand GoToCommand { get { return new RelayCommand<string>(this.GoToPagina); } }

        #region Métodos
        /// <summary>
        /// Navegación de las páginas de detalle
        /// </summary>
        /// <param name="pageName">Página de destino</param>
        private void GoToPagina(string pageName)
        {
            // Each case builds the detail view model from the stored selection field before
            // navigating, so the detail page finds its data already in place when it binds.
            switch (pageName)
            {
                case ("DetalleNoticiaPage"):
                    {
                        this.ViewModelDetalleNoticia = new DetalleNoticiaViewModel(this._selectedItemNoticia);
                    }
                    break;
                case ("DetalleRutaPage"):
                    {
                        this.ViewModelDetalleRuta = new DetalleRutaViewModel(this._selectedItemRuta);
                    }
                    break;
                case ("DetalleDondeDormirPage"):
                    {
                        this.ViewModelDetalleDondeDormir = new DetalleDondeDormirViewModel(this._selectedItemEmpresaDondeDormir);
                    }
                    break;
                case ("DetalleAnuncioPage"):
                    {
                        this.ViewModelDetalleAnuncio = new DetalleAnuncio(this._selectedItemAnuncio);
                    }
                    break;
                case ("DetalleIncidenciaPage"):
                    {
                        this.ViewModelDetalleIncidencia = new DetalleIncidenciaViewModel(this._selectedItemMenuIncidencia);
                    }
                    break;
            }
            // Runs for every name, including ones with no case above, which is how plain section
            // pages are reached.
            this.navigationService.Navigate(pageName);
        }

        /// <summary>
        /// Each read returns a new command. It runs Start on the main thread, where the bound
        /// collections may change, without setting IsLoading and without changing the main page.
        /// </summary>
        public ICommand StartCommand
        {
            // Each read returns a new command that marshals Start to the main thread.
            get
            {
                return new Command(async () =>
                {
                    // The overload taking a task-returning delegate completes only when Start's
                    // task completes, so the outer command waits for the whole load.
                    await Device.InvokeOnMainThreadAsync(() =>
                    {
                        return Start();
                    });
                });
            }
        }

        /// <summary>
        /// Runs once per IniciarAsync, after loading, so the news search below sees the freshly
        /// filled Noticias.
        /// </summary>
        private void GoToNotification()
        {
            // Saber si tengo noticia, pregon en el mensaje de notificación y poder ir a su detalle
            if (!String.IsNullOrEmpty(MessageNotification))
            {
                string nameTo = String.Empty;

                // The match is case-sensitive: only an uppercase "NOTICIAS: " prefix leads to the
                // news branch.
                if (MessageNotification.Contains("NOTICIAS: "))
                {
                    nameTo = "DetalleNoticiaPage";

                    NoticiaViewModel noticia = new NoticiaViewModel();
                    // Both the uppercase and the capitalised prefix are removed, so either form
                    // leaves only the title text.
                    var valor = MessageNotification.Replace("NOTICIAS: ", "");
                    valor = valor.Replace("Noticias: ", "");
                    // The title is the text before the first period; Split always yields at least
                    // one element, so index 0 exists. For "NOTICIAS: Corte de agua. Mañana" the
                    // key is "Corte de agua".
                    var tituloNoticia = valor.Split('.');
                    // Gestión de avisos
                    noticia = this.Noticias.Where(x => x.Titulo.Contains(tituloNoticia[0])).FirstOrDefault();

                    // The alert is posted to the main thread whether or not a news item matched.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Application.Current.MainPage.DisplayAlert("Galmezo", "Titulo a buscar: " + tituloNoticia[0], "Aceptar");
                    });

                    // With no match there is no navigation, and the app stays on MasterPage.
                    if (noticia != null)
                    {
                        this.ViewModelDetalleNoticia = new DetalleNoticiaViewModel(noticia);

                        this.navigationService.Navigate(nameTo);
                    }
                }
                else if (MessageNotification.Contains("BANDO: ") || MessageNotification.Contains("PREGÓN: "))
                {
                    nameTo = "PregonesVirtualesPage";
                    this.navigationService.Navigate(nameTo);
                }
            }
        }

        //Recargar la app y volver a llenar las colecciones
        private async Task<bool> RefreshApp()
        {
            // Loads only these ten sections, one at a time; CargarEmpresas must come before
            // CargarDondeComer and CargarDondeDormir so those two filter its result instead of
            // fetching again.
            await CargarNoticias();
            await CargarEventos();
            await CargarAnuncios();
            await CargarPregones();
            // If the server returns no companies, Empresas stays empty and the next two loaders
            // each fetch the list again themselves.
            await CargarEmpresas();
            await CargarDondeComer();
            await CargarDondeDormir();
            await CargarFarmacia();
            await CargarHorariosAutobusIda();
            await CargarHorariosAutobusVuelta();
            return true;
        }

        /// <summary>
        /// Start runs through Task.Run on a pool thread; the main page switches to MasterPage only
        /// after every loader has finished, and notification routing follows it so the news search
        /// has data.
        /// </summary>
        public async Task IniciarAsync()
        {
            this.IsLoading = true;
            // If any loader throws, this await rethrows and the lines below do not run, so
            // IsLoading stays true and the main page is not switched.
            await Task<bool>.Run(() =>
            {
                return Start();
            });
            // Replaces the root page; pages navigated to before this point are not kept.
            this.navigationService.SetMainPage("MasterPage");
            this.GoToNotification();
            this.IsLoading = false;
        }

        /// <summary>
        /// The eight RefreshCommand properties share one pattern: each read returns a new command
        /// that sets its section's flag, awaits that one loader, and clears the flag only when the
        /// loader completes without throwing.
        /// </summary>
        public ICommand RefreshCommandNoticias
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshingNoticias = true;
                    await CargarNoticias();
                    IsRefreshingNoticias = false;
                });
            }
        }

        public ICommand RefreshCommandPregones
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshingPregones = true;
                    await CargarPregones();
                    IsRefreshingPregones = false;
                });
            }
        }

        public ICommand RefreshCommandAnuncios
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshingAnuncios = true;
                    await CargarAnuncios();
                    IsRefreshingAnuncios = false;
                });
            }
        }

        public ICommand RefreshCommandEventos
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshingEventos = true;
                    await CargarEventos();
                    IsRefreshingEventos = false;
                });
            }
        }

        public ICommand RefreshCommandEmpresas
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshingEmpresas = true;
                    await CargarEmpresas();
                    IsRefreshingEmpresas = false;
                });
            }
        }

        public ICommand RefreshCommandDondeComer
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshingDondeComer = true;
                    await CargarDondeComer();
                    IsRefreshingDondeComer = false;
                });
            }
        }

        public ICommand RefreshCommandDondeDormir
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshingDondeDormir = true;
                    await CargarDondeDormir();
                    IsRefreshingDondeDormir = false;
                });
            }
        }

        public ICommand RefreshCommandFarmacia
        {
            get
            {
                return new Command(async () =>
                {
                    IsRefreshingFarmacia = true;
                    await CargarFarmacia();
                    IsRefreshingFarmacia = false;
                });
            }
        }

        /// <summary>
        /// The loaders share one pattern: await the service first, then clear and refill, so the
        /// bound list keeps its old items while the request is pending and is empty only during the
        /// synchronous refill.
        /// </summary>
        private async Task<bool> CargarAnuncios()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetAnuncios();
            this.Anuncios.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Anuncios.Add(new AnunciosViewModel
                {
                    Titulo = item.Titulo,
                    DescripcionCorta = item.DescripcionCorta,
                    DescripcionLarga = item.DescripcionLarga,
                    Contacto = item.Contacto,
                    IdAnuncio = item.IdAnuncio,
                    Fecha = item.Fecha
                });
            }
            return true;
        }

        /// <summary>
        /// Fecha becomes text in day/month/year order; in a custom format the "/" is replaced by
        /// the current culture's date separator.
        /// </summary>
        private async Task<bool> CargarEventos()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetEventos();
            this.Eventos.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Eventos.Add(new EventosViewModel
                {
                    Titulo = item.Titulo,
                    Fecha = item.Fecha.ToString("dd/MM/yyyy"),
                    Descripcion = item.Descripcion,
                    Hora = item.Hora,
                    Lugar = item.Lugar,
                    FechaHora = "Fecha: " + item.Fecha.ToString("dd/MM/yyyy") + " - Hora: " + item.Hora,
                    IdEvento = item.IdEvento.ToString()
                });
            }
            return true;
        }

        /// <summary>
        /// IdNoticia and FechaPublicacion are turned into strings here, and the detail view model
        /// later receives this item as is.
        /// </summary>
        private async Task<bool> CargarNoticias()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetNoticias();
            this.Noticias.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Noticias.Add(new NoticiaViewModel
                {
                    Titulo = item.Titulo,
                    IdNoticia = item.IdNoticia.ToString(),
                    FechaPublicacion = item.FechaPublicacion.ToString("dd/MM/yyyy"),
                    Descripcion = item.Descripcion,
                    DescripcionNoticia = item.DescripcionNoticia
                });
            }
            return true;
        }

        /// <summary>
        /// Keeps both the raw Fecha and a formatted FechaPublicacion, so sorting and display can
        /// use different fields.
        /// </summary>
        private async Task<bool> CargarPregones()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetPregones();
            this.Pregones.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Pregones.Add(new PregonVirtualViewModel
                {
                    Titulo = item.Titulo,
                    IdPregon = item.IdPregon,
                    Descripcion = item.Descripcion,
                    Fecha = item.Fecha,
                    FechaPublicacion = item.Fecha.ToString("dd/MM/yyyy")
                });
            }
            return true;
        }

        /// <summary>
        /// Copies each route field through unchanged; Foto is the server's value, unlike companies,
        /// whose picture is derived locally.
        /// </summary>
        private async Task<bool> CargarSenderismo()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetSenderismo();
            this.Senderismo.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Senderismo.Add(new RutaViewModel
                {
                    Titulo = item.Titulo,
                    IdRuta = item.IdRuta,
                    Foto = item.Foto,
                    IdTipoRuta = item.IdTipoRuta,
                    DescripcionRuta = item.DescripcionRuta,
                    NivelDificultad = item.NivelDificultad
                });
            }
            return true;
        }

        /// <summary>
        /// Besides the rota, this rebuilds MesGuardia and ImagenCabecera from the current clock, so
        /// they follow the device month, not the loaded data.
        /// </summary>
        private async Task<bool> CargarFarmacia()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetFarmacia();
            this.Farmacia.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Farmacia.Add(new FarmaciaViewModel
                {
                    IdFarmacia = item.IdFarmacia,
                    Dia = item.Dia,
                    Mes = item.Mes,
                    Direccion = item.Direccion,
                    Farmacia = item.Farmacia
                });
            }
            this.MesGuardia = "Mes de Guardia: " + this.GetMes(DateTime.Now.Month);
            this.ImagenCabecera = "mes" + DateTime.Now.Month + ".png";
            return true;
        }

        /// <summary>
        /// Each row's Direccion is derived from IdDireccion: 1 gives "Galmezo - Madrid", 2 gives
        /// "Madrid - Galmezo", any other id an empty label.
        /// </summary>
        private async Task<bool> CargarHorariosAutobusIda()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetHorarioAutobusIda();
            this.HorariosAutobusIda.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.HorariosAutobusIda.Add(new AutobusViewModel
                {
                    IdAutobus = item.IdAutobus,
                    Hora = item.Hora,
                    Lunes = item.Lunes,
                    Martes = item.Martes,
                    Miercoles = item.Miercoles,
                    Jueves = item.Jueves,
                    Viernes = item.Viernes,
                    Sabado = item.Sabado,
                    Domingo = item.Domingo,
                    Direccion = this.GetDireccion(item.IdDireccion)
                });
            }
            // With no rows, DireccionIda keeps whatever value it had before.
            if (this.HorariosAutobusIda.Any())
            {
                this.DireccionIda = this.HorariosAutobusIda.FirstOrDefault().Direccion;
            }
            return true;
        }

        /// <summary>
        /// Same mapping as the outbound load; DireccionVuelta is updated only when at least one row
        /// arrives.
        /// </summary>
        private async Task<bool> CargarHorariosAutobusVuelta()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetHorarioAutobusVuelta();
            this.HorariosAutobusVuelta.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.HorariosAutobusVuelta.Add(new AutobusViewModel
                {
                    IdAutobus = item.IdAutobus,
                    Hora = item.Hora,
                    Lunes = item.Lunes,
                    Martes = item.Martes,
                    Miercoles = item.Miercoles,
                    Jueves = item.Jueves,
                    Viernes = item.Viernes,
                    Sabado = item.Sabado,
                    Domingo = item.Domingo,
                    Direccion = this.GetDireccion(item.IdDireccion)
                });
            }
            if (this.HorariosAutobusVuelta.Any())
            {
                this.DireccionVuelta = this.HorariosAutobusVuelta.FirstOrDefault().Direccion;
            }
            return true;
        }

        /// <summary>
        /// Copies each association field through unchanged.
        /// </summary>
        private async Task<bool> CargarAsociaciones()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetAsociaciones();
            this.Asociaciones.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Asociaciones.Add(new AsociacionViewModel
                {
                    IdAsociacion = item.IdAsociacion,
                    Descripcion = item.Descripcion,
                    Titulo = item.Titulo,
                    Foto = item.Foto
                });
            }
            return true;
        }

        /// <summary>
        /// Telefono gets the "Teléfono: " prefix here, and Foto comes from ObtenerFotoEmpresa by
        /// type, not from the server.
        /// </summary>
        private async Task<bool> CargarEmpresas()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetEmpresas();
            this.Empresas.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Empresas.Add(new EmpresaViewModel
                {
                    IdEmpresa = item.IdEmpresa,
                    IdTipoEmpresa = item.IdTipoEmpresa,
                    Titulo = item.Titulo,
                    Telefono = "Teléfono: " + item.Telefono,
                    Direccion = item.Direccion,
                    Descripcion = item.Descripcion,
                    Foto = this.ObtenerFotoEmpresa(item.IdTipoEmpresa),
                    DondeComer = item.DondeComer,
                    DondeDormir = item.DondeDormir
                });
            }
            return true;
        }

        private async Task<bool> CargarDondeComer()
        {
            // When Empresas already has items, this branch awaits nothing, so the method completes
            // synchronously.
            if (this.Empresas.Any())
            {
                // ToList takes a snapshot before DondeComer is cleared and refilled.
                var listado = this.Empresas.Where(x => x.DondeComer).ToList();
                //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
                this.DondeComer.Clear();
                foreach (var item in listado)
                {
                    this.DondeComer.Add(new EmpresaViewModel
                    {
                        IdEmpresa = item.IdEmpresa,
                        IdTipoEmpresa = item.IdTipoEmpresa,
                        Titulo = item.Titulo,
                        Telefono = item.Telefono,
                        Direccion = item.Direccion,
                        Foto = this.ObtenerFotoEmpresa(item.IdTipoEmpresa),
                        Descripcion = item.Descripcion,
                        DondeComer = item.DondeComer,
                        DondeDormir = item.DondeDormir
                    });
                }
            }
            else
            {
                //Conectamos con el servidor y nos devuelve una lista de elementos
                var elementos = await this.apiService.GetEmpresas();
                var info = elementos.Where(x => x.DondeComer);
                this.DondeComer.Clear();
                //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
                foreach (var item in info)
                {
                    this.DondeComer.Add(new EmpresaViewModel
                    {
                        IdEmpresa = item.IdEmpresa,
                        IdTipoEmpresa = item.IdTipoEmpresa,
                        Titulo = item.Titulo,
                        Telefono = "Teléfono: " + item.Telefono,
                        Direccion = item.Direccion,
                        Foto = this.ObtenerFotoEmpresa(item.IdTipoEmpresa),
                        Descripcion = item.Descripcion,
                        DondeComer = item.DondeComer,
                        DondeDormir = item.DondeDormir
                    });
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors CargarDondeComer with the DondeDormir flag: it filters loaded companies when any
        /// exist, otherwise it fetches and prefixes the phone itself.
        /// </summary>
        private async Task<bool> CargarDondeDormir()
        {
            if (this.Empresas.Any())
            {
                var listado = this.Empresas.Where(x => x.DondeDormir).ToList();
                this.DondeDormir.Clear();
                //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
                foreach (var item in listado)
                {
                    this.DondeDormir.Add(new EmpresaViewModel
                    {
                        IdEmpresa = item.IdEmpresa,
                        IdTipoEmpresa = item.IdTipoEmpresa,
                        Titulo = item.Titulo,
                        Telefono = item.Telefono,
                        Direccion = item.Direccion,
                        Descripcion = item.Descripcion,
                        Foto = this.ObtenerFotoEmpresa(item.IdTipoEmpresa),
                        DondeComer = item.DondeComer,
                        DondeDormir = item.DondeDormir
                    });
                }
            }
            else
            {
                //Conectamos con el servidor y nos devuelve una lista de elementos
                var elementos = await this.apiService.GetEmpresas();
                var info = elementos.Where(x => x.DondeDormir);
                this.DondeDormir.Clear();
                //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
                foreach (var item in info)
                {
                    this.DondeDormir.Add(new EmpresaViewModel
                    {
                        IdEmpresa = item.IdEmpresa,
                        IdTipoEmpresa = item.IdTipoEmpresa,
                        Titulo = item.Titulo,
                        Telefono = "Teléfono: " + item.Telefono,
                        Direccion = item.Direccion,
                        Descripcion = item.Descripcion,
                        Foto = this.ObtenerFotoEmpresa(item.IdTipoEmpresa),
                        DondeComer = item.DondeComer,
                        DondeDormir = item.DondeDormir
                    });
                }
            }

            return true;
        }

        /// <summary>
        /// Same mapping as CargarSenderismo, into the MountainBike collection.
        /// </summary>
        private async Task<bool> CargarRutasMountainBike()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetMountainBike();
            this.MountainBike.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.MountainBike.Add(new RutaViewModel
                {
                    Titulo = item.Titulo,
                    IdRuta = item.IdRuta,
                    Foto = item.Foto,
                    IdTipoRuta = item.IdTipoRuta,
                    DescripcionRuta = item.DescripcionRuta,
                    NivelDificultad = item.NivelDificultad
                });
            }
            return true;
        }

        /// <summary>
        /// Copies fields unchanged; Telefono here gets no prefix, unlike companies.
        /// </summary>
        private async Task<bool> CargarTelefonos()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetTelefonos();
            this.Telefonos.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Telefonos.Add(new TelefonoViewModel
                {
                    Titulo = item.Titulo,
                    IdTelefono = item.IdTelefono,
                    Foto = item.Foto,
                    Telefono = item.Telefono,
                    Horario = item.Horario
                });
            }
            return true;
        }

        /// <summary>
        /// Fecha is copied as is, without the formatting used for events and news.
        /// </summary>
        private async Task<bool> CargarFiestas()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetFiestas();
            this.Fiestas.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Fiestas.Add(new FiestasViewModel
                {
                    Titulo = item.Titulo,
                    Fecha = item.Fecha,
                    Foto = item.Foto,
                    IdFiesta = item.IdFiesta
                });
            }
            return true;
        }

        /// <summary>
        /// Copies each place's fields through unchanged.
        /// </summary>
        private async Task<bool> CargarLugares()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetLugares();
            this.Lugares.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.Lugares.Add(new LugaresViewModel
                {
                    Titulo = item.Titulo,
                    Direccion = item.Direccion,
                    Foto = item.Foto,
                    Descripcion = item.Descripcion,
                    IdLugar = item.IdLugar
                });
            }
            return true;
        }

        /// <summary>
        /// Entries here feed SelectedItemMenuIncidencia, which opens DetalleIncidenciaPage for the
        /// tapped entry.
        /// </summary>
        private async Task<bool> CargarMenuIncidencias()
        {
            //Conectamos con el servidor y nos devuelve una lista de elementos
            var info = await this.apiService.GetMenuIncidencias();
            this.MenuIncidencias.Clear();
            //Una vez que llega la información del server llenamos nuestra coleccion para visualizar
            foreach (var item in info)
            {
                this.MenuIncidencias.Add(new MenuIncidenciasViewModel
                {
                    Titulo = item.Titulo,
                    IdMenuIncidencia = item.IdMenuIncidencia,
                    Foto = item.Foto
                });
            }
            return true;
        }

        /// <summary>
        /// This is the full load. It runs sequentially, one request at a time. CargarEmpresas must
        /// precede CargarDondeComer and CargarDondeDormir so that those two reuse its list instead
        /// of fetching again. Any loader that throws stops the remaining ones.
        /// </summary>
        private async Task<bool> Start()
        {
            // Loaded first because GoToNotification searches Noticias once Start completes.
            await this.CargarNoticias();
            await this.CargarEventos();
            await this.CargarTelefonos();
            await this.CargarFiestas();
            await this.CargarSenderismo();
            await this.CargarRutasMountainBike();
            await this.CargarLugares();
            await this.CargarAnuncios();
            await this.CargarPregones();
            await this.CargarAsociaciones();
            await this.CargarEmpresas();
            await this.CargarDondeComer();
            await this.CargarDondeDormir();
            await this.CargarFarmacia();
            await this.CargarHorariosAutobusIda();
            await this.CargarHorariosAutobusVuelta();
            // Loaded last, so the incident menu stays empty until every earlier request has
            // finished.
            await this.CargarMenuIncidencias();
            return true;
        }

        /// <summary>
        /// Maps 1 to "Enero" through 12 to "Diciembre"; any other number returns an empty string.
        /// DateTime.Month, its only source here, is always 1 to 12.
        /// </summary>
        private string GetMes(int mes)
        {
            string result = String.Empty;
            switch (mes)
            {
                case 1:
                    result = "Enero";
                    break;
                case 2:
                    result = "Febrero";
                    break;
                case 3:
                    result = "Marzo";
                    break;
                case 4:
                    result = "Abril";
                    break;
                case 5:
                    result = "Mayo";
                    break;
                case 6:
                    result = "Junio";
                    break;
                case 7:
                    result = "Julio";
                    break;
                case 8:
                    result = "Agosto";
                    break;
                case 9:
                    result = "Septiembre";
                    break;
                case 10:
                    result = "Octubre";
                    break;
                case 11:
                    result = "Noviembre";
                    break;
                case 12:
                    result = "Diciembre";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds eighteen entries in display order; each PageName is the name later passed to
        /// navigation, and "MainPage" is the news list.
        /// </summary>
        private void LoadMenu()
        {
            // Menú lateral - Hamburguesa
            Menu = new ObservableCollection<MenuItemViewModel>();
            Menu.Add(new MenuItemViewModel() { Icon = "menuNoticias", Title = "Noticias", PageName = "MainPage", });
            Menu.Add(new MenuItemViewModel() { Icon = "menuPregon", Title = "Pregones", PageName = "PregonesVirtualesPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuIncidencias", Title = "Incidencias", PageName = "MenuIncidenciasPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuEventos", Title = "Agenda", PageName = "EventosPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuFarmacia", Title = "Farmacias de Guardia", PageName = "FarmaciaPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuBus", Title = "Autobús El Gato", PageName = "HorarioAutobusPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuAnuncios", Title = "Anuncios", PageName = "AnunciosPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuHistoria", Title = "Historia de Galmezo", PageName = "HistoriaPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuLugares", Title = "Lugares de Interés", PageName = "LugaresPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuFiestas2", Title = "Fiestas", PageName = "FiestasPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuDondeComer", Title = "Dónde Comer", PageName = "DondeComerPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuDondeDormir", Title = "Dónde Dormir", PageName = "DondeDormirPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuSenderismo", Title = "Senderismo", PageName = "SenderismoPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuMountainbike", Title = "Rutas Mountain Bike", PageName = "MountainBikePage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuTelefono", Title = "Teléfonos", PageName = "TelefonosPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuEmpresas", Title = "Guía de Empresas", PageName = "EmpresasPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuAsociaciones", Title = "Asociaciones", PageName = "AsociacionesPage" });
            Menu.Add(new MenuItemViewModel() { Icon = "menuContacto", Title = "Contacto", PageName = "ContactoPage" });
        }

        /// <summary>
        /// This maps the two TipoDireccion values to their route labels and any other id to an
        /// empty string.
        /// </summary>
        private string GetDireccion(int idDireccion)
        {
            // Any id other than the two TipoDireccion values keeps this empty string.
            string result = String.Empty;
            switch (idDireccion)
            {
                case TipoDireccion.GalmezoMadrid:
                    result = "Galmezo - Madrid";
                    break;
                case TipoDireccion.MadridGalmezo:
                    result = "Madrid - Galmezo";
                    break;
            }
            return result;
        }

        /// <summary>
        /// This returns the image file for a company type. Unknown ids, including 5, fall back to
        /// the default of "genericoEmp.png". Generico maps to that same default.
        /// </summary>
        private string ObtenerFotoEmpresa(int idTipoEmpresa)
        {
            // Starts at the default so every unmatched id, such as 0 or 20, yields
            // "genericoEmp.png" without a default branch.
            string result = "genericoEmp.png";
            switch (idTipoEmpresa)
            {
                case TipoEmpresa.Bar:
                    result = "barEmp.png";
                    break;
                case TipoEmpresa.BarRestaurante:
                    result = "restauranteEmp.png";
                    break;
                case TipoEmpresa.Alimentacion:
                    result = "tiendaEmp.png";
                    break;
                case TipoEmpresa.HotelRural:
                    result = "hotelRuralEmp.png";
                    break;
                case TipoEmpresa.Empresa:
                    result = "empresaEmp.png";
                    break;
                case TipoEmpresa.Construccion:
                    result = "construccionEmp.png";
                    break;
                case TipoEmpresa.Tecnologia:
                    result = "tecnologiaEmp.png";
                    break;
                case TipoEmpresa.Taller:
                    result = "tallerEmp.png";
                    break;
                case TipoEmpresa.Peluqueria:
                    result = "peluqueriaEmp.png";
                    break;
                case TipoEmpresa.Estanco:
                    result = "estancoEmp.png";
                    break;
                case TipoEmpresa.Panaderia:
                    result = "panaderiaEmp.png";
                    break;
                case TipoEmpresa.Farmacia:
                    result = "farmaciaEmp.png";
                    break;
                case TipoEmpresa.Ayuntamiento:
                    result = "ayuntamientoEmp.png";
                    break;
                case TipoEmpresa.Generico:
                    result = "genericoEmp.png";
                    break;
                case 16:
                    result = "chatarraEmp.png";
                    break;
                case 17:
                    result = "discoEmp.png";
                    break;
                case 18:
                    result = "taxiEmp.png";
                    break;
                case 19:
                    result = "cajaruralcastillaEmp.png";
                    break;
            }
            return result;
        }
        #endregion
    }
}
