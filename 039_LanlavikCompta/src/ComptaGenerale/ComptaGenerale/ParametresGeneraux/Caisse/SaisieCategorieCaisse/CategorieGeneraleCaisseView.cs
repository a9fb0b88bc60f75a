using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieCategorieCaisse
{
    /// <summary>
	/// Vue "CategorieGeneraleCaisseView".
	/// <para /> Viwer de l'entité <see cref="CategorieGeneraleCaisse" />.
    /// </summary>
    /// <remarks>
    /// Vous pouvez surcharger le modèle de description de vue en fournissant ici un CTOR ou des évènements.
    /// </remarks>
    public class CategorieGeneraleCaisseView : EntityViewBase<CategorieGeneraleCaisse>
    {
        #region Descripteurs de propriétés

        public static readonly ViewBase<CategorieGeneraleCaisse>.ViewValueProperty<CategorieGeneraleCaisseView, EnumBooleen> EstParDefautProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView> CategorieGeneraleCaisseViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid> CompteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, int?> OrdreProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, bool?> ParDefautProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid?> TVAIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, TypeCategorieCaisse> TypeDeCategorieProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, TypeDonneeExtraComptable?> QuantiteProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid> IdFonctionnelProperty;

        #endregion Descripteurs de propriétés

        #region Constructeurs

        /// <summary>
        /// Constructeur statique : description des propriétés de la vue.
        /// </summary>
        static CategorieGeneraleCaisseView()
        {
            EstParDefautProperty = new ViewBase<CategorieGeneraleCaisse>.ViewValueProperty<CategorieGeneraleCaisseView, EnumBooleen>("EstParDefaut", ViewPropertyOptions.None);
            CategorieGeneraleCaisseViewInstance = new EntityInstanceProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView>();
            IdProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid>("Id");
            DossierIdProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid>("DossierId");
            CompteIdProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid>("CompteId");
            LibelleProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, string>("Libelle");
            OrdreProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, int?>("Ordre");
            ParDefautProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, bool?>("ParDefaut");
            TVAIdProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid?>("TVAId");
            TypeDeCategorieProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, TypeCategorieCaisse>("TypeCategorieCaisseId");
            QuantiteProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, TypeDonneeExtraComptable?>("TypeQuantiteId");
            IdFonctionnelProperty = new EntityValueProperty<CategorieGeneraleCaisse, CategorieGeneraleCaisseView, Guid>("IdFonctionnel");

            CategorieGeneraleCaisseViewInstance.SetDefaultValues += CategorieGeneraleCaisseViewInstance_SetDefaultValues;
            CategorieGeneraleCaisseViewInstance.Validating += CategorieGeneraleCaisseViewInstance_Validating;

            ParDefautProperty.IsNullable = false;
            LibelleProperty.MaxLength = 30;
        }

        /// <summary>
		/// Constructeur de la vue de l'entité <see cref="CategorieGeneraleCaisse" />.
        /// </summary>
        public CategorieGeneraleCaisseView()
        {
            UILookupModuleBase<CompteLookupModule, Compte, CompteView, Guid, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[CompteIdProperty].Initialize += LookupCompte_Initialize;
            UILookupModuleBase<CodeTVALookupModule, TVALookup, TVALookupView, Guid, CodeTVALookupParams, CodeTVALookupParamsView>.LookupEvents[TVAIdProperty].Initialize += LookupTVA_Initialize;
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Indique si la catégorie est celle par défaut.
        /// </summary>
        public EnumBooleen EstParDefaut
        {
            get
            {
                return EnumBooleenHelper.BooleenVersEnumBooleenNonNullable(ParDefaut);
            }
            set
            {
                SetValue<EnumBooleen>(EstParDefautProperty, value);
                ParDefaut = EnumBooleenHelper.EnumBooleenVersBooleenNonNullable(value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteId
        {
            get { return GetValue<Guid>(CompteIdProperty); }
            set { SetValue<Guid>(CompteIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Ordre
        {
            get { return GetValue<int?>(OrdreProperty); }
            set { SetValue<int?>(OrdreProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ParDefaut
        {
            get { return GetValue<bool?>(ParDefautProperty); }
            set { SetValue<bool?>(ParDefautProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? TVAId
        {
            get { return GetValue<Guid?>(TVAIdProperty); }
            set { SetValue<Guid?>(TVAIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeCategorieCaisse TypeDeCategorie
        {
            get { return GetValue<TypeCategorieCaisse>(TypeDeCategorieProperty); }
            set { SetValue<TypeCategorieCaisse>(TypeDeCategorieProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDonneeExtraComptable? Quantite
        {
            get { return GetValue<TypeDonneeExtraComptable?>(QuantiteProperty); }
            set { SetValue<TypeDonneeExtraComptable?>(QuantiteProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdFonctionnel
        {
            get { return GetValue<Guid>(IdFonctionnelProperty); }
            set { SetValue<Guid>(IdFonctionnelProperty, value); }
        }

        #endregion Propriétés

        #region Méthodes privées

        /// <summary>
        /// Initialisation des paramètres du lookup des comptes.
        /// </summary>
        private void LookupCompte_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.ExerciceId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.AutoriseCreationAutomatique = true;

            switch (TypeDeCategorie)
            {
                case TypeCategorieCaisse.Depense:
                    e.Params.Filtres.ListeIntervalleComptes = new List<short> { IntervalleRules.CodeInterv_7_ComptesDeCharges };
                    break;

                case TypeCategorieCaisse.Apport:
                case TypeCategorieCaisse.Sortie:
                    e.Params.Filtres.ListeIntervalleComptes = new List<short> { IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene };
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Initialisation des paramètres du lookup des codes TVA.
        /// </summary>
        private void LookupTVA_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            if (TypeDeCategorie == TypeCategorieCaisse.Depense)
            {
                e.Params.ExerciceId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                e.Params.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId;
                e.Params.ActiverGestionEtalon = true;
                e.Params.AutoriseSaisieInexistant = false;
                e.Params.AutoriseCreationAutomatique = true;
                e.Params.TypeCodeTVA = TypeCodeTVA.Achats;
            }
        }

        #endregion Méthodes privées

        #region Méthodes statiques ou partagées

        /// <summary>
        /// Gestionnaire d'événement du <see cref="EntityInstanceProperty{TEntity, TView}.SetDefaultValues" />.
        /// <para />Permet de fournir des valeurs par défaut lors la création d'une entité <see cref="CategorieGeneraleCaisse" />.
        /// </summary>
        static void CategorieGeneraleCaisseViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CategorieGeneraleCaisse, CategorieGeneraleCaisseView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.IdFonctionnel = Guid.NewGuid();
            e.NewEntity.ParDefaut = false;
            e.NewEntity.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId;
        }

        /// <summary>
        /// Gestionnaire d'événement du <see cref="EntityInstanceProperty{TEntity, TView}.Validating" />.
        /// <para />Permet de valider la saisie d'un <see cref="CategorieGeneraleCaisseView" />.
        /// </summary>
        static void CategorieGeneraleCaisseViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CategorieGeneraleCaisse, CategorieGeneraleCaisseView> e)
        {
            if (string.IsNullOrWhiteSpace(e.EntityView.Libelle))
            {
                e.EntityView.CheckBusinessError(
                    () => e.EntityView.Libelle,
                    COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse.SaisieCategorieCaisseForm.LibelleCategorieObligatoire", e.EntityView.TypeDeCategorie);
            }
        }

        #endregion Méthodes statiques ou partagées
    }
}
