using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using C = Lanlavik.Compta.Common;
using General = Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
namespace Lanlavik.Compta.ComptaGenerale.Contrat.SuppressionContrat
{
    /// <summary>
    /// Mapping pour la classe SuppressionContratVisuel.
    /// </summary>
    public class SuppressionContratVisuelView : EntityViewBase<SuppressionContratVisuel>
    {
        /// <summary>
        /// Métadonnées de l'instance SuppressionContratVisuel.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SuppressionContratVisuel, SuppressionContratVisuelView> SuppressionContratVisuelViewInstance = new EntityInstanceProperty<SuppressionContratVisuel, SuppressionContratVisuelView>();

        /// <summary>
        /// Métadonnées de la propriété IdContrat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, System.Guid> IdContratProperty = new EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, System.Guid>("IdContrat");

        /// <summary>
        /// Métadonnées de la propriété LibelleContrat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string> LibelleContratProperty = new EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string>("LibelleContrat");

        /// <summary>
        /// Métadonnées de la propriété NumeroContrat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string> NumeroContratProperty = new EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string>("NumeroContrat");

        /// <summary>
        /// Métadonnées de la propriété NumeroCompteContrat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string> NumeroCompteContratProperty = new EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string>("NumeroCompteContrat");

        /// <summary>
        /// Métadonnées de la propriété LibelleCompteContrat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string> LibelleCompteContratProperty = new EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string>("LibelleCompteContrat");

        /// <summary>
        /// Métadonnées de la propriété ExerciceContrat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string> ExerciceContratProperty = new EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, string>("ExerciceContrat");

        /// <summary>
        /// Métadonnées de la propriété DateRealisationContrat.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, System.Nullable<DateTime>> DateRealisationContratProperty = new EntityValueProperty<SuppressionContratVisuel, SuppressionContratVisuelView, System.Nullable<DateTime>>("DateRealisationContrat");

        /// <summary>
        /// Obtient le fournisseur de données associé à l'entité <see cref="CompteContrat"/>.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.CompteContratDataProvider CompteContratDataProvider
        {
            get
            {
                return Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.CompteContratDataProvider>(Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.CompteContratDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le fournisseur de données associé à l'entité <see cref="Compte"/>.
        /// </summary>
        public General.ParametresGeneraux.Comptes.CompteDataProvider CompteDataProvider
        {
            get
            {
                return Module.InstanceFor<General.ParametresGeneraux.Comptes.CompteDataProvider>(General.ParametresGeneraux.Comptes.CompteDataProvider.Description);
            }
        }

        /// <summary>
        /// Obtient le fournisseur de données associé à l'entité <see cref="RadicalContrat"/>.
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.RadicalContratDataProvider RadicalContratDataProvider
        {
            get
            {
                return Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.RadicalContratDataProvider>(Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.RadicalContratDataProvider.DefaultDescription);
            }
        }

        /// <summary>
        /// Initialise le mapping de la classe <see cref="SuppressionContratVisuel" />.
        /// </summary>
        static SuppressionContratVisuelView()
        {
            IdContratProperty.Changed += IdContratProperty_Changed;

        }

        /// <summary>
        /// Déclenchée lorsque la propriété <see cref="IdContrat"/> est modifiée.
        /// </summary>
        private static void IdContratProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<SuppressionContratVisuel, SuppressionContratVisuelView, Guid> e)
        {
            var businessResult = new Lanlavik.Data.BusinessResult();
            if (!Lanlavik.GuidHelper.IsNullOrEmpty(e.CurrentValue))
            {
                var resultGetContrat = e.EntityView.Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.ContratDataProvider>(Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders.ContratDataProvider.Description).KeyToEntity(e.CurrentValue);
                businessResult.Merge(resultGetContrat);
                if (resultGetContrat.IsSuccess && resultGetContrat.Value != null)
                {
                    e.EntityView.InitialiserContrat(resultGetContrat.Value.Id, resultGetContrat.Value.ExerciceId, businessResult);
                }
            }
            else
            {
                e.EntityView.Reset();
            }
            e.EntityView.ThrowBusinessResult(businessResult);
        }

        /// <summary>
        /// Méthode permettant d’initialiser les propriétés des contrats.
        /// </summary>
        /// <param name="businessResult">Résultat de l'exécution de la méthode</param>
        private void InitialiserContrat(Guid idContrat, Guid idExercice, Lanlavik.Data.BusinessResult businessResult)
        {
            Lanlavik.Data.BusinessResult resultGetContrat;
            Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Contrat.IContratService>.Instance.ChargerContrat(idContrat, Lanlavik.Compta.ComptaGenerale.Contrat.EnumCriteresEtendueContrat.ContratComplet, Lanlavik.Windows.UIContextBase<C.EntreeComptaUIContext>.DefaultContext.DossierId, idExercice, out resultGetContrat);

            businessResult.Merge(resultGetContrat);
            if (businessResult.IsSuccess)
            {
                if (contrat == null)
                {
                    Reset();
                }
                else
                {
                    if (contrat.Description != null)
                    {
                        //remplissage des propriétés de la vue
                        NumeroContrat = contrat.Description.Numero;
                        LibelleContrat = contrat.Description.Libelle;
                        DateRealisationContrat = contrat.Description.DateRealisation;

                        var resultGetExercice = Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description).ChargerExercice(Lanlavik.Windows.UIContextBase<C.EntreeComptaUIContext>.DefaultContext.DossierId, contrat.ExerciceId);
                        businessResult.Merge(resultGetExercice);
                        if (businessResult.IsSuccess && resultGetExercice.Value != null)
                        {
                            ExerciceContrat = resultGetExercice.Value.CodeAlpha;
                        }
                    }
                    InitialiserCompteContrat(contrat, businessResult);
                }
            }

            EndEdit();
            Refresh();
        }

        /// <summary>
        /// Méthode permettant d’initialiser les propriétés en rapport avec le compte du contrat.
        /// </summary>
        /// <param name="contrat">Le contrat</param>
        /// <param name="businessResult">Résultat de l'exécution de la méthode</param>
        private void InitialiserCompteContrat(Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat, Lanlavik.Data.BusinessResult businessResult)
        {
            if (contrat != null && contrat.Description != null)
            {
                Lanlavik.Data.BusinessResult resultGetCompteContrat;
                Lanlavik.Compta.ComptaGenerale.Contrat.CompteContrat compteContrat = CompteContratDataProvider.KeyToEntity(contrat.Description.CompteContratId, out resultGetCompteContrat);
                businessResult.Merge(resultGetCompteContrat);

                if (businessResult.IsSuccess)
                {
                    string compteContratComptable = compteContrat.CompteContratComptable;
                    if (!string.IsNullOrEmpty(compteContratComptable))
                    {
                        //compte contrat spécifié
                        NumeroCompteContrat = compteContratComptable;
                    }
                    else
                    {
                        //calcul du compte contrat
                        compteContratComptable = RadicalContratDataProvider.GetCompteContratComptable(compteContrat.CaracteristiqueCompteContrat.Compte, (int)Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).TailleNumeroCompte, out resultGetCompteContrat);
                        businessResult.Merge(resultGetCompteContrat);
                        if (resultGetCompteContrat.IsSuccess)
                        {
                            NumeroCompteContrat = compteContratComptable;
                        }
                        else
                        {
                            NumeroCompteContrat = null;
                        }
                    }

                    //récupération du libellé du compte contrat
                    if (!string.IsNullOrEmpty(NumeroCompteContrat))
                    {
                        var resultGetCompte = CompteDataProvider.ChargerCompteParNumero(contrat.DossierId, contrat.ExerciceId, NumeroCompteContrat);
                        businessResult.Merge(resultGetCompte);
                        if (businessResult.IsSuccess && resultGetCompte.Value != null)
                        {
                            LibelleCompteContrat = resultGetCompte.Value.CompteInfosExercice.Libelle;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Methode permettant de réinitialiser les propriétés de la vue.
        /// </summary>
        private void Reset()
        {
            IdContrat = Guid.Empty;
            NumeroContrat = string.Empty;
            LibelleContrat = string.Empty;
            NumeroCompteContrat = string.Empty;
            LibelleCompteContrat = string.Empty;
        }

        #region Accès aux propriétés

        /// <summary>
        /// Obtient ou définit la propriété représentée par la classe <see cref="IdContratProperty" />.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdContrat
        {
            get
            {
                return GetValue(IdContratProperty);
            }
            set
            {
                SetValue(IdContratProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété représentée par la classe <see cref="LibelleContratProperty" />.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleContrat
        {
            get
            {
                return GetValue(LibelleContratProperty);
            }
            set
            {
                SetValue(LibelleContratProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété représentée par la classe <see cref="NumeroContratProperty" />.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroContrat
        {
            get
            {
                return GetValue(NumeroContratProperty);
            }
            set
            {
                SetValue(NumeroContratProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété représentée par la classe <see cref="NumeroCompteContratProperty" />.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroCompteContrat
        {
            get
            {
                return GetValue(NumeroCompteContratProperty);
            }
            set
            {
                SetValue(NumeroCompteContratProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété représentée par la classe <see cref="LibelleCompteContratProperty" />.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleCompteContrat
        {
            get
            {
                return GetValue(LibelleCompteContratProperty);
            }
            set
            {
                SetValue(LibelleCompteContratProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété représentée par la classe <see cref="ExerciceContratProperty" />.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ExerciceContrat
        {
            get
            {
                return GetValue(ExerciceContratProperty);
            }
            set
            {
                SetValue(ExerciceContratProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété représentée par la classe <see cref="DateRealisationContratProperty" />.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateRealisationContrat
        {
            get
            {
                return GetValue(DateRealisationContratProperty);
            }
            set
            {
                SetValue(DateRealisationContratProperty, value);
            }
        }


        #endregion Accès aux propriétés
    }
}
