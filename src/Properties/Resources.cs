/*
 * Exposes embedded PNG images as static Bitmap properties. Each property loads its image from the
 * assembly manifest on every access, under the name ZalleVel.Properties.Imagenes.<name>.png.
 * Nothing is cached, so each read creates a new Bitmap that the caller owns and should dispose.
 */
using System.Drawing;

namespace ZalleVel.Properties
{
    /// <summary>
    /// Imagenes del proyecto, incrustadas desde la carpeta Properties/Imagenes.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Imagen(string pNombre)
        {
            // If no resource matches the name, GetManifestResourceStream returns null and
            // constructing the Bitmap throws, so a wrong name fails only when the property is
            // first read. The stream is not disposed here because a GDI+ Bitmap needs its source
            // stream for the image's lifetime.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("ZalleVel.Properties.Imagenes." + pNombre + ".png"));
        }

        /// <summary>
        /// For example, reading aceptar loads ZalleVel.Properties.Imagenes.aceptar.png.
        /// </summary>
        internal static Bitmap aceptar { get { return Imagen("aceptar"); } }
        internal static Bitmap arriba { get { return Imagen("arriba"); } }
        internal static Bitmap calculadora { get { return Imagen("calculadora"); } }
        internal static Bitmap cancelar { get { return Imagen("cancelar"); } }
        internal static Bitmap cliente_estrella { get { return Imagen("cliente_estrella"); } }
        internal static Bitmap coupon_64px { get { return Imagen("coupon_64px"); } }
        internal static Bitmap descuento { get { return Imagen("descuento"); } }
        internal static Bitmap empleados { get { return Imagen("empleados"); } }
        internal static Bitmap engranaje { get { return Imagen("engranaje"); } }
        internal static Bitmap giftcard { get { return Imagen("giftcard"); } }
        internal static Bitmap identification_document { get { return Imagen("identification_document"); } }
        internal static Bitmap logo_cliente_estrella { get { return Imagen("logo_cliente_estrella"); } }
        internal static Bitmap notificar { get { return Imagen("notificar"); } }
        internal static Bitmap oky_64px { get { return Imagen("oky_64px"); } }
        internal static Bitmap omitir { get { return Imagen("omitir"); } }
        internal static Bitmap print { get { return Imagen("print"); } }
        internal static Bitmap salir { get { return Imagen("salir"); } }
        internal static Bitmap sms { get { return Imagen("sms"); } }
        internal static Bitmap wait { get { return Imagen("wait"); } }
    }
}
