/*
 * Enumerates the operations the extension can run, each taking an implicit ordinal starting at
 * zero.
 */
using ZalleVel.Utils;

namespace ZalleVel
{
    public enum SObjectTypes { oTotalizar, oGuardarDocumentoVenta, oActivarMembresia, oCorte, oProcesar, oCorteImpresion, oCorteListado, oHerramientas, oGuardarDocumento, oReporteCierreBAC, oFajas }
}
