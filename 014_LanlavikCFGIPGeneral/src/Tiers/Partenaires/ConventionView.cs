using System.CodeDom.Compiler;
using System;
using System.Linq.Expressions;
using Lanlavik;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires {
	/// <summary>
	/// Vue associative de l'entité <see cref="Convention" />
	/// </summary>
	public class ConventionView : EntityViewBase<Convention>
	{

		/// <summary>
		/// Modèle d'entité des conventions
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<Convention, ConventionView> ConventionViewInstance = new EntityInstanceProperty<Convention, ConventionView>();

        /// <summary>
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Convention, ConventionView, Guid> TypeConventionIdProperty = new EntityValueProperty<Convention, ConventionView, Guid>("TypeConventionId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid TypeConventionId { get => GetValue(TypeConventionIdProperty); set => SetValue(TypeConventionIdProperty, value); }

        

        /// <summary>
        /// EstActif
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
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Convention, ConventionView, Guid> PartenaireEntrepriseTiersIdProperty = new EntityValueProperty<Convention, ConventionView, Guid>("PartenaireEntrepriseTiersId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid PartenaireEntrepriseTiersId { get => GetValue(PartenaireEntrepriseTiersIdProperty); set => SetValue(PartenaireEntrepriseTiersIdProperty, value); }

        

        /// <summary>
        /// Valeur de la propriété 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Convention, ConventionView, Guid> TiersIdProperty = new EntityValueProperty<Convention, ConventionView, Guid>("TiersId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Guid TiersId { get => GetValue(TiersIdProperty); set => SetValue(TiersIdProperty, value); }

        

        /// <summary>
        /// Valeur de la propriété 
        /// </summary>
		/// <remarks>Notes de l'entité : DateDébut de la convention </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Convention, ConventionView, DateTime?> DateDebutProperty = new EntityValueProperty<Convention, ConventionView, DateTime?>("DateDebut");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public DateTime? DateDebut { get => GetValue(DateDebutProperty); set => SetValue(DateDebutProperty, value); }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ConventionView()
        {
        }

        /// <summary>
        /// Constructeur statique, abonne les méthodes de validation aux événements des propriétés
        /// </summary>
        static ConventionView()
        {
            DateDebutProperty.Changing += DateDebutProperty_Changing;
            DateFinProperty.Changing += DateFinProperty_Changing;
            ConventionViewInstance.Validating += ConventionViewInstance_Validating;
        }

        /// <summary>
        /// Méthode de validation de l'instance, liée à l'événement Validating de l'instance,
        /// elle contrôle la présence de la date de début 
        /// </summary>
        /// <param name="sender">Instance de l'objet déclencheur de l'événement </param>
        /// <param name="e">Paramètres de l'événement </param>
        private static void ConventionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Convention, ConventionView> e)
        {
			
			if (!e.EntityView.DateDebut.HasValue)
			{
				
                e.BusinessResult.AddError(() => (e.EntityView.DateDebut), BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateDebutObligatoire");
                
			}
        }


        /// <summary>
        /// Valeur de la propriété fin
        /// </summary>
		/// <remarks>Notes de l'entité : DateFin de la convention </remarks>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Convention, ConventionView, DateTime?> DateFinProperty = new EntityValueProperty<Convention, ConventionView, DateTime?>("DateFin");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public DateTime? DateFin { get => GetValue(DateFinProperty); set => SetValue(DateFinProperty, value); }
		
		/// <summary>
        /// Méthode de validation de propriété, liée à événement Changing de Propriété,
        /// elle contrôle que la date de Fin n'est pas antérieure à la date de début 
        /// </summary>
        /// <param name="sender">Instance de l'objet déclencheur de l'événement </param>
        /// <param name="e">Paramètres de l'événement </param>
        private static void DateFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Convention, ConventionView, DateTime?> e)
        {
            if (e.ProposedValue.HasValue && e.ProposedValue.Value < e.EntityView.DateDebut)
            {
                e.BusinessResult.AddError(() => (e.EntityView.DateFin), BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateFinSuperieureDateDebut");
            }
        }

		/// <summary>
        /// TypeConventionCode
        /// </summary>
        [DependOn(nameof(TypeConventionId))]
        public string TypeConventionCode
        {
            get
            {
                var resultat = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(TypeConventionId);
                if (CheckBusinessResult(resultat) && resultat.Value != null && !string.IsNullOrEmpty(resultat.Value.Code))
                {
                    return resultat.Value.Code;
                }
                return null;
            }
        }

		/// <summary>
        /// PartenaireEDI
        /// </summary>
        [DependOn(nameof(TypeConventionId))]
        public Guid? PartenaireEDI
        {
            get
            {
				var resultat = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(TypeConventionId);
                if (CheckBusinessResult(resultat) && resultat.Value != null && resultat.Value.PartenaireEDIId != null)
                {
                    return resultat.Value.PartenaireEDIId.Value;
                }
                return null;
            }
        }

		/// <summary>
        /// LibellePartenaireEDI
        /// </summary>
        [DependOn(nameof(PartenaireEDI))]
        public string LibellePartenaireEDI
        {
            get
            {
                if (!GuidHelper.IsNullOrEmpty(PartenaireEDI))
                {
                    var resultat = Module.InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(PartenaireEDI.Value);
                    if (resultat.IsSuccess && resultat.Value != null)
                    {
						string titrePartenaire = string.Empty;
						if(!GuidHelper.IsNullOrEmpty(resultat.Value.Titre))
						{
							var resultatLecture = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Lanlavik.CFGIP.General.Parametres.Tiers.Titre() { Id = resultat.Value.Titre.Value });
							if (resultatLecture.IsSuccess && resultatLecture.Value != null)
								titrePartenaire = resultatLecture.Value.LibelleListe;
						}
						if (resultat.Value.TypeDenomination == TypeDenomination.Particulier)
						{
							if (!string.IsNullOrEmpty(titrePartenaire))
								titrePartenaire = titrePartenaire + " " + resultat.Value.Nom + " " + resultat.Value.Prenom;
							else
								titrePartenaire = resultat.Value.Nom + " " + resultat.Value.Prenom;
						}
						else
						{
							if (!string.IsNullOrEmpty(titrePartenaire))
								titrePartenaire = titrePartenaire + " " + resultat.Value.Denomination;
							else
								titrePartenaire = resultat.Value.Denomination;
						}
						return titrePartenaire ;
                    }
                }
                return null;

            }
        }

		/// <summary>
        /// LibelleTypeConvention
        /// </summary>
        [DependOn(nameof(TypeConventionId))]
        public string LibelleTypeConvention
        {
            get
            {
                var resultat = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(TypeConventionId);
                if (CheckBusinessResult(resultat) && resultat.Value != null && !string.IsNullOrEmpty(resultat.Value.Libelle))
                {
                    return resultat.Value.Libelle;
                }
                return null;
            }
        }

		/// <summary>
        /// DateDebutTypeConvention
        /// </summary>
        [DependOn(nameof(TypeConventionId))]
        public DateTime? DateDebutTypeConvention
        {
            get
            {
                var resultat = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(TypeConventionId);
                if (CheckBusinessResult(resultat) && resultat.Value != null)
                {
                    return resultat.Value.DateDebut;
                }
                return null;
            }
        }

		/// <summary>
        /// DateFinTypeConvention
        /// </summary>
        [DependOn(nameof(TypeConventionId))]
        public DateTime? DateFinTypeConvention
        {
            get
            {
                var resultat = Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(TypeConventionId);
                if (CheckBusinessResult(resultat) && resultat.Value != null)
                {
                    return resultat.Value.DateFin;
                }
                return null;
            }
        }
        /// <summary>
        /// Méthode de validation de propriété, 
        /// elle contrôle que la date de début d'une convention est bien incluse entre les dates de la convention type 
        /// </summary>
        /// <param name="sender">Instance de l'objet déclencheur de l'événement </param>
        /// <param name="e">Paramètres de l'événement </param>
        private static void DateDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<Convention, ConventionView, DateTime?> e)
        {
            if (e.ProposedValue != null)
            {
				if (e.EntityView.DateFinTypeConvention != null)
				{
					if (e.ProposedValue.Value > e.EntityView.DateFinTypeConvention.Value)
						e.BusinessResult.AddError(() => (e.EntityView.DateFin), BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateDebutApresDateFinConvention");
				}
				if(e.EntityView.DateDebutTypeConvention != null)
				{
					if (e.ProposedValue.Value < e.EntityView.DateDebutTypeConvention.Value)
						e.BusinessResult.AddError(() => (e.EntityView.DateFin), BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateDebutAvantDateDebutConvention");
				}

            }
        }
	}
}
