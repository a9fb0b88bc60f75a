using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieFicheAnalytique;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.ComponentModel;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieCompteEmprunt
{
    /// <summary>
    /// Vue d'un Compte d'Emprunt.<br/>
    /// Cette vue reçoit les champs de l'entité CompteEmpruntSaisieVisuel. 
    /// </summary>
    public class CompteEmpruntSaisieVisuelView : EntityViewBase<CompteEmpruntSaisieVisuel>, ISortedEntityView
    {
        #region Description

        /// <summary>
        /// Propriété permettant d'afficher ou pas les valeurs par défaut des comptes du Compte d'emprunt
        /// </summary>
        public static readonly ViewValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumBooleen?> EnumGenerationEcritureProperty =
           new ViewValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumBooleen?>("EnumGenerationEcriture");

        private CompteEmpruntSaisieVisuel _lienRadical;

        /// <summary>
        /// Description de la propriété "NumeroTri"
        /// </summary>
        public static readonly ViewValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, int> NumeroTriProperty =
            new ViewValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, int>("NumeroTri");

        /// <summary>
        /// Propriété Instance d'un Compte d'Emprunt.
        /// </summary>
        public static readonly EntityInstanceProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView> CompteEmpruntSaisieVisuelViewInstance =
            new EntityInstanceProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView>();

        /// <summary>Description de la propriété "Id". </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, Guid> IdProperty =
           new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, Guid>("Id");

        /// <summary>Description de la propriété  "NiveauCompte".</summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumProvenance> NiveauCompteProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumProvenance>("NiveauCompte");

        /// <summary>Description de la propriété  "Niveau".</summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumNiveauCompte> NiveauProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumNiveauCompte>("Niveau");

        /// <summary>Description de la propriété  "Code".</summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CodeProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("Code");

        /// <summary>Description de la propriété "Libelle".</summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> LibelleProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("Libelle");

        /// <summary>Description de la propriété "GenerationEcriture".</summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, bool?> GenerationEcritureProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, bool?>("GenerationEcriture");

        /// <summary>Description de la propriété  "CategorieEmprunt".</summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumCategorieEmprunt?> CategorieEmpruntProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumCategorieEmprunt?>("CategorieEmprunt");

        /// <summary>Description de la propriété  "ModeRemboursementEmprunt".</summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumModeRemboursementEmprunt?> ModeRemboursementEmpruntProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, EnumModeRemboursementEmprunt?>("ModeRemboursementEmprunt");

        /// <summary>
        /// Description de la propriété "CompteCapital".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteCapitalProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteCapital");

        /// <summary>
        /// Description de la propriété "CompteChgeInteret".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeInteretProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeInteret");

        /// <summary>
        /// Description de la propriété "CompteChgeCAInteret".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeCAInteretProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeCAInteret");

        /// <summary>
        /// Description de la propriété "CompteChgeAPInteret".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeAPInteretProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeAPInteret");

        /// <summary>
        /// Description de la propriété "CompteChgeAssurance".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeAssuranceProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeAssurance");

        /// <summary>
        /// Description de la propriété "CompteChgeCAAssurance".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeCAAssuranceProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeCAAssurance");

        /// <summary>
        /// Description de la propriété "CompteChgeAPAssurance".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeAPAssuranceProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeAPAssurance");

        /// <summary>
        /// Description de la propriété "CompteChgeFrais".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeFraisProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeFrais");

        /// <summary>
        /// Description de la propriété "CompteChgeCAFrais".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeCAFraisProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeCAFrais");

        /// <summary>
        /// Description de la propriété "CompteChgeAPFrais".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteChgeAPFraisProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteChgeAPFrais");

        /// <summary>
        /// Description de la propriété "CompteBanque".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteBanqueProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteBanque");

        /// <summary>
        /// Description de la propriété "CompteAttente".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> CompteAttenteProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("CompteAttente");

        /// <summary>
        /// Description de la propriété "AnalytiqueCompteEmprunt".
        /// </summary>
        public static readonly EntityListProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, ParamSaisieAffectation, ParamSaisieAffectationView> AnalytiqueCompteEmpruntProperty =
           new EntityListProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, ParamSaisieAffectation, ParamSaisieAffectationView>("AnalytiqueCompteEmprunt");

        /// <summary>
        /// Description de la propriété "ParamSaisieAffectationUI".
        /// </summary>
        public static readonly EntityReferenceProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, ParamSaisieAffectationUI, ParamSaisieAffectationUIView> ParamSaisieAffectationUIProperty =
          new EntityReferenceProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, ParamSaisieAffectationUI, ParamSaisieAffectationUIView>("ParamSaisieAffectationUI");

        /// <summary>
        /// Description de la propriété "RadicalAssocie".
        /// </summary>
        public static readonly EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> RadicalAssocieProperty =
            new EntityValueProperty<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>("RadicalAssocie");

        #endregion

        #region Event

        /// <summary>
        /// Evènementt lancé lorsque les comptes de correspondances sont initialisés.
        /// </summary>
        public event EventHandler ApresRemplissageDuCompteCapital;

        #endregion

        #region Attributs

        private string _resourceLibelleEncartCaracteristiques = ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieCompteEmpruntForm.Caracteristiques");

        #endregion

        #region Accesseurs

        /// <summary>
        /// Gestionnaire du module affecté
        /// </summary>
        public CompteDataProvider CptGeneralDataProvider
        {
            get
            {
                return this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }


        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public CompteEmpruntSaisieVisuelView()
        {
            // The same handler is registered for every linked-account lookup; it tells them apart
            // through e.SourceProperty.
            CompteIntervalleLookupModule.LookupEvents[CompteAttenteProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteBanqueProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteCapitalProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeAPAssuranceProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeAPFraisProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeAPInteretProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeAssuranceProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeCAAssuranceProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeCAFraisProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeCAInteretProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeFraisProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
            CompteIntervalleLookupModule.LookupEvents[CompteChgeInteretProperty].Initialize += CompteEmpruntSaisieVisuelView_Initialize;
        }

        /// <summary>
        /// Constructeur statique : tailles maximales et abonnements aux évènements des propriétés.
        /// </summary>
        static CompteEmpruntSaisieVisuelView()
        {
            // Runs once per type. CodeProperty.MaxLength is then fixed to the account-number width
            // of the folder current at that moment, unless
            // MiseAJourTailleMaxiComptesDeCorrespondances is called again.
            MiseAJourTailleMaxiComptesDeCorrespondances();
            LibelleProperty.MaxLength = ComptaRules.LibelleCourtLongueurMaximale;
            CodeProperty.Changing += CodeProperty_Changing;
            CodeProperty.Changed += CodeProperty_Changed;
            LibelleProperty.Changed += LibelleProperty_Changed;
            CompteAttenteProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteBanqueProperty.Changed += CompteCorrespondanceProperty_Changed;
            // The capital account is the only linked account validated while the value is still
            // only proposed, before it is accepted.
            CompteCapitalProperty.Changing += CompteCapitalProperty_Changing;
            CompteCapitalProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeAPAssuranceProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeAPFraisProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeAPInteretProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeAssuranceProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeCAAssuranceProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeCAFraisProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeCAInteretProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeFraisProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteChgeInteretProperty.Changed += CompteCorrespondanceProperty_Changed;
            CompteEmpruntSaisieVisuelViewInstance.Validating += CompteEmpruntSaisieVisuelViewInstance_Validating;
            CompteEmpruntSaisieVisuelViewInstance.Delete += CompteEmpruntSaisieVisuelViewInstance_Delete;
        }

        #endregion

        #region Membres de CompteVueDerivee

        /// <summary>
        /// Convertit l'enum renseigné dans la property GenerationEcriture en booléen.
        /// <para>- Si "GenerationEcriture" = true / "Oui" retoune l'enum Vrai.</para>
        /// <para>- Si "GenerationEcriture" = false / "Non" retoune l'enum Faux.</para>
        /// <para>- Si "GenerationEcriture" = null / "Laissé à vide" retoune l'enum LaisseVide.</para>
        /// </summary>
        public EnumBooleen? EnumGenerationEcriture
        {
            get
            {
                return BoolVersEnumBooleen(this.GenerationEcriture);
            }
            set
            {
                // BeginEdit precedes the write so that the change goes through the view's edit
                // session.
                BeginEdit();
                // Vrai maps to true, Faux to false, and both null and any other value map to null,
                // which means the value is inherited from the radical.
                SetValue(GenerationEcritureProperty, EnumBooleenVersBool(value));

            }
        }

        /// <summary>
        /// Resource correspondant au libellé de l'encart caratéristiques
        /// </summary>
        public string ResourceLibelleEncartCaracteristiques
        {
            get
            {
                return this._resourceLibelleEncartCaracteristiques;
            }
            set
            {
                this._resourceLibelleEncartCaracteristiques = value;
            }
        }

        /// <summary>
        /// Renvoie le libellé de l'encart Caractéristiques avec le Code du compte.
        /// </summary>
        [DependOn("Code")]
        public string LibelleEncartCaracteristiques
        {
            get
            {
                if (!string.IsNullOrEmpty(Code))
                {
                    // The code is right-aligned in a 10-character field; for example, code 164100
                    // gives the resource label followed by four spaces and 164100.
                    return string.Format(CultureInfo.CurrentCulture, "{0} {1,10}", this.ResourceLibelleEncartCaracteristiques, Code);
                }
                // Without a code, 10 spaces are still added so that the header width does not
                // change.
                return string.Format(CultureInfo.CurrentCulture, "{0} {1,10}", this.ResourceLibelleEncartCaracteristiques, string.Empty);
            }
        }

        /// <summary>
        /// Renvoie une icône pour le libellé de l'encart Caractéristiques en fonction de l'origine du compte.<br />
        /// Lancement Tortalia pour un compte créé dans le dossier standard.<br/>
        /// Paramétrage des lien étalon pour un compte créé dans le dossier Etalon.<br/>
        /// Dossier pour un compte créé dans le dossier courant.
        /// </summary>
        [DependOn("NiveauCompte")]
        public System.Windows.Media.DrawingImage IconeOrigine
        {
            get
            {
                // The two resource dictionaries are created and loaded on every read of this
                // property.
                var dictRessourcesLocal = new ResourceDictionary();
                var dictRessourcesCommun = new ResourceDictionary();
                dictRessourcesCommun.Source = new Uri("pack://application:,,,/IW.Windows.Themes;component/Common/Resources_Vectorials.xaml");
                dictRessourcesLocal.Source = new Uri("pack://application:,,,/CO.Themes;component/Common/Resources_Vectorials.xaml");

                switch (GetValue(NiveauCompteProperty))
                {
                    case EnumProvenance.Dossier:
                        {
                            return (System.Windows.Media.DrawingImage)dictRessourcesCommun["IconeDossier"];
                           
                        }
                    case EnumProvenance.Etalon:
                        {
                            return (System.Windows.Media.DrawingImage)dictRessourcesLocal["IconeParamLiensEtalon"];
                        }
                    case EnumProvenance.Lanlavik:
                        {
                            return (System.Windows.Media.DrawingImage)dictRessourcesLocal["IconeLancementTortalia"];
                        }
                    // An account origin other than the three listed gets no icon.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Renvoie le droit Lecture seule de la Grille Code si la vue n'est pas créée.<br/>
        /// Renvoie le droit Modification de la Grille code si la vue est en cours de création.
        /// </summary>
        [DependOn("IsAdding")]
        public RightType EstCodeLectureSeule
        {
            get
            {
                if (IsAdding)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Clef de lecture de la propriété <see cref="EstModifiable"/> [Readonly]
        /// </summary>
        [DependOn("EstModifiable")]
        public bool EstNonModifiable
        {
            get
            {
                return !EstModifiable;
            }
        }

        /// <summary>
        /// Clef de lecture de la propriété <see cref="EstModifiable"/> [Readonly]
        /// </summary>
        [DependOn("Niveau")]
        [DependOn("NiveauCompte")]
        public bool EstModifiable
        {
            get
            {
                // Without a module the entry is treated as read-only, for example before the view
                // is attached.
                if (this.Module == null)
                {
                    return false;
                }
                BusinessResult resAutorisation;
                // Module must be a SaisieCompteEmpruntModule; with any other module the cast
                // yields null and reading Mode fails.
                CompteEmpruntRulesVisuel.AutoriserModificationCompteEmpruntVisuelSelonMode(Entity, (Module as SaisieCompteEmpruntModule).Mode, out resAutorisation);
                return !resAutorisation.HasViolations();
            }
        }

        /// <summary>
        /// Renvoi le droit d'accès de la grille selon le contexte.<br/>
        /// Lorsqu'un compte est liée à un radical, les comptes créés ne sont modifiables que lorsqu'ils ne sont pas synchronisés avec le radical.
        /// </summary>
        [DependOn("EstModifiable")]
        public RightType DroitModification
        {
            get
            {
                if (EstModifiable)
                {
                    return RightType.Update;
                }
                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Enum bool associé à la généraiton d'écriture, renvoie la traduction de l'enum.
        /// </summary>
        [DependOn("LienRadical.GenerationEcriture")]
        [DependOn("GenerationEcriture")]
        public string TooltipGenerationEcriture
        {
            get
            {
                if (LienRadical != null)
                {
                    // A tooltip is shown only when the value is left empty and inherited from a
                    // radical; with no radical, even an explicit value gives no tooltip.
                    if (this.GenerationEcriture == null)
                    {
                        return RenvoieTooltipBooleen(this.GenerationEcriture, LienRadical.GenerationEcriture);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Enum catégorie emprunt.
        /// </summary>
        [DependOn("LienRadical.CategorieEmprunt")]
        [DependOn("CategorieEmprunt")]
        public string TooltipCategorieEmprunt
        {
            get
            {
                // An empty category falls back to the radical's category; otherwise the account's
                // own category is shown.
                if (LienRadical != null)
                {
                    if (this.CategorieEmprunt == null)
                    {
                        if (LienRadical.CategorieEmprunt != null)
                        {
                            return EnumHelper.GetResourceString(LienRadical.CategorieEmprunt);
                        }
                    }
                }
                if (this.CategorieEmprunt != null)
                {
                    return EnumHelper.GetResourceString(this.CategorieEmprunt);
                }

                return null;
            }
        }

        /// <summary>
        /// Enum mode remboursement emprunt.
        /// </summary>
        [DependOn("LienRadical.ModeRemboursementEmprunt")]
        [DependOn("ModeRemboursementEmprunt")]
        public string TooltipModeRemboursementEmprunt
        {
            get
            {
                if (LienRadical != null)
                {
                    if (this.ModeRemboursementEmprunt == null)
                    {
                        if (LienRadical.ModeRemboursementEmprunt != null)
                        {
                            return EnumHelper.GetResourceString(LienRadical.ModeRemboursementEmprunt);
                        }
                    }
                }
                if (this.ModeRemboursementEmprunt != null)
                {
                    return EnumHelper.GetResourceString(this.ModeRemboursementEmprunt);
                }

                return null;
            }
        }

        /// <summary>
        /// Libellé du compte capital associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteCapital")]
        [DependOn("CompteCapital")]
        public string ToolTipCompteCapital
        {
            get
            {
                // Without a radical the label is looked up by origin: the standard plan at the
                // standard level, otherwise the folder first and then the reference plan.
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteCapital, LienRadical.CompteCapital);
                }
                return RecupereLibelleCompte(this.CompteCapital);
            }
        }

        /// <summary>
        /// Libellé du compte Charges à payer pour intéret associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeAPInteret")]
        [DependOn("CompteChgeAPInteret")]
        public string ToolTipCompteChgeAPInteret
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeAPInteret, LienRadical.CompteChgeAPInteret);
                }
                return RecupereLibelleCompte(this.CompteChgeAPInteret);
            }
        }

        /// <summary>
        /// Libellé du compte Charges pour intéret associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeInteret")]
        [DependOn("CompteChgeInteret")]
        public string ToolTipCompteChgeInteret
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeInteret, LienRadical.CompteChgeInteret);
                }
                return RecupereLibelleCompte(this.CompteChgeInteret);
            }
        }

        /// <summary>
        /// Libellé du compte charges constaté d'avance pour intéret associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeCAInteret")]
        [DependOn("CompteChgeCAInteret")]
        public string ToolTipCompteChgeCAInteret
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeCAInteret, LienRadical.CompteChgeCAInteret);
                }
                return RecupereLibelleCompte(this.CompteChgeCAInteret);
            }
        }

        /// <summary>
        /// Libellé du compte Charges à payer pour assurance associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeAPAssurance")]
        [DependOn("CompteChgeAPAssurance")]
        public string ToolTipCompteChgeAPAssurance
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeAPAssurance, LienRadical.CompteChgeAPAssurance);
                }
                return RecupereLibelleCompte(this.CompteChgeAPAssurance);
            }
        }

        /// <summary>
        /// Libellé du compte Charges pour assurance associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeAssurance")]
        [DependOn("CompteChgeAssurance")]
        public string ToolTipCompteChgeAssurance
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeAssurance, LienRadical.CompteChgeAssurance);
                }
                return RecupereLibelleCompte(this.CompteChgeAssurance);
            }
        }

        /// <summary>
        /// Libellé du compte Charges pour frais associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeFrais")]
        [DependOn("CompteChgeFrais")]
        public string ToolTipCompteChgeFrais
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeFrais, LienRadical.CompteChgeFrais);
                }
                return RecupereLibelleCompte(this.CompteChgeFrais);
            }
        }

        /// <summary>
        /// Libellé du compte charges constaté d'avance pour assurances associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeCAAssurance")]
        [DependOn("CompteChgeCAAssurance")]
        public string ToolTipCompteChgeCAAssurance
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeCAAssurance, LienRadical.CompteChgeCAAssurance);
                }
                return RecupereLibelleCompte(this.CompteChgeCAAssurance);
            }
        }

        /// <summary>
        /// Libellé du compte charges constaté d'avance pour frais associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeCAFrais")]
        [DependOn("CompteChgeCAFrais")]
        public string ToolTipCompteChgeCAFrais
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeCAFrais, LienRadical.CompteChgeCAFrais);
                }
                return RecupereLibelleCompte(this.CompteChgeCAFrais);
            }
        }

        /// <summary>
        /// Libellé du compte Charges à payer pour frais associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteChgeAPFrais")]
        [DependOn("CompteChgeAPFrais")]
        public string ToolTipCompteChgeAPFrais
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteChgeAPFrais, LienRadical.CompteChgeAPFrais);
                }
                return RecupereLibelleCompte(this.CompteChgeAPFrais);
            }
        }

        /// <summary>
        /// Libellé du compte Attente associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteAttente")]
        [DependOn("CompteAttente")]
        public string ToolTipCompteAttente
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteAttente, LienRadical.CompteAttente);
                }
                return RecupereLibelleCompte(this.CompteAttente);
            }
        }

        /// <summary>
        /// Libellé du compte Banque associé au compte d'emprunt. <br/>
        /// S'il n'y a pas de libellé associé au numéro pour une correspondance, on renvoie null.
        /// </summary>
        [DependOn("LienRadical.CompteBanque")]
        [DependOn("CompteBanque")]
        public string ToolTipCompteBanque
        {
            get
            {
                if (this.LienRadical != null)
                {
                    return RecupereLibelleCompte(this.CompteBanque, LienRadical.CompteBanque);
                }
                return RecupereLibelleCompte(this.CompteBanque);
            }
        }

        /// <summary>
        /// Règles de radical.
        /// </summary>
        public CompteEmpruntSaisieVisuel LienRadical
        {
            get
            {
                return _lienRadical;
            }
            set
            {
                _lienRadical = value;
            }
        }

        /// <summary>
        /// Visibilité des valeurs par défaut.
        /// </summary>
        public Visibility VisibiliteValeursParDefaut
        {
            get
            {

                // The default-value column is hidden unless the loan preferences enable category
                // or repayment-mode management.
                if (ManagerPreferenceEmprunt.Instance == null
                 || ManagerPreferenceEmprunt.Instance.EntitePreference == null
                  || (ManagerPreferenceEmprunt.Instance.EntitePreference.GestionCategorie != true
                   && ManagerPreferenceEmprunt.Instance.EntitePreference.GestionModeRembt != true))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Visiblité de l'encart Caractéristiques.
        /// </summary>
        [DependOn("NiveauCompte")]
        public Visibility VisibiliteCaracteristiques
        {
            get
            {
                // Hidden rather than Collapsed, so the layout keeps its space for standard-level
                // accounts.
                if (NiveauCompte == EnumProvenance.Lanlavik)
                {
                    return Visibility.Hidden;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Accesseur de la property NumeroTri
        /// </summary>
        public int NumeroTri
        {
            get
            {
                return GetValue(NumeroTriProperty);
            }
            set
            {
                SetValue(NumeroTriProperty, value);
            }
        }
        #endregion

        #region Methodes privées

        /// <summary>
        /// Convertit l'enum booléen en tooltip
        /// </summary>
        /// <param name="valeur">
        /// Valeur du compte d'emprunt
        /// </param>
        /// <param name="valeurRadical">
        /// Valeur du radical associé
        /// </param>
        private static string RenvoieTooltipBooleen(bool? valeur, bool? valeurRadical)
        {
            // The account's own value takes precedence over the radical's.
            if (valeur != null)
            {
                return EnumHelper.GetResourceString(BoolVersEnumBooleen(valeur));
            }
            else if (valeurRadical != null)
            {
                return EnumHelper.GetResourceString(BoolVersEnumBooleen(valeurRadical));
            }
            return null;
        }

        /// <summary>
        /// Conversion de l'enum en boléan.
        /// </summary>
        /// <param name="source">
        /// -> Vrai -> true
        /// <para>-> Faux -> false</para>
        /// <para>-> Laisse vide -> null</para>
        /// </param>
        private static bool? EnumBooleenVersBool(EnumBooleen? source)
        {
            if (source == EnumBooleen.Oui)
            {
                return true;
            }
            else if (source == EnumBooleen.Non)
            {
                return false;
            }
            return null;
        }

        /// <summary>
        /// Conversion du booléen en enum.
        /// </summary>
        /// <param name="source">
        /// -> true -> Vrai
        /// <para>-> false -> Faux</para>
        /// <para>-> null -> Laisse vide</para>
        /// </param>
        private static EnumBooleen? BoolVersEnumBooleen(bool? source)
        {
            if (source == true)
            {
                return EnumBooleen.Oui;
            }
            else if (source == false)
            {
                return EnumBooleen.Non;
            }
            return null;
        }

        /// <summary>
        /// Ajoute le radical le plus proche à la volée dès lors que le premier numéro de compte est exactement un radical, en création.
        /// </summary>
        /// <param name="vueCompteEmprunt">
        /// La vue du numéro compte traité.
        /// </param>
        /// <param name="code">
        /// Code du compte
        /// </param>
        /// <param name="libelle">
        /// Libellé du compte
        /// </param>
        private static void AjoutRadicalLePlusProcheALaVolee(CompteEmpruntSaisieVisuelView vueCompteEmprunt, string code, string libelle)
        {

            // Only while the entry is being created, and only once both code and label are
            // non-empty; otherwise the method does nothing.
            if (vueCompteEmprunt.IsAdding && !string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(libelle))
            {
                var module = (SaisieCompteEmpruntModule)vueCompteEmprunt.Module;
                // Validation runs before saving so the Validating handler copies the view values
                // onto the entity and applies the save rules.
                vueCompteEmprunt.Validate(System.Globalization.CultureInfo.CurrentCulture);
                module.Manager.SaveExecutedDefault(vueCompteEmprunt);
            }
        }

        /// <summary>
        /// Recherche le libellé le plus proche pour un numéro donné. S'il n'y a aucun libellé trouvé, renvoie null.
        /// </summary>
        /// <param name="numeroCompteRadical">Représente le numéro de compte dont il faut retourner le libellé</param>
        /// <returns>The label.</returns>
        private string RecupereLibelleCompte(string numeroCompteRadical)
        {

            if (string.IsNullOrEmpty(numeroCompteRadical))
            {
                return null;
            }
            var entiteModule = Module as SaisieCompteEmpruntModule;
            // At the standard level only the standard label is looked up; otherwise the folder
            // label is tried first, then the reference label when the folder gives none.
            if (NiveauCompte == EnumProvenance.Lanlavik)
            {
                return entiteModule.LibelleCompteStandard(numeroCompteRadical);
            }

            string libelle = entiteModule.ObtenirLibelleDepuisNumeroCompteDossier(numeroCompteRadical);

            if (string.IsNullOrEmpty(libelle))
            {
                libelle = entiteModule.ObtenirLibelleDepuisNumeroCompteEtalon(numeroCompteRadical);
            }
            return libelle;

        }

        /// <summary>
        /// Recherche le libellé complet au sens de la grille de visualisation pour un numéro donné. S'il n'y a aucun libellé associé, renvoie null.
        /// </summary>
        /// <param name="numeroCompte">
        /// Numéro du compte recherché
        /// </param>
        /// <param name="numeroCompteRadical">
        /// Numéro du compte radical
        /// </param>
        private string RecupereLibelleCompte(string numeroCompte, string numeroCompteRadical)
        {
            var entiteModule = Module as SaisieCompteEmpruntModule;
            if (string.IsNullOrEmpty(numeroCompte) && string.IsNullOrEmpty(numeroCompteRadical))
            {
                return null;
            }
            // An account's own number is always looked up in the folder, whatever its origin. The
            // radical's number is used only when the account's own number is empty, and it is
            // formatted as "number : label".
            if (!string.IsNullOrEmpty(numeroCompte))
            {
                return entiteModule.ObtenirLibelleDepuisNumeroCompteDossier(numeroCompte);
            }
            else if (!string.IsNullOrEmpty(numeroCompteRadical) && LienRadical != null)
            {
                switch (LienRadical.NiveauCompte)
                {
                    case EnumProvenance.Lanlavik:
                        return string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numeroCompteRadical, entiteModule.LibelleCompteStandard(numeroCompteRadical));
                    case EnumProvenance.Etalon:
                        return string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numeroCompteRadical, entiteModule.ObtenirLibelleDepuisNumeroCompteEtalon(numeroCompteRadical));
                    case EnumProvenance.Dossier:
                        return string.Format(CultureInfo.CurrentCulture, "{0} : {1}", numeroCompteRadical, entiteModule.ObtenirLibelleDepuisNumeroCompteDossier(numeroCompteRadical));
                }
            }
            return null;
        }

        /// <summary>
        /// Crée les comptes de correspondance s'ils n'existent pas.
        /// </summary>
        /// <param name="vue">vue courante</param>
        /// <param name="provider">provider associé</param>
        private static void CreerComptesCorrespondancesSiInexistants(CompteEmpruntSaisieVisuelView vue, CompteDataProvider provider)
        {
            BusinessResult br = new BusinessResult();
            var comptesEmpruntModule = vue.Module as SaisieCompteEmpruntModule;
            // création si besoin du compte d'attente
            CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteAttente, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteAttente], provider, comptesEmpruntModule, out br);

            if (br == null || !br.HasViolations())
            {
                // création si besoin du compte banque
                CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteBanque, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteBanque], provider, comptesEmpruntModule, out br);

                if (br == null || !br.HasViolations())
                {
                    // création si besoin du compte capital
                    CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteCapital, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteCapital], provider, comptesEmpruntModule, out br);

                    if (br == null || !br.HasViolations())
                    {
                        // création si besoin du compte Chge AP Assurance
                        CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeAPAssurance, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeAPAssurance], provider, comptesEmpruntModule, out br);

                        if (br == null || !br.HasViolations())
                        {
                            // création si besoin Chge AP Frais
                            CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeAPFrais, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeAPFrais], provider, comptesEmpruntModule, out br);

                            if (br == null || !br.HasViolations())
                            {
                                // création si besoin Chge AP Int
                                CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeAPInteret, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeAPInteret], provider, comptesEmpruntModule, out br);

                                if (br == null || !br.HasViolations())
                                {
                                    // création si besoin Chge Assurance
                                    CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeAssurance, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeAssurance], provider, comptesEmpruntModule, out br);

                                    if (br == null || !br.HasViolations())
                                    {
                                        // création si besoin Chge CA Assurance
                                        CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeCAAssurance, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeCAAssurance], provider, comptesEmpruntModule, out br);

                                        if (br == null || !br.HasViolations())
                                        {
                                            // création si besoin Chge CA Frais
                                            CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeCAFrais, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeCAFrais], provider, comptesEmpruntModule, out br);

                                            if (br == null || !br.HasViolations())
                                            {
                                                // création si besoin Chge CA Int
                                                CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeCAInteret, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeCAInteret], provider, comptesEmpruntModule, out br);

                                                if (br == null || !br.HasViolations())
                                                {
                                                    // création si besoin Chge Frais
                                                    CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeFrais, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeFrais], provider, comptesEmpruntModule, out br);

                                                    if (br == null || !br.HasViolations())
                                                    {
                                                        // création si besoin Chge Int
                                                        CreerUnCompteDeCorrespondanceSiInexistant(vue.CompteChgeInteret, comptesEmpruntModule.DictionnaireComptesStandards[vue.LienRadical.CompteChgeInteret], provider, comptesEmpruntModule, out br);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // br holds the result of the last account attempted, which is the failing one when the
            // chain stopped early.
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                vue.ThrowBusinessResult(br);
            }
        }

        /// <summary>
        /// Créer un compte de correspondance s'il est vide et s'il n'existe pas en base. La création ne se fait que s'il y a un compte valide à créer.
        /// </summary>
        /// <param name="numeroCompte">numéro du compte à créer.</param>
        /// <param name="libelleCompte">libellé de ce compte.</param>
        /// <param name="provider">gestionnaire utilisé pour la création du compte</param>
        /// <param name="contexte">GI associé celle-ci</param>
        /// <param name="br">résultat de l'opération</param>
        private static void CreerUnCompteDeCorrespondanceSiInexistant(string numeroCompte, string libelleCompte, CompteDataProvider provider, IObjectProvider contexte, out BusinessResult br)
        {
            // br is always a fresh result, so an empty account number yields a success with no
            // violations and the caller's chain carries on.
            br = new BusinessResult();
            if (!string.IsNullOrEmpty(numeroCompte))
            {

                // The account is loaded or created in the current folder and default exercise at
                // the folder's account-number width. libelleCompte and contexte are not passed to
                // this call.
                var result = provider.ChargerCreerCompteParNumero(provider.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, provider.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id, numeroCompte, provider.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                br.Merge(result);
                // The cache is invalidated after each attempt so that later label lookups see a
                // newly created account.
                provider.InvaliderCache();

            }
        }

        #endregion

        #region Methodes publiques

        /// <summary>
        /// Mise à jour de la taille maximale d'un compte de correspondance
        /// </summary>
        public static void MiseAJourTailleMaxiComptesDeCorrespondances()
        {
            // The code is limited to the folder's account-number width, while the linked accounts
            // use the general maximum number length.
            CodeProperty.MaxLength = ContextDossierCourantHelper.Instance.TailleNumeroCompte;
            CompteCapitalProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeInteretProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeCAInteretProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeAPInteretProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeAssuranceProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeCAAssuranceProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeAPAssuranceProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeFraisProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeCAFraisProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteChgeAPFraisProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteBanqueProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            CompteAttenteProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
        }

        /// <summary>
        /// Vérifie la présence d'un code et le cas échéant déclenche une erreur de validation de présence.
        /// </summary>
        /// <returns>
        /// une opération réussie si le code est présent, une opération en échec sinon
        /// </returns>
        public bool VerifierPresenceCode()
        {
            BusinessResult br = null;
            // br starts as null; the rule may allocate it through ref, and IsSuccess has to cope
            // with a null result.
            CompteEmpruntRulesVisuel.ValiderCodePresent(Entity, ref br);
            ThrowBusinessResult(br);
            return BusinessResultHelperCompta.IsSuccess(br);
        }
        #endregion

        #region Gestionnaires d'événement

        private static void CompteCapitalProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> e)
        {
            // Subscribers are raised before validation, on every proposed capital value, including
            // one that is then rejected.
            if (e.EntityView.ApresRemplissageDuCompteCapital != null)
            {
                e.EntityView.ApresRemplissageDuCompteCapital(e.EntityView, new EventArgs());
            }
            // The capital account can only be checked against a radical; with no radical found the
            // proposed value is rejected outright.
            if (e.EntityView.LienRadical != null)
            {
                var br = CompteEmpruntRulesVisuel.ValiderCompteCapital(e.EntityView.Module, e.ProposedValue, e.EntityView.LienRadical.Code);
                if (br.HasViolations())
                {
                    // The violations are attached to the capital property of this entity so that
                    // they show on the field itself.
                    e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[((ValuePropertyDescriptor<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string>)e.Property).Name].Violations.Merge(br.AllViolations());
                }
            }
            else
            {
                e.CancelValue = true;
            }
        }

        private static void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> e)
        {
            SaisieCompteEmpruntModule module = e.EntityView.Module as SaisieCompteEmpruntModule;
            BusinessResult br = e.BusinessResult;
            // Both rule checks write into the same result. The radical test fills e.BusinessResult
            // directly through br. The second check replaces br through its out parameter, and
            // that new result is merged afterwards.
            CompteEmpruntRulesVisuel.TesterRadicalLePlusProche(e.EntityView.Entity, e.ProposedValue, module.RadicauxDossier, module.RadicauxEtalon, module.RadicauxStandards, module.ListeRadical, e.EntityView.Module, br);
            CompteEmpruntRulesVisuel.ValiderCodeCompteEmpruntVisuelSelonMode(e.ProposedValue, e.EntityView.Niveau, module.Mode, module.Entity.CurrentItems, module.RadicauxDossier, module.RadicauxEtalon, module.RadicauxStandards, e.EntityView.Module, out br);
            e.BusinessResult.Merge(br);
        }

        private static void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> e)
        {
            // A code entered at the standard level is padded on the right to the folder's
            // account-number width, so it compares equally with the stored accounts.
            if (e.EntityView.Niveau == EnumNiveauCompte.Standard)
            {
                // Les comptes standards doivent avoir une longueur déterminée et pouvoir se comparer avec les comptes
                e.EntityView.Code = CompteRules.CompleterCompte(e.CurrentValue, CaractereCompletionCompte.Droite, e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            }
            SaisieCompteEmpruntModule module = e.EntityView.Module as SaisieCompteEmpruntModule;
            CompteEmpruntSaisieVisuel compteEmprunt = e.EntityView.Entity;
            // The radical search reads the code from the entity, so the view's current code
            // (padded if standard) is copied onto the entity first; without this the search would
            // use the stale previous code.
            e.EntityView.Entity.Code = e.EntityView.Code;
            BusinessResult br;
            // LienRadical is replaced on every code change and may become null; the tooltips, the
            // capital account check and the linked-account creation all read it afterwards.
            e.EntityView.LienRadical = CompteEmpruntRulesVisuel.RechercherRadicalCompteLePlusProche(e.EntityView.Entity, module.RadicauxDossier, module.RadicauxEtalon, module.RadicauxStandards, module.ListeRadical, e.EntityView.Module, out br);
            // Raised before checking violations so that the tooltips that depend on LienRadical
            // refresh even when the radical search reports an error.
            e.EntityView.RaisePropertiesChanged();
            if (br.HasViolations())
            {
                // ThrowBusinessResult is called here and again after initialisation; the shown
                // code does not return after it, so the later steps still run unless the call
                // itself throws.
                e.EntityView.ThrowBusinessResult(br);
            }
            // Restores the entity code to the raw typed value after the radical search; the search
            // ran on the view code, which for a standard-level entry has been padded on the right
            // to the account-number width.
            e.EntityView.Entity.Code = e.CurrentValue;
            Guid idDossier = module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            // Fills the default values from the radicals into compteEmprunt, the entity captured
            // before the radical search, and reuses br, replacing the result of the search.
            CompteEmpruntRulesVisuel.InitialiserValeursCompteEmpruntVisuel(idDossier, module.RadicauxDossier, module.RadicauxEtalon, module.RadicauxStandards, module.ListeRadical, compteEmprunt, e.EntityView.Module, out br);
            // The analytic assignment grid needs an exercise; it is built only when the first open
            // exercise of the folder loads without violations and is not null.
            var res = module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(idDossier);
            br.Merge(res);
            if (br.IsSuccess && res.Value != null)
            {
                var resultAxe = module.InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, idDossier, res.Value.Id);
                if (e.EntityView.Module.CheckBusinessResult(resultAxe))
                {
                    // ParamSaisieAffectationUI is rebuilt from the current analytic assignments
                    // and the loaded axes, so any earlier grid state on the entity is replaced.
                    e.EntityView.Entity.ParamSaisieAffectationUI = ParamSaisieAffectationUITransformation.Transformer(idDossier, res.Value.Id, e.EntityView.Entity.Id, e.EntityView.Entity.AnalytiqueCompteEmprunt, resultAxe.Value);
                }
            }

            e.EntityView.ThrowBusinessResult(br);
            // Raising CurrentItems on the module makes lists bound to the module pick up the new
            // code and radical.
            SaisieCompteEmpruntModule.CurrentItemsProperty.RaiseProperty(module);
            e.EntityView.RaisePropertiesChanged();
            // Saves the entry as soon as both code and label are filled during creation;
            // LibelleProperty_Changed covers the case where the label is typed after the code.
            AjoutRadicalLePlusProcheALaVolee(e.EntityView, e.CurrentValue, e.EntityView.Libelle);
            // Missing linked accounts are only created for a real account, never for a radical.
            if (e.EntityView.Niveau == EnumNiveauCompte.Compte && e.EntityView.LienRadical != null && e.EntityView.LienRadical.NiveauCompte == EnumProvenance.Lanlavik)
            {
                // This indexes DictionnaireComptesStandards with the radical's account numbers, so
                // it runs only when a standard-level radical was found.
                CreerComptesCorrespondancesSiInexistants(e.EntityView, e.EntityView.CptGeneralDataProvider);
            }
        }

        private static void LibelleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> e)
        {
            AjoutRadicalLePlusProcheALaVolee(e.EntityView, e.EntityView.Code, e.CurrentValue);
        }

        private static void CompteEmpruntSaisieVisuelViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView> e)
        {
            CompteEmpruntSaisieVisuelView view = e.EntityView;
            SaisieCompteEmpruntModule module = view.Module as SaisieCompteEmpruntModule;
            BusinessResult br = e.BusinessResult;
            // The view values are copied onto the entity before ValiderEnregistrement so that the
            // rules see what was typed. GenerationEcriture, CategorieEmprunt and
            // ModeRemboursementEmprunt are not copied here.
            view.Entity.Libelle = view.Libelle;
            view.Entity.Code = view.Code;
            view.Entity.CompteAttente = view.CompteAttente;
            view.Entity.CompteBanque = view.CompteBanque;
            view.Entity.CompteCapital = view.CompteCapital;
            view.Entity.CompteChgeAPAssurance = view.CompteChgeAPAssurance;
            view.Entity.CompteChgeAPFrais = view.CompteChgeAPFrais;
            view.Entity.CompteChgeAPInteret = view.CompteChgeAPInteret;
            view.Entity.CompteChgeAssurance = view.CompteChgeAssurance;
            view.Entity.CompteChgeCAAssurance = view.CompteChgeCAAssurance;
            view.Entity.CompteChgeCAFrais = view.CompteChgeCAFrais;
            view.Entity.CompteChgeCAInteret = view.CompteChgeCAInteret;
            view.Entity.CompteChgeFrais = view.CompteChgeFrais;
            view.Entity.CompteChgeInteret = view.CompteChgeInteret;
            // Save rules are skipped in standard mode.
            if (module.Mode != EnumProvenance.Lanlavik)
            {
                CompteEmpruntRulesVisuel.ValiderEnregistrement(view, module, br);
            }

            e.BusinessResult.Merge(br);

            // Saving a real account can change which entries inherit from it, so every row
            // refreshes its derived properties.
            if (view.Niveau == EnumNiveauCompte.Compte)
            {
                foreach (CompteEmpruntSaisieVisuelView compteEmpruntVisuel in module.CurrentItems)
                {
                    compteEmpruntVisuel.RaisePropertiesChanged();
                }
            }
        }

        private static void CompteEmpruntSaisieVisuelViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView> e)
        {
            // Keeps the remaining rows in plan order after a delete.
            SaisieCompteEmpruntModule.TrierPlanComptable(e.EntityView.Module as SaisieCompteEmpruntModule);
        }

        private void CompteEmpruntSaisieVisuelView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Every linked-account lookup is limited to the current folder and its default
            // exercise, and it may create accounts both automatically and manually.
            e.Params.Filtres.FiltreCompte.DossierId = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
            e.Params.AutoriseCreationManuelle = true;
            e.Params.EstCompteObligatoire = false;

            // filtres sur les intervalles de comptes affichés dans la coicop saisissable
            short idIntervalle;
            // Each linked-account field is restricted to one account interval. CA Frais shares the
            // CA insurance interval, and plain Frais shares the insurance charge interval.
            if (e.SourceProperty == CompteAttenteProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_125_ComptesDAttente;
            }
            else if (e.SourceProperty == CompteBanqueProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_27_ComptesDeBanque;
            }
            else if (e.SourceProperty == CompteCapitalProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_40_CptesEmpruntsTransfertEcri;
            }
            else if (e.SourceProperty == CompteChgeAPAssuranceProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_46_CptesDeChargesAssAPayer;
            }
            else if (e.SourceProperty == CompteChgeAPFraisProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_120_CptesChargAutrFrAPayer;
            }
            else if (e.SourceProperty == CompteChgeAPInteretProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_42_CptesDInteretsCourusTrans;
            }
            else if (e.SourceProperty == CompteChgeAssuranceProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_44_ComptesDeChargeAssurances;
            }
            else if (e.SourceProperty == CompteChgeCAAssuranceProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_45_CptesChargesAssconstDAv;
            }
            else if (e.SourceProperty == CompteChgeCAFraisProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_45_CptesChargesAssconstDAv;
            }
            else if (e.SourceProperty == CompteChgeCAInteretProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_43_CptesChgesInteretConstDAv;
            }
            else if (e.SourceProperty == CompteChgeFraisProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_44_ComptesDeChargeAssurances;
            }
            else if (e.SourceProperty == CompteChgeInteretProperty)
            {
                idIntervalle = IntervalleRules.CodeInterv_41_CptesDeChgesInteretsTrans;
            }
            else
            {
                // Zero means no interval filter; that happens only when the lookup comes from a
                // property not listed above.
                idIntervalle = 0;
            }

            if (idIntervalle > 0)
            {
                e.Params.Filtres.ListeIntervalleComptes = new List<short>();
                e.Params.Filtres.ListeIntervalleComptes.Add(idIntervalle);
            }
        }

        private static void CompteCorrespondanceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteEmpruntSaisieVisuel, CompteEmpruntSaisieVisuelView, string> e)
        {
            BusinessResult br = null;
            SaisieCompteEmpruntModule comptesEmpruntModule = e.EntityView.Module as SaisieCompteEmpruntModule;
            // Linked accounts are created on change only when the closest radical comes from the
            // standard level.
            if (e.EntityView.LienRadical != null && e.EntityView.LienRadical.NiveauCompte == EnumProvenance.Lanlavik)
            {
                // The label is looked up from the radical's own account number for the property
                // that changed; a property not listed here keeps an empty label.
                var libelleCompte = "";
                if (e.Property == CompteEmpruntSaisieVisuelView.CompteAttenteProperty)
                {
                    // The dictionary indexer is used, so the radical's account number must be a
                    // key of DictionnaireComptesStandards.
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteAttente];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteBanqueProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteBanque];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteCapitalProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteCapital];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeAPAssuranceProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeAPAssurance];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeAPFraisProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeAPFrais];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeAPInteretProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeAPInteret];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeAssuranceProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeAssurance];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeCAAssuranceProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeCAAssurance];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeCAFraisProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeCAFrais];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeCAInteretProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeCAInteret];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeFraisProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeFrais];
                }
                else if (e.Property == CompteEmpruntSaisieVisuelView.CompteChgeInteretProperty)
                {
                    libelleCompte = comptesEmpruntModule.DictionnaireComptesStandards[e.EntityView.LienRadical.CompteChgeInteret];
                }
                CreerUnCompteDeCorrespondanceSiInexistant(e.CurrentValue, libelleCompte, e.EntityView.CptGeneralDataProvider, comptesEmpruntModule, out br);
                if (BusinessResultHelperCompta.HasViolations(br))
                {
                    e.EntityView.ThrowBusinessResult(br);
                }
            }
        }

        #endregion

        #region ISortedEntityView Members

        public void SetSortProperty(int value)
        {
            NumeroTri = value;
        }

        #endregion

        #region Membres de CompteEmpruntSaisieVisuelView

        /// <summary>Identifiant du compte .</summary>
        public Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>Provenance du compte (standard, étalon ou dossier) </summary>
        public EnumProvenance NiveauCompte
        {
            get
            {
                return GetValue(NiveauCompteProperty);
            }
            set
            {
                SetValue(NiveauCompteProperty, value);
            }
        }

        /// <summary>Niveau du compte (radical ou compte)</summary>
        public EnumNiveauCompte Niveau
        {
            get
            {
                return GetValue(NiveauProperty);
            }
            set
            {
                SetValue(NiveauProperty, value);
            }
        }

        /// <summary>Code du radical ou du compte</summary>
        public string Code
        {
            get
            {
                return GetValue(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }

        /// <summary>Libellé du radical ou du compte</summary>
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }

        /// <summary>Indique si l'ecriture d'emprunt doit être générée pour ce compte.</summary>
        public bool? GenerationEcriture
        {
            get
            {
                return GetValue(GenerationEcritureProperty);
            }
            set
            {
                SetValue(GenerationEcritureProperty, value);
            }
        }

        /// <summary>Catégorie du compte d'emprunt. <br/>Utilisée pour la gestion des comptes isolés.</summary>
        public EnumCategorieEmprunt? CategorieEmprunt
        {
            get
            {
                return GetValue(CategorieEmpruntProperty);
            }
            set
            {
                SetValue(CategorieEmpruntProperty, value);
            }
        }

        /// <summary>Mode de remboursement du compte d'emprunt de type 2. <br/>Utilisée pour la gestion des comptes isolés.</summary>
        public EnumModeRemboursementEmprunt? ModeRemboursementEmprunt
        {
            get
            {
                return GetValue(ModeRemboursementEmpruntProperty);
            }
            set
            {
                SetValue(ModeRemboursementEmpruntProperty, value);
            }
        }

        /// <summary>Compte capital associé au compte d'emprunt.</summary>
        public string CompteCapital
        {
            get
            {
                return GetValue(CompteCapitalProperty);
            }
            set
            {
                SetValue(CompteCapitalProperty, value);
            }
        }

        /// <summary>Compte Charges pour intéret associé au compte d'emprunt.</summary>
        public string CompteChgeInteret
        {
            get
            {
                return GetValue(CompteChgeInteretProperty);
            }
            set
            {
                SetValue(CompteChgeInteretProperty, value);
            }
        }

        /// <summary>Compte Charges constaté d'avance pour intéret associé au compte d'emprunt.</summary>
        public string CompteChgeCAInteret
        {
            get
            {
                return GetValue(CompteChgeCAInteretProperty);
            }
            set
            {
                SetValue(CompteChgeCAInteretProperty, value);
            }
        }

        /// <summary>Compte Charges à payer pour intéret associé au compte d'emprunt.</summary>
        public string CompteChgeAPInteret
        {
            get
            {
                return GetValue(CompteChgeAPInteretProperty);
            }
            set
            {
                SetValue(CompteChgeAPInteretProperty, value);
            }
        }

        /// <summary>Compte Charges pour assurance associé au compte d'emprunt.</summary>
        public string CompteChgeAssurance
        {
            get
            {
                return GetValue(CompteChgeAssuranceProperty);
            }
            set
            {
                SetValue(CompteChgeAssuranceProperty, value);
            }
        }

        /// <summary>Compte Charges constaté d'avance pour assurance associé au compte d'emprunt.</summary>
        public string CompteChgeCAAssurance
        {
            get
            {
                return GetValue(CompteChgeCAAssuranceProperty);
            }
            set
            {
                SetValue(CompteChgeCAAssuranceProperty, value);
            }
        }

        /// <summary>Compte Charges à payer pour assurance associé au compte d'emprunt.</summary>
        public string CompteChgeAPAssurance
        {
            get
            {
                return GetValue(CompteChgeAPAssuranceProperty);
            }
            set
            {
                SetValue(CompteChgeAPAssuranceProperty, value);
            }
        }

        /// <summary>Compte Charges pour frais associé au compte d'emprunt.</summary>
        public string CompteChgeFrais
        {
            get
            {
                return GetValue(CompteChgeFraisProperty);
            }
            set
            {
                SetValue(CompteChgeFraisProperty, value);
            }
        }

        /// <summary>Compte Charges constaté d'avance pour frais associé au compte d'emprunt.</summary>
        public string CompteChgeCAFrais
        {
            get
            {
                return GetValue(CompteChgeCAFraisProperty);
            }
            set
            {
                SetValue(CompteChgeCAFraisProperty, value);
            }
        }

        /// <summary>Compte Charges à payer pour frais associé au compte d'emprunt.</summary>
        public string CompteChgeAPFrais
        {
            get
            {
                return GetValue(CompteChgeAPFraisProperty);
            }
            set
            {
                SetValue(CompteChgeAPFraisProperty, value);
            }
        }

        /// <summary>Compte Banque associé au compte d'emprunt.</summary>
        public string CompteBanque
        {
            get
            {
                return GetValue(CompteBanqueProperty);
            }
            set
            {
                SetValue(CompteBanqueProperty, value);
            }
        }

        /// <summary>Compte d'Attente associé au compte d'emprunt.</summary>
        public string CompteAttente
        {
            get
            {
                return GetValue(CompteAttenteProperty);
            }
            set
            {
                SetValue(CompteAttenteProperty, value);
            }
        }

        /// <summary>Grille Axes</summary>
        public ListView<ParamSaisieAffectationView> AnalytiqueCompteEmprunt
        {
            get
            {
                return GetValue(AnalytiqueCompteEmpruntProperty);
            }
        }

        /// <summary>Paramètres affectations.</summary>
        public ParamSaisieAffectationUIView ParamSaisieAffectationUI
        {
            get
            {
                return GetValue(ParamSaisieAffectationUIProperty);
            }
        }

        /// <summary>radical associé au compte d'emprunt .</summary>
        public string RadicalAssocie
        {
            get
            {
                return GetValue(RadicalAssocieProperty);
            }
            set
            {
                SetValue(RadicalAssocieProperty, value);
            }
        }

        #endregion
    }
}
