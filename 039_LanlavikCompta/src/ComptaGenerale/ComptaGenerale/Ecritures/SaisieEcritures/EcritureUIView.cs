using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.CoreFunctionalEntities;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GUI.Audit;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Query;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Plugins.Producers.Comptes;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Editors;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    // <summary>
    /// Couche présentation associée à l'entité UI <see cref="EcritureUI"/>
    /// <para>Cette classe ne doit pas être modifiée : sa modification serait écrasée par un processus automatique. Pour modifier le comportement de cette classe, modifier le modèle associé, ainsi que le code généré.
    /// <para>Créé le 13/09/2011 11:18:23</para>
    /// </summary>
    public partial class EcritureUIView : EntityViewBase<EcritureUI>
    {
        private Dictionary<TypeAutreDonneeCpt, bool> affichageColonneExtraCompta;

        #region Mode Analytique

        private bool affichageAnalytique;
        #endregion

        #region Story 989 - Ecriture d'un modèle lié - Justification des écarts de TVA

        /// <summary>
        /// Modèle lié à l'écriture si l'écriture est un <see cref="TypeEcriture.TypeModele "/>liée
        /// </summary>
        public static readonly ViewValueProperty<EcritureUIView, Guid?> ModeleLieIdProperty = RegisterProperty(v => v.ModeleLieIdImpl);

        /// <summary>
        /// Indique si l'écriture modèle contient plusieurs mouvements de TVA de même code et taux.
        /// </summary>
        public static readonly ViewValueProperty<EcritureUIView, bool> EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTauxProperty = RegisterProperty(v => v.EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTaux);

        #endregion

        #region Story 681 : Sensibilisation des contreparties

        public static readonly ViewValueProperty<EcritureUIView, bool> SupprimerColMtTVAProperty = RegisterProperty(v => v.SupprimerColMtTVAImpl);

        public static readonly ViewValueProperty<EcritureUIView, SensMontant?> SensContrepartieProperty = RegisterProperty(v => v.SensContrepartie);
        #endregion Story 681 : Sensibilisation des contreparties

        #region ChampLibelleNumero

        public static readonly ViewValueProperty<EcritureUIView, Rights.RightType> MouvementLibelleRightTypeProperty = RegisterProperty(v => v.MouvementLibelleRightTypeImpl);

        private static string _mvtLibelleNumeroDefaut = null;
        private static string _mvtLibelleMontantCreditDefaut = null;
        private static string _mvtLibelleMontantDebitDefaut = null;
        private static string _mvtLibelleMontantDebitTVADefaut = null;
        private static string _mvtLibelleMontantCreditTVADefaut = null;
        #endregion

        #region Scenario 391 : Autoriser la saisie des écritures sans validation automatique
        /// <summary>
        /// Indique si la validation automatique est déactivée
        /// </summary>
        public static readonly ViewValueProperty<EcritureUIView, bool> ValidationAutoDesactiveeProperty = RegisterProperty(v => v.ValidationAutoDesactivee);

        #endregion

        #region Story 740 : Paramétrage de l'écriture : affichage du taux de change dans la saisie de mouvement
        /// <summary>
        /// Propriété permettant d'afficher un masque "Taux" dans la saisie de mouvement. Le DroitUI permet de lier cet affichage à un droit.
        /// </summary>
        public static readonly ViewValueProperty<EcritureUIView, RightType> AffichageTauxChangeEcritureRightTypeProperty = RegisterProperty(v => v.AffichageTauxChangeEcritureImpl);

        /// <summary>
        /// Le paramétrage du nombre de décimales pour les montants en devises
        /// </summary>
        public static readonly ViewValueProperty<EcritureUIView, int> PrecisionDeviseProperty = RegisterProperty(v => v.PrecisionDevise);
        #endregion

        #region US 17364 Format montant dans la SME

        /// <summary>
        /// Format associé au nombre de décimales de l'entreprise
        /// </summary>
        public static readonly ViewValueProperty<EcritureUIView, string> FormatMontantProperty = RegisterProperty(v => v.FormatMontantImpl);

        #endregion US 17364 Format montant dans la SME

        internal const string EcritureUIViewQualificationPropertyName = "Qualification";

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcritureUI, EcritureUIView> EcritureUIViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EcritureUI, EcritureUIView, Document, DocumentView> ListeDocumentEcritureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> PossedeDocumentAssocieProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EcritureUI, EcritureUIView, MouvementUI, MouvementUIView> ListeMouvementProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> IdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> NumeroOperationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> CodeOperationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> DossierIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> ExerciceIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> JournalIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> MontantDebitProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> LibelleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> MontantCreditProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, int?> NbDecimalMontantProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> NoPieceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid> PeriodeIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, ProvenanceEcriture> ProvenanceEcritureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateDerniereModifProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> CollaCreationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DatePieceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateValidationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstExporteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstModifiableProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstDansDeclTVAProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstValideProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> NoFiscalProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, int?> NoOrdreProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, OrigineEcriture> OrigineEcritureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> TauxChangeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateFactureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstSaisieLibLibreProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> NoFactureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, TypeDocument?> TypeDocumentProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> SiteCreationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateCreationProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, MasqueSaisieEcriture?> MasqueSaisieEcritureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid?> CompteContrepartieIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<EcritureUI, EcritureUIView, EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView> InfosReleveBancaireProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, Guid?> ModeReglementIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, DateTime?> DateEcheanceProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> CommentaireProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, string> DeviseIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> MontantCreditDeviseProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, decimal?> MontantDebitDeviseProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EcritureUI, EcritureUIView, EcritureRecapTVA, EcritureRecapTVAView> ListeEcritureRecapTVAProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstVerrouilleeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcritureUI, EcritureUIView, bool?> EstRecapTvaAAfficherProperty;
    }
}
