/*
 * Holds one row of folder-number data as public fields. Each field starts at zero, an empty string
 * or false, so a new instance has no null fields until one is assigned.
 */
using System.Data.SqlClient;
using Privenex.DAO.Seguimiento.Entities;
using Privenex.Util.Crud;
using Privenex.Persistence.Connection;

namespace Privenex.DAO.Seguimiento
{
  public class NroCarpetaDetalle
  {
    public int Id = 0;
    public string NroCapeta = "";
    public int CodigoEstablecimiento = 0;
    public int IdServicio = 0;
    public int IdCarpeta = 0;
    public int Anio = 0;
    public int Mes = 0;
    public int Contador = 0;
    public bool Usar = false;
    public int IdSeguimiento = 0;
  }//End of class
} //End of namespace Privenex.DAO.Seguimiento
