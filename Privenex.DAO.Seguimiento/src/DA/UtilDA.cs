/*
 * Lists a table's column names, in alphabetical order, from INFORMATION_SCHEMA.COLUMNS. Each name
 * is wrapped in a Campos that pairs it with a Selected flag starting at false.
 */
using System;
using System.Collections.Generic;
using Privenex.Persistence.Connection;
using System.Data.SqlClient;

namespace Privenex.DAO.Seguimiento.DA
{
/// <summary>
/// Holds one column name and a selection flag that defaults to false.
/// </summary>
public class Campos
{
      private bool _Selected = false;
    		public string Campo;
    		 public bool Selected
    		 {
    		  get {return _Selected;}
    		  set {_Selected=value;}
    		  }
    		  }
    		 
public class UtilDA : DaoBase
{
public List<Campos> getCamposTabla(string tabla)
{
string commandStr = null;
SqlDataReader dr = null;
SqlCommand cmd = null;
List<Campos> lst = new List<Campos>();
try
{
// Filters on TABLE_NAME alone, so tables with the same name in different schemas all add their
// columns to the list.
commandStr = "SELECT COLUMN_NAME FROM Information_Schema.Columns WHERE TABLE_NAME =  @TABLE_NAME  ORDER BY COLUMN_NAME ";
cmd=getSqlCommandText(commandStr);
cmd.Parameters.AddWithValue("@TABLE_NAME",tabla);
dr = cmd.ExecuteReader();
while(dr.Read())
{
Campos campos=new Campos();
campos.Campo=dr["COLUMN_NAME"].ToString();
campos.Selected=false;
lst.Add(campos);
}
return lst;
}
catch (Exception e)
{
// The caller gets the columns read before the error.
setError(e, _message);
return lst;
}
finally
{
closeConnection();
closeCmd(cmd);
closeDataReader(dr);
checkOK();
}
}
}
}
