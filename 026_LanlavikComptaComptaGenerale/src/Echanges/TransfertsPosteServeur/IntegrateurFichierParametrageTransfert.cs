namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using System.IO;
    
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;

    /// <summary>
    /// Classe de base pour ce qui gère l'intégration des paramétrages des fichiers standards de transferts..
    /// </summary>
    public abstract class IntegrateurFichierParametrageTransfert<TPrefTransfertPS> where TPrefTransfertPS : class
    {
        /// <summary>
        /// Le contexte de préférences permettant d'indiquer une conf transfert PS.
        /// </summary>
        protected static readonly ContextePreference Contexte = new ContextePreference {
            ModeFonctionnement = ModeFonctionnementPreference.Poste, ContextePrefTransfPS = new ContextePreferenceTransfPS()
        };

        /// <summary>
        /// Le nom complet du fichier de paramétrage à venir intégrer, mais à lire via le PostServer.
        /// </summary>
        private string _nomCompletFichier;

        /// <summary>
        /// Obtient le nom complet du fichier à intégrer.
        /// </summary>
        /// <value>Le nom complet du fichier.</value>
        protected string NomCompletFichier
        {
            get
            {
                return this._nomCompletFichier;
            }
        }

        /// <summary>
        /// Lecture du fichier de paramétrage.
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        protected abstract BusinessResult<TPrefTransfertPS> LireFichierParametrage();

        /// <summary>
        /// Lecture du paramétrage de la sauvegarde en base.
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        protected abstract BusinessResult<AggregatPreferenceValeur<TPrefTransfertPS>> LireParametrageEnBase();

        /// <summary>
        /// Fusionner ce qui doit l'être dans le param issue du fichier dans le param venant de la base.
        /// </summary>
        /// <param name="parametrageEnBase">Le paramétrage en base.</param>
        /// <param name="parametrageFichier">Le paramétrage venant du fichier.</param>
        protected abstract void FusionneInfosFichierDansParametrage(TPrefTransfertPS parametrageEnBase, TPrefTransfertPS parametrageFichier);

        /// <summary>
        /// Enregistrement de la configuration de sauvegarde.
        /// </summary>
        /// <param name="parametrage">Le paramétrage à enregistrer.</param>
        /// <returns>Résultat de l'opération.</returns>
        protected abstract BusinessResult EnregistrerParametrage(TPrefTransfertPS parametrage);

        /// <summary>
        /// Constructeur explicite attendant le nom du fichier complet à intégrer.
        /// </summary>
        /// <param name="nomCompletFichier">Le nom complet du fichier.</param>
        protected IntegrateurFichierParametrageTransfert(string nomCompletFichier)
        {
            this._nomCompletFichier = nomCompletFichier;
        }

        /// <summary>
        /// Méthode attendant. Il faut surcharger <see cref="IntegrateurFichierParametrageTransfert{TPrefTransfertPS}.EnregistrerParametrage"/>
        /// Et <see cref="IntegrateurFichierParametrageTransfert{TPrefTransfertPS}.FusionneInfosFichierDansParametrage"/> afin de pouvoir rediriger les paramétrages
        /// depuis le fichier vers la BDD.
        /// </summary>
        /// <returns>Résultat de l'opération.</returns>
        public BusinessResult IntegrerFichierParametrage()
        {
            var result = new BusinessResult();
            // When the file is absent nothing is read, saved or deleted, and an empty result is
            // returned, so a missing file is not treated as an error.
            if (File.Exists(this._nomCompletFichier))
            {
                // Lecture du fichier
                BusinessResult<TPrefTransfertPS> resultFichier = this.LireFichierParametrage();
                // Merging each step's result keeps every message, so the caller sees read, load
                // and save problems together in one result.
                result.Merge(resultFichier);

                // Lecture des param de la base
                if (resultFichier.IsSuccess)
                {
                    // The stored settings are read only after the file was read successfully; a
                    // failed file read skips the save and leaves the file in place.
                    BusinessResult<AggregatPreferenceValeur<TPrefTransfertPS>> resultParamBase = this.LireParametrageEnBase();
                    result.Merge(resultParamBase);
                    TPrefTransfertPS parametrageAaplliquer;
                    // If the stored settings cannot be read or come back null, the file's settings
                    // are saved as they are, and a failed read still shows up in the merged
                    // result.
                    if (resultParamBase.IsSuccess && resultParamBase.Value != null)
                    {
                        if (resultParamBase.Value.PreferenceValeurMaitre != null || resultParamBase.Value.PreferenceValeurStandard != null)
                        {
                            // The master value is preferred over the standard value, and the file
                            // is merged into that stored object so that its own settings win over
                            // the file's.
                            TPrefTransfertPS parametrageBase = resultParamBase.Value.PreferenceValeurMaitre ?? resultParamBase.Value.PreferenceValeurStandard;

                            // FUSION des 2 paramétrage : Reprise du paramétrage de la base sur le matériel et non l'inverse
                            this.FusionneInfosFichierDansParametrage(parametrageBase, resultFichier.Value);
                            parametrageAaplliquer = parametrageBase;
                        }
                        else
                        {
                            // With no stored value at all, the file's settings become the settings
                            // to save.
                            parametrageAaplliquer = resultFichier.Value;
                        }
                    }
                    else
                    {
                        parametrageAaplliquer = resultFichier.Value;
                    }

                    // Maj du paramétrage en base grâce aux info fichier.
                    BusinessResult resultEnreg = this.EnregistrerParametrage(parametrageAaplliquer);
                    result.Merge(resultEnreg);

                    // Si on a réussi à tout enregistrer on supprime le fichier de paramétrage pour eviter une re-intégration au prochain démarrage.
                    if (resultEnreg.IsSuccess)
                    {
                        // Deleting only after a successful save means a failed save leaves the
                        // file, so it is integrated again next time.
                        File.Delete(this._nomCompletFichier);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode statique utilitaire qui permet de donner le masque d'affichage par défaut en fonction du type poste.
        /// </summary>
        /// <param name="typePoste">Le typePoste.</param>
        /// <returns>le masque d'affichage associé</returns>
        protected static MasqueTransfert DonneMasqueTransfertDepuisTypePoste(TypePoste typePoste)
        {
            if (typePoste == TypePoste.Ps)
            {
                return MasqueTransfert.PosteServeur;
            }

            // Every post type other than Ps and SuperServeur falls back to the classic mask.
            return typePoste == TypePoste.SuperServeur ? MasqueTransfert.SuperServeur : MasqueTransfert.Classique;
        }
    }
}
