#region Using

using System;
using System.Collections.Generic;
using System.Windows;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.CFGIP.General.Parametres.Tiers;

using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;

#endregion // Using

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        #region PROPERTIES

        /// <summary>
        /// Being static readonly, this field and the other static descriptors below can only be
        /// assigned in a field initializer or in the static constructor of this partial class,
        /// never from instance code.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.EntityInstanceProperty<SaisieFicheEntrepriseModule> SaisieFicheEntrepriseModuleInstance = null;
        // Etablissement de l'entreprise en cours
        private Lanlavik.CFGIP.General.Tiers.Etablissement _etablissement = null;

        /// <summary>
        /// Stored apart from the entity value, so the value loaded for this record can still be
        /// compared with the edited one.
        /// </summary>
        private bool _liaisonElreNexEtatOriginal = false;

        /// <summary>
        /// Nullable, so null stays distinct from false; a comparison with the edited value must
        /// treat null as its own case.
        /// </summary>
        private Nullable<bool> _avecSynchronisationAutomatiqueOriginal = null;

        /// <summary>
        /// Null is a separate state from every enum member, so comparisons must not read null as a
        /// default billing type.
        /// </summary>
        private Nullable<TypeFacturationElectroniqueClient> _facturationElectroniqueClientOriginal = null;

        //Contient la liste des mentions calculées pour l'entreprise
        private List<string> _mentionsLegales = null;

        /// <summary>
        /// Shared by every instance because it is static; it must not hold data for one record.
        /// </summary>
        private static readonly State StateSuppression = null;

        /// <summary>
        /// Holds a node separately from the current-node property, so the two can differ while
        /// navigating; keep them in step when changing the selection logic.
        /// </summary>
        private TypeNoeudArbreFicheEntreprise _noeudCourantSav = null;

        /// <summary>
        /// This flag and the next are kept separately, so one check can be due without the other.
        /// </summary>
        private bool _estControleFacturationAFaireGC = false;

        private bool _estControleFacturationAFaireCO = false;

        #endregion // Properties

        #region VIEW ITEMS

        /// <summary>
        /// The current tree node; the section visibility properties below each carry a WPF
        /// Visibility, so a hidden section can use Collapsed or Hidden.
        /// </summary>
        public static readonly ViewValueProperty<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule, NoeudArbreFicheEntreprise> NoeudCourantProperty = null;
        /// <summary>
        /// One visibility property per section; a section added to the tree needs its own property
        /// here.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> IdentificationControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> ImmatriculationControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> ComptabiliteControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> FiscaliteControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> EtablissementControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> JuridiqueControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> FilialesEtParticipationsControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> TvaControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> CoordonneesBancairesControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> IntegrationFiscalControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> AssociesControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> ImagesControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> PartenairesControlVisibiliteProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, Visibility> FactureElectroniqueVisibiliteProperty = null;

        /// <summary>
        /// This flag and the next filter the participation and associate lists; false means every
        /// entry is shown.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, bool> VoirUniquementParticipationsPresentesProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewValueProperty<SaisieFicheEntrepriseModule, bool> VoirUniquementAssociesPresentsProperty = null;

        /// <summary>
        /// Commande permettant de créer une nouvelle entreprise
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> CreerNouvelleEntrepriseCommandProperty;

        /// <summary>
        /// Each command descriptor is static and shared by all instances of the module; its state
        /// for one record comes from the instance it runs on.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> RafraichirPartenairesCommandProperty = null;

        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> AjouterAssocieCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> SupprimerAssocieCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> AjouterParticipationCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> SupprimerParticipationCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> EnvoyerEmailAssocieCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> EnvoyerEmailInterlocuteurCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> EnvoyerEmailPartenaireCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> OuvrirSiteWebCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> OuvrirSaisiePartenairesCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> ImprimerAssociesCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> ImprimerInterlocuteursCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> SupprimerLienPartenaireCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> AjoutLienPartenaireCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> AjoutConventionCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> ModifierImageEntrepriseCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> ImprimerParticipationsCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> SuppressionImageEntrepriseCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> ActiverModificationIdentificationCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> ImprimerEtablissementsCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> ExcelEtablissementsCommandProperty = null;
        public static readonly ViewBase<ItemOfEntity<EntrepriseUI>>.ViewCommandProperty<SaisieFicheEntrepriseModule> CopierEtablissementsCommandProperty = null;

        #endregion // VIEW ITEMS
    }
}
