/*
 * Holds a message and a value, both as settable string properties.
 */
namespace VELNONOR.Bussiness
{
    public class RetornoAjax
    {
        public string mensaje { get; set; }
        public string valor { get; set; }
    }
}
