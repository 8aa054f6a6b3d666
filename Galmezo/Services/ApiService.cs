/*
 * Supplies the app with its data lists and sends its two kinds of outgoing data. Several lists are
 * built from literals on every call and never touch the network: incident categories,
 * associations, places, phone entries, bike and hiking routes, and festivals. Timetables,
 * pharmacies, businesses, PregonesDto, AnunciosDto, events and news come from
 * GenericMethod.CallGetMethod with a URL constant from Constants.UrlServices, and are then
 * filtered or sorted on the client with LINQ. EnviarIncidencia passes an incident report to
 * GenericMethod.CallMethod, and CreateOrder posts an Order as JSON with its own HttpClient and
 * reads the server's Order back. No call leaves state behind for another, so the methods need no
 * particular order and can be repeated freely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

using JALLAZO.Entities;
using Constants = JALLAZO.Entities.Constants;

using Galmezo.Models;
using Galmezo.ViewModels;

using Newtonsoft.Json;
using JALLAZO.Utils.Proxy;

namespace Galmezo.Services {
    /// <summary>
    /// All seventeen public methods are declared async and return a Task, but only CreateOrder
    /// awaits anything. Each of the others runs its whole body on the calling thread before
    /// returning, including any call into GenericMethod, and hands back a Task that has already
    /// finished. An exception thrown inside any of them is stored in that Task and reaches the
    /// caller when the Task is awaited, not at the moment of the call.
    /// </summary>
    public class ApiService {
		string urlBase = "http://municipio.example//tables/";
		/// <summary>
		/// The constructor does no work, because every method builds or fetches what it needs
		/// inside its own call. A freshly created ApiService therefore behaves exactly like one
		/// that has already served many calls.
		/// </summary>
		public ApiService()	{}

		/// <summary>
		/// Returns the fixed set of incident categories as seven MenuIncidenciaItem entries. Their
		/// IdMenuIncidencia values run from 1 to 7 in list order, so the item at index i carries id
		/// i + 1; for example, index 4 holds id 5. Code that relies on that pairing breaks if an
		/// entry is inserted or moved without renumbering.
		/// </summary>
		public async Task<List<MenuIncidenciaItem>> GetMenuIncidencias() {
			using (HttpClient httpClient = new HttpClient ()) {
				// A new List and new items are created on every call. A caller that adds, removes
				// or edits entries changes only its own copy, and the next call returns the
				// original seven again.
				var models = new List<MenuIncidenciaItem>() {
					new MenuIncidenciaItem {
						// Foto holds only a file name string, such as mobiliario.png, not image
						// data. Nothing here checks that a file with that name exists.
						IdMenuIncidencia = 1,
						Titulo = "Mobiliario Urbano",
						Foto = "mobiliario.png"
					},
					new MenuIncidenciaItem {
						IdMenuIncidencia = 2,
						Titulo = "Limpieza y Residuos",
						Foto = "residuos.png"
					},
					new MenuIncidenciaItem {
						IdMenuIncidencia = 3,
						Titulo = "Zonas verdes y Arbolado",
						Foto = "parque.png"
					},
					new MenuIncidenciaItem {
						IdMenuIncidencia = 4,
						Titulo = "Pavimentos y Alcantarillas",
						Foto = "pavimento.png"
					},
					new MenuIncidenciaItem {
						IdMenuIncidencia = 5,
						Titulo = "Tráfico y Señalización",
						Foto = "trafico.png"
					},
					new MenuIncidenciaItem {
						IdMenuIncidencia = 6,
						Titulo = "Alumbrado Público",
						Foto = "alumbrado.png"
					},
					new MenuIncidenciaItem {
						IdMenuIncidencia = 7,
						Titulo = "Agua",
						Foto = "agua.png"
					}
				};
				// Returning from inside the using block still disposes the HttpClient before the
				// method finishes. The list itself holds no reference to the client and is
				// unaffected.
				return models;
			}
		}

		/// <summary>
		/// Returns nine AsociacionItem entries built from literals, with IdAsociacion 1 to 9 in
		/// list order, and creates no HttpClient. Several entries share the same Foto file name, so
		/// the image does not tell entries apart; IdAsociacion is the only field that does.
		/// </summary>
		public async Task<List<AsociacionItem>> GetAsociaciones() {
			// The list is rebuilt on every call, so edits a caller makes to it or to its items do
			// not carry over to later calls.
			var models = new List<AsociacionItem>() {
				new AsociacionItem {
					// In this entry and every later one, Titulo and Descripcion are set to the
					// same string. Renaming an association means changing both fields, or the two
					// will disagree.
					IdAsociacion = 1,
					Titulo = "Asociación de Mujeres Sierra de Galmezo",
					Descripcion = "Asociación de Mujeres Sierra de Galmezo",
					Foto = "asociacionEscudo.png"
				},
				new AsociacionItem {
					IdAsociacion = 2,
					Titulo = "Asociación Musical de Galmezo",
					Descripcion = "Asociación Musical de Galmezo",
					Foto = "asociacionEscudo.png"
				},
				new AsociacionItem {
					IdAsociacion = 3,
					Titulo = "A.M.P.A. CRA Alto Tietar",
					Descripcion = "A.M.P.A. CRA Alto Tietar",
					Foto = "asociacionampa.png"
				},
				new AsociacionItem {
					IdAsociacion = 4,
					Titulo = "Asociación 3ª Edad La Alegría Casillana",
					Descripcion = "Asociación 3ª Edad La Alegría Casillana",
					Foto = "asociacionEscudo.png"
				},
				new AsociacionItem {
					IdAsociacion = 5,
					Titulo = "Club Deportivo Galmezo",
					Descripcion = "Club Deportivo Galmezo",
					Foto = "asociacioncdGalmezo.png"
				},
				new AsociacionItem {
					IdAsociacion = 6,
					Titulo = "Club Deportivo Padel Galmezo",
					Descripcion = "Club Deportivo Padel Galmezo",
					Foto = "asociacionpadel.png"
				},
				new AsociacionItem {
					IdAsociacion = 7,
					Titulo = "Grupo de Montaña Galmezo",
					Descripcion = "Grupo de Montaña Galmezo",
					Foto = "asociacionmontanyagalmezo.png"
				},
				new AsociacionItem {
					IdAsociacion = 8,
					Titulo = "Grupo Deportivo El Sabinal de Galmezo",
					Descripcion = "Grupo Deportivo El Sabinal de Galmezo",
					Foto = "asociacionsabinal.png"
				},
				new AsociacionItem {
					IdAsociacion = 9,
					Titulo = "Asociación de Cazadores",
					Descripcion = "Asociación de Cazadores",
					Foto = "asociacionEscudo.png"
				}
			};
			// With no await in the method, this list is ready before the caller receives the Task,
			// which is already complete.
			return models;
		}

		/// <summary>
		/// Each call goes back to CallGetMethod with the same URL, and nothing here caches the
		/// result. Showing both directions therefore makes two calls with the same URL. The filter
		/// needs a list to work on: a null result makes Where throw ArgumentNullException, which is
		/// stored in the returned Task, while an empty result simply gives an empty list.
		/// </summary>
		public async Task<List<HorariosAutobusDto>> GetHorarioAutobusIda() {

			// All timetable rows are fetched and then filtered on the client. GalmezoMadrid is the
			// outbound list. GetHorarioAutobusVuelta uses MadridGalmezo for the return list, so both
			// methods depend on that numbering.
			return GenericMethod.CallGetMethod<List<HorariosAutobusDto>> (Constants.UrlServices.MethodHorariosAutobus.GetAllUrl).Where (x => x.IdDireccion == MainViewModel.TipoDireccion.GalmezoMadrid).ToList ();
		}

		/// <summary>
		/// Where keeps rows in the order CallGetMethod produced them, and no sorting is applied, so
		/// timetable order is whatever the service returned. For example, rows with IdDireccion
		/// GalmezoMadrid, MadridGalmezo, MadridGalmezo in that order yield the last two, in that
		/// same order.
		/// </summary>
		public async Task<List<HorariosAutobusDto>> GetHorarioAutobusVuelta() {

			// Same request as GetHorarioAutobusIda, keeping only MadridGalmezo. A row with any
			// other direction value appears in neither list.
			return GenericMethod.CallGetMethod<List<HorariosAutobusDto>> (Constants.UrlServices.MethodHorariosAutobus.GetAllUrl).Where (x => x.IdDireccion == MainViewModel.TipoDireccion.MadridGalmezo).ToList ();
		}

		/// <summary>
		/// Returns only the pharmacy rows for the current month. The month is chosen on the device,
		/// not by the service.
		/// </summary>
		public async Task<List<FarmaciasDto>> GetFarmacia()
		{
			// The URL constant is used unchanged and carries no month. All narrowing to the
			// current month happens below, on the client.
			string url = Constants.UrlServices.MethodFarmacias.GetAllUrl;
			// DateTime.Now is the device's local time, and Month is always 1 to 12. A wrong device
			// clock or time zone near a month boundary selects the neighbouring month.
			int mesActual = DateTime.Now.Month;
			// Keeps rows whose Mes equals mesActual. For example, with mesActual 3 and rows whose
			// Mes are 2, 3, 3, 4, the result is the two rows with Mes 3, in their original order.
			// If the service returns no row for the month, the result is an empty list, not null.
			var farmacias = GenericMethod.CallGetMethod<List<FarmaciasDto>>(url).Where(x => x.Mes == mesActual).ToList();
			// ToList builds a new List, so changing the returned list does not change the one
			// CallGetMethod produced.
			return farmacias;
		}

		/// <summary>
		/// Sorts by Titulo ascending with the default string comparer, which follows the current
		/// culture. Accented titles therefore sort beside their base letter. For example,
		/// "Zapatería", "Ávila" and "Bar" come out as Ávila, Bar, Zapatería, whereas ordinal order
		/// would put Ávila last. A null Titulo sorts before every non-null one.
		/// </summary>
		public async Task<List<EmpresasDto>> GetEmpresas()
		{
			// OrderBy is a stable sort, so two businesses with the same Titulo stay in the order
			// CallGetMethod returned them.
			return GenericMethod.CallGetMethod<List<EmpresasDto>>(Constants.UrlServices.MethodEmpresas.GetAllUrl).OrderBy(x => x.Titulo).ToList();
		}

		/// <summary>
		/// Puts the greatest Fecha first, which for date values means the most recent PregonesDto
		/// at the top. The order comes from Fecha's own default comparison, whatever its type.
		/// </summary>
		public async Task<List<PregonesDto>> GetPregones()
		{
			// GetAllPagination is passed as given, and no page number is added here. The sort
			// covers only what this single call returns, not items on other pages.
			// OrderByDescending is stable, so items with equal Fecha keep the service's order.
			return GenericMethod.CallGetMethod<List<PregonesDto>>(Constants.UrlServices.MethodPregones.GetAllPagination).OrderByDescending(x => x.Fecha).ToList();
		}

		/// <summary>
		/// Same shape as GetPregones, but for AnunciosDto: one call with the GetAllPagination
		/// constant, then sorted by Fecha with the greatest first.
		/// </summary>
		public async Task<List<AnunciosDto>> GetAnuncios()
		{
			// Ties in Fecha keep the order CallGetMethod returned. A null result from that call
			// makes OrderByDescending throw ArgumentNullException, which is stored in the returned
			// Task.
			return GenericMethod.CallGetMethod<List<AnunciosDto>>(Constants.UrlServices.MethodAnuncios.GetAllPagination).OrderByDescending(x => x.Fecha).ToList();
		}

		/// <summary>
		/// Returns eight LugaresItem entries with IdLugar 1 to 8 in list order. Several entries
		/// share the same Direccion text, so Direccion does not identify a place; IdLugar does.
		/// </summary>
		public async Task<List<LugaresItem>> GetLugares() {
			using (HttpClient httpClient = new HttpClient ()) {
				// A fresh list is created on every call, so callers cannot change what the next
				// call returns.
				var models = new List<LugaresItem>() {
					new LugaresItem {
						// Descripcion values here are ordinary one-line literals, so unlike the
						// route descriptions they contain no line breaks.
						IdLugar = 1,
						Titulo = "Piscina Municipal La Manotera",
						Direccion = "Paraje de La Manotera",
						Descripcion = "Las instalaciones cuentan con una piscina rectangular de 40x20 metros, una piscina circular de 7 metros para los más pequeños, duchas y vestuarios.",
						Foto = "piscina.png"
					},
					new LugaresItem {
						IdLugar = 2,
						Titulo = "Museo Etnográfico La Resina",
						Direccion = "Paraje de La Manotera",
						Descripcion = "Museo donde el visitante conocerá plenamente el medio humano que visita, convirtiéndose el museo mismo en una oferta realmente atractiva cultural y educativa.",
						Foto = "museo.png"
					},
					new LugaresItem {
						IdLugar = 3,
						Titulo = "Zona Deportiva La Manotera",
						Direccion = "Paraje de La Manotera",
						Descripcion = "Las instalaciones cuentan con un campo de fútbol, vestuarios recién construidos, pista de pádel y campo de fútbol-sala con vestuarios propios.",
						Foto = "padel.png"
					},
					new LugaresItem {
						IdLugar = 4,
						Titulo = "Zona Recreativa La Eras",
						Direccion = "Paraje Las Eras del Prado",
						Descripcion = "En éste bello paraje se haya habilitada la pradera como zona recreativa. Esta equipada por varias barbacoas y mesas en las que poder pasar el día comiendo y merendando en el campo.",
						Foto = "eras.png"
					},
					new LugaresItem {
						IdLugar = 5,
						Titulo = "Iglesia de Galmezo",
						Direccion = "Calle Iglesia 15D",
						Descripcion = "Iglesia del Municipio de Galmezo.",
						Foto = "iglesia.png"
					},
					new LugaresItem {
						IdLugar = 6,
						Titulo = "Puerto de Galmezo",
						Direccion = "Valle de Iruelas",
						Descripcion = "Constituye el primer puerto en la Sierra de Gredos en su parte más oriental, siendo paso obligado para aquellos que desean acceder al valle de Iruelas desde nuestra localidad.",
						Foto = "elpuerto.png"
					},
					new LugaresItem {
						IdLugar = 7,
						Titulo = "El Pozo de la nieve",
						Direccion = "Valle de Iruelas",
						Descripcion = "El Pozo de la Nieve se halla en la ladera norte del pico de Galmezo, cumbre del confín oriental de Gredos donde lindan los términos abulenses de El Tiemblo y Galmezo con el madrileño de Rozas del Puerto Real.",
						Foto = "elpozodelanieve.png"
					},
					new LugaresItem {
						IdLugar = 8,
						Titulo = "El Castañar de Galmezo",
						Direccion = "El Castañar",
						Descripcion = "Varios senderos parten sinuosamente desde esta hermosa planicie hacía el interior del castañar, adentrándose en un mundo de colores que van desde el rojo intenso hasta el verde, pasando por el amarillo y el ocre.",
						Foto = "castanar.png"
					}
				};
				// The list is complete and returned synchronously, and the HttpClient is disposed
				// as the using block exits.
				return models;
			}
		}

		/// <summary>
		/// Returns fifteen TelefonoItem entries with IdTelefono 1 to 15 in list order. Horario is
		/// set only on ids 1, 3, 4, 8 and 12. The other entries leave it at whatever default
		/// TelefonoItem gives it, and anything reading Horario sees that default for them.
		/// </summary>
		public async Task<List<TelefonoItem>> GetTelefonos()
		{
			using (HttpClient httpClient = new HttpClient ()) {
				// Telefono is free-form display text, not a normalized number. Digits are grouped
				// with spaces, and the final entry combines a label and two numbers in one string.
				// Code that needs one dialable number cannot take the value as it stands.
				var models = new List<TelefonoItem>() {
					new TelefonoItem {
						// Two entries, ids 1 and 4, carry the same Telefono string, so the number
						// alone does not identify an entry.
						IdTelefono = 1,
						Titulo = "Ayuntamiento de Galmezo",
						Telefono = "91 000 00 01",
						Horario = "Lunes a Viernes de 09:00 a 14:00",
						Foto = "telefono.png"
					},
					new TelefonoItem {
						IdTelefono = 2,
						Titulo = "Ayuntamiento de Galmezo FAX",
						Telefono = "91 000 00 02",
						Foto = "fax.png"
					},
					new TelefonoItem {
						IdTelefono = 3,
						Titulo = "Biblioteca",
						Telefono = "91 000 00 03",
						Horario = "Lunes, Miércoles y Jueves de 17:30 a 19:30",
						Foto = "biblioteca.png"
					},
					new TelefonoItem {
						IdTelefono = 4,
						Titulo = "Juzgado de Paz",
						Telefono = "91 000 00 01",
						Horario = "Jueves de 15:30 a 17:00",
						Foto = "ayto.png"
					},
					new TelefonoItem {
						IdTelefono = 5,
						Titulo = "Protección Civil Galmezo",
						Telefono = "600 000 001",
						Foto = "pcivil.png"
					},
					new TelefonoItem {
						IdTelefono = 6,
						Titulo = "Guardia Civil",
						Telefono = "91 866 00 30",
						Foto = "gcivil.png"
					},
					new TelefonoItem {
						IdTelefono = 7,
						Titulo = "Bar Restaurante de la Piscina Municipal",
						Telefono = "91 866 71 52",
						Foto = "telefono.png"
					},
					new TelefonoItem {
						IdTelefono = 8,
						Titulo = "Consultorio Médico Local",
						Telefono = "91 866 74 00",
						Horario = "Lunes a Viernes en horario de mañana",
						Foto = "medico.png"
					},
					new TelefonoItem {
						IdTelefono = 9,
						Titulo = "Urgencias - Sotillo de la Adrada",
						Telefono = "91 866 02 07",
						Foto = "urgencias.png"
					},
					new TelefonoItem {
						IdTelefono = 10,
						Titulo = "Farmacia",
						Telefono = "91 866 71 25",
						Foto = "farmacia.png"
					},
					new TelefonoItem {
						IdTelefono = 11,
						Titulo = "Colegio Público CRA Alto Tiétar - Galmezo",
						Telefono = "91 866 73 84",
						Foto = "colegio.png"
					},
					new TelefonoItem {
						IdTelefono = 12,
						Titulo = "Registro de la Propiedad de Cebreros",
						Telefono = "91 863 00 15",
						Horario = "Lunes a Viernes de 09:00 a 17:00",
						Foto = "ayto.png"
					},
					new TelefonoItem {
						IdTelefono = 13,
						Titulo = "Autobús a Sotillo de la Adrada - Servicio bajo demanda",
						Telefono = "900 20 40 20",
						Foto = "bus.png"
					},
					new TelefonoItem {
						IdTelefono = 14,
						Titulo = "Autobuses El Gato S.L.",
						Telefono = "91 530 44 59",
						Foto = "bus.png"
					},
					new TelefonoItem {
						IdTelefono = 15,
						Titulo = "Taxis",
						Telefono = "Luis: 91 000 00 06 - 600 000 002",
						Foto = "taxi.png"
					}
				};
				// The list is returned before any await could occur, so the Task the caller
				// receives is already complete.
				return models;
			}
		}

		/// <summary>
		/// Returns RutaItem entries for bike routes. IdTipoRuta is a string, "2" or "3" here, while
		/// GetSenderismo uses "1" for all its routes. Comparisons on it must therefore use strings,
		/// not numbers. NivelDificultad holds a whole display phrase, prefix included, not just a
		/// level word, so a test on the level has to match the full string.
		/// </summary>
		public async Task<List<RutaItem>> GetMountainBike() {
			using (HttpClient httpClient = new HttpClient ()) {
				// A new list is built on each call. The long descriptions are allocated again
				// every time, and each caller gets its own copy.
				var models = new List<RutaItem>() {
					new RutaItem {
						// DescripcionRuta uses verbatim @ strings spread over many source lines,
						// so the line breaks and blank lines in the source become part of the
						// text. Paragraphs stay separated by an empty line, and the exact newline
						// characters are those of the source file.
						IdRuta = 1,
						NivelDificultad = "Tipo de Ruta: Fácil",
						IdTipoRuta = "2",
						Titulo = "Borbollón-El Collado-El Puerto de Galmezo",
						Foto = "bicicleta2.png",
						DescripcionRuta = @"Esta ruta, fácil de hacer, parte desde la localidad y nos adentra en los parajes más cercanos que la rodean, tales como los pinares del Borbollón, con sus prados en la parte más alta, los pinares de pino silvestre en los parajes de la Balsaína y el Camocho, los pìnos cascalbos ( P. Nigra), en la zona cercana al Puerto de Galmezo.

El inicio de esta ruta es desde la localidad, donde en un primer momento tomaremos dirección a la zona deportiva de la localidad, tomando situada aproximadamente a un km al oeste de la misma. Una vez en el aparcamiento de la zona deportiva, junto a la pista de pádel, tomaremos el camino de frente, coincidente, este primer tramo, con la Ruta 6 de senderismo. Unos 600 metros más adelante, en una pronunciada curva tomaremos el desvío de frente por un camino de tierra en dirección a La Lanchuela o El Borbollón. Tras 300 metros cruzaremos la Garganta de La Lanchuela, también conocida como Majalobos aguas abajo.

Desde la Garganta de la Lanchuela comienza un primer tramo de fuerte pendiente de un kilómetro aproximadamente, que acaba en una zona más llana tras una pronunciada curva en la que sale un camino a nuestra izquierda el cual descartaremos. Tras unos 800 metros de trazado más o menos llano en el que aprovecharemos para reponer fuerzas después de las primeras rampas, tomaremos un sinuoso y empinado camino que parte a nuestra derecha. Nos encontraremos en esta zona las mayores pendientes ascendentes dentro de esta ruta , pero tras unos 600 metros de ascenso, la pendiente se suaviza poco a poco, llegando tras dos km a la Fuente Miles y los Prados del Borbón, tras haber pasado inicialmente por la Casa del Borbollón, antigua construcción destinada residencia veraniega de los antiguos propietarios de la finca que atravesamos, hoy en día en proceso de reconstrucción.

Tras una primera parada en la fuente miles para reponer fuerzas, retomaremos nuestro camino en dirección norte, por el camino principal, sin tomar en ningún momento los desvíos a caminos secundarios que encontramos tanto a la derecha como a la izquierda de nuestro camino. Desde aquí nuestra ruta será descendente hasta llegar, tras 1,6 km al Collado de las Vacas, atravesando una zona de singular belleza conocido como La Balsaína, en la umbría de la cima del Borbollón.

Una vez en el Collado de las Vacas, paso en alto entre el Borbollón y las cimas alineadas de la esta parte de la Sierra de Gredos, tomaremos el segundo camino de nuestra izquierda, que rápidamente se trransforma en una fuerte ascensión de unos 800 metros tras la que llegaremos a un cruce que nos conducirá de nuevo a terrenos del término municipal de Galmezo, El Camocho. Durante esta pronunciada, ascensión nos encontraremos de frente, en todo momento con El Berrueco, una mole granítica donde asiduamente encontraremos buitres sobrevolando la misma, pues sus cortados ofrecen un perfecto lugar de descanso para ellos.

En el cruce de caminos, al llegar a una zona más llana tomaremos un pronunciado desvío a nuestra derecha que nos adentrará en El Pinar del Camocho, con predominancia de pino silvestre a raíz de una repoblación forestal efectuada a finales de los años 70 tras un trágico suceso de un incendio forestal que asoló estos parajes. Tras 3 km de cómodos ascensos, a excepción de la parte final, llegamos al Puerto de Galmezo, segunda parada obligada de nuestra ruta para contemplar los paisajes al otro lado de la sierra de Gredos, con vistas Valle del Alberche, con el embalse del Burguillo al fondo, y de fondo las Sierras de La Paramera y de Ávila. Desde este punto podremos acceder a las ruinas de los pozos de la nieve, que si bien su recorrido no es ciclable por las abundantes piedras, el trazado de la senda es llano y nos permite andar con la bici hasta los mismos.

Una vez hayamos repuesto fuerzas, desde el Puerto de Galmezo nos dirigiremos a nuestro punto de inicio, a través de la pista forestal principal que nos conducirá en primer lugar por tierra y luego por asfalto hasta llegar al área Recreativa de Las Eras del Prado, y un km más abajo hasta la localidad, punto de inicio de nuestra ruta."
					},
					new RutaItem {
						IdRuta = 2,
						NivelDificultad = "Tipo de Ruta: Fácil",
						IdTipoRuta = "2",
						Titulo = "Borbollón-El Collado-El Puerto de Galmezo",
						Foto = "bicicleta2.png",
						DescripcionRuta = @"Esta ruta, fácil de hacer, parte desde la localidad y nos adentra en los parajes más cercanos que la rodean, tales como los pinares del Borbollón, con sus prados en la parte más alta, los pinares de pino silvestre en los parajes de la Balsaína y el Camocho, los pìnos cascalbos ( P. Nigra), en la zona cercana al Puerto de Galmezo.

El inicio de esta ruta es desde la localidad, donde en un primer momento tomaremos dirección a la zona deportiva de la localidad, tomando situada aproximadamente a un km al oeste de la misma. Una vez en el aparcamiento de la zona deportiva, junto a la pista de pádel, tomaremos el camino de frente, coincidente, este primer tramo, con la Ruta 6 de senderismo. Unos 600 metros más adelante, en una pronunciada curva tomaremos el desvío de frente por un camino de tierra en dirección a La Lanchuela o El Borbollón. Tras 300 metros cruzaremos la Garganta de La Lanchuela, también conocida como Majalobos aguas abajo.

Desde la Garganta de la Lanchuela comienza un primer tramo de fuerte pendiente de un kilómetro aproximadamente, que acaba en una zona más llana tras una pronunciada curva en la que sale un camino a nuestra izquierda el cual descartaremos. Tras unos 800 metros de trazado más o menos llano en el que aprovecharemos para reponer fuerzas después de las primeras rampas, tomaremos un sinuoso y empinado camino que parte a nuestra derecha. Nos encontraremos en esta zona las mayores pendientes ascendentes dentro de esta ruta , pero tras unos 600 metros de ascenso, la pendiente se suaviza poco a poco, llegando tras dos km a la Fuente Miles y los Prados del Borbón, tras haber pasado inicialmente por la Casa del Borbollón, antigua construcción destinada residencia veraniega de los antiguos propietarios de la finca que atravesamos, hoy en día en proceso de reconstrucción.

Tras una primera parada en la fuente miles para reponer fuerzas, retomaremos nuestro camino en dirección norte, por el camino principal, sin tomar en ningún momento los desvíos a caminos secundarios que encontramos tanto a la derecha como a la izquierda de nuestro camino. Desde aquí nuestra ruta será descendente hasta llegar, tras 1,6 km al Collado de las Vacas, atravesando una zona de singular belleza conocido como La Balsaína, en la umbría de la cima del Borbollón.

Una vez en el Collado de las Vacas, paso en alto entre el Borbollón y las cimas alineadas de la esta parte de la Sierra de Gredos, tomaremos el segundo camino de nuestra izquierda, que rápidamente se trransforma en una fuerte ascensión de unos 800 metros tras la que llegaremos a un cruce que nos conducirá de nuevo a terrenos del término municipal de Galmezo, El Camocho. Durante esta pronunciada, ascensión nos encontraremos de frente, en todo momento con El Berrueco, una mole granítica donde asiduamente encontraremos buitres sobrevolando la misma, pues sus cortados ofrecen un perfecto lugar de descanso para ellos.

En el cruce de caminos, al llegar a una zona más llana tomaremos un pronunciado desvío a nuestra derecha que nos adentrará en El Pinar del Camocho, con predominancia de pino silvestre a raíz de una repoblación forestal efectuada a finales de los años 70 tras un trágico suceso de un incendio forestal que asoló estos parajes. Tras 3 km de cómodos ascensos, a excepción de la parte final, llegamos al Puerto de Galmezo, segunda parada obligada de nuestra ruta para contemplar los paisajes al otro lado de la sierra de Gredos, con vistas Valle del Alberche, con el embalse del Burguillo al fondo, y de fondo las Sierras de La Paramera y de Ávila. Desde este punto podremos acceder a las ruinas de los pozos de la nieve, que si bien su recorrido no es ciclable por las abundantes piedras, el trazado de la senda es llano y nos permite andar con la bici hasta los mismos.

Una vez hayamos repuesto fuerzas, desde el Puerto de Galmezo nos dirigiremos a nuestro punto de inicio, a través de la pista forestal principal que nos conducirá en primer lugar por tierra y luego por asfalto hasta llegar al área Recreativa de Las Eras del Prado, y un km más abajo hasta la localidad, punto de inicio de nuestra ruta."
					},
					new RutaItem {
						IdRuta = 2,
						NivelDificultad = "Tipo de Ruta: Media",
						IdTipoRuta = "2",
						Titulo = "Majalobos-El Canto de la Linde-El Reventón-El Collado",
						Foto = "bicicleta2.png",
						DescripcionRuta = @"Esta ruta, de dificultad media, parte desde la localidad y nos adentra en parajes cercanos que la rodean y a otras localidades como Sotillo de la Adrada o La Adrada, atravesando parajes conocidos como Majalasvacas, El Jornillo, El Canto de la Linde, Navarredondilla, el Reventón, El Collado, La Vega… poblados en su gran mayoría de pinares, a no ser la parte más cercana a la localidad de Galmezo, donde nos encontraremos con amplias zonas de Castañar principalmente.

El inicio de esta ruta es desde la localidad, desde la cual tomaremos la dirección del GR-180 en dirección a Sotillo de la Adrada, atravesando los parajes de La Bambilla, Majalasvacas, El Jornillo, hasta alcanzar el Canto de La Linde, punto límite jurisdiccional entre las localidades de Sotillo de La Adrada y La Adrada.

Desde el Canto de la Linde tomaremos la pista forestal que en sentido norte parte ligeramente descendente en dirección al Arroyo del franquillo, donde nos encontraremos una pequeña masa de castañar, continuando por la pista forestal hasta llegar a un nuevo cruce de caminos con un depósito de agua a nuestra derecha, nos encontramos en el paraje de Navarredondilla. En este cruce continuaremos de frente, y durante un tramo de 2,5 km hasta llegar de nuevo a un cruce de caminos. Nos encontramos en el paraje del Reventón, cuyo nombre hace referencia a las fuertes rampas que tendremos que afrontar a continuación tomando el camino ascendente que parte a nuestra derecha.

Durante 1,25 km ascenderemos fuertes pendientes, por una pista forestal trazada de forma paralela al arroyo, donde aparte de las fuertes pendientes nos encontraremos con mucha piedra suelta sobre el firme, lo que hace que la ascensión sea especialmente dura.

Tras este primer duro tramo ascendente llegaremos a un cruce de caminos, dejando a nuestra izquierda, a unos 50 metros, a un arroyo y un depósito, donde podremos acercarnos a refrescarnos, continuando posteriormente con nuestro ascenso, que en dirección sur, y tras 600 metros de pendientes más suavizadas que las anteriores, nos conduce hasta el Collado de las Vacas, punto más alto de nuestra ruta, desde el cual ya comenzaremos a descender a la localidad.

Una vez en el Collado de las Vacas, tomaremos el segundo camino a nuestra izquierda, que de forma descendente, y dejando una construcción de piedra a nuestra izquierda, desciende por un sinuoso y pedregoso camino durante 700 metros hasta llegar a la frescura del castañar del Sestilejo. Desde aquí, el estrecho camino se transforma en una la pista forestal, la cual se encuentra asfaltada unos 500 metros más abajo, y nos conducirá primeramente al área recreativa de las Eras del Prado, y posteriormente a la localidad, pasando por las inmediaciones del Museo Etnográfico de la Resina, la zona deportiva y la Piscina Municipal “La Manotera”."
					},
					new RutaItem {
						IdRuta = 3,
						NivelDificultad = "Tipo de Ruta: Media",
						IdTipoRuta = "3",
						Titulo = "Galmezo-Las Cruceras-El Castañar de El Tiemblo",
						Foto = "bicicleta2.png",
						DescripcionRuta = @"Se trata esta de la ruta más larga que se oferta, si bien no la más dura. Se trata de una ruta circular, con inicio y final en la localidad de Galmezo, motivo por el cual se puede realizar en cualquiera de los dos sentidos, si bien se recomienda el que se describe a continuación por su mayor facilidad.

Partiendo del casco urbano de la localidad nos dirigiremos hacia la zona deportiva y la Piscina Municipal “La Manotera”, desde donde nos dirigiremos, continuando por cualquiera de las pistas asfaltadas, hasta Las Eras del Prado, donde contemplaremos la ermita de “San Isidro”, así como una bonita vista de la sierra que rodea nuestra localidad.

Continuando un poco más para arriba por la pista asfaltada de la derecha, 1.2 km más arriba nos encontraremos el final de la pista asfaltada, convirtiéndose la misma en una pista forestal de tierra que tras otros 3 kilómetros nos conduce hasta “El Puerto de Galmezo”, puerta a la “Reserva Natural del Valle de Iruelas”, donde el entorno nos deleita con una espléndida panorámica de la reserva, el embalse de “El Burguillo” y al fondo la Sierra de la Paramera. Continuando por la pista que desciende nos adentraremos en los bellos paisajes del “Valle de Iruelas” encontrando varias fuentes donde poder refrescarnos, llegando tras 4,5 km de descenso al inicio del asfalto, que nos conducirá 6 km más abajo hasta el Poblado de “Las Cruceras”, en las orillas del embalse de EL Burguillo, pedanía perteneciente al municipio de El Barraco. Tras un merecido descanso tras la larga bajada desde el Puerto de Galmezo, continuaremos nuestro camino rumbo a El Tiemblo, que lo alcanzaremos tras dejar atrás poco más de 6 Km desde este lugar, pasando además junto a la Presa del Burguillo.

Una vez en El Tiemblo, tras cruzar la localidad casi en su totalidad, tomaremos la pista forestal asfaltada en dirección al Castañar, al que llegaremos tras 12 kilómetros de prolongada ascensión, pasando por las Casas de San Gregorio. Una vez en la entrada al castañar, cruzaremos un pequeño puente de madera, y nos dejaremos llevar por la senda que conduce a través del hermoso paraje, por el que llegaremos a una refugio abovedado construido en piedra y decorado su interior con bellos dibujos de la fauna representativa de la Reserva Natural del Valle de Iruelas. Unos metros después nos encontraremos con “El Abuelo”, un grandioso ejemplar de Castaño centenario, del que quedan solo unas ramificaciones alrededor de lo que un día fue un viejo tronco de 19 metros de circunferencia, que a día de hoy aparece calcinado, no se sabe si por un incendio forestal o por pastores que encontraban cobijo entre sus paredes. Dejando atrás esta reliquia de la naturaleza que ha podido sobrevivir a la mano del hombre, continuamos con la senda hasta que nos encontramos en un regajo libre de árboles, desde donde ascenderemos por una senda de fuerte pendiente que nos conducirá tras unos minutos hasta la cuerda del sistema montañoso, observando en algunos de los robles que nos rodean casetas en sus copas, para la práctica de la caza. Una vez arriba tomaremos la pista por la que abandonamos la cara norte de la sierra de Gredos y nos adentramos en la cara sur de la misma. Más abajo llegaremos a un cruce de caminos donde tomaremos el camino en dirección a la derecha desde donde llegaremos, hasta otro collado, el Alto de Fraes, desde donde nos da la bienvenida de nuevo la localidad de Galmezo, descendiendo de nuevo hasta la localidad durante los primeros 400 metros a través de una pista forestal de tierra que se convierte después en una pista asfaltada. Antes de llegar a Galmezo, el entorno nos ofrece una bonita panorámica del Alto Tiétar, desde el paraje conocido como La Dehesa. Apenas dos kilómetros más para abajo llegamos unas horas más tarde de nuestra partida, a Galmezo."
					}
				};
				// Returned synchronously. The HttpClient from the using statement is disposed as
				// control leaves the block.
				return models;
			}
		}

		/// <summary>
		/// Returns nine hiking routes with IdRuta 1 to 9 in list order, all with IdTipoRuta "1" and
		/// the same Foto. NivelDificultad is Fácil for ids 1 to 5, Media for 6 to 8 and Difícil for
		/// 9, so list order is also order of increasing difficulty.
		/// </summary>
		public async Task<List<RutaItem>> GetSenderismo() {
			using (HttpClient httpClient = new HttpClient ()) {
				// Fresh list per call, as in the other literal-based methods, so a caller's
				// changes never leak into later results.
				var models = new List<RutaItem>() {
					new RutaItem {
						// This first description breaks lines without blank lines between its
						// paragraphs, while the later ones separate paragraphs with an empty line.
						// Code that splits text on blank lines sees this description as a single
						// block.
						IdRuta = 1,
						NivelDificultad = "Tipo de Ruta: Fácil",
						IdTipoRuta = "1",
						Titulo = "Ruta Puerto de Galmezo",
						Foto = "senderismo2.png",
						DescripcionRuta = @"La subida al puerto de Galmezo es una de las rutas más sencillas e imprescindibles del senderismo en esta parte del Sistema Central.
El puerto de Galmezo constituye una de las entradas a la Reserva Natural del Valle de Iruelas, donde si elegimos un día despejado, podremos contemplar un amplio paisaje, no solo de gran parte de la Reserva Natural con el Embalse del Burguillo al fondo sobre las aguas del río Alberche, sino también, las Sierras de la Paramera en el horizonte y las primeras estribaciones de la sierra occidental madrileña.
Esta ruta se planifica con tres variantes distintas de acceso desde la localidad, para lo cual podremos utilizar si lo deseamos dos variantes diferentes, una para el ascenso y otra para el descenso."
					},
					new RutaItem {
						IdRuta = 2,
						NivelDificultad = "Tipo de Ruta: Fácil",
						IdTipoRuta = "1",
						Titulo = "Ruta del Camocho",
						Foto = "senderismo2.png",
						DescripcionRuta = @"Se trata de una ruta circular pudiendose completar en cualquiera de los dos sentidos, además de poder optar para el ascenso o descenso del Puerto de Galmezo por cualquiera de las tres variantes.

La ruta se adentra por terrenos de pinares silvestres, en las cotas altas de la localidad, pudiendo encontrar también pino laricio o cascalbo. El pinar silvestre es fruto de una repoblación efectuada a finales de los años 70 del pasado siglo tras un incendio que asoló la zona. Además, esta ruta nos permitirá descubrir nuevos paisajes de fondo, con las primeras estribaciones del Valle del Tiétar, la Sierra de la Higuera , los Valles del Tajo y del Alberche o incluso, en días claros, los Montes de Toledo o las afiladas crestas de la Sierra de Gredos contempladas desde el paraje de Las Apreturas.

Se inicia dicha ruta con un primer ascenso al Puerto de Galmezo, en cualquiera de las variantes propuestas en la RC1. Al llegar al Puerto de Galmezo, y tras un breve y merecido descanso y contemplar las vistas desde el lugar pudiendo también hacer una visita a las ruinas de los Pozos de Nieve, (a escasos 300 metros), tomaremos la pista forestal que hemos dejado a nuestra izquierda momentos antes de coronar el Puerto. Durante 3 km atravesaremos paisajes de pinares, donde nos podemos encontrar 3 especies de pinos: resinero, laricio y silvestre. En muchos puntos, además disfrutaremos de unas vistas inmejorables del entorno de la localidad y sus alrededores. Posteriormente nos encontramos con un cruce de caminos en el que tomaremos el desvío a la izquierda para comenzar un breve y sinuoso descenso por la pista forestal hasta el Collado de las Vacas.

Una vez en el Alto del Collado, tomaremos la pista forestal de la izquierda y, tras dejar una caseta de piedra también a nuestra izquierda, nos conducirá por un fuerte descenso hasta llegar al paraje del Sestilejo adentrándonos en los castañares de la localidad.

Tras unos 600 metros de descenso llegaremos al paraje de la Vega, iniciándose el camino asfaltado que nos conduce hasta el Área Recreativa Las Eras del Prado, y desde allí descenderemos a la zona deportiva y el Bar-Restaurante La Piscina de La Manotera para posteriormente llegar de nuevo a la localidad."
					},
					new RutaItem {
						IdRuta = 3,
						NivelDificultad = "Tipo de Ruta: Fácil",
						IdTipoRuta = "1",
						Titulo = "Ruta del Castañar de Galmezo",
						Foto = "senderismo2.png",
						DescripcionRuta = @"Se trata de una ruta circular y de trazado fácil, especialmente diseñada para hacer el recorrido en familia. Dicha ruta se adentra en diversos paisajes del municipio, en la que iremos casi todo el recorrido entre los más densos castañares representativos de la localidad. A diferencia del castañar silvestre, la mayor parte del castañar en Galmezo es cultivado, y requiere de trabajos durante todo el año para poder realizar la recolección en el otoño, por lo que debemos respetar la propiedad privada y los frutos de los árboles.

La ruta se inicia desde municipio, donde tomaremos sentido Oeste, junto al patio del colegio en la Calle Linar, que sube hasta la Zona Deportiva y el Bar-Restaurante Piscina La Manotera. Desde aquí tomaremos el camino de la derecha, hasta alcanzar la Zona Recreativa Eras del Prado, pasando por los alrededores del Museo Etnográfico de Resina, donde podremos ver una representación de la vida y el trabajo del resinero en el pinar.

Una vez en las Eras, tomaremos el camino asfaltado ascendente, y tras unos metros más arriba, tomamos el camino asfaltado a la derecha para a continuación, unos 200 metros más adelante, tomar de nuevo el desvío a la derecha, cogiendo el camino de tierra que parte desde el mismo. Tras unos 200 metros de trazado llano, tomamos una vereda descendente a nuestra derecha que nos conduce de nuevo hasta un camino 100 metros más adelante. En este punto haremos una breve parada para visitar el Castaño Centenario, para lo cual debemos tomar el camino a la derecha, volviendo atrás en nuestra dirección, encontrándonos el mismo a unos 100 metros.

A continuación reanudaremos en dirección Este y, tras cruzar un arroyo a unos 100 metros, tomaremos de nuevo una vereda que sale a la derecha, la que continuaremos durante unos 300 metros hasta llegar a un nuevo cruce de caminos, donde el de frente, el camino más llano y ancho que nos conduce hasta la Urbanización San Isidro. Desde allí tomaremos dirección descendente y tomaremos la tercera de las calles a la izquierda (Calle Balcón de Gredos) continuando en dicha dirección por el camino de tierra. Tras cruzar un arroyo por un puente, llegamos de nuevo una zona pavimentada que gira hacia la derecha, debiendo tomar dirección de frente, dejando una nave ganadera a nuestra izquierda. A continuación llegaremos a un arroyo que cruzaremos hasta llegar al paraje de La Dehesa. Con vallado de piedra a nuestra derecha continuaremos por la senda, dejando dos intersecciones de caminos en el mismo margen, desviándonos por el tercero de ellos, senda que nos llevará a un camino asfaltado, a la altura de un cruce de caminos, debiendo tomar el que sale a la derecha de tierra, dirección al paraje de El Valle.

Tras adentrarnos en un frondoso castañar, con ejemplares de gran valor y envergadura, llegamos a las proximidades de las Eras del Valle, momento en el que tomamos un camino de herradura descendente que sale a nuestra derecha, en dirección al paraje de El Pajarejo. Transcurriremos por dicho camino de herradura, que va girando hacia el oeste y tras andar algo más de 1 km llegamos a la carretera que accede a la localidad, continuando ya por la Calle Rama hasta el punto donde hemos iniciado nuestra ruta."
					},
					new RutaItem {
						IdRuta = 4,
						NivelDificultad = "Tipo de Ruta: Fácil",
						IdTipoRuta = "1",
						Titulo = "Ruta de Los Molinos",
						Foto = "senderismo2.png",
						DescripcionRuta = @"Se trata de una ruta circular que se desarrolla por los parajes al Sur del municipio, transcurriendo parte de su trazado por el término municipal de Santa María del Tiétar. Durante el recorrido, podremos observar los restos de antiguos molinos harineros con siglos de historia, ya descritos en el Catastro de la Ensenada a mediados del siglo XVII, donde se conducía el agua a través de canales abiertos y conducciones forzadas y cuya fuerza hacía girar el rodezno, y este a su vez, movía pesadas muelas graníticas o de hormigón que se encargaban de moler el grano. En total, existían en la ribera de la garganta hasta la actual Presa del Pajarero, un total de cinco molinos harineros, que mantuvieron de forma general su actividad hasta mediados del siglo pasado, uno de los cuales llegó a funcionar como “La fábrica de la Luz”, como se conocían por entonces las mini-centrales eléctricas cuya energía abastecía el alumbrado público de la localidad.

La ruta se inicia desde la Plaza de España de la localidad, desde donde accederemos a la Iglesia Parroquial San Antonio de Padua, y una vez allí, tomaremos el camino de herradura que sale al Sur de la misma, conduciendonos hasta el entorno de Los Molinos. Continuamos por el sendero durante 200 metros hasta que llegamos a un cruce de caminos, continuaremos por el de la derecha, e inmediatamente en el siguiente tomamos el desvío a la izquierda, adentrándonos en estrecho camino jalonado por vallas de piedra a ambos lados, continuando en todo momento en sentido descendente.

Tras cruzar un puente de hormigón, punto donde se cruzan las dos gargantas que surcan el pueblo entramos en el término municipal Santa María del Tiétar, momento en que tomaremos un camino que sale a nuestra derecha, pudiendo contemplar al otro lado del arroyo los restos de la mencionada “Fábrica de la Luz”. Seguiremos por el camino hasta llegar a un sinuoso trazado, lugar donde aprovechando los fuertes desniveles, se encontraban tres antiguos molinos harineros hoy en ruinas, pudiendo acercarnos a ellos manteniendo medidas de seguridad correspondientes por el mal estado en que se encuentran. Avanzando por la senda que transcurre de forma paralela a la garganta y en sentido descendente durante 500 metros llegamos a un cruce de caminos. Tomaremos el desvío a la derecha, donde unos metros más adelante, cruzaremos un puente de madera para continuar la ruta. Tras 250 metros, a mano izquierda encontraremos los vestigios del último molino harinero en nuestra ruta, el Molino Bajero, situado, al igual que la Fábrica de la Luz, en el término de Galmezo y ubicado entre castañares privados.

Siguiendo en todo momento en sentido descendente y de forma paralela a la garganta, tras unos 550 metros llegaremos al Canto de la Mora, donde se encuentra un hito en el confluyen los términos municipales de Galmezo, Santa María del Tiétar y Sotillo de La Adrada. Después de contemplar las vistas que se pueden apreciar del embalse del Pajarero, seguiremos nuestro camino hacia el muro del embalse por un pequeño sendero descendente, y tomaremos el camino que bordea el embalse, y cruzaremos el muro del mismo, para posteriormente tomar el camino pavimentado en sentido ascendente y desviarnos a escasos 50 metros por una senda que encontramos a nuestra izquierda, que nos conduce de vuelta para Galmezo.

Tras un kilómetro de ascensión llegamos al cruce donde anteriormente, a pocos metros, hemos cruzado el puente de madera. Continuaremos de frente, por los mismos pasos que hemos venido, hasta llegar de nuevo al puente de hormigón por el que volveremos a cruzar, y unos metros más adelante tomaremos el camino de nuestra derecha, atravesando el paraje de “El Santillo”. Posteriormente, en el siguiente desvío tomaremos la senda a nuestra izquierda, hasta llegar a un camino hormigonado que nos conduce a Galmezo, tomando en la siguiente intersección la vía de la izquierda y así llegando a la Calle Guindales, que parte de las proximidades de la Plaza de España, nuestro punto de inicio."
					},
					new RutaItem {
						IdRuta = 5,
						NivelDificultad = "Tipo de Ruta: Fácil",
						IdTipoRuta = "1",
						Titulo = "Ruta del Borbollón",
						Foto = "senderismo2.png",
						DescripcionRuta = @"Esta es una ruta circular que se puede hacer en cualquiera de los dos sentidos. En ella encontraremos bellos paisajes con vistas al entorno y al Valle del Tiétar.

Se inicia partiendo desde la localidad o desde la Zona Deportiva “La Manotera”, donde tomaremos el camino asfaltado de la izquierda y, tras unos 600 metros tras pasar el desvío a El Robellano en una pronunciada curva, tomaremos el camino de tierra que continúa de frente, dejando a nuestra derecha el camino asfaltado que nos conduce hasta las Eras del Prado. Tras unos 400 metros, cruzaremos La Garganta de La Lanchuela, tarea que realizaremos con facilidad si lo hacemos en una época de pocas lluvias.

A partir de la garganta, el paisaje cambia rápidamente, transformándose en un paseo entre pinos, con fuertes pendientes, y de vez en cuando, zonas llanas que nos permitirán tomar un descanso. Tras un fuerte ascenso y dejando un camino a nuestra izquierda, llegamos a una zona más llana, momento en el que tomaremos a nuestra derecha un camino que asciende bruscamente por la ladera. Tras un fuerte ascenso en zig-zag, llegaremos posteriormente a zonas más llanas, encontrándonos en primer lugar una antigua construcción recientemente rehabilitada, y unos metros más adelante bajo la sombra de los pinos nos encontramos con la Fuente Miles, un lugar idóneo para descansar y reponer fuerzas antes de seguir con nuestro camino.

Desde aquí, siguiendo la misma dirección que traíamos, y sin tomar ningún desvío de caminos de menor entidad, iniciamos el camino de descenso hasta el Collado de las Vacas, tras pasar por un pinar silvestre que tapiza fuertes pendientes del terreno en la umbría. Una vez en El Collado, un cruce de cinco caminos, tomaremos el segundo a la derecha, pasando junto a una construcción de piedra que dejamos a nuestra izquierda. Iniciaremos un fuerte descenso, con curvas en zig-zag y que tras pasar la Fuente del Sestilejo, llegamos a una zona de castaños y sin abandonar en ningún momento la pista forestal, avanzando entre castaños y pinos, la pista forestal se convierte en una carretera asfaltada que nos conduce hasta las inmediaciones de Las Eras del Prado por su lado norte, encontrándonos un primer cruce donde tomaremos el desvío a la derecha para inmediatamente dar vistas a las Eras del Prado. En un cruce nada más llegar a las Eras, tomaremos el desvío a la izquierda, que nos conducirá a la Zona Deportiva pasando junto al Museo Etnográfico de La Resina, y un poco más allá el Castaño Centenario, para finalmente acabar la a en nuestro punto de inicio, bien en la Zona Deportiva o en la propia localidad."
					},
					new RutaItem {
						IdRuta = 6,
						NivelDificultad = "Tipo de Ruta: Media",
						IdTipoRuta = "1",
						Titulo = "Ruta Integral de Galmezo",
						Foto = "senderismo2.png",
						DescripcionRuta = @"Se trata de una ruta circular que transita por gran parte de los parajes de la localidad, y que se aconseja realizar en el sentido descrito, ya que evitaremos mayores pendientes ascendentes. Transitaremos por castañares, pinares, robledales, praderas de alta montaña y podremos encontrarnos en su trazado con infinidad de fauna, la cual puebla estos parajes, tales como águilas, buitres, corzos, ciervos… Además de encontrarnos unas magníficas vistas de todo el entorno que rodea a Galmezo.

La ruta comienza desde la plaza del pueblo, donde nos dirigiremos hacia el Oeste por la Avenida de Castilla y León hasta llegar a un puente que cruza un arroyo donde tomaremos la carretera que accede a la Zona Deportiva y la Piscina Municipal. Tras unos 300 metros de ascensión, tomamos el primer desvío a la izquierda, siguiendo el mismo trazado del GR-180. Tras dejar una tapia de granito de una casa de campo a nuestra derecha y cruzar un pequeño arroyo, llegaremos a un alto donde se sitúa un cruce de caminos, momento en el que nos desviaremos del trazado del GR-180 a la derecha llevándonos hasta las Eras del Robellano, junto a un complejo de turismo rural. Desde aquí, tomamos el camino de hormigón hasta llegar a un cruce con un camino asfaltado, momento en el que seguiremos al trazado ascendente, que nos conduce hasta las Eras del Prado. Tras rodear las mismas y continuando el camino ascendente, tomamos el camino de la izquierda. Tras andar unos 1300 metros, llegamos al final del pavimento, donde continuaremos el camino principal, ya en tierra, continuando a través de un trazado en zig-zag hasta el Collado de las Vacas.

Este paso entre montañas cuenta con un cruce de cinco caminos. Tomaremos el primero a la derecha ascendiendo unos 800 metros hasta donde nos encontraremos con un giro brusco a la derecha, el cual tomaremos, adentrándonos en el paraje de El Camocho, cuyos terrenos fueron repoblados hace ya 4 décadas con pino silvestre tras un incendio que desoló la zona. Tras 3 km andando por la pista forestal que atraviesa el entorno llegaremos al Puerto Galmezo, desde donde si lo deseamos podemos visitar las ruinas de unos antiguos pozos de la nieve, a unos 300 metros.

Desde el Puerto de Galmezo tomamos el cortafuego que sale al este por la misma cuerda del sistema montañoso, y tras unos 2200 metros coronaremos el Alto del Mirlo conocido en la localidad como La Virgen, donde nos encontraremos un hito del vértice geodésico. Durante todo el recorrido tendremos unas vistas espléndidas del Valle del Tiétar y del Valle Iruelas. Desde lo más alto podemos observar la Peña de Cenicientos, la Sierra de la Higuera, la Sierra del Piélago e incluso en días claros se puede ver Madrid y parte de su sierra.

Una vez coronada la cima y haber repuesto fuerzas, retomaremos la vuelta a Galmezo, para lo cual, empezaremos a bajar hacia el oeste por el cortafuegos en dirección al Cerro de la Piña, y en un cruce de caminos en el primer collado, nos encontraremos con la senda señalizada en color verde en hitos de madera y piedras, que desciende en dirección sur, atravesando praderas, regajos de montaña y piornales, siguiendo siempre los hitos marcados, atravesando por diversas fuentes de las que suele brotar agua durante todo el año. Esta senda nos conduce hacia terrenos con menor altitud, donde nos situamos cerca de fincas privadas con presencia de árboles. El último tramo, ya entre tapias de piedra que delimitan propiedades privadas, es un descenso de forma paralela a un pequeño arroyo hasta llegar a un abrevadero de ganado en el conocido como Regajo de la Bolsa.

Desde el Regajo de la Bolsa comenzaremos el descenso a través de un camino acondicionado al paso de vehículos, continuando por dicho camino durante algo más de 1 km, momento en el que nos encontramos en una zona despoblada de árboles al sur, con un camino que continúa de frente y otro que parte a nuestra derecha; tomando este último iniciaremos el descenso a Galmezo a través del paraje de La Dehesa. Tras 500 metros de descenso llegamos a una pista forestal, junto a una fuente y abrevadero, la cual continuaremos descendiendo durante 800 m hasta llegar a una carretera pavimentada, cuyo trazado descendente nos conducirá hasta la Calle El Cerrillo, para finalmente adentrarnos en la localidad."
					},
					new RutaItem {
						IdRuta = 7,
						NivelDificultad = "Tipo de Ruta: Media",
						IdTipoRuta = "1",
						Titulo = "Ruta Pozo de la Nieve y Alto del Mirlo",
						Foto = "senderismo2.png",
						DescripcionRuta = @"Esta ruta transcurre en parte por los terrenos de la Reserva Natural del Valle de Iruelas con unas vistas magnificas de todo el entorno que lo rodea, con el Embalse del Burguillo abajo en el valle, sobre las aguas del río Alberche, y con las Sierras de la Paramera, La Serrota e incluso la Sierra de Guadarrama de fondo.

Desde el Puerto de Galmezo es posible iniciar varias rutas, una de ellas la del Pozo de la Nieve, que nos permitirá descubrir y conocer esta importante construcción dedicada al almacenamiento de la nieve utilizada en la conservación de los alimentos y la realización de los helados artesanales hasta no hace tanto tiempo.

Se inicia dicha ruta con un primer ascenso al Puerto de Galmezo, en cualquiera de las variantes propuestas en la RC1. Al llegar al Puerto de Galmezo, y tras un breve y merecido descanso en el mismo y contemplar las vistas desde el lugar, pondremos rumbo hacia el Oeste por un sendero marcado. No olvidar que desde el mismo Puerto de Galmezo podemos hacer una breve visita a las ruinas de tres antiguos pozos de nieve que se asentaban sobre los terrenos de la localidad, situados a unos 300 metros al Oeste del puerto entre el pinar.

Nuestro camino hasta el Pozo de la Nieve coincide en su primer tramo con el sendero PR-AV-21 dentro de la Reserva Natural del Valle Iruelas. La ruta está perfectamente marcada y, al transcurrir a media montaña, nos permite disfrutar de unas vistas inimaginables y si estamos atentos, podemos descubrir los reyes de este paraje; el buitre negro, el buitre leonado, y aunque es más complicado, también nos será posible descubrir algún ejemplar de ciervo o corzo.

Tras aproximadamente una hora de caminata, llegamos al Pozo de la Nieve, que se encuentra en medio de una pradera, un lugar ideal para descansar y reponer fuerzas, para emprender la marcha hasta nuestro punto de inicio. Para la vuelta tenemos dos alternativas, la más sencilla es volver por nuestros pasos. La segunda alternativa conlleva a la subida al Alto del Mirlo.

Para ascender al Alto del Mirlo, conocido en la localidad como La Virgen, continuaremos la senda que nos conduce hacia el Este hasta encontrarnos un cortafuegos, en el denominado el Portacho de la Nieve. Tomamos dicho cortafuego en dirección Sur, de sentido ascendente con vistas a un lado al Valle de Iruelas y al El Castañar de El Tiemblo al otro, encontrándonos de frente el Alto del Mirlo.

Desde este punto seguiremos el cortafuegos en dirección al alto durante 1600 m y, tras dejar una repoblación de pinos a nuestra izquierda, tomaremos una senda que partiendo de una curva del cortafuegos nos conducirá hasta las inmediaciones del Alto del Mirlo, llegando de nuevo a un cortafuegos, quedando dicho alto a nuestra izquierda. Tras coronar la cima, podremos disfrutar de unas amplias vistas panorámicas de las provincias de Ávila, Madrid y Toledo, nos encontramos a 1769 metros de altura.

Una vez hayamos repuesto fuerzas, iniciaremos de nuevo nuestro camino hacia nuestro punto de partida. El descenso hasta el Puerto de Galmezo se realiza siguiendo el cortafuegos de la cuerda en sentido Oeste, si queremos descender a la localidad podremos hacerlo a través de una senda marcada, atravesando los parajes de La Sierra del Palancón, para descender hasta La Dehesa. Para ello, una vez iniciado el descenso hacia el Oeste por el cortafuegos desde el Alto del Mirlo, y tras llegar al cruce del camino que nos ha traído hasta el cortafuegos, tomamos una senda señalizada con hitos de madera y con montones de piedra que desciende en dirección Sur.Esta senda nos conduce a través de piornales y regajos de montaña hasta cotas más bajas, donde llega el arbolado, y tras sortear diversos cursos de agua y fuentes, el último de ellos nos conduce hasta el Regajo de La Bolsa, desde donde tomaremos un camino que desciende entre tapias hasta alcanzar la zona más alta de La Dehesa, donde tomaremos el camino descendente que la atraviesa para posteriormente llegar a la pista forestal en las inmediaciones de una fuente.Seguiremos descendiendo hasta llegar a la carretera asfaltada que, tomándola de nuevo en sentido descendente, nos conduce a la localidad a través de la Calle Cerrillo."
					},
					new RutaItem {
						IdRuta = 8,
						NivelDificultad = "Tipo de Ruta: Media",
						IdTipoRuta = "1",
						Titulo = "Ruta del Castañar del El Tiemblo",
						Foto = "senderismo2.png",
						DescripcionRuta = @"Esta es una ruta de ida y vuelta en la que iremos siempre rodeados de castaños. Tiene una dificultad media más por lo larga que por lo complicada que es, si bien para los más osados, a la vuelta existen las opciones de enlazar con una visita al Pozo de la Nieve y descender a Galmezo a través del Puerto, o bien ascender al Alto del Mirlo bajando posteriormente por el Puerto de Galmezo o por los parajes de la Sierra del Palancón.

Desde la localidad, ascenderemos por Calle Puerto, continuando a la derecha en la primera bifurcación por la Calle Cerrillo. Nada más pasar por la ultima casa de la localidad, caminaremos entre castaños por una pista asfaltada, pasando por un amplio espacio sin arbolado y con inmejorables vistas, La Dehesa, la cual no abandonaremos hasta que se convierta en una pista forestal de tierra.

Continuaremos ascendiendo por la pista asfaltada primero y por el camino forestal después hasta llegar al paso del Alto de Fraes, lugar reconocible porque se encuentra franqueado por dos puertas a ambos lados, entradas a fincas privadas, y cuyas alambradas nos guiarán de camino a la Cruz del Tornero.

Hasta ese momento solo nos encontraremos con un desvio, en el cual iremos por nuestra izquierda, punto en el que cruzaremos una puerta sin posibilidad de equivocarnos, al paso en alto La Cruz del Tornero. Iniciaremos un fuerte descenso, olvidándonos de los caminos que salen a nuestra izquierda hasta llegar a la Garganta de la Yedra. Aquí encontraremos el camino señalizado PR-AV54, en la localidad de El Tiemblo. Esta ruta circular nos guiara hasta los merenderos del Castañar de El Tiemblo, y a los castaños milenarios, popularmente conocidos como ¨El Abuelo y La Abuela¨.

El recorrido circular nos devolverá al inicio de las rampas que ascenderemos hasta la Cruz del Tornero, desde donde podremos retomar la vuelta a Galmezo por los mismos pasos que hemos traído, o bien continuar toda la cuerda de la montaña hacia la derecha (oeste) hasta llegar a un cortafuegos que ascenderemos al Alto del Mirlo o bien llegar al Pozo de la Nieve.

Para realizar el ascenso al Alto del Mirlo, continuaremos por el cortafuegos durante 2100 metros hasta encontrarnos con una repoblación de pino a nuestra derecha lugar donde tomaremos la senda de la izquierda para llegar ascender hasta el Alto del Mirlo, desde el Alto del Mirlo continuando por el cortafuegos en sentido descendente llegaremos al Puerto de Galmezo y desde ahí a la localidad, o bien bajar directamente a la localidad por los parajes de la Sierra del Palancón. Si lo que queremos es continuar hasta el Pozo de la Nieve continuaremos por el cortafuegos pasando la repoblación de los pinos hasta llegar a sus inmediaciones del mismo Pozo de la Nieve, donde tomaremos el sendero que nos llevará hasta el Puerto de Galmezo y de ahí a la localidad."
					},
					new RutaItem {
						IdRuta = 9,
						NivelDificultad = "Tipo de Ruta: Difícil",
						IdTipoRuta = "1",
						Titulo = "Ruta del Berrueco y la Escusa",
						Foto = "senderismo2.png",
						DescripcionRuta = @"Esta ruta transcurre por terrenos de la Reserva Natural del Valle de Iruelas, con impresionantes vistas al mismo y a los valles del Tiétar y del Alberche, además de zonas más alejadas, puesto que al coronar la cima de La Escusa nos encontraremos a altitudes cercanas a los 2000 metros. La ruta se plantea de forma circular, bajando en el último tramo por las fuertes pendientes que enlazan El Berrueco con el Collado de las Vacas por el paraje de Las Apreturas, motivo por el cual la visita a El Berrueco se realizará tras una primera ascensión a La Escusa, a no ser que se decida realizar la ruta de ida y vuelta a través del Puerto de Galmezo con el fin de evitar las fuertes pendientes mencionadas, en cuyo caso se podrá elegir si hacer o no primero la ascensión a El Berrueco.

Se inicia dicha ruta con un primer ascenso al Puerto de Galmezo, en cualquiera de las variantes propuestas en la Ruta 1. Al llegar al Puerto de Galmezo, y tras un breve y merecido descanso y tras contemplar las vistas desde el lugar, e incluso una visita a las Ruinas de los Pozos de Nieve, a escasos 300 metros del lugar, iniciamos el ascenso.

Cruzaremos una valla que hay a nuestra izquierda. Seguimos por una pequeña pista ascendente hasta una bifurcación a unos 10 minutos del comienzo, donde podemos ir por cualquiera de los dos caminos, el primero cuenta con un trazado más asequible mientras el segundo sortea unos mayores desniveles al ir por la cuerda de la montaña.

Si optamos por el primero, el de la derecha iremos ascendiendo lentamente por una pista a media ladera hasta llegar a un cortafuegos donde la pendiente es muy acentuada, el cual continuaremos hasta una pronunciada curva, donde tomaremos la senda que parte del mismo para continuar el ascenso a La Escusa, o bien subiremos por el cortafuegos para realizar primeramente la ascensión al Berrueco, para posteriormente volver a tomar el sendero de ascenso a la Escusa.

Si optamos por el segundo de ellos, el de la izquierda subiremos por un cortafuegos que discurre por toda la cuerda hasta llegar al vértice Cerro de Pino Sequillo o La Pizarra, para posteriormente llegar a una bifurcación en el cortafuegos, donde tomaremos el de la derecha, descendiendo hasta una pronunciada curva, donde parte la senda de La Escusa. Si se desea ascender primero a El Berrueco seguir de frente en la bifurcación, llegado este punto, para continuar el ascenso a la Escusa, hay que desandar unos 10 minutos hasta una especie de rellano en la cuerda que traíamos antes y coger una pequeña senda descendente que sale hacia la izquierda, seguirla durante 300 metros hasta llegar a una nueva senda, la cual tomaremos hacia la izquierda, pasando bajo la muralla de granito del Berrueco.

Situados ya en la senda que nos permitirá el ascenso directo hasta la Escusa , atravesaremos una zona repleta de piedra procedentes de desprendimientos a lo largo de milenios del Berrueco y tras cruzaremos un vallado para el ganado y sortear las fuertes pendientes del cortafuego, llegaremos a la cumbre del Escusa en la que encontraremos el vértice Geodésico, con unas increíbles vistas en todas las direcciones, y un poquito más para allá Las Praderas del Sol y sus fuentes, habitual descansadero de buitres.

Tras un merecido descanso en La Escusa y sus alrededores pondremos rumbo de vuelta a nuestro punto de inicio, pasando por el Berrueco si lo deseamos y no lo hemos ascendido en nuestra ida. Pondremos marcha por el mismo camino por el que hemos llegado, y tras el descenso y pasar la zona de aluviones de roca, nos encontraremos con una senda a la derecha la cual tomaremos, y ascenderemos hasta el cortafuegos en las inmediaciones de El Berrueco, desde donde pondremos rumbo a la mole de granito, tomando precaución con el cortado existente al otro lado. Tras la coronación del Canto del Berrueco pondremos rumbo de vuelta a nuestro punto de inicio de la ruta, pudiendo descender a Galmezo a través de Las Apreturas y el Collado de las vacas, o bien por el puerto de Galmezo. Para el descenso al Collado de las Vacas, descenderemos siguiendo una senda por vaguada en dirección sur que parte a unos 150 metros del inicio del cortafuegos, llegando posteriormente a una pista forestal de elevada pendiente, que tomaremos siempre cuesta abajo, dejando un camino a nuestra izquierda, para llegar al Collado de las Vacas, donde tomaremos la pista forestal de la izquierda, dejando a nuestro paso una construcción de piedra en el mismo margen, descendiendo sin pérdida a las Eras del Prado, la Zona Deportiva y por último a Galmezo.

Si nuestro deseo desde el Berrueco es volver al puerto de Galmezo, lo podremos hacer por cualquiera de las dos rutas ofrecidas para el ascenso, procurando elegir aquella por la que no hemos optado para subir."
					}
				};
				// Returned synchronously, with the HttpClient disposed as the block exits.
				return models;
			}
		}

		/// <summary>
		/// Returns FiestasItem entries built from literals. Fecha here is free text, a day and
		/// month or a descriptive phrase, not a DateTime, so it cannot be sorted or compared as a
		/// date. Two entries, Carnavales and Semana Santa, do not set Fecha at all and keep
		/// FiestasItem's default.
		/// </summary>
		public async Task<List<FiestasItem>> GetFiestas() {
			using (HttpClient httpClient = new HttpClient ()) {
				// New list on every call, so callers get independent copies.
				var models = new List<FiestasItem>() {
					new FiestasItem {
						// IdFiesta does not follow the list position: the second entry carries id
						// 3. Entries must be looked up by IdFiesta, not by index.
						IdFiesta = 1,
						Titulo = "Fiestas Patronales de San Sebastián",
						Fecha = "20 de Enero",
						Foto = "sansebastian.png"
					},
					new FiestasItem {
						IdFiesta = 3,
						Titulo = "Las Candelas",
						Fecha = "2 de Febrero",
						Foto = "candelas.jpg"
					},
					new FiestasItem {
						IdFiesta = 4,
						Titulo = "Carnavales",
						Foto = "carnavales.png"
					},
					new FiestasItem {
						IdFiesta = 5,
						Titulo = "Semana Santa",
						Foto = "semanasanta.png"
					},
					new FiestasItem {
						IdFiesta = 6,
						Titulo = "Romería de San Isidro",
						Fecha = "Sábado siguiente al 15 de Mayo",
						Foto = "sanIsidro.png"
					},
					new FiestasItem {
						IdFiesta = 7,
						Titulo = "Fiestas Patronales de San Antonio de Padua",
						Foto = "sanantonio.png",
						Fecha = "13 de Junio",
					},
					new FiestasItem {
						IdFiesta = 8,
						Titulo = "Calbotada - Feria de la Castaña",
						Foto = "castanas.png",
						Fecha = "31 de octubre y sucesivos",
					},
					new FiestasItem {
						IdFiesta = 9,
						Titulo = "Sabores de la Matanza",
						Foto = "matanza.png",
						Fecha = "Fin de semana de Diciembre"
					},
					new FiestasItem {
						IdFiesta = 10,
						Titulo = "Navidad",
						Foto = "navidad.png",
						Fecha = "Del 24 de Diciembre al 6 de Enero"
					}
				};
				// Returned synchronously, with the HttpClient disposed as the using block exits.
				return models;
			}
		}

		/// <summary>
		/// One call to CallGetMethod with the events GetAllPagination constant. The rows are then
		/// sorted on the client with the greatest Fecha first.
		/// </summary>
		public async Task<List<EventosDto>> GetEventos()
		{
			// OrderByDescending is stable, so events with equal Fecha keep the order the service
			// returned. No page number is added here, so only the rows of this one call are
			// sorted.
			return GenericMethod.CallGetMethod<List<EventosDto>>(Constants.UrlServices.MethodEventos.GetAllPagination).OrderByDescending(x => x.Fecha).ToList();
		}

		/// <summary>
		/// Sorts news by FechaPublicacion rather than by a Fecha field, unlike the other fetched
		/// lists. A value missing from FechaPublicacion sorts by that type's default comparison,
		/// not by any other date.
		/// </summary>
		public async Task<List<NoticiasDto>> GetNoticias()
		{
			// The greatest FechaPublicacion comes first, and ties keep the service order because
			// the sort is stable. The result is a new List detached from the fetched one.
			return GenericMethod.CallGetMethod<List<NoticiasDto>>(Constants.UrlServices.MethodNoticias.GetAllPagination).OrderByDescending(x => x.FechaPublicacion).ToList();
		}

		//INCIDENCIAS
		public async Task<bool> EnviarIncidencia(IncidenciasV2Dto incidencia)
		{
			// incidencia is passed on unchanged; this method adds nothing to it and does not
			// inspect whatever CallMethod produces.
			GenericMethod.CallMethod(Constants.UrlServices.MethodIncidenciasv2.EnviarIncidenciaFoto, incidencia);
			// true only means that CallMethod returned without throwing. This method never returns
			// false, and a failure reaches the caller as an exception stored in the returned Task.
			return true;
		}

		/// <summary>
		/// The only method here that really awaits: the POST and the reading of the body run
		/// asynchronously. On a 2xx status it returns the Order parsed from the response; on any
		/// other status it returns null. Transport failures from PostAsync are not caught and reach
		/// the caller through the Task.
		/// </summary>
		public async Task<Order> CreateOrder (Order newOrder) {
			// A new HttpClient is created for each call and disposed when the block ends. Headers
			// set on it below therefore affect only this one request.
			using (var httpClient = new HttpClient ()) {
				// The endpoint is fixed in the method and is not built from urlBase or from
				// Constants.UrlServices.
				var uri = "http://orders.example/tables/Orders";
				// DefaultRequestHeaders.Add appends a value rather than replacing one. On this
				// freshly created client it runs once, so the request carries exactly one value
				// for the header.
				httpClient.DefaultRequestHeaders.Add ("ZUMO-API-VERSION", "2.0.0");
				// Serializes the whole Order with Newtonsoft defaults: null properties are written
				// as null, and property names are used as declared unless Order's own attributes
				// say otherwise. The body is encoded as UTF-8, and the content type becomes
				// application/json with a utf-8 charset.
				var content = new StringContent (JsonConvert.SerializeObject (newOrder), Encoding.UTF8, "application/json");
				// PostAsync does not throw for error status codes; those come back as an ordinary
				// response. Only failures such as an unreachable host or a timeout raise
				// exceptions here.
				var response = await httpClient.PostAsync (uri, content);
				// The body is read before the status check, so it is read on failure too, even
				// though it is used only on success.
				var result = await response.Content.ReadAsStringAsync ();
				// IsSuccessStatusCode is true for 200 to 299. For example, 201 leads to
				// deserialization, while 400 or 409 falls through to null.
				if (response.IsSuccessStatusCode) {				
					// The server's JSON becomes a new Order object, so any fields the server
					// filled in appear only on the returned Order, not on newOrder. A body that is
					// not valid JSON makes JsonConvert throw JsonReaderException, which is stored
					// in the returned Task.
					return JsonConvert.DeserializeObject<Order> (result);
				}
				// null stands for every non-success status alike. The status code is not passed
				// back, so a caller cannot tell one kind of rejection from another.
				return null;
			}
		}
	}
}
