using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using JALLAZO.Utils.Enums;

namespace JALLAZO.Utils.Proxy
{
   /// <summary>
   /// Every request sets a JSON content type and an int.MaxValue timeout, so a hung service blocks
   /// the calling thread with no practical time limit.
   /// </summary>
   public static class ProxyController
    {
        /// <summary>
        /// Metodo que llama al Servicio Rest usando el verbo GET.
        /// </summary>
        /// <param name="verb">Verbo Rest usar.</param>
        /// <param name="url">URL del servicio.</param>
        /// <returns>Regresa el resultado del servicio.</returns>
       public static string ExecuteRequestWebService(Enumerations.RestFulVerb verb, string url)
        {
            string result = null;

            try
            {
                //Creates an request.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // The enum member names double as HTTP method names, so renaming a member changes
                // the verb that is sent.
                request.Method = Enum.GetName(typeof(Enumerations.RestFulVerb), verb);
                request.ContentType = "application/json; charset=utf-8";
                // Timeout covers only GetResponse and GetRequestStream; ReadWriteTimeout for
                // reading the body keeps its default.
                request.Timeout = int.MaxValue;

                //Creates a response.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                // GetResponse throws WebException for 4xx and 5xx codes, so this check only
                // filters other success codes such as 201 or 204, which then return null.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (Stream responseContent = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseContent))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (WebException wbe)
            {
                // Rethrowing this way loses the original stack trace.
                throw wbe;
            }

            return result;
        }

        /// <summary>
        /// Metodo async que llama al Servicio Rest usando el verbo GET.
        /// </summary>
        /// <param name="verb">Verbo Rest usar.</param>
        /// <param name="url">URL del servicio.</param>
        /// <returns>Regresa el resultado del servicio.</returns>
       public static async Task<string> ExecuteRequestWebServiceAsync(Enumerations.RestFulVerb verb, string url)
        {
            // Unlike the synchronous version, any status that does not throw is read, with no
            // check for 200.
            string result;

            try
            {
                //Creates an request.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = Enum.GetName(typeof(Enumerations.RestFulVerb), verb);
                request.ContentType = "application/json; charset=utf-8";
                // Request.Timeout is ignored by GetResponseAsync; an async call is not timed out
                // by this setting.
                request.Timeout = int.MaxValue;

                //Creates a response.
                using (WebResponse response = await request.GetResponseAsync())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (WebException wbe)
            {
                throw wbe;
            }

            return result;
        }

        /// <summary>
        /// Metodo que llama al Servicio Rest usando el verbo POST.
        /// </summary>
        /// <param name="verb">Verbo Rest usar.</param>
        /// <param name="url">URL del servicio.</param>
        /// <param name="type">Tipo objeto a convertir.</param>
        /// <param name="data">Datos a serializar.</param>
        /// <returns>Regresa el resultado del servicio.</returns>
        public static string ExecuteRequestWebService(Enumerations.RestFulVerb verb, string url, Type type, object data)
        {
            string result = null;
            
            try
            {
                //Creates an request.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = Enum.GetName(typeof(Enumerations.RestFulVerb), verb);
                request.ContentType = "application/json; charset=utf-8";
                request.Timeout = int.MaxValue;

                DataContractJsonSerializer dc = new DataContractJsonSerializer(type);

                string body;

                // The serializer writes UTF-8 bytes, and the StreamReader defaults to UTF-8, so
                // the round trip to a string keeps non-ASCII characters.
                using (var ms = new MemoryStream())
                {
                    using (StreamReader reader = new StreamReader(ms))
                    {
                        dc.WriteObject(ms, data);
                        // Must rewind after WriteObject, otherwise the reader starts at the end
                        // and the body is empty.
                        ms.Position = 0;
                        body = reader.ReadToEnd();
                    }
                }

                // The writer must be disposed before GetResponse so the request stream is closed;
                // StreamWriter defaults to UTF-8 without a BOM, matching the declared charset.
                using (StreamWriter sw = new StreamWriter(request.GetRequestStream()))
                {
                    sw.Write(body);
                }

                //Creates a response.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                // Non-200 success codes return null, which the caller then fails to deserialize.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (Stream responseContent = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseContent))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (WebException wbe)
            {
                throw wbe;
            }

            return result;
        }

        /// <summary>
        /// Metodo async que llama al Servicio Rest usando el verbo POST.
        /// </summary>
        /// <param name="verb">Verbo Rest usar.</param>
        /// <param name="url">URL del servicio.</param>
        /// <param name="type">Tipo objeto a convertir.</param>
        /// <param name="data">Datos a serializar.</param>
        /// <returns>Regresa el resultado del servicio.</returns>
        public static async Task<string> ExecuteRequestWebServiceAsync(Enumerations.RestFulVerb verb, string url, Type type, object data)
        {
            string result;

            try
            {
                //Creates an request.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = Enum.GetName(typeof(Enumerations.RestFulVerb), verb);
                request.ContentType = "application/json; charset=utf-8";
                request.Timeout = int.MaxValue;

                DataContractJsonSerializer dc = new DataContractJsonSerializer(type);

                string body;

                using (var ms = new MemoryStream())
                {
                    using (StreamReader reader = new StreamReader(ms))
                    {
                        dc.WriteObject(ms, data);
                        ms.Position = 0;
                        body = reader.ReadToEnd();
                    }
                }

                // GetRequestStream is synchronous here, so the async method still blocks while
                // connecting and sending.
                using (StreamWriter sw = new StreamWriter(request.GetRequestStream()))
                {
                    sw.Write(body);
                }

                //Creates a response.
                using (WebResponse response = await request.GetResponseAsync())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (WebException wbe)
            {
                throw wbe;
            }

            return result;
        }
    }
}
