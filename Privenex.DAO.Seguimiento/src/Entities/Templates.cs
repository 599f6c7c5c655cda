/*
 * Carries a template's Id, Nombre, Descripcion, a Baja value and three more int ids
 * (IdTipoOperacionEx, IdSubTipoOperacionEx and IdServicio) as plain get and set properties, with
 * no validation or other logic.
 */
using Privenex.Util.Crud;

namespace Privenex.DAO.Seguimiento.Entities {
     public class Templates
     {
         #region Instance Variables

         /// <summary>
         /// Every int here defaults to 0 and every string to null, so an instance that was never
         /// populated reads as Id 0 and Baja 0. Nothing in the class stops a caller from leaving it
         /// in that state.
         /// </summary>
         private int _Id = 0;
         private string _Nombre = null;
         private string _Descripcion = null;
         private int _Baja = 0;
         private int _IdTipoOperacionEx = 0;
         private int _IdSubTipoOperacionEx = 0;
         private int _IdServicio = 0;
         #endregion // Instance Variables

         public int Id
         {
             get { return _Id; }
             set { _Id = value; }
         }
         public string Nombre
         {
             get { return _Nombre; }
             set { _Nombre = value; }
         }
         public string Descripcion
         {
             get { return _Descripcion; }
             set { _Descripcion = value; }
         }
         public int Baja
         {
             get { return _Baja; }
             set { _Baja = value; }
         }
         public int IdTipoOperacionEx
         {
             get { return _IdTipoOperacionEx; }
             set { _IdTipoOperacionEx = value; }
         }
         public int IdSubTipoOperacionEx
         {
             get { return _IdSubTipoOperacionEx; }
             set { _IdSubTipoOperacionEx = value; }
         }
         public int IdServicio
         {
             get { return _IdServicio; }
             set { _IdServicio = value; }
         }
     }
}
