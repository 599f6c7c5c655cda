/*
 * Declares an empty public class with no members in its own namespace.
 */
namespace SeguimientoContable
{
    public class Class1
    {
    }
}
