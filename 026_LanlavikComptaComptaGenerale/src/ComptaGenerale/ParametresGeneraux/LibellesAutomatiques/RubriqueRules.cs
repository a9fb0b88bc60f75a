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
                // The source Favori is reused, not copied, so the writes below also change the
                // source section's Favori. LienProvenanceFavori must not be null.
                rubriqueDupliquee.Favori = rubrique.Favori;
                rubriqueDupliquee.Favori.Id = Guid.NewGuid();
                rubriqueDupliquee.Favori.DossierId = dossierId;
                rubriqueDupliquee.Favori.LienProvenanceFavori.LienFortId = rubriqueDupliquee.Id;
            }

            return rubriqueDupliquee;
        }
        #endregion
    }
}
