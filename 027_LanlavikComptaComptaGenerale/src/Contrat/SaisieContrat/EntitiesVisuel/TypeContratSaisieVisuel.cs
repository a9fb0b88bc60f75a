/*
 * Pairs an EnumTypeContrat value, used as the Key-marked Id, with its display label.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel
{
    public class TypeContratSaisieVisuel
    {
        [Key]
        public EnumTypeContrat Id { get; set; }
        public string Libelle { get; set; }
    }
}
