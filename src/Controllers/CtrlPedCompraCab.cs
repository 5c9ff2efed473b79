/*
 * Reads and checks purchase orders and delivery notes held in the ICGFRONTREST database, through
 * one shared Enterprise Library SqlDatabase that the constructor sets up. Each public method runs
 * its own parameterized SQL text and maps the reader rows onto model types with
 * MetodosGenerales.GetEntityList. On an exception it reports the message through
 * MetodosGenerales.MensajeError and returns a fallback value instead of throwing. Validar runs
 * server-side rules against an order header, returns the outcome and also logs it to
 * VALIDACIONESDOCUMENTO. The other methods load order or delivery-note headers and lines, update
 * the supplier order number, and look up the FO value and supplier names. A controller must be
 * constructed before any method runs, because the connection lives only in the static field.
 */
using ZalleVel.Models;
using ZalleVel.Utils;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace ZalleVel.Controllers
{
    public class CtrlPedCompraCab
    {
        /// <summary>
        /// Static, so every instance shares one connection object, and each new CtrlPedCompraCab
        /// replaces it with a fresh one built from the same connection string.
        /// </summary>
        public static SqlDatabase sqlDatabase;
        public CtrlPedCompraCab()
        {
            sqlDatabase = new SqlDatabase(ParametrosGenerales.StrCnxDRADEVO);
        }
        /// <summary>
        /// Runs the validation script for the order identified by Serie, Numero and N, and fills
        /// pValidaciones with one row per message. Returns true only when the first row has
        /// Resultado set. That happens just for the single success row, because the script adds
        /// that row only when no rule failed. Any failed rule, an empty result or an exception
        /// gives false.
        /// </summary>
        public Boolean Validar(Documento pDocumento, ref List<Validaciones> pValidaciones)
        {
            try
            {
                // Reset first, so an exception before the query leaves the caller an empty list
                // rather than stale entries.
                pValidaciones = new List<Validaciones>();
                // The script resolves the FO from REM_CONFIG, maps it to a brand and branch in
                // SUCURSALES, and loads the limits from PROVEEDORESCONFIGURACION. It prefers the
                // branch's own row and falls back to the brand-wide row with IDSUCURSAL 0. The
                // delivery date fails when it is sooner than DIASMINIMO days after the order date:
                // an order on day 10 with DIASMINIMO 2 fails for delivery on day 11 and passes for
                // day 12. The order time must lie between HORARIOMINIMO and HORARIOMAXIMO. If no
                // limits or no order row are found, the variables stay NULL, every comparison is
                // unknown and the order counts as valid.
                string SP = @"-- SET NOCOUNT ON added to prevent extra result sets from
				-- interfering with SELECT statements.
				SET NOCOUNT ON;

				DECLARE @FO INT;
				DECLARE @IDMARCA INT;
				DECLARE @IDSUCURSAL INT;

				DECLARE @VALIDACION AS TABLE(
					RESULTADO BIT,
					MENSAJE VARCHAR(300),
					CODIGO INT NOT NULL DEFAULT 0
				);

				--SELECT * FROM ICGFRONTREST.DBO.PEDCOMPRACAB WHERE NUMSERIE = '901C' AND NUMPEDIDO = 51 AND N = 'B'

				SET @FO = (SELECT VALOR FROM ICGFRONTREST.DBO.REM_CONFIG WHERE IDCONFIG  = 31);

				SELECT @IDSUCURSAL = IDSUCURSAL, 
				@IDMARCA = IDMARCA 
				FROM SUCURSALES WHERE FO = @FO;

				DECLARE @DIASMINIMO INT;
				DECLARE @DIASMAXIMO INT;
				DECLARE @MONTOMINIMO FLOAT;
				DECLARE @MONTOMAXIMO FLOAT;
				DECLARE @HORARIOMINIMO TIME;
				DECLARE @HORARIOMAXIMO TIME;

				IF EXISTS (SELECT * FROM PROVEEDORESCONFIGURACION WHERE IDMARCA = @IDMARCA AND IDSUCURSAL = @IDSUCURSAL)
				BEGIN
					SELECT @DIASMINIMO = DIASMINIMO,
					@DIASMAXIMO = DIASMAXIMO, 
					@MONTOMINIMO = MONTOMINIMO,
					@MONTOMAXIMO = MONTOMAXIMO, 
					@HORARIOMINIMO = HORARIOMINIMO,
					@HORARIOMAXIMO = HORARIOMAXIMO 
					FROM PROVEEDORESCONFIGURACION
					WHERE IDMARCA = @IDMARCA 
					AND IDSUCURSAL = @IDSUCURSAL;
				END
				ELSE IF EXISTS (SELECT * FROM PROVEEDORESCONFIGURACION WHERE IDMARCA = @IDMARCA AND IDSUCURSAL = 0)
				BEGIN
					SELECT @DIASMINIMO = DIASMINIMO,
					@DIASMAXIMO = DIASMAXIMO, 
					@MONTOMINIMO = MONTOMINIMO,
					@MONTOMAXIMO = MONTOMAXIMO, 
					@HORARIOMINIMO = HORARIOMINIMO,
					@HORARIOMAXIMO = HORARIOMAXIMO 
					FROM PROVEEDORESCONFIGURACION
					WHERE IDMARCA = @IDMARCA 
					AND IDSUCURSAL = 0;
				END

				DECLARE @FECHAPEDIDO DATETIME;
				DECLARE @FECHAENTREGA DATETIME;
				DECLARE @HORAPEDIDO TIME;

				SELECT @FECHAPEDIDO = FECHAPEDIDO, 
				@FECHAENTREGA = FECHAENTREGA, 
				@HORAPEDIDO = CONVERT(VARCHAR, HORA, 108) 
				FROM ICGFRONTREST.DBO.PEDCOMPRACAB 
				WHERE NUMSERIE = @NUMSERIE 
				AND NUMPEDIDO = @NUMPEDIDO 
				AND N = @N;

				IF (DATEADD(DAY, @DIASMINIMO, @FECHAPEDIDO) > @FECHAENTREGA)
				BEGIN

					INSERT INTO @VALIDACION 
					(
						RESULTADO,MENSAJE,CODIGO
					)
					VALUES 
					(
						0, 
						CONCAT('- FECHA DE ENTREGA INVALIDA, SE NECESITA UN MÍNIMO DE ', @DIASMINIMO, ' DIAS.'),
						1	
					);

					INSERT INTO VALIDACIONESDOCUMENTO 
					(
						TIPODOC, FO, SERIE, NUMERO, N,
						CODVENDEDOR, CODPROVEEDOR, RESULTADO, MENSAJE, FECHACREACION
					)
					SELECT 'PEDCOMPRA' AS TIPODOC,
					0 AS FO,
					NUMSERIE AS SERIE,
					NUMPEDIDO AS NUMERO, 
					N AS N, 
					@CODVENDEDOR AS CODVENDEDOR,
					CODPROVEEDOR AS CODPROVEEDOR,
					0 AS RESULTADO,
					CONCAT('- FECHA DE ENTREGA INVALIDA, SE NECESITA UN MÍNIMO DE ', @DIASMINIMO, ' DIAS.') AS MENSAJE, 
					GETDATE() AS FECHACREACION 
					FROM ICGFRONTREST.DBO.PEDCOMPRACAB 
					WHERE  NUMSERIE = @NUMSERIE 
					AND NUMPEDIDO = @NUMPEDIDO 
					AND N = @N;

				END

				IF (@HORAPEDIDO < @HORARIOMINIMO)
				BEGIN 
					INSERT INTO @VALIDACION 
					(
						RESULTADO,MENSAJE,CODIGO
					)
					VALUES 
					(
						0, 
						CONCAT('- HORARIO DE PEDIDO ANTES DE LA HORA, DEBE SER DESPUES DE LAS ', CONVERT(VARCHAR, @HORARIOMINIMO, 108)),
						1
					); 
				END

				IF (@HORAPEDIDO > @HORARIOMAXIMO)
				BEGIN 
					INSERT INTO @VALIDACION 
					(
						RESULTADO,MENSAJE,CODIGO
					)
					VALUES 
					(
						0, 
						CONCAT('- HORARIO DE PEDIDO EXCEDIDO, DEBE SER ANTES DE LAS ', CONVERT(VARCHAR, @HORARIOMAXIMO, 108)),
						1
					); 
				END


				IF (NOT EXISTS(SELECT * FROM @VALIDACION))
				BEGIN
					INSERT INTO @VALIDACION 
					VALUES 
					(1, '- PEDIDO DE COMPRA VALIDO',0);

					INSERT INTO VALIDACIONESDOCUMENTO 
					(
						TIPODOC, FO, SERIE, NUMERO, N,
						CODVENDEDOR, CODPROVEEDOR, RESULTADO, MENSAJE, FECHACREACION
					)
					SELECT 'PEDCOMPRA' AS TIPODOC,
					0 AS FO,
					NUMSERIE AS SERIE,
					NUMPEDIDO AS NUMERO, 
					N AS N, 
					@CODVENDEDOR AS CODVENDEDOR,
					CODPROVEEDOR AS CODPROVEEDOR,
					1 AS RESULTADO,
					'- PEDIDO DE COMPRA VALIDO' AS MENSAJE, 
					GETDATE() AS FECHACREACION 
					FROM ICGFRONTREST.DBO.PEDCOMPRACAB 
					WHERE  NUMSERIE = @NUMSERIE 
					AND NUMPEDIDO = @NUMPEDIDO 
					AND N = @N;
				END

				SELECT * FROM @VALIDACION;";

                using (DbCommand dbCommand = sqlDatabase.GetSqlStringCommand(SP))
                {
                    // These four values feed the script's @NUMSERIE, @NUMPEDIDO, @N and
                    // @CODVENDEDOR; the vendor code is used only in the VALIDACIONESDOCUMENTO log
                    // rows. Only the delivery-date failure and the success case are logged there,
                    // tagged TIPODOC 'PEDCOMPRA' with FO 0 and CODPROVEEDOR copied from the order
                    // row. The time checks appear only in the returned rows.
                    sqlDatabase.AddInParameter(dbCommand, "@NUMSERIE", System.Data.DbType.String, pDocumento.Serie);
                    sqlDatabase.AddInParameter(dbCommand, "@NUMPEDIDO", System.Data.DbType.Int32, pDocumento.Numero);
                    sqlDatabase.AddInParameter(dbCommand, "@N", System.Data.DbType.String, pDocumento.N);
                    sqlDatabase.AddInParameter(dbCommand, "@CODVENDEDOR", System.Data.DbType.Int32, pDocumento.CodVendedor);

                    using (IDataReader dr = sqlDatabase.ExecuteReader(dbCommand))
                    {
                        // Each row of the final SELECT from @VALIDACION becomes one Validaciones
                        // entry carrying its message and code: 1 for a failed rule, 0 for the
                        // success row.
                        pValidaciones = MetodosGenerales.GetEntityList<Validaciones>(dr);
                        dr.Close();
                    }
                }

                return pValidaciones.Count > 0 && pValidaciones[0].Resultado;
            }
            catch (Exception ex)
            {
                // Write exception details
                MetodosGenerales.MensajeError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads one purchase order header by its key of series, number and N. FirstOrDefault
        /// yields null when no row matches, while an exception leaves the empty PedCompraCab
        /// created up front, so callers get different results for not found and for a failed query.
        /// </summary>
        public PedCompraCab GetPedCompraCab(string numSerie, Int32 numPedido, string n)
        {
            PedCompraCab pedCompraCab = new PedCompraCab();
            try
            {
                string SP = @"SELECT 
								NUMSERIE, 
								NUMPEDIDO, 
								N, 
								CODPROVEEDOR, 
								SERIEALBARAN, 
								NUMEROALBARAN, 
								NALBARAN, 
								FECHAPEDIDO, 
								FECHAENTREGA,   
								SUPEDIDO 
								FROM ICGFRONTREST.dbo.PEDCOMPRACAB
								WHERE  NUMSERIE = @NUMSERIE 
								AND NUMPEDIDO = @NUMPEDIDO 
								AND N = @N;";

                using (DbCommand dbCommand = sqlDatabase.GetSqlStringCommand(SP))
                {
                    sqlDatabase.AddInParameter(dbCommand, "@NUMSERIE", System.Data.DbType.String, numSerie);
                    sqlDatabase.AddInParameter(dbCommand, "@NUMPEDIDO", System.Data.DbType.Int32, numPedido);
                    sqlDatabase.AddInParameter(dbCommand, "@N", System.Data.DbType.String, n);

                    using (IDataReader dr = sqlDatabase.ExecuteReader(dbCommand))
                    {
                        pedCompraCab = MetodosGenerales
                            .GetEntityList<PedCompraCab>(dr)
                            .FirstOrDefault();
                        dr.Close();
                    }

                }

                return pedCompraCab;

            }

            catch (Exception ex)
            {
                // Write exception details
                MetodosGenerales.MensajeError(ex.Message);
            }

            return pedCompraCab;
        }

        /// <summary>
        /// Loads a delivery note header in the PedCompraCab shape: the note's date, entry date and
        /// supplier reference are aliased to FECHAPEDIDO, FECHAENTREGA and SUPEDIDO. The note's own
        /// series, number and N fill SERIEALBARAN, NUMEROALBARAN and NALBARAN. The LEFT JOIN finds
        /// the purchase order whose albaran fields point at this note, so NUMSERIE and NUMPEDIDO
        /// come back null when no order is linked. If several orders link to the note, only the
        /// first row is kept. Not found and exception behave as in GetPedCompraCab.
        /// </summary>
        public PedCompraCab GetAlbCompraCab(string numSerie, Int32 numAlbaran, string n)
        {
            PedCompraCab albCompraCab = new PedCompraCab();
            try
            {
                string SP = @"SELECT 
									PED.NUMSERIE, 
									PED.NUMPEDIDO, 
									ALB.N, 
									ALB.CODPROVEEDOR, 
									ALB.NUMSERIE AS SERIEALBARAN, 
									ALB.NUMALBARAN AS NUMEROALBARAN, 
									ALB.N AS NALBARAN, 
									ALB.FECHAALBARAN AS FECHAPEDIDO, 
									ALB.FECHAENTRADA AS FECHAENTREGA,   
									ALB.SUALBARAN AS SUPEDIDO 
								FROM ICGFRONTREST.dbo.ALBCOMPRACAB ALB
								LEFT JOIN ICGFRONTREST.dbo.PEDCOMPRACAB PED ON 
								ALB.NUMALBARAN = PED.NUMEROALBARAN 
								AND ALB.NUMSERIE = PED.SERIEALBARAN 
								AND ALB.N = PED.NALBARAN
								WHERE ALB.NUMSERIE = @NUMSERIE 
								AND ALB.NUMALBARAN = @NUMALBARAN 
								AND ALB.N = @N;";

                using (DbCommand dbCommand = sqlDatabase.GetSqlStringCommand(SP))
                {
                    sqlDatabase.AddInParameter(dbCommand, "@NUMSERIE", System.Data.DbType.String, numSerie);
                    sqlDatabase.AddInParameter(dbCommand, "@NUMALBARAN", System.Data.DbType.Int32, numAlbaran);
                    sqlDatabase.AddInParameter(dbCommand, "@N", System.Data.DbType.String, n);

                    using (IDataReader dr = sqlDatabase.ExecuteReader(dbCommand))
                    {
                        albCompraCab = MetodosGenerales
                            .GetEntityList<PedCompraCab>(dr)
                            .FirstOrDefault();
                        dr.Close();
                    }

                }

                return albCompraCab;

            }

            catch (Exception ex)
            {
                // Write exception details
                MetodosGenerales.MensajeError(ex.Message);
            }

            return albCompraCab;
        }

        /// <summary>
        /// Writes numeroPedido into SUPEDIDO of the matching order header. Returns true when at
        /// least one row was updated; no matching row or an exception gives false.
        /// </summary>
        public Boolean PedCompraSuPedidoUpdate(string numSerie, Int32 numPedido, string n, Int32 numeroPedido)
        {
            Int32 resultado = 0;
            try
            {
                string SP = @"UPDATE P SET P.SUPEDIDO = @numeroPedido  FROM ICGFRONTREST.DBO.PEDCOMPRACAB AS P 
								WHERE  NUMSERIE = @NUMSERIE 
								AND NUMPEDIDO = @NUMPEDIDO 
								AND N = @N;";

                using (DbCommand dbCommand = sqlDatabase.GetSqlStringCommand(SP))
                {
                    sqlDatabase.AddInParameter(dbCommand, "@NUMSERIE", System.Data.DbType.String, numSerie);
                    sqlDatabase.AddInParameter(dbCommand, "@NUMPEDIDO", System.Data.DbType.Int32, numPedido);
                    sqlDatabase.AddInParameter(dbCommand, "@N", System.Data.DbType.String, n);
                    sqlDatabase.AddInParameter(dbCommand, "@numeroPedido", System.Data.DbType.Int32, numeroPedido);

                    resultado = sqlDatabase.ExecuteNonQuery(dbCommand);
                }

                return resultado > 0;
            }

            catch (Exception ex)
            {
                // Write exception details
                MetodosGenerales.MensajeError(ex.Message);
            }

            return resultado > 0;
        }

        /// <summary>
        /// Loads the lines of a purchase order, left-joined to FORMATOS for the format reference.
        /// </summary>
        public List<PedCompraLin> GetPedCompraLin(string numSerie, Int32 numPedido, string n)
        {
            List<PedCompraLin> pedCompraLin = new List<PedCompraLin>();
            try
            {
                // The UNID4 expression amounts to the format's DOSIS1 when the line has a format
                // with a non-null DOSIS1, and to the line's own UNID4 otherwise. For example,
                // UNID4 1 with DOSIS1 12 yields 12, and a line without a format keeps 1. An empty
                // list comes back when no lines match or the query fails.
                string SP = @"SELECT p.NUMSERIE, 
								p.NUMPEDIDO, 
								p.N, 
								p.NUMLINEA, 
								p.CODARTICULO, 
								p.REFERENCIA, 
								p.DESCRIPCION, 
								p.UNID1, 
								iif( p.UNID4 <> isnull(f.DOSIS1,p.UNID4) , isnull(f.DOSIS1,p.UNID4), p.UNID4) UNID4, 
								p.UNIDADESTOTAL, 
								p.PRECIO, 
								p.TOTALLINEA,
								p.CODFORMATO,
								f.REFERENCIA REFFORMATO
								FROM ICGFRONTREST.dbo.PEDCOMPRALIN AS p
								left join  ICGFRONTREST.dbo.FORMATOS f on p.CODFORMATO = f.CODFORMATO 
								WHERE  p.NUMSERIE = @NUMSERIE 
								AND p.NUMPEDIDO = @NUMPEDIDO 
								AND p.N = @N;";

                using (DbCommand dbCommand = sqlDatabase.GetSqlStringCommand(SP))
                {
                    sqlDatabase.AddInParameter(dbCommand, "@NUMSERIE", System.Data.DbType.String, numSerie);
                    sqlDatabase.AddInParameter(dbCommand, "@NUMPEDIDO", System.Data.DbType.Int32, numPedido);
                    sqlDatabase.AddInParameter(dbCommand, "@N", System.Data.DbType.String, n);

                    using (IDataReader dr = sqlDatabase.ExecuteReader(dbCommand))
                    {
                        pedCompraLin = MetodosGenerales.GetEntityList<PedCompraLin>(dr);
                        dr.Close();
                    }

                }

                return pedCompraLin;

            }

            catch (Exception ex)
            {
                // Write exception details
                MetodosGenerales.MensajeError(ex.Message);
            }

            return pedCompraLin;
        }

        /// <summary>
        /// Loads delivery note lines into the same PedCompraLin shape so callers can treat them
        /// like order lines. NUMALBARAN is aliased to NUMPEDIDO, NUMLIN to NumLinea and TOTAL to
        /// TOTALLINEA so GetEntityList can map them, and UNID4 gets the same DOSIS1 substitution.
        /// </summary>
        public List<PedCompraLin> GetAlbCompraLin(string numSerie, Int32 numAlbaran, string n)
        {
            List<PedCompraLin> albCompraLin = new List<PedCompraLin>();
            try
            {
                string SP = @" SELECT A.NUMSERIE, 
								A.NUMALBARAN AS NUMPEDIDO, 
								A.N, 
								A.NUMLIN AS NumLinea, 
								A.CODARTICULO, 
								A.REFERENCIA, 
								A.DESCRIPCION, 
								A.UNID1, 
								iif( A.UNID4 <> isnull(F.DOSIS1,A.UNID4) , isnull(F.DOSIS1,A.UNID4), A.UNID4) UNID4, 
								A.UNIDADESTOTAL, 
								A.PRECIO, 
								A.TOTAL AS TOTALLINEA,
								A.CODFORMATO,
								F.REFERENCIA REFFORMATO
								FROM  ICGFRONTREST.dbo.ALBCOMPRALIN AS A
								left join  ICGFRONTREST.dbo.FORMATOS F on A.CODFORMATO = F.CODFORMATO 
								WHERE  A.NUMSERIE = @NUMSERIE 
								AND A.NUMALBARAN = @NUMALBARAN 
								AND A.N = @N;";

                using (DbCommand dbCommand = sqlDatabase.GetSqlStringCommand(SP))
                {
                    sqlDatabase.AddInParameter(dbCommand, "@NUMSERIE", System.Data.DbType.String, numSerie);
                    sqlDatabase.AddInParameter(dbCommand, "@NUMALBARAN", System.Data.DbType.Int32, numAlbaran);
                    sqlDatabase.AddInParameter(dbCommand, "@N", System.Data.DbType.String, n);

                    using (IDataReader dr = sqlDatabase.ExecuteReader(dbCommand))
                    {
                        albCompraLin = MetodosGenerales.GetEntityList<PedCompraLin>(dr);
                        dr.Close();
                    }

                }

                return albCompraLin;

            }

            catch (Exception ex)
            {
                // Write exception details
                MetodosGenerales.MensajeError(ex.Message);
            }

            return albCompraLin;
        }

        /// <summary>
        /// Reads the same REM_CONFIG value that Validar uses to resolve the FO. A non-numeric or
        /// NULL value leaves TryParse at 0. A missing row makes ExecuteScalar return null, so
        /// ToString throws and the catch also turns that into 0.
        /// </summary>
        public Int32 GetFo()
        {
            try
            {
                string SP = @"SELECT VALOR FROM ICGFRONTREST.DBO.REM_CONFIG WHERE IDCONFIG  = 31;";

                using (DbCommand dbCommand = sqlDatabase.GetSqlStringCommand(SP))
                {
                    int idFo = 0;
                    int.TryParse(sqlDatabase.ExecuteScalar(dbCommand).ToString(), out idFo);
                    return idFo;
                }
            }

            catch (Exception ex)
            {
                // Write exception details
                MetodosGenerales.MensajeError(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the supplier's name, or an empty string in three cases: a NULL name, a code with
        /// no row (the null scalar throws on ToString and is caught), or a failed query.
        /// </summary>
        public string GetNombreProveedor(Int32 CodProveedor)
        {
            try
            {
                string SP = @" SELECT NOMPROVEEDOR FROM ICGFRONTREST.dbo.PROVEEDORES WHERE CODPROVEEDOR = @CODPROVEEDOR;";

                using (DbCommand dbCommand = sqlDatabase.GetSqlStringCommand(SP))
                {
                    sqlDatabase.AddInParameter(dbCommand, "@CODPROVEEDOR", DbType.Int32, CodProveedor);
                    return sqlDatabase.ExecuteScalar(dbCommand).ToString();
                }
            }

            catch (Exception ex)
            {
                // Write exception details
                MetodosGenerales.MensajeError(ex.Message);
                return string.Empty;
            }
        }
    }
}
