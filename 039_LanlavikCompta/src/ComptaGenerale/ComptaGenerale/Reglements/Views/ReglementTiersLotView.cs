using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Comptes = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views
{
    public class ReglementTiersLotView : EntityViewBase<ReglementTiersLot>
    {
        #region Champs

        private ParametresGeneraux.Comptes.Compte _compte;
        #endregion

        #region Propriétés liées au Modèle

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ReglementTiersLot, ReglementTiersLotView>
            ReglementTiersLotViewInstance = new EntityInstanceProperty<ReglementTiersLot, ReglementTiersLotView>();

        /// <summary>
        /// Identifiant du dossier auquel se rapporte le lot de règlement
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.Guid>
            DossierIdProperty = new EntityValueProperty
                <ReglementTiersLot, ReglementTiersLotView, System.Guid>("DossierId");

        /// <summary>
        /// Identifiant unique du lot de règlement 
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.Guid>
            IdProperty = new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.Guid>("Id");

        /// <summary>
        /// Type user des tiers (Client/Fournisseur/Autre)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty
            <ReglementTiersLot, ReglementTiersLotView, Enumerations.ReglementTypeTiers>
            TypeTiersProperty =
                new EntityValueProperty
                    <ReglementTiersLot, ReglementTiersLotView, Enumerations.ReglementTypeTiers>("TypeTiers");

        /// <summary>
        /// Identifiant unique du compte de règlements par défaut. (recopié sur chaque échéance pour  permettre la facilité de lecture des tables de la base)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.Guid>
            CompteReglementIdProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.Guid>("CompteReglementId");

        /// <summary>
        /// Type du règlement à effectuer (chèque/espèce etc..) (Modifiable par échéance)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, TypeReglement>
            TypeReglementProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, TypeReglement>("TypeReglement");

        /// <summary>
        /// statut de l'instruction des échéances du lot de règlement.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty
            <ReglementTiersLot, ReglementTiersLotView, Ecritures.Enumerations.StatutReglementEcheance>
            StatutReglementProperty =
                new EntityValueProperty
                    <ReglementTiersLot, ReglementTiersLotView, Ecritures.Enumerations.StatutReglementEcheance>(
                        "StatutReglement");

        /// <summary>
        /// Date de la génération du lot de règlements (alimentée par l'utilisateur)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>
            DateGenerationProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>("DateGeneration");

        /// <summary>
        /// Date minimum couverte par les échéances en règlements du lot (= min.DateEcheances, calculé dans le provider entity)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>
            DateDebutEcheanceProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>(
                    "DateDebutEcheance");

        /// <summary>
        /// Date maximum couverte par les échéances en règlements du lot (= max.DateEcheances, calculé dans le provider entity)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>
            DateFinEcheanceProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>("DateFinEcheance");

        /// <summary>
        /// Le détail des mouvements est présenté dans les états de trésorerie option "oui" ou "non" (clôture structurée chez les clients avec filiales)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, bool?>
            EstDetailMvtsTiersProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, bool?>("EstDetailMvtsTiers");

        /// <summary>
        /// Générer un règlement par tiers (Sinon, un seul règlement pour toutes les échéances du lot qui ne sont pas des échéances de traites)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, bool?>
            EstGenererUnRrgltParTiersProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, bool?>(
                    "EstGenererUnRrgltParTiers");

        /// <summary>
        /// Utilisée lorsque les échéances du lot contiennent un type de règlement "Paiement par traite.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>
            DateEcheanceTraiteProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>(
                    "DateEcheanceTraite");

        /// <summary>
        /// Date de virement pour un format SEPA (Affichage de la date d’exécution par défaut à partir du traitement du jour -  Règle D+1 Semaine  : Défaut du lundi ou du vendredi sur la date d’exécution).
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>
            DateVirementProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>("DateVirement");

        /// <summary>
        /// Date d'exécution du virement pour un format SEPA proposée par la Banque;
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>
            DateExecutionVirementProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, System.DateTime?>(
                    "DateExecutionVirement");

        /// <summary>
        /// Nombre non persisté d'échéances dont le lot de règlement contient la liste
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, int?>
            NbEcheancesProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, int?>("NbEcheances");

        /// <summary>
        /// Montant non persisté des échéances dont le lot de règlement contient la liste
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, decimal?>
            MontantProperty =
                new EntityValueProperty<ReglementTiersLot, ReglementTiersLotView, decimal?>("Montant");

        /// <summary>
        /// Liste des échéances incluses dans le lot de règlement
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty
            <ReglementTiersLot, ReglementTiersLotView, Ecritures.EcheanceMouvement, EcheanceMouvementView>
            ListeEcheancesProperty =
                new EntityListProperty
                    <ReglementTiersLot, ReglementTiersLotView, Ecritures.EcheanceMouvement, EcheanceMouvementView>(
                        "ListeEcheances");

        static ReglementTiersLotView()
        {
            //ParametrerPropertyMontant
            ComptaViewHelper.Montant.ParametrerPropertyMontant<ReglementTiersLot, ReglementTiersLotView>(MontantProperty);
        }

        #endregion

        /// <summary>
        /// Retourne le compte de façon optimisée (récupère toujours le même exercice)
        /// </summary>
        [DependOn("CompteReglementId")]
        public ParametresGeneraux.Comptes.Compte Compte
        {
            get
            {
                if (_compte == null && DateGeneration.HasValue)
                {
                    FiltreExercice vFiltreExo = new FiltreExercice();
                    vFiltreExo.DossierId = DossierId;
                    var vBRExercice =
                        Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(
                            vFiltreExo, DateGeneration.Value);

                    if (CheckBusinessResult(vBRExercice) && vBRExercice.Value != null)
                    {
                        var vBRCompte =
                            Module.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description).
                                ChargerCompteParId(DossierId, vBRExercice.Value.Id, CompteReglementId);

                        if (CheckBusinessResult(vBRCompte) && vBRCompte.Value != null)
                        {
                            _compte = vBRCompte.Value;
                        }
                    }
                }
                return _compte;
            }
        }

        /// <summary>
        /// Retourne le compte et le libellé associé
        /// </summary>
        public string CompteEtLibelle
        {
            get
            {
                if (Compte != null)
                {
                    return Compte.CompteInfosBase.Compte + " " + Compte.CompteInfosExercice.Libelle;
                }
                return null;
            }
        }

        /// <summary>
        /// Vérifie en chaque lot s'il est marqué "virement généré".
        /// Chaque lot n'a qu'un seul statut de règlement commun pour toutes ses échéances
        /// </summary>
        public bool EstVirementGenere()
        {
            if (TypeReglement == TypeReglement.Prelevement)
            {
                if (DateVirement.HasValue)
                    return DateExecutionVirement.HasValue;
            }
            return false;
        }

		/// <summary>
		/// Donne les tris à appliquer pour une consultation des lots de règlements.
		/// </summary>
		public static List<SortDescription> DonnerTris()
        {
            return new List<SortDescription>
                                                        {
                                                            // Tri sur le statut du règlement
                                                            new SortDescription(StatutReglementProperty.Name,ListSortDirection.Ascending),

                                                            // Si deux lots on le même statut, on les trie par date de génération
                                                            new SortDescription(DateGenerationProperty.Name,ListSortDirection.Descending),

                                                            // Si deux lots ont le même statut, puis ont la même date de générations
                                                            // On affiche les lots par types de règlements
                                                            new SortDescription(TypeReglementProperty.Name,ListSortDirection.Ascending)
                                                        };
        }

        #region  IEntityPropertiesView
        ///<summary>
        /// Identifiant du dossier auquel se rapporte le lot de règlement
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }
        
        ///<summary>
        /// Identifiant unique du lot de règlement
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue<System.Guid>(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }
        
        ///<summary>
        /// Type user des tiers (Client/Fournisseur/Autre)
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Enumerations.ReglementTypeTiers TypeTiers
        {
            get
            {
                return GetValue<Enumerations.ReglementTypeTiers>(TypeTiersProperty);
            }
            set
            {
                SetValue(TypeTiersProperty, value);
            }
        }
        
        ///<summary>
        /// Identifiant unique du compte de règlements par défaut. (recopié sur chaque échéance pour  permettre la facilité de lecture des tables de la base)
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteReglementId
        {
            get
            {
                return GetValue<System.Guid>(CompteReglementIdProperty);
            }
            set
            {
                _compte = null;
                SetValue(CompteReglementIdProperty, value);
            }
        }
        
        ///<summary>
        /// Type du règlement à effectuer (chèque/espèce etc..) (Modifiable par échéance)
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeReglement TypeReglement
        {
            get
            {
                return GetValue<TypeReglement>(TypeReglementProperty);
            }
            set
            {
                SetValue(TypeReglementProperty, value);
            }
        }
        
        ///<summary>
        /// statut de l'instruction des échéances du lot de règlement.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Ecritures.Enumerations.StatutReglementEcheance StatutReglement
        {
            get
            {
                return GetValue<Ecritures.Enumerations.StatutReglementEcheance>(StatutReglementProperty);
            }
            set
            {
                SetValue(StatutReglementProperty, value);
            }
        }
        
        ///<summary>
        /// Date de la génération du lot de règlements (alimentée par l'utilisateur)
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateGeneration
        {
            get
            {
                return GetValue<System.DateTime?>(DateGenerationProperty);
            }
            set
            {
                SetValue(DateGenerationProperty, value);
            }
        }
        
        ///<summary>
        /// Date minimum couverte par les échéances en règlements du lot (= min.DateEcheances, calculé dans le provider entity)
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateDebutEcheance
        {
            get
            {
                return GetValue<System.DateTime?>(DateDebutEcheanceProperty);
            }
            set
            {
                SetValue(DateDebutEcheanceProperty, value);
            }
        }
        
        ///<summary>
        /// Date maximum couverte par les échéances en règlements du lot (= max.DateEcheances, calculé dans le provider entity)
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateFinEcheance
        {
            get
            {
                return GetValue<System.DateTime?>(DateFinEcheanceProperty);
            }
            set
            {
                SetValue(DateFinEcheanceProperty, value);
            }
        }
        
        ///<summary>
        /// Le détail des mouvements est présenté dans les états de trésorerie option "oui" ou "non" (clôture structurée chez les clients avec filiales)
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstDetailMvtsTiers
        {
            get
            {
                return GetValue<bool?>(EstDetailMvtsTiersProperty);
            }
            set
            {
                SetValue(EstDetailMvtsTiersProperty, value);
            }
        }
        
        ///<summary>
        /// Générer un règlement par tiers (Sinon, un seul règlement pour toutes les échéances du lot qui ne sont pas des échéances de traites)
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstGenererUnRrgltParTiers
        {
            get
            {
                return GetValue<bool?>(EstGenererUnRrgltParTiersProperty);
            }
            set
            {
                SetValue(EstGenererUnRrgltParTiersProperty, value);
            }
        }
        
        ///<summary>
        /// Utilisée lorsque les échéances du lot contiennent un type de règlement "Paiement par traite.
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateEcheanceTraite
        {
            get
            {
                return GetValue<System.DateTime?>(DateEcheanceTraiteProperty);
            }
            set
            {
                SetValue(DateEcheanceTraiteProperty, value);
            }
        }
        
        ///<summary>
        /// Date de virement pour un format SEPA (Affichage de la date d’exécution par défaut à partir du traitement du jour -  Règle D+1 Semaine  : Défaut du lundi ou du vendredi sur la date d’exécution).
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateVirement
        {
            get
            {
                return GetValue<System.DateTime?>(DateVirementProperty);
            }
            set
            {
                SetValue(DateVirementProperty, value);
            }
        }
        
        ///<summary>
        /// Date d'exécution du virement pour un format SEPA proposée par la Banque;
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.DateTime? DateExecutionVirement
        {
            get
            {
                return GetValue<System.DateTime?>(DateExecutionVirementProperty);
            }
            set
            {
                SetValue(DateExecutionVirementProperty, value);
            }
        }
        
        ///<summary>
        /// Nombre non persisté d'échéances dont le lot de règlement contient la liste
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? NbEcheances
        {
            get
            {
                return GetValue<int?>(NbEcheancesProperty);
            }
            set
            {
                SetValue(NbEcheancesProperty, value);
            }
        }
        
        ///<summary>
        /// Montant non persisté des échéances dont le lot de règlement contient la liste
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Montant
        {
            get
            {
                return GetValue<decimal?>(MontantProperty);
            }
            set
            {
                SetValue(MontantProperty, value);
            }
        }
        #endregion
        
        #region ViewCollections
        ///<summary>
        /// Liste des échéances incluses dans le lot de règlement
        ///</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<EcheanceMouvementView> ListeEcheances
        {
            get
            {
                return GetValue<Lanlavik.Windows.Data.ListView<EcheanceMouvementView>>(ListeEcheancesProperty);
            }
        }
        #endregion
    }
}
