using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Fait la mise à jour des traductions nihilitées du fichier Resx
    /// </summary>
    public class TraitementMajResx : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="definition">info sur le traitement</param>
        /// <param name="notifiable">permet de notifier d'integrer les resultats d'execution</param>
        /// <param name="comportementEnCasErreur">permet de savoir si l'on doit onpudier les erreurs ou les bloquer</param>
        /// <param name="donneesPartagees">permet de partager les informations entre les différents traitement ordonnés</param>
        public TraitementMajResx(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "coMouResx.resx")
        {
        }

        #endregion Constructeur

        #region Propriétés

        #region override

        /// <summary>
        /// Libellé du traitement
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementMajFichierResx");
            }
        }

        /// <summary>
        /// Initialiser la liste des répertoires où l'on doit chercher les fichiers à traiter (uniquement pour les répertoires cibles)
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            AjouterRepertoireMAJ();
            AjouterRepertoireMAJBase();
        }

        #endregion override

        #endregion Propriétés

        #region Méthodes

        #region Méthodes protégée

        /// <summary>
        /// Execution du traitement
        /// </summary>
        /// <returns></returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult bResult = new BusinessResult();

            // The service call takes no file argument; the presence of coMouResx.resx only decides
            // whether the update runs.
            if (PossedeFichiersATraiter)
            {
                // The finally block deletes the update file even if the service call throws, so
                // the update is not retried on the next start.
                try
                {
                    // On appelle le service de mise à jour du fichier Resx.
                    ServiceProviderHelper<IMoulinetteService>.Instance.MettreAJourResx();
                }
                finally
                {
                    // Finalement on supprime le fichier de mise à jour
                    SupprimerFichiers();
                }
            }

            return bResult;
        }

        #endregion Méthodes protégée

        #endregion Méthodes
    }
}
