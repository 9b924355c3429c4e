using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Windows.Forms;

// ReSharper disable All

namespace _11MenuToggle
{
    /// <summary>
    /// One notice carrying the same text in each supported language.
    /// </summary>
    internal class Notificacion
    {
        public int Id { get; set; }
        /// <summary>
        /// Desde and Hasta are kept as long values. Nothing shown here reads them or relates one to
        /// the other.
        /// </summary>
        public long Desde { get; set; }
        public long Hasta { get; set; }
        /// <summary>
        /// Mensaje inglés
        /// </summary>
        public string MensajeEn { get; set; }
        /// <summary>
        /// Mensaje español
        /// </summary>
        public string MensajeEs { get; set; }
        /// <summary>
        /// Mensaje francés
        /// </summary>
        public string MensajeFr { get; set; }
        /// <summary>
        /// Mensaje italiano
        /// </summary>
        public string MensajeIt { get; set; }
        /// <summary>
        /// Mensaje portugués
        /// </summary>
        public string MensajePt { get; set; }
        /// <summary>
        /// Mensaje ruso
        /// </summary>
        public string MensajeRu { get; set; }
        /// <summary>
        /// Mensaje alemán
        /// </summary>
        public string MensajeDe { get; set; }
        /// <summary>
        /// Mensaje coreano
        /// </summary>
        public string MensajeKo { get; set; }
        /// <summary>
        /// Mensaje holandés
        /// </summary>
        public string MensajeNl { get; set; }
        /// <summary>
        /// Mensaje chino
        /// </summary>
        public string MensajeZh { get; set; }
    }
}
