/*
 * Checks whether a client record has the fields needed to email a quote or to create an operation,
 * and builds Spanish messages naming the empty required fields. Each check and each message
 * builder works on its own, with no shared state.
 */
using System;
using System.Collections.Generic;
namespace Privenex.DAO.Seguimiento{
public static class ClientesDA
{
		/// <summary>
		/// True only for a non-null agent whose name is non-blank after trimming.
		/// </summary>
		public static bool esValidoSendMail( AgenteBO agenteBo)
		{
			bool ret = false;
			if(agenteBo!=null)
			{
				ret =   agenteBo.Nombre.Trim()!="" ;
				return ret;
			}else
			{
				return ret;
			}
	
	}
		/// <summary>
		/// Appends a label for each blank field or negative IVA condition id; an empty result means
		/// nothing is missing.
		/// </summary>
		public static string getMsgNoValidoSendMail(AgenteBO agente){
			string ret="";
			bool esNoValidoCarga=false;
			ret="para poder enviar el Presupuesto por eMail:\n ";
			if(agente!=null){
				if( agente.Nombre.Trim().Length==0){					
					ret+="Nombre,  ";
					esNoValidoCarga=true;
				}
				
				if(agente.Documento_Numero.Trim().Length==0){					
					ret+="Cuit,  ";
					esNoValidoCarga=true;
				}
				
				if(agente.Mails.Trim().Length==0){					
					ret+="Email, ";
					esNoValidoCarga=true;
				}
				if(agente.Id_CondIVA<0){					
					ret+="Condicion Iva, ";
					esNoValidoCarga=true;
				}
				if(esNoValidoCarga==true){
					// Deletes the character two from the end; if "Email, " was appended last, that
					// is its comma.
					ret=ret.Remove(ret.Length-2,1);
					
				}else{
					ret="";
				}
				return ret;
			}else{
				ret="Debe seleccionar un cliente antes de enviar el email con el presupuesto.\n ";
				return ret;
			}
			
		}


		/// <summary>
		/// Compares name and document number with "" untrimmed and needs an IVA condition id above
		/// zero.
		/// </summary>
		public static bool esValidoParaCrearCarpeta(AgenteBO agenteBo)
		{
			bool ret = false;
			if(agenteBo!=null)
			{
				ret = agenteBo.Nombre !="";
				ret = ret && agenteBo.Documento_Numero !="";
				ret = ret && agenteBo.Id_CondIVA>0;
				return ret;
			}else
			{
				return ret;
			}
			
		}
		public static string getMsgNoValidoCarpeta(AgenteBO agente){
			string ret="";
			bool esNoValidoCarga=false;
			ret="para poder crear una Operación\n ";
			if(agente!=null){
				if( agente.Nombre.Trim().Length==0){					
					ret+="Nombre y Apellidos,  ";
					esNoValidoCarga=true;
				}
				
				if(agente.Documento_Numero.Trim().Length==0){					
					ret+="Cuit,  ";
					esNoValidoCarga=true;
				}
				
				if(agente.Id_CondIVA<0){					
					ret+="CondicionIva, ";
					esNoValidoCarga=true;
				}
				if(esNoValidoCarga==true){
					ret=ret.Remove(ret.Length-2,1);
					return ret;
				}else{
					return "";
				}
			}else{
				ret="Debe completar el formulario para crear una operación.";
				return ret;
			}
			 
		}
	}
}
