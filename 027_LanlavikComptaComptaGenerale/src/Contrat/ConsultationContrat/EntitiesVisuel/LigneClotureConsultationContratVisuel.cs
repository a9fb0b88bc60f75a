/*
 * One row of the contract closing view: account and radical codes and labels, nullable amounts
 * from the contract and from accounting, their gaps and regrouped totals, and the detail rows
 * behind it. Nothing is computed here. Whatever fills the row sets each amount, and a null amount
 * stays distinct from zero.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{

    public class LigneClotureConsultationContratVisuel
    {

        public string Compte { get; set; }

        public Guid ContratId { get; set; }

        public bool IsMontantChargesDebutExerciceModifiable { get; set; }

        public string LibelleCompte { get; set; }

        public string LibelleRadical { get; set; }

        public decimal? MontantCAP { get; set; }

        public decimal? MontantCCA { get; set; }

        public decimal? MontantChargesComptabilite { get; set; }

        public decimal? MontantChargesDebutExercice { get; set; }

        public decimal? MontantChargesNettes { get; set; }

        public decimal? MontantEcart { get; set; }

        public decimal? MontantLoyersPeriode { get; set; }

        public decimal? MontantRegroupementComptabilite { get; set; }

        public decimal? MontantTVAsurCAP { get; set; }

        public string Numero { get; set; }

        public string Radical { get; set; }

        public decimal? MontantCCASurPreLoyer { get; set; }

        public decimal? MontantChgeCADebut { get; set; }

        public decimal? MontantChgeAPDebut { get; set; }

        public decimal? MontantRegroupementContrat { get; set; }

        public decimal? MontantRegroupementEcart { get; set; }

        /// <summary>
        /// Instalment detail rows behind this line; the class does not create the list, so it is
        /// null until assigned.
        /// </summary>
        public List<DetailClotureConsultationContratVisuel> DetailsCloture { get; set; }

        public EnumTypeChargeContrat NatureCharge { get; set; }
    }
}
