/*
 * Calls the gym's HTTP API. Each public method builds a route under UrlBase and sends it through
 * one shared HttpClient. The reading calls then turn a success body from JSON into a model with
 * Newtonsoft.Json. Login and RecuperaClave post a JSON body built from an anonymous object; the
 * others are GETs with values escaped into the URL. A network failure is not caught here:
 * HttpClient throws, and the exception reaches the awaiting view model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Garteren.Models;
using Newtonsoft.Json;

namespace Garteren.Services
{
    // The gym's web API, one method per endpoint. An answer that is not a success comes back as null
    // (as false from RecuperaClave).
    public static class ApiService
    {
        // The API's address; the platform project may point it elsewhere.
        public static string UrlBase = "http://127.0.0.1:5080/";

        /// <summary>
        /// One client serves every request, so connections are reused rather than opened per call.
        /// UrlBase is read on each call, so changing it later still takes effect.
        /// </summary>
        static readonly HttpClient cliente = new HttpClient();

        public static async Task<PerfilModel> Login(string usuario, string clave)
        {
            // The anonymous object serializes as {"Usuario":…,"Clave":…}. A rejected status gives
            // null, which LoginPageViewModel reports as wrong credentials.
            return await Leer<PerfilModel>(await Post("api/login", new { Usuario = usuario, Clave = clave }));
        }

        public static async Task<bool> RecuperaClave(string usuario, string documento)
        {
            // Only the status matters here; the body is never read.
            return (await Post("api/recuperaclave", new { Usuario = usuario, Documento = documento })).IsSuccessStatusCode;
        }

        public static Task<ContratosModel> GetContratos(string nrosocio)
        {
            // EscapeDataString keeps the number inside one path segment, e.g. "12/3" becomes
            // "12%2F3". A null number throws ArgumentNullException before any request is sent.
            return Get<ContratosModel>("api/contratos/" + Uri.EscapeDataString(nrosocio));
        }

        public static Task<List<PlanEntrenamientoEjercicios>> GetPlan(string nrosocio)
        {
            return Get<List<PlanEntrenamientoEjercicios>>("api/plan/" + Uri.EscapeDataString(nrosocio));
        }

        public static Task<List<ReservasModel>> GetVivo(string sede, DateTime fecha)
        {
            // The invariant culture and fixed pattern keep the date in year-month-day digits
            // whatever the phone's culture or calendar. The time of day is dropped.
            return Get<List<ReservasModel>>("api/vivo?sede=" + Uri.EscapeDataString(sede)
                + "&fecha=" + fecha.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        public static Task<List<ListaClasesModel>> GetOnDemand()
        {
            return Get<List<ListaClasesModel>>("api/ondemand");
        }

        static async Task<T> Get<T>(string ruta)
        {
            // Routes carry no leading slash, so UrlBase must end with one.
            return await Leer<T>(await cliente.GetAsync(UrlBase + ruta));
        }

        static Task<HttpResponseMessage> Post(string ruta, object datos)
        {
            var contenido = new StringContent(JsonConvert.SerializeObject(datos), Encoding.UTF8, "application/json");
            return cliente.PostAsync(UrlBase + ruta, contenido);
        }

        /// <summary>
        /// default(T) is null for every class and list type read here. A success body holding the
        /// literal null also deserializes to null.
        /// </summary>
        static async Task<T> Leer<T>(HttpResponseMessage respuesta)
        {
            if (!respuesta.IsSuccessStatusCode)
                return default(T);
            return JsonConvert.DeserializeObject<T>(await respuesta.Content.ReadAsStringAsync());
        }
    }
}
