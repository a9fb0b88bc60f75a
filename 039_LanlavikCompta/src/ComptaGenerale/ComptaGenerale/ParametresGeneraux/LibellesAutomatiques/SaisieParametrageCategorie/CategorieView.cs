using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageCategorie
{
    /// <summary>
    /// Interface de l'entité Catégorie
    /// </summary>
    public class CategorieView : EntityViewBase<Categorie>
    {
        /// <summary>
        /// Permet de savoir si la rubrique est une rubrique étalon
        /// </summary>
        public bool EstEtalon
        {
            get
            {
                EntreeComptaUIContext context = EntreeComptaUIContext.GetContext( Module );

                return ((context.IdDomaine != DomaineId) || !context.DossierId.IsEqual( DossierId ));
            }
        }

        /// <summary>
        /// Texte à afficher pour le taux libre
        /// </summary>
        [DependOn("TauxLibre")]
        public string TauxLibreTexte
        {
            get
            {
                if ( !TauxLibre.HasValue )
                {
                    return String.Empty;
                }

                return TauxLibre.Value.ToStringMontantFormate() + "%";
            }
        }

        /// <summary>
        /// Icône permettant d'identifier si la catégorie est étalon ou pas
        /// </summary>
        public string IconeOrigine
        {
            get
            {
                string ressourceIcone = String.Empty;

                if ( this.EstEtalon )
                {
                    ressourceIcone = "IconeParamLiensEtalon";
                }

                return ressourceIcone;
            }
        }

        /// <summary>
        /// Libellé de la rubrique associée
        /// </summary>
        public String LibelleRubrique
        {
            get { return this.Rubrique.Libelle; }
        }

        /// <summary>
        /// Permet d'obtenir le type de la rubrique
        /// </summary>
        public TypeRubrique TypeRubrique
        {
            get { return this.Rubrique.TypeRubrique; }
        }

        /// <summary>
        /// Rubrique
        /// </summary>
        [DependOn("RubriqueId")]
        public Rubrique Rubrique
        {
            get
            {
                RubriqueDataProviderDossierCourant dataProvider = Module.InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description);

                BusinessResult<Rubrique> resultat =
                    dataProvider.ObtenirRubrique(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.DossierId, RubriqueId);

                if (CheckBusinessResult(resultat))
                {
                    if (resultat.Value == null)
                    {
                        BusinessResult<Rubrique> resultatRubriqueEtalon = Module.InstanceFor<RubriqueEtalonDataProvider>(
                            RubriqueEtalonDataProvider.Description).ObtenirRubriqueEtalon(EntreeComptaUIContext.GetContext( Module ).DossierId, this.RubriqueId);

                        if (!CheckBusinessResult(resultatRubriqueEtalon))
                        {
                            resultat.Value = null;
                        }
                        else if (resultatRubriqueEtalon.Value != null)
                        {
                            resultat = dataProvider.ObtenirRubriqueDossierEquivalentEtalon(EntreeComptaUIContext.GetContext( Module ).IdDomaine,
                                                                                           EntreeComptaUIContext.GetContext( Module ).DossierId,
                                                                                           resultatRubriqueEtalon.Value);

                            if (CheckBusinessResult(resultat))
                            {
                                // la rubrique n'est pas trouvée
                                if (resultat.Value == null || resultat.Value.EstSupprime)
                                {
                                    resultat.Value = resultatRubriqueEtalon.Value;
                                }
                            }
                        }
                    }
                   
                    return resultat.Value;
                }

                return null;
            }
        }

        /// <summary>
        /// Icone
        /// </summary>
        [DependOn("NomIcone")]
        public ImageSource Icone
        {
            get
            {
                String uri = "pack://application:,,,/CO.Themes;component/Essential/Resources_Vectorials.xaml";
                ResourceDictionary G = new ResourceDictionary();
                G.Source = new Uri( uri, UriKind.Absolute );
                return (NomIcone.IsNullOrEmpty()) ? (ImageSource)G["Icone-question"] : (ImageSource)G[NomIcone];
            }
        }

        /// <summary>
        /// Retourne la brush permettant d'afficher la rubrique en gris si celle-ci est supprimée ou n'est pas celle du dossier courant
        /// </summary>
        public SolidColorBrush CouleurAffichageRubrique
        {
            get
            {
                SolidColorBrush brush = Brushes.Black;

                if ( this.Rubrique != null && this.EstEtalon &&
                     ( this.Rubrique.EstSupprime || ((EntreeComptaUIContext.GetContext( Module ).IdDomaine != this.Rubrique.DomaineId) &&
                         !EntreeComptaUIContext.GetContext( Module ).DossierId.IsEqual( this.Rubrique.DossierId ) ) ) )
                {
                    brush = Brushes.Gray;
                }

                return brush;
            }
        }

        /// <summary>
        /// Abonnement unique aux événements des propriétés partagées par toutes les vues
        /// </summary>
        static CategorieView()
        {
            CategorieViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<Categorie, CategorieView>>( CategorieViewInstance_Validating );

            // Traitements manuels
            LibelleProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<Categorie, CategorieView, String>>( LibelleProperty_Changing );
            RubriqueIdProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<Categorie, CategorieView, Guid>>( RubriqueIdProperty_Changing );
        }

        /// <summary>
        /// Initialisation du view model
        /// </summary>
        public CategorieView()
        {
        }

        private static void RubriqueIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Categorie, CategorieView, Guid> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI && e.ProposedValue.IsNullOrEmpty())
            {
                e.BusinessResult.AddError( () => e.EntityView.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                           "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieCategorieForm.ErreurRubriqueVide" );
            }
        }

        private static void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Categorie, CategorieView, String> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI && e.ProposedValue.IsNullOrEmpty())
            {
                e.BusinessResult.AddError( () => e.EntityView.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                           "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieCategorieForm.ErreurLibelleVide" );
            }
        }

        private static void CategorieViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Categorie, CategorieView> e)
        {
            if ( e.EntityView.Libelle.IsNullOrEmpty() )
            {
                e.BusinessResult.AddError( () => e.EntityView.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                           "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieCategorieForm.ErreurLibelleVide" );
            }
            if(e.EntityView.NomIcone.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(()=>e.EntityView.Icone, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieCategorieForm.ErreurIconeVide" );
            }
            if ( e.EntityView.RubriqueId.IsNullOrEmpty() )
            {
                e.BusinessResult.AddError( () => e.EntityView.RubriqueId, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                           "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieCategorieForm.ErreurRubriqueVide" );
            }
        }

        /// <summary>
        /// Id de la domaine
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId {
            get {
                return GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set {
                SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }
        
        /// <summary>
        /// Id du dossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId {
            get {
                return GetValue<System.Guid>(DossierIdProperty);
            }
            set {
                SetValue<System.Guid>(DossierIdProperty, value);
            }
        }
        
        /// <summary>
        /// Id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return GetValue<System.Guid>(IdProperty);
            }
            set {
                SetValue<System.Guid>(IdProperty, value);
            }
        }
        
        /// <summary>
        /// Id fonctionnel de la catégorie
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdFonctionnel {
            get {
                return GetValue<System.Guid>(IdFonctionnelProperty);
            }
            set {
                SetValue<System.Guid>(IdFonctionnelProperty, value);
            }
        }
        
        /// <summary>
        /// Libellé de la catégorie
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
                return GetValue<string>(LibelleProperty);
            }
            set {
                SetValue<string>(LibelleProperty, value);
            }
        }
        
        /// <summary>
        /// Icone
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomIcone {
            get {
                return GetValue<string>(NomIconeProperty);
            }
            set {
                SetValue<string>(NomIconeProperty, value);
            }
        }
        
        /// <summary>
        /// Taux libre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxLibre {
            get {
                return GetValue<System.Nullable<decimal>>(TauxLibreProperty);
            }
            set {
                SetValue<System.Nullable<decimal>>(TauxLibreProperty, value);
            }
        }
        
        /// <summary>
        /// Indique si une catégorie doit êre supprimée
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSupprime {
            get {
                return GetValue<System.Nullable<bool>>(EstSupprimeProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(EstSupprimeProperty, value);
            }
        }
        
        /// <summary>
        /// Id de la rubrique associée
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid RubriqueId {
            get {
                return GetValue<System.Guid>(RubriqueIdProperty);
            }
            set {
                SetValue<System.Guid>(RubriqueIdProperty, value);
            }
        }
        
        /// <summary>
        /// Code du type de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeTypeTauxTVA {
            get {
                return GetValue<string>(CodeTypeTauxTVAProperty);
            }
            set {
                SetValue<string>(CodeTypeTauxTVAProperty, value);
            }
        }
        
        /// <summary>
        /// La catégorie est-elle visible pour la consultation ?
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCategorieConsultation {
            get {
                return GetValue<System.Nullable<bool>>(EstCategorieConsultationProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(EstCategorieConsultationProperty, value);
            }
        }
        
        /// <summary>
        /// La catégorie est-elle visible pour le relevé bancaire ?
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCategorieReleveBancaire {
            get {
                return GetValue<System.Nullable<bool>>(EstCategorieReleveBancaireProperty);
            }
            set {
                SetValue<System.Nullable<bool>>(EstCategorieReleveBancaireProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FavoriView Favori {
            get {
                return GetValue<FavoriView>(FavoriProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Categorie, CategorieView> CategorieViewInstance = new EntityInstanceProperty<Categorie, CategorieView>();
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Nullable<Int32>> DomaineIdProperty = new EntityValueProperty<Categorie, CategorieView, Nullable<Int32>>("DomaineId");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> DossierIdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("DossierId");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> IdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("Id");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> IdFonctionnelProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("IdFonctionnel");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, string> LibelleProperty = new EntityValueProperty<Categorie, CategorieView, string>("Libelle");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, string> NomIconeProperty = new EntityValueProperty<Categorie, CategorieView, string>("NomIcone");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Nullable<System.Decimal>> TauxLibreProperty = new EntityValueProperty<Categorie, CategorieView, Nullable<System.Decimal>>("TauxLibre");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Nullable<Boolean>> EstSupprimeProperty = new EntityValueProperty<Categorie, CategorieView, Nullable<Boolean>>("EstSupprime");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> RubriqueIdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("RubriqueId");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, string> CodeTypeTauxTVAProperty = new EntityValueProperty<Categorie, CategorieView, string>("CodeTypeTauxTVA");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Nullable<Boolean>> EstCategorieConsultationProperty = new EntityValueProperty<Categorie, CategorieView, Nullable<Boolean>>("EstCategorieConsultation");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Nullable<Boolean>> EstCategorieReleveBancaireProperty = new EntityValueProperty<Categorie, CategorieView, Nullable<Boolean>>("EstCategorieReleveBancaire");
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Categorie, CategorieView, Favori, FavoriView> FavoriProperty = new EntityReferenceProperty<Categorie, CategorieView, Favori, FavoriView>("Favori");
    }
}
