/*
 * Parameters for contract entry. Apart from ExerciceAnalytiqueId, every value-type property is
 * nullable, so callers may leave those unset.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ParametresSaisieContrat
    {
        public String OrganismeLoueur { get; set; }
        public String Libelle { get; set; }
        public String Numero { get; set; }
        public bool? EstSimulation { get; set; }
        public decimal? Montant { get; set; }
        public Guid? CompteContrat { get; set; }
        public Guid ExerciceAnalytiqueId { get; set; }
    }
}
