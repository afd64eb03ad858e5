/*
 * Static helpers that format the current date and time, convert date strings between dd/MM/yyyy
 * and yyyyMMdd, prepare text for HTML output, pad or shorten values, map codes to Spanish labels
 * and check upload extensions. No method keeps state between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;

namespace ELMERIA.Utiles
{
    public class Funciones
    {
       
        /// <summary>
        /// Builds two-digit hour, minute and second from the local clock, so 9:05:07 gives
        /// "09:05:07:", always with a trailing colon.
        /// </summary>
        public static string FormatoHoraActual()
        {
            StringBuilder strRpta = new StringBuilder();
            string varHora = DateTime.Now.Hour.ToString().Length == 1 ? "0" + DateTime.Now.Hour.ToString() : DateTime.Now.Hour.ToString();
            string varMinuto = DateTime.Now.Minute.ToString().Length == 1 ? "0" + DateTime.Now.Minute.ToString() : DateTime.Now.Minute.ToString();
            string varSegundo = DateTime.Now.Second.ToString().Length == 1 ? "0" + DateTime.Now.Second.ToString() : DateTime.Now.Second.ToString();
            strRpta.Append(varHora + ":" + varMinuto + ":" + varSegundo + ":");
            return strRpta.ToString();
        }

        /// <summary>
        /// Gives the year followed by two-digit month and day, with no separators: the same layout
        /// that FormatoFecha produces.
        /// </summary>
        public static string FormatoFechaActual()
        {
            StringBuilder strRpta = new StringBuilder();
            string varMes = DateTime.Now.Month.ToString().Length == 1 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString();
            string varDia = DateTime.Now.Day.ToString().Length == 1 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString();
            strRpta.Append(DateTime.Now.Year.ToString());
            strRpta.Append(varMes);
            strRpta.Append(varDia);
            return strRpta.ToString();
        }

        public static string FechaActualMostrar()
        {
            StringBuilder strRpta = new StringBuilder();
            string varMes = DateTime.Now.Month.ToString().Length == 1 ? "0" + DateTime.Now.Month.ToString() : DateTime.Now.Month.ToString();
            string varDia = DateTime.Now.Day.ToString().Length == 1 ? "0" + DateTime.Now.Day.ToString() : DateTime.Now.Day.ToString();
            strRpta.Append(varDia + "/");
            strRpta.Append(varMes + "/");
            strRpta.Append(DateTime.Now.Year.ToString());
            return strRpta.ToString();
        }

        /// <summary>
        /// Reorders dd/MM/yyyy into yyyyMMdd by fixed positions, so input must have exactly that
        /// layout; empty input gives an empty string.
        /// </summary>
        public static string FormatoFecha(string strFecha)
        {
            if (strFecha.Length == 0) return "";
            return strFecha = strFecha.Substring(6, 4) + strFecha.Substring(3, 2) + strFecha.Substring(0, 2);
        }

        public static string FechaMostrar(string strFecha)
        {
            // Padding with zeros makes the value eight characters long, so a value holding only
            // the year shows as "--/--/" followed by the year.
            strFecha = strFecha.Trim().PadRight(8, Convert.ToChar("0"));
            if (strFecha.Length == 0) return "";
            return strFecha = strFecha.Substring(6, 2).Replace("00", "--") + "/" + strFecha.Substring(4, 2).Replace("00", "--") + "/" + strFecha.Substring(0, 4).Replace("0000", "----");

        }

        public static string getFormatoHTML(string str)
        {
            // Encoding happens after trimming, so whitespace-only input gives "&nbsp;"; only CR+LF
            // pairs become <br>, and a lone line feed stays.
            str = HttpUtility.HtmlEncode(str.Trim());
            if (str.Equals("")) return "&nbsp;";
            return str.Replace((Convert.ToChar(13).ToString() + Convert.ToChar(10).ToString()), "<br>");
        }
        public static string Abreviar(string sPalabra, int iCaracter)
        {
            if (sPalabra == null || sPalabra == "") return ("&nbsp;");
            // The three dots count toward iCaracter, so 10 on a 15-character word keeps 7
            // characters plus "..."; iCaracter must be at least 3.
            if (sPalabra.Length > iCaracter) return sPalabra.Substring(0, iCaracter - 3) + "...";
            return sPalabra;
        }

        public static string CorrelativoFormato(string MovimientoId)
        {
            // Left-pads with zeros to six characters, so "45" gives "000045"; an id longer than
            // six characters makes Substring throw.
            return "0000000".Substring(0, 6 - MovimientoId.Length) + MovimientoId;
        }


        public static string EstadoDGA(string iEstadoDGA)
        {
            // Only the exact string "1" means not executed; any other value, null included, reads
            // as executed.
            if (iEstadoDGA == "1")
                return ("Sin Ejecución");
            else
                return ("Ejecutado");
        }
        public static string ActividadUnidadMedida(int iUnidadMedida)
        {
            string[] arrMedida = {"","Boletín", "Curso","Documento","Estudio temático", "Informe", "Mapa", 
                                  "Plan de trabajo","Publicación", "Taller"};
            // Index 0 gives an empty string and 1 to 9 the listed units; any other value throws
            // IndexOutOfRangeException.
            return (arrMedida[iUnidadMedida]);
        }
        /// <summary>
        /// Whether an uploaded file may be kept in the site's folders: document, image and archive
        /// types only, never a page, handler or script that the server or the browser would run.
        /// </summary>
        public static bool ArchivoPermitido(string vArchivo)
        {
            string[] arrExtension = {"pdf", "doc", "docx", "xls", "xlsx", "ppt", "pptx", "odt", "ods", "odp", "rtf", "txt",
                                     "jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff", "zip", "rar"};
            // Compares the lowercased text after the last dot, so "Informe.PDF" passes; a name
            // with no dot is compared whole.
            return arrExtension.Contains(vArchivo.Substring(vArchivo.LastIndexOf(".") + 1).ToLower());
        }
    }
}
