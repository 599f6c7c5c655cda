/*
 * Holds five integers, all starting at 0, and implements IComparable so that sorting a list of
 * these objects, for example with List.Sort, arranges them by ascending Orden.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
    public class TemplatesTareas : IComparable<TemplatesTareas>
    {
        private int _Id = 0;
        private int _IdTemplate = 0;
        private int _IdEstado = 0;
        private int _IdTarea = 0;
        /// <summary>
        /// Orden is the only field used in comparisons; the IDs play no part in sorting.
        /// </summary>
        private int _Orden = 0;
        public int Id
        {
            set 
            {
                _Id = value;
            }
            get 
            {
                return _Id;
            }
        }
        public int IdTemplate
        {
            set
            {
                _IdTemplate = value;
            }
            get
            {
                return _IdTemplate;
            }
        }
        public int IdEstado
        {
            set
            {
                _IdEstado = value;
            }
            get
            {
                return _IdEstado;
            }
        }
        public int IdTarea
        {
            set
            {
                _IdTarea = value;
            }
            get
            {
                return _IdTarea;
            }
        }
       public int Orden
       {
           set
           {
               _Orden = value;
           }
           get
           {
               return _Orden;
           }
       }
        #region IComparable<TemplatesTareas> Members

        /// <summary>
        /// Compares Orden only, so entries with equal Orden return 0 whatever their IDs. List.Sort
        /// is not stable, so the relative order of such entries after sorting is not guaranteed.
        /// For example, Orden 3 against 5 gives -1, and 5 against 3 gives 1. A null other throws
        /// NullReferenceException.
        /// </summary>
        public int CompareTo(TemplatesTareas other)
        {
            if (this.Orden > other.Orden) return 1;//Es mayor que el object que se pasa como parametro
            if (this.Orden < other.Orden) return -1;//Es menor que el object que se pasa como parametro

            //Son iguales.           
            return 0;
            
        }

        #endregion
    }
}
