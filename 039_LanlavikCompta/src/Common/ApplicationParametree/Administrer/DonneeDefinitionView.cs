#pragma warning disable 1591

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using Lanlavik;
	using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using System.Linq;
    using Lanlavik.ComponentModel;

    public class DonneeDefinitionView : EntityViewBase<DonneeDefinition>
    {
        private static readonly IObjectProvider _objectProvider = new ObjectContext();

        //--------------------------------------------------------------------

        #region Déclarations

        /// <summary>Description de la propriété <see cref="EstDansClasseMetier"/>.</summary>
        public static readonly ViewValueProperty<DonneeDefinitionView, bool> EstDansClasseMetierProperty = new ViewValueProperty<DonneeDefinitionView, bool>("EstDansClasseMetier");
        private VuePerimetre _perimetreActuel;

        /// <summary>Description de la propriété <see cref="EstMappee"/>.</summary>
        public static readonly ViewValueProperty<DonneeDefinitionView, bool> EstMappeeProperty = new ViewValueProperty<DonneeDefinitionView, bool>("EstMappee");

        #endregion

        //--------------------------------------------------------------------

        #region Initialisation de l'EntityView

        /// <summary>Description de la propriété d'accès à l'EntityViewFor associée à la propriété <see cref="EntityViewBase.Entity"/>.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DonneeDefinition, DonneeDefinitionView> DonneeDefinitionViewInstance = new EntityInstanceProperty<DonneeDefinition, DonneeDefinitionView>();

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.Id" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid> IdProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid>("Id");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.ClasseMetierId" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid?> ClasseMetierIdProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid?>("ClasseMetierId");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.CodeMetier" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string> CodeMetierProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string>("CodeMetier");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.EstCalculee" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?> EstCalculeeProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?>("EstCalculee");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.EstLivree" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?> EstLivreeProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?>("EstLivree");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.EstObsolete" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?> EstObsoleteProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?>("EstObsolete");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.EstSurchargeablePlanComptable" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?> EstSurchargeablePlanComptableProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?>("EstSurchargeablePlanComptable");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.Format" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string> FormatProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string>("Format");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.Libelle" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string> LibelleProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string>("Libelle");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.LoginUtilisateur" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string> LoginUtilisateurProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string>("LoginUtilisateur");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.DateModification" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, DateTime?> DateModificationProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, DateTime?>("DateModification");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.ListeDonneeCalculeeParametrage" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DonneeDefinition, DonneeDefinitionView, DonneeCalculeeParametrage, DonneeCalculeeParametrageView> ListeDonneeCalculeeParametrageProperty = new EntityListProperty<DonneeDefinition, DonneeDefinitionView, DonneeCalculeeParametrage, DonneeCalculeeParametrageView>("ListeDonneeCalculeeParametrage");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.ListeDonneeSaisieParametrage" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DonneeDefinition, DonneeDefinitionView, DonneeSaisieParametrage, DonneeSaisieParametrageView> ListeDonneeSaisieParametrageProperty = new EntityListProperty<DonneeDefinition, DonneeDefinitionView, DonneeSaisieParametrage, DonneeSaisieParametrageView>("ListeDonneeSaisieParametrage");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.PerimetreId" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid> PerimetreIdProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid>("PerimetreId");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.Reference" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string> ReferenceProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string>("Reference");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.NupleId" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid?> NupleIdProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid?>("NupleId");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.TypeDonnee" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, EnumTypeDonnee> TypeDonneeProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, EnumTypeDonnee>("TypeDonnee");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.TypeComplementaire" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, EnumTypeComplementaire> TypeComplementaireProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, EnumTypeComplementaire>("TypeComplementaire");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.VersionId" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid> VersionIdProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, Guid>("VersionId");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.Commentaire" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string> CommentaireProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, string>("Commentaire");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.EstUnique" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?> EstUniqueProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?>("EstUnique");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.OrdreColonne" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, int?> OrdreColonneProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, int?>("OrdreColonne");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.EstForcable" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?> EstForcableProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?>("EstForcable");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.SurchargeDonneeDefinition" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DonneeDefinition, DonneeDefinitionView, SurchargeDonneeDefinition, SurchargeDonneeDefinitionView> SurchargeDonneeDefinitionProperty = new EntityReferenceProperty<DonneeDefinition, DonneeDefinitionView, SurchargeDonneeDefinition, SurchargeDonneeDefinitionView>("SurchargeDonneeDefinition");

        /// <summary>Description de la propriété <see cref="DonneeDefinitionView.EstDecomposable" />.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?> EstDecomposableProperty = new EntityValueProperty<DonneeDefinition, DonneeDefinitionView, bool?>("EstDecomposable");

        static DonneeDefinitionView()
        {
            CodeMetierProperty.MaxLength = 80;
            LibelleProperty.MaxLength = 80;
            FormatProperty.MaxLength = 30;
            CodeMetierProperty.FilterChar = "abcdefghijklmnopqrstuvwxyz0123456789_";
            DonneeDefinitionViewInstance.SetDefaultValues += DonneeDefinitionViewInstance_SetDefaultValues;
            DonneeDefinitionViewInstance.Validating += DonneeDefinitionViewInstance_Validating;
            DonneeDefinitionViewInstance.Initialized += DonneeDefinitionViewInstance_Initialized;
            ClasseMetierIdProperty.Changed += ClasseMetierIdProperty_Changed;
        }

        //--------------------------------------------------------------------

        /// <summary>Manipulateur sur la définition de la donnée.</summary>
        /// <param name="sender">Emetteur.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void DonneeDefinitionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DonneeDefinition, DonneeDefinitionView> e)
        {
            DonneeDefinitionView donneeView = e.EntityView;
            DonneeDefinition donnee = e.EntityView.Entity;
            if (GuidHelper.IsNullOrEmpty(donneeView.ClasseMetierId) && GuidHelper.IsNullOrEmpty(donneeView.NupleId))
            {
                e.BusinessResult.AddError(() => donnee.ClasseMetierId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                e.BusinessResult.AddError(() => donnee.NupleId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (!GuidHelper.IsNullOrEmpty(donneeView.NupleId) && string.IsNullOrWhiteSpace(donneeView.Libelle))
            {
                e.BusinessResult.AddError(() => donnee.Libelle, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            if (string.IsNullOrWhiteSpace(donneeView.CodeMetier))
            {
                e.BusinessResult.AddError(() => donnee.CodeMetier, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (!Regex.IsMatch(donneeView.CodeMetier, "^[A-Za-z]", RegexOptions.None, Constants.RegexDefaultMatchTimeout))
            {
                e.BusinessResult.AddError(() => donnee.CodeMetier, BusinessErrorKindsApplicationParametree.DoitCommencerParLettre, BusinessErrorResApplicationParametree.DonneeDefinition.CodeMetierCommenceParLettre);
            }

            if (donneeView.TypeDonnee == EnumTypeDonnee.Standard)
            {
                e.BusinessResult.AddError(() => donnee.TypeDonnee, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                return;
            }

            if (donneeView.TypeDonnee == EnumTypeDonnee.TextEnrichi)
            {
                if (donneeView.EstCalculee??false)
                {
                    if (donneeView.EstForcable??false)
                    {
                        e.BusinessResult.AddError(() => donnee.EstForcable, BusinessErrorKindsApplicationParametree.TexteEnrichiDonneeCalculee, BusinessErrorResApplicationParametree.TypeDonnee.TexteEnrichiDonneeCalculee);
                    }
                }

                if (donneeView.EstUnique??false)
                {
                    e.BusinessResult.AddError(() => donnee.EstUnique, BusinessErrorKindsApplicationParametree.TexteEnrichiDonneeCle, BusinessErrorResApplicationParametree.TypeDonnee.TexteEnrichiDonneeCle);
                }
                
                // Sortie car le format n'est pas acceptable. Permet de ne pas passer au VerifierFormat()
                return;
            }

            EnumVerificationFormat validationFormat = DonneeDefinitionRules.VerifierFormat(e.EntityView.TypeDonnee, donneeView.Format);
            if (validationFormat == EnumVerificationFormat.FormatIncorrect)
            {
                e.BusinessResult.AddError(() => donnee.Format, BusinessErrorKindsApplicationParametree.FormatInvalide, BusinessErrorResApplicationParametree.DonneeDefinition.FormatInvalide);
            }
            else if (validationFormat == EnumVerificationFormat.FormatHorsLimites)
            {
                e.BusinessResult.AddError(() => donnee.Format, BusinessErrorKindsApplicationParametree.FormatHorsLimites, BusinessErrorResApplicationParametree.DonneeDefinition.FormatHorsLimites);
            }
        }

        /// <summary>
        /// Initialisation de la vue.
        /// </summary>
        /// <param name="sender">Emetteur.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void DonneeDefinitionViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<DonneeDefinition, DonneeDefinitionView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            DonneeDefinitionView donneeView = e.EntityView;

            if (donneeView.ListeDonneeCalculeeParametrage == null)
            {
                donneeView.Entity.ListeDonneeCalculeeParametrage = new List<DonneeCalculeeParametrage>();
            }

            if (donneeView.ListeDonneeSaisieParametrage == null)
            {
                donneeView.Entity.ListeDonneeSaisieParametrage = new List<DonneeSaisieParametrage>();
            }

            donneeView.EstDansClasseMetier = GuidHelper.IsNullOrEmpty(donneeView.NupleId);
            donneeView.SetEstMappee();
        }

        /// <summary>
        /// Définit si la donnée est mappée en fonction de la valeur de ClasseMetierId par rapport à la classeMetier.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement <paramref name="e"/>.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void ClasseMetierIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeDefinition, DonneeDefinitionView, Guid?> e)
        {
            e.EntityView.SetEstMappee();
        }

        /// <summary>
        /// Traite l'événement <see cref="EntityInstanceProperty{TEntity,TEntityView}.SetDefaultValues" /> est
        /// déclenché.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Argument de l'événement.</param>
        private static void DonneeDefinitionViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<DonneeDefinition, DonneeDefinitionView> e)
        {
            if (GuidHelper.IsNullOrEmpty(e.NewEntity.Id))
            {
                e.NewEntity.Id = Guid.NewGuid();
                e.NewEntity.LoginUtilisateur = ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur;
                e.NewEntity.DateModification = DateTime.Now;
                e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
                e.NewEntity.EstCalculee = true;
                e.NewEntity.ListeDonneeCalculeeParametrage = new List<DonneeCalculeeParametrage>();
                e.NewEntity.ListeDonneeSaisieParametrage = new List<DonneeSaisieParametrage>();
                e.NewEntity.SurchargeDonneeDefinition = new SurchargeDonneeDefinition() { DonneeDefinitionId = e.NewEntity.Id };
                e.NewEntity.VersionId = ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId;
                e.NewEntity.TypeComplementaire = EnumTypeComplementaire.Aucun;
            }
        }

        #endregion

        //--------------------------------------------------------------------

        #region Propriétés Rights (Drois)

        /// <summary>Propriété "virtuelle" qui ne contient pas d'élément persisté.</summary>
        public bool EstDansClasseMetier
        {
            get { return this.GetValue<bool>(EstDansClasseMetierProperty); }
            set { this.SetValue(EstDansClasseMetierProperty, value); }
        }

        /// <summary>
        /// Donne le droit de modifier le format.
        /// </summary>
        [DependOn("TypeDonnee")]
        [DependOn("TypeComplementaire")]
        public RightType DroitModificationFormat
        {
            get
            {
                if (TypeComplementaire != EnumTypeComplementaire.Aucun || (TypeDonnee != EnumTypeDonnee.Entier && TypeDonnee != EnumTypeDonnee.Monetaire && TypeDonnee != EnumTypeDonnee.Decimal))
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier le type de donnée.
        /// </summary>
        [DependOn("TypeComplementaire")]
        public RightType DroitModificationTypeDonnee
        {
            get
            {
                if (TypeComplementaire != EnumTypeComplementaire.Aucun)
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier la propriété livrée.
        /// </summary>
        [DependOn("EstLivree")]
        public RightType DroitModificationApresLivraison
        {
            get
            {
                return (EstLivree != true) ? RightType.Update : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Donne le droit de modifier la donnée en fonction du type de la classe métier qui fonctionnent ensemble.
        /// </summary>
        [DependOn("EstLivree")]
        [DependOn("EstDansClasseMetier")]
        public RightType DroitModificationClasseMetier
        {
            get
            {
                if (EstLivree == true || !EstDansClasseMetier)
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier la donnée en fonction du type donnee, si ce n'est pas livré et serveur.
        /// </summary>
        [DependOn("EstLivree")]
        [DependOn("EstCalculee")]
        [DependOn("EstObsolete")]
        [DependOn("EstMappee")]
        public RightType DroitModificationDonneeUnique
        {
            get
            {
                if (EstLivree != true || !GuidHelper.IsNullOrEmpty(NupleId))
                {
                    if (EstCalculee != true)
                    {
                        if (EstObsolete != true && !EstMappee)
                        {
                            if (Entity.ListeDonneeSaisieParametrage.Any(dsp => dsp.DonneeFormuleReprise.ExpressionCompilee != null))
                            {
                                return RightType.ReadOnly;
                            }

                            return RightType.Update;
                        }
                    }
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Donne le droit de modifier la donnée en fonction du type donnee, si ce n'est pas livré
        /// et serveur.
        /// </summary>
        [DependOn("EstLivree")]
        [DependOn("EstDansClasseMetier")]
        [DependOn("EstUnique")]
        [DependOn("EstMappee")]
        public RightType DroitModificationDonneeCalculee
        {
            get
            {
                if (EstLivree == true || !EstDansClasseMetier)
                {
                    return RightType.ReadOnly;
                }

                return EstUnique == true || EstMappee ? RightType.ReadOnly : RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier la donnée en fonction du type donnee, si la donnée est obsolète.
        /// </summary>
        [DependOn("EstUnique")]
        [DependOn("EstMappee")]
        public RightType DroitModificationDonneeObsolete
        {
            get
            {
                if (EstUnique == true)
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier la donnée en fonction du type donnee, si ce n'est pas livré
        /// et serveur.
        /// </summary>
        [DependOn("EstCalculee")]
        [DependOn("EstLivree")]
        [DependOn("EstDansClasseMetier")]
        [DependOn("EstMappee")]
        public RightType DroitModificationNuple
        {
            get
            {
                if (!EstDansClasseMetier)
                {
                    if (EstCalculee != true)
                    {
                        if (EstLivree != true && !EstMappee)
                        {
                            return RightType.Update;
                        }
                    }
                }

                return RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Donne le droit de modifier la donnée en fonction du perimetre actuelle par rapport au
        /// perimetre de la donneeDefinition.
        /// </summary>
        [DependOn("PerimetreId")]
        public RightType DroitModificationDonneeDefinition
        {
            get
            {
                if (!GuidHelper.IsEqual(this.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif))
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier le champ Estforçable en fonction de la donnée calculée et
        /// donnée mappée.
        /// </summary>
        [DependOn("EstCalculee")]
        [DependOn("EstMappee")]
        public RightType DroitModificationDonneeForcable
        {
            get
            {
                if (EstCalculee == false || EstMappee)
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier le champ EstDecomposable en fonction de la donnée calculée.
        /// </summary>
        [DependOn("EstCalculee")]
        public RightType DroitModificationDonneeDecomposable
        {
            get
            {
                if (EstCalculee == false)
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier le champ PlanComptable en fonction de la donnée mappée ,
        /// du perimetre et la classe metier active de la donnée.
        /// </summary>
        [DependOn("EstMappee")]
        [DependOn("EstDansClasseMetier")]
        public RightType DroitModificationPlanComptable
        {
            get
            {
                if (!GuidHelper.IsEqual(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.Id, PerimetreId) || EstMappee || !EstDansClasseMetier)
                {
                    return RightType.Hidden;
                }
                
                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier le champ lookupTypeComplementaire en fonction de la classe metier active.
        /// </summary>
        [DependOn("EstDansClasseMetier")]
        public RightType DroitModificationLookupTypeComplementaire
        {
            get
            {
                if (EstLivree??false)
                {
                    if (EstDansClasseMetier && TypeDonnee == EnumTypeDonnee.Entier && int.Parse(Format, System.Globalization.CultureInfo.InvariantCulture) <= 10)
                    {
                        return RightType.Update;
                    }
                    else
                    {
                        return RightType.ReadOnly;
                    }
                }
                else
                {
                    if (!EstDansClasseMetier)
                    {
                        return RightType.ReadOnly;
                    }
                    else
                    {
                        return RightType.Update;
                    }
                }
            }
        }

        /// <summary>
        /// Donne le droit de modifier le champ SurchargeDomaine en fonction de la donnée mappee,
        /// de la donnée nuple et du perimetre de la donnée par rapport au perimetre actuelle.
        /// </summary>
        [DependOn("EstMappee")]
        [DependOn("NupleId")]
        public RightType DroitSurchargeDomaine
        {
            get
            {
                if (this.PerimetreActuel.TypePerimetre == EnumPerimetre.CodeDomaine || !GuidHelper.IsNullOrEmpty(NupleId))
                {
                    return RightType.Hidden;
                }

                if (!this.PerimetreId.Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) || EstMappee)
                {
                    return RightType.ReadOnly;
                }

                if (EstLivree == true)
                {
                    if (SurchargeDonneeDefinition.EstSurchargeableDomaineDerniereVersionLivree == true)
                    {
                        return RightType.ReadOnly;
                    }
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier le champ DateFinSurchargeDomaine en fonction de la donnée
        /// mappee, de la donnée nuple, de la surcharge du domaine et du perimetre de la donnée par
        /// rapport au perimetre actuelle.
        /// </summary>
        [DependOn("EstMappee")]
        [DependOn("SurchargeDonneeDefinition.EstSurchargeableDomaine")]
        [DependOn("NupleId")]
        public RightType DroitDateFinSurchargeDomaine
        {
            get
            {
                if (this.PerimetreActuel.TypePerimetre == EnumPerimetre.CodeDomaine || !GuidHelper.IsNullOrEmpty(NupleId))
                {
                    return RightType.Hidden;
                }

                if (!this.PerimetreId.Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) || EstMappee)
                {
                    return RightType.ReadOnly;
                }

                if (!SurchargeDonneeDefinition.EstSurchargeableDomaine??true || (EstLivree==true&&SurchargeDonneeDefinition.DateFinSurchargeDomaineDerniereVersionLivree!=null))
                {
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        /// <summary>
        /// Donne le droit de modifier le champ SurchargeDossier en fonction de la donnée nuple, de
        /// la donnée, du perimetre, du type de donnée et de la donnée mappée.
        /// </summary>
        [DependOn("ClasseMetierId")]
        [DependOn("EstMappee")]
        [DependOn("EstCalculee")]
        [DependOn("TypeDonnee")]
        [DependOn("NupleId")]
        public RightType DroitSurchargeDossier
        {
            get
            {
                if (GuidHelper.IsNullOrEmpty(NupleId) && EstCalculee != false && (TypeDonnee == EnumTypeDonnee.String || TypeDonnee == EnumTypeDonnee.Monetaire || TypeDonnee == EnumTypeDonnee.Decimal))
                {
                    if (!this.PerimetreId.Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) || EstMappee)
                    {
                        return RightType.ReadOnly;
                    }

                    if (EstLivree == true)
                    {
                        if (SurchargeDonneeDefinition.TypeSurchargeDossierDerniereVersionLivree != EnumTypeSurchargeDossier.SurchargeAuDossier)
                        {
                            return RightType.ReadOnly;
                        }
                    }
                    return RightType.Update;
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Donne le droit de modifier le champ DateFinSurchargeDossier en fonction de la donnée
        /// nuple, de la donnée, du perimetre, du type de donnée, de la surcharge du dossier et de
        /// la donnée mappée.
        /// </summary>
        [DependOn("EstMappee")]
        [DependOn("SurchargeDonneeDefinition.TypeSurchargeDossier")]
        [DependOn("EstCalculee")]
        [DependOn("TypeDonnee")]
        [DependOn("NupleId")]
        public RightType DroitDateFinSurchargeDossier
        {
            get
            {
                if ((GuidHelper.IsNullOrEmpty(NupleId) && EstCalculee != false && (TypeDonnee == EnumTypeDonnee.String || TypeDonnee == EnumTypeDonnee.Monetaire || TypeDonnee == EnumTypeDonnee.Decimal)))
                {
                    if (!this.PerimetreId.Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif) || EstMappee)
                    {
                        return RightType.ReadOnly;
                    }
                    if (SurchargeDonneeDefinition.TypeSurchargeDossier == EnumTypeSurchargeDossier.SurchargeAuDossier || (EstLivree==true && SurchargeDonneeDefinition.DateFinSurchargeDossierDerniereVersionLivree != null))
                    {
                        return RightType.ReadOnly;
                    }
                    return RightType.Update;
                }
                return RightType.Hidden;
            }
        }

        #endregion

        //--------------------------------------------------------------------

        #region Autres propriétés

        /// <summary>
        /// Donne le suffixe du perimetre de la donnee.
        /// </summary>
        [DependOn("PerimetreId")]
        public string Suffixe
        {
            get { return PerimetreActuel.Suffixe; }
        }

        /// <summary>
        /// Indique si la donnee définition contient du paramétrage contenant une Formule.
        /// </summary>
        public bool ContientParametrageFormule
        {
            get
            {
                if (ListeDonneeCalculeeParametrage != null)
                {
                    return ListeDonneeCalculeeParametrage.Any(df => !string.IsNullOrWhiteSpace(df.DonneeFormule.ExpressionMetier));
                }
                return false;
            }
        }

        /// <summary>
        /// Indique si la donnee définition contient du paramétrage contenant une Valeur.
        /// </summary>
        public bool ContientParametrageValeur
        {
            get
            {
                if (ListeDonneeSaisieParametrage != null)
                {
                    return ListeDonneeSaisieParametrage.Any(dv => !string.IsNullOrWhiteSpace(dv.DonneeFormuleInitialisation.ExpressionMetier) || !string.IsNullOrWhiteSpace(dv.DonneeFormuleReprise.ExpressionMetier));
                }
                return false;
            }
        }

        /// <summary>
        /// Indique si la donnee définition contient du paramétrage de formule ou de valeur par défaut.
        /// </summary>
        public bool ContientParametrage
        {
            get
            {
                return ContientParametrageFormule || ContientParametrageValeur;
            }
        }

        /// <summary>
        /// Indique si la donnee définition contient du paramétrage de formule ou de valeur par défaut pour un plan comptable (général).
        /// </summary>
        public bool ContientParametrageAgricole
        {
            get
            {
                if (ListeDonneeCalculeeParametrage != null && ListeDonneeCalculeeParametrage.Any(df => !string.IsNullOrWhiteSpace(df.DonneeFormule.ExpressionMetier) && df.EstPlanComptableAgricole == true))
                {
                    return true;
                }
                if (ListeDonneeSaisieParametrage != null)
                {
                    // EstPlanComptableAgricole peut ne pas être positionné donc on teste == true
                    return ListeDonneeSaisieParametrage.Any(dv => dv.EstPlanComptableAgricole == true && (!string.IsNullOrWhiteSpace(dv.DonneeFormuleInitialisation.ExpressionMetier) || !string.IsNullOrWhiteSpace(dv.DonneeFormuleReprise.ExpressionMetier)));
                }
                return false;
            }
        }

        /// <summary>
        /// Indique si la donnee définition contient du paramétrage de formule ou de valeur par défaut pour un plan comptable spécifique.
        /// </summary>
        public bool ContientParametrageDomaine
        {
            get
            {
                if (ListeDonneeCalculeeParametrage != null && ListeDonneeCalculeeParametrage.Any(df => !string.IsNullOrWhiteSpace(df.DonneeFormule.ExpressionMetier) && df.PerimetreActuel.TypePerimetre == EnumPerimetre.CodeDomaine))
                {
                    return true;
                }
                if (ListeDonneeSaisieParametrage != null)
                {
                    return ListeDonneeSaisieParametrage.Any(dv => dv.PerimetreActuel.TypePerimetre == EnumPerimetre.CodeDomaine && (!string.IsNullOrWhiteSpace(dv.DonneeFormuleInitialisation.ExpressionMetier) || !string.IsNullOrWhiteSpace(dv.DonneeFormuleReprise.ExpressionMetier)));
                }
                return false;
            }
        }

        /// <summary>
        /// Résumé du commentaire de la donnée.
        /// </summary>
        [DependOn("Commentaire")]
        public string CommentaireResume
        {
            get { return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleCommentaire", StringHelperBrameRio.GetMaxSizeText(this.Commentaire, 100)); }
        }

        /// <summary>
        /// Récupérer le périmètre actuel de la donnée par appel de périmetreId .
        /// </summary>
        public VuePerimetre PerimetreActuel
        {
            get
            {
                if(_perimetreActuel == null)
                {
                    var obtenirPerimetre = UIVuePerimetreRules.ObtenirPerimetre(this.PerimetreId,_objectProvider);
                    if(CheckBusinessResult(obtenirPerimetre))
                    {
                        _perimetreActuel = obtenirPerimetre.Value;
                    }
                }

                return _perimetreActuel;
            }
        }

        /// <summary>
        /// Récupère la valeur de la propriété existante dans la vue UI.
        /// </summary>
        public bool EstDansNupleValorise { get; set; }

        #endregion

        //--------------------------------------------------------------------

        #region Propriétés virtuelles

        /// <summary>Propriété "virtuelle" qui ne contient pas d'élément persisté.</summary>
        public bool EstMappee
        {
            get { return this.GetValue<bool>(EstMappeeProperty); }
            set { this.SetValue(EstMappeeProperty, value); }
        }

        /// <summary>
        /// Obtenir la date d'application associée à la classe métier liée à la donnée.
        /// </summary>
        /// <returns>Le type de date d'application associé à la classe métier.</returns>
        public EnumTypeDateApplication ObtenirTypeDateApplication()
        {
            var typeDateApplication = EnumTypeDateApplication.Interne;
            if (!GuidHelper.IsNullOrEmpty(ClasseMetierId))
            {
                var result = Module.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(this.ClasseMetierId.Value, null);
                if (CheckBusinessResult(result) && result.Value != null)
                {
                    typeDateApplication = result.Value.TypeDateApplication;
                }
            }
            else if (!GuidHelper.IsNullOrEmpty(NupleId))
            {
                typeDateApplication = EnumTypeDateApplication.NupleConsolide;
            }
            return typeDateApplication;
        }

        /// <summary>
        /// Renvois la valeur de la propriété spécifiée.
        /// </summary>
        /// <typeparam name="TPropertyValue">Type de la valeur de la propriété.</typeparam>
        /// <param name="propriete">Propriété dont la valeur doit être retournée.</param>
        /// <returns>Valeur de la propriété.</returns>
        public TPropertyValue ObtenirValeur<TPropertyValue>(IInputPropertyDescriptor<TPropertyValue> propriete)
        {
            return GetValue(propriete);
        }

        /// <summary>
        /// Obtenir le suffixe et le nom du contenant de la donnée .
        /// </summary>
        /// <param name="provider">fournisseur des données.</param>
        /// <param name="classeMetierId">Identifiant unique de l'entité ClasseMetier.</param>
        /// <param name="nupleId">Identifiant unique de l'entité Nuple.</param>
        /// <returns> élément parametrable</returns>
        public static BusinessResult<ElementParametrable> ObtenirSuffixeEtNomContenant(IObjectProvider provider, Guid? classeMetierId, Guid? nupleId)
        {
            return ObtenirSuffixeEtNomContenant(provider, classeMetierId, nupleId, null);
        }

        /// <summary>
        /// Obtenir le suffixe et le nom du contenant de la donnée .
        /// </summary>
        /// <param name="provider">fournisseur des données.</param>
        /// <param name="classeMetierId">Identifiant unique de l'entité ClasseMetier.</param>
        /// <param name="nupleId">Identifiant unique de l'entité Nuple.</param>
        /// <param name="versionId">Identifiant de la version.</param>
        /// <returns> élément parametrable</returns>
        public static BusinessResult<ElementParametrable> ObtenirSuffixeEtNomContenant(IObjectProvider provider, Guid? classeMetierId, Guid? nupleId, Guid? versionId)
        {
            var result = new BusinessResult<ElementParametrable>();

            if (!GuidHelper.IsNullOrEmpty(classeMetierId))
            {
                result.MergeAll(ObtenirPerimetreEtLibelleClasseMetier(provider, classeMetierId.Value, versionId));
            }
            else if (!GuidHelper.IsNullOrEmpty(nupleId))
            {
                result.MergeAll(ObtenirPerimetreEtLibelleNuple(provider, nupleId.Value, versionId));
            }

            return result;
        }

        /// <summary>
        /// Obtenir le suffixe et le nom du contenant de la donnée .
        /// </summary>
        /// <param name="provider">fournisseur des données.</param>
        /// <param name="classeMetierId">Identifiant unique de l'entité ClasseMetier.</param>
        /// <param name="versionId">Identifiant de la version.</param>
        /// <returns> élément parametrable</returns>
        private static BusinessResult<ElementParametrable> ObtenirPerimetreEtLibelleClasseMetier(IObjectProvider provider, Guid classeMetierId, Guid? versionId)
        {
            var result = new BusinessResult<ElementParametrable>();

            if (provider != null)
            {
                BusinessResult<ClasseMetier> resultClasseMetier = provider.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(classeMetierId, versionId);
                result.Merge(resultClasseMetier);

                if (result.IsSuccess && resultClasseMetier.Value != null)
                {
                    var resultPerimetre = UIVuePerimetreRules.ObtenirPerimetre(resultClasseMetier.Value.PerimetreId, provider);
                    result.Merge(resultPerimetre);

                    if (result.IsSuccess)
                    {
                        result.Value = new ElementParametrable { SuffixePerimetre = resultPerimetre.Value.Suffixe, IdentifiantMetier = resultClasseMetier.Value.Libelle };
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Obtenir le suffixe et le nom du contenant de la donnée.
        /// </summary>
        /// <param name="provider">fournisseur des données.</param>
        /// <param name="nupleId">Identifiant unique de l'entité Nuple.</param>
        /// <param name="versionId">Identifiant de la version.</param>
        /// <returns> élément parametrable</returns>
        private static BusinessResult<ElementParametrable> ObtenirPerimetreEtLibelleNuple(IObjectProvider provider, Guid nupleId, Guid? versionId)
        {
            var result = new BusinessResult<ElementParametrable>();

            if (provider != null)
            {
                BusinessResult<Nuple> resultNuple = provider.InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirNuple(nupleId, versionId);
                
                result.Merge(resultNuple);

                if (result.IsSuccess)
                {
                    var resultPerimetre = UIVuePerimetreRules.ObtenirPerimetre(resultNuple.Value.PerimetreId, provider);
                    result.Merge(resultPerimetre);

                    if (result.IsSuccess)
                    {
                        result.Value = new ElementParametrable { SuffixePerimetre = resultPerimetre.Value.Suffixe, IdentifiantMetier = resultNuple.Value.Libelle };
                    }
                }
            }
            return result;
        }
        #endregion

        //--------------------------------------------------------------------

        #region Méthodes persos

        /// <summary>
        /// Définit si la donnée est mappée en fonction de la valeur de ClasseMetierId et de la classeMetier.
        /// </summary>
        public void SetEstMappee()
        {
            if (!GuidHelper.IsNullOrEmpty(ClasseMetierId))
            {
                var result = Module.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(this.ClasseMetierId.Value, null);
                if (CheckBusinessResult(result) && result.Value != null)
                {
                    EstMappee = EstDonneeMappee(this, result.Value.TypeClasseMappage);
                }
            }
            else
            {
                EstMappee = false;
            }
        }

        /// <summary>
        /// Indique si la donnée est mappée selon le type de mappage de sa classe métier.
        /// </summary>
        /// <param name="donnee">Donnée à examiner.</param>
        /// <param name="typeClasse">Type de mappage de la classe métier.</param>
        /// <returns>Vrai si la donnée est mappée.</returns>
        private static bool EstDonneeMappee(DonneeDefinitionView donnee, EnumTypeClasseMappage? typeClasse)
        {
            // Si la donnée appartient à une classe métier balisée "GénéréForcé"
            if (typeClasse == EnumTypeClasseMappage.GenereeForcee)
            {
                return true;
            }

            // La donnée appartient à une classe métier balisée "Généré"
            if (typeClasse == EnumTypeClasseMappage.Generee)
            {
                // Si la donnée est calculée
                if (donnee.EstCalculee == true)
                {
                    DonneeCalculeeParametrageView donneeCalculeeParametrage = donnee.ListeDonneeCalculeeParametrage.FirstOrDefault();
                    if (donneeCalculeeParametrage != null && donneeCalculeeParametrage.DonneeFormule.Entity != null)
                    {
                        NoeudUnaire noeud = donneeCalculeeParametrage.DonneeFormule.Entity.ExpressionCompilee as NoeudUnaire;
                        if (noeud != null)
                        {
                            return noeud.Operateur == EnumOperateurUnaire.PgiNonMappee || noeud.Operateur == EnumOperateurUnaire.PrecNonMappee ||
                                   noeud.Operateur == EnumOperateurUnaire.ComptaNonMappee || noeud.Operateur == EnumOperateurUnaire.ControleNonMappee ||
                                   noeud.Operateur == EnumOperateurUnaire.CorresNonMappee || noeud.Operateur == EnumOperateurUnaire.AchatsNonMappee;
                        }
                        
                        if(!string.IsNullOrWhiteSpace(donneeCalculeeParametrage.DonneeFormule.Entity.ExpressionMetier))
                        {
                            return donneeCalculeeParametrage.DonneeFormule.Entity.ExpressionMetier.StartsWith(ApplicationResources.Instance.GetString("ApplicationParametree.Commun.AssistantSaisieFormuleForm.Prefixe_LireDonneeExterne"), StringComparison.OrdinalIgnoreCase);
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        //--------------------------------------------------------------------

        #region Propriétés de l'entité

        /// <summary>Identifiant de la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return this.GetValue<Guid>(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        /// <summary>Identifiant de la classe métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? ClasseMetierId
        {
            get { return this.GetValue<Guid?>(ClasseMetierIdProperty); }
            set { this.SetValue(ClasseMetierIdProperty, value); }
        }

        /// <summary>Code métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeMetier
        {
            get { return this.GetValue<string>(CodeMetierProperty); }
            set { this.SetValue(CodeMetierProperty, value); }
        }

        /// <summary>Indique si la donnée est calculée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCalculee
        {
            get { return this.GetValue<bool?>(EstCalculeeProperty); }
            set { this.SetValue(EstCalculeeProperty, value); }
        }

        /// <summary>Indique si la donnée est livrée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLivree
        {
            get { return this.GetValue<bool?>(EstLivreeProperty); }
            set { this.SetValue(EstLivreeProperty, value); }
        }

        /// <summary>Indique si la donnée est obsolète.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstObsolete
        {
            get { return this.GetValue<bool?>(EstObsoleteProperty); }
            set { this.SetValue(EstObsoleteProperty, value); }
        }

        /// <summary>Indique si la donnée est surchargeable par plan comptable.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstSurchargeablePlanComptable
        {
            get { return this.GetValue<bool?>(EstSurchargeablePlanComptableProperty); }
            set { this.SetValue(EstSurchargeablePlanComptableProperty, value); }
        }

        /// <summary>Format de la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Format
        {
            get { return this.GetValue<string>(FormatProperty); }
            set { this.SetValue(FormatProperty, value); }
        }

        /// <summary>Libellé de la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return this.GetValue<string>(LibelleProperty); }
            set { this.SetValue(LibelleProperty, value); }
        }

        /// <summary>Login de l'utilisateur ayant modifié la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LoginUtilisateur
        {
            get { return this.GetValue<string>(LoginUtilisateurProperty); }
            set { this.SetValue(LoginUtilisateurProperty, value); }
        }

        /// <summary>Date de modification.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get { return this.GetValue<DateTime?>(DateModificationProperty); }
            set { this.SetValue(DateModificationProperty, value); }
        }

        /// <summary>Liste des paramétrages de donnée calculée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DonneeCalculeeParametrageView> ListeDonneeCalculeeParametrage
        {
            get { return this.GetValue<ListView<DonneeCalculeeParametrageView>>(ListeDonneeCalculeeParametrageProperty); }
        }

        /// <summary>Liste des paramétrages de donnée saisie.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DonneeSaisieParametrageView> ListeDonneeSaisieParametrage
        {
            get { return this.GetValue<ListView<DonneeSaisieParametrageView>>(ListeDonneeSaisieParametrageProperty); }
        }

        /// <summary>Identifiant du périmètre.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return this.GetValue<Guid>(PerimetreIdProperty); }
            set { this.SetValue(PerimetreIdProperty, value); }
        }

        /// <summary>Référence de la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Reference
        {
            get { return this.GetValue<string>(ReferenceProperty); }
            set { this.SetValue(ReferenceProperty, value); }
        }

        /// <summary>Identifiant du nuple.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? NupleId
        {
            get { return this.GetValue<Guid?>(NupleIdProperty); }
            set { this.SetValue(NupleIdProperty, value); }
        }

        /// <summary>Type de la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeDonnee TypeDonnee
        {
            get { return this.GetValue<EnumTypeDonnee>(TypeDonneeProperty); }
            set { this.SetValue(TypeDonneeProperty, value); }
        }

        /// <summary>Type complémentaire de la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeComplementaire TypeComplementaire
        {
            get { return this.GetValue<EnumTypeComplementaire>(TypeComplementaireProperty); }
            set { this.SetValue(TypeComplementaireProperty, value); }
        }

        /// <summary>Identifiant de la version.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid VersionId
        {
            get { return this.GetValue<Guid>(VersionIdProperty); }
            set { this.SetValue(VersionIdProperty, value); }
        }

        /// <summary>Commentaire de la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get { return this.GetValue<string>(CommentaireProperty); }
            set { this.SetValue(CommentaireProperty, value); }
        }

        /// <summary>Indique si la donnée est unique.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstUnique
        {
            get { return this.GetValue<bool?>(EstUniqueProperty); }
            set { this.SetValue(EstUniqueProperty, value); }
        }

        /// <summary>Ordre de la colonne.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? OrdreColonne
        {
            get { return this.GetValue<int?>(OrdreColonneProperty); }
            set { this.SetValue(OrdreColonneProperty, value); }
        }

        /// <summary>Indique si la donnée est forçable.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstForcable
        {
            get { return this.GetValue<bool?>(EstForcableProperty); }
            set { this.SetValue(EstForcableProperty, value); }
        }

        /// <summary>Surcharge de la définition de la donnée.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SurchargeDonneeDefinitionView SurchargeDonneeDefinition
        {
            get { return this.GetValue<SurchargeDonneeDefinitionView>(SurchargeDonneeDefinitionProperty); }
        }

        /// <summary>Indique si la donnée est décomposable.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDecomposable
        {
            get { return this.GetValue<bool?>(EstDecomposableProperty); }
            set { this.SetValue(EstDecomposableProperty, value); }
        }

        #endregion
    }
}
