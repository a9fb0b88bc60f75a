using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Threading.Tasks;


namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// Permet de migrer les données référentielles vers le web
    /// </summary>
    public static class MigrateurReferentielVersWeb
    {
        /// <summary>  
        /// Permet de lancer l'import du référentiel d'immobilisation
        /// </summary>          
        /// <param name="connecteur"></param>
        /// <param name="migrateurReferentielVersJson"></param>
        /// <param name="dossierId"></param>
        /// <param name="miseAjour"></param>
        /// <param name="doitChargerEnCache"></param>
        public static async Task<BusinessResult> MigrerReferentielImmobilisation(IConnecteurReferentielWeb connecteur, IMigrateurReferentielVersJson migrateurReferentielVersJson, Guid dossierId, bool miseAjour, bool doitChargerEnCache)
        {
            BusinessResult brRetour = new BusinessResult();

            // Récupération du Json du référentiel
            BusinessResult<string> brReferentielJsonReferentiel = migrateurReferentielVersJson.RecupererJsonReferentielImmobilisation(dossierId, doitChargerEnCache);
            // Errors from the JSON step are carried over so the caller sees why nothing was sent.
            brRetour.Merge(brReferentielJsonReferentiel);

            // Nothing is sent when the JSON is null; the warning is also logged when the JSON step
            // reported errors.
            if (brRetour.IsSuccess && brReferentielJsonReferentiel.Value != null)
            {
                //Envoi du json
                BusinessResult brMigrationRef = await connecteur.MigrerReferentielImmobilisation(brReferentielJsonReferentiel.Value, miseAjour, dossierId, ServiceProviderHelper<IDossierEntrepriseService>.Instance.AjouterAccountingFileId).ConfigureAwait(false);
                brRetour.Merge(brMigrationRef);
            }
            else
            {
                ClientLogger.Warn("Le contenu du json du référentiel est vide");
            }

            return brRetour;
        }

        /// <summary>  
        /// Permet d'indiquer que le referentiel immo d'un dossier doit être détruit
        /// </summary>          
        /// <param name="connecteur"></param>
        /// <param name="accountingFileId"></param>
        public static async Task<BusinessResult> DefinirDateSuppressionDossier(IConnecteurReferentielWeb connecteur, Guid accountingFileId)
        {
            BusinessResult brRetour = new BusinessResult();
            
            // Appel connecteur web
            BusinessResult brDataDeleted = await connecteur.DefinirDateSuppressionDossier(accountingFileId).ConfigureAwait(false);
            brRetour.Merge(brDataDeleted);
            
            return brRetour;
        }

        /// <summary>  
        /// Permet d'ajouter un compte en cours d'exercice et de lui affecter un libelle
        /// </summary>          
        /// <param name="connecteur"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="libelleCompte"></param>
        public static async Task<BusinessResult> AjouterCompteReferentiel(IConnecteurReferentielWeb connecteur, string numeroCompte, string libelleCompte)
        {

            BusinessResult brRetour = new BusinessResult();

            // Appel connecteur web
            BusinessResult brAddCompte = await connecteur.AjouterCompteEtLienExerciceActif(numeroCompte, libelleCompte).ConfigureAwait(false);
            brRetour.Merge(brAddCompte);

            return brRetour;
        }

        /// <summary>  
        /// Permet de retailler les comptes du référentiel
        /// </summary>          
        /// <param name="connecteur"></param>
        /// <param name="tailleCompte"></param>
        public static async Task<BusinessResult> RetaillerComptes(IConnecteurReferentielWeb connecteur, int tailleCompte)
        {
            BusinessResult brRetour = new BusinessResult();


            // Appel connecteur web
            BusinessResult brRetaillageCptes = await connecteur.RetaillerComptes(tailleCompte).ConfigureAwait(false);
            brRetour.Merge(brRetaillageCptes);

            return brRetour;
        }
    }
}
