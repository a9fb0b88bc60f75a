/*
 * Holds a company's legal dates and status: creation, activity span, collective procedure, cession
 * and liquidation, each nullable, plus one per-exercise capital record.
 */
using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public class InfosJuridiquesUI
    {
        public Guid Id { get; set; }
        public DateTime? DateCreationSociete { get; set; }
        public string MotifCreationSociete { get; set; }
        public DateTime? DateDebutActivite { get; set; }
        public DateTime? DateFinActivite { get; set; }
        public DateTime? DateOuvertureProcedureCollective { get; set; }
        public NatureProcedure? NatureProcedure { get; set; }
        public int? DureeVie { get; set; }
        /// <summary>
        /// Nullable, so an unanswered question is distinct from false.
        /// </summary>
        public bool? EstPartsSocialesDemembrees { get; set; }
        public DateTime? DateCessionEntreprise { get; set; }
        public DateTime? DateLiquidation { get; set; }
        /// <summary>
        /// A single record, not a list, so this object holds capital data for only one exercise at
        /// a time.
        /// </summary>
        public InfosJuridiquesExoUI JuridiqueExo { get; set; }

    }
}
