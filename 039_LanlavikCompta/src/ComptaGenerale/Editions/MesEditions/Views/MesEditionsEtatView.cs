namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views
{
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.Common;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class MesEditionsEtatView : EntityViewBase<MesEditionsEtat>
    {
        #region Methodes publiques
        /// <summary>
        /// Fonction permettant de verifier si toutes les informations de cle
        /// pour l'etat sont definies.
        /// </summary>
        /// <returns>Vrai s'il possede la cle complete de l'etat.</returns>
        public bool PossedeCleEtatComplete()
        {
            return this.PerimetreId.HasValue && this.TypeEtat.HasValue && !string.IsNullOrEmpty(this.EtatCode);
        }
        #endregion

        #region Declarations
        /// <summary>
        /// Critères associés à l'état
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Criteres
        {
            get { return GetValue(CriteresProperty); }
            set { SetValue(CriteresProperty, value); }
        }

        /// <summary>
        /// GEEtat du chapitre.
        /// </summary>
        public Etat GEEtat
        {
            get { return GetValue(GEEtatProperty); }
            set { SetValue(GEEtatProperty, value); }
        }
        /// <summary>
        /// ChapitreId du chapitre.
        /// </summary>
        public Guid ChapitreId
        {
            get { return GetValue(ChapitreIdProperty); }
            set { SetValue(ChapitreIdProperty, value); }
        }
        /// <summary>
        /// EtatEntityKey pour le chapitre.
        /// </summary>
        public Lanlavik.Data.EntityKey EtatEntityKey
        {
            get { return GetValue(EtatEntityKeyProperty); }
            set { SetValue(EtatEntityKeyProperty, value); }
        }
        /// <summary>
        /// Propriete Criteres
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MesEditionsEtat, MesEditionsEtatView, string> CriteresProperty = new EntityValueProperty<MesEditionsEtat, MesEditionsEtatView, string>("Criteres");
        /// <summary>
        /// Propriete ChapitreId
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<MesEditionsEtat>.ViewValueProperty<MesEditionsEtatView, Guid> ChapitreIdProperty = new Lanlavik.Windows.Data.Internal.ViewBase<MesEditionsEtat>.ViewValueProperty<MesEditionsEtatView, Guid>("ChapitreId", ViewPropertyOptions.None);
        /// <summary>
        /// Propriete EtatEntityKey
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<MesEditionsEtat>.ViewValueProperty<MesEditionsEtatView, Lanlavik.Data.EntityKey> EtatEntityKeyProperty = new Lanlavik.Windows.Data.Internal.ViewBase<MesEditionsEtat>.ViewValueProperty<MesEditionsEtatView, Lanlavik.Data.EntityKey>("EtatEntityKey", ViewPropertyOptions.None);
        /// <summary>
        /// Propriete GEEtat
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<MesEditionsEtat>.ViewValueProperty<MesEditionsEtatView, Etat> GEEtatProperty = new Lanlavik.Windows.Data.Internal.ViewBase<MesEditionsEtat>.ViewValueProperty<MesEditionsEtatView, Etat>("GEEtat");
        #endregion

        #region Initialisation

        /// <summary>
        /// Methode appelée lors de l'initialisation de l'instance MesEditionsEtat.
        /// </summary>
        private static void MesEditionsEtatViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<MesEditionsEtat, MesEditionsEtatView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }

            if (e.EntityView.PossedeCleEtatComplete())
            {
                e.EntityView.EtatEntityKey = EtatRules.CreerEntityKey(e.EntityView.EtatCode, e.EntityView.TypeEtat.Value, e.EntityView.PerimetreId.Value);
            }
        }

        /// <summary>
        /// Cette fonction est appellée apres la création de l'entite modèle associée a
        /// l'entite vue.<br />
        /// Elle permet de modifier les proprietes de l'entite modèle en l'occurrence
        /// de remplir les informations par défaut de l'état
        /// </summary>
        private static void MesEditionsEtatViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MesEditionsEtat, MesEditionsEtatView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            List<TypeEtat> listeTypeEtatDisponibles = MesEditionsUIRules.ObtenirListeTypeEtatAyantDroit();

            if (listeTypeEtatDisponibles.Count > 0)
            {
                e.NewEntity.TypeEtat = listeTypeEtatDisponibles.First();
            }

            if (e.NewEntity.TypeEtat.HasValue)
            {
                Lanlavik.Data.BusinessResult<CriteresEditionBase> resultatCriteresParDefaut = CriteresEditionRules.ObtenirCriteresParDefaut(e.NewEntity.TypeEtat.Value, EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.Module.InstanceFor(FournisseurDonneesEcriture.DefaultDescription), false);

                if (e.EntityView.CheckBusinessResult(resultatCriteresParDefaut))
                {
                    e.NewEntity.Criteres = CriteresEditionRules.SerialiserCriteres(resultatCriteresParDefaut.Value);
                }
            }
        }
        public MesEditionsEtatView()
        {
        }
        #endregion
    }
}
