/*
 * Declares an internal class whose only member is an empty public constructor.
 */
namespace VELNONOR.Bussiness
{
    class appBase
    {
        public appBase()
        {
        }
    }
}
