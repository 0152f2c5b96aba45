namespace VELNONOR.Bussiness
{
    public class Sesion
    {
        public int idUsuario { get; set; }
        public long idBarrio { get; set; }
        public string nombreBarrio { get; set; }
        public string nombreUsuario { get; set; }
        public bool esAdmin { get; set; }
    }
}
