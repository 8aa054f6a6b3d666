/*
 * Drives the form that reports an incident to the town hall: the editable fields, the photo, the
 * reply text and the loading flag raise PropertyChanged so bound controls refresh. The constructor
 * copies the chosen menu item's id, title and photo and wires two commands. TakeFotoCommand runs
 * GetFotoAsync, which fills both a preview image and the byte copy that is sent. SaveCommand runs
 * IniciarAsync, which checks the required fields and then awaits Start and EnviarIncidencia on a
 * worker task; that builds an IncidenciasV2Dto, posts it through ApiService and writes the outcome
 * into Respuesta.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Galmezo.Services;
using JALLAZO.Entities;
using Xamarin.Forms;

namespace Galmezo.ViewModels
{
    public class DetalleIncidenciaViewModel : INotifyPropertyChanged
    {
        private string _nombreApellido;
        private string _descripcion;
        private string _telefono;
        private string _correoElectronico;
        private string _respuesta;
        private ImageSource _sourceImage;
        /// <summary>
        /// Filled by GetFotoAsync and sent as the DTO's Foto; stays null when no photo was taken.
        /// </summary>
        private byte[] imageAsBytes;
        private DialogService dialogService;
        private ApiService apiService;
        private bool isLoading;

        /// <summary>
        /// Copied from the selected menu item; Titulo also builds the subject sent with the
        /// incident.
        /// </summary>
        public int IdMenuIncidencia { get; set; }
        public string Titulo { get; set; }
        public string Foto { get; set; }

        public string NombreApellido
        {
            get
            {
                return _nombreApellido;
            }
            set
            {
                _nombreApellido = value;
                NotifyPropertyChanged("NombreApellido");
            }
        }

        public string Asunto { get; set; }
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
                NotifyPropertyChanged("Descripcion");
            }
        }

        public string Telefono
        {
            get
            {
                return _telefono;
            }
            set
            {
                _telefono = value;
                NotifyPropertyChanged("Telefono");
            }
        }

        public string CorreoElectronico
        {
            get
            {
                return _correoElectronico;
            }
            set
            {
                _correoElectronico = value;
                NotifyPropertyChanged("CorreoElectronico");
            }
        }

        public byte[] ImageAsBytes
        {
            get
            {
                return imageAsBytes;
            }
            set
            {
                imageAsBytes = value;
                NotifyPropertyChanged("ImageAsBytes");
            }
        }

        public string Respuesta
        {
            get
            {
                return _respuesta;
            }
            set
            {
                _respuesta = value;
                NotifyPropertyChanged("Respuesta");
            }
        }

        public string Fecha { get; set; }
        public ImageSource SourceImage
        {
            get
            {
                return _sourceImage;
            }
            set
            {
                _sourceImage = value;
                NotifyPropertyChanged("SourceImage");
            }
        }

        public ICommand SaveCommand { get; private set; }
        public ICommand TakeFotoCommand { get; private set; }

        public DetalleIncidenciaViewModel(MenuIncidenciasViewModel item)
        {
            dialogService = new DialogService();
            apiService = new ApiService();

            IdMenuIncidencia = item.IdMenuIncidencia;
            Titulo = item.Titulo;
            Foto = item.Foto;

            // Each command runs its async method, and the can-execute delegate always returns
            // true, so bindings never disable them.
            SaveCommand = new Command(async () => await IniciarAsync(), () => true);
            TakeFotoCommand = new Command(async () => await GetFotoAsync(), () => true);

        }

        private async Task GetFotoAsync()
        {
            // Stops with a message when the device has no camera or cannot take photos, before any
            // capture is tried.
            if (!Plugin.Media.CrossMedia.Current.IsCameraAvailable ||
            !Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
            {
                await dialogService.ShowMessage("Cámara No Disponible.",
                "Ayuntamiento de Galmezo");
                return;
            }

            // Opens the front camera, saves into an "Incidencias" directory and to the album, and
            // limits the longer side to 2000 pixels at quality 75.
            var file = await Plugin.Media.CrossMedia.Current.TakePhotoAsync(
            new Plugin.Media.Abstractions.StoreCameraMediaOptions
            {
                Directory = "Incidencias",
                SaveToAlbum = true,
                CompressionQuality = 75,
                CustomPhotoSize = 50,
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.MaxWidthHeight,
                MaxWidthHeight = 2000,
                DefaultCamera = Plugin.Media.Abstractions.CameraDevice.Front

            }
            );

            // No file returned means no photo; nothing changes and any earlier photo stays.
            if (file == null)
            {
                return;
            }

            // The lambda reopens the file's stream each time the image loads, so the preview does
            // not depend on the byte copy below.
            SourceImage = ImageSource.FromStream(() =>
            {
                return file.GetStream();
            });

            // Reads the whole photo into memory once; assigning the backing field here skips the
            // ImageAsBytes change notification.
            using (var memoryStream = new MemoryStream())
            using (var stream = file.GetStream())
            {
                stream.CopyTo(memoryStream);
                imageAsBytes = memoryStream.ToArray();
            }
        }

        private async Task IniciarAsync()
        {
            // Name, description and email are required and block sending when null or empty;
            // whitespace passes and the phone is optional.
            if (NombreApellido == string.Empty || Descripcion == string.Empty || NombreApellido == null || Descripcion == null ||
                CorreoElectronico == string.Empty || CorreoElectronico == null)
            {
                await dialogService.ShowMessage("Debes rellenar todos los campos obligatorios(*) para poder enviar la incidencia.", "Ayuntamiento de Galmezo");
            }
            else
            {
                
                // Clears any earlier reply before loading starts, so an old success or error text
                // is not left beside the new attempt.
                Respuesta = string.Empty;

                IsLoading = true;

                // Task.Run unwraps the async Start, so this await ends only after the send
                // completes; IsLoading then drops back either way, since EnviarIncidencia catches
                // its own errors.
                await Task.Run(() => Start());

                IsLoading = false;
            }
        }

        public bool IsLoading
        {
            get
            {
                return isLoading;
            }
            set
            {
                isLoading = value;
                NotifyPropertyChanged("IsLoading");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached; the names are literal strings and must
        /// match the property names for bindings to refresh.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns true whatever happens; success or failure shows only through Respuesta.
        /// </summary>
        private async Task<bool> Start()
        {
            await EnviarIncidencia();
            return true;
        }

        private async Task<bool> EnviarIncidencia()
        {
            var resultado = true;

            try
            {
                // An empty phone becomes "--" before sending, and that value is written back to
                // Telefono, so the bound field shows it until cleared.
                if(string.IsNullOrEmpty(Telefono))
                {
                    Telefono = "--";
                }

                // The subject is "Incidencia: " plus the menu title, so a title Alumbrado gives
                // "Incidencia: Alumbrado"; Fecha is the device's local time.
                var IncidenciaV2 = new IncidenciasV2Dto()
                {
                    Nombre = NombreApellido,
                    Asunto = "Incidencia: " + Titulo,
                    Telefono = Telefono,
                    Descripcion = Descripcion,
                    Fecha = DateTime.Now,
                    Email = CorreoElectronico,
                    Foto = ImageAsBytes
                };

                await this.apiService.EnviarIncidencia(IncidenciaV2);

                //Limpio campos tras enviar la incidencia
                NombreApellido = string.Empty;
                // Fields are cleared only after the API call returns without throwing, so on
                // failure the input stays for a retry.
                Descripcion = string.Empty;
                Respuesta = "Incidencia enviada correctamente al Ayuntamiento.";
                CorreoElectronico = string.Empty;
                Telefono = string.Empty;
            }
            catch (Exception ex)
            {
                // On any exception Respuesta holds a fixed error line, then the exception message
                // on a new line, and resultado becomes false.
                var message = ex.Message;

                Respuesta = "Se ha producido un error al enviar la incidencia.";
                Respuesta = Respuesta + Environment.NewLine + message;
                resultado = false;
            }

            return resultado;
        }
    }
}
