using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieRubrique
{
    /// <summary>
    /// Class which models the fields of the form SaisieRubriqueForm with their ergonomic rules.
    /// </summary>
    public class RubriqueView : Lanlavik.Windows.Data.EntityViewBase<Rubrique>
    {
        #region Champs

        #region FavoriAccessibleProperty

        /// <summary>
        /// Property for making favorite accessible
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Rubrique>.ViewValueProperty<RubriqueView, bool> FavoriAccessibleProperty;

        #endregion

        #region RubriqueViewInstance

        /// <summary>
        /// Descriptor of the view instance.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Rubrique, RubriqueView> RubriqueViewInstance;

        #endregion

        #region Descripteurs des proprietes

        /// <summary>
        /// Descriptor of the DomaineId property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Rubrique, RubriqueView, int?> DomaineIdProperty;

        /// <summary>
        /// Descriptor of the DossierId property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Rubrique, RubriqueView, Guid> DossierIdProperty;

        /// <summary>
        /// Descriptor of the Id property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Rubrique, RubriqueView, Guid> IdProperty;

        /// <summary>
        /// Descriptor of the IdFonctionnel property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Rubrique, RubriqueView, Guid> IdFonctionnelProperty;

        /// <summary>
        /// Descriptor of the Libelle property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Rubrique, RubriqueView, string> LibelleProperty;

        /// <summary>
        /// Descriptor of the EstSupprime property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Rubrique, RubriqueView, bool?> EstSupprimeProperty;

        /// <summary>
        /// Descriptor of the TypeRubrique property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Rubrique, RubriqueView, TypeRubrique> TypeRubriqueProperty;

        /// <summary>
        /// Descriptor of the Favori reference.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<Rubrique, RubriqueView, Favori, FavoriView> FavoriProperty;

        #endregion

        #endregion

        #region Proprietes

        /// <summary>
        /// Gets a value indicating whether [est etalon].
        /// </summary>
        /// <value>
        /// <c>true</c> if [est etalon]; otherwise, <c>false</c>.
        /// </value>
        public bool EstEtalon
        {
            get
            {
                return this.DomaineId != EntreeComptaUIContext.GetContext(this.Module).IdDomaine || EntreeComptaUIContext.GetContext(this.Module).DossierId != this.DossierId;
            }
        }

        /// <summary>
        /// Gets and sets favoris accessible.
        /// </summary>
        public bool FavoriAccessible
        {
            get
            {
                return this.Favori != null ? this.Favori.EstActif.HasValue ? this.Favori.EstActif.Value : false : false;
            }
            set
            {
                this.SetValue(FavoriAccessibleProperty, value);
            }
        }

        /// <summary>
        /// Gets favoris order accessible
        /// </summary>
        [DependOn("FavoriAccessible")]
        public RightType OrdreAccessible
        {
            get
            {
                return this.Favori != null ? this.Favori.EstActif.HasValue ? this.Favori.EstActif.Value ? RightType.Update : RightType.ReadOnly : RightType.ReadOnly : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Gets the droit rubrique.
        /// </summary>
        public RightType DroitRubrique
        {
            get
            {
                if (this.EstEtalon)
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Gets the icone origine.
        /// </summary>
        public string IconeOrigine
        {
            get
            {
                if (this.EstEtalon)
                {
                    return "IconeParamLiensEtalon";
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the domaine id.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get
            {
                return this.GetValue<int?>(DomaineIdProperty);
            }
            set
            {
                this.SetValue<int?>(DomaineIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the dossier id.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get
            {
                return this.GetValue<Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue<Guid>(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return this.GetValue<Guid>(IdProperty);
            }
            set
            {
                this.SetValue<Guid>(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the functional id.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid IdFonctionnel
        {
            get
            {
                return this.GetValue<Guid>(IdFonctionnelProperty);
            }
            set
            {
                this.SetValue<Guid>(IdFonctionnelProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the libelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                this.SetValue<string>(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the rubrique is deleted.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSupprime
        {
            get
            {
                return this.GetValue<bool?>(EstSupprimeProperty);
            }
            set
            {
                this.SetValue<bool?>(EstSupprimeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the type of rubrique.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeRubrique TypeRubrique
        {
            get
            {
                return this.GetValue<TypeRubrique>(TypeRubriqueProperty);
            }
            set
            {
                this.SetValue<TypeRubrique>(TypeRubriqueProperty, value);
            }
        }

        /// <summary>
        /// Gets the favori.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FavoriView Favori
        {
            get
            {
                return this.GetValue<FavoriView>(FavoriProperty);
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Initializes the property descriptors and the validation of the view.
        /// </summary>
        static RubriqueView()
        {
            FavoriAccessibleProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Rubrique>.ViewValueProperty<RubriqueView, bool>("FavoriAccessible");
            RubriqueViewInstance = new EntityInstanceProperty<Rubrique, RubriqueView>();
            DomaineIdProperty = new EntityValueProperty<Rubrique, RubriqueView, int?>("DomaineId");
            DossierIdProperty = new EntityValueProperty<Rubrique, RubriqueView, Guid>("DossierId");
            IdProperty = new EntityValueProperty<Rubrique, RubriqueView, Guid>("Id");
            IdFonctionnelProperty = new EntityValueProperty<Rubrique, RubriqueView, Guid>("IdFonctionnel");
            LibelleProperty = new EntityValueProperty<Rubrique, RubriqueView, string>("Libelle");
            EstSupprimeProperty = new EntityValueProperty<Rubrique, RubriqueView, bool?>("EstSupprime");
            TypeRubriqueProperty = new EntityValueProperty<Rubrique, RubriqueView, TypeRubrique>("TypeRubrique");
            FavoriProperty = new EntityReferenceProperty<Rubrique, RubriqueView, Favori, FavoriView>("Favori");
            RubriqueViewInstance.Validating += RubriqueViewInstance_Validating;
        }

        /// <summary>
        /// Constructer of RubriqueView used to initialize events on the properties.
        /// </summary>
        public RubriqueView()
        {
            FavoriAccessibleProperty.Changing += this.FavoriAccessibleProperty_Changing;
        }
        #endregion

        #region Events handlers
        /// <summary>
        /// Handles the Changing event of the FavoriAccessibleProperty control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs`3"/> instance containing the event data.</param>
        private void FavoriAccessibleProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Rubrique, RubriqueView, bool> e)
        {
            if (!object.ReferenceEquals(e.EntityView, this))
            {
                return;
            }

            this.Favori.LienProvenanceFavori.BeginEdit();
            if (this.Favori.EstActif.Equals(false))
            {
                if (GuidHelper.IsNullOrEmpty(this.Favori.Id))
            {
                    this.Favori.Id = Guid.NewGuid();
                }

                this.Favori.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                this.Favori.EstComparaison = false;
                this.Favori.LienProvenanceFavori.LienFortId = this.Id;
                this.Favori.ProvenanceFavori = ProvenanceFavoris.LibelleAutomatique;
                this.Favori.NoOrdre = this.DonneNumeroOrdreMax();
                this.Favori.EstActif = true;
            }
            else
            {
                this.Favori.EstActif = false;
                this.Favori.NoOrdre = null;
            }
            this.Favori.LienProvenanceFavori.EndEdit();
        }

        /// <summary>
        /// Gets the order number max for empty liste of this favorite.
        /// </summary>
        /// <returns>Return the order number max.</returns>
        private int DonneNumeroOrdreMax()
        {
            SaisieRubriqueModule module = this.Module as SaisieRubriqueModule;
            if (module.NoOrdreMax.Equals(0))
            {
                Lanlavik.Data.BusinessResult<int?> result = Lanlavik.ServiceModel.ServiceProviderHelper<IFavorisService>.Instance.ChargerNumeroOrdreMax(this.DossierId, ProvenanceFavoris.LibelleAutomatique);
                if (this.CheckBusinessResult(result))
                {
                    if (result.Value.HasValue)
                    {
                        if (result.Value != null)
                        {
                            if (result.Value.Value >= 0 && result.Value.Value < 999)
                            {
                                module.NoOrdreMax = result.Value.Value + 1;                   
                            }
                            else
                            {
                                module.NoOrdreMax = 999;
                            }
                        }
                    }
                    else
                    {
                        module.NoOrdreMax = 1;
                    }
                }
                else
                {
                    module.NoOrdreMax = 1;
                }

            }
            else
            {
                if (module.NoOrdreMax > 0 && module.NoOrdreMax < 999)
                {
                    module.NoOrdreMax += 1;
                }
                else
                {
                    module.NoOrdreMax = 999;
                }
            }

            return module.NoOrdreMax;
        }

        /// <summary>
        /// on valide la saisie du libellé
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs`2"/> instance containing the event data.</param>
        private static void RubriqueViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Rubrique, RubriqueView> e)
        {
            if (e.EntityView.Libelle.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => e.EntityView.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieRubriqueForm.LibelleRubriqueVide");
            }
        }

        #endregion        
    }
}
