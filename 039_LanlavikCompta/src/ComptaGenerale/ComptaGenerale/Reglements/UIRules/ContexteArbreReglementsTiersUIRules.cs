namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules
{
    using System;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.ArbreProcess;

    /// <summary>Représente la classe de règles à l'envoi des règlements tiers.</summary>
    public static class ContexteArbreReglementsTiersUIRules
    {
        /// <summary> Contruire le contexte des reglements tiers</summary>
        /// <param name="dossierId">identifiant du dossier courant.</param>
        /// <returns>Retourne Contexte des reglements tiers.</returns>
        public static ContexteArbreReglementsTiers ConstruireContexteReglementTier(Guid dossierId)
        {
            // The parameters carry only the dossier; the process tree context starts out empty.
            var contexteTiers = new ContexteReglementsTiers(new ParametreReglementsTiers { DossierId = dossierId });
            return new ContexteArbreReglementsTiers(new ContextArbreProcess(), contexteTiers);
        }
    }
}
