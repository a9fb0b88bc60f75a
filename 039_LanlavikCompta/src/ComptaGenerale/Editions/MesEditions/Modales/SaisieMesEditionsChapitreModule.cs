using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales
{
    /// <summary>
    /// Classe représentant le module de gestion des chapitres des mes éditions
    /// </summary>
    public class SaisieMesEditionsChapitreModule : UIItemModule<MesEditionsChapitre, MesEditionsChapitreView>
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieMesEditionsChapitreModule()
        {
            #region EntityViewValidating

            MesEditionsChapitreView.MesEditionsChapitreViewInstance.Validating += MesEditionsChapitreViewInstance_Validating;

            #endregion

            #region Events

            MesEditionsChapitreView.MesEditionsChapitreViewInstance.SetDefaultValues += MesEditionsChapitreViewInstance_SetDefaultValues;

            MesEditionsChapitreView.LibelleProperty.Changing += LibelleProperty_Changing;

            #endregion
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Liste des chapitres des mes éditions existants
        /// </summary>
        public List<MesEditionsChapitre> ListeChapitresExistants { get; set; }

        /// <summary>
        /// Propriété indiquant s'il faut placé le chapitre au dessus du chapitre courant
        /// </summary>
        public static readonly ViewValueProperty<SaisieMesEditionsChapitreModule, bool> DoitPositionnerAvantProperty =
            new ViewValueProperty<SaisieMesEditionsChapitreModule, bool>("DoitPositionnerAvant", true);

        /// <summary>
        /// Propriété helper
        /// </summary>
        public bool DoitPositionnerAvant
        {
            get { return this.GetValue(DoitPositionnerAvantProperty); }
            set { this.SetValue(DoitPositionnerAvantProperty, value); }
        }

        #endregion

        #region events

        /// <summary>
        /// Méthode appelée pour vérifier les valeurs entantes
        /// </summary>
        /// <param name="sender">Emetteur de l'évènement</param>
        /// <param name="e">Evènement de la savegarde</param>
        void MesEditionsChapitreViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<MesEditionsChapitre, MesEditionsChapitreView> e)
        {
            // The same name check runs on final validation and on every name change, so a name is
            // rejected both while typing and on save. ListeChapitresExistants may be null if no
            // parameter was applied; the rule receives it as it is.
            e.BusinessResult.Merge(MesEditionsUIRules.VerifierLibelleMesEditionsChapitre(e.EntityView, ListeChapitresExistants, e.EntityView.Libelle));
        }

        /// <summary>
        /// Appelé lorsque la valeur d'une propriété est en cours de modification
        /// </summary>
        /// <param name="sender">Emetteur de l'évènement</param>
        /// <param name="e">Evènement de l'évènement</param>
        void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MesEditionsChapitre, MesEditionsChapitreView, string> e)
        {
            // Checks the proposed value, because the property does not yet hold the new name.
            e.BusinessResult.Merge(MesEditionsUIRules.VerifierLibelleMesEditionsChapitre(e.EntityView, ListeChapitresExistants, e.ProposedValue));
        }

        /// <summary>
        /// Appelé lorsque l'on appel dans le code SetDefaultValues sur l'entitéView
        /// </summary>
        /// <param name="sender">Emetteur de l'évènement</param>
        /// <param name="e">Evènement de l'évènement</param>
        void MesEditionsChapitreViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MesEditionsChapitre, MesEditionsChapitreView> e)
        {
            // Every chapter created in this form starts with EstFavoriDossier false.
            e.NewEntity.EstFavoriDossier = false;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode appelée lors de l'initialisation du module
        /// </summary>
        public override void OnInitialized()
        {
            // A new entity is always added at initialisation, so creation mode needs no further
            // step; renaming then moves to the existing chapter.
            base.OnInitialized();
            Manager.Add();
        }


        #endregion
    }
}
