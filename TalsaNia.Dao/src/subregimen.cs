/*
 * Plain holder for a subregimen row with five string properties and a Selected field; ToString
 * returns id.
 */
namespace TalsaNia.Dao
{
    public class subregimen
    {
        public string id { get; set; }
        public string descripcion { get; set; }
        public string tipo { get; set; }
        public string cstaregara { get; set; }
        public string extipo { get; set; }
        public bool Selected = false;

        public override string ToString()
        {
            return id ;
        }
    }
}
