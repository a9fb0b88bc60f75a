namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Généré par le concepteur de vues de l'entité DeclarationTVASynthese.
    /// </summary>
    public class DeclarationTVASyntheseView : EntityViewBase<DeclarationTVASynthese>
    {
        #region Champ

        /// <summary>
        /// Propriété statique <see cref="DeclarationTVASyntheseViewInstance"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView> DeclarationTVASyntheseViewInstance = new EntityInstanceProperty<DeclarationTVASynthese, DeclarationTVASyntheseView>();

        /// <summary>
        /// Propriété statique <see cref="Id"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Guid>("Id");

        /// <summary>
        /// Propriété statique <see cref="TauxTVA"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> TauxTVAProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("TauxTVA");

        /// <summary>
        /// Propriété statique <see cref="MontantTVAMvtDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVAMvtDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVAMvtDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVAMvtCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVAMvtCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVAMvtCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTMvtDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTMvtDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTMvtDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTMvtCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTMvtCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTMvtCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVANonRegleDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVANonRegleDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVANonRegleDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVANonRegleCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVANonRegleCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVANonRegleCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTNonRegleDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTNonRegleDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTNonRegleDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTNonRegleCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTNonRegleCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTNonRegleCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVANonReglePrecDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVANonReglePrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVANonReglePrecDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVANonReglePrecCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVANonReglePrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVANonReglePrecCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTNonReglePrecDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTNonReglePrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTNonReglePrecDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTNonReglePrecCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTNonReglePrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTNonReglePrecCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVARecapPrecDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVARecapPrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVARecapPrecDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVARecapPrecCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVARecapPrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVARecapPrecCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTRecapPrecDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTRecapPrecDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTRecapPrecDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTRecapPrecCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTRecapPrecCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTRecapPrecCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVARecapDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVARecapDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVARecapDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantTVARecapCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantTVARecapCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantTVARecapCredit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTRecapDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTRecapDebitProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTRecapDebit");

        /// <summary>
        /// Propriété statique <see cref="MontantHTRecapCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>> MontantHTRecapCreditProperty = new EntityValueProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, System.Nullable<decimal>>("MontantHTRecapCredit");

        /// <summary>
        /// Propriété statique <see cref="ListeTVATiers"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, DeclarationTVATiers, DeclarationTVATiersView> ListeTVATiersProperty = new EntityListProperty<DeclarationTVASynthese, DeclarationTVASyntheseView, DeclarationTVATiers, DeclarationTVATiersView>("ListeTVATiers");

        #endregion Champ

        #region Propriété

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="Id" />.
        /// </summary>
        /// <value>
        /// Identifiant de l'élément.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
        /// Obtient ou définit la valeur de la propriété <see cref="TauxTVA" />.
        /// </summary>
        /// <value>
        /// Taux de la TVA déclarée.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxTVA
        {
            get
            {
                return this.GetValue(TauxTVAProperty);
            }
            set
            {
                this.SetValue(TauxTVAProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVAMvtDebit" />.
        /// </summary>
        /// <value>
        /// Montant TVA réalisée de la somme des écritures du taux TVA pour les mouvements à débit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVAMvtDebit
        {
            get
            {
                return this.GetValue(MontantTVAMvtDebitProperty);
            }
            set
            {
                this.SetValue(MontantTVAMvtDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVAMvtCredit" />.
        /// </summary>
        /// <value>
        /// Montant TVA réalisée de la somme des écritures du taux TVA pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVAMvtCredit
        {
            get
            {
                return this.GetValue(MontantTVAMvtCreditProperty);
            }
            set
            {
                this.SetValue(MontantTVAMvtCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTMvtDebit" />.
        /// </summary>
        /// <value>
        /// Montant HT réalisé de la somme des écritures du taux TVA pour les mouvements à débit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTMvtDebit
        {
            get
            {
                return this.GetValue(MontantHTMvtDebitProperty);
            }
            set
            {
                this.SetValue(MontantHTMvtDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTMvtCredit" />.
        /// </summary>
        /// <value>
        /// Montant HT réalisé de la somme des écritures du taux TVA pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTMvtCredit
        {
            get
            {
                return this.GetValue(MontantHTMvtCreditProperty);
            }
            set
            {
                this.SetValue(MontantHTMvtCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVANonRegleDebit" />.
        /// </summary>
        /// <value>
        /// Montant TVA réalisée des règlements partiels pour les mouvements à débit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVANonRegleDebit
        {
            get
            {
                return this.GetValue(MontantTVANonRegleDebitProperty);
            }
            set
            {
                this.SetValue(MontantTVANonRegleDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVANonRegleCredit" />.
        /// </summary>
        /// <value>
        /// Montant TVA réalisée des règlements partiels pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVANonRegleCredit
        {
            get
            {
                return this.GetValue(MontantTVANonRegleCreditProperty);
            }
            set
            {
                this.SetValue(MontantTVANonRegleCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTNonRegleDebit" />.
        /// </summary>
        /// <value>
        /// Montant HT réalisé des règlements partiels pour les mouvements à débit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTNonRegleDebit
        {
            get
            {
                return this.GetValue(MontantHTNonRegleDebitProperty);
            }
            set
            {
                this.SetValue(MontantHTNonRegleDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTNonRegleCredit" />.
        /// </summary>
        /// <value>
        /// Montant HT réalisé des règlements partiels pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTNonRegleCredit
        {
            get
            {
                return this.GetValue(MontantHTNonRegleCreditProperty);
            }
            set
            {
                this.SetValue(MontantHTNonRegleCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVANonReglePrecDebit" />.
        /// </summary>
        /// <value>
        /// Montant TVA réalisée des reports règlements partiels pour les mouvements à débit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVANonReglePrecDebit
        {
            get
            {
                return this.GetValue(MontantTVANonReglePrecDebitProperty);
            }
            set
            {
                this.SetValue(MontantTVANonReglePrecDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVANonReglePrecCredit" />.
        /// </summary>
        /// <value>
        /// Montant TVA réalisée des règlements partiels des reports pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVANonReglePrecCredit
        {
            get
            {
                return this.GetValue(MontantTVANonReglePrecCreditProperty);
            }
            set
            {
                this.SetValue(MontantTVANonReglePrecCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTNonReglePrecDebit" />.
        /// </summary>
        /// <value>
        /// Montant HT réalisé des règlements partiels des reports pour les mouvements à débit..
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTNonReglePrecDebit
        {
            get
            {
                return this.GetValue(MontantHTNonReglePrecDebitProperty);
            }
            set
            {
                this.SetValue(MontantHTNonReglePrecDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTNonReglePrecCredit" />.
        /// </summary>
        /// <value>
        /// Montant HT réalisé des règlements partiels des reports pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTNonReglePrecCredit
        {
            get
            {
                return this.GetValue(MontantHTNonReglePrecCreditProperty);
            }
            set
            {
                this.SetValue(MontantHTNonReglePrecCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVARecapPrecDebit" />.
        /// </summary>
        /// <value>
        /// Montant TVA  à récupérer pour les reports pour les mouvements à débit..
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARecapPrecDebit
        {
            get
            {
                return this.GetValue(MontantTVARecapPrecDebitProperty);
            }
            set
            {
                this.SetValue(MontantTVARecapPrecDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVARecapPrecCredit" />.
        /// </summary>
        /// <value>
        /// Montant TVA  à récupérer pour les reports pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARecapPrecCredit
        {
            get
            {
                return this.GetValue(MontantTVARecapPrecCreditProperty);
            }
            set
            {
                this.SetValue(MontantTVARecapPrecCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTRecapPrecDebit" />.
        /// </summary>
        /// <value>
        /// Montant HT  à récupérer pour les reports pour les mouvements à débit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRecapPrecDebit
        {
            get
            {
                return this.GetValue(MontantHTRecapPrecDebitProperty);
            }
            set
            {
                this.SetValue(MontantHTRecapPrecDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTRecapPrecCredit" />.
        /// </summary>
        /// <value>
        /// Montant HT  à récupérer pour les reports pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRecapPrecCredit
        {
            get
            {
                return this.GetValue(MontantHTRecapPrecCreditProperty);
            }
            set
            {
                this.SetValue(MontantHTRecapPrecCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVARecapDebit" />.
        /// </summary>
        /// <value>
        /// Montant TVA  à récupérer pour la période sur les reports pour les mouvements à débit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARecapDebit
        {
            get
            {
                return this.GetValue(MontantTVARecapDebitProperty);
            }
            set
            {
                this.SetValue(MontantTVARecapDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantTVARecapCredit" />.
        /// </summary>
        /// <value>
        /// Montant TVA  à récupérer pour la période sur les reports pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantTVARecapCredit
        {
            get
            {
                return this.GetValue(MontantTVARecapCreditProperty);
            }
            set
            {
                this.SetValue(MontantTVARecapCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTRecapDebit" />.
        /// </summary>
        /// <value>
        /// Montant HT  à récupérer pour la période sur les reports pour les mouvements à débit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRecapDebit
        {
            get
            {
                return this.GetValue(MontantHTRecapDebitProperty);
            }
            set
            {
                this.SetValue(MontantHTRecapDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="MontantHTRecapCredit" />.
        /// </summary>
        /// <value>
        /// Montant HT  à récupérer pour la période sur les reports pour les mouvements à crédit.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantHTRecapCredit
        {
            get
            {
                return this.GetValue(MontantHTRecapCreditProperty);
            }
            set
            {
                this.SetValue(MontantHTRecapCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient le <see cref="ListeTVATiers" />.
        /// </summary>
        /// <value>
        /// Liste des éléments de type DeclarationTVATiers.
        /// </value>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVATiersView> ListeTVATiers
        {
            get
            {
                return this.GetValue(ListeTVATiersProperty);
            }
        }

        #endregion Propriété

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="DeclarationTVASyntheseView"/>.
        /// </summary>
        public DeclarationTVASyntheseView()
        {
        }

        #endregion Constructeur
    }
}
