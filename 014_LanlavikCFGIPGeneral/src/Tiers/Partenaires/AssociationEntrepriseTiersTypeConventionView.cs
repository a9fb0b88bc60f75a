using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;


namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    ///     <para>Données d'interface de l'association actuel entre l'établissement et le type de convention ajouté.</para>
    /// </summary>
    ////// <remarks>
    ///     Cette classe représente la vue d'entité de l'entité <see cref="AssociationEntrepriseTiersTypeConvention" /> utilisée dans l'interface utilisateur.<br/>
    ///     Elle est généralement la ressource assignée au DataContext des vues de la fonctionnalité (window, usercontrol, ou autre vue en WpfPrism).<br/>
    ///     Nous pouvons l'utiliser dans une vue avec la syntaxe suivante : <c>{Binding Source={x:Static me:AssociationEntrepriseTiersTypeConventionView.AssociationEntrepriseTiersTypeConventionViewInstance}, Path=<em>NOMPROPRIETE</em>}</c>.
    ///     <br/>
    /// <br/>
    /// 
    /// ### Description des champs de est classe :
    /// <list type="bullet">
    /// <item>
    /// <description> <see cref="TypeConventionId"/> <para>    Forme simple de l'attribut <see cref="AssociationEntrepriseTiersTypeConvention.TypeConventionId"/>.Identifiant convention.</para></description>
    /// </item>
    /// <item>
    /// <description> <see cref="DateDebut"/> <para>      Forme simple de l'attribut <see cref="AssociationEntrepriseTiersTypeConvention.DateDebut"/> .Date début d'application de la convention.</para></description>
    /// </item>
    /// <item>
    /// <description> <see cref="DateFin"/> <para>        Forme simple de l'attribut <see cref="AssociationEntrepriseTiersTypeConvention.DateFin"/> .Date de fin d'application de la convention.</para></description>
    /// </item>
    /// </list>
    /// </remarks>
    public class AssociationEntrepriseTiersTypeConventionView : EntityViewBase<AssociationEntrepriseTiersTypeConvention>
    {
        #region Properties

        /// <summary>
        ///     <para>Isactive.</para>
        /// </summary>
		[DependOn(nameof(DateDebut))]
		[DependOn(nameof(DateFin))]
        public bool EstActif
        {
            get
            {
                return PartenaireRules.ConventionActive(DateDebut, DateFin);
            }
        }


        /// <summary>
        ///     <para>Code du type de convention</para>
        /// </summary>
		[DependOn(nameof(TypeConventionId))]
        public string TypeConventionCode
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                if (CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null && !string.IsNullOrEmpty(typeConventionResult.Value.Code)) {
                    return typeConventionResult.Value.Code;
                }

                return null;
            }
        }


        /// <summary>
        ///     <para>Partenaire qui initie la convention dans le cas d&apos;un echange EDI</para>
        /// </summary>
		[DependOn(nameof(TypeConventionId))]
        public Guid? TypeConventionTypePartenaireEDI
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                if (CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null) {
                    if (typeConventionResult.Value.PartenaireEDIId != null) {
                        return typeConventionResult.Value.PartenaireEDIId.Value;
                    }
                }

                return null;
            }
        }


        /// <summary>
        ///     <para>Libellé du partenaire EDI</para>
        /// </summary>
		[DependOn(nameof(TypeConventionTypePartenaireEDI))]
        public string LibellePartenaireEDI
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(this.TypeConventionTypePartenaireEDI)) {

                    BusinessResult<PartenaireCFGIP> partenaireResult = Module.InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(this.TypeConventionTypePartenaireEDI.Value);
                    if (partenaireResult.IsSuccess && partenaireResult.Value != null) {
                        string resultat = string.Empty;

                        if (!GuidHelper.IsNullOrEmpty(partenaireResult.Value.Titre)) {

                            BusinessResult<Titre> titreResult = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre() { Id = partenaireResult.Value.Titre.Value });

                            if (titreResult.IsSuccess && titreResult.Value != null) {
                                resultat = titreResult.Value.LibelleListe;
                            }
                        }
                        // Denomination soit Nom, soit Raison sociale
                        if (partenaireResult.Value.TypeDenomination == TypeDenomination.Particulier) {

                            if (!string.IsNullOrEmpty(resultat)) {
                                resultat = resultat + " " + partenaireResult.Value.Nom + " " + partenaireResult.Value.Prenom;
                            } else {
                                resultat = partenaireResult.Value.Nom + " " + partenaireResult.Value.Prenom;
                            }
                        } else {
                            if (!string.IsNullOrEmpty(resultat)) {
                                resultat = resultat + " " + partenaireResult.Value.Denomination;
                            } else {
                                resultat = partenaireResult.Value.Denomination;
                            }
                        }

                        return resultat;
                    }
                }

                return null;

            }
        }


        #endregion


        #region ContainerProperties


		/// <summary>
        ///     <para>The public (instance) object corresponding to the current view.</para>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView> AssociationEntrepriseTiersTypeConventionViewInstance = new EntityInstanceProperty<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView>();


		/// <summary>
        ///     <para>Forme simple de l'attribut <see cref="AssociationEntrepriseTiersTypeConvention.TypeConventionId"/>.</para>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Guid TypeConventionId 
		{
			get
			{
				return GetValue(TypeConventionIdProperty);
			}
			set
			{
				SetValue(TypeConventionIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView, Guid> TypeConventionIdProperty = new EntityValueProperty<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView, Guid>(nameof(TypeConventionId));


		/// <summary>
        ///     <para>Forme simple de l'attribut <see cref="AssociationEntrepriseTiersTypeConvention.DateDebut"/>.</para>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public DateTime? DateDebut 
		{
			get
			{
				return GetValue(DateDebutProperty);
			}
			set
			{
				SetValue(DateDebutProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView, DateTime?> DateDebutProperty = new EntityValueProperty<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView, DateTime?>(nameof(DateDebut));


		/// <summary>
        ///     <para>Forme simple de l'attribut <see cref="AssociationEntrepriseTiersTypeConvention.DateFin"/>.</para>
        /// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public DateTime? DateFin 
		{
			get
			{
				return GetValue(DateFinProperty);
			}
			set
			{
				SetValue(DateFinProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView, DateTime?> DateFinProperty = new EntityValueProperty<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView, DateTime?>(nameof(DateFin));
		#endregion

		static AssociationEntrepriseTiersTypeConventionView()
        {
            // Validations de la date début.
            DateDebutProperty.Changing += DateDebutProperty_Changing;
            // Validations de la date fin.
            DateFinProperty.Changing += DateFinProperty_Changing;
            // Validations supplémentaires.
            AssociationEntrepriseTiersTypeConventionViewInstance.Validating += AssociationEntrepriseTiersTypeConventionViewInstance_Validating;
        }

		public AssociationEntrepriseTiersTypeConventionView()
        {
        }


        static void AssociationEntrepriseTiersTypeConventionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView> e)
        {
            if (!e.EntityView.DateDebut.HasValue) {
                e.BusinessResult.AddError(() => e.EntityView.DateDebut, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateDebutObligatoire");
            }
        }


        static void DateFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView, DateTime?> e)
        {
            // Vérifier que la date de fin est bien supérieur à la date de debut.
            if (e.ProposedValue != null) {
                DateTime dateDeFin = e.ProposedValue.Value;

                if (e.EntityView.DateDebut != null && (dateDeFin < e.EntityView.DateDebut)) {

                    e.BusinessResult.AddError(() => e.EntityView.DateFin, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateFinSuperieureDateDebut");
                }
            }
        }


        static void DateDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<AssociationEntrepriseTiersTypeConvention, AssociationEntrepriseTiersTypeConventionView, DateTime?> e)
        {
            if (e.ProposedValue != null) {
                // Vérifier que la date de début est bien inférieure à la date de fin du type de convention.
                if (e.EntityView.DateFinTypeConvention != null) {
                    if (e.ProposedValue.Value > e.EntityView.DateFinTypeConvention.Value) {
                        e.BusinessResult.AddError(() => e.EntityView.DateFin, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateDebutApresDateFinConvention");
                    }
                }

                // Vérifier que la date de début est bien supérieure à la date de debut du type de convention.
                if (e.EntityView.DateDebutTypeConvention != null) {
                    if (e.ProposedValue.Value < e.EntityView.DateDebutTypeConvention.Value) {
                        e.BusinessResult.AddError(() => e.EntityView.DateFin, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateDebutAvantDateDebutConvention");
                    }
                }
            } 
        }


        /// <summary>
        ///     <para>Libelle du type de convention</para>
        /// </summary>
		[DependOn(nameof(TypeConventionId))]
        public string LibelleTypeConvention
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                if (CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null && !string.IsNullOrEmpty(typeConventionResult.Value.Libelle)) {
                    return typeConventionResult.Value.Libelle;
                }

                return null;
            }
        }


        /// <summary>
        ///     <para>Date de début du type de convention.</para>
        /// </summary>
		[DependOn(nameof(TypeConventionId))]
        public DateTime? DateDebutTypeConvention
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                if (CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null) {
                    return typeConventionResult.Value.DateDebut;
                }

                return null;
            }
        }


        /// <summary>
        ///     <para>Date de fin du type de convention.</para>
        /// </summary>
		[DependOn(nameof(TypeConventionId))]
        public DateTime? DateFinTypeConvention
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                if (CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null) {
                    return typeConventionResult.Value.DateFin;
                }

                return null;
            }
        }

	}
}
