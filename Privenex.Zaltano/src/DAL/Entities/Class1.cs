/*
 * Declares an internal class with no fields, properties or methods.
 */
namespace Privenex.Zaltano.DAL.Entities
{
    class Class1
    {
    }
}
