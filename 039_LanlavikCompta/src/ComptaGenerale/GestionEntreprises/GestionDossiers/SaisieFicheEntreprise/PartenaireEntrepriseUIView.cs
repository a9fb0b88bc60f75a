using System;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities;
using Lanlavik.Compta.Common;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


#pragma warning disable
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public class PartenaireEntrepriseUIView : EntityViewBase<PartenaireEntrepriseUI>
    {
        #region Descriptors

        /// <summary>
        /// Describes the <see cref="EntityInstanceProperty{T, TView}"/> that gets the actual instance of the <see cref="PartenaireEntrepriseUI"/> object associated with this <see cref="PartenaireEntrepriseUIView"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView> PartenaireEntrepriseUIViewInstance = new EntityInstanceProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView>();

        /// <summary>
        /// Describes the <see cref="EntityReferenceProperty{TParent, TParentView, TRelated, TRelatedView}"/> object for the <see cref="PartenaireEntrepriseUIView.Complements"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, PartenaireEntrepriseComplementsUI, PartenaireEntrepriseComplementsUIView> ComplementsProperty = new EntityReferenceProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, PartenaireEntrepriseComplementsUI, PartenaireEntrepriseComplementsUIView>("Complements");

        /// <summary>
        /// Describes the <see cref="EntityReferenceProperty{TParent, TParentView, TRelated, TRelatedView}"/> object for the <see cref="PartenaireEntrepriseUIView.Conventions"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView> ConventionsProperty = new EntityReferenceProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView>("Conventions");

        /// <summary>
        /// Describes the <see cref="EntityValueProperty{TParent, TParentView, T}"/> object for the <see cref="PartenaireEntrepriseUIView.EtablissementId"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, Guid> EtablissementIdProperty = new EntityValueProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, Guid>("EtablissementId");

        /// <summary>
        /// Describes the <see cref="EntityValueProperty{TParent, TParentView, T}"/> object for the <see cref="PartenaireEntrepriseUIView.Id"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, Guid> IdProperty = new EntityValueProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, Guid>("Id");

        /// <summary>
        /// Describes the <see cref="EntityReferenceProperty{TParent, TParentView, TRelated, TRelatedView}"/> object for the <see cref="PartenaireEntrepriseUIView.Identification"/> property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView> IdentificationProperty = new EntityReferenceProperty<PartenaireEntrepriseUI, PartenaireEntrepriseUIView, PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView>("Identification");

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PartenaireEntrepriseUIView"/> class.
        /// </summary>
        public PartenaireEntrepriseUIView()
        {
            PartenaireEntrepriseConventionsUIView.DtDebutAdhesionProperty.Changing += DtAdhesionProperty_Changing;
            PartenaireEntrepriseConventionsUIView.DtFinAdhesionProperty.Changing += DtAdhesionProperty_Changing;
            PartenaireEntrepriseComplementsUIView.DtResiliationProperty.Changing += DtResiliationProperty_Changing;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="PartenaireEntrepriseComplementsUIView"/> object.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PartenaireEntrepriseComplementsUIView Complements
        {
            get
            {
                return GetValue<PartenaireEntrepriseComplementsUIView>(ComplementsProperty);
            }
        }

        /// <summary>
        /// Gets the <see cref="PartenaireEntrepriseConventionsUIView"/> object.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PartenaireEntrepriseConventionsUIView Conventions
        {
            get
            {
                return GetValue<PartenaireEntrepriseConventionsUIView>(ConventionsProperty);
            }
        }

        /// <summary>
        /// Gets or sets the EtablissementId value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid EtablissementId
        {
            get
            {
                return GetValue<Guid>(EtablissementIdProperty);
            }
            set
            {
                SetValue<Guid>(EtablissementIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Id value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue<Guid>(IdProperty);
            }
            set
            {
                SetValue<Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets the <see cref="PartenaireEntrepriseIdentificationUIView"/> object.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public PartenaireEntrepriseIdentificationUIView Identification
        {
            get
            {
                return GetValue<PartenaireEntrepriseIdentificationUIView>(IdentificationProperty);
            }
        }

        #endregion

        #region Handlers

        private void DtResiliationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PartenaireEntrepriseComplementsUI, PartenaireEntrepriseComplementsUIView, DateTime?> e)
        {
            if( e.EntityView != Complements
                || Identification == null
                || Identification.TypePartenaire == null
                || Identification.TypePartenaire.Value != TypePartenaire.DGFP )
                return;

            if( e.EntityView.DtSignature == null
                || e.ProposedValue == null )
                return;

            if( e.EntityView.DtSignature.Value.IsGreaterThanOrEqualTo(e.ProposedValue.Value) )
            {
                e.BusinessResult.AddError( BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut,
                                           "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.ErreurDateResiliation" );
            }
        }

        private void DtAdhesionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PartenaireEntrepriseConventionsUI, PartenaireEntrepriseConventionsUIView, DateTime?> e)
        {
            if( e.EntityView != Conventions
                || Identification == null
                || Identification.TypePartenaire == null
                || Identification.TypePartenaire.Value != TypePartenaire.Comptable )
                return;

            DateTime debut;
            DateTime fin;

            if( string.Equals( e.Property.Name, PartenaireEntrepriseConventionsUIView.DtDebutAdhesionProperty.Name, StringComparison.OrdinalIgnoreCase ) )
            {
                if( e.EntityView.DtFinAdhesion == null )
                    return;

                debut = e.ProposedValue ?? DateTime.MinValue;
                fin = e.EntityView.DtFinAdhesion.Value;
            }
            else if( string.Equals( e.Property.Name, PartenaireEntrepriseConventionsUIView.DtFinAdhesionProperty.Name, StringComparison.OrdinalIgnoreCase ) )
            {
                if( e.EntityView.DtDebutAdhesion == null )
                    return;

                debut = e.EntityView.DtDebutAdhesion.Value;
                fin = e.ProposedValue ?? DateTime.MaxValue;
            }
            else
                return;

            if( debut.IsGreaterThanOrEqualTo( fin ) )
            {
                e.BusinessResult.AddError( BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin,
                                           "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseForm.ErreurDatesAdhesion" );
            }
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Gets la visibilité du champ numéro d'agrément
        /// </summary>
        public Visibility NumeroAgrementVisibility
        {
            get
            {
                if (TypePartenaire.Comptable == Identification.TypePartenaire ||
                    TypePartenaire.CommissaireComptesEtTenueComptes == Identification.TypePartenaire)
                    return Visibility.Visible;
                
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets la visibilité du champ date d'agrément
        /// </summary>
        public Visibility DateAgrementVisibility
        {
            get
            {
                if (TypePartenaire.Comptable == Identification.TypePartenaire )
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets la visibilité du champ code banque
        /// </summary>
        public Visibility CodeBanqueVisibility
        {
            get
            {
                if (TypePartenaire.Banque == Identification.TypePartenaire )
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets la visibilité du champ visa fiscal
        /// </summary>
        public Visibility VisaFiscalVisibility
        {
            get
            {
                if (TypePartenaire.DGFP == Identification.TypePartenaire )
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Gets la visibilité du champ visa fiscal
        /// </summary>
        public Visibility GroupBoxVisaFiscalVisibility
        {
            get
            {
                if (Identification.TypePartenaire.HasValue)
                {
                    if (Identification.TypePartenaire.Value == TypePartenaire.DGFP && Complements != null)
                    {
                        if (Complements.VisaFiscal.HasValue)
                        {
                            if (Complements.VisaFiscal.Value)
                            {
                                return Visibility.Visible;
                            }
                        }
                    }
                }
                return Visibility.Collapsed;
            }
        }
        public Visibility GroupInformationsAdhesionVisibility
        {
            get
            {
                if (Identification.TypePartenaire.HasValue)
                {
                    if (Identification.TypePartenaire.Value == TypePartenaire.Comptable)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Gets la visibilité de l'onglet conventions
        /// </summary>
        public Visibility OngletConventionsVisibility
        {
            get
            {
                if (Identification.TypePartenaire.HasValue)
                {
                    if (Identification.TypePartenaire.Value == TypePartenaire.Comptable ||
                        Identification.TypePartenaire.Value == TypePartenaire.Banque ||
                        Identification.TypePartenaire.Value == TypePartenaire.CentreGestionAgree ||
                        Identification.TypePartenaire.Value == TypePartenaire.EOC ||
                        Identification.TypePartenaire.Value == TypePartenaire.EmployeurHabitat)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }


        #endregion
    }
}
