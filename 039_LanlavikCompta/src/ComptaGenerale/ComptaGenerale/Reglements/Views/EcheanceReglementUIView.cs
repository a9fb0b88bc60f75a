namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

    /// <summary>
    /// Vue tabulaire pour l’entité EcheanceReglement.
    /// </summary>
    public class EcheanceReglementUIView : EntityViewBase<EcheanceReglementUI>, IInfosEcheanceUI
    {
        /// <summary>
        /// Identifiant du fichier de resources pour le controle lié à la gestion des reglements
        /// </summary>
        private const string RESX_Consultation = @"ComptaGenerale.ComptaGenerale.Reglements.UIControl.ConsultationReglementTiersUIControl.";

        /// <summary>
        /// Nom de la propriété LibelleRegroupementCompteTiers
        /// </summary>
        internal const string LibelleRegroupementCompteTiersName = "LibelleRegroupementCompteTiers";

        /// <summary>
        /// Nom de la propriété LibelleRegroupementCompteReglement
        /// </summary>
        internal const string LibelleRegroupementCompteReglementName = "LibelleRegroupementCompteReglement";

        #region Champs privés
        /// <summary>
        /// Compte d'échéance
        /// </summary>
        private Compte _compte;

        /// <summary>
        /// Compte de règlement
        /// </summary>
        private Compte _compteReglement;

        #endregion

		#region PropertyDescriptors

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcheanceReglementUI, EcheanceReglementUIView> EcheanceReglementUIViewInstance = new EntityInstanceProperty<EcheanceReglementUI, EcheanceReglementUIView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid> CompteIdProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid>("CompteId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<System.DateTime>> DateEcheanceProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<System.DateTime>>("DateEcheance");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<System.DateTime>> DateMouvementProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<System.DateTime>>("DateMouvement");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid> EcritureIdProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid>("EcritureId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<bool>> EstEcritureValideeProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<bool>>("EstEcritureValidee");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid> ExerciceIdProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid>("ExerciceId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid> IdProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid> JournalIdProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid>("JournalId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, string> LibelleMouvementProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, string>("LibelleMouvement");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<System.Guid>> ModeReglementIdProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<System.Guid>>("ModeReglementId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<decimal>> MontantReglementProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<decimal>>("MontantReglement");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid> MouvementIdProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Guid>("MouvementId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<int>> NoOrdreMouvementProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<int>>("NoOrdreMouvement");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, string> NumeroFactureProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, string>("NumeroFacture");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, string> NumeroPieceProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, string>("NumeroPiece");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, string> NumeroReglementProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, string>("NumeroReglement");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, StatutReglementEcheance> StatutEcheanceProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, StatutReglementEcheance>("StatutEcheance");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<System.Guid>> CompteReglementIdProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<System.Guid>>("CompteReglementId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<bool>> EstBloqueeProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<bool>>("EstBloquee");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<decimal>> MontantCreditProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<decimal>>("MontantCredit");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<decimal>> MontantDebitProperty = new EntityValueProperty<EcheanceReglementUI, EcheanceReglementUIView, System.Nullable<decimal>>("MontantDebit");

        static EcheanceReglementUIView()
        {
            ComptaViewHelper.Montant.ParametrerPropertyMontant<EcheanceReglementUI, EcheanceReglementUIView>(MontantCreditProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant<EcheanceReglementUI, EcheanceReglementUIView>(MontantDebitProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant<EcheanceReglementUI, EcheanceReglementUIView>(MontantReglementProperty);
        }

        #endregion
        #region Propriétés non métier
        
        /// <summary>
        /// Obtient le compte d'échéance <see cref="Compte"/>
        /// </summary>
        public Compte Compte
        {
            get
            {
                if (this._compte == null)
                {
                    var ret = this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, this.ExerciceId, this.CompteId);
                    if (ret.IsSuccess)
                    {
                        if (ret.Value != null)
                        {
                            this._compte = ret.Value;
                        }
                    }
                }

                return this._compte;
            }
        }

        /// <summary>
        /// Obtient le compte de règlement <see cref="Compte"/>
        /// </summary>
        public Compte CompteReglement
        {
            get
            {
                if (this._compteReglement != null && (!GuidHelper.IsEqual(this._compteReglement.Id, this.CompteReglementId)))
                {
                    this._compteReglement = null;
                }

                if (this._compteReglement == null)
                {
                    if (this.CompteReglementId != null)
                    {
                        var ret = this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, this.ExerciceId, this.CompteReglementId.Value);
                        if (ret.IsSuccess)
                        {
                            if (ret.Value != null)
                            {
                                this._compteReglement = ret.Value;
                            }
                        }
                    }
                }
                return this._compteReglement;
            }
        }

        /// <summary>
        /// Obtient le code du compte de contrepartie et son libellé
        /// </summary>
        [DependOn("CompteId")]
        public string CompteInfoBulle
        {
            get
            {
                return this.Compte == null ? null : ApplicationResources.Instance.GetString(RESX_Consultation + "CompteInfoBulle", this.Compte.CompteInfosBase.Compte, this.Compte.CompteInfosExercice.Libelle);
            }
        }

        /// <summary>
        /// Obtient le code du compte de règlement de contrepartie et son libellé
        /// </summary>
        [DependOn("CompteReglementId")]
        public string CompteReglementInfoBulle
        {
            get
            {
                return this.CompteReglement == null ? null : ApplicationResources.Instance.GetString(RESX_Consultation + "CompteReglementInfoBulle", this.CompteReglement.CompteInfosBase.Compte, this.CompteReglement.CompteInfosExercice.Libelle);
            }
        }

        /// <summary>
        /// Accès à la modification de date d'echéance
        /// </summary>
        public RightType AccessModificationDateEcheance
        {
            get
            {
                if (!this.EstEcritureValidee.Value)
                {
                    return RightType.Update;
                }
               
                return RightType.ReadOnly;
            }

        }
        #endregion

        #region Propriétés métier non valeurs

        /// <summary>
        /// Obtient le libelle de regroupement du compte tiers de la règlement
        /// </summary>
        [DependOn("CompteId")]
        public string LibelleRegroupementCompteTiers
        {
            get
            {
                string libelle = string.Empty;
                Compte compte = this.Compte;

                if (compte != null)
                {
                    libelle = compte.CompteInfosBase.Compte + " - " + compte.CompteInfosExercice.Libelle;
                    decimal? solde = (Module as ReglementTiersModuleBase).DonnerSoldeCompteTiers(compte.Id);

                    libelle += " (" + ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Reglements.ReglementFournisseurForm.Solde", System.Globalization.CultureInfo.CurrentUICulture) + " : " + solde.GetValueOrDefault().ToString(ComptaViewHelper.FormatTextSoldeCrediteur, System.Globalization.CultureInfo.CurrentCulture) + ")";
                }

                return libelle;
            }
        }

        /// <summary>
        /// Obtient le libelle de regroupement du compte de règlement
        /// </summary>
        [DependOn("CompteReglementId")]
        public string LibelleRegroupementCompteReglement
        {
            get
            {
                string libelle = "Aucun";
                Compte compte = this.CompteReglement;

                if (compte != null)
                {
                    libelle = compte.CompteInfosBase.Compte + " - " + compte.CompteInfosExercice.Libelle;
                    decimal? solde = (Module as ReglementTiersModuleBase).DonnerSoldeCompteReglement(compte.Id);

                    libelle += " (" + ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersForm.Solde", System.Globalization.CultureInfo.CurrentUICulture) + " : " + solde.GetValueOrDefault().ToString(ComptaViewHelper.FormatTextSoldeCrediteur, System.Globalization.CultureInfo.CurrentCulture) + ")";
                }

                return libelle;
            }
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Obténir ou définir CompteId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId
        {
            get
            {
                return this.GetValue(CompteIdProperty);
            }
            set
            {
                this.SetValue(CompteIdProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir DateEcheance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateEcheance
        {
            get
            {
                return this.GetValue(DateEcheanceProperty);
            }
            set
            {
                this.SetValue(DateEcheanceProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir DateMouvement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateMouvement
        {
            get
            {
                return this.GetValue(DateMouvementProperty);
            }
            set
            {
                this.SetValue(DateMouvementProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir EcritureId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EcritureId
        {
            get
            {
                return this.GetValue(EcritureIdProperty);
            }
            set
            {
                this.SetValue(EcritureIdProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir EstEcritureValidee.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEcritureValidee
        {
            get
            {
                return this.GetValue(EstEcritureValideeProperty);
            }
            set
            {
                this.SetValue(EstEcritureValideeProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir ExerciceId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return this.GetValue(ExerciceIdProperty);
            }
            set
            {
                this.SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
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
        /// Obténir ou définir JournalId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid JournalId
        {
            get
            {
                return this.GetValue(JournalIdProperty);
            }
            set
            {
                this.SetValue(JournalIdProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir LibelleMouvement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleMouvement
        {
            get
            {
                return this.GetValue(LibelleMouvementProperty);
            }
            set
            {
                this.SetValue(LibelleMouvementProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir ModeReglementId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> ModeReglementId
        {
            get
            {
                return this.GetValue(ModeReglementIdProperty);
            }
            set
            {
                this.SetValue(ModeReglementIdProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir MontantReglement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantReglement
        {
            get
            {
                return this.GetValue(MontantReglementProperty);
            }
            set
            {
                this.SetValue(MontantReglementProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir MouvementId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid MouvementId
        {
            get
            {
                return this.GetValue(MouvementIdProperty);
            }
            set
            {
                this.SetValue(MouvementIdProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir NoOrdreMouvement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NoOrdreMouvement
        {
            get
            {
                return this.GetValue(NoOrdreMouvementProperty);
            }
            set
            {
                this.SetValue(NoOrdreMouvementProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir NumeroFacture.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroFacture
        {
            get
            {
                return this.GetValue(NumeroFactureProperty);
            }
            set
            {
                this.SetValue(NumeroFactureProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir NumeroPiece.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroPiece
        {
            get
            {
                return this.GetValue(NumeroPieceProperty);
            }
            set
            {
                this.SetValue(NumeroPieceProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir NumeroReglement.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroReglement
        {
            get
            {
                return this.GetValue(NumeroReglementProperty);
            }
            set
            {
                this.SetValue(NumeroReglementProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir StatutEcheance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutReglementEcheance StatutEcheance
        {
            get
            {
                return this.GetValue(StatutEcheanceProperty);
            }
            set
            {
                this.SetValue(StatutEcheanceProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir CompteReglementId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteReglementId
        {
            get
            {
                return this.GetValue(CompteReglementIdProperty);
            }
            set
            {
                this.SetValue(CompteReglementIdProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir EstBloquee.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstBloquee
        {
            get
            {
                return this.GetValue(EstBloqueeProperty);
            }
            set
            {
                this.SetValue(EstBloqueeProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir MontantCredit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantCredit
        {
            get
            {
                return this.GetValue(MontantCreditProperty);
            }
            set
            {
                this.SetValue(MontantCreditProperty, value);
            }
        }

        /// <summary>
        /// Obténir ou définir MontantDebit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantDebit
        {
            get
            {
                return this.GetValue(MontantDebitProperty);
            }
            set
            {
                this.SetValue(MontantDebitProperty, value);
            }
        }
        #endregion
    }
}
