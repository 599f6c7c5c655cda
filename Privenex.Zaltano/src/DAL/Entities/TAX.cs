/*
 * Two plain data holders with read-write properties and no logic. TAX carries five string values
 * that start as null; codemb carries an id and a description, both strings, uses expression-bodied
 * accessors and has an empty constructor.
 */
namespace Privenex.Zaltano.DAL.Entities
{
	public class TAX
	{
		private string _CTAX = null;
		public string CTAX{get{return _CTAX;} set{_CTAX = value;}}
		private string _LTAXABR = null;
		public string LTAXABR{get{return _LTAXABR;} set{_LTAXABR = value;}}
		private string _CTAXTIPCTO = null;
		public string CTAXTIPCTO{get{return _CTAXTIPCTO;} set{_CTAXTIPCTO = value;}}
		private string _BTAXBOC = null;
		public string BTAXBOC{get{return _BTAXBOC;} set{_BTAXBOC = value;}}
		private string _CTAXPOG = null;
		public string CTAXPOG{get{return _CTAXPOG;} set{_CTAXPOG = value;}}
	}
	public class codemb
	{
		public codemb()
		{	}
		private string _id;
		private string _descripcion;

		public string id
		{
			get => _id;
			set => _id = value;
		}
		public string descripcion
		{
			get => _descripcion;
			set => _descripcion = value;
		}
	}

}
