using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public class SaisieCompteView : EntityViewBase<SaisieCompte>
    {
        #region Properties auto-generated
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<SaisieCompte, SaisieCompteView> SaisieCompteViewInstance = new EntityInstanceProperty<SaisieCompte, SaisieCompteView>();


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompte, SaisieCompteView, Compte, CompteView> CompteProperty = new EntityReferenceProperty<SaisieCompte, SaisieCompteView, Compte, CompteView>("Compte");
        /// <summary>
        /// Obtient le compte actuel
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteView Compte
        {
            get { return GetValue(CompteProperty); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompte, SaisieCompteView, CompteInfosEtalon, CompteInfosEtalonView> InfosEtalonProperty = new EntityReferenceProperty<SaisieCompte, SaisieCompteView, CompteInfosEtalon, CompteInfosEtalonView>("InfosEtalon");
        /// <summary>
        /// Obtient les infos dossier d'étalon
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CompteInfosEtalonView InfosEtalon
        {
            get { return GetValue(InfosEtalonProperty); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<SaisieCompte, SaisieCompteView, bool?> EstTypeCompteModifiableProperty = new EntityValueProperty<SaisieCompte, SaisieCompteView, bool?>("EstTypeCompteModifiable");
        /// <summary>
        /// Obtient ou définit EstTypeCompteModifiable
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTypeCompteModifiable
        {
            get { return GetValue(EstTypeCompteModifiableProperty); }
            set { SetValue(EstTypeCompteModifiableProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<SaisieCompte, SaisieCompteView, SaisieCompteInfosTiers, SaisieCompteInfosTiersView> ListeTiersPartenaireProperty = new EntityListProperty<SaisieCompte, SaisieCompteView, SaisieCompteInfosTiers, SaisieCompteInfosTiersView>("ListeTiersPartenaire");
        /// <summary>
        /// Obtient la liste des tiers partenaires
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<SaisieCompteInfosTiersView> ListeTiersPartenaire
        {
            get { return GetValue(ListeTiersPartenaireProperty); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<SaisieCompte, SaisieCompteView, Favori, FavoriView> FavoriProperty = new EntityReferenceProperty<SaisieCompte, SaisieCompteView, Favori, FavoriView>("Favori");
        /// <summary>
        /// Obtient les Infos du favori pour le compte en cours
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FavoriView Favori
        {
            get { return GetValue(FavoriProperty); }
        }
        #endregion
        
        public SaisieCompteView()
        {
            CompteInfosBaseView.CompteProperty.Changed += CompteProperty_Changed;
            CompteInfosEtalonView.CompteInfosEtalonViewInstance.Validating += CompteInfosEtalonViewInstance_Validating;
            CompteInfosEtalonView.EstAutoriseCreerSousCptProperty.Changed += EstAutoriseCreerSousCptProperty_Changed;
        }

        private void CompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosBase, CompteInfosBaseView, string> e)
        {
            string compte = CompteRules.MettreAJourLongueurCompte(e.CurrentValue,
                e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

            bool estCompteAuxiliaire = false;

            if (!string.IsNullOrEmpty(e.CurrentValue))
            {
                BusinessResult<IEnumerable<Compte>> result = e.EntityView.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(Compte.DossierId, Compte.ExerciceId);

                CheckBusinessResult(result);

                if (result.IsSuccess && result.Value != null)
                {
                    List<Compte> comptes = result.Value != null ? result.Value.ToList() : new List<Compte>();
                    estCompteAuxiliaire = CompteRules.EstNumeroCompteCandidatAuxiliaire(e.CurrentValue, Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers, comptes);

                    if (estCompteAuxiliaire)
                    {
                        compte = e.CurrentValue.ToUpperInvariant();
                    }
                }
            }

            e.EntityView.Compte = compte;

            if (InfosEtalon != null)
            {
                InfosEtalon.BeginEdit();
                InfosEtalon.EstAutoriseCreerSousCpt = false;
                InfosEtalon.NbChiffreCreationSousCpt = 0;
                
                if (!compte.IsNullOrEmpty())
                {
                    InfosEtalon.EstAutoriseCreerSousCpt = estCompteAuxiliaire || compte[compte.Length - 1] == '0';
                    InfosEtalon.NbChiffreCreationSousCpt = CompteRules.CalculerNbChiffresCreationSousCpt(compte);
                }
                InfosEtalon.EndEdit(); 
            }
        }

        private void EstAutoriseCreerSousCptProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosEtalon, CompteInfosEtalonView, bool?> e)
        {
            if (e.CurrentValue.GetValueOrDefault())
            {
                string compte = Compte.CompteInfosBase.Compte;
                if (!compte.IsNullOrEmpty())
                {
                    // Remettre le nb de chiffre pour le sous cpt automatiquement
                    InfosEtalon.BeginEdit();
                    InfosEtalon.NbChiffreCreationSousCpt = CompteRules.CalculerNbChiffresCreationSousCpt(compte);
                    InfosEtalon.EndEdit();
                }
            } 
        }

        /// <summary>
        /// Obtient les droits sur la création de sous-compte
        /// </summary>
        [DependOn("InfosEtalon.EstAutoriseCreerSousCpt")]
        public RightType DroitsCreationSousCompte
        {
            get
            {
                if (Compte != null && Compte.CompteInfosBase != null && !Compte.CompteInfosBase.Compte.IsNullOrEmpty())
                {
                    string compte = Compte.CompteInfosBase.Compte;

                    if (Compte.CompteInfosBase.TypeCompte != Enumerations.TypeCompte.Auxiliaire && compte[(compte.Length - 1)] != '0')
                    {
                        return RightType.Update;
                    }
                    else
                    {
                        return RightType.Update;
                    }
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [DependOn("EstTypeCompteModifiable")]
        public RightType EstTypeCompteAccessible
        {
            get
            {
                if (!EstTypeCompteModifiable.Value)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        private void CompteInfosEtalonViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CompteInfosEtalon, CompteInfosEtalonView> e)
        {
            if ((e.EntityView.Module as IObjectProvider).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                if (InfosEtalon.EstAutoriseCreerSousCpt.Value)
                {
                    if (!e.EntityView.NbChiffreCreationSousCpt.HasValue || e.EntityView.NbChiffreCreationSousCpt.Value < CompteRules.PositionPremiereValeurAutoriseeSousCompte(Compte.CompteInfosBase.UpdatingEntity.Compte))
                    {
                        e.EntityView.CheckBusinessError(() => e.EntityView.NbChiffreCreationSousCpt, BusinessErrorKindsCompta.Comptes.SousCompteNonAutorise, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.EtalonErreurPositionSousCompte", CompteRules.PositionPremiereValeurAutoriseeSousCompte(Compte.CompteInfosBase.UpdatingEntity.Compte));
                    }
                }
            }
        }

        /// <summary>
        /// Obtient les droits sur NbChiffreCreationSousCpt
        /// </summary>
        [DependOn("InfosEtalon.EstAutoriseCreerSousCpt")]
        public RightType DroitsChangerNbChiffreCreationSousCpt
        {
            get
            {
                if (Compte.CompteInfosBase != null)
                {
                    if (Compte.CompteInfosBase.TypeCompte != Enumerations.TypeCompte.Auxiliaire && (InfosEtalon == null || !InfosEtalon.EstAutoriseCreerSousCpt.HasValue || !InfosEtalon.EstAutoriseCreerSousCpt.Value))
                    {
                        return RightType.Update;
                    }
                    else
                    {
                        return RightType.Update;
                    }
                }
                else
                {
                    return RightType.Update;
                }
            }
        }
    }
}
