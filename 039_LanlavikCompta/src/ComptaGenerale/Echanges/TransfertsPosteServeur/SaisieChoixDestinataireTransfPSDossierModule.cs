/*
 * Edits the transfer destination as a type plus either a collaborator Guid or a site code. Each
 * value is stored through a static entity property. When the entity is created, the transfer
 * preferences decide the starting values. If the preferences force a destination, the choice is
 * hidden and the values are derived from the preferences. Otherwise the user may edit it, starting
 * from Collaborateur. Validation then requires the field that matches the chosen type, and the two
 * visibility properties show only that field's input.
 */
using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.External.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Module de la fenêtre de saisie du choix du destinataire d'un transfert de dossier.
    /// </summary>
    public class SaisieChoixDestinataireTransfPSDossierModule : UICustomModule<ChoixDestinataireTransfPSDossierUI>
    {
        /// <summary>
        /// Instance du choix de destinataire à éditer.
        /// </summary>
        public static readonly EntityInstanceProperty<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule> SaisieChoixDestinataireTransfPSDossierModuleInstance =
            new EntityInstanceProperty<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule>();

        //--$

        #region Partie Entité

        public static readonly EntityValueProperty<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule, Guid?> DestinataireCollaProperty =
            new EntityValueProperty<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule, Guid?>("DestinataireColla");

        public static readonly EntityValueProperty<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule, String> DestinataireSiteProperty =
            new EntityValueProperty<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule, String>("DestinataireSite");

        public static readonly EntityValueProperty<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule, TypeDestinataireTransfert> TypeDestinataireProperty =
            new EntityValueProperty<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule, TypeDestinataireTransfert>("TypeDestinataire");

        /// <summary>
        /// L'utilisateur peut choisir le destinataire
        /// </summary>
        public RightType AccessibiliteChoixDestinataire { get; set; }

        /// <summary>
        /// Values live in the entity behind the module and are read and written through the static
        /// property descriptors, not in fields of this class.
        /// </summary>
        public Guid? DestinataireColla
        { get { return GetValue(DestinataireCollaProperty); } set { SetValue(DestinataireCollaProperty, value); } }

        public String DestinataireSite
        { get { return GetValue(DestinataireSiteProperty); } set { SetValue(DestinataireSiteProperty, value); } }

        public TypeDestinataireTransfert TypeDestinataire
        { get { return GetValue(TypeDestinataireProperty); } set { SetValue(TypeDestinataireProperty, value); } }

        [Data.DependOn("TypeDestinataire")]
        public Visibility VisibiliteColla
        {
            get
            {
                // Visible only for Collaborateur; every other type, Site included, collapses the
                // collaborator input.
                return (TypeDestinataire == TypeDestinataireTransfert.Collaborateur) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        [Data.DependOn("TypeDestinataire")]
        public Visibility VisibiliteSite
        {
            get
            {
                // Visible only for Site, so exactly one of the two inputs appears for these two
                // types.
                return (TypeDestinataire == TypeDestinataireTransfert.Site) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion Partie Entité

        #region Constructeur
        public SaisieChoixDestinataireTransfPSDossierModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // The handlers are attached to the static property object, so each module constructed
            // adds its own subscription.
            SaisieChoixDestinataireTransfPSDossierModuleInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule>>(SaisieChoixDestinataireTransfPSDossierModuleInstance_SetDefaultValues);
            SaisieChoixDestinataireTransfPSDossierModuleInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule>>(SaisieChoixDestinataireTransfPSDossierModuleInstance_Validating);
        }

        #endregion Constructeur

        #region Evenements

        void SaisieChoixDestinataireTransfPSDossierModuleInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule> e)
        {
            // Reads the transfer preferences summary that decides whether the destination is
            // imposed.
            BusinessResult<CO_PrefWebTransf> result  = InstanceFor<WebTransfertPrefDataProvider>(WebTransfertPrefDataProvider.Description).ChargerSynthese();

            // Comparing the nullable flag with true treats a null ForcerDestinataire as not
            // forced. A failed or empty load also falls through to the editable branch.
            if (CheckBusinessResult(result) && (result.Value != null) && (result.Value.ForcerDestinataire == true))
            {
                AccessibiliteChoixDestinataire = RightType.Hidden;
                // Forced preferences map to one of the two editable types: Dossier or
                // Collaborateur become Collaborateur, and any other value (Usine, Site) becomes
                // Site. TypeDestinataire must hold a value here, since .Value is read.
                e.NewEntity.TypeDestinataire = (result.Value.TypeDestinataire.Value == TypeDestinataireTransfert.Dossier || result.Value.TypeDestinataire.Value == TypeDestinataireTransfert.Collaborateur) ? TypeDestinataireTransfert.Collaborateur : TypeDestinataireTransfert.Site;
                if (result.Value.TypeDestinataire.Value == TypeDestinataireTransfert.Dossier)
                {
                    // Dossier means the current user's own collaborator, taken from the UI
                    // context.
                    e.NewEntity.DestinataireColla = EntreeComptaUIContext.DefaultContext.IdCollaborateur.Value;
                }
                else if (result.Value.TypeDestinataire.Value == TypeDestinataireTransfert.Collaborateur)
                {
                    e.NewEntity.DestinataireColla = result.Value.DestinataireColla;
                }
                else if (result.Value.TypeDestinataire.Value == TypeDestinataireTransfert.Usine)
                {
                    // Usine means the current collaborator's site. If the service read fails or
                    // returns nothing, DestinataireSite stays empty and Validating then rejects
                    // the entry.
                    BusinessResult<CollaborateurV1> resultCollab = BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<ICollaborateursServiceV1>().LireCollaborateur(ExternalServicesHelper.ExternalContextV1, EntreeComptaUIContext.DefaultContext.IdCollaborateur.Value), COSimpleBusinessResultV2.Erreur);
                    if (CheckBusinessResult(resultCollab))
                    {
                        if (resultCollab.Value != null)
                        {
                            e.NewEntity.DestinataireSite = resultCollab.Value.CodeSite;
                        }
                    }
                }
                else if (result.Value.TypeDestinataire.Value == TypeDestinataireTransfert.Site)
                {
                    e.NewEntity.DestinataireSite = result.Value.Destinataire;
                }
            }
            else
            {
                // Not forced: the user can edit the choice. The type starts at Collaborateur with
                // no collaborator, so one must be chosen before validation passes.
                AccessibiliteChoixDestinataire = RightType.Update;
                e.NewEntity.TypeDestinataire = TypeDestinataireTransfert.Collaborateur;
            }

            // Set in both branches, so the new entity can be recorded whatever the preferences
            // held.
            e.IsRecordable = true;
        }

        void SaisieChoixDestinataireTransfPSDossierModuleInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ChoixDestinataireTransfPSDossierUI, SaisieChoixDestinataireTransfPSDossierModule> e)
        {
            // A Collaborateur type needs a Guid that is neither null nor empty, and a Site type
            // needs a site code that is not blank ("  " fails). Other types are not checked.
            if (((TypeDestinataire == TypeDestinataireTransfert.Collaborateur) && (GuidHelper.IsNullOrEmpty(DestinataireColla))) ||
                ((TypeDestinataire == TypeDestinataireTransfert.Site) && (String.IsNullOrWhiteSpace(DestinataireSite))))
            {
                e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.DestinataireVide");
            }
        }
        #endregion Evenements
    }
}
