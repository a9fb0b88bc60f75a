/*
 * Declares the bindable state and commands of a partial module class that edits an enterprise
 * record through an EntrepriseUI entity and its view. Each member is a static descriptor created
 * with a string name: an entity instance property, a deletion State, the current tree node, a
 * Visibility value per form section, two boolean filters for associates and participations, and a
 * set of commands. Each command pairs its name with a static execute handler; some also take a
 * can-execute handler, and some of those pass CanExecuteTrigger.Explicit. The static constructor
 * then attaches static handlers to the instance and current-node properties, so their logic is
 * shared by every module instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.Internal;

using Microsoft.Win32;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise;

using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.Compta.Plateforme.Accesseurs;

using EntrepriseUI = Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.EntrepriseUI;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
    /// Module d'édition d'une fiche d'entreprise
    /// </summary>
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, SaisieFicheEntreprise.EntrepriseUIView>
    {
        #region Propriétés

        /// <summary>
        /// Saisie
        /// </summary>
        public static readonly EntityInstanceProperty<SaisieFicheEntrepriseModule> SaisieFicheEntrepriseModuleInstance = new EntityInstanceProperty<SaisieFicheEntrepriseModule>();

        /// <summary>
        /// Etat de la suppression
        /// </summary>
        public static readonly State StateSuppression = new State("StateSuppression");

        /// <summary>
        /// Commande de création d'une nouvelle entreprise
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> CreerNouvelleEntrepriseCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("CreerNouvelleEntrepriseCommand", CreerNouvelleEntrepriseCommandProperty_Execute);

        /// <summary>
        /// Noeud courant de l'arbre
        /// </summary>
        public static readonly ViewValueProperty<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, SaisieFicheEntreprise.NoeudArbreFicheEntreprise> NoeudCourantProperty
            = new ViewValueProperty<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, SaisieFicheEntreprise.NoeudArbreFicheEntreprise>("NoeudCourant");

        /// <summary>
        /// Visibilité du contrôle d'identification
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> IdentificationControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("IdentificationControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle d'immatriculation
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> ImmatriculationControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("ImmatriculationControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle de comptabilité
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> ComptabiliteControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("ComptabiliteControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle de fiscalité
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> FiscaliteControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("FiscaliteControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle d'établissement
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> EtablissementControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("EtablissementControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle juridique
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> JuridiqueControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("JuridiqueControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle des filiales et participations
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> FilialesEtParticipationsControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("FilialesEtParticipationsControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle de TVA
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> TvaControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("TvaControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle des coordonnées bancaires
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> CoordonneesBancairesControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("CoordonneesBancairesControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle d'intégration fiscale
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> IntegrationFiscalControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("IntegrationFiscalControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle des associés
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> AssociesControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("AssociesControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle d'images
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> ImagesControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("ImagesControlVisibilite");

        /// <summary>
        /// Visibilité du contrôle des partenaires
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> PartenairesControlVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("PartenairesControlVisibilite");

        /// <summary>
        /// Visibilité des options de facturation électronique
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> FactureElectroniqueVisibiliteProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, Visibility>("FactureElectroniqueVisibilite");

        /// <summary>
        /// Affichage uniquement des participations présentes
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, bool> VoirUniquementParticipationsPresentesProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, bool>("VoirUniquementParticipationsPresentes");

        /// <summary>
        /// Affichage uniquement des associés présents
        /// </summary>
        public static readonly ViewValueProperty<SaisieFicheEntrepriseModule, bool> VoirUniquementAssociesPresentsProperty
            = new ViewValueProperty<SaisieFicheEntrepriseModule, bool>("VoirUniquementAssociesPresents");

        #endregion

        #region Commandes

        /// <summary>
        /// Commande de rafraichissement des partenaires
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> RafraichirPartenairesCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("RafraichirPartenairesCommand", RafraichirPartenairesCommandProperty_Execute);

        /// <summary>
        /// AjouterAssocieCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> AjouterAssocieCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("AjouterAssocieCommand", AjouterAssocieCommandProperty_Executed, AjouterAssocieCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// SupprimerAssocieCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> SupprimerAssocieCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("SupprimerAssocieCommand", SupprimerAssocieCommandProperty_Executed, SupprimerAssocieCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// AjouterParticipationCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> AjouterParticipationCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("AjouterParticipationCommand", AjouterParticipationCommandProperty_Executed, AjouterParticipationCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// SupprimerParticipationCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> SupprimerParticipationCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("SupprimerParticipationCommand", SupprimerParticipationCommandProperty_Executed, SupprimerParticipationCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// EnvoyerEmailAssocieCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> EnvoyerEmailAssocieCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("EnvoyerEmailAssocieCommand", EnvoyerEmailAssocieCommandProperty_Executed, EnvoyerEmailAssocieCommandProperty_CanExecuted, CanExecuteTrigger.Explicit);

        /// <summary>
        /// EnvoyerEmailInterlocuteurCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> EnvoyerEmailInterlocuteurCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("EnvoyerEmailInterlocuteurCommand", EnvoyerEmailInterlocuteurCommandProperty_Executed, EnvoyerEmailInterlocuteurCommandProperty_CanExecuted, CanExecuteTrigger.Explicit);

        /// <summary>
        /// EnvoyerEmailPartenaireCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> EnvoyerEmailPartenaireCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("EnvoyerEmailPartenaireCommand", EnvoyerEmailPartenaireCommandProperty_Executed, EnvoyerEmailPartenaireCommandProperty_CanExecuted, CanExecuteTrigger.Explicit);

        /// <summary>
        /// OuvrirSiteWebCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> OuvrirSiteWebCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("OuvrirSiteWebCommand", OuvrirSiteWebCommandProperty_Executed, OuvrirSiteWebCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// OuvrirSaisiePartenairesCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> OuvrirSaisiePartenairesCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("OuvrirSaisiePartenairesCommand", OuvrirSaisiePartenairesCommandProperty_Execute);

        /// <summary>
        /// ImprimerAssociesCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> ImprimerAssociesCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("ImprimerAssociesCommand", ImprimerAssociesCommandProperty_Execute);

        /// <summary>
        /// ImprimerInterlocuteursCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> ImprimerInterlocuteursCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("ImprimerInterlocuteursCommand", ImprimerInterlocuteursCommandProperty_Execute);

        /// <summary>
        /// SupprimerLienPartenaireCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> SupprimerLienPartenaireCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("SupprimerLienPartenaireCommand", SupprimerLienPartenaireCommandProperty_Execute, SupprimerLienPartenaireCommand_CanExecute);

        /// <summary>
        /// AjoutLienPartenaireCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> AjoutLienPartenaireCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("AjoutLienPartenaireCommand", AjoutLienPartenaireCommandProperty_Execute);

        /// <summary>
        /// AjoutConventionCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> AjoutConventionCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("AjoutConventionCommand", AjoutConventionCommandProperty_Execute, AjoutConventionCommandProperty_CanExecute);

        /// <summary>
        /// ModifierImageEntrepriseCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> ModifierImageEntrepriseCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("ModifierImageEntrepriseCommand", ModifierImageEntrepriseCommandProperty_Execute, ModifierImageEntrepriseCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// ImprimerParticipationsCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> ImprimerParticipationsCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("ImprimerParticipationsCommand", ImprimerParticipationsCommandProperty_Execute);

        /// <summary>
        /// SuppressionImageEntrepriseCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> SuppressionImageEntrepriseCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("SuppressionImageEntrepriseCommand", SuppressionImageEntrepriseCommandProperty_Execute, SuppressionImageEntrepriseCommandProperty_CanExecute);

        /// <summary>
        /// ActiverModificationIdentificationCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> ActiverModificationIdentificationCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("ActiverModificationIdentificationCommand", ActiverModificationIdentificationCommandProperty_Execute, ActiverModificationIdentificationCommandProperty_CanExecute);

        /// <summary>
        /// ImprimerEtablissementsCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> ImprimerEtablissementsCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("ImprimerEtablissementsCommand", ImprimerEtablissementsCommandProperty_Execute);

        /// <summary>
        /// ExcelEtablissementsCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> ExcelEtablissementsCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("ExcelEtablissementsCommand", ExcelEtablissementsCommandProperty_Execute);

        /// <summary>
        /// CopierEtablissementsCommandProperty
        /// </summary>
        public static readonly ViewCommandProperty<SaisieFicheEntrepriseModule> CopierEtablissementsCommandProperty
            = new ViewCommandProperty<SaisieFicheEntrepriseModule>("CopierEtablissementsCommand", CopierEtablissementsCommandProperty_Execute);

        #endregion Commandes

        #region Constructeurs

        /// <summary>
        /// Initialisation de la classe.
        /// </summary>
        static SaisieFicheEntrepriseModule()
        {
            // C# runs static field initializers before the static constructor body, so
            // SaisieFicheEntrepriseModuleInstance and NoeudCourantProperty already exist here.
            // This subscription therefore cannot hit a null descriptor. Moving these lines into a
            // field initializer placed above those fields would change that order. The handler is
            // static and is attached once for the type, not per module. Any per-instance work must
            // use the module reached through its EntityInstancePropertyInitializedEventArgs.
            SaisieFicheEntrepriseModuleInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule>>(SaisieFicheEntrepriseModuleInstance_Initialized);
            // The handler's argument type repeats the three type arguments of
            // NoeudCourantProperty: ItemOfEntity<EntrepriseUI>, the module type and
            // NoeudArbreFicheEntreprise. Changing the property's declared generics therefore
            // requires the same change here and in the handler signature, or the code will not
            // compile.
            NoeudCourantProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, SaisieFicheEntreprise.NoeudArbreFicheEntreprise>>(NoeudCourantProperty_Changing);
            // This subscribes separately to the same property's Changed event, so reacting to a
            // node switch is split between two static handlers. Because a static constructor runs
            // at most once per application domain, neither handler can be attached twice, however
            // many modules are created.
            NoeudCourantProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, SaisieFicheEntreprise.NoeudArbreFicheEntreprise>>(NoeudCourantProperty_Changed);
        }

        #endregion Constructeurs
    }
}
