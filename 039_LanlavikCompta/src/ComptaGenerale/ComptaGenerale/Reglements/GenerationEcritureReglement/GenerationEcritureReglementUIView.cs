using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglement
{
    /// <summary>
    /// View for entity 'Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationEcritureReglement.GenerationEcritureReglementUI'.
    /// </summary>
    public class GenerationEcritureReglementUIView : EntityViewBase<GenerationEcritureReglementUI>
    {
        #region Initialisation

        /// <summary>
        /// View for entity 'GenerationEcritureReglementUI'
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView> GenerationEcritureReglementUIViewInstance = new EntityInstanceProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView>();
        /// <summary>
        /// Property 'CompteTransitoireId'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, System.Guid> CompteTransitoireIdProperty = new EntityValueProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, System.Guid>("CompteTransitoireId");
        /// <summary>
        /// Property 'EstCompteTransitoireUtilise'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, System.Boolean?> EstCompteTransitoireUtiliseProperty = new EntityValueProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, System.Boolean?>("EstCompteTransitoireUtilise");
        /// <summary>
        /// Property 'ParamEcriture'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, EcritureReglementParam, EcritureReglementParamView> ParamEcritureProperty = new EntityReferenceProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, EcritureReglementParam, EcritureReglementParamView>("ParamEcriture");
        /// <summary>
        /// Property 'ListeReglementTiersLot'.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, ReglementTiersLot, ReglementTiersLotView> ListeReglementTiersLotProperty = new EntityListProperty<GenerationEcritureReglementUI, GenerationEcritureReglementUIView, ReglementTiersLot, ReglementTiersLotView>("ListeReglementTiersLot");

        #endregion Initialisation

        #region Properties


        /// <summary>
        /// Gets LibelleCompteTransitoire.
        /// </summary>
        [Lanlavik.Data.DependOn("CompteTransitoireId")]
        public string LibelleCompteTransitoire
        {
            get
            {

                string libelle = string.Empty;

                var resultatCompte = ((GenerationEcritureReglementModule)Module).InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(ParamEcriture.DossierId, ((GenerationEcritureReglementModule)Module).ExerciceLotCourantId, this.CompteTransitoireId);

                if (this.CheckBusinessResult(resultatCompte))
                {
                    if (resultatCompte.Value != null)
                        libelle = resultatCompte.Value.CompteInfosExercice.Libelle;
                }

                return libelle;
            }
        }

        #region CompteTransitoireId

        /// <summary>
        /// Gets or sets the CompteTransitoire identifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteTransitoireId
        {
            get { return GetValue(CompteTransitoireIdProperty); }
            set { SetValue(CompteTransitoireIdProperty, value); }
        }

        #endregion CompteTransitoireId

        #region EstCompteTransitoireUtilise

        /// <summary>
        /// Gets or sets the EstCompteTransitoireUtilise.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Boolean> EstCompteTransitoireUtilise
        {
            get { return GetValue(EstCompteTransitoireUtiliseProperty); }
            set { SetValue(EstCompteTransitoireUtiliseProperty, value); }
        }

        #endregion EstCompteTransitoireUtilise

        #region ParamEcriture

        /// <summary>
        /// Gets the ParamEcriture.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EcritureReglementParamView ParamEcriture
        {
            get { return GetValue(ParamEcritureProperty); }
        }

        #endregion ParamEcriture

        #region ListeReglementTiersLot

        /// <summary>
        /// Gets the ListeReglementTiersLot.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ReglementTiersLotView> ListeReglementTiersLot
        {
            get { return GetValue(ListeReglementTiersLotProperty); }
        }

        #endregion ListeReglementTiersLot

        #endregion Properties
    }
}
