/*
 * Tests the incident report. Formulario opens the form for one category. The commands type into
 * numbered fields and press buttons (1 for the camera, 2 for sending). The report is then checked
 * as the service stores it, read back with GenericMethod. The camera takes its picture from the
 * file named in the CAMERA_PHOTO environment variable; when the variable is unset it counts as
 * unavailable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JALLAZO.Entities;
using JALLAZO.Entities.Constants;
using JALLAZO.Utils.Proxy;
using Xunit;

namespace Galmezo.Tests
{
    /// <summary>
    /// The incident report: its categories, the form, the camera and the service's answer.
    /// </summary>
    public class IncidenciasTests : Escenario
    {
        /// <summary>
        /// Opens menu entry 3 and taps category 6. The sent subject expects that category to be
        /// Alumbrado Público.
        /// </summary>
        string Formulario()
        {
            Arrancar();
            var categorias = Abrir(3);
            Assert.Contains("7. Agua", categorias);
            return Ejecutar("tap 6");
        }

        [Fact]
        public void UnaIncidenciaLlegaConSuFotoYElFormularioSeLimpia()
        {
            var foto = Path.Combine(this.Carpeta, "farola.jpg");
            // Arbitrary bytes; only their byte-for-byte return in the stored report is checked.
            File.WriteAllBytes(foto, new byte[] { 0xFF, 0xD8, 7, 0xFF, 0xD9 });
            // Environment variables are process-wide, so the finally block clears it for the tests
            // that expect no camera.
            Environment.SetEnvironmentVariable("CAMERA_PHOTO", foto);
            try
            {
                Assert.StartsWith("== Registrar Incidencia ==", Formulario());
                Assert.Contains("<imagen: foto>", Ejecutar("press 1"));
                // Fills fields 1, 2 and 4 and leaves field 3 empty before sending.
                var enviada = Ejecutar("type 1 Ana Gómez", "type 2 ana@example.org", "type 4 Farola fundida", "press 2");

                Assert.Contains("Incidencia enviada correctamente al Ayuntamiento.", enviada);
                // An empty field 1 after sending shows the form was cleared. The \r is removed so
                // the check also holds with CRLF line ends.
                Assert.Contains("[1] \n", enviada.Replace("\r", ""));
                // Single also asserts that exactly one report was stored.
                var incidencia = Assert.Single(GenericMethod.CallGetMethod<List<IncidenciasV2Dto>>(UrlServices.MethodIncidencias.GetAllUrl));
                Assert.Equal("Incidencia: Alumbrado Público", incidencia.Asunto);
                Assert.Equal("Ana Gómez", incidencia.Nombre);
                Assert.Equal("ana@example.org", incidencia.Email);
                Assert.Equal("Farola fundida", incidencia.Descripcion);
                // The field left empty is sent as "--".
                Assert.Equal("--", incidencia.Telefono);
                Assert.Equal(File.ReadAllBytes(foto), incidencia.Foto);
            }
            finally
            {
                Environment.SetEnvironmentVariable("CAMERA_PHOTO", null);
            }
        }

        [Fact]
        public void SinCampoObligatorioNoSeEnvia()
        {
            Formulario();
            // Field 2 is left empty, so the required-fields alert appears instead of a send.
            var aviso = Ejecutar("type 1 Ana", "type 4 Farola fundida", "press 2");
            Assert.Contains("ALERTA Ayuntamiento de Galmezo: Debes rellenar todos los campos obligatorios(*)", aviso);
            // The service's file not existing shows that nothing reached it.
            Assert.False(File.Exists(Path.Combine(this.Carpeta, "SrvIncidencias.json")));
        }

        [Fact]
        public void UnErrorDelServicioSeMuestraBajoElFormulario()
        {
            // A file the service can't parse makes the send fail.
            File.WriteAllText(Path.Combine(this.Carpeta, "SrvIncidencias.json"), "no es json");
            Formulario();
            var error = Ejecutar("type 1 Ana", "type 2 ana@example.org", "type 4 Farola", "press 2");
            Assert.Contains("Se ha producido un error al enviar la incidencia.", error);
            // On failure the form keeps what was typed.
            Assert.Contains("[1] Ana", error);
        }

        [Fact]
        public void SinCamaraUnAvisoLoDice()
        {
            Formulario();
            // CAMERA_PHOTO is unset here, so pressing the camera button gives the alert and no
            // image.
            var aviso = Ejecutar("press 1");
            Assert.Contains("ALERTA Ayuntamiento de Galmezo: Cámara No Disponible.", aviso);
            Assert.DoesNotContain("<imagen: foto>", aviso);
        }
    }
}
