/*
 * Drives the Galmezo app through Escenario's helpers: each test starts it, opens menu pages with
 * Abrir, sends commands with Ejecutar and asserts on the text screen that comes back. Data a test
 * saves with Guardar shows up only after a "refresh" (or a "resume"), so most tests check the
 * fixture rows first and the replaced rows afterwards. Orden checks that fragments appear in a
 * given sequence. This is how list order (newest first, by name) and the layout of detail pages
 * are verified.
 */
using System;
using System.Collections.Generic;
using JALLAZO.Entities;
using Xunit;

namespace Galmezo.Tests
{
    /// <summary>
    /// The app's jobs, as the stand-in device runs them.
    /// </summary>
    public class AppTests : Escenario
    {
        /// <summary>
        /// Checks each neighbouring pair of fragments by the position of its first occurrence. For
        /// parts A, B, C it asserts A before B, then B before C. On failure the message shows the
        /// whole screen text.
        /// </summary>
        static void Orden(string texto, params string[] partes)
        {
            for (int i = 1; i < partes.Length; i++)
            {
                Assert.True(texto.IndexOf(partes[i - 1]) < texto.IndexOf(partes[i]), $"'{partes[i - 1]}' antes que '{partes[i]}' en:\n{texto}");
            }
        }

        [Fact]
        public void ArrancaConLaBienvenidaYLuegoLasNoticias()
        {
            // Builds the screen directly instead of through Arrancar, so the using block disposes
            // it and Escenario's own pantalla stays null. The call with false is expected to show
            // the welcome screen, and the next call the news list.
            using (var pantalla = new Dispositivo.Pantalla())
            {
                Assert.StartsWith("== Ayuntamiento de Galmezo ==", pantalla.Mostrar(false));
                var noticias = pantalla.Mostrar();
                Assert.StartsWith("== Noticias ==", noticias);
                // Newest first: the news dated 20/05/2026 is number 1, ahead of the one dated
                // 02/03/2026.
                Assert.Contains("1. Nuevo horario de la biblioteca | 20/05/2026 | Abre los viernes", noticias);
                Assert.Contains("2. Corte de agua en la calle Iglesia | 02/03/2026 | Obras", noticias);
            }
        }

        [Fact]
        public void CadaEntradaDelMenuAbreSuPagina()
        {
            Arrancar();
            // Titles in menu order, so titulos[0] belongs to entry 1 and titulos[17] to entry 18.
            var titulos = new[] { "Noticias", "Pregones", "Incidencias en Galmezo", "Agenda", "Farmacias de Guardia", "Autobús El Gato",
                "Anuncios", "Historia de Galmezo", "Lugares de Interés", "Fiestas", "Dónde Comer", "Dónde Dormir", "Senderismo",
                "Rutas Mountain Bike", "Teléfonos", "Guía de Empresas", "Asociaciones", "Contacto" };
            // Walks from entry 18 down to 1 so the last page opened is Noticias, which the
            // following back check relies on. titulos[i - 1] turns the 1-based entry into an array
            // index.
            for (int i = titulos.Length; i >= 1; i--)
            {
                Assert.StartsWith($"== {titulos[i - 1]} ==", Abrir(i));
            }
            // "Noticias" went back to the root: nothing is left to go back to.
            Assert.Contains("No se puede: back", Ejecutar("back"));
        }

        [Fact]
        public void NoticiasSeRefrescanYAbrenSuDetalle()
        {
            Arrancar();
            // Guardar only replaces the service's file; the screen keeps the old list until the
            // refresh on the next line.
            Guardar("SrvNoticias", new List<NoticiasDto> { new NoticiasDto { Titulo = "Fiesta de la nieve", Descripcion = "Con chocolate", DescripcionNoticia = "En la plaza a las 17:00.", FechaPublicacion = new DateTime(2026, 1, 7, 12, 0, 0) } });
            Assert.Contains("1. Fiesta de la nieve | 07/01/2026", Ejecutar("refresh"));

            var detalle = Ejecutar("tap 1");
            Assert.StartsWith("== Noticia ==", detalle);
            // The detail page shows the title, then the publication date, then the short
            // description, then the long one.
            Orden(detalle, "Fiesta de la nieve", "Fecha Publicación: 07/01/2026", "Con chocolate", "En la plaza a las 17:00.");
        }

        [Fact]
        public void PregonesLoMasNuevoPrimeroYSeRefrescan()
        {
            Arrancar();
            // Newest first: the pregón dated 14/05/2026 comes before the bando dated 10/01/2026.
            Orden(Abrir(2), "1. Pregón: romería | 14/05/2026 | Calle cortada", "2. Bando: poda | 10/01/2026");
            Guardar("SrvPregones", new List<PregonesDto> { new PregonesDto { Titulo = "Bando: nieve", Fecha = new DateTime(2026, 12, 1, 12, 0, 0) } });
            Assert.Contains("1. Bando: nieve | 01/12/2026", Ejecutar("refresh"));
        }

        [Fact]
        public void AgendaConFechaYHoraLoMasNuevoPrimero()
        {
            Arrancar();
            // Each row reads title, date and hour, place, description. The 20/12 event is listed
            // before the 31/10 one.
            Orden(Abrir(4), "1. Concierto de Navidad | Fecha: 20/12/2026 - Hora: 19:00 | Iglesia | Villancicos", "2. Mercadillo | Fecha: 31/10/2026 - Hora: 11:00");
            Guardar("SrvEventos", new List<EventosDto> { new EventosDto { Titulo = "Belén viviente", Descripcion = "En las eras", Fecha = new DateTime(2026, 12, 24, 12, 0, 0), Hora = "18:30", Lugar = "Eras" } });
            var agenda = Ejecutar("refresh");
            Assert.Contains("1. Belén viviente | Fecha: 24/12/2026 - Hora: 18:30 | Eras | En las eras", agenda);
            // A refresh replaces the whole list, so fixture events that are not in the new file
            // disappear.
            Assert.DoesNotContain("Mercadillo", agenda);
        }

        [Fact]
        public void FarmaciasSoloDelMesEnCurso()
        {
            Arrancar();
            var farmacias = Abrir(5);
            var meses = new[] { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };
            // Mes - 1 turns the 1-based month into an index of meses (5 gives Mayo). The page
            // shows the month name, an image named after the month number, and then the rows for
            // that month.
            Orden(farmacias, "Mes de Guardia: " + meses[Mes - 1], $"<imagen: mes{Mes}.png>", "1. 3 | Farmacia Galmezo | Real 12");
            // The fixture row stored for the following month must not be listed.
            Assert.DoesNotContain("Farmacia de otro mes", farmacias);

            // Only a row whose Mes is the current month can appear after the refresh.
            Guardar("SrvFarmacias", new List<FarmaciasDto> { new FarmaciasDto { Mes = Mes, Dia = 9, Farmacia = "Farmacia Nueva" } });
            Assert.Contains("1. 9 | Farmacia Nueva", Ejecutar("refresh"));
        }

        [Fact]
        public void AutobusUnSentidoCadaVez()
        {
            Arrancar();
            var autobus = Abrir(6);
            // Until a direction is pressed the page lists no timetable rows at all.
            Assert.DoesNotContain("07:00", autobus);
            Assert.DoesNotContain("19:45", autobus);

            // Button 1 shows only the rows with IdDireccion 1; button 2 shows those with
            // IdDireccion 2.
            var ida = Ejecutar("press 1");
            Orden(ida, "Galmezo - Madrid", "1. 07:00 | L | D");
            Assert.DoesNotContain("19:45", ida);

            var vuelta = Ejecutar("press 2");
            Orden(vuelta, "Madrid - Galmezo", "1. 19:45 | M");
            Assert.DoesNotContain("07:00", vuelta);
        }

        [Fact]
        public void AnunciosSeRefrescanYAbrenSuDetalle()
        {
            Arrancar();
            // Clases de guitarra, dated 01/04, is listed before Se vende leña, dated 01/02.
            Orden(Abrir(7), "1. Clases de guitarra | Martes y jueves", "2. Se vende leña | Leña seca");
            // Tap 2 opens the second row. Its detail shows title, contact, short and then long
            // description.
            Orden(Ejecutar("tap 2"), "== Anuncio ==", "Se vende leña", "600 000 101", "Leña seca", "Leña de encina de un año.");

            Guardar("SrvAnuncios", new List<AnunciosDto> { new AnunciosDto { Titulo = "Se alquila cochera", DescripcionCorta = "En la plaza" } });
            // Goes back from the detail to the list before refreshing it.
            Assert.Contains("1. Se alquila cochera | En la plaza", Ejecutar("back", "refresh"));
        }

        [Fact]
        public void DondeComerYDondeDormirSegunSuMarca()
        {
            Arrancar();
            var comer = Abrir(11);
            // Only businesses with DondeComer are listed. Asador Los Pinos has both flags and
            // appears in both lists. The image follows IdTipoEmpresa in the fixture: 2 gives
            // restauranteEmp, 1 barEmp.
            Orden(comer, "1. <imagen: restauranteEmp.png> | Asador Los Pinos | Teléfono: 91 000 10 04", "2. <imagen: barEmp.png> | Bar La Plaza");
            Assert.DoesNotContain("Hotel", comer);
            Assert.DoesNotContain("Taller", comer);

            var dormir = Abrir(12);
            // Type 4 gives hotelRuralEmp.png. The business without DondeDormir is left out.
            Orden(dormir, "1. <imagen: restauranteEmp.png> | Asador Los Pinos", "2. <imagen: hotelRuralEmp.png> | Hotel Rural El Castañar");
            Assert.DoesNotContain("Bar La Plaza", dormir);
            // The detail keeps the list's title and shows image, name, phone, address and
            // description.
            Orden(Ejecutar("tap 2"), "== Dónde Dormir ==", "<imagen: hotelRuralEmp.png>", "Hotel Rural El Castañar", "Teléfono: 91 000 10 01", "Camino 3", "Ocho habitaciones");

            // Once the guide has reloaded the businesses, both lists take them from it.
            Guardar("SrvEmpresas", new List<EmpresasDto> { new EmpresasDto { Titulo = "Hostal Sierra", Telefono = "1", DondeDormir = true } });
            // Opens the business guide (entry 16) and refreshes it so the new business data is
            // loaded.
            Ejecutar("menu", "tap 16", "refresh");
            // The new business has no IdTipoEmpresa set, so the generic image is expected.
            Assert.Contains("1. <imagen: genericoEmp.png> | Hostal Sierra | Teléfono: 1", Ejecutar("menu", "tap 12", "refresh"));
            // The reloaded data holds only the hostel, so the bar is gone from the eating list.
            Assert.DoesNotContain("Bar La Plaza", Ejecutar("menu", "tap 11", "refresh"));
        }

        [Fact]
        public void GuiaDeEmpresasPorNombre()
        {
            Arrancar();
            // Sorted by name: Asador, Bar, Hotel, Taller, whatever their IdEmpresa order.
            Orden(Abrir(16), "1. <imagen: restauranteEmp.png> | Asador Los Pinos | Teléfono: 91 000 10 04", "2. <imagen: barEmp.png> | Bar La Plaza",
                "3. <imagen: hotelRuralEmp.png> | Hotel Rural El Castañar", "4. <imagen: tallerEmp.png> | Taller Mecánico | Teléfono: 91 000 10 03");
            Guardar("SrvEmpresas", new List<EmpresasDto> { new EmpresasDto { IdTipoEmpresa = 9, Titulo = "Ferretería Gómez", Telefono = "91 000 10 05" } });
            var guia = Ejecutar("refresh");
            // IdTipoEmpresa 9 gives tallerEmp.png, as it does for the fixture's Taller Mecánico.
            Assert.Contains("1. <imagen: tallerEmp.png> | Ferretería Gómez | Teléfono: 91 000 10 05", guia);
            Assert.DoesNotContain("Asador", guia);
        }

        [Fact]
        public void RutasAbrenSuDetalle()
        {
            Arrancar();
            Assert.Contains("Tipo de Ruta: Fácil", Abrir(14));
            Assert.StartsWith("== Ruta ==", Ejecutar("tap 1"));
            var senderismo = Abrir(13);
            Assert.Contains("1. <imagen: ", senderismo);
            var titulo = senderismo.Split('\n')[1].Split(" | ")[1];
            Orden(Ejecutar("tap 1"), "== Ruta ==", "<imagen: senderismo2.png>", titulo);
        }

        [Fact]
        public void ListasFijas()
        {
            Arrancar();
            // Fixed lists come from the app itself, not from the service files written by
            // Escenario.
            Assert.Contains("Ayuntamiento de Galmezo | 91 000 00 01 | Lunes a Viernes de 09:00 a 14:00", Abrir(15));
            Assert.Contains("<imagen: piscina.png> | Piscina Municipal La Manotera | Paraje de La Manotera", Abrir(9));
            Assert.Contains("<imagen: candelas.jpg> | Las Candelas | 2 de Febrero", Abrir(10));
            Assert.Contains("9. Asociación de Cazadores", Abrir(17));
        }
    }
}
