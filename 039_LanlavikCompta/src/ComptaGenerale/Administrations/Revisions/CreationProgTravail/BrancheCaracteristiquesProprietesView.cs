namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.CreationProgTravail
{
    using System;
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Vue associée à l'entité BrancheCaracteristiquesProprietes
    /// </summary>
    public class BrancheCaracteristiquesProprietesView : EntityViewBase<BrancheCaracteristiquesProprietes>
    {
        #region Property descriptions

        #region BrancheCaracteristiquesProprietesViewInstance
        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à l'entité instance de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public new static readonly EntityInstanceProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView> BrancheCaracteristiquesProprietesViewInstance = new EntityInstanceProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView>();

        #endregion BrancheCaracteristiquesProprietesViewInstance

        #region Input properties

        #region ActuAuto

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété ActuAuto de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ActuAutoProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ActuAuto");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ActuAuto
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(ActuAutoProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(ActuAutoProperty, value);
            }
        }
        #endregion ActuAuto

        #region CommentaireAuto

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété CommentaireAuto de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, string> CommentaireAutoProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, string>("CommentaireAuto");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CommentaireAuto
        {
            get
            {
                return this.GetValue<string>(CommentaireAutoProperty);
            }
            set
            {
                this.SetValue<string>(CommentaireAutoProperty, value);
            }
        }
        #endregion CommentaireAuto

        #region Couleur

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété Couleur de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, string> CouleurProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, string>("Couleur");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Couleur
        {
            get
            {
                return this.GetValue<string>(CouleurProperty);
            }
            set
            {
                this.SetValue<string>(CouleurProperty, value);
            }
        }
        #endregion Couleur

        #region EstActif

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActif de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActif");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActif
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifProperty, value);
            }
        }
        #endregion EstActif

        #region EstActifCondiVisaAuto

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActifCondiVisaAuto de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCondiVisaAutoProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCondiVisaAuto");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifCondiVisaAuto
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifCondiVisaAutoProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifCondiVisaAutoProperty, value);
            }
        }
        #endregion EstActifCondiVisaAuto

        #region EstActifCondiVisaManuel

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActifCondiVisaManuel de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCondiVisaManuelProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCondiVisaManuel");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifCondiVisaManuel
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifCondiVisaManuelProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifCondiVisaManuelProperty, value);
            }
        }
        #endregion EstActifCondiVisaManuel

        #region EstActifCtrlBloquant

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActifCtrlBloquant de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCtrlBloquantProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCtrlBloquant");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifCtrlBloquant
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifCtrlBloquantProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifCtrlBloquantProperty, value);
            }
        }
        #endregion EstActifCtrlBloquant

        #region EstActifCtrlCoherence

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActifCtrlCoherence de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCtrlCoherenceProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCtrlCoherence");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifCtrlCoherence
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifCtrlCoherenceProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifCtrlCoherenceProperty, value);
            }
        }
        #endregion EstActifCtrlCoherence

        #region EstActifInhiberSaisieCommentaires

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActifInhiberSaisieCommentaires de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifInhiberSaisieCommentairesProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifInhiberSaisieCommentaires");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifInhiberSaisieCommentaires
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifInhiberSaisieCommentairesProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifInhiberSaisieCommentairesProperty, value);
            }
        }
        #endregion EstActifInhiberSaisieCommentaires

        #region EstActifPrendreCptOrhpelin

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActifPrendreCptOrhpelin de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifPrendreCptOrhpelinProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifPrendreCptOrhpelin");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifPrendreCptOrhpelin
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifPrendreCptOrhpelinProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifPrendreCptOrhpelinProperty, value);
            }
        }
        #endregion EstActifPrendreCptOrhpelin

        #region EstActifVisaManuelInterdit

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActifVisaManuelInterdit de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifVisaManuelInterditProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifVisaManuelInterdit");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifVisaManuelInterdit
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifVisaManuelInterditProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifVisaManuelInterditProperty, value);
            }
        }
        #endregion EstActifVisaManuelInterdit

        #region EstActifVoirTousCpt

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstActifVoirTousCpt de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifVoirTousCptProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifVoirTousCpt");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifVoirTousCpt
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstActifVoirTousCptProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstActifVoirTousCptProperty, value);
            }
        }
        #endregion EstActifVoirTousCpt

        #region EstNonImprimable

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstNonImprimable de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstNonImprimableProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstNonImprimable");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstNonImprimable
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstNonImprimableProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstNonImprimableProperty, value);
            }
        }
        #endregion EstNonImprimable

        #region EstSupervision

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété EstSupervision de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstSupervisionProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstSupervision");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSupervision
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstSupervisionProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstSupervisionProperty, value);
            }
        }
        #endregion EstSupervision

        #region ImportBalanceApresActu

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété ImportBalanceApresActu de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportBalanceApresActuProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportBalanceApresActu");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ImportBalanceApresActu
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(ImportBalanceApresActuProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(ImportBalanceApresActuProperty, value);
            }
        }
        #endregion ImportBalanceApresActu

        #region ImportBalanceAvantActu

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété ImportBalanceAvantActu de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportBalanceAvantActuProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportBalanceAvantActu");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ImportBalanceAvantActu
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(ImportBalanceAvantActuProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(ImportBalanceAvantActuProperty, value);
            }
        }
        #endregion ImportBalanceAvantActu

        #region ImportGLAuto

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété ImportGLAuto de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportGLAutoProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportGLAuto");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ImportGLAuto
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(ImportGLAutoProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(ImportGLAutoProperty, value);
            }
        }
        #endregion ImportGLAuto

        #region ReprisePeriodePrecedente

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété ReprisePeriodePrecedente de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ReprisePeriodePrecedenteProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ReprisePeriodePrecedente");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ReprisePeriodePrecedente
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(ReprisePeriodePrecedenteProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(ReprisePeriodePrecedenteProperty, value);
            }
        }
        #endregion ReprisePeriodePrecedente

        #region NiveauCollaborateurMinimum

        /// <summary>
        /// Type permettant d'accéder aux propriétés décrites à la propriété NiveauCollaborateurMinimum de BrancheCaracteristiquesProprietesView.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<EnumNiveauCollaborateurMinimum>> NiveauCollaborateurMinimumProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<EnumNiveauCollaborateurMinimum>>("NiveauCollaborateurMinimum");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<EnumNiveauCollaborateurMinimum> NiveauCollaborateurMinimum
        {
            get
            {
                return this.GetValue<System.Nullable<EnumNiveauCollaborateurMinimum>>(NiveauCollaborateurMinimumProperty);
            }
            set
            {
                this.SetValue<System.Nullable<EnumNiveauCollaborateurMinimum>>(NiveauCollaborateurMinimumProperty, value);
            }
        }
        #endregion NiveauCollaborateurMinimum

        #endregion Input properties

        #endregion Property descriptions
    }

}
