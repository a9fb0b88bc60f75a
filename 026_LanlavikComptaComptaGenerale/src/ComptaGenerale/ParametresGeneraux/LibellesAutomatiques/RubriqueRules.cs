using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Règles de gestion associées à la rubrique
    /// </summary>
    public static class RubriqueRules
    {
        #region Methodes

        /// <summary>
        /// Duplication d'une rubrique vers un autre dossier
        /// </summary>
        /// <returns>Rubrique dupliquée</returns>
        public static Rubrique DupliquerVersAutreDossier(
            int domaineId,
            Guid dossierId,
            Rubrique rubrique)
        {
            // The copy gets a new Id in the target file and keeps IdFonctionnel to stay linked to
            // the source section.
            Rubrique rubriqueDupliquee = new Rubrique()
            {
                DomaineId = domaineId,
                DossierId = dossierId,
                Id = Guid.NewGuid(),
                IdFonctionnel = rubrique.IdFonctionnel,
                Libelle = rubrique.Libelle,
                EstSupprime = rubrique.EstSupprime,
                TypeRubrique = rubrique.TypeRubrique
            };

            if (rubrique.Favori != null)
            {
                // The Favori is copied, so the source section's Favori keeps its Id, DossierId and
                // link. The provenance link is copied only when present.
                rubriqueDupliquee.Favori = new Favoris.Favori
                {
                    Id = Guid.NewGuid(),
                    DossierId = dossierId,
                    EstActif = rubrique.Favori.EstActif,
                    EstComparaison = rubrique.Favori.EstComparaison,
                    NoOrdre = rubrique.Favori.NoOrdre,
                    ProvenanceFavori = rubrique.Favori.ProvenanceFavori,
                    StatutReglement = rubrique.Favori.StatutReglement
                };
                if (rubrique.Favori.LienProvenanceFavori != null)
                {
                    rubriqueDupliquee.Favori.LienProvenanceFavori = new Favoris.LienProvenanceFavori
                    {
                        Code = rubrique.Favori.LienProvenanceFavori.Code,
                        PerimetreId = rubrique.Favori.LienProvenanceFavori.PerimetreId,
                        LienFortId = rubriqueDupliquee.Id
                    };
                }
            }

            return rubriqueDupliquee;
        }
        #endregion
    }
}
