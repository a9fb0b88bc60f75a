using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI
{
    /// <summary>
    /// Regles de gestion pour les tiers CFGIP en EDI
    /// </summary>
    public static class EdiTiersRules
    {
        /// <summary>
        /// Renvoi l'identifiant correspondant à un partenaire selon son type de partenaire
        /// </summary>
        /// <param name="partenaire">Le partenaire</param>
        /// <returns>L'identifiant du partenaire. Null est retourné si l'identifiant n'a pas de correspondance </returns>
        public static string DonnerIdentifiantSelonTypePartenaire(PartenaireCFGIP partenaire)
        {
            string identifiant;
            // A null partner throws before the switch, so no branch handles null.
            switch (partenaire == null ? throw new ArgumentNullException(nameof(partenaire)) : partenaire.TypePartenaire)
            {
                
                case TypePartenaire.BANQ:
                case TypePartenaire.BDF:
                    // This and the next branch read Immatriculation without a check, so it must be
                    // set for these partner types.
                    identifiant = partenaire.Immatriculation.CodeBanque;
                    break;
                
                case TypePartenaire.OGA:
                    identifiant = partenaire.Immatriculation.NumeroAgrement;
                    break;
                
                case TypePartenaire.EDIProvider:
                    // These partners have no identifier. Callers must handle null.
                    identifiant = null;
                    break;
                
                default:
                    // Every other partner type is identified by the SIRET built from SIREN and
                    // NIC.
                    identifiant = EntrepriseRules.DonnerSiret(partenaire.Siren, partenaire.NIC);
                    break;
            }

            return identifiant;
        }
    }
}
