/*
 * Base fixture for every test class. The constructor writes one JSON file per service into a new
 * temporary folder, then starts ServidorAyuntamiento on it. Arrancar starts the app on a
 * Dispositivo Pantalla; Ejecutar and Abrir then drive that screen. xUnit makes a new instance for
 * each test, so each test gets its own folder and fixture data, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dispositivo;
using JALLAZO.Entities;
using TownHallServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galmezo.Tests
{
    /// <summary>
    /// Each test gets the service stand-in on a temporary folder of data written here, and the
    /// app on the stand-in device.
    /// </summary>
    public abstract class Escenario : IDisposable
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so the folder exists when the
        /// constructor's Guardar calls write into it.
        /// </summary>
        protected readonly string Carpeta = Directory.CreateTempSubdirectory("galmezo").FullName;
        readonly ServidorAyuntamiento servidor;
        /// <summary>
        /// Null until Arrancar runs.
        /// </summary>
        Pantalla pantalla;

        /// <summary>
        /// Read once per run, so the fixture's pharmacy rows and the tests' expectations use the
        /// same month.
        /// </summary>
        protected static readonly int Mes = DateTime.Now.Month;

        protected Escenario()
        {
            Guardar("SrvNoticias", new List<NoticiasDto>
            {
                new NoticiasDto { IdNoticia = 1, Titulo = "Corte de agua en la calle Iglesia", Descripcion = "Obras", DescripcionNoticia = "Sin agua de 9:00 a 13:00.", FechaPublicacion = new DateTime(2026, 3, 2, 12, 0, 0) },
                new NoticiasDto { IdNoticia = 2, Titulo = "Nuevo horario de la biblioteca", Descripcion = "Abre los viernes", DescripcionNoticia = "También por la tarde.", FechaPublicacion = new DateTime(2026, 5, 20, 12, 0, 0) },
            });
            Guardar("SrvPregones", new List<PregonesDto>
            {
                new PregonesDto { IdPregon = 1, Titulo = "Bando: poda", Descripcion = "Restos de poda", Fecha = new DateTime(2026, 1, 10, 12, 0, 0) },
                new PregonesDto { IdPregon = 2, Titulo = "Pregón: romería", Descripcion = "Calle cortada", Fecha = new DateTime(2026, 5, 14, 12, 0, 0) },
            });
            Guardar("SrvAnuncios", new List<AnunciosDto>
            {
                new AnunciosDto { IdAnuncio = 1, Titulo = "Se vende leña", Contacto = "600 000 101", DescripcionCorta = "Leña seca", DescripcionLarga = "Leña de encina de un año.", Fecha = new DateTime(2026, 2, 1, 12, 0, 0) },
                new AnunciosDto { IdAnuncio = 2, Titulo = "Clases de guitarra", Contacto = "600 000 102", DescripcionCorta = "Martes y jueves", DescripcionLarga = "En el centro cultural.", Fecha = new DateTime(2026, 4, 1, 12, 0, 0) },
            });
            Guardar("SrvEventos", new List<EventosDto>
            {
                new EventosDto { IdEvento = 1, Titulo = "Mercadillo", Descripcion = "Productos de la sierra", Fecha = new DateTime(2026, 10, 31, 12, 0, 0), Hora = "11:00", Lugar = "Plaza" },
                new EventosDto { IdEvento = 2, Titulo = "Concierto de Navidad", Descripcion = "Villancicos", Fecha = new DateTime(2026, 12, 20, 12, 0, 0), Hora = "19:00", Lugar = "Iglesia" },
            });
            Guardar("SrvEmpresas", new List<EmpresasDto>
            {
                new EmpresasDto { IdEmpresa = 1, IdTipoEmpresa = 4, Titulo = "Hotel Rural El Castañar", Telefono = "91 000 10 01", Direccion = "Camino 3", Descripcion = "Ocho habitaciones", DondeDormir = true },
                new EmpresasDto { IdEmpresa = 2, IdTipoEmpresa = 1, Titulo = "Bar La Plaza", Telefono = "91 000 10 02", Direccion = "Plaza 1", Descripcion = "Tapas", DondeComer = true },
                new EmpresasDto { IdEmpresa = 3, IdTipoEmpresa = 9, Titulo = "Taller Mecánico", Telefono = "91 000 10 03", Direccion = "Carretera", Descripcion = "Reparaciones" },
                new EmpresasDto { IdEmpresa = 4, IdTipoEmpresa = 2, Titulo = "Asador Los Pinos", Telefono = "91 000 10 04", Direccion = "Real 40", Descripcion = "Con habitaciones", DondeComer = true, DondeDormir = true },
            });
            Guardar("SrvFarmacias", new List<FarmaciasDto>
            {
                new FarmaciasDto { IdFarmacia = 1, Mes = Mes, Dia = 3, Farmacia = "Farmacia Galmezo", Direccion = "Real 12" },
                new FarmaciasDto { IdFarmacia = 2, Mes = Mes % 12 + 1, Dia = 4, Farmacia = "Farmacia de otro mes", Direccion = "Madrid 5" },
            });
            Guardar("SrvHorariosAutobus", new List<HorariosAutobusDto>
            {
                new HorariosAutobusDto { IdAutobus = 1, IdDireccion = 1, Hora = "07:00", Lunes = "L", Domingo = "D" },
                new HorariosAutobusDto { IdAutobus = 2, IdDireccion = 2, Hora = "19:45", Martes = "M" },
            });
            // Started only after every service file has been written.
            this.servidor = new ServidorAyuntamiento(this.Carpeta);
        }

        protected void Guardar<T>(string servicio, List<T> lista)
        {
            // The file name is the service name plus ".json", e.g. "SrvNoticias" gives
            // SrvNoticias.json. A later call for the same service overwrites it.
            ServidorAyuntamiento.Escribir(Path.Combine(this.Carpeta, servicio + ".json"), typeof(List<T>), lista);
        }

        /// <summary>
        /// Starts the app on the device and returns what it shows once loaded.
        /// </summary>
        protected string Arrancar(string mensaje = null)
        {
            // mensaje is the notification text the app starts from; null means a plain start.
            this.pantalla = new Pantalla(mensaje);
            return this.pantalla.Mostrar();
        }

        /// <summary>
        /// Runs the commands in turn and returns the last screen.
        /// </summary>
        protected string Ejecutar(params string[] ordenes)
        {
            // With no orders the result is null. Each command acts on the screen left by the
            // previous one.
            string texto = null;
            foreach (var orden in ordenes)
            {
                texto = this.pantalla.Ejecutar(orden);
            }
            return texto;
        }

        /// <summary>
        /// Opens menu entry n (1 to 18, in the menu's order) of a started app.
        /// </summary>
        protected string Abrir(int entrada)
        {
            // "menu" is sent first so the entry number always counts from the menu.
            return this.Ejecutar("menu", "tap " + entrada);
        }

        public virtual void Dispose()
        {
            // Tests that never call Arrancar leave pantalla null.
            this.pantalla?.Dispose();
            this.servidor.Dispose();
            // Deleted recursively after the server stops, taking any files it wrote with it.
            Directory.Delete(this.Carpeta, true);
        }
    }
}
