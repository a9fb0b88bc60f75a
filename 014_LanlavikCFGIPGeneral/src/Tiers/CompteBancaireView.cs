using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.CFGIP.General.Contracts;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Production.Reglements.SEPA;
using Lanlavik.CFGIP.General.Tiers.UIRules;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;


namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// View for the Entity CompteBancaire
	/// </summary>
	public class CompteBancaireView : EntityViewBase<CompteBancaire>
	{
        /// <summary>
        /// Etat indiquant que l'on est en train de modifier les champs Code BIC et IBAN
        /// </summary>
        private static readonly State _modificationIBANEtBICEnCours = new State("ModificationIBANEtBICEnCours");

        /// <summary>
        /// Etat indiquant que l'on est en train de modifier les champs banque, guichet, RIB et compte.
        /// </summary>
        private static readonly State _modificationCleRIBEncours = new State("ModificationCleRIBEnCours");

        #region valeurs autorisées saisie
        private const string _alphaNum = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        private const string _num = "0123456789";
        #endregion

        #region View properties

        /// <summary>
        /// Property of the attribute <see cref="DroitModifierEstDefaut"/>
        /// </summary>
        public static readonly ViewValueProperty<CompteBancaireView, RightType> DroitModifierEstDefautProperty = new ViewValueProperty<CompteBancaireView, RightType>("DroitModifierEstDefaut");

        /// <summary>
        /// Property of the attribute <see cref="EstCloturee"/>
        /// </summary>
        public static readonly ViewValueProperty<CompteBancaireView, bool> EstClotureeProperty = new ViewValueProperty<CompteBancaireView, bool>("EstCloturee");
        #endregion

        #region Value properties

        /// <summary>
        /// Property of the attribute <see cref="CompteBancaireViewInstance"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<CompteBancaire, CompteBancaireView> CompteBancaireViewInstance = new EntityInstanceProperty<CompteBancaire, CompteBancaireView>();

        /// <summary>
        /// Property of the attribute <see cref="Id"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.Guid> IdProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.Guid>("Id");

        /// <summary>
        /// Property of the attribute <see cref="Pays"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> PaysProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("Pays");

        /// <summary>
        /// Property of the attribute <see cref="Iban"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> IbanProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("Iban");

        /// <summary>
        /// Property of the attribute <see cref="CodeBic"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> CodeBicProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("CodeBic");

        /// <summary>
        /// Property of the attribute <see cref="CodeBanque"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> CodeBanqueProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("CodeBanque");

        /// <summary>
        /// Property of the attribute <see cref="CodeGuichet"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> CodeGuichetProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("CodeGuichet");

        /// <summary>
        /// Property of the attribute <see cref="Domiciliation"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> DomiciliationProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("Domiciliation");

        /// <summary>
        /// Property of the attribute <see cref="NumeroCompte"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> NumeroCompteProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("NumeroCompte");

        /// <summary>
        /// Property of the attribute <see cref="CleRib"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> CleRibProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("CleRib");

        /// <summary>
        /// Property of the attribute <see cref="Titulaire"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> TitulaireProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("Titulaire");

        /// <summary>
        /// Property of the attribute <see cref="Libelle"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> LibelleProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("Libelle");

        /// <summary>
        /// Property of the attribute <see cref="DateCloture"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.Nullable<global::System.DateTime>> DateClotureProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.Nullable<global::System.DateTime>>("DateCloture");

        /// <summary>
        /// Property of the attribute <see cref="NumeroContrat"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String> NumeroContratProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.String>("NumeroContrat");

        /// <summary>
        /// Property of the attribute <see cref="ListeAutorisations"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityListProperty<CompteBancaire, CompteBancaireView, ReferenceUniqueMandat, ReferenceUniqueMandatView> ListeAutorisationsProperty = new EntityListProperty<CompteBancaire, CompteBancaireView, ReferenceUniqueMandat, ReferenceUniqueMandatView>("ListeAutorisations");

        /// <summary>
        /// Property of the attribute <see cref="NormeSEPA"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::Lanlavik.CFGIP.General.Tiers.NormeSEPA> NormeSEPAProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::Lanlavik.CFGIP.General.Tiers.NormeSEPA>("NormeSEPA");

        /// <summary>
        /// Property of the attribute <see cref="EstDefaut"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.Nullable<global::System.Boolean>> EstDefautProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.Nullable<global::System.Boolean>>("EstDefaut");

        /// <summary>
        /// Property of the attribute <see cref="DateDesactivation"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.Nullable<global::System.DateTime>> DateDesactivationProperty = new EntityValueProperty<CompteBancaire, CompteBancaireView, global::System.Nullable<global::System.DateTime>>("DateDesactivation");
        #endregion

        #region View values

        /// <summary>
        /// compte bancaire par défaut ?
        /// </summary>
        [DependOn("EstDefaut")]
        public RightType DroitModifierEstDefaut
        {
            get { return EstDefaut.HasValue && EstDefaut.Value ? RightType.Update :  RightType.ReadOnly; }
        }

        public bool EstCloturee
        {
            get
            {
                return DateCloture.HasValue;
            }
            set
            {
                if (!IsEditing)
                {
                    BeginEdit();
                }

                if (value)
                {
                    if (DateCloture == null)
                    {
                        DateCloture = DateTime.Today;
                    }
                }
                else if(!value)
                {
                    if (DateCloture != null)
                    {
                        DateCloture = null;
                    }
                }

            }
        }

        [DependOn(nameof(Libelle))]
        [DependOn(nameof(NumeroCompte))]
        [DependOn(nameof(Iban))]
        public string LibelleLookup
        {
            get
            {
                return CompteBancaireUIRules.RemplirLibelle(this);
            }
        }


        /// <summary>
        /// Get or set the value of the property <see cref="Id"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="Pays"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String Pays
		{
			get { return GetValue(PaysProperty); }
			set { SetValue(PaysProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="Iban"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String Iban
		{
			get { return GetValue(IbanProperty); }
			set { SetValue(IbanProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="CodeBic"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String CodeBic
		{
			get { return GetValue(CodeBicProperty); }
			set { SetValue(CodeBicProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="CodeBanque"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String CodeBanque
		{
			get { return GetValue(CodeBanqueProperty); }
			set { SetValue(CodeBanqueProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="CodeGuichet"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String CodeGuichet
		{
			get { return GetValue(CodeGuichetProperty); }
			set { SetValue(CodeGuichetProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="Domiciliation"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String Domiciliation
		{
			get { return GetValue(DomiciliationProperty); }
			set { SetValue(DomiciliationProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="NumeroCompte"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String NumeroCompte
		{
			get { return GetValue(NumeroCompteProperty); }
			set { SetValue(NumeroCompteProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="CleRib"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String CleRib
		{
			get { return GetValue(CleRibProperty); }
			set { SetValue(CleRibProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="Titulaire"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String Titulaire
		{
			get { return GetValue(TitulaireProperty); }
			set { SetValue(TitulaireProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="Libelle"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String Libelle
		{
			get { return GetValue(LibelleProperty); }
			set { SetValue(LibelleProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="DateCloture"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.DateTime> DateCloture
		{
			get { return GetValue(DateClotureProperty); }
			set { SetValue(DateClotureProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="NumeroContrat"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.String NumeroContrat
		{
			get { return GetValue(NumeroContratProperty); }
			set { SetValue(NumeroContratProperty, value); }
		}

        /// <summary>
        /// Get the value of the property <see cref="ListeAutorisations"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public ListView<ReferenceUniqueMandatView> ListeAutorisations
		{
			get { return GetValue(ListeAutorisationsProperty); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="NormeSEPA"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public global::Lanlavik.CFGIP.General.Tiers.NormeSEPA NormeSEPA
		{
			get { return GetValue(NormeSEPAProperty); }
			set { SetValue(NormeSEPAProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="EstDefaut"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.Boolean> EstDefaut
		{
			get { return GetValue(EstDefautProperty); }
			set { SetValue(EstDefautProperty, value); }
		}

        /// <summary>
        /// Get or set the value of the property <see cref="DateDesactivation"/>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.DateTime> DateDesactivation
		{
			get { return GetValue(DateDesactivationProperty); }
			set { SetValue(DateDesactivationProperty, value); }
		}
        #endregion

        #region Constructor
        static CompteBancaireView()
        {
            DefinirCaracteresAutorisesProprietes();

            DefinirLongueurMaxProprietes();

            CablerEvenements();
        }

        #endregion

        #region Private

        private static void CodeBICProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if(!e.ProposedValue.IsNullOrEmpty() && e.ProposedValue.Length != 8 && e.ProposedValue.Length != 11)
            {
                e.EntityView.CheckBusinessWarning(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.TailleCodeBIC8Ou11");
            }
        }

        private static void IBANProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!EnumerableHelper.IsNullOrEmpty(e.ProposedValue))
            {
                if (e.ProposedValue.Contains("-"))
                {
                    PrelevementSEPARules.ValidationIBAN(PrelevementSEPARules.NetoyageIBAN(e.ProposedValue), e.BusinessResult);
                }
                else
                {
                    PrelevementSEPARules.ValidationIBAN(e.ProposedValue, e.BusinessResult);
                }
            }
        }

        private static void NrCompteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!e.ProposedValue.IsNullOrEmpty() && e.ProposedValue.Length != 11)
            {
                if(!e.EntityView.Module.States.IsActive(_modificationIBANEtBICEnCours) ||
                   (!e.EntityView.Iban.IsNullOrEmpty() && e.EntityView.Iban.Length >= 2 &&
                    string.Equals(e.EntityView.Iban.Substring(0, 2), "FR", StringComparison.OrdinalIgnoreCase)))
                {
                    e.EntityView.CheckBusinessWarning(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.TailleCpt11");
                }
            }
        }

        private static void GuichetProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!e.ProposedValue.IsNullOrEmpty() && e.ProposedValue.Length != 5)
            {
                e.EntityView.CheckBusinessWarning(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.TailleGuichet5");
            }
        }

        private static void EtablissementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!e.ProposedValue.IsNullOrEmpty() && e.ProposedValue.Length != 5)
            {
                e.EntityView.CheckBusinessWarning(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.TailleEtablissement5");
            }
        }

        private static void CptBancaireCOUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CompteBancaire, CompteBancaireView> e)
        {
            DefinirValeursParDefaut(e.NewEntity);
        }

        private static void IBANProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!e.EntityView.Module.States.IsActive(_modificationIBANEtBICEnCours) &&
                !e.EntityView.Module.States.IsActive(_modificationCleRIBEncours))
            {
                e.EntityView.Module.States.Include(_modificationIBANEtBICEnCours);

                try
                {
                    if (!EnumerableHelper.IsNullOrEmpty(e.CurrentValue) && e.CurrentValue.Contains("-"))
                    {
                        e.EntityView.Iban = PrelevementSEPARules.NetoyageIBAN(e.CurrentValue);
                    }

                    e.EntityView.CodeBic = String.Empty;

                    if (!e.EntityView.Iban.IsNullOrEmpty() && e.EntityView.Iban.Length >= 2 && string.Equals(e.EntityView.Iban.Substring(0, 2), "FR", StringComparison.OrdinalIgnoreCase))
                    {
                        e.EntityView.ValoriserRIBDepuisIBAN();
                        e.EntityView.CalculerEtValoriserBIC();
                    }
                }
                finally
                {
                    e.EntityView.Module.States.Exclude(_modificationIBANEtBICEnCours);
                }
            }
        }

        private static void CptBancaireCOUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CompteBancaire, CompteBancaireView> e)
        {
            e.EntityView.ValiderSaisieCptBancaire();
        }

        private static void CleRIBProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!e.EntityView.Module.States.IsActive(_modificationCleRIBEncours) && !string.IsNullOrEmpty(e.EntityView.CleRib))
            {
                e.EntityView.Module.States.Include(_modificationCleRIBEncours);

                try
                {
                    if (CompteBancaireUIRules.ControlerChampsRIBSaisis(e.EntityView.CodeBanque, e.EntityView.CodeGuichet, e.EntityView.CleRib, e.EntityView.NumeroCompte))
                    {
                        if (!e.EntityView.Module.States.IsActive(_modificationIBANEtBICEnCours))
                        {
                            e.EntityView.ControlerCleRIB();
                        }

                        e.EntityView.ValoriserIBANetBICDepuisRIB();
                    }
                }
                finally
                {
                    e.EntityView.Module.States.Exclude(_modificationCleRIBEncours);
                }
            }
        }

        private static void EtablissementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!e.EntityView.Module.States.IsActive(_modificationIBANEtBICEnCours) && e.CurrentValue.IsNullOrEmpty())
            {
                e.EntityView.CleRib = String.Empty;
            }

            e.EntityView.MAJDomiciliation();
        }

        private static void GuichetProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!e.EntityView.Module.States.IsActive(_modificationIBANEtBICEnCours) && e.CurrentValue.IsNullOrEmpty())
            {
                e.EntityView.CleRib = String.Empty;
            }

            e.EntityView.MAJDomiciliation();
        }

        private static void NrCompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteBancaire, CompteBancaireView, string> e)
        {
            if (!e.EntityView.Module.States.IsActive(_modificationIBANEtBICEnCours) && e.CurrentValue.IsNullOrEmpty())
            {
                e.EntityView.CleRib = String.Empty;
            }
        }
        
        /// <summary>
        /// Mise à jour du libellé de la domiciliation
        /// </summary>
        private void MAJDomiciliation()
        {
            if (!CodeGuichet.IsNullOrEmpty() && !CodeBanque.IsNullOrEmpty())
            {
                BusinessResult<string> lResult = ServiceProviderHelper<ICompteBancaireService>.Instance.LireDerniereDomiciliationBancaire(CodeBanque, CodeGuichet);

                if (CheckBusinessResult(lResult) && !lResult.Value.IsNullOrEmpty())
                {
                    this.SetValueWithoutEdit(DomiciliationProperty, lResult.Value);
                }
            }
        }

        private void ValiderSaisieCptBancaire()
        {
            ValiderSaisieRIB();

            ValiderSaisieIBANBIC();
        }

        private void ValiderSaisieIBANBIC()
        {
            if (!string.IsNullOrEmpty(Iban) || !string.IsNullOrEmpty(CodeBic))
            {
                if (Iban.IsNullOrEmpty())
                {
                    this.CheckBusinessError(() => Iban, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.ZoneXXXDoitEtreRenseignee",
                        ApplicationResources.Instance.GetString("CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.Iban"));
                }

                if (CodeBic.IsNullOrEmpty())
                {
                    this.CheckBusinessError(() => CodeBic, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.ZoneXXXDoitEtreRenseignee",
                        ApplicationResources.Instance.GetString("CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.CodeBic"));
                }
            }
        }

        private void ValiderSaisieRIB()
        {
            if (!string.IsNullOrEmpty(CodeBanque) || !string.IsNullOrEmpty(CodeGuichet) ||
                !string.IsNullOrEmpty(NumeroCompte) || !string.IsNullOrEmpty(CleRib))
            {
                if (CodeBanque.IsNullOrEmpty())
                {
                    this.CheckBusinessError(() => CodeBanque, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.ZoneXXXDoitEtreRenseignee",
                        ApplicationResources.Instance.GetString("CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.CoordonneesBancairesEtablissement"));
                }

                if (CodeGuichet.IsNullOrEmpty())
                {
                    this.CheckBusinessError(() => CodeGuichet, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.ZoneXXXDoitEtreRenseignee",
                        ApplicationResources.Instance.GetString("CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.Guichet"));
                }

                if (NumeroCompte.IsNullOrEmpty())
                {
                    this.CheckBusinessError(() => NumeroCompte, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.ZoneXXXDoitEtreRenseignee",
                        ApplicationResources.Instance.GetString("CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.Compte"));
                }

                if (CleRib.IsNullOrEmpty())
                {
                    this.CheckBusinessError(() => CleRib, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.ZoneXXXDoitEtreRenseignee",
                        ApplicationResources.Instance.GetString("CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.CoordonneesBancairesCleRib"));
                }
            }
        }

        private static void DefinirValeursParDefaut(CompteBancaire compteBancaire)
        {
            compteBancaire.Id = Guid.NewGuid();
            compteBancaire.ListeAutorisations = new List<ReferenceUniqueMandat>();
        }

        /// <summary>
        /// Valorise le champ IBAN et le code BIC depuis les champs du RIB
        /// </summary>
        private void ValoriserIBANetBICDepuisRIB()
        {
            if (CompteBancaireUIRules.ControlerChampsRIBSaisis(CodeBanque, CodeGuichet, CleRib, NumeroCompte))
            {
                CompteBancaire lCptBancaire = new CompteBancaire();
                lCptBancaire.Pays = "FR";
                lCptBancaire.CodeBanque = CodeBanque;
                lCptBancaire.NumeroCompte = NumeroCompte;
                lCptBancaire.CodeGuichet = CodeGuichet;
                lCptBancaire.CleRib = CleRib;

                this.Iban = CompteBancaireUIRules.GenererIBAN(lCptBancaire);

                CalculerEtValoriserBIC();
            }
        }

        /// <summary>
        /// Détermine le BIC depuis la table de rapprochement et le valorise
        /// </summary>
        private void CalculerEtValoriserBIC()
        {
            BusinessResult<string> lResult = ServiceProviderHelper<ICompteBancaireService>.Instance.DonnerCodeBic(CodeBanque, CodeGuichet);

            if (CheckBusinessResult(lResult) && !EnumerableHelper.IsNullOrEmpty(lResult.Value))
            {
                this.CodeBic = lResult.Value;
            }
        }

        /// <summary>
        /// Décode l'IBAN saisi et valorise les champs du RIB
        /// </summary>
        private void ValoriserRIBDepuisIBAN()
        {
            if (!Module.States.IsActive(_modificationCleRIBEncours) && !string.IsNullOrEmpty(Iban) && Iban.Length >= 27)
            {
                string codeGuichetValide = null;
                string data = null;
                string CleRibValide = null;
                string codeBanqueValide = null;

                // Calculer le RIB depuis l'iban      
                if (Iban.Contains("-"))
                {
                    CompteBancaireUIRules.CalculerRIBDepuisIBAN(PrelevementSEPARules.NetoyageIBAN(Iban), out data, out CleRibValide, out codeGuichetValide, out codeBanqueValide);
                }
                else
                {
                    CompteBancaireUIRules.CalculerRIBDepuisIBAN(Iban, out data, out CleRibValide, out codeGuichetValide, out codeBanqueValide);
                }

                this.NumeroCompte = data;
                this.CodeGuichet = codeGuichetValide;
                this.CodeBanque = codeBanqueValide;
                this.CleRib = CleRibValide;

                // Contrôle de la validité de la CLE RIB si l'IBAN concerne la France et prend 27 caractéres
                if (string.Equals(Iban.Substring(0, 2), "FR", StringComparison.OrdinalIgnoreCase) && Iban.Length == 27)
                {                    
                    ControlerCleRIB();
                }
            }
        }

        private void ControlerCleRIB()
        {
            BusinessResult lResultRIB = new BusinessResult();

            // Recalcul de la clé de compte pour vérification :
            string lCompte = CodeBanque + CodeGuichet + NumeroCompte;
            var regexClesRIB = new Regex("(?<B>\\d{5})(?<G>\\d{5})(?<C>\\w{11})", RegexOptions.Compiled, TimeSpan.FromMilliseconds(100));

            if (regexClesRIB.IsMatch(lCompte))
            {
                string lCleRIB = CompteBancaireUIRules.CalculerCleRIB(CodeBanque, CodeGuichet, NumeroCompte);

                if (CheckBusinessResult(lResultRIB))
                {
                    if (!CleRib.Equals(lCleRIB) && DialogBox.Confirm("CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.CleRibDiffCleCalc", CleRib, lCleRIB) == MessageBoxResult.OK)
                    {
                        this.CleRib = lCleRIB;
                    }
                }
                else
                {
                    CheckBusinessWarning(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.SaisieCoordonneesBancairesTiers.CoordonneesBancairesSaisieIncorrecte");
                }
            }
        }

        private static void CablerEvenements()
        {
            NumeroCompteProperty.Changed += NrCompteProperty_Changed;
            CodeGuichetProperty.Changed += GuichetProperty_Changed;
            CodeBanqueProperty.Changed += EtablissementProperty_Changed;
            CleRibProperty.Changed += CleRIBProperty_Changed;
            IbanProperty.Changed += IBANProperty_Changed;
            CodeBanqueProperty.Changing += EtablissementProperty_Changing;
            CodeGuichetProperty.Changing += GuichetProperty_Changing;
            NumeroCompteProperty.Changing += NrCompteProperty_Changing;
            IbanProperty.Changing += IBANProperty_Changing;
            CodeBicProperty.Changing += CodeBICProperty_Changing;

            CompteBancaireViewInstance.Validating += CptBancaireCOUIViewInstance_Validating;
            CompteBancaireViewInstance.SetDefaultValues += CptBancaireCOUIViewInstance_SetDefaultValues;
        }

        private static void DefinirLongueurMaxProprietes()
        {
            NumeroCompteProperty.MaxLength = 11;
            CodeGuichetProperty.MaxLength = 5;
            CodeBanqueProperty.MaxLength = 5;
            CleRibProperty.MaxLength = 2;
            DomiciliationProperty.MaxLength = 30;
            CodeBicProperty.MaxLength = 11;
            IbanProperty.MaxLength = 34;
            TitulaireProperty.MaxLength = 30;
        }

        private static void DefinirCaracteresAutorisesProprietes()
        {
            NumeroCompteProperty.FilterChar = _alphaNum;
            CodeGuichetProperty.FilterChar = _num;
            CodeBanqueProperty.FilterChar = _num;
            CleRibProperty.FilterChar = _num;
            CodeBicProperty.FilterChar = _alphaNum;
            IbanProperty.FilterChar = _alphaNum;
        }
        #endregion
    }
}
