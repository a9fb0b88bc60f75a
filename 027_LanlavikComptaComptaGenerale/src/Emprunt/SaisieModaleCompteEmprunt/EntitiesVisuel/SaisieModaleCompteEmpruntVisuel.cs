/*
 * Holds an account number and label as two plain strings, both null until set.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt.EntitiesVisuel
{
    public class SaisieModaleCompteEmpruntVisuel
    {
        public string Numero { get; set; }
        public string Libelle { get; set; }
    }
}
