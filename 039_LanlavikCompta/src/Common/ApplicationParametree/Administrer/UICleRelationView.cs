using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Vue encapsulant une relation
    /// </summary>
    public class UICleRelationView : EntityViewBase<UICleRelation>
    {
        private const string GenerateurVue = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
        private const string VersionGenerateurVue = "12.33.0.0";

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityInstanceProperty<UICleRelation, UICleRelationView> UICleRelationViewInstance = new EntityInstanceProperty<UICleRelation, UICleRelationView>();

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, Guid> IdProperty = new EntityValueProperty<UICleRelation, UICleRelationView, Guid>("Id");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, long?> NumeroModificationProperty = new EntityValueProperty<UICleRelation, UICleRelationView, long?>("NumeroModification");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, Guid> PerimetreIdProperty = new EntityValueProperty<UICleRelation, UICleRelationView, Guid>("PerimetreId");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, Guid> RelationIdProperty = new EntityValueProperty<UICleRelation, UICleRelationView, Guid>("RelationId");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, Guid?> DonneeIdParticipanteProperty = new EntityValueProperty<UICleRelation, UICleRelationView, Guid?>("DonneeIdParticipante");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, Guid?> NupleIdParticipanteProperty = new EntityValueProperty<UICleRelation, UICleRelationView, Guid?>("NupleIdParticipante");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, string> CodeDonneeOuRelationNupleProperty = new EntityValueProperty<UICleRelation, UICleRelationView, string>("CodeDonneeOuRelationNuple");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, bool?> EstDonneeDefinitionProperty = new EntityValueProperty<UICleRelation, UICleRelationView, bool?>("EstDonneeDefinition");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, EnumTypeDonnee?> TypeDonneeProperty = new EntityValueProperty<UICleRelation, UICleRelationView, EnumTypeDonnee?>("TypeDonnee");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, bool?> EstPartieDeCleProperty = new EntityValueProperty<UICleRelation, UICleRelationView, bool?>("EstPartieDeCle");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, int?> OrdreProperty = new EntityValueProperty<UICleRelation, UICleRelationView, int?>("Ordre");

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public static readonly EntityValueProperty<UICleRelation, UICleRelationView, bool?> EstElligibleCleRelativeProperty = new EntityValueProperty<UICleRelation, UICleRelationView, bool?>("EstElligibleCleRelative");

        /// <summary>
        /// Droit de modification de la partie de l'élement de la clé associée a une relation
        /// </summary>
        public RightType DroitModificationPartieDeCle
        {
            get
            {
                if (ParentView is UIRelationView vueRelation)
                {
                    if (vueRelation.CleModifiable != RightType.None)
                    {
                        // Cocher dans une relation d'un UIClé
                        if (EstElligibleCleRelative != true)
                        {
                            return RightType.None;   // Relation à cocher, marquée non éligible une clé relative
                        }

                        return RightType.Update;  // Relation à cocher éligible
                    }
                    return RightType.None;
                }
                return RightType.None;
            }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public long? NumeroModification
        {
            get { return GetValue<long?>(NumeroModificationProperty); }
            set { SetValue<long?>(NumeroModificationProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public Guid PerimetreId
        {
            get { return GetValue<Guid>(PerimetreIdProperty); }
            set { SetValue<Guid>(PerimetreIdProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public Guid RelationId
        {
            get { return GetValue<Guid>(RelationIdProperty); }
            set { SetValue<Guid>(RelationIdProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public Guid? DonneeIdParticipante
        {
            get { return GetValue<Guid?>(DonneeIdParticipanteProperty); }
            set { SetValue<Guid?>(DonneeIdParticipanteProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public Guid? NupleIdParticipante
        {
            get { return GetValue<Guid?>(NupleIdParticipanteProperty); }
            set { SetValue<Guid?>(NupleIdParticipanteProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public string CodeDonneeOuRelationNuple
        {
            get { return GetValue<string>(CodeDonneeOuRelationNupleProperty); }
            set { SetValue<string>(CodeDonneeOuRelationNupleProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public bool? EstDonneeDefinition
        {
            get { return GetValue<bool?>(EstDonneeDefinitionProperty); }
            set { SetValue<bool?>(EstDonneeDefinitionProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public EnumTypeDonnee? TypeDonnee
        {
            get { return GetValue<EnumTypeDonnee?>(TypeDonneeProperty); }
            set { SetValue<EnumTypeDonnee?>(TypeDonneeProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public bool? EstPartieDeCle
        {
            get { return GetValue<bool?>(EstPartieDeCleProperty); }
            set { SetValue<bool?>(EstPartieDeCleProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public int? Ordre
        {
            get { return GetValue<int?>(OrdreProperty); }
            set { SetValue<int?>(OrdreProperty, value); }
        }

        [GeneratedCode(GenerateurVue, VersionGenerateurVue)]
        public bool? EstElligibleCleRelative
        {
            get { return GetValue<bool?>(EstElligibleCleRelativeProperty); }
            set { SetValue<bool?>(EstElligibleCleRelativeProperty, value); }
        }

        /// <summary>
        /// Initialise les controles de saisie
        /// </summary>
        static UICleRelationView()
        {
            UICleRelationViewInstance.Validating += UICleRelationViewInstance_Validating;
        }

        /// <summary>
        /// Validation du renseignement d'une relation pour une clé
        /// </summary>
        /// <param name="sender">Relation</param>
        /// <param name="e">Données métier associées à la relation</param>
        private static void UICleRelationViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<UICleRelation, UICleRelationView> e)
        {
            UICleRelation cleRelation = e.EntityView.UpdatingEntity;
            UICleRelationView uiCleRelation = e.EntityView;
            
            if (uiCleRelation.TypeDonnee is EnumTypeDonnee typeDonnee)
            {
                if (typeDonnee == EnumTypeDonnee.TextEnrichi)
                {
                    if (uiCleRelation.EstPartieDeCle is bool estPartieDeCle)
                    {
                        if (estPartieDeCle)
                        { // Ajoutez une erreur
                            e.BusinessResult.AddError(() => cleRelation.EstPartieDeCle, BusinessErrorKindsApplicationParametree.TexteEnrichiDonneeCle, BusinessErrorResApplicationParametree.TypeDonnee.TexteEnrichiDonneeCle);
                        }
                    }
                }
            }
        }
    }
}
