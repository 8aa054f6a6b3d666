/*
 * Covers starting the app from a notification text passed to Arrancar, reloading the lists on
 * "resume", and ApiService.CreateOrder. Orders are saved by the service into Orders.json in the
 * test's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Galmezo.Models;
using Galmezo.Services;
using JALLAZO.Entities;
using Xunit;

namespace Galmezo.Tests
{
    /// <summary>
    /// Starting from a notification, resuming, and the orders service.
    /// </summary>
    public class ArranqueTests : Escenario
    {
        [Fact]
        public void UnaNoticiaNotificadaAbreSuDetalleTrasElAviso()
        {
            // The text after "NOTICIAS: " and before the period is shown as the title to search
            // for. The fixture news with that title then opens, dated 02/03/2026.
            var pantalla = Arrancar("NOTICIAS: Corte de agua. Mañana sin agua");
            var aviso = pantalla.IndexOf("ALERTA Galmezo: Titulo a buscar: Corte de agua");
            Assert.True(aviso >= 0, pantalla);
            // The alert must come before the detail page in the returned text.
            Assert.True(aviso < pantalla.IndexOf("== Noticia =="), pantalla);
            Assert.Contains("Fecha Publicación: 02/03/2026", pantalla);
        }

        [Fact]
        public void UnBandoNotificadoAbreLosPregones()
        {
            // A notification starting with "BANDO:" opens the Pregones list instead of a detail.
            Assert.StartsWith("== Pregones ==", Arrancar("BANDO: poda de árboles"));
        }

        [Fact]
        public void AlVolverSeRecarganLasListas()
        {
            Arrancar();
            Guardar("SrvNoticias", new List<NoticiasDto> { new NoticiasDto { Titulo = "Vuelve el mercado", FechaPublicacion = new DateTime(2026, 6, 1, 12, 0, 0) } });
            // Resuming reloads the list without an explicit refresh.
            Assert.Contains("1. Vuelve el mercado | 01/06/2026", Ejecutar("resume"));
        }

        [Fact]
        public async Task CreateOrderDevuelveLaCopiaGuardada()
        {
            var pedido = await new ApiService().CreateOrder(new Order { Title = "Leña", Client = "Ana", IsDelivered = false });

            Assert.False(string.IsNullOrEmpty(pedido.Id));
            Assert.Equal("Leña", pedido.Title);
            // The service writes orders into the test's temporary folder, so the saved file can be
            // read back and checked for the returned Id.
            var guardado = File.ReadAllText(Path.Combine(this.Carpeta, "Orders.json"));
            Assert.Contains(pedido.Id, guardado);
            Assert.Contains("\"Client\":\"Ana\"", guardado);
        }
    }
}
