namespace VELNONOR.Bussiness
{
    public class RetornoEstadisticaUsuario
    {
        public string idUsuario { get; set; }
        public string comentarios { get; set; }
        public string visitas { get; set; }
    }
}
