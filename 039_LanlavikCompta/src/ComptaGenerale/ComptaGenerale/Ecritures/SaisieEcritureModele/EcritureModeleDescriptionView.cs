using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele
{
    /// <summary>
    /// Classe de description de des écritures de modèle dans la  bdd
    /// </summary>
    public class EcritureModeleDescriptionView : EntityViewBase<EcritureModeleDescription>
    {
        #region Descripteurs de propriétés

        public static readonly ViewValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, bool> AjoutDepuisSaisieProperty;
        public static readonly ViewCommandProperty<EcritureModeleDescriptionView> AfficherLooupCodesCommandProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcritureModeleDescription, EcritureModeleDescriptionView> EcritureModeleDescriptionViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModeleCategorie, EcritureModeleCategorieView> CategorieProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, string> CodeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModele, EcritureModeleView> EcritureLieeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, Guid> IdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, Guid> IdDossierProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, int?> JourEcheance1Property;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, int?> JourEcheance2Property;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, string> LibelleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, PeriodiciteEcritureModele> PeriodiciteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, DateTime?> ProchaineEcheanceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, bool?> RepriseMontantsProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, int?> IdDomaineProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, bool?> DisposeEcritureLieeProperty;

        #endregion

        #region Constructeur statique
        //========================================================================================
        static EcritureModeleDescriptionView()
        {
            AjoutDepuisSaisieProperty = new ViewValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, bool>("AjoutDepuisSaisie");

            AfficherLooupCodesCommandProperty = new ViewCommandProperty<EcritureModeleDescriptionView>(
                "AfficherLooupCodesCommand",
                AfficherLooupCodesCommandProperty_Execute);

            EcritureModeleDescriptionViewInstance = new EntityInstanceProperty<EcritureModeleDescription, EcritureModeleDescriptionView>();
            CategorieProperty = new EntityReferenceProperty<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModeleCategorie, EcritureModeleCategorieView>("Categorie");
            CodeProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, string>("Code");
            EcritureLieeProperty = new EntityReferenceProperty<EcritureModeleDescription, EcritureModeleDescriptionView, EcritureModele, EcritureModeleView>("EcritureLiee");
            IdProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, Guid>("Id");
            IdDossierProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, Guid>("IdDossier");
            JourEcheance1Property = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, int?>("JourEcheance1");
            JourEcheance2Property = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, int?>("JourEcheance2");
            LibelleProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, string>("Libelle");
            PeriodiciteProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, PeriodiciteEcritureModele>("Periodicite");
            ProchaineEcheanceProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, DateTime?>("ProchaineEcheance");
            RepriseMontantsProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, bool?>("RepriseMontants");
            IdDomaineProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, int?>("IdDomaine");
            DisposeEcritureLieeProperty = new EntityValueProperty<EcritureModeleDescription, EcritureModeleDescriptionView, bool?>("DisposeEcritureLiee");

            EcritureModeleDescriptionViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<EcritureModeleDescription, EcritureModeleDescriptionView>>(EcritureModeleDescriptionViewInstance_SetDefaultValues);
            EcritureModeleDescriptionViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<EcritureModeleDescription, EcritureModeleDescriptionView>>(ModeleEcritureViewInstance_Validating);
            PeriodiciteProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EcritureModeleDescription, EcritureModeleDescriptionView, PeriodiciteEcritureModele>>(PeriodiciteProperty_Changed);

            //== Lookup de catégories filtrées sur le dossier
            CategorieModeleEcriLookupModule.LookupEvents[EcritureModeleCategorieView.LibelleProperty].Initialize += new EventHandler<InitializeLookupModuleEventArgs<ParamsEcriModeleCategorie>>(EcritureModeleDescriptionView_Initialize);

            ((ValuePropertyDescriptor<EcritureModeleDescription, EcritureModeleDescriptionView, string>)CodeProperty).MaxLength = 6;
            ((ValuePropertyDescriptor<EcritureModeleDescription, EcritureModeleDescriptionView, string>)LibelleProperty).MaxLength = 80;
            ((ValuePropertyDescriptor<EcritureModeleDescription, EcritureModeleDescriptionView, int?>)JourEcheance1Property).MinValue = 1;
            ((ValuePropertyDescriptor<EcritureModeleDescription, EcritureModeleDescriptionView, int?>)JourEcheance1Property).MaxValue = 31;
            ((ValuePropertyDescriptor<EcritureModeleDescription, EcritureModeleDescriptionView, int?>)JourEcheance2Property).MinValue = 1;
            ((ValuePropertyDescriptor<EcritureModeleDescription, EcritureModeleDescriptionView, int?>)JourEcheance2Property).MaxValue = 31;
        }
        #endregion

        #region Constructeur
        //========================================================================================
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public EcritureModeleDescriptionView() {}

        #endregion

        #region Evénements d'initialisation

        //========================================================================================
        private static void EcritureModeleDescriptionView_Initialize(object sender, InitializeLookupModuleEventArgs<ParamsEcriModeleCategorie> e)
        {
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
        }

        //========================================================================================
        private static void EcritureModeleDescriptionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EcritureModeleDescription, EcritureModeleDescriptionView> e)
        {
            EcritureModeleCategorie categorie = new EcritureModeleCategorie();
            categorie.IdDossier = EntreeComptaUIContext.DefaultContext.DossierId;
            categorie.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.CreationEcritureModeleForm.Aucune");
            e.NewEntity.Categorie = categorie;
            e.NewEntity.Periodicite = PeriodiciteEcritureModele.UneFois;
            e.NewEntity.IdDossier = EntreeComptaUIContext.DefaultContext.DossierId;
            e.IsRecordable = true;
        }

        //========================================================================================
        private static void PeriodiciteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcritureModeleDescription, EcritureModeleDescriptionView, PeriodiciteEcritureModele> e)
        {
            PeriodiciteEcritureModele periodicite = e.CurrentValue;
            switch (periodicite)
            {
                case PeriodiciteEcritureModele.UneFois:
                    e.EntityView.ProchaineEcheance = null;
                    e.EntityView.JourEcheance1 = null;
                    e.EntityView.JourEcheance2 = null;
                    break;
                case PeriodiciteEcritureModele.Mensuelle:
                case PeriodiciteEcritureModele.Trimestrielle:
                    e.EntityView.JourEcheance1 = null;
                    e.EntityView.JourEcheance2 = null;
                    break;
                case PeriodiciteEcritureModele.Bimensuelle:
                    e.EntityView.JourEcheance1 = e.EntityView.JourEcheance1 ?? 1;
                    e.EntityView.JourEcheance2 = e.EntityView.JourEcheance2 ?? 1;
                    break;
                default:
                    e.EntityView.JourEcheance1 = e.EntityView.JourEcheance1 ?? 1;
                    e.EntityView.JourEcheance2 = null;
                    break;
            }
        }

        //========================================================================================
        private static void ModeleEcritureViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EcritureModeleDescription, EcritureModeleDescriptionView> e)
        {
            BusinessResult businessResult = ModeleEcritureRules.ValiderModeleEcriture(e.EntityView.UpdatingEntity, new FournisseurDonneesEcritureModele());

            if (e.EntityView.AjoutDepuisSaisie)
            {
                businessResult.Clear(BusinessErrorKindsCompta.Ecriture.ModeleEcriCodeExiste);
            }
            e.BusinessResult.Merge(businessResult);
        }

        #endregion

        #region Attributs readonly

        /// <summary>
        /// Propriété virtuelle ajoutée pour concansser les libéllés du code et du libellé lors de
        /// l'affichage dans le lookup.
        /// </summary>
        [DependOn("Code")]
        [DependOn("Libelle")]
        public string CodeLibelle
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(this.Code);
                if(!string.IsNullOrEmpty(this.Libelle))
                {
                    sb.Append(" - ");
                    sb.Append(this.Libelle);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Affecte la maj du message de alerte concernant l'écriture liée
        /// </summary>
        [DependOn("IsAdding")]
        [DependOn("DisposeEcritureLiee")]
        public RightType AfficherAlerteMessageEcritureLiee
        {
            get
            {
                // Si le modèle possède une écriture liée et que cette écriture liée a bien été retrouvée
                // On retourne InvisibleAndUnused pour cacher l'alerte
                if (this.IsAdding || DescDisposeEcritureLiee)
                    return RightType.Hidden;
                else
                    // Le cas inverse, le modèle possède bien une écriture liée mais elle n'a pas été retrouvée
                    // On retourne NoRights pour afficher l'alerte
                    return RightType.None;
            }
        }

        /// <summary>
        /// Affecte la visibilité du bouton "Créer une écriture"
        /// </summary>
        [DependOn("IsAdding")]
        public RightType AfficherBoutonEcriture
        {
            get
            {
                return (this.IsAdding) ? RightType.Hidden : RightType.None;
            }
        }

        /// <summary>
        /// Affecte le nom d'icône à afficher lorsque le modèle possède une écriture liée alors que cette écriture liée n'a pas été retrouvée
        /// </summary>
        [DependOn("DisposeEcritureLiee")]
        public string AfficherAlerteIconeEcritureLiee
        {
            get
            {
                return (!DescDisposeEcritureLiee) ? "IconeAlerte3" : null;
            }
        }

        /// <summary>
        /// Affecte le texte à afficher lorsque le modèle possède une écriture liée alors que cette écriture liée n'a pas été retrouvée
        /// </summary>
        [DependOn("DisposeEcritureLiee")]
        public string AfficherAlerteTooltipEcritureLiee
        {
            get
            {
                return (!DescDisposeEcritureLiee) ? ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModeleForm.ModeleSansEcriture") : null;
            }
        }
        
        /// <summary>
        /// Récupère si on dispose l'écriture liée ou pas
        /// </summary>
        private bool DescDisposeEcritureLiee
        {
            get
            {
                return (this.DisposeEcritureLiee.HasValue) ? this.DisposeEcritureLiee.Value : false;
            }
        }

        /// <summary>
        /// Affecte l'état de la prochaine échéance
        /// </summary>
        [DependOn("Periodicite")]
        public RightType ProchaineEcheanceModifiable
        {
            get
            {
                switch (this.Periodicite)
                {
                    case PeriodiciteEcritureModele.UneFois:
                        return RightType.Hidden;
                    default:
                        return RightType.None;
                }
            }
        }

        /// <summary>
        /// Affecte l'état de l'échéance
        /// </summary>
        [DependOn("Periodicite")]
        public RightType PremierJourEcheanceModifiable
        {
            get
            {
                return (this.CachePremierJourEcheance) ? RightType.Hidden : RightType.None;
            }
        }
       
        /// <summary>
        /// Affecte la visibilité du premier jour d'échéance
        /// </summary>
        private bool CachePremierJourEcheance
        {
            get
            {
                return (this.Periodicite == PeriodiciteEcritureModele.UneFois ||
                        this.Periodicite == PeriodiciteEcritureModele.Mensuelle ||
                        this.Periodicite == PeriodiciteEcritureModele.Trimestrielle);
            }
        }

        /// <summary>
        /// Affecte l'état de l'échéance
        /// </summary>
        [DependOn("Periodicite")]
        public RightType SecondJourEcheanceModifiable
        {
            get
            {
                return (this.CacheSecondJourEcheance) ? RightType.None : RightType.Hidden;
            }
        }
        
        /// <summary>
        /// Affecte la visibilité du SecondJourEcheance d'échéance
        /// </summary>
        private bool CacheSecondJourEcheance
        {
            get
            {
                return (this.Periodicite == PeriodiciteEcritureModele.Bimensuelle);
            }
        }
        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Lie l'écriture au modèle créé et synchronise le flag de suppression de l'écriture
        /// liée lorsque l'écriture est réellement liée
        /// </summary>
        /// <param name="ecriModele"></param>
        public void LierEcriture(EcritureModele ecriModele)
        {
            ecriModele.DescriptionId = this.Entity.Id;
            this.BeginEdit();
            this.SetValueWithoutEdit(EcritureLieeProperty, ecriModele);

            // Afin de pouvoir pousser à la main le DisposeEcritureLiee à true après avoir lié l'écriture
            // au modèle, il faut forcer la valeur à false puis à true afin de déclencher l'évènement changed
            this.DisposeEcritureLiee = false;
            this.DisposeEcritureLiee = true;
        }

        #endregion

        #region AjoutDepuisSaisie 

        /// <summary>
        /// Propriété d'informant l'ajout d'un modele au moment de la saisie
        /// </summary>
        public bool AjoutDepuisSaisie
        {
            get
            {
                return this.GetValue(AjoutDepuisSaisieProperty);
            }
            set
            {
                this.SetValue(AjoutDepuisSaisieProperty, value);
            }
        }

        #endregion

        #region AfficherLookupCodes

        /// <summary>
        /// Affiche le lookup des codes de modèles dans le cadre de la saisie
        /// </summary>
        [DependOn("AjoutDepuisSaisie")]
        public ButtonKinds AfficherLookupCodes
        {
            get
            {
                return (this.AjoutDepuisSaisie) ? ButtonKinds.Complement : ButtonKinds.None;
            }
        }

        #endregion

        #region AfficherLooupCodesCommand 

        /// <summary>
        /// Commande associée au bouton nécessitant la fonctionnalité de lookup des codes de modèles dans le cadre de la saisie
        /// </summary>
        public ViewCommand AfficherLooupCodesCommand
        {
            get
            {
                return this.GetValue(AfficherLooupCodesCommandProperty);
            }
        }

        /// <summary>
        /// Evènement de la commande AfficherLooupCodes
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The ViewCommandExecutedEventArgs&lt;EcritureModeleDescriptionView&gt; instance containing the event data.</param>
        private static void AfficherLooupCodesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<EcritureModeleDescriptionView> e)
        {
            LookupHelper lh = LookupHelper.CreateHelper();
            lh.KindId = "CO.Ecritures.ModeleEcriCodeLookupKind";
            lh.IsMultiSelection = false;
            lh.SelectedKeys = new List<string>();
            if (lh.ShowDialog() == DialogResult.OK && lh.SelectedKeys.Count > 0)
            {
                string codeModele = ((List<string>)lh.SelectedKeys).First();
                e.EntityView.Code = codeModele;
            }

        }

        #endregion

        #region Propriétés de l'entité

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EcritureModeleCategorieView Categorie
        {
            get
            {
                return this.GetValue<EcritureModeleCategorieView>(CategorieProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue<string>(CodeProperty);
            }
            set
            {
                this.SetValue<string>(CodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EcritureModeleView EcritureLiee
        {
            get
            {
                return this.GetValue<EcritureModeleView>(EcritureLieeProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return this.GetValue<Guid>(IdProperty);
            }
            set
            {
                this.SetValue<Guid>(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdDossier
        {
            get
            {
                return this.GetValue<Guid>(IdDossierProperty);
            }
            set
            {
                this.SetValue<Guid>(IdDossierProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? JourEcheance1
        {
            get
            {
                return this.GetValue<int?>(JourEcheance1Property);
            }
            set
            {
                this.SetValue<int?>(JourEcheance1Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? JourEcheance2
        {
            get
            {
                return this.GetValue<int?>(JourEcheance2Property);
            }
            set
            {
                this.SetValue<int?>(JourEcheance2Property, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                this.SetValue<string>(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PeriodiciteEcritureModele Periodicite
        {
            get
            {
                return this.GetValue<PeriodiciteEcritureModele>(PeriodiciteProperty);
            }
            set
            {
                this.SetValue<PeriodiciteEcritureModele>(PeriodiciteProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? ProchaineEcheance
        {
            get
            {
                return this.GetValue<DateTime?>(ProchaineEcheanceProperty);
            }
            set
            {
                this.SetValue<DateTime?>(ProchaineEcheanceProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? RepriseMontants
        {
            get
            {
                return this.GetValue<bool?>(RepriseMontantsProperty);
            }
            set
            {
                this.SetValue<bool?>(RepriseMontantsProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? IdDomaine
        {
            get
            {
                return this.GetValue<int?>(IdDomaineProperty);
            }
            set
            {
                this.SetValue<int?>(IdDomaineProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? DisposeEcritureLiee
        {
            get
            {
                return this.GetValue<bool?>(DisposeEcritureLieeProperty);
            }
            set
            {
                this.SetValue<bool?>(DisposeEcritureLieeProperty, value);
            }
        }

        #endregion

    }




}
