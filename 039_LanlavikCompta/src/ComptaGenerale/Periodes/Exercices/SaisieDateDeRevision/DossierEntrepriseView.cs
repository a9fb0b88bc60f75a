using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.SaisieDateDeRevision
{
    // Source de la vue
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

    /// <summary>
    /// Classe de vue sur la classe (entité) <see cref="Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierEntreprise" />.
    ///  <para>
    ///      Description fonctionnelle : Représente les informations de l’en-tête du fichier dossier entreprise (F1)
    ///  </para>
    /// </summary>
    public class DossierEntrepriseView : EntityViewBase<DossierEntreprise>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DossierEntreprise, DossierEntrepriseView> DossierEntrepriseViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, string> CodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, DateTime?> DateReferenceTVAProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, DateTime?> DateSituationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, int?> DomaineIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, Guid> EntrepriseIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, bool?> EstDossierDeTestProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, bool?> EstFaitGenerateurTVACalculAutoProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, Guid> ExerciceOuvertMoulEmpruntCBIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<DossierEntreprise, DossierEntrepriseView, string> ListeCodeApplicationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, Guid?> PeriodeSituationOuverteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, DateTime?> DateRevisionCollaboratifProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, TypeDossierTransfert> EtatDossierTransfPSProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, DateTime?> DateValidationTableauBordProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, string> DossierCynebexFactIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DossierEntreprise, DossierEntrepriseView, bool?> EstEntrepriseFactureeProperty;

        /// <summary>Accès à ExerciceProvider</summary>
        private ExerciceDataProvider ExerciceProvider
        {
            get { return base.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        static DossierEntrepriseView()
        {
            DossierEntrepriseViewInstance = new EntityInstanceProperty<DossierEntreprise, DossierEntrepriseView>();
            CodeProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, string>("Code");
            DateReferenceTVAProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, DateTime?>("DateReferenceTVA");
            DateSituationProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, DateTime?>("DateSituation");
            DomaineIdProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, int?>("DomaineId");
            EntrepriseIdProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, Guid>("EntrepriseId");
            EstDossierDeTestProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, bool?>("EstDossierDeTest");
            EstFaitGenerateurTVACalculAutoProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, bool?>("EstFaitGenerateurTVACalculAuto");
            ExerciceOuvertMoulEmpruntCBIdProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, Guid>("ExerciceOuvertMoulEmpruntCBId");
            IdProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, Guid>("Id");
            ListeCodeApplicationProperty = new EntityListPrimitiveProperty<DossierEntreprise, DossierEntrepriseView, string>("ListeCodeApplication");
            PeriodeSituationOuverteIdProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, Guid?>("PeriodeSituationOuverteId");
            DateRevisionCollaboratifProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, DateTime?>("DateRevisionCollaboratif");
            EtatDossierTransfPSProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, TypeDossierTransfert>("EtatDossierTransfPS");
            DateValidationTableauBordProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, DateTime?>("DateValidationTableauBord");
            DossierCynebexFactIdProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, string>("DossierCynebexFactId");
            EstEntrepriseFactureeProperty = new EntityValueProperty<DossierEntreprise, DossierEntrepriseView, bool?>("EstEntrepriseFacturee");

            DateRevisionCollaboratifProperty.Changing += DateRevisionCollaboratifProperty_Changing;
        }

        private static void DateRevisionCollaboratifProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DossierEntreprise, DossierEntrepriseView, DateTime?> e)
        {
            // Test de la cohérence de la valeur rentrée si différent de null    
            var result = e.EntityView.ExerciceProvider.ChargerDernierExercice(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            // Pour s'assurer de l'absence d'erreurs fonctionnelles dans la requête à la base sinon on affiche un message d'erreur
            if (e.EntityView.CheckBusinessResult(result))
            {
                // si la date de révision est renseignée, vérifier qu'elle n'est pas postérieure à la date de fin du dernier exercice
                if(result.Value != null && e.ProposedValue.HasValue && (e.ProposedValue > result.Value.DtFin))
                {
                    e.EntityView.CheckBusinessError(() => e.EntityView.UpdatingEntity.DateRevisionCollaboratif, 
                                                    COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, 
                                                    Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Resources.Localisation.Erreurs.DateRevisionIncorrecte);
                }
            }
            
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return base.GetValue<string>(CodeProperty); }
            set { base.SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateReferenceTVA
        {
            get { return base.GetValue<DateTime?>(DateReferenceTVAProperty); }
            set { base.SetValue<DateTime?>(DateReferenceTVAProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateSituation
        {
            get { return base.GetValue<DateTime?>(DateSituationProperty); }
            set { base.SetValue<DateTime?>(DateSituationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get { return base.GetValue<int?>(DomaineIdProperty); }
            set { base.SetValue<int?>(DomaineIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid EntrepriseId
        {
            get { return base.GetValue<Guid>(EntrepriseIdProperty); }
            set { base.SetValue<Guid>(EntrepriseIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDossierDeTest
        {
            get { return base.GetValue<bool?>(EstDossierDeTestProperty); }
            set { base.SetValue<bool?>(EstDossierDeTestProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstFaitGenerateurTVACalculAuto
        {
            get { return base.GetValue<bool?>(EstFaitGenerateurTVACalculAutoProperty); }
            set { base.SetValue<bool?>(EstFaitGenerateurTVACalculAutoProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceOuvertMoulEmpruntCBId
        {
            get { return base.GetValue<Guid>(ExerciceOuvertMoulEmpruntCBIdProperty); }
            set { base.SetValue<Guid>(ExerciceOuvertMoulEmpruntCBIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return base.GetValue<Guid>(IdProperty); }
            set { base.SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeCodeApplication
        {
            get { return base.GetValue<IList<string>>(ListeCodeApplicationProperty); }
            set { base.SetValue<IList<string>>(ListeCodeApplicationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? PeriodeSituationOuverteId
        {
            get { return base.GetValue<Guid?>(PeriodeSituationOuverteIdProperty); }
            set { base.SetValue<Guid?>(PeriodeSituationOuverteIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateRevisionCollaboratif
        {
            get { return base.GetValue<DateTime?>(DateRevisionCollaboratifProperty); }
            set { base.SetValue<DateTime?>(DateRevisionCollaboratifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeDossierTransfert EtatDossierTransfPS
        {
            get { return base.GetValue<TypeDossierTransfert>(EtatDossierTransfPSProperty); }
            set { base.SetValue<TypeDossierTransfert>(EtatDossierTransfPSProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateValidationTableauBord
        {
            get { return base.GetValue<DateTime?>(DateValidationTableauBordProperty); }
            set { base.SetValue<DateTime?>(DateValidationTableauBordProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DossierCynebexFactId
        {
            get { return base.GetValue<string>(DossierCynebexFactIdProperty); }
            set { base.SetValue<string>(DossierCynebexFactIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEntrepriseFacturee
        {
            get { return base.GetValue<bool?>(EstEntrepriseFactureeProperty); }
            set { base.SetValue<bool?>(EstEntrepriseFactureeProperty, value); }
        }
    }

}
