using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using System;
using System.Windows.Media;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using System.Linq;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{

    public class EcriUiInfosReleveBancaireView : EntityViewBase<EcriUiInfosReleveBancaire>
    {
        public static readonly ViewValueProperty<EcriUiInfosReleveBancaireView, SolidColorBrush> CouleurFondCelluleVentileProperty = new ViewValueProperty<EcriUiInfosReleveBancaireView, SolidColorBrush>("CouleurFondCelluleVentile");
        public SolidColorBrush CouleurFondCelluleVentile
        {
            get { return GetValue(CouleurFondCelluleVentileProperty); }
            set { SetValue(CouleurFondCelluleVentileProperty, value); }
        }


        [DependOn("TypeOperationBancaireCode")]
        public String LibelleInfoBulleCodeOperation
        {
            get
            {
                String resultat = null;
                if (!string.IsNullOrEmpty(TypeOperationBancaireCode))
                {
                    BusinessResult<Parametrages.TypeOperation> businessResult = this.Module.InstanceFor<TypeOperationDataProvider>(TypeOperationDataProvider.Description).ObtientTypeOperation(this.TypeOperationBancaireCode);
                    if (CheckBusinessResult(businessResult) && businessResult.Value != null)
                    {
                        resultat = businessResult.Value.Libelle;
                    }
                }
                return resultat;
            }
        }


        internal void MettreAJourPremierMouvement(ListView<MouvementUIView> listeMouvements)
        {
            if (listeMouvements == null || listeMouvements.Count == 0)
            {
                this.PremierMouvement = null;
            }
            else
            {
                MouvementUIView principal =listeMouvements.First();
                if (principal != this.PremierMouvement)
                {
                    this.PremierMouvement = principal;
                }
            }
        }


        public static readonly ViewValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, MouvementUIView> PremierMouvementProperty = new ViewValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, MouvementUIView>("PremierMouvement");
        public MouvementUIView PremierMouvement
        {
            get { return GetValue(PremierMouvementProperty); }
            set { SetValue(PremierMouvementProperty, value); }
        }

        [DependOn("EstVentilee")]
        public Lanlavik.Rights.RightType CompteReleveBancaireCelluleRightType => DonnerRightTypeSuivantVentilation(Lanlavik.Rights.RightType.Update, Lanlavik.Rights.RightType.ReadOnly);
        internal Lanlavik.Rights.RightType DonnerRightTypeSuivantVentilation(Lanlavik.Rights.RightType rightTypeSiNonVentile = Lanlavik.Rights.RightType.Update, Lanlavik.Rights.RightType rightTypeSiVentile = Lanlavik.Rights.RightType.Hidden)
        {
            return this.EstVentilee == true ? rightTypeSiVentile : rightTypeSiNonVentile;
        }
        [DependOn("Etat")]
        public string IconeEstValide
        {
            get
            {
                return EtatOperationReleveBancaireHelper.EstValide(Etat) ? "IconeValide" : null;
            }
        }

        [DependOn("Etat")]
        public bool SelectionReadOnly => !EstDispoComptable;
        
        [DependOn("Etat")]
        public System.Windows.FontStyle SelectionReadOnlyFontStyle => EstDispoComptable ? System.Windows.FontStyles.Normal : System.Windows.FontStyles.Italic;
        [DependOn("Etat")]
        public System.Windows.Media.SolidColorBrush SelectionReadOnlyForeground => EstDispoComptable ? System.Windows.Media.Brushes.Black : System.Windows.Media.Brushes.Gray;
        [DependOn("Etat")]
        public System.Windows.Media.SolidColorBrush SelectionReadOnlyForegroundTVA
        {
            get
            {
                SolidColorBrush result = PremierMouvement?.TVAIdCouleur;
                if (result == null || result.Color == System.Windows.Media.Colors.Black)
                {
                    result = SelectionReadOnlyForeground;
                }
                return result;
            }
        }
            [DependOn("Etat")]
        public bool EstDispoComptable => EtatOperationReleveBancaireHelper.EstDispoComptable(Etat);


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView> EcriUiInfosReleveBancaireViewInstance = new EntityInstanceProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Guid> ReleveBancaireIdProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Guid>("ReleveBancaireId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ReleveBancaireId
        {
            get { return GetValue(ReleveBancaireIdProperty); }
            set { SetValue(ReleveBancaireIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, string> IdentifiantOperationProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, string>("IdentifiantOperation");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string IdentifiantOperation
        {
            get { return GetValue(IdentifiantOperationProperty); }
            set { SetValue(IdentifiantOperationProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>> DateValeurProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>>("DateValeur");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateValeur
        {
            get { return GetValue(DateValeurProperty); }
            set { SetValue(DateValeurProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, string> TypeOperationBancaireCodeProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, string>("TypeOperationBancaireCode");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeOperationBancaireCode
        {
            get { return GetValue(TypeOperationBancaireCodeProperty); }
            set { SetValue(TypeOperationBancaireCodeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>> EstReconnuAutoProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>>("EstReconnuAuto");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstReconnuAuto
        {
            get { return GetValue(EstReconnuAutoProperty); }
            set { SetValue(EstReconnuAutoProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaireView> LibellesComplementairesProperty = new EntityListProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaireView>("LibellesComplementaires");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaireView> LibellesComplementaires
        {
            get { return GetValue(LibellesComplementairesProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>> EstVentileeProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>>("EstVentilee");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstVentilee
        {
            get { return GetValue(EstVentileeProperty); }
            set { SetValue(EstVentileeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView> ElementsReconnusProperty = new EntityReferenceProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, EcriUiInfosReconnaissanceReleveBancaire, EcriUiInfosReconnaissanceReleveBancaireView>("ElementsReconnus");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EcriUiInfosReconnaissanceReleveBancaireView ElementsReconnus
        {
            get { return GetValue(ElementsReconnusProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<int>>("Ordre");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get { return GetValue(OrdreProperty); }
            set { SetValue(OrdreProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.EtatOperationReleveBancaire> EtatProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.EtatOperationReleveBancaire>("Etat");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.EtatOperationReleveBancaire Etat
        {
            get { return GetValue(EtatProperty); }
            set { SetValue(EtatProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.Guid>> LibelleCategorieIdProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.Guid>>("LibelleCategorieId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> LibelleCategorieId
        {
            get { return GetValue(LibelleCategorieIdProperty); }
            set { SetValue(LibelleCategorieIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>> RecoAuto1Property = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>>("RecoAuto1");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> RecoAuto1
        {
            get { return GetValue(RecoAuto1Property); }
            set { SetValue(RecoAuto1Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>> RecoAuto2Property = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>>("RecoAuto2");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> RecoAuto2
        {
            get { return GetValue(RecoAuto2Property); }
            set { SetValue(RecoAuto2Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>> RecoAuto3Property = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>>("RecoAuto3");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> RecoAuto3
        {
            get { return GetValue(RecoAuto3Property); }
            set { SetValue(RecoAuto3Property, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>> QualifCollaboratifProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>>("QualifCollaboratif");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> QualifCollaboratif
        {
            get { return GetValue(QualifCollaboratifProperty); }
            set { SetValue(QualifCollaboratifProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>> EstSaisieManuelleProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<bool>>("EstSaisieManuelle");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSaisieManuelle
        {
            get { return GetValue(EstSaisieManuelleProperty); }
            set { SetValue(EstSaisieManuelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>> DateDerniereQualificationProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>>("DateDerniereQualification");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDerniereQualification
        {
            get { return GetValue(DateDerniereQualificationProperty); }
            set { SetValue(DateDerniereQualificationProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>> DateDispoClientEquipeProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>>("DateDispoClientEquipe");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDispoClientEquipe
        {
            get { return GetValue(DateDispoClientEquipeProperty); }
            set { SetValue(DateDispoClientEquipeProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>> DateDispoCollaboratifProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>>("DateDispoCollaboratif");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDispoCollaboratif
        {
            get { return GetValue(DateDispoCollaboratifProperty); }
            set { SetValue(DateDispoCollaboratifProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>> DateDispoComptableProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>>("DateDispoComptable");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDispoComptable
        {
            get { return GetValue(DateDispoComptableProperty); }
            set { SetValue(DateDispoComptableProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>> DateEnvoyeeProperty = new EntityValueProperty<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView, System.Nullable<System.DateTime>>("DateEnvoyee");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateEnvoyee
        {
            get { return GetValue(DateEnvoyeeProperty); }
            set { SetValue(DateEnvoyeeProperty, value); }
        }
    }
}
