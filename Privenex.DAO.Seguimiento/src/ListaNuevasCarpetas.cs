/*
 * Holds one folder entry with its number, Cuit, creation date and integer Estado. The properties
 * only pass values through their backing fields.
 */
using System;

namespace Privenex.DAO.Seguimiento
{
	public class ListaNuevasCarpetas
	{
		#region PrivateMemberVariables
		
        private int _Id = 0;
        private string _NroCarpeta = null;
        private string _Cuit = null;
        /// <summary>
        /// Defaults to the local time when the object is constructed, not when it is stored.
        /// </summary>
        private DateTime _FechaCreacion = System.DateTime.Now;
        private int _Estado = 0;

        #endregion

        #region Properties Definition
		
        public int Id
		{
			get{ return _Id; }
			set{ _Id = value; }
		}
        public string NroCarpeta
		{
			get{ return _NroCarpeta; }
			set{ _NroCarpeta = value; }
		}
        public string Cuit
		{
			get{ return _Cuit; }
			set{ _Cuit = value; }
		}
        public DateTime FechaCreacion
		{
			get{ return _FechaCreacion; }
			set{ _FechaCreacion = value; }
		}
        public int Estado
		{
			get{ return _Estado; }
			set{ _Estado = value; }
		}
		
		#endregion 

	}}
