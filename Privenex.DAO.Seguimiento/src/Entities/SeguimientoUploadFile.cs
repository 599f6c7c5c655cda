/*
 * A plain holder of auto-properties with no logic. UsuarioId and GrupoId are decimal, while ID and
 * IdSeguimiento are int.
 */
using System;

namespace Privenex.DAO.Seguimiento.Entities
{
	public class SeguimientoUploadFile
	{
		public int ID {get; set;}
		public string FileName{get; set;}
		public DateTime Fecha{get; set;}
		public decimal UsuarioId{get; set;}
		public decimal GrupoId{get; set;}
		public string Observacion{get; set;}
		public int IdSeguimiento{get; set;}	
	}
}
