using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Markup;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>
    ///     Vue graphique associée à l'objet  <see cref="FiltrePlanComptable" />.
    /// </summary>
    public class FiltrePlanComptableView : EntityViewBase<FiltrePlanComptable>
    {
        /// <summary>
        ///     Description de la propriété <see cref="EntityViewBase.Instance" />
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltrePlanComptable, FiltrePlanComptableView>
            FiltrePlanComptableViewInstance = new EntityInstanceProperty<FiltrePlanComptable, FiltrePlanComptableView>();

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.AccepteCodeTVA"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>
            AccepteCodeTVAProperty = new EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>("AccepteCodeTVA");

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.CompteDebutId"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, Guid?>
            CompteDebutIdProperty = new EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, Guid?>("CompteDebutId");

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.CompteFinId"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, Guid?>
            CompteFinIdProperty = new EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, Guid?>("CompteFinId");

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.ComptesAuxiliaires"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>
            ComptesAuxiliairesProperty = new EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>("ComptesAuxiliaires");

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.DossierId"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, Guid>
            DossierIdProperty = new EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, Guid>("DossierId");

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.ExclureCompteTVA"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>
            ExclureCompteTVAProperty = new EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>("ExclureCompteTVA");

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.ExerciceId"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, Guid>
            ExerciceIdProperty = new EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, Guid>("ExerciceId");

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.Mouvementes"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>
            MouvementesProperty = new EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>("Mouvementes");

        /// <summary>
        ///     Description de la propriété <see cref="FiltrePlanComptableView.ComptesCentralisateurs"/>
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?> ComptesCentralisateursProperty = new
            EntityValueProperty<FiltrePlanComptable, FiltrePlanComptableView, bool?>("ComptesCentralisateurs");

        /// <summary>
        ///     Initialise la classe <see cref="FiltrePlanComptableView" />.
        /// </summary>
        static FiltrePlanComptableView()
        {
            CompteDebutIdProperty.Changing += CompteDebutIdProperty_Changing;
            CompteFinIdProperty.Changing += CompteFinIdProperty_Changing;
        }

        /// <summary>
        ///     Initialise une nouvelle instance de la classe <see cref="FiltrePlanComptableView" />.
        /// </summary>
        public FiltrePlanComptableView()
        {
            CompteLookupModule.LookupEvents[CompteDebutIdProperty].Initialize += FiltrePlanComptableView_Initialize;
            CompteLookupModule.LookupEvents[CompteFinIdProperty].Initialize += FiltrePlanComptableView_Initialize;
        }

        /// <summary>Fonction d'obtention du numéro de compte de l'enregistrement</summary>
        /// <param name="compteId">Identifiant du compte</param>
        public string ObtenirCompte(Guid? compteId)
        {
            BusinessResult<Compte> resultat = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description)
                .ChargerCompteParId(DossierId, ExerciceId, compteId.GetValueOrDefault());
            if (CheckBusinessResult(resultat) && resultat.Value != null)
            {
                return resultat.Value.CompteInfosBase.Compte;
            }

            return string.Empty;
        }

        private static void CompteFinIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltrePlanComptable, FiltrePlanComptableView, Guid?> e)
        {
            if (e.ProposedValue.IsNullOrEmpty())
            {
                //empêcher de sauvegarder le numéro de compte null
                e.CancelValue = true;
                return;
            }

            BusinessResult<Compte> resultat = e.EntityView.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description)
                .ChargerCompteParId(e.EntityView.DossierId, e.EntityView.ExerciceId, e.ProposedValue.GetValueOrDefault());

            if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value != null)
            {
                if (!e.EntityView.CheckBusinessResult(
                    CompteUIRules.ControlerCompteDebutFin(e.EntityView.CompteDebut, resultat.Value.CompteInfosBase.Compte)))
                    return;
            }
        }

        private static void CompteDebutIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltrePlanComptable, FiltrePlanComptableView, Guid?> e)
        {
            if (e.ProposedValue.IsNullOrEmpty())
            {
                //empêcher de sauvegarder le numéro de compte null
                e.CancelValue = true;
                return;
            }

            BusinessResult<Compte> resultat = e.EntityView.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description)
                .ChargerCompteParId(e.EntityView.DossierId, e.EntityView.ExerciceId, e.ProposedValue.GetValueOrDefault());

            if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value != null)
            {

                if (!e.EntityView.CheckBusinessResult(
                    CompteUIRules.ControlerCompteDebutFin(resultat.Value.CompteInfosBase.Compte, e.EntityView.CompteFin)))
                    return;
            }
        }

        private void FiltrePlanComptableView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.DossierId = DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = ExerciceId;
            e.Params.EstCompteObligatoire = true;
        }

        #region Propriétés calculées

        /// <summary>
        /// Gets the numéro du compte associé à <see cref="CompteDebutId"/>
        /// </summary>
        [DependOn("CompteDebutId")]
        public string CompteDebut
        {
            get
            {
                var compte = String.Empty;
                var resultat = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(DossierId, ExerciceId, CompteDebutId.GetValueOrDefault());
                if (CheckBusinessResult(resultat) && (resultat.Value != null))
                {
                    compte = resultat.Value.CompteInfosBase.Compte;
                }
                return compte;
            }
        }

        /// <summary>
        /// Gets the numéro du compte associé à <see cref="CompteFinId"/>
        /// </summary>
        [DependOn("CompteFinId")]
        public string CompteFin
        {
            get
            {
                var compte = String.Empty;
                var resultat = Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(DossierId, ExerciceId, CompteFinId.GetValueOrDefault());
                if (CheckBusinessResult(resultat) && (resultat.Value != null))
                {
                    compte = resultat.Value.CompteInfosBase.Compte;
                }
                return compte;
            }
        }

        #endregion Propriétés calculées

        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.AccepteCodeTVA" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? AccepteCodeTVA
        {
            get
            {
                return GetValue(AccepteCodeTVAProperty);
            }
            set
            {
                SetValue(AccepteCodeTVAProperty, value);
            }
        }



        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.CompteDebutId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CompteDebutId
        {
            get
            {
                return GetValue(CompteDebutIdProperty);
            }
            set
            {
                SetValue(CompteDebutIdProperty, value);
            }
        }





        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.CompteFinId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CompteFinId
        {
            get
            {
                return GetValue(CompteFinIdProperty);
            }
            set
            {
                SetValue(CompteFinIdProperty, value);
            }
        }





        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.ComptesAuxiliaires" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ComptesAuxiliaires
        {
            get
            {
                return GetValue(ComptesAuxiliairesProperty);
            }
            set
            {
                SetValue(ComptesAuxiliairesProperty, value);
            }
        }








        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.DossierId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }





        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.ExclureCompteTVA" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ExclureCompteTVA
        {
            get
            {
                return GetValue(ExclureCompteTVAProperty);
            }
            set
            {
                SetValue(ExclureCompteTVAProperty, value);
            }
        }





        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.ExerciceId" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get
            {
                return GetValue(ExerciceIdProperty);
            }
            set
            {
                SetValue(ExerciceIdProperty, value);
            }
        }





        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.Mouvementes" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? Mouvementes
        {
            get
            {
                return GetValue(MouvementesProperty);
            }
            set
            {
                SetValue(MouvementesProperty, value);
            }
        }





        /// <summary>
        /// Obtient ou définit la valeur de <see cref="FiltrePlanComptableView.ComptesCentralisateurs" />.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? ComptesCentralisateurs
        {
            get
            {
                return GetValue(ComptesCentralisateursProperty);
            }
            set
            {
                SetValue(ComptesCentralisateursProperty, value);
            }
        }


    }
}
