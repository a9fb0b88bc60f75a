/*
 * Plain code and label pair, with no data-contract attributes.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    public class DossierCodeLibelle
    {
        public string Code { get; set; }
        public string Libelle { get; set; }
    }
}
