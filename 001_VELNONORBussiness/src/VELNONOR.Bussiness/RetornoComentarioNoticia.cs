namespace VELNONOR.Bussiness
{
    public class RetornoComentarioNoticia
    {
        public string nombreUsuario { get; set; }
        public string fecha { get; set; }
        public string comentario { get; set; }
        public string mensaje { get; set; }
        public string correoMD5 { get; set; }
    }
}
