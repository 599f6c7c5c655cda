/*
 * Defines two report configuration types: ReportesTablas pairs a table name and description with a
 * system id, and ReporteColumnas places a column in a report with an order number. ReportesTablas
 * loads the list of systems once, in its static constructor, through
 * CamposTareasDA.SelectSistemasTareas, and every instance reads that shared list to turn
 * IdSistemas into a system name. ReporteColumnas implements IComparable so lists of columns can be
 * sorted by Orden.
 */
using System;
using System.Collections.Generic;

namespace Privenex.DAO.Seguimiento
{
    #region Clase ReportesTablas
    public class ReportesTablas
    {
        private int _Id = 0;
        private int _IdSistemas = 0;
        private string _Tabla = null;
        private string _NombreDescripcion = null;

        /// <summary>
        /// Runs once per application domain before the type is first used, so systems added to the
        /// store afterwards are not seen by NombreSistema.
        /// </summary>
        static ReportesTablas()
        {
            Sistemas = CamposTareasDA.SelectSistemasTareas();
        }

        private static List<CamposTareas> Sistemas;

        #region PROPERTYS

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public int IdSistemas
        {
            get { return _IdSistemas; }
            set { _IdSistemas = value;}
        }

        public string NombreSistema 
        { 
            get
            {
                // Linear search of the cached list by Id; when no system matches, the getter
                // returns an empty string rather than null.
                CamposTareas sis = Sistemas.Find(s => s.Id == _IdSistemas);
                if (sis != null)
                    return sis.Nombre;
                return "";
            }
        }

        public string Tabla
        {
            get { return _Tabla; }
            set { _Tabla = value; }
        }

        public string NombreDescripcion
        {
            get { return _NombreDescripcion; }
            set { _NombreDescripcion = value; }
        }
        #endregion PROPERTYS

        #region METHODS
        public override string ToString()
        {
            // Returns the description text, which is null until NombreDescripcion is set.
            return _NombreDescripcion;
        }
        #endregion MEthods

    }
      #endregion Clase ReportesTablas

    #region Clase ReporteColumnas
    public class ReporteColumnas : IComparable<ReporteColumnas>
    {
        private int _Id = 0;
        private int _IdReporte = 0;
        private int _IdColumna = 0;
        private int _IdTipoColumna = 0;
        private int _Orden = 0;


        #region PROPERTYS

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public int IdReporte
        {
            get { return _IdReporte; }
            set { _IdReporte = value; }
        }

        public int IdColumna
        {
            get { return _IdColumna; }
            set { _IdColumna = value; }
        }

        public int IdTipoColumna
        {
            get { return _IdTipoColumna; }
            set { _IdTipoColumna = value; }
        }

        public int Orden
        {
            get { return _Orden; }
            set { _Orden = value; }
        }

        #endregion Properys

        public int CompareTo(ReporteColumnas other)
        {
            // Negative when this column comes first: Orden 2 against 5 gives -3, so List.Sort
            // places it earlier; equal orders give 0.
            return this.Orden - other.Orden;
        }
    }
   

    #endregion Clase ReporteColumnas


}
