namespace ZalleVel
{
    public enum SObjectTypes
    {
        oTotalizar = 0,
        oGuardarDocumentoVenta = 1,
        oActivarMembresia = 2,
        oCorte = 3,
        oProcesar = 4,
        oCorteImpresion = 5,
        oCorteListado = 6,
        oHerramientas = 7,
        oGuardarDocumento = 8,
        oReporteCierreBAC = 9,
    }
}
