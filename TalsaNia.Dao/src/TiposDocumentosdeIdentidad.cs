/*
 * Holds one identity document type as nine properties, each backed by a private field, with no
 * logic beyond defaults and display text. Numeric fields start at 0, strings at null, and both
 * dates at the time the object is created.
 */
using System;

namespace TalsaNia.Dao
{
    public class TiposDocumentosdeIdentidad
    {
        decimal _Generadorid = 0;        
        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }
        string _Creadopor = null;        
        public string Creadopor
        {
            get { return _Creadopor; }
            set { _Creadopor = value; }
        }
        /// <summary>
        /// DateTime.Now is evaluated per instance at construction, so unless these are set, they
        /// hold the creation time, here and in Modificadoel.
        /// </summary>
        DateTime _Creadoel = DateTime.Now;        
        public DateTime Creadoel
        {
            get { return _Creadoel; }
            set { _Creadoel = value; }
        }
        string _Modificadopor = null;        
        public string Modificadopor
        {
            get { return _Modificadopor; }
            set { _Modificadopor = value; }
        }
        DateTime _Modificadoel = DateTime.Now;        
        public DateTime Modificadoel
        {
            get { return _Modificadoel; }
            set { _Modificadoel = value; }
        }
        decimal _Documentoid = 0;        
        public decimal Documentoid
        {
            get { return _Documentoid; }
            set { _Documentoid = value; }
        }
        string _DocumentoNombre = null;        
        public string DocumentoNombre
        {
            get { return _DocumentoNombre; }
            set { _DocumentoNombre = value; }
        }
        decimal _CodigoAfip = 0;        
        public decimal CodigoAfip
        {
            get { return _CodigoAfip; }
            set { _CodigoAfip = value; }
        }
        short _CodigoFE = 0;        
        public short CodigoFE
        {
            get { return _CodigoFE; }
            set { _CodigoFE = value; }
        } 


        /// <summary>
        /// Lets the object display as its document name wherever ToString is used; returns null
        /// until DocumentoNombre is set.
        /// </summary>
        public override string ToString()
        {
            return _DocumentoNombre;
        }
    }
}
