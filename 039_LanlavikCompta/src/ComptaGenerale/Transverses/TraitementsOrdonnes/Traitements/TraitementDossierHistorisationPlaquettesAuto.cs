using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    /// <summary>
    /// Classe de traitement représentant un traitement d'historisation des fichiers GPZ après la mise à jour plaquettes automatique. 
    /// </summary>
    public class TraitementDossierHistorisationPlaquettesAuto : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Initialise une nouvelle instance de <see cref="TraitementDossierHistorisationPlaquettesAuto"/>
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Comportement en cas d'erreur.</param>
        /// <param name="donneesPartagees">Données partagées entre les traitements ordonnés.</param>
        public TraitementDossierHistorisationPlaquettesAuto(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.GPZ")
        {
        }

        /// <summary>
        /// Message affiché dans le journal.
        /// </summary>
        protected override string MessageTraitement
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementHistorisationFichiers"); }
        }

        /// <summary>
        /// Méthode qui execute le traitement ordonné en lui même.
        /// </summary>
        /// <returns>Résultat de l'execution.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            // The result is always a success, whatever archiving does with each folder.
            foreach (string repertoireCible in ListeRepertoiresCibles)
            {
                HistoriserRepertoireCorrectementTraite(repertoireCible);
            }

            return new BusinessResult();
        }

        /// <summary>
        /// Méthode permettant d'initialiser la liste des répertoires cibles.
        /// Cette méthode doit être appelé dans le constructeur de la classe mère
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            // Both the update folder and the base update folder are scanned for GPZ files.
            AjouterRepertoireMAJ();
            AjouterRepertoireMAJBase();
        }
    }
}
