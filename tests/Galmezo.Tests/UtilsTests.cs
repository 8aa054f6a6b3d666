using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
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
            var error = Assert.Throws<Exception>(() => GenericMethod.CallGetMethod<List<EmpresasDto>>(UrlServices.Empresas + "/GetAllPagination"));
            Assert.Contains("SrvEmpresas/GetAllPagination", error.Message);

            // A body the service can't read is an error too.
            File.WriteAllText(Path.Combine(this.Carpeta, "SrvNoticias.json"), "no es json");
            Assert.Throws<Exception>(() => GenericMethod.CallGetMethod<List<NoticiasDto>>(UrlServices.MethodNoticias.GetAllUrl));
        }

        [Fact]
        public async Task ProxyControllerAsincronoDevuelveElCuerpo()
        {
            var lista = await ProxyController.ExecuteRequestWebServiceAsync(Enumerations.RestFulVerb.GET, UrlServices.MethodAnuncios.GetAllPagination);
            Assert.Contains("Clases de guitarra", lista);

            var guardada = await ProxyController.ExecuteRequestWebServiceAsync(Enumerations.RestFulVerb.POST,
                UrlServices.MethodIncidenciasv2.EnviarIncidenciaFoto, typeof(IncidenciasV2Dto), new IncidenciasV2Dto { Asunto = "Farola" });
            Assert.Contains("\"Asunto\":\"Farola\"", guardada);
        }
    }
}
