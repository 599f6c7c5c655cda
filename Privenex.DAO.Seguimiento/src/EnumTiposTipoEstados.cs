namespace Privenex.DAO.Seguimiento
{
    public enum VistaAgenda
    {
        Dia_1 = 1,
        Dia_3 = 3,
        Dia_5 = 5,
        Semana = 7,
        Mes = 30,
        Todo = 1000

    }

    /// <summary>
    /// Status filters for tracked operations, starting at 1. TODAS selects every status.
    /// </summary>
    public enum SEGUIMIENTO_TIPO_ESTADOS
    {
        TODAS=1,
        CANCELADAS=2,
        ACTIVAS=3,
        FINALIZADAS=4
    }

    /// <summary>
    /// State of a tracked folder, as the SeguimientoEstado1 queries filter it.
    /// </summary>
    public enum EstadoSeguimiento
    {
        activa = 1,
        finalizada = 2,
        anuladaCliente = 3,
        anuladaAduana = 4,
        anuladaBanco = 5,
        anuladasPago = 6
    }
}
