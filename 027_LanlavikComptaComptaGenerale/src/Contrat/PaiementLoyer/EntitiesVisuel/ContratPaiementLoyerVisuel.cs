/*
 * Contract data shown while entering a rent payment; TVACodeId is the only nullable value type,
 * and Exercice is a plain integer rather than an identifier.
 */
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer.EntitiesVisuel
{
    /// <summary>
    /// Représentation visuelle du contrat pour la saisie d'un 
    /// paiement de loyer
    /// </summary>
    public class ContratPaiementLoyerVisuel
    {
        /// <summary>
        /// The Key attribute from Lanlavik.Data marks Id as the identifying property.
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        public string Libelle { get; set; }
        public string Numero { get; set; }
        public Guid CompteContratId { get; set; }
        public bool TVANonRecuperable { get; set; }
        public EnumTypeBienContrat TypeBien { get; set; }
        public Guid? TVACodeId { get; set; }
        public int Exercice { get; set; }
    }
}
