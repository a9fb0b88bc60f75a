/*
 * Account interval with a short code and label, pairing a Dossier detail and an Etalon detail of
 * the same type.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    public class IntervalleCompteUI
    {
        public short Code { get; set; }
        public string Libelle { get; set; }
        public IntervalleCompteDetailUI Dossier { get; set; }
        public IntervalleCompteDetailUI Etalon { get; set; }
    }
}
