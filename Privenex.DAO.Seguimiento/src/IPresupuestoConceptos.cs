/*
 * Internal contract for a concept row tied to its parent by IdPresupuesto, holding a text and two
 * decimals, ValorP and ValorD.
 */
namespace Privenex.DAO.Seguimiento
{
    
    #region IPresupuestoConceptos

    internal interface IPresupuestoConceptos
    {
        int Id { get; set; }

        int IdPresupuesto { get; set; }

        string Conceptos { get; set; }

        decimal ValorP { get; set; }

        decimal ValorD { get; set; }

    }

    #endregion
}
