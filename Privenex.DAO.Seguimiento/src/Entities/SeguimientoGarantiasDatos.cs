/*
 * Holds one SeguimientoGarantias record: a link to a parent entry through IdSeguimiento, several
 * int flags, nullable type and state codes, and many nullable dates, all as get/set properties
 * over private fields with no validation. Four dates default to the moment the object is built
 * while the rest default to null, so a fresh instance is not all-null. Some backing fields are
 * declared after their properties; where they sit has no effect on behavior.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
    public class SeguimientoGarantiasDatos
    {
        private int _Id = 0;
        private int _IdSeguimiento = 0;
        private string _NRO_LINEA = null;        
        /// <summary>
        /// Nullable, unlike InstBancaria and the other int fields, so an absent company can be told
        /// apart from 0.
        /// </summary>
        private int? _IdCompania = null;
        /// <summary>
        /// These int fields start at 0 and accept any integer; nothing here limits them to 0 or 1.
        /// </summary>
        private int _InstBancaria = 0;
        private int _PriceList = 0;
        private int _Catalago = 0;
        private int _DeclaracionExpo = 0;
        private int _Muestra = 0;
        private int _Parcial2 = 0;
        /// <summary>
        /// Filled with DateTime.Now when the instance is created, so a new object carries its
        /// creation instant here instead of null, and a caller must assign null explicitly to clear
        /// it. The same applies to FechaPresentacionDescargo, FechaDeEntrega and FechaDeCumplido:
        /// an object built at 10:15 reports 10:15 in all four until they are set.
        /// </summary>
        private DateTime? _FechaMemoAfip = DateTime.Now;
        private DateTime? _FechaPresentacionDescargo = DateTime.Now; 
        /// <summary>
        /// Both codes stay null until assigned, and the setters accept any int, so values outside
        /// those listed in the property summaries are not rejected.
        /// </summary>
        private int? _IdTipoGarantia = null;
        private int? _IdEstadoGarantia = null;
        private DateTime? _FechaDeEntrega = DateTime.Now;
        private DateTime? _FechaDeCumplido = DateTime.Now;
        private String _despacho = null;
        /// <summary>
        /// Creation, update and modification dates start as null, unlike the four dates above.
        /// </summary>
        private DateTime? _FechaCreacion = null;

        private DateTime? _FechaActualizado = null; // Ultima fecha de actualización
        private DateTime? _FechaModificado = null;



        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public int IdSeguimiento
        {
            get { return _IdSeguimiento; }
            set { _IdSeguimiento = value; }
        }

        public string NRO_LINEA
        {
            get { return _NRO_LINEA; }
            set { _NRO_LINEA = value; }
        }
        public int? IdCompania  // entidad financiera
        {
            get { return _IdCompania; }
            set { _IdCompania = value; }
        }
        public int InstBancaria
        {
            get { return _InstBancaria; }
            set { _InstBancaria = value; }
        }
        public int PriceList
        {
            get { return _PriceList; }
            set { _PriceList = value; }
        }
        public int Catalago
        {
            get { return _Catalago; }
            set { _Catalago = value; }
        }
        public int DeclaracionExpo
        {
            get { return _DeclaracionExpo; }
            set { _DeclaracionExpo = value; }
        }
 
        public int Muestra
        {
            get { return _Muestra; }
            set { _Muestra = value; }
        }
        public int Parcial2
        {
            get { return _Parcial2; }
            set { _Parcial2 = value; }
        }

        public DateTime? FechaMemoAfip
        {
            get { return _FechaMemoAfip; }
            set { _FechaMemoAfip = value; }
        }

        public DateTime? FechaPresentacionDescargo
        {
            get { return _FechaPresentacionDescargo; }
            set { _FechaPresentacionDescargo = value; }
        }


        /// <summary>
        /// Garantias SVE, 1, 2 o 3 ó 4 PARCIAL
        /// </summary>
        public int? IdTipoGarantia
        {
            get { return _IdTipoGarantia; }
            set { _IdTipoGarantia = value; }
        }


        /// <summary>
        /// Se refiere al estado de las garantias 
        ///  1 = VENCIDO
        ///  2 = POR VENCER - IRREVOCABLE - VIGENTE
        ///  </summary>
        public int? IdEstadoGarantia
        {
            get { return _IdEstadoGarantia; }
            set { _IdEstadoGarantia = value; }
        }


        public DateTime? FechaDeEntrega
        {
            get { return _FechaDeEntrega; }
            set { _FechaDeEntrega = value; }
        }

        public DateTime? FechaDeCumplido  // fecha de archivado
        {
            get { return _FechaDeCumplido; }
            set { _FechaDeCumplido = value; }
        }




        public string Despacho
        {
            get { return _despacho; }
            set { _despacho = value; }
        }


        public DateTime? FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }


        public DateTime? FechaActualizado
        {
            get { return _FechaActualizado; }
            set { _FechaActualizado = value; }
        }
        public DateTime? FechaModificado
        {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
        }

        /// <summary>
        /// The backing field for this and each of the next three dates is declared right after its
        /// property and starts as null.
        /// </summary>
        public DateTime? FechaCopiaParcial
        {
            get { return _FechaCopiaParcial; }
            set { _FechaCopiaParcial = value; }
        }
        private DateTime? _FechaCopiaParcial = null;


        public DateTime? VencimientoPresentacionCO
        {
            get { return _VencimientoPresentacionCO; }
            set { _VencimientoPresentacionCO = value; }
        }

        private DateTime? _VencimientoPresentacionCO = null;



        public DateTime? FechaPostLibramiento
        {
            get { return _FechaPostLibramiento; }
            set { _FechaPostLibramiento = value; }
        }

        private DateTime? _FechaPostLibramiento = null;


        public DateTime? FechaRatificacion
        {
            get { return _FechaRatificacion; }
            set { _FechaRatificacion = value; }
        }

        private DateTime? _FechaRatificacion = null;



    }
}
