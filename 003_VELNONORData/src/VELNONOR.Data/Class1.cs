/*
 * Declares an empty public class with no members or behavior.
 */
namespace VELNONOR.Data
{
    public class Class1
    {
    }
}
