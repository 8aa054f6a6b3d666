/*
 * Calls JALLAZO.Utils' GenericMethod and ProxyController against ServidorAyuntamiento with
 * Escenario's fixture data. The tests check three things: service failures come back as Exception,
 * the async call returns the raw response body, and connections are released after non-200
 * successes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Galmezo.Models;
using JALLAZO.Entities;
using JALLAZO.Entities.Constants;
using JALLAZO.Utils.Enums;
using JALLAZO.Utils.Proxy;
using Xunit;

namespace Galmezo.Tests
{
    /// <summary>
    /// JALLAZO.Utils' REST client against the service stand-in.
    /// </summary>
    public class UtilsTests : Escenario
    {
        [Fact]
        public void UnErrorDelServicioLlegaComoExceptionConSuMensaje()
        {
            // The businesses service has no GetAllPagination answer here, and the exception's
            // message carries the requested path.
            var error = Assert.Throws<Exception>(() => GenericMethod.CallGetMethod<List<EmpresasDto>>(UrlServices.Empresas + "/GetAllPagination"));
            Assert.Contains("SrvEmpresas/GetAllPagination", error.Message);

            // A body the service can't read is an error too.
            File.WriteAllText(Path.Combine(this.Carpeta, "SrvNoticias.json"), "no es json");
            Assert.Throws<Exception>(() => GenericMethod.CallGetMethod<List<NoticiasDto>>(UrlServices.MethodNoticias.GetAllUrl));
        }

        [Fact]
        public async Task ProxyControllerAsincronoDevuelveElCuerpo()
        {
            // The async call returns the body as a string, not a deserialized list.
            var lista = await ProxyController.ExecuteRequestWebServiceAsync(Enumerations.RestFulVerb.GET, UrlServices.MethodAnuncios.GetAllPagination);
            Assert.Contains("Clases de guitarra", lista);

            // For a POST the object is sent as JSON of the given type, and the service echoes back
            // what it stored.
            var guardada = await ProxyController.ExecuteRequestWebServiceAsync(Enumerations.RestFulVerb.POST,
                UrlServices.MethodIncidenciasv2.EnviarIncidenciaFoto, typeof(IncidenciasV2Dto), new IncidenciasV2Dto { Asunto = "Farola" });
            Assert.Contains("\"Asunto\":\"Farola\"", guardada);
        }

        [Fact]
        public void ProxyControllerSueltaLaConexionTrasUnExitoQueNoEs200()
        {
            // The orders service answers 201: the response is not read, and must still be closed.
            for (int i = 0; i < 10; i++)
            {
                ProxyController.ExecuteRequestWebService(Enumerations.RestFulVerb.POST, "http://orders.example/tables/Orders",
                    typeof(Order), new Order { Title = "Leña" });
            }
            // Counts established connections to any remote port 80 on the machine. If every one of
            // the ten requests stayed open, the count would reach ten or more.
            var abiertas = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
                .Count(x => x.RemoteEndPoint.Port == 80 && x.State == TcpState.Established);
            Assert.True(abiertas < 10, abiertas + " conexiones siguen abiertas");
        }
    }
}
