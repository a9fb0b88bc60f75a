using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli
{
    public class InitialisateurDonneesPremiereEntreeApplicationIndiv : InitialisateurDonneesPremiereEntreeApplicationBase
    {
        private readonly IGestionnaireDonneesPremiereEntreeApplicationIndiv _gestionnaireDonnees;

        /// <summary>
        /// Reads the domain id first, because the key check needs it. Value stays false if either
        /// call fails.
        /// </summary>
        private BusinessResult<bool> ClePIExiste()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            BusinessResult<int> domaineIdResult = this._gestionnaireDonnees.FournirDomaineId();
            result.Merge(domaineIdResult);

            if (result.IsSuccess)
            {
                BusinessResult<bool> clePI = this._gestionnaireDonnees.ClePIExiste(domaineIdResult.Value);
                result.Merge(clePI);

                if (result.IsSuccess)
                {
                    result.Value = clePI.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifie si l'initalisation est à faire.
        /// </summary>
        /// <returns>BusinessResult contenant vrai si l'initalisation est à faire.</returns>
        private BusinessResult<bool> EstInitialisationAFaire()
        {
            var result = new BusinessResult<bool>();

            // The result stays false when the read fails or at least one folder exists, so
            // initialisation runs only when there are no folders.
            var nbDossierResult = this._gestionnaireDonnees.LireNbDossier();
            result.Merge(nbDossierResult);

            if (result.IsSuccess)
            {
                // Regarde si un domaine est sélectionné
                if (nbDossierResult.Value == 0)
                {
                    result.Value = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Lance le traitement de changement de poste.
        /// </summary>
        /// <returns>BusinessResult</returns>
        private BusinessResult LancerTraitementChangementDePoste()
        {
            BusinessResult result = new BusinessResult();

            // The workstation-change wizard runs only when no key is stored yet; if reading the
            // key fails, nothing is launched.
            BusinessResult<bool> clePI = ClePIExiste();
            result.Merge(clePI);

            if (result.IsSuccess && clePI.Value == false)
            {
                // Lance l’assistant de Changement de poste si : il n 'y a pas de domaine sélectionné && si il n'y a pas encore de clé enregistrée dans la base
                result.Merge(this._gestionnaireDonnees.LancerAssistantChangementDePoste());
            }

            return result;
        }

        /// <summary>
        /// Lance le traitement d'initialisation de dossier.
        /// </summary>
        /// <returns>BusinessResult</returns>
        private BusinessResult LancerTraitementInitialisationDossier()
        {
            BusinessResult result = new BusinessResult();

            // The key is read again here rather than reused, so a key saved by the
            // workstation-change wizard is seen and folder initialisation can follow in the same
            // start.
            BusinessResult<bool> result2 = ClePIExiste();
            result.Merge(result2);

            if (result.IsSuccess && result2.Value)
            {
                // Lance l’assistant d’Initialisation du dossier si : il n y a pas de domaine sélectionné && si la clef existe dans la base 
                result.Merge(this._gestionnaireDonnees.LancerAssistantInitialisationDossier());
            }

            return result;
        }

        /// <summary>
        /// Effectue les traitements d'initalisation de l'application.
        /// </summary>
        /// <returns>Resultat d'initialisation des données de première entrée dans l'application.</returns>
        public override BusinessResult<Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication> Initialiser()
        {
            BusinessResult<Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication> result = base.Initialiser();


            var result2 = EstInitialisationAFaire();
            result.Merge(result2);

            if (result.IsSuccess && result2.Value)
            {

                // The order matters: the workstation change may store the key that folder
                // initialisation then needs. Folder initialisation is skipped if the change
                // failed.
                result.Merge(LancerTraitementChangementDePoste());
                if (result.IsSuccess)
                {

                    result.Merge(LancerTraitementInitialisationDossier());
                }
            }

            return result;
        }

        public InitialisateurDonneesPremiereEntreeApplicationIndiv(IGestionnaireDonneesPremiereEntreeApplicationIndiv gestionnaireDonnees)
        {
            Requires.NotNull(gestionnaireDonnees, "gestionnaireDonnees");
            this._gestionnaireDonnees = gestionnaireDonnees;
        }
    }
}
