/*
 * Holds one observation text, Observaciones, together with its own Id and an IdDemora value, as
 * plain properties with no logic.
 */
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.Entities {
     public class DemorasObservaciones
     {
         #region Instance Variables

         private int _Id = 0;
         /// <summary>
         /// IdDemora defaults to 0 and Observaciones to null until a caller sets them.
         /// </summary>
         private int _IdDemora = 0;
         private string _Observaciones = null;
         #endregion // Instance Variables

         public int Id
         {
             get { return _Id; }
             set { _Id = value; }
         }
         public int IdDemora
         {
             get { return _IdDemora; }
             set { _IdDemora = value; }
         }
         public string Observaciones
         {
             get { return _Observaciones; }
             set { _Observaciones = value; }
         }
     }
}
