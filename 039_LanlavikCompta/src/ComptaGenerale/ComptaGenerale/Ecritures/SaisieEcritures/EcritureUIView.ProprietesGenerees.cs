namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    using System;
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public partial class EcritureUIView : Lanlavik.Windows.Data.EntityViewBase<EcritureUI>
    {
        #region DatePiece

        /// <summary>
        /// Représente la date pièce
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DatePiece
        {
            get
            {
                return this.GetValue(DatePieceProperty);
            }

            set
            {
                this.SetValue(DatePieceProperty, value);
            }
        }
        #endregion

        #region DateValidation

        /// <summary>
        /// Représente la date de validation
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateValidation
        {
            get
            {
                return this.GetValue(DateValidationProperty);
            }

            set
            {
                this.SetValue(DateValidationProperty, value);
            }
        }
        #endregion

        #region EstExporte

        /// <summary>
        /// Représente l'état de l'exportation de l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstExporte
        {
            get
            {
                return this.GetValue(EstExporteProperty);
            }

            set
            {
                this.SetValue(EstExporteProperty, value);
            }
        }
        #endregion

        #region EstModifiable

        /// <summary>
        /// Représente un indicateur pour savoir si l'utilisateur peut modifier ou non l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstModifiable
        {
            get
            {
                return this.GetValue(EstModifiableProperty);
            }

            set
            {
                this.SetValue(EstModifiableProperty, value);
            }
        }
        #endregion

        #region EstDansDeclTVA

        /// <summary>
        /// Représente un indicateur qui précise si cette écriture est pré-comptabilisée en déclaration de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDansDeclTVA
        {
            get
            {
                return this.GetValue(EstDansDeclTVAProperty);
            }

            set
            {
                this.SetValue(EstDansDeclTVAProperty, value);
            }
        }
        #endregion

        #region EstValide

        /// <summary>
        /// Représente un indicateur pour savoir si l'utilisateur peut valider ou non l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstValide
        {
            get
            {
                return this.GetValue(EstValideProperty);
            }

            set
            {
                this.SetValue(EstValideProperty, value);
            }
        }
        #endregion

        #region NoFiscal

        /// <summary>
        /// Représente le numéro fiscal de la pièce
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoFiscal
        {
            get
            {
                return this.GetValue(NoFiscalProperty);
            }

            set
            {
                this.SetValue(NoFiscalProperty, value);
            }
        }
        #endregion

        #region NoOrdre

        /// <summary>
        /// Représente l'ordre de l'écriture dans la journée
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NoOrdre
        {
            get
            {
                return this.GetValue(NoOrdreProperty);
            }

            set
            {
                this.SetValue(NoOrdreProperty, value);
            }
        }
        #endregion

        #region OrigineEcriture

        /// <summary>
        /// Représente l'origine de création de l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public OrigineEcriture OrigineEcriture
        {
            get
            {
                return this.GetValue(OrigineEcritureProperty);
            }

            set
            {
                this.SetValue(OrigineEcritureProperty, value);
            }
        }
        #endregion

        #region TauxChange

        /// <summary>
        /// Représente le taux de change de l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TauxChange
        {
            get
            {
                return this.GetValue(TauxChangeProperty);
            }

            set
            {
                this.SetValue(TauxChangeProperty, value);
            }
        }
        #endregion

        #region DateFacture

        /// <summary>
        /// Représente la date de facture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFacture
        {
            get
            {
                return this.GetValue(DateFactureProperty);
            }

            set
            {
                this.SetValue(DateFactureProperty, value);
            }
        }
        #endregion

        #region EstSaisieLibLibre

        /// <summary>
        /// Représente un indicateur pour savoir si la saisie de l'écriture est de type 'libre' ou 'lib.lib'
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSaisieLibLibre
        {
            get
            {
                return this.GetValue(EstSaisieLibLibreProperty);
            }

            set
            {
                this.SetValue(EstSaisieLibLibreProperty, value);
            }
        }
        #endregion

        #region NoFacture

        /// <summary>
        /// Représente le numéro de facture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoFacture
        {
            get
            {
                return this.GetValue(NoFactureProperty);
            }

            set
            {
                this.SetValue(NoFactureProperty, value);
            }
        }
        #endregion

        #region TypeDocument

        /// <summary>
        /// Représente le type de document pour la pré-comptabilisation en déclaration de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDocument? TypeDocument
        {
            get
            {
                return this.GetValue(TypeDocumentProperty);
            }

            set
            {
                this.SetValue(TypeDocumentProperty, value);
            }
        }
        #endregion

        #region SiteCreation

        /// <summary>
        /// Représente le site où a été créé l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string SiteCreation
        {
            get
            {
                return this.GetValue(SiteCreationProperty);
            }

            set
            {
                this.SetValue(SiteCreationProperty, value);
            }
        }
        #endregion

        #region DateCreation

        /// <summary>
        /// Représente la date de création initiale de l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCreation
        {
            get
            {
                return this.GetValue(DateCreationProperty);
            }

            set
            {
                this.SetValue(DateCreationProperty, value);
            }
        }
        #endregion

        #region MasqueSaisieEcriture

        /// <summary>
        /// Représente le masque de saisie (libre / lettrage) de l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public MasqueSaisieEcriture? MasqueSaisieEcriture
        {
            get
            {
                return this.GetValue(MasqueSaisieEcritureProperty);
            }

            set
            {
                this.SetValue(MasqueSaisieEcritureProperty, value);
            }
        }
        #endregion

        #region CompteContrepartieId

        /// <summary>
        /// Représente le compte de contrepartie
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CompteContrepartieId
        {
            get
            {
                return this.GetValue(CompteContrepartieIdProperty);
            }

            set
            {
                this.SetValue(CompteContrepartieIdProperty, value);
            }
        }
        #endregion

        #region InfosReleveBancaire

        /// <summary>
        /// Représente les informations du relevé bancaire
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EcriUiInfosReleveBancaireView InfosReleveBancaire
        {
            get
            {
                return this.GetValue(InfosReleveBancaireProperty);
            }
        }
        #endregion

        #region ModeReglementId

        /// <summary>
        /// Représente l'identifiant du mode de règlement
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? ModeReglementId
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
        #endregion

        #region DateEcheance

        /// <summary>
        /// Représente la date d'échéance
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateEcheance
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
        #endregion

        #region Commentaire

        /// <summary>
        /// Représente le libellé de l'écriture
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        #endregion

        #region DeviseId

        /// <summary>
        /// Représente l'identifiant devise
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeviseId
        {
            get
            {
                return this.GetValue(DeviseIdProperty);
            }

            set
            {
                this.SetValue(DeviseIdProperty, value);
            }
        }
        #endregion

        #region MontantCreditDevise

        /// <summary>
        /// Représente le montant en devise au crédit
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantCreditDevise
        {
            get
            {
                return this.GetValue(MontantCreditDeviseProperty);
            }

            set
            {
                this.SetValue(MontantCreditDeviseProperty, value);
            }
        }
        #endregion

        #region MontantDebitDevise

        /// <summary>
        /// Représente le montant en devise au débit
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantDebitDevise
        {
            get
            {
                return this.GetValue(MontantDebitDeviseProperty);
            }

            set
            {
                this.SetValue(MontantDebitDeviseProperty, value);
            }
        }
        #endregion

        #region ListeEcritureRecapTVA

        /// <summary>
        /// Représente les lignes de récapitulatif de TVA
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<EcritureRecapTVAView> ListeEcritureRecapTVA 
        {
            get
            {
                return this.GetValue(ListeEcritureRecapTVAProperty);
            }
        }
        #endregion

        #region EstVerrouillee

        /// <summary>
        /// Représente un indicateur pour savoir si l'écriture a été verrouillée
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstVerrouillee
        {
            get
            {
                return this.GetValue(EstVerrouilleeProperty);
            }

            set
            {
                this.SetValue(EstVerrouilleeProperty, value);
            }
        }
        #endregion

        #region EstRecapTvaAAfficher

        /// <summary>
        /// Représente l'indicateur permettant de savoir si on affiche ou pas l'onglet de récapitulatif de la TVA.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstRecapTvaAAfficher
        {
            get
            {
                return this.GetValue(EstRecapTvaAAfficherProperty);
            }

            set
            {
                this.SetValue(EstRecapTvaAAfficherProperty, value);
            }
        }
        #endregion
    }
}
