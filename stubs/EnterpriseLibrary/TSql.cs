/*
 * Parte del stand-in de SqlDatabase: lleva a PostgreSQL los textos T-SQL que el proyecto envia con
 * GetSqlStringCommand, sin cambiarlos en el codigo. Cubre lo que esos textos usan: corchetes,
 * TOP n, UPDATE alias ... FROM, el primer argumento de DATEADD y CONVERT, y los lotes con DECLARE,
 * SET, SELECT @v =, IF ... BEGIN ... END y variables de tabla, que corren como un bloque DO con los
 * parametros en variables de sesion. GETDATE, DATEADD, CONVERT, ISNULL e IIF son funciones de db/.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    internal static class TSql
    {
        private const RegexOptions Opciones = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>
        /// Deja el comando listo para ejecutarse en su conexion abierta: traduce el texto y, si es un
        /// lote, ejecuta todo menos su SELECT final, que queda como texto del comando.
        /// </summary>
        public static void Preparar(NpgsqlCommand pComando)
        {
            var sql = Expresiones(pComando.CommandText);
            if (!Regex.IsMatch(sql, @"^\s*(DECLARE|SET|IF)\b", Opciones | RegexOptions.Multiline))
            {
                pComando.CommandText = sql;
                return;
            }

            var declaraciones = new StringBuilder();
            var tablas = new List<string>();
            foreach (NpgsqlParameter parametro in pComando.Parameters)
            {
                Ejecutar(pComando.Connection, "SELECT set_config('lote." + parametro.ParameterName.ToLower() + "', @v, false)",
                         Convert.ToString(parametro.Value));
                var tipo = parametro.DbType == DbType.Int32 ? "integer" : "text";
                declaraciones.Append("_" + parametro.ParameterName.ToLower() + " " + tipo + " := nullif(current_setting('lote." +
                                     parametro.ParameterName.ToLower() + "'), '')::" + tipo + ";\n");
            }

            // Variables de tabla: tablas temporales de la conexion.
            Match tabla;
            while ((tabla = Regex.Match(sql, @"DECLARE\s+@(\w+)\s+AS\s+TABLE\s*\(", Opciones)).Success)
            {
                var fin = Cierre(sql, tabla.Index + tabla.Length - 1);
                var nombre = tabla.Groups[1].Value.ToLower();
                tablas.Add(nombre);
                Ejecutar(pComando.Connection, "DROP TABLE IF EXISTS " + nombre + "; CREATE TEMP TABLE " + nombre +
                         Tipos(sql.Substring(tabla.Index + tabla.Length - 1, fin - tabla.Index - tabla.Length + 2)));
                sql = sql.Remove(tabla.Index, sql.IndexOf(';', fin) - tabla.Index + 1);
            }

            sql = Regex.Replace(sql, @"SET\s+NOCOUNT\s+ON\s*;", "", Opciones);
            sql = Regex.Replace(sql, @"DECLARE\s+@(\w+)\s+([^;]+);", m =>
            {
                declaraciones.Append("_" + m.Groups[1].Value.ToLower() + " " + Tipos(m.Groups[2].Value) + ";\n");
                return "";
            }, Opciones);
            sql = Regex.Replace(sql, @"\bSET\s+(@\w+)\s*=\s*([^;]+);", "$1 := $2;", Opciones);
            sql = Regex.Replace(sql, @"\bSELECT\s+(@\w+\s*=.*?)\s+FROM\b", m =>
            {
                var elementos = Separar(m.Groups[1].Value).Select(x => x.Split(new[] { '=' }, 2)).ToList();
                return "SELECT " + string.Join(", ", elementos.Select(x => x[1].Trim())) + " INTO " +
                       string.Join(", ", elementos.Select(x => x[0].Trim())) + " FROM";
            }, Opciones);
            sql = Regex.Replace(sql, @"\bELSE\s+IF\b", "ELSIF", Opciones);
            sql = Regex.Replace(sql, @"\bELSE\s+BEGIN\b", "ELSE", Opciones);
            sql = Regex.Replace(sql, @"\b(ELS)?IF\b(.*?)\bBEGIN\b", "$1IF $2 THEN", Opciones);
            sql = Regex.Replace(sql, @"\bEND\b(?=\s*(ELSIF|ELSE)\b)", "", Opciones);
            sql = Regex.Replace(sql, @"\bEND\b", "END IF;", Opciones);
            sql = Regex.Replace(sql, @"@(\w+)", m => tablas.Contains(m.Groups[1].Value.ToLower()) ? m.Groups[1].Value.ToLower() : "_" + m.Groups[1].Value.ToLower());

            // El SELECT final devuelve las filas del lote.
            var sentencias = sql.TrimEnd().TrimEnd(';');
            var final = sentencias.LastIndexOf(';');
            Ejecutar(pComando.Connection, "DO $lote$ DECLARE\n" + declaraciones + "BEGIN\n" + sentencias.Substring(0, final + 1) + "\nEND $lote$;");
            pComando.CommandText = sentencias.Substring(final + 1);
            pComando.Parameters.Clear();
        }

        /// <summary>
        /// Traduce lo que PostgreSQL no acepta dentro de una sentencia.
        /// </summary>
        private static string Expresiones(string pSql)
        {
            var sql = Regex.Replace(pSql, @"--[^\r\n]*", "");
            sql = Regex.Replace(sql, @"\[([^\]]+)\]", "$1");
            sql = Regex.Replace(sql, @"\b(DATEADD|CONVERT)\s*\(\s*(\w+(\s*\(\s*\d+\s*\))?)\s*,", "$1('$2',", Opciones);
            sql = Regex.Replace(sql, @"\bSELECT\s+TOP\s+(\d+)\s+(.*?)\s*(;|$)", "SELECT $2 LIMIT $1$3", Opciones);
            sql = Regex.Replace(sql, @"\bUPDATE\s+(\w+)\s+SET\s+(.*?)\s+FROM\s+(\S+)\s+AS\s+\1\s+(WHERE\b.*)", m =>
                "UPDATE " + m.Groups[3].Value + " AS " + m.Groups[1].Value + " SET " +
                Regex.Replace(m.Groups[2].Value, @"\b" + m.Groups[1].Value + @"\.", "") + " " + m.Groups[4].Value, Opciones);
            return sql;
        }

        private static string Tipos(string pDefinicion)
        {
            var sql = Regex.Replace(pDefinicion, @"\bDATETIME\b", "timestamp", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bFLOAT\b", "double precision", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bBIT\b", "boolean", RegexOptions.IgnoreCase);
        }

        /// <summary>Posicion del parentesis que cierra el que esta en pInicio.</summary>
        private static int Cierre(string pSql, int pInicio)
        {
            var nivel = 0;
            for (var i = pInicio; i < pSql.Length; i++)
            {
                nivel += pSql[i] == '(' ? 1 : pSql[i] == ')' ? -1 : 0;
                if (nivel == 0) return i;
            }
            return pSql.Length - 1;
        }

        /// <summary>Separa una lista por las comas que no estan dentro de parentesis.</summary>
        private static List<string> Separar(string pLista)
        {
            var partes = new List<string>();
            int nivel = 0, inicio = 0;
            for (var i = 0; i < pLista.Length; i++)
            {
                nivel += pLista[i] == '(' ? 1 : pLista[i] == ')' ? -1 : 0;
                if (pLista[i] == ',' && nivel == 0)
                {
                    partes.Add(pLista.Substring(inicio, i - inicio));
                    inicio = i + 1;
                }
            }
            partes.Add(pLista.Substring(inicio));
            return partes;
        }

        private static void Ejecutar(NpgsqlConnection pConexion, string pSql, string pValor = null)
        {
            using (var comando = new NpgsqlCommand(pSql, pConexion))
            {
                if (pValor != null) comando.Parameters.AddWithValue("v", pValor);
                comando.ExecuteNonQuery();
            }
        }
    }
}
