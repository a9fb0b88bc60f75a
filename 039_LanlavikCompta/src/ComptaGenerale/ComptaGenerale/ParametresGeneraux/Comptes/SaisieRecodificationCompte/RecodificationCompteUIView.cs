using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieRecodificationCompte
{
    /// <summary>
    /// Entity Class: RecodificationCompteUI
    /// </summary>
    public class RecodificationCompteUIView
        : Lanlavik.Windows.Data.EntityViewBase<RecodificationCompteUI>
    {

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RecodificationCompteUI, RecodificationCompteUIView> RecodificationCompteUIViewInstance = new EntityInstanceProperty<RecodificationCompteUI, RecodificationCompteUIView>();

        /// <summary>
        /// Property Descriptor for the NoCompteOrigine property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RecodificationCompteUI, RecodificationCompteUIView, string> NoCompteOrigineProperty = new EntityValueProperty<RecodificationCompteUI, RecodificationCompteUIView, string>("NoCompteOrigine");

        /// <summary>
        /// Property Descriptor for the NoCompteSaisie property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RecodificationCompteUI, RecodificationCompteUIView, string> NoCompteSaisieProperty = new EntityValueProperty<RecodificationCompteUI, RecodificationCompteUIView, string>("NoCompteSaisie");

        static RecodificationCompteUIView()
        {

            RecodificationCompteUIViewInstance.Validating += RecodificationCompteUIViewInstance_Validating;
            NoCompteSaisieProperty.Changing += NoCompteSaisieProperty_Changing;

        }

        public RecodificationCompteUIView()
            : base()
        {
        }

        private static void NoCompteSaisieProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<RecodificationCompteUI, RecodificationCompteUIView, string> e)
        {
            e.EntityView.CheckBusinessResult(CompteRules.VerifierFormatCompte(e.ProposedValue));
        }

        private Guid DonneExerciceCourant()
        {
            return ((IObjectProvider)this.Module).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }

        static void RecodificationCompteUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<RecodificationCompteUI, RecodificationCompteUIView> e)
        {
            BusinessResult result = new BusinessResult();

            if (String.IsNullOrEmpty(e.EntityView.NoCompteSaisie) || (String.Equals(e.EntityView.NoCompteOrigine, e.EntityView.NoCompteSaisie, StringComparison.CurrentCultureIgnoreCase)))
            {
                result.AddError(() => e.EntityView.NoCompteSaisie, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.PasNouveauNoCptPropose");
            }
            else
            {
                Guid idDossier = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;

                Lanlavik.Wait.EnableWaitStatus();
                try
                {
                    BusinessResult businessResult = Lanlavik.ServiceModel.ServiceProviderHelper<ICompteService>.Instance.RecodifierCompteDepuisTortaLia(e.EntityView.UpdatingEntity.NoCompteOrigine, e.EntityView.UpdatingEntity.NoCompteSaisie, idDossier, e.EntityView.DonneExerciceCourant());
                    result.Merge(businessResult);

                    if (result.IsSuccess)
                    {
                        if (Lanlavik.Compta.Common.ApplicationHelper.EstInteropAutorise)
                        {
                            result.Merge(e.EntityView.RecodifierTablesParadox(idDossier, e.EntityView.UpdatingEntity.NoCompteOrigine, e.EntityView.UpdatingEntity.NoCompteSaisie));
                        }
                        if (result.IsSuccess)
                        {
                            (e.EntityView.Module as SaisieRecodificationCompteModule).RecodificationCompteRetour = e.EntityView.UpdatingEntity;
                        }
                    }
                }
                finally
                {
                    Lanlavik.Wait.DisableWaitStatus();
                }
            }
            e.EntityView.CheckBusinessResult(result);
        }

        private BusinessResult RecodifierTablesParadox(Guid dossierId, string noCompteOrigine, string noCompteDestination)
        {
            BusinessResult result = new BusinessResult();

            int? codeExercice = null;
            int? codeExerciceSuivant = null;
            Dictionary<String, String> dictCompte = new Dictionary<string, string>();
            dictCompte.Add(noCompteOrigine, noCompteDestination);

            FiltreExercice filtreExercice = new FiltreExercice()
            {
                DossierId = dossierId,
                EtatExercice = FiltreEtatExercice.Ouvert
            };

            var result1 = ((IObjectProvider)this.Module).InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(filtreExercice);
            result.Merge(result1);
            if (result.IsSuccess && !result1.Value.IsNullOrEmpty())
            {
                result1.Value = result1.Value.OrderBy(p => p.DtFin).ToList();
                codeExercice = result1.Value[0].Code;
                codeExerciceSuivant = result1.Value.HasMoreOneElement() ? result1.Value[1].Code : result1.Value[0].Code;

                result.Merge(new ParametresGeneraux.Interop.CompteInteropServiceSender().RecodifierListeCompte(codeExercice.Value, codeExerciceSuivant.Value, dictCompte));
            }

            return result;
        }


        /// <summary>
        /// No Compte d'origine
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoCompteOrigine
        {
            get
            {
                return this.GetValue<string>(NoCompteOrigineProperty);
            }
            set
            {
                this.SetValue<string>(NoCompteOrigineProperty, value);
            }
        }

        /// <summary>
        /// No Compte à saisir
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoCompteSaisie
        {
            get
            {
                return this.GetValue<string>(NoCompteSaisieProperty);
            }
            set
            {
                this.SetValue<string>(NoCompteSaisieProperty, value);
            }
        }

    }
}
