namespace VELNONOR.Bussiness
{
    public class RetornoEstadistica
    {
        public string idNoticia { get; set; }
        public string comentarios { get; set; }
        public string meGusta { get; set; }
        public string noMeGusta { get; set; }
        public string porcMeGusta { get; set; }
        public string visitas { get; set; }
        public string visitasDistintas { get; set; }
    }
}
