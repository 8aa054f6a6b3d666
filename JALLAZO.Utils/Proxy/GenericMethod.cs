using JALLAZO.Utils.Exceptions;
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using JALLAZO.Utils.Enums;

namespace JALLAZO.Utils.Proxy
{
    /// <summary>
    /// Static facade that pairs each request with JSON deserialization of the reply; error payloads
    /// from the service are surfaced as a plain Exception carrying only its message.
    /// </summary>
    public static class GenericMethod
    {
        /// <summary>
        /// Metodo que llama al servicio rest.
        /// </summary>
        /// <param name="restUrl">Url web.</param>
        /// <param name="typeToSend">Tipo de datos a enviar.</param>
        /// <param name="send">datos a enviar.</param>
        /// <param name="typeToReceive">Tipo de datos a recibir.</param>
        /// <param name="verb">Verbo rest.</param>
        /// <returns>Regresa un objeto con la respuesta del servicio.</returns>
        private static object CallTheMethod(string restUrl, Type typeToSend, object send, Type typeToReceive, Enumerations.RestFulVerb verb)
        {
            object result = null;

            try
            {
                string responseRequest = ProxyController.ExecuteRequestWebService(verb, restUrl, typeToSend, send);

                //Creates an instance of the Encoding class
                var enc = Encoding.Unicode;

                //Change the encoding of the data to handle most of the international characters.
                byte[] data = enc.GetBytes(responseRequest);

                //If the object to be received is equal to a simple void, it is not necessary to do the conversion.
                if (typeof(void) != typeToReceive)
                {
                    //Convert the json string to an object.
                    using (MemoryStream ms = new MemoryStream(data))
                    {
                        // The response string was re-encoded as UTF-16 above; the JSON reader
                        // detects that encoding from the bytes, so changing the encoding line
                        // without matching it here would garble non-ASCII text.
                        var deserializer = new DataContractJsonSerializer(typeToReceive);
                        result = deserializer.ReadObject(ms);
                    }
                }
            }
            catch (WebException wbe)
            {
                //Receives the custom exception that throws the service.
                CustomException customException = GetInfoWebException(wbe);
                // A null here means the error response had no body to read, so the original
                // WebException is rethrown instead.
                if (customException != null)
                {
                    // Only ExceptionMessage survives; ErrorCode, ExceptionDetails and the inner
                    // WebException are dropped, so callers cannot tell service errors apart by
                    // type.
                    throw new Exception(customException.ExceptionMessage);
                }

                // "throw wbe" resets the stack trace to this frame, unlike a bare "throw".
                throw wbe;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Stays null for typeof(void) and when the service answered with a status other than
            // 200.
            return result;
        }

        /// <summary>
        /// Metodo que llama al servicio rest utilizando el verbo de tipo Get.
        /// </summary>
        /// <param name="restUrl">Url web.</param>
        /// <param name="typeToReceive">Tipo de datos a recibir.</param>
        /// <param name="verb">Verbo rest.</param>
        /// <returns>Regresa un objeto con la respuesta del servicio.</returns>
        private static object CallTheMethod(string restUrl, Type typeToReceive, Enumerations.RestFulVerb verb)
        {
            // GET path: no body is serialized and there is no void check, so the reply is always
            // deserialized.
            object result;

            try
            {
                // Returns null for a non-200 success status, and Encoding.GetBytes throws on a
                // null string, so that case reaches the catch below as an ArgumentNullException.
                string responseRequest = ProxyController.ExecuteRequestWebService(verb, restUrl);

                //Creates an instance of the Encoding class
                var enc = Encoding.Unicode;
                
                //Change the encoding of the data to handle most of the international characters.
                byte[] data = enc.GetBytes(responseRequest);

                //Convert the json string to an object.
                using (MemoryStream ms = new MemoryStream(data))
                {
                    var deserializer = new DataContractJsonSerializer(typeToReceive);
                    result = deserializer.ReadObject(ms);
                }
            }
            catch (WebException wbe)
            {
                //Receives the custom exception that throws the service.
                CustomException customException = GetInfoWebException(wbe);
                if (customException != null)
                {
                    throw new Exception(customException.ExceptionMessage);
                }

                throw wbe;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Gets the information if an error to the process occurs.
        /// </summary>
        /// <param name="ex">Web exception.</param>
        /// <returns>Regresa una excepcion personalizada.</returns>
        private static CustomException GetInfoWebException(WebException ex)
        {
            // Null only when the WebException carries no response, e.g. a connection failure or
            // timeout.
            CustomException customException = null;

            try
            {
                if (ex.Response != null)
                {
                    //Receives the response string from the web service.
                    string exceptionString = string.Empty;

                    //Places the response to a stream.
                    using (Stream stream = ex.Response.GetResponseStream())
                    {
                        // With a null stream the empty string is still deserialized below, and the
                        // serializer throws on empty input.
                        if (stream != null)
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                exceptionString = reader.ReadToEnd();
                            }
                        }
                    }
                
                    //Creates an instance of the Encoding class
                    var enc = Encoding.Unicode;

                    //Change the encoding of the data to handle most of the international characters.
                    byte[] data = enc.GetBytes(exceptionString);

                    //Convert the json string to an object.
                    using (MemoryStream ms = new MemoryStream(data))
                    {
                        var deserializer = new DataContractJsonSerializer(typeof(CustomException));
                        // Any error body that is not JSON in the CustomException shape throws
                        // here, and that exception replaces the original WebException for the
                        // caller.
                        customException = (CustomException)deserializer.ReadObject(ms);
                    }
                }
          
            }
            catch (Exception exWeb)
            {
                throw exWeb;
            }

            return customException;
        }

        /// <summary>
        /// Metodo que llama al servicio rest.
        /// </summary>
        /// <param name="restUrl">String, url del servico.</param>
        /// <param name="data">Object, cualquier tipo de datos a envear en el body de la peticion.</param>
        public static void CallMethod(string restUrl, object data)
        {
            // data must not be null: GetType() is called on it to pick the serializer, so null
            // throws NullReferenceException before any request is made.
            CallTheMethod(restUrl, data.GetType(), data, typeof(void), Enumerations.RestFulVerb.POST);
        }

        /// <summary>
        /// Metodo que llama al servicio rest, retorna el contenido del contenido del body.
        /// 
        /// </summary>
        /// <typeparam name="TResult">Tipo de dato a devolver.</typeparam>
        /// <param name="restUrl">String, url del servico.</param>
        /// <param name="data">Object, cualquier tipo de datos a envear en el body de la peticion.</param>
        /// <returns>Retorna un objeto generico con la respuesta del servicio.</returns>
        public static TResult CallMethod<TResult>(string restUrl, object data) where TResult : class
        {
            // The request body is serialized by the runtime type of data, not a declared type, so
            // subclasses serialize with their own contract.
            object result = CallTheMethod(restUrl, data.GetType(), data, typeof(TResult), Enumerations.RestFulVerb.POST);

            // "as" yields null instead of throwing when the deserialized object is not a TResult.
            return result as TResult;
        }

        /// <summary>
        /// Metodo que llama al servicio rest utilizando el verbo de tipo GET.
        /// </summary>
        /// <typeparam name="TResult">Tipo de datos a devolver.</typeparam>
        /// <param name="restUrl">Url del servicio.</param>
        /// <returns>Un objeto con los datos que devuelve el serivicio.</returns>
        public static TResult CallGetMethod<TResult>(string restUrl) where TResult : class
        {
            object result = CallTheMethod(restUrl, typeof(TResult), Enumerations.RestFulVerb.GET);

            // A direct cast: a null result passes through, since TResult is a reference type.
            return (TResult)result;
        }
    }
}
