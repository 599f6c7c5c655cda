namespace Privenex.Core.Seguimiento.BL
{
    /// <summary>
    /// Kind of folder counter. The values are the sequence numbers that CarpetaDA.getNroCarpetaDravaRio
    /// takes for the operation prefixes "I", "E" and "A" (see CarpetasBO.getNroCarpetaDetalle, client 4464).
    /// </summary>
    public enum TipoCarpetaEnum
    {
        Importacion = 1,
        Exportacion = 2,
        Aereo = 3
    }
}
