using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Rights;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse.ChangementMotDePasse
{
    /// <summary>
    ///  class qui represente la view du ChangementMotDePasse
    /// </summary>
    public partial class InfosChangementMotDePasseView : EntityViewBase<InfosChangementMotDePasse>
    {
        #region Descripteurs des propriétés

        /// <summary>
        /// Declared Serializable, unlike AncienMotDePasseRightType and GestionMotPasseFort.
        /// </summary>
        public static readonly ViewBase<InfosChangementMotDePasse>.ViewValueProperty<InfosChangementMotDePasseView, string> ConfirmationNouveauMotDePasseProperty = new ViewBase<InfosChangementMotDePasse>.ViewValueProperty<InfosChangementMotDePasseView, string>("ConfirmationNouveauMotDePasse", ViewPropertyOptions.None);

        /// <summary>
        /// This is not set on deserialization, because the Initialized handler returns early in
        /// that case.
        /// </summary>
        public static readonly ViewBase<InfosChangementMotDePasse>.ViewValueProperty<InfosChangementMotDePasseView, RightType> AncienMotDePasseRightTypeProperty = new ViewBase<InfosChangementMotDePasse>.ViewValueProperty<InfosChangementMotDePasseView, RightType>("AncienMotDePasseRightType");

        public static readonly ViewBase<InfosChangementMotDePasse>.ViewValueProperty<InfosChangementMotDePasseView, bool> GestionMotPasseFortProperty = new ViewBase<InfosChangementMotDePasse>.ViewValueProperty<InfosChangementMotDePasseView, bool>("GestionMotPasseFort");

        #endregion

        #region Propriétés clés

        /// <summary>
        /// Confirmation du nouveau mot de passe.
        /// </summary>
        public string ConfirmationNouveauMotDePasse
        {
            get { return this.GetValue(ConfirmationNouveauMotDePasseProperty); }
            set { this.SetValue(ConfirmationNouveauMotDePasseProperty, value); }
        }

        /// <summary>
        /// Droit d'accès sur l'ancien mot de passe (ReadWrite pour la première connexion, ReadOnly sinon)
        /// </summary>
        public RightType AncienMotDePasseRightType
        {
            get { return this.GetValue(AncienMotDePasseRightTypeProperty); }
            set { this.SetValue(AncienMotDePasseRightTypeProperty, value); }
        }

        /// <summary>
        /// Indique si la gestion des mots de passe forts est activée
        /// </summary>
        public bool GestionMotPasseFort
        {
            get
            {
                return this.GetValue(InfosChangementMotDePasseView.GestionMotPasseFortProperty);
            }
            set
            {
                this.SetValue(InfosChangementMotDePasseView.GestionMotPasseFortProperty, value);
            }
        }

        /// <summary>
        /// Indique si on peut autoriser le changement du mot de passe vide
        /// </summary>
        public bool AutoriseMotDePasseVide { get; set; }

        #endregion

        #region Initialisation statique des propriétés

        /// <summary>
        /// Initialisation statique des propriétés
        /// </summary>
        static InfosChangementMotDePasseView()
        {
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>)NouveauMotDePasseProperty).MaxLength = Constantes.TailleMotDePasseMax;
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>)ConfirmationNouveauMotDePasseProperty).MaxLength = Constantes.TailleMotDePasseMax;
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>)AncienMotDePasseProperty).MaxLength = Constantes.TailleMotDePasseMax;

            // Both handlers are attached once, in the static constructor, and apply to every
            // instance of the view.
            InfosChangementMotDePasseViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<InfosChangementMotDePasse, InfosChangementMotDePasseView>>(InfosChangementMotDePasseViewInstance_Validating);

            // Droit d'accès sur le champ Ancien mot de passe
            InfosChangementMotDePasseViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<InfosChangementMotDePasse, InfosChangementMotDePasseView>>(InfosChangementMotDePasseViewInstance_Initialized);
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Lors de l'initialisation de la view
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument de l'évènement</param>
        private static void InfosChangementMotDePasseViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<InfosChangementMotDePasse, InfosChangementMotDePasseView> e)
        {
            // Lors d'une désérialisation, on initialisera le RightType dans le deserialization callback du module.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                // Returning here means the ReadWrite default below is never written over a
                // deserialized view.
                return;
            }

            // Par défaut, l'utilisateur à le droit de modifier l'ancien mot de passe.
            e.EntityView.AncienMotDePasseRightType = RightType.Update;
        }

        /// <summary>
        /// Lors de la validation de la view
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">argument de l'évènement</param>
        private static void InfosChangementMotDePasseViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<InfosChangementMotDePasse, InfosChangementMotDePasseView> e)
        {
            // On ne traite pas s'il y a déjà des erreurs bloquantes
            // => Dans le cas où le nouveau mot de passe ne fait que des espaces, BusinessResult.IsSuccess=false
            if (e.BusinessResult.IsSuccess == false)
            {
                return;
            }

            // AutoriseMotDePasseVide is a plain property, not a view property, so its default
            // false rejects an empty password unless the module has set it. A null new password
            // counts as empty.
            if (!e.EntityView.AutoriseMotDePasseVide && string.IsNullOrEmpty(e.EntityView.NouveauMotDePasse))
            {
                e.BusinessResult.AddError(() => e.EntityView.NouveauMotDePasse, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurMotDePasseVide");
            }
            else if (!string.IsNullOrEmpty(e.EntityView.NouveauMotDePasse))
            {
                // Confirmation is only checked when a new password was typed; an allowed empty
                // password needs none. For example, new "abc" with confirmation "" is reported as
                // missing. With "Abc" it is a mismatch, since string.Equals is ordinal and
                // case-sensitive.
                if (string.IsNullOrEmpty(e.EntityView.ConfirmationNouveauMotDePasse))
                {
                    e.BusinessResult.AddError(() => e.EntityView.ConfirmationNouveauMotDePasse, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurConfirmationAbsente");
                }
                else if (!string.Equals(e.EntityView.NouveauMotDePasse, e.EntityView.ConfirmationNouveauMotDePasse))
                {
                    e.BusinessResult.AddError(() => e.EntityView.ConfirmationNouveauMotDePasse, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurConfirmationMotDePasse");
                }

                // The strength check runs regardless of the confirmation checks, so a weak,
                // mismatched password gets two errors: one on each field.
                if (e.EntityView.GestionMotPasseFort &&
                        !MotDePasseRules.EstMotPasseFort(e.EntityView.NouveauMotDePasse))
                {
                    e.BusinessResult.AddError(() => e.EntityView.NouveauMotDePasse, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Utilisateurs.ChangementMotDePasseForm.ErreurMotDePasseFaible");
                }
            }
        }

        /// <summary>
        /// Modifie la taille max des mots de passe.
        /// </summary>
        /// <param name="tailleMax">Nouvelle taille max</param>
        public static void ModifierTailleMaxMotDePasse(int tailleMax)
        {
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>)AncienMotDePasseProperty).MaxLength = tailleMax;
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>)NouveauMotDePasseProperty).MaxLength = tailleMax;
            ((ValuePropertyDescriptor<InfosChangementMotDePasse, InfosChangementMotDePasseView, string>)ConfirmationNouveauMotDePasseProperty).MaxLength = tailleMax;
        }

        #endregion
    }
}
