using System;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows;
using System.Windows.Media;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using System.ServiceModel;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Rubriques;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes
{
    public class CategorieView : EntityViewBase<Categorie>
    {
        #region Champs statiques
        /// <summary>
        /// Description de l'instance de la vue
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Categorie, CategorieView> CategorieViewInstance;

        /// <summary>
        /// Description de la propriété DomaineId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, int?> DomaineIdProperty;

        /// <summary>
        /// Description de la propriété DossierId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> DossierIdProperty;

        /// <summary>
        /// Description de la propriété Id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> IdProperty;

        /// <summary>
        /// Description de la propriété IdFonctionnel
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> IdFonctionnelProperty;

        /// <summary>
        /// Description de la propriété Libelle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, string> LibelleProperty;

        /// <summary>
        /// Description de la propriété NomIcone
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, string> NomIconeProperty;

        /// <summary>
        /// Description de la propriété TauxLibre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, decimal?> TauxLibreProperty;

        /// <summary>
        /// Description de la propriété EstSupprime
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstSupprimeProperty;

        /// <summary>
        /// Description de la propriété RubriqueId
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, Guid> RubriqueIdProperty;

        /// <summary>
        /// Description de la propriété CodeTypeTauxTVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, string> CodeTypeTauxTVAProperty;

        /// <summary>
        /// Description de la propriété EstCategorieConsultation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstCategorieConsultationProperty;

        /// <summary>
        /// Description de la propriété EstCategorieReleveBancaire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Categorie, CategorieView, bool?> EstCategorieReleveBancaireProperty;

        /// <summary>
        /// Description de la référence Favori
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Categorie, CategorieView, Favori, FavoriView> FavoriProperty;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Initialisation des descriptions de propriétés
        /// </summary>
        static CategorieView()
        {
            CategorieViewInstance = new EntityInstanceProperty<Categorie, CategorieView>();
            DomaineIdProperty = new EntityValueProperty<Categorie, CategorieView, int?>("DomaineId");
            DossierIdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("DossierId");
            IdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("Id");
            IdFonctionnelProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("IdFonctionnel");
            LibelleProperty = new EntityValueProperty<Categorie, CategorieView, string>("Libelle");
            NomIconeProperty = new EntityValueProperty<Categorie, CategorieView, string>("NomIcone");
            TauxLibreProperty = new EntityValueProperty<Categorie, CategorieView, decimal?>("TauxLibre");
            EstSupprimeProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstSupprime");
            RubriqueIdProperty = new EntityValueProperty<Categorie, CategorieView, Guid>("RubriqueId");
            CodeTypeTauxTVAProperty = new EntityValueProperty<Categorie, CategorieView, string>("CodeTypeTauxTVA");
            EstCategorieConsultationProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstCategorieConsultation");
            EstCategorieReleveBancaireProperty = new EntityValueProperty<Categorie, CategorieView, bool?>("EstCategorieReleveBancaire");
            FavoriProperty = new EntityReferenceProperty<Categorie, CategorieView, Favori, FavoriView>("Favori");
        }
        #endregion

        #region Champs Liés
        /// <summary>
        /// Obtient le type de la rubrique
        /// </summary>
        public TypeRubrique TypeRubrique => Rubrique.TypeRubrique;

        /// <summary>
        /// Obtient le libellé de la rubrique
        /// </summary>
        public string LibelleRubrique => Rubrique.Libelle;

        /// <summary>
        /// Obtient la rubrique
        /// </summary>
        public Rubrique Rubrique
        {
            get
            {
                BusinessResult<Rubrique> resultatRubrique;
                if (DomaineId == UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).IdDomaine && GuidHelper.IsEqual(DossierId, UIContextBase<EntreeComptaUIContext>.GetContext(this.Module).DossierId))
                {
                    var provider = this.Module.InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description);
                    resultatRubrique = provider.ObtenirRubrique(DomaineId.Value, DossierId, RubriqueId);
                }
                else
                {
                    var provider = this.Module.InstanceFor<RubriqueDataProvider>(RubriqueDataProvider.Description);
                    resultatRubrique = provider.ObtenirRubrique(DomaineId.Value, DossierId, RubriqueId);
                }

                if (this.CheckBusinessResult(resultatRubrique))
                {
                    return resultatRubrique.Value;
                }

                return null;
            }
        }

        /// <summary>
        /// Obtient l'icone
        /// </summary>
        [DependOn("NomIcone")]
        public ImageSource Icone
        {
            get
            {
                ResourceDictionary pack = new ResourceDictionary();
                pack.Source = new Uri("pack://application:,,,/CO.Themes;component/Essential/Resources_Vectorials.xaml");
                if (NomIcone.IsNullOrEmpty())
                {
                    return (ImageSource)pack["Icone-question"];
                }
                else
                {
                    return (ImageSource)pack[NomIcone];
                }
            }
        }
        #endregion

        #region Champs
        /// <summary>
        /// Obtient ou définit l'identifiant du domaine
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get { return GetValue(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant du dossier
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant fonctionnel
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdFonctionnel
        {
            get { return GetValue(IdFonctionnelProperty); }
            set { SetValue(IdFonctionnelProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le libellé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le nom de l'icone
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomIcone
        {
            get { return GetValue(NomIconeProperty); }
            set { SetValue(NomIconeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le taux libre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TauxLibre
        {
            get { return GetValue(TauxLibreProperty); }
            set { SetValue(TauxLibreProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si la catégorie est supprimée
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSupprime
        {
            get { return GetValue(EstSupprimeProperty); }
            set { SetValue(EstSupprimeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit l'identifiant de la rubrique
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid RubriqueId
        {
            get { return GetValue(RubriqueIdProperty); }
            set { SetValue(RubriqueIdProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit le code du type de taux de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeTypeTauxTVA
        {
            get { return GetValue(CodeTypeTauxTVAProperty); }
            set { SetValue(CodeTypeTauxTVAProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si la catégorie est une catégorie de consultation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCategorieConsultation
        {
            get { return GetValue(EstCategorieConsultationProperty); }
            set { SetValue(EstCategorieConsultationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si la catégorie est une catégorie de relevé bancaire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCategorieReleveBancaire
        {
            get { return GetValue(EstCategorieReleveBancaireProperty); }
            set { SetValue(EstCategorieReleveBancaireProperty, value); }
        }

        /// <summary>
        /// Obtient le favori
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FavoriView Favori
        {
            get { return GetValue(FavoriProperty); }
        }
        #endregion
    }
}
