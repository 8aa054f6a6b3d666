// Stand-in for the town hall's services (http://mobile.townhall.example/Services/Srv*.svc/... and
// http://orders.example/tables/Orders), written from its callers in ApiService, GenericMethod and
// ProxyController. It keeps one JSON file per service in a folder, in the wire format of
// DataContractJsonSerializer with the JALLAZO.Entities DTOs, and answers errors with a
// CustomException body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using JALLAZO.Entities;
using JALLAZO.Entities.Constants;
using JALLAZO.Utils.Exceptions;

namespace TownHallServer
{
    public class ServidorAyuntamiento : IDisposable
    {
        #region Atributos

        /// <summary>
        /// Each service's stored list type; its store is the file SrvX.json.
        /// </summary>
        public static readonly Dictionary<string, Type> Servicios = new Dictionary<string, Type>
        {
            ["SrvNoticias"] = typeof(List<NoticiasDto>),
            ["SrvAnuncios"] = typeof(List<AnunciosDto>),
            ["SrvEventos"] = typeof(List<EventosDto>),
            ["SrvPregones"] = typeof(List<PregonesDto>),
            ["SrvEmpresas"] = typeof(List<EmpresasDto>),
            ["SrvFarmacias"] = typeof(List<FarmaciasDto>),
            ["SrvHorariosAutobus"] = typeof(List<HorariosAutobusDto>),
            ["SrvIncidencias"] = typeof(List<IncidenciasV2Dto>),
        };

        static readonly string[] ConPaginacion = { "SrvNoticias", "SrvAnuncios", "SrvEventos", "SrvPregones" };

        readonly string carpeta;
        readonly HttpListener listener = new HttpListener();
        readonly object cerrojo = new object();

        #endregion

        #region Constructores

        public ServidorAyuntamiento(string carpeta, int puerto = 80)
        {
            this.carpeta = carpeta;
            this.listener.Prefixes.Add($"http://+:{puerto}/");
            this.listener.Start();
            Task.Run(this.Escuchar);
        }

        #endregion

        #region Métodos

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Uso: TownHallServer <carpeta de datos> [puerto]");
                Environment.Exit(2);
            }

            using (new ServidorAyuntamiento(args[0], args.Length > 1 ? int.Parse(args[1]) : 80))
            {
                Console.WriteLine("Servicios del ayuntamiento escuchando; datos en " + args[0]);
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }

        /// <summary>
        /// Writes a value in the wire format, as the services' stores hold it.
        /// </summary>
        public static void Escribir(string fichero, Type tipo, object valor)
        {
            File.WriteAllBytes(fichero, Serializar(tipo, valor));
        }

        static object Leer(Stream stream, Type tipo)
        {
            return new DataContractJsonSerializer(tipo).ReadObject(stream);
        }

        async Task Escuchar()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = await this.listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    lock (this.cerrojo)
                    {
                        this.Atender(contexto.Request, contexto.Response);
                    }
                }
                catch (Exception ex)
                {
                    Responder(contexto.Response, 500, Error(ex.Message));
                }
            }
        }

        void Atender(HttpListenerRequest peticion, HttpListenerResponse respuesta)
        {
            var ruta = peticion.Url.AbsolutePath.Trim('/').Split('/');

            // http://orders.example/tables/Orders
            if (ruta.Length == 2 && ruta[0] == "tables" && ruta[1] == "Orders" && peticion.HttpMethod == "POST")
            {
                this.CrearPedido(peticion, respuesta);
                return;
            }

            // http://mobile.townhall.example/Services/SrvX.svc/Metodo
            if (ruta.Length != 3 || ruta[0] != "Services" || !ruta[1].EndsWith(".svc"))
            {
                Responder(respuesta, 404, Error("Servicio desconocido: " + peticion.Url.AbsolutePath));
                return;
            }

            var servicio = ruta[1].Substring(0, ruta[1].Length - 4);
            var metodo = ruta[2];

            if (servicio == "SrvIncidenciasv2" && metodo == Methods.EnviarIncidenciaFoto && peticion.HttpMethod == "POST")
            {
                this.GuardarIncidencia(peticion, respuesta);
            }
            else if (Servicios.ContainsKey(servicio) && peticion.HttpMethod == "GET" &&
                (metodo == Methods.GetAll || (metodo == Methods.GetAllPagination && ConPaginacion.Contains(servicio))))
            {
                var tipo = Servicios[servicio];
                Responder(respuesta, 200, Serializar(tipo, this.Cargar(servicio, tipo)));
            }
            else
            {
                Responder(respuesta, 404, Error($"Método desconocido: {peticion.HttpMethod} {servicio}/{metodo}"));
            }
        }

        void GuardarIncidencia(HttpListenerRequest peticion, HttpListenerResponse respuesta)
        {
            IncidenciasV2Dto incidencia;
            try
            {
                incidencia = (IncidenciasV2Dto)Leer(peticion.InputStream, typeof(IncidenciasV2Dto));
            }
            catch (Exception ex)
            {
                Responder(respuesta, 400, Error("Incidencia ilegible: " + ex.Message));
                return;
            }

            var tipo = Servicios["SrvIncidencias"];
            var incidencias = (List<IncidenciasV2Dto>)this.Cargar("SrvIncidencias", tipo);
            incidencia.IdIncidencia = incidencias.Select(x => x.IdIncidencia).DefaultIfEmpty().Max() + 1;
            incidencias.Add(incidencia);
            Escribir(this.Fichero("SrvIncidencias"), tipo, incidencias);
            Responder(respuesta, 200, Serializar(typeof(IncidenciasV2Dto), incidencia));
        }

        void CrearPedido(HttpListenerRequest peticion, HttpListenerResponse respuesta)
        {
            JsonObject pedido;
            try
            {
                pedido = JsonNode.Parse(peticion.InputStream).AsObject();
            }
            catch (Exception ex)
            {
                Responder(respuesta, 400, Error("Pedido ilegible: " + ex.Message));
                return;
            }

            var fichero = this.Fichero("Orders");
            var pedidos = File.Exists(fichero) ? JsonNode.Parse(File.ReadAllText(fichero)).AsArray() : new JsonArray();
            pedido["id"] = Guid.NewGuid().ToString("N");
            pedidos.Add(pedido);
            File.WriteAllText(fichero, pedidos.ToJsonString());
            Responder(respuesta, 201, System.Text.Encoding.UTF8.GetBytes(pedido.ToJsonString()));
        }

        string Fichero(string servicio)
        {
            return Path.Combine(this.carpeta, servicio + ".json");
        }

        /// <summary>
        /// The stored list of a service; an empty one while its file doesn't exist.
        /// </summary>
        object Cargar(string servicio, Type tipo)
        {
            var fichero = this.Fichero(servicio);
            if (!File.Exists(fichero))
            {
                return Activator.CreateInstance(tipo);
            }

            using (var fs = File.OpenRead(fichero))
            {
                return Leer(fs, tipo);
            }
        }

        static byte[] Serializar(Type tipo, object valor)
        {
            using (var ms = new MemoryStream())
            {
                new DataContractJsonSerializer(tipo).WriteObject(ms, valor);
                return ms.ToArray();
            }
        }

        static byte[] Error(string mensaje)
        {
            var error = new CustomException(mensaje, mensaje, EnumCode.StatusCode.ValidationError.ToString());
            return Serializar(typeof(CustomException), error);
        }

        static void Responder(HttpListenerResponse respuesta, int estado, byte[] cuerpo)
        {
            respuesta.StatusCode = estado;
            respuesta.ContentType = "application/json; charset=utf-8";
            respuesta.ContentLength64 = cuerpo.Length;
            respuesta.OutputStream.Write(cuerpo, 0, cuerpo.Length);
            respuesta.Close();
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        #endregion
    }
}
