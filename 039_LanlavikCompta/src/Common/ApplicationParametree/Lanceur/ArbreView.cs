using System;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Lanceur
{
    public class ArbreView : Lanlavik.Windows.Data.EntityViewBase<Arbre>
    {

        #region Propriétés

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Arbre, ArbreView> ArbreViewInstance = new EntityInstanceProperty<Arbre, ArbreView>();

        /// <summary>
        ///     Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, Guid> IdProperty = new EntityValueProperty<Arbre, ArbreView, Guid>("Id");

        /// <summary>
        ///     ProcessusId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, Guid> ProcessusIdProperty = new EntityValueProperty<Arbre, ArbreView, Guid>("ProcessusId");

        /// <summary>
        ///     Periodicite
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, EnumTypeDateApplication> PeriodiciteProperty = new EntityValueProperty<Arbre, ArbreView, EnumTypeDateApplication>("Periodicite");

        /// <summary>
        ///     Titre
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, string> TitreProperty = new EntityValueProperty<Arbre, ArbreView, string>("Titre");

        /// <summary>
        ///     Commentaire
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, string> CommentaireProperty = new EntityValueProperty<Arbre, ArbreView, string>("Commentaire");

        /// <summary>
        ///     Logo
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, string> LogoProperty = new EntityValueProperty<Arbre, ArbreView, string>("Logo");

        /// <summary>
        ///     EstContexteDossier
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstContexteDossierProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstContexteDossier");

        /// <summary>
        ///     EstContexteExercice
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstContexteExerciceProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstContexteExercice");

        /// <summary>
        ///     EstContextePeriodeDecl
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstContextePeriodeDeclProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstContextePeriodeDecl");

        /// <summary>
        ///     EstContextePeriodeTrav
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstContextePeriodeTravProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstContextePeriodeTrav");

        /// <summary>
        ///     ParametreAffichage
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Arbre, ArbreView, ParametreAffichage, ParametreAffichageView> ParametreAffichageProperty = new EntityReferenceProperty<Arbre, ArbreView, ParametreAffichage, ParametreAffichageView>("ParametreAffichage");

        /// <summary>
        ///     EstVisaUtilisable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstVisaUtilisableProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstVisaUtilisable");

        /// <summary>
        ///     EcranId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, Guid?> EcranIdProperty = new EntityValueProperty<Arbre, ArbreView, Guid?>("EcranId");

        /// <summary>
        ///     TypeEcran
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, EnumTypeEcran?> TypeEcranProperty = new EntityValueProperty<Arbre, ArbreView, EnumTypeEcran?>("TypeEcran");

        /// <summary>
        ///     Formule
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Arbre, ArbreView, Noeud, NoeudView> FormuleProperty = new EntityReferenceProperty<Arbre, ArbreView, Noeud, NoeudView>("Formule");

        /// <summary>
        ///     EstUtilisableGestion
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstUtilisableGestionProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstUtilisableGestion");

        /// <summary>
        ///     EstUtilisableExtraComptable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstUtilisableExtraComptableProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstUtilisableExtraComptable");

        /// <summary>
        ///     EstUtilisableSituations
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstUtilisableSituationsProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstUtilisableSituations");

        /// <summary>
        ///     EstUtilisableExercicesPartiels
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstUtilisableExercicesPartielsProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstUtilisableExercicesPartiels");

        /// <summary>
        ///     EstUtilisableN1Actif
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstUtilisableN1ActifProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstUtilisableN1Actif");

        /// <summary>
        ///     EstUtilisableProratisation
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Arbre, ArbreView, bool?> EstUtilisableProratisationProperty = new EntityValueProperty<Arbre, ArbreView, bool?>("EstUtilisableProratisation");

        /// <summary>
        ///     Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        ///     ProcessusId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ProcessusId
        {
            get
            {
                return this.GetValue(ProcessusIdProperty);
            }
            set
            {
                this.SetValue(ProcessusIdProperty, value);
            }
        }

        /// <summary>
        ///     Periodicite
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeDateApplication Periodicite
        {
            get
            {
                return this.GetValue(PeriodiciteProperty);
            }
            set
            {
                this.SetValue(PeriodiciteProperty, value);
            }
        }

        /// <summary>
        ///     Titre
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Titre
        {
            get
            {
                return this.GetValue(TitreProperty);
            }
            set
            {
                this.SetValue(TitreProperty, value);
            }
        }

        /// <summary>
        ///     Commentaire
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return this.GetValue(CommentaireProperty);
            }
            set
            {
                this.SetValue(CommentaireProperty, value);
            }
        }

        /// <summary>
        ///     Logo
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Logo
        {
            get
            {
                return this.GetValue(LogoProperty);
            }
            set
            {
                this.SetValue(LogoProperty, value);
            }
        }

        /// <summary>
        ///     EstContexteDossier
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstContexteDossier
        {
            get
            {
                return this.GetValue(EstContexteDossierProperty);
            }
            set
            {
                this.SetValue(EstContexteDossierProperty, value);
            }
        }

        /// <summary>
        ///     EstContexteExercice
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstContexteExercice
        {
            get
            {
                return this.GetValue(EstContexteExerciceProperty);
            }
            set
            {
                this.SetValue(EstContexteExerciceProperty, value);
            }
        }

        /// <summary>
        ///     EstContextePeriodeDecl
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstContextePeriodeDecl
        {
            get
            {
                return this.GetValue(EstContextePeriodeDeclProperty);
            }
            set
            {
                this.SetValue(EstContextePeriodeDeclProperty, value);
            }
        }

        /// <summary>
        ///     EstContextePeriodeTrav
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstContextePeriodeTrav
        {
            get
            {
                return this.GetValue(EstContextePeriodeTravProperty);
            }
            set
            {
                this.SetValue(EstContextePeriodeTravProperty, value);
            }
        }

        /// <summary>
        ///     ParametreAffichage
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParametreAffichageView ParametreAffichage
        {
            get
            {
                return this.GetValue(ParametreAffichageProperty);
            }
        }

        /// <summary>
        ///     EstVisaUtilisable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstVisaUtilisable
        {
            get
            {
                return this.GetValue(EstVisaUtilisableProperty);
            }
            set
            {
                this.SetValue(EstVisaUtilisableProperty, value);
            }
        }

        /// <summary>
        ///     EcranId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? EcranId
        {
            get
            {
                return this.GetValue(EcranIdProperty);
            }
            set
            {
                this.SetValue(EcranIdProperty, value);
            }
        }

        /// <summary>
        ///     TypeEcran
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeEcran? TypeEcran
        {
            get
            {
                return this.GetValue(TypeEcranProperty);
            }
            set
            {
                this.SetValue(TypeEcranProperty, value);
            }
        }

        /// <summary>
        ///     Formule
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public NoeudView Formule
        {
            get
            {
                return this.GetValue(FormuleProperty);
            }
        }

        /// <summary>
        ///     EstUtilisableGestion
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtilisableGestion
        {
            get
            {
                return this.GetValue(EstUtilisableGestionProperty);
            }
            set
            {
                this.SetValue(EstUtilisableGestionProperty, value);
            }
        }

        /// <summary>
        ///     EstUtilisableExtraComptable
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtilisableExtraComptable
        {
            get
            {
                return this.GetValue(EstUtilisableExtraComptableProperty);
            }
            set
            {
                this.SetValue(EstUtilisableExtraComptableProperty, value);
            }
        }

        /// <summary>
        ///     EstUtilisableSituations
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtilisableSituations
        {
            get
            {
                return this.GetValue(EstUtilisableSituationsProperty);
            }
            set
            {
                this.SetValue(EstUtilisableSituationsProperty, value);
            }
        }

        /// <summary>
        ///     EstUtilisableExercicesPartiels
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtilisableExercicesPartiels
        {
            get
            {
                return this.GetValue(EstUtilisableExercicesPartielsProperty);
            }
            set
            {
                this.SetValue(EstUtilisableExercicesPartielsProperty, value);
            }
        }

        /// <summary>
        ///     EstUtilisableN1Actif
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtilisableN1Actif
        {
            get
            {
                return this.GetValue(EstUtilisableN1ActifProperty);
            }
            set
            {
                this.SetValue(EstUtilisableN1ActifProperty, value);
            }
        }

        /// <summary>
        ///     EstUtilisableProratisation
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUtilisableProratisation
        {
            get
            {
                return this.GetValue(EstUtilisableProratisationProperty);
            }
            set
            {
                this.SetValue(EstUtilisableProratisationProperty, value);
            }
        }

        #endregion

        #region Constructeurs

        public ArbreView()
            : base()
        {
        }

        #endregion

        #region Méthodes

        public string TitreNonTague
        {
            get { return ArbreProcessRules.SupprimerTagSurChaine(Titre); }
        }

        #endregion
    }
}
