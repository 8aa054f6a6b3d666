// Stand-in for the phone's screen and Xamarin.Forms' renderer: it starts the app as a phone's
// host does, shows the page on screen as text and carries out the user's touches, given as
// commands (menu, tap N, press N, type N text, refresh, back, resume).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Galmezo;
using Galmezo.Infrastructure;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Dispositivo
{
    public class Pantalla : IDisposable
    {
        #region Atributos

        readonly StringBuilder salida = new StringBuilder();
        readonly List<(ListView lista, int indice, Cell celda)> filas = new List<(ListView, int, Cell)>();
        readonly List<InputView> campos = new List<InputView>();
        readonly List<Button> botones = new List<Button>();
        ListView listaRefrescable;

        #endregion

        #region Constructores

        static Pantalla()
        {
            Device.PlatformServices = new Plataforma();
            DependencyService.Register<ISystemResourcesProvider, RecursosSistema>();
        }

        /// <summary>
        /// Starts the app as a phone does: with the notification's message when one opened it.
        /// </summary>
        public Pantalla(string mensaje = null)
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, this.Alerta);
            this.App = mensaje == null ? new App() : new App(mensaje);
        }

        #endregion

        #region Propiedades

        public App App { get; }

        #endregion

        #region Métodos

        /// <summary>
        /// An alert is printed and answered with its first button.
        /// </summary>
        void Alerta(Page pagina, AlertArguments alerta)
        {
            lock (this.salida)
            {
                this.salida.AppendLine($"ALERTA {alerta.Title}: {alerta.Message}");
            }
            // On a phone, DisplayAlert's task completes only when the user taps a button. Here the
            // alert is settled at once: it gives true, as if accept were tapped, when the alert
            // has an accept button, and false when its only button is cancel.
            alerta.SetResult(alerta.Accept != null);
        }

        /// <summary>
        /// Carries out one command and shows the page once the work it started is done.
        /// </summary>
        public string Ejecutar(string orden)
        {
            var partes = orden.Trim().Split(new[] { ' ' }, 3);
            int n = partes.Length > 1 && int.TryParse(partes[1], out var numero) ? numero : 0;
            var maestra = Application.Current.MainPage as MasterDetailPage;
            bool hecho = true;

            switch (partes[0])
            {
                case "menu" when maestra != null:
                    maestra.IsPresented = true;
                    break;
                case "tap" when n >= 1 && n <= this.filas.Count:
                    var fila = this.filas[n - 1];
                    fila.lista.NotifyRowTapped(fila.indice, fila.celda);
                    break;
                case "press" when n >= 1 && n <= this.botones.Count:
                    this.botones[n - 1].SendClicked();
                    break;
                case "type" when n >= 1 && n <= this.campos.Count:
                    this.campos[n - 1].Text = partes.Length > 2 ? partes[2] : string.Empty;
                    break;
                case "refresh" when this.listaRefrescable != null:
                    this.listaRefrescable.BeginRefresh();
                    break;
                case "back" when maestra != null && maestra.IsPresented:
                    maestra.IsPresented = false;
                    break;
                case "back" when maestra != null && App.Navigator.StackDepth > 1:
                    App.Navigator.PopAsync();
                    break;
                case "resume":
                    this.App.SendSleep();
                    this.App.SendResume();
                    break;
                default:
                    hecho = false;
                    break;
            }

            if (!hecho)
            {
                lock (this.salida)
                {
                    this.salida.AppendLine($"No se puede: {orden.Trim()}");
                }
            }
            return this.Mostrar();
        }

        /// <summary>
        /// Waits for the work in progress (unless told not to), then shows what a renderer would
        /// make of the page on screen: the welcome page while it is the main page, then the menu
        /// while it is presented, else the navigator's current page.
        /// </summary>
        public string Mostrar(bool esperar = true)
        {
            if (esperar)
            {
                this.Esperar();
            }

            var principal = Application.Current.MainPage;
            var pagina = principal;
            // Set by hand here, where on a phone the renderers set it on the pages they put on
            // screen.
            principal.IsPlatformEnabled = true;
            if (principal is MasterDetailPage maestra)
            {
                maestra.Master.IsPlatformEnabled = true;
                maestra.Detail.IsPlatformEnabled = true;
                App.Navigator.CurrentPage.IsPlatformEnabled = true;
                pagina = maestra.IsPresented ? maestra.Master : App.Navigator.CurrentPage;
            }

            this.filas.Clear();
            this.campos.Clear();
            this.botones.Clear();
            this.listaRefrescable = null;
            var lineas = new List<string> { $"== {pagina.Title} ==" };
            this.Pintar(pagina, lineas);

            lock (this.salida)
            {
                this.salida.AppendLine(string.Join(Environment.NewLine, lineas));
                var texto = this.salida.ToString();
                this.salida.Clear();
                return texto;
            }
        }

        /// <summary>
        /// The app's work shows in its flags: loading, refreshing, sending.
        /// </summary>
        void Esperar()
        {
            var main = ((InstanceLocator)this.App.Resources["Locator"]).Main;
            var limite = DateTime.Now.AddSeconds(60);
            int libres = 0;
            while (libres < 2 && DateTime.Now < limite)
            {
                libres = Ocupado(main) || Ocupado(main.ViewModelDetalleIncidencia) ? 0 : libres + 1;
                // A phone renders without waiting, but here Ejecutar and Mostrar block until
                // neither view model shows a busy flag on two polls in a row, 25 ms apart, or
                // until 60 seconds pass.
                Thread.Sleep(25);
            }
        }

        static bool Ocupado(object viewModel)
        {
            return viewModel != null && viewModel.GetType().GetProperties().Any(p => p.PropertyType == typeof(bool) &&
                (p.Name.StartsWith("IsRefreshing") || p.Name.EndsWith("Loading")) && (bool)p.GetValue(viewModel));
        }

        void Pintar(Element elemento, List<string> lineas, bool enCelda = false)
        {
            if (elemento is VisualElement visual && !visual.IsVisible)
            {
                return;
            }

            switch (elemento)
            {
                case Label etiqueta:
                    if (!string.IsNullOrEmpty(etiqueta.Text))
                    {
                        lineas.Add(etiqueta.Text);
                    }
                    break;
                case InputView campo when !enCelda:
                    this.campos.Add(campo);
                    lineas.Add($"[{this.campos.Count}] {campo.Text}");
                    break;
                case Button boton when !enCelda:
                    this.botones.Add(boton);
                    lineas.Add($"({this.botones.Count}) {boton.Text}");
                    break;
                case Image imagen:
                    if (imagen.Source != null)
                    {
                        lineas.Add($"<imagen: {Fuente(imagen.Source)}>");
                    }
                    break;
                case ActivityIndicator indicador:
                    if (indicador.IsRunning)
                    {
                        lineas.Add("cargando...");
                    }
                    break;
                case ListView lista when !enCelda:
                    if (lista.IsPullToRefreshEnabled)
                    {
                        this.listaRefrescable = lista;
                    }
                    var celdas = ((ITemplatedItemsView<Cell>)lista).TemplatedItems;
                    for (int i = 0; i < celdas.Count; i++)
                    {
                        var celda = celdas[i];
                        this.filas.Add((lista, i, celda));
                        lineas.Add($"{this.filas.Count}. {string.Join(" | ", Textos(celda))}");
                    }
                    break;
                default:
                    foreach (var hijo in ((IElementController)elemento).LogicalChildren)
                    {
                        this.Pintar(hijo, lineas, enCelda);
                    }
                    break;
            }
        }

        /// <summary>
        /// A row's texts: a TextCell's or ImageCell's Text and Detail, or what a ViewCell shows.
        /// </summary>
        IEnumerable<string> Textos(Cell celda)
        {
            var textos = new List<string>();
            if (celda is TextCell texto)
            {
                textos.Add(texto.Text);
                textos.Add(texto.Detail);
            }
            else if (celda is ViewCell vista)
            {
                this.Pintar(vista.View, textos, true);
            }
            return textos.Where(x => !string.IsNullOrEmpty(x));
        }

        static string Fuente(ImageSource fuente)
        {
            switch (fuente)
            {
                case FileImageSource fichero:
                    return fichero.File;
                case StreamImageSource _:
                    return "foto";
                default:
                    return fuente.ToString();
            }
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
        }

        #endregion
    }
}
