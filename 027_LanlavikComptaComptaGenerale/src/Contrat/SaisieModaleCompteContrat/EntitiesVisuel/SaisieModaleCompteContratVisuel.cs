/*
 * Two strings, a number and a label, for the modal contract account entry.
 */
using Lanlavik.Compta.MoteurComptable.Contrat;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat.EntitiesVisuel
{
    public class SaisieModaleCompteContratVisuel
    {
        public string Numero { get; set; }

        public string Libelle { get; set; }
    }
}
