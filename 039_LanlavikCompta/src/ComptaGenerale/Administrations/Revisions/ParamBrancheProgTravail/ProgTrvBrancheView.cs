namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Themes;

    /// <summary>
    /// Classe View de l'entité ProgTrvBranche
    /// </summary>
    public class ProgTrvBrancheView : EntityViewBase<ProgTrvBranche>
    {
        /// <summary>
        /// DroitModificationCptVises property
        /// </summary>
        public static readonly ViewValueProperty<ProgTrvBrancheView, RightType> DroitModificationCptVisesProperty = new ViewValueProperty<ProgTrvBrancheView, RightType>("DroitModificationCptVises");

        /// <summary>
        /// Deplie property
        /// </summary>
        public static readonly ViewValueProperty<ProgTrvBrancheView, bool> DeplieProperty = new ViewValueProperty<ProgTrvBrancheView, bool>("Deplie");

        /// <summary>
        /// Instance property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvBranche, ProgTrvBrancheView> ProgTrvBrancheViewInstance = new EntityInstanceProperty<ProgTrvBranche, ProgTrvBrancheView>();

        /// <summary>
        /// IdFonctionnelParent property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid?> IdFonctionnelParentProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid?>("IdFonctionnelParent");

        /// <summary>
        /// IdFonctionnelPrecedent property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid?> IdFonctionnelPrecedentProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid?>("IdFonctionnelPrecedent");

        /// <summary>
        /// IdFonctionnel property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid> IdFonctionnelProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid>("IdFonctionnel");

        /// <summary>
        /// DomaineId property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, int?> DomaineIdProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, int?>("DomaineId");

        /// <summary>
        /// Id property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid> IdProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid>("Id");

        /// <summary>
        /// PerimetreId property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid> PerimetreIdProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid>("PerimetreId");

        /// <summary>
        /// ProgTrvVersionId property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid> ProgTrvVersionIdProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, Guid>("ProgTrvVersionId");

        /// <summary>
        /// CaracteristiquesBranche property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ProgTrvBranche, ProgTrvBrancheView, ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView> CaracteristiquesBrancheProperty = new EntityReferenceProperty<ProgTrvBranche, ProgTrvBrancheView, ProgTrvBrancheCaracteristique, ProgTrvBrancheCaracteristiqueView>("CaracteristiquesBranche");

        /// <summary>
        /// TypeBranche property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, ProgTrvBrancheType> TypeBrancheProperty = new EntityValueProperty<ProgTrvBranche, ProgTrvBrancheView, ProgTrvBrancheType>("TypeBranche");

        /// <summary>
        /// Initialise les abonnements statiques de la vue.
        /// </summary>
        static ProgTrvBrancheView()
        {
            ProgTrvBrancheViewInstance.Validating += ProgTrvBrancheViewInstance_Validating;
            ProgTrvBrancheViewInstance.Initialized += ProgTrvBrancheViewInstance_Initialized;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ProgTrvBrancheView"/>.
        /// </summary>
        public ProgTrvBrancheView()
        {
            ProgTrvBrancheCaracteristiqueView.IntervalleCompteProperty.DeleteItems += this.IntervalleCompteProperty_DeleteItems;
            ProgTrvBrancheCaracteristiqueView.IntervalleCompteProperty.AddItem += this.IntervalleCompteProperty_AddItem;
            ProgTrvBrancheIntervCptView.CptFinProperty.Changed += this.CptProperty_Changed;
            ProgTrvBrancheIntervCptView.CptDebutProperty.Changed += this.CptProperty_Changed;
        }

        /// <summary>
        /// Validation métier pour les branches
        /// </summary>
        /// <param name="sender">L'objet sender</param>
        /// <param name="e">EntityInstancePropertyValidatingEventArgs</param>
        private static void ProgTrvBrancheViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ProgTrvBranche, ProgTrvBrancheView> e)
        {
            // contrôle branche hors périmètre c'est à dire hors phase de contrôle
            e.BusinessResult.Merge(ProgTravailRules.ControlerBranche(e.EntityView.UpdatingEntity.CaracteristiquesBranche.Code, e.EntityView.UpdatingEntity.CaracteristiquesBranche.Libelle, () => e.EntityView.CaracteristiquesBranche.Code, () => e.EntityView.CaracteristiquesBranche.Libelle));

            // contrôle saisie condition
            e.BusinessResult.Merge(ProgTravailRules.ControlerSaisieCondition(e.EntityView.UpdatingEntity));
        }

        /// <summary>
        /// Gets la vue des caractéristiques de la branche.
        /// </summary>
        /// <value>La vue des caractéristiques de la branche.</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProgTrvBrancheCaracteristiqueView CaracteristiquesBranche
        {
            get { return this.GetValue(CaracteristiquesBrancheProperty); }
        }

        /// <summary>
        /// Les initialisations spécifiques d'une vue, en fonction du module
        /// </summary>
        /// <param name="sender">L'objet sender</param>
        /// <param name="e">EntityInstancePropertyInitializedEventArgs</param>
        private static void ProgTrvBrancheViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ProgTrvBranche, ProgTrvBrancheView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            if (e.EntityView.CaracteristiquesBranche != null && e.EntityView.CaracteristiquesBranche.IntervalleCompte != null && e.EntityView.CaracteristiquesBranche.IntervalleCompte.IsEmpty)
            {
                e.EntityView.DroitModificationCptVises = RightType.ReadOnly;
            }
            else
            {
                e.EntityView.DroitModificationCptVises = RightType.Update;
            }
        }

        /// <summary>
        /// Type de la Branche
        /// </summary>
        /// <value>Type de la Branche</value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ProgTrvBrancheType TypeBranche
        {
            get { return this.GetValue(TypeBrancheProperty); }
            set { this.SetValue(TypeBrancheProperty, value); }
        }
        
        /// <summary>
        /// Visibilité des boutons Dictionnaires
        /// </summary>
        public System.Windows.Visibility VisibiliteDictionnaires
        {
            get
            {
                if (this.TypeBranche == ProgTrvBrancheType.Cycle)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Cette propriété permet de savoir si les propriétés doivent être affichées ou non.
        /// </summary>
        /// <example>Sur un type de branche Propriétés, on n'a pas de propriété</example>
        public bool EstVisibleProprietes
        {
            get { return Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailRules.PeutGererProprietes(this.TypeBranche); }
        }

        /// <summary>
        /// Cette propriété permet de savoir si la supervision peut être gérée pour le type de la branche.
        /// </summary>
        public bool EstVisibleSupervision
        {
            get { return ProgTravailRules.PeutGererSupervision(this.TypeBranche); }
        }

        /// <summary>
        /// Les propriétés générales
        /// </summary>
        public System.Windows.Visibility VisibiliteProprieteGenerale
        {
            get
            {
                if (!this.TypeBranche.Equals(ProgTrvBrancheType.Edition))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visibilité de la partie Edition 
        /// </summary>
        public Visibility VisibiliteProprieteEdition
        {
            get
            {
                if (this.TypeBranche.Equals(ProgTrvBrancheType.Edition)
                    && this.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille.Equals(TypeFeuilTrv.Edition))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visibilité de la partie Tableur
        /// </summary>
        public Visibility VisibiliteProprieteTableur
        {
            get
            {
                if (this.TypeBranche.Equals(ProgTrvBrancheType.Edition)
                    && this.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille.Equals(TypeFeuilTrv.Tableur))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

            /// <summary>
        /// Cette propriété permet de savoir si l'icone permettant de lancer une reprise des comptes sur cycle est affichée;
        /// </summary>
        public bool EstVisibleReprendreComptesCycle
        {
            get
            {
                ParamBrancheProgTravailModule module = (ParamBrancheProgTravailModule)this.Module;
                return ProgTravailRules.PeutAfficherReprendreCompteCycle(this.TypeBranche) && module.DroitModificationCaracteristiques == RightType.Update;
            }
        }

        /// <summary>
        /// Cette propriété permet de savoir si l'icone permettant de lancer une reprise des comptes sur chapitre est affichée;
        /// </summary>
        public bool EstVisibleReprendreComptesChapitre
        {
            get
            {
                ParamBrancheProgTravailModule module = (ParamBrancheProgTravailModule)this.Module;
                return ProgTravailRules.PeutAfficherReprendreCompteChapitre(this.TypeBranche) && module.DroitModificationCaracteristiques == RightType.Update;
            }
        }

        /// <summary>
        /// Cette propriété permet de savoir si l'icone permettant de lancer l'affichage de tous les comptes est visible;
        /// </summary>
        public bool EstVisibleAfficherTousCompte
        {
            get
            {
                return ProgTravailRules.PeutAfficherTousCompte(this.TypeBranche);
            }
        }

        /// <summary>
        /// Permet de savoir si l'association des comptes orphelins est visible (ou non)
        /// </summary>
        public bool EstVisibleAssocierOrphelins
        {
            get
            {
                return Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailRules.PeutAssocierOrphelins(this.TypeBranche);
            }
        }

        /// <summary>
        /// Cette propriété permet d'afficher le libellé des comptes orphelins accordingement au type de la branche en Cycle ou chapitre.
        /// </summary>
        public string LibelleAssocierOrphelins
        {
            get
            {
                if (this.TypeBranche == ProgTrvBrancheType.Cycle)
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.AssocierOrphelinsCycle");
                }
                else
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.AssocierOrphelinsChapitre");
                }
            }
        }

        /// <summary>
        /// Gets a value du TypeBranche(Cycle , Chapitre, Question et fentilTrv) pour permettre d'afficher la couleur de la branche.
        /// </summary>
        /// <value>Est ce qu'on affiche la couleur du type de la branche ou non.</value>
        public bool EstVisibleCouleur
        {
            get
            {
                return Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailRules.PeutGererCouleur(this.TypeBranche);
            }
        }

        /// <summary>
        /// Cette propriété permet d'afficher les boutons ajout de question en focntion des types des branches
        /// </summary>
        public Visibility VisibiliteAjoutQuestion
        {
            get
            {
                return ProgTravailUIRules.VisibiliteAjoutQuestion(this.TypeBranche);
            }
        }

        /// <summary>
        /// Cette propriété permet d'afficher les boutons ajout de feuille de travail en focntion des types des branches
        /// </summary>
        public Visibility VisibiliteAjoutFeuilTrv
        {
            get
            {
                return ProgTravailUIRules.VisibiliteAjoutFeuilTrv(this.TypeBranche);
            }
        }

        /// <summary>
        /// Cette propriété permet d'afficher les boutons ajout de chapitre en focntion des types des branches
        /// </summary>
        public Visibility VisibiliteAjoutChapitre
        {
            get
            {
                return ProgTravailUIRules.VisibiliteAjoutChapitre(this.TypeBranche);
            }
        }

        /// <summary>
        /// Gets a value indicating whether permet d'afficher le bloc contrôle
        /// </summary>
        public Visibility VisibiliteBlocControle
        {
            get
            {
                if (ProgTravailRules.EstVisibleBlocControle(this.TypeBranche))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets a value indicating whether permet d'afficher le bloc visibilité
        /// </summary>
        public Visibility VisibiliteBlocVisibilite
        {
            get
            {
                if (this.TypeBranche != ProgTrvBrancheType.Cycle)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets a value indicating whether permet d'afficher le bloc visa manuel
        /// </summary>
        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence")]
        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifCtrlBloquant")]
        public Visibility VisibiliteBlocVisaManuel
        {
            get
            {
                if (ProgTravailRules.EstVisibleBlocVisaManuel(this.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence.Value, this.CaracteristiquesBranche.Proprietes.EstActifCtrlBloquant.Value))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets a value indicating whether permet de contrôles la modification du Visa automatique :
        /// </summary>
        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto")]
        public RightType DroitModificationVisaAutomatique
        {
            get
            {
                if (this.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto.HasValue && this.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto.Value)
                {
                    return RightType.Update;
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Gets a value indicating whether permet de contrôles la modification du Visa manuel (sous réserve) :
        /// </summary>
        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifCondiVisaManuel")]
        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit")]
        public RightType DroitModificationVisaManuel
        {
            get
            {
                if (this.CaracteristiquesBranche.Proprietes.EstActifCondiVisaManuel.HasValue && this.CaracteristiquesBranche.Proprietes.EstActifCondiVisaManuel.Value)
                {
                    if (this.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit.HasValue == false || (this.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit.HasValue && !this.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit.Value))
                    {
                        return RightType.Update;
                    }
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Gets a value indicating whether permet de contrôles la modification de la case à cocher "visa manuel interdit"
        /// </summary>
        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence")]
        public RightType DroitModificationCaseVisaManuelInterdit
        {
            get
            {
                if (((ParamBrancheProgTravailModule)this.Module).DroitModificationCaracteristiques == RightType.ReadOnly || (this.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence.HasValue && this.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence.Value))
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Gets a value indicating whether permet de contrôles la modification de la case à cocher "visa manuel"
        /// </summary>
        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit")]
        public RightType DroitModificationCaseVisaManuel
        {
            get
            {
                if (((ParamBrancheProgTravailModule)this.Module).DroitModificationCaracteristiques == RightType.ReadOnly || (this.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit.HasValue && this.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit.Value))
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence")]
        public RightType DroitModificationSiCtrlCoherenceActif
        {
            get
            {
                if (((ParamBrancheProgTravailModule)this.Module).DroitModificationCaracteristiques == RightType.Update)
                {
                    if (this.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence.HasValue)
                    {
                        if (this.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence.Value)
                        {
                            return RightType.Update;
                        }
                    }
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Gets ou sets indicateur pour savoir si l'on modifie les comptes cyclés
        /// </summary>
        public RightType DroitModificationCptVises
        {
            get
            {
                return this.GetValue(DroitModificationCptVisesProperty);
            }

            set
            {
                this.SetValue(DroitModificationCptVisesProperty, value);
            }
        }

        /// <summary>
        /// Gets la liste triée des branches enfant de la branche.
        /// </summary>
        public IEnumerable<ProgTrvBrancheView> BranchesEnfant
        {
            get
            {
                ParamBrancheProgTravailModule module = (ParamBrancheProgTravailModule)this.Module;

                if (module.EstListeEnfantVide(this))
                {
                    IEnumerable<ProgTrvBrancheView> brancheEnfant = from x in module.CurrentItems where GuidHelper.IsEqual(x.IdFonctionnelParent, this.IdFonctionnel) select x;
                    ProgTrvBrancheView branchDebutListeEnfant = brancheEnfant.FirstOrDefault(x => GuidHelper.IsNullOrEmpty(x.IdFonctionnelPrecedent));
                    List<ProgTrvBrancheView> listeBrancheEnfant = new List<ProgTrvBrancheView>();
                    if (branchDebutListeEnfant != null)
                    {
                        listeBrancheEnfant.Add(branchDebutListeEnfant);
                        ProgTravailUIRules.ConstruireListeBrancheTriee(brancheEnfant, listeBrancheEnfant, branchDebutListeEnfant.IdFonctionnel);
                    }

                    module.AjouterListeEnfant(this, listeBrancheEnfant);
                }

                return module.DonnerListeEnfant(this);
            }
        }

        /// <summary>
        /// Gets ou sets flag indiquant si la branche est dépliée par l'utilisateur
        /// </summary>
        public bool Deplie
        {
            get { return this.GetValue(DeplieProperty); }
            set { this.SetValue(DeplieProperty, value); }
        }

        /// <summary>
        /// Donnée l'icone en fonction des problématiques de supervision ou de grillage sinon on donne l'icone du type de la branche.
        /// </summary>
        public ImageSource Icone
        {
            get
            {
                string iconeherit = string.Empty;

                switch (this.TypeBranche)
                {
                    case ProgTrvBrancheType.Question:
                        iconeherit = "IconeLivreFermeRose";
                        break;
                    case ProgTrvBrancheType.Cycle:
                        iconeherit = "IconeCycle";
                        break;
                    case ProgTrvBrancheType.Chapitre:
                        ParamBrancheProgTravailModule module = (ParamBrancheProgTravailModule)this.Module;
                        ProgTrvBrancheView brancheCycle = module.CurrentItems.FirstOrDefault(x => GuidHelper.IsEqual(x.IdFonctionnel, this.IdFonctionnelParent));
                        if (brancheCycle.CaracteristiquesBranche.Proprietes.EstSupervision.HasValue == true && brancheCycle.CaracteristiquesBranche.Proprietes.EstSupervision.Value == true)
                        {
                            iconeherit = "IconeStyloPlume";
                        }
                        else
                        {
                            iconeherit = "IconeQuestion";
                        }

                        break;
                    case ProgTrvBrancheType.Edition:
                        if (this.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille.Equals(TypeFeuilTrv.Tableur))
                        {
                            iconeherit = "IconeTableau";
                        }
                        else
                        {
                            iconeherit = "IconeImprimer";
                        }

                        break;
                    default:
                        iconeherit = string.Empty;
                        break;
                }

                return (ImageSource)ThemeHelper.FindResource(iconeherit);
            }
        }

        /// <summary>
        /// Libelle TypeBranche à l'affichage
        /// </summary>
        public string LibelleTypeBranche
        {
            get
            {
                if (!this.TypeBranche.Equals(ProgTrvBrancheType.Edition))
                {
                    return EnumHelper.GetResourceString(this.TypeBranche);
                }
                else
                {
                    return EnumHelper.GetResourceString(this.TypeBranche) + " " + EnumHelper.GetResourceString(this.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille);
                }
            }
        }

        /// <summary>
        /// Gets La propriété LibelleBlocVisaAuto du bloc visa  automatique de la branche en fonction de la case à cocher Afficher erreurs et pièces non validée.
        /// </summary>
        [DependOnAttribute("CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence")]
        public string LibelleBlocVisaAuto
        {
            get
            {
                return ApplicationResources.Instance.GetString(ProgTravailRules.DonnerLibelleBlocVisaAuto(this.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence.Value));
            }
        }

        /// <summary>
        /// Cette propriété permet d'afficher le libellé de la branche
        /// </summary>
        [DependOnAttribute("CaracteristiquesBranche.Code")]
        [DependOnAttribute("CaracteristiquesBranche.Libelle")]
        public string LibelleAffichage
        {
            get
            {
                return this.CaracteristiquesBranche.Code + " - " + this.CaracteristiquesBranche.Libelle;
            }
        }

        /// <summary>
        /// Identifiant fonctionnel de la branche parente
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? IdFonctionnelParent
        {
            get { return this.GetValue(IdFonctionnelParentProperty); }
            set { this.SetValue(IdFonctionnelParentProperty, value); }
        }

        /// <summary>
        /// Identifiant fonctionnel de la branche précédente
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? IdFonctionnelPrecedent
        {
            get { return this.GetValue(IdFonctionnelPrecedentProperty); }
            set { this.SetValue(IdFonctionnelPrecedentProperty, value); }
        }

        /// <summary>
        /// Identifiant fonctionnel de la branche
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdFonctionnel
        {
            get { return this.GetValue(IdFonctionnelProperty); }
            set { this.SetValue(IdFonctionnelProperty, value); }
        }

        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get { return this.GetValue(DomaineIdProperty); }
            set { this.SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Identifiant de la branche
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Identifiant du périmètre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return this.GetValue(PerimetreIdProperty); }
            set { this.SetValue(PerimetreIdProperty, value); }
        }

        /// <summary>
        /// Identifiant de la version du programme de travail
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ProgTrvVersionId
        {
            get { return this.GetValue(ProgTrvVersionIdProperty); }
            set { this.SetValue(ProgTrvVersionIdProperty, value); }
        }

        /// <summary>
        /// Handler de suppression d'éléments de la liste des intervalles de comptes.
        /// </summary>
        /// <param name="sender">Origin of the event</param>
        /// <param name="e">EventArgs fournissant les informations nécessaires pour implémenter le traitement.</param>
        private void IntervalleCompteProperty_DeleteItems(object sender, DeleteItemsEventArgs<ProgTrvBrancheIntervCptView> e)
        {
            if (this.CaracteristiquesBranche.IntervalleCompte.IsEmpty || (this.CaracteristiquesBranche.IntervalleCompte.Count == 1 && string.IsNullOrEmpty((this.CaracteristiquesBranche.IntervalleCompte)[0].CptDebut)))
            {
                this.CaracteristiquesBranche.ConditionVisaAutomatique.BeginEdit();
                this.CaracteristiquesBranche.ConditionVisaAutomatique.EstActifCptVises = false;
                this.CaracteristiquesBranche.ConditionVisaManuel.BeginEdit();
                this.CaracteristiquesBranche.ConditionVisaManuel.EstActifCptVises = false;
                this.DroitModificationCptVises = RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Changed handler des comptes de début et de fin des intervalles de comptes.
        /// </summary>
        /// <param name="sender">Origin of the event</param>
        /// <param name="e">EventArgs fournissant les informations nécessaires pour implémenter le traitement.</param>
        private void CptProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProgTrvBrancheIntervCpt, ProgTrvBrancheIntervCptView, string> e)
        {
            ParamBrancheProgTravailModule module = (ParamBrancheProgTravailModule)e.EntityView.Module;
            if (module.DroitModificationCaracteristiques != RightType.ReadOnly && this.CaracteristiquesBranche != null && this.CaracteristiquesBranche.IntervalleCompte != null && !this.CaracteristiquesBranche.IntervalleCompte.IsEmpty)
            {
                if (!string.IsNullOrEmpty(this.CaracteristiquesBranche.IntervalleCompte[0].CptDebut) && !string.IsNullOrEmpty(this.CaracteristiquesBranche.IntervalleCompte[0].CptFin))
                {
                    this.DroitModificationCptVises = RightType.Update;
                }
            }
            else
            {
                this.DroitModificationCptVises = RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Event Handler : Ajout d'un intervalle compte plages.
        /// </summary>
        /// <param name="sender">Origin of the event</param>
        /// <param name="e">EventArgs fournissant les informations nécessaires pour implémenter le traitement.</param>
        private void IntervalleCompteProperty_AddItem(object sender, AddItemEventArgs<ProgTrvBrancheIntervCptView> e)
        {
            if (!this.CaracteristiquesBranche.IntervalleCompte.IsEmpty && !string.IsNullOrEmpty(this.CaracteristiquesBranche.IntervalleCompte[0].CptDebut) && !string.IsNullOrEmpty(this.CaracteristiquesBranche.IntervalleCompte[0].CptFin))
            {
                this.DroitModificationCptVises = RightType.Update;
            }
        }
    }
}
