/*
 * Wraps a ContratPaiementLoyerVisuel entity as a bindable view for the rent payment entry screen.
 * Stored attributes go through static EntityValueProperty descriptors, and three computed labels
 * are derived from the selected contract account. The DependOn attributes chain those labels from
 * CompteContratId to NumeroCompteRattachement to LibelleCompteRattachement, and each getter
 * queries the module's data providers on every read. The static constructor subscribes once to the
 * instance property's Initialized event, so that each new view loads its creation exercice from
 * the integer Exercice code unless the initialization came from SetValues.
 */
using System;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows;
using Lanlavik.Windows;
using System.Linq.Expressions;
using System.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer
{
    /// <summary>
    /// Vue principale utilisée par la partie Saisie
    /// </summary>
    public class ContratPaiementLoyerVisuelView : EntityViewBase<ContratPaiementLoyerVisuel>
    {
        #region Déclaration

        /// <summary>
        /// Module associé à la vue
        /// </summary>
        public PaiementLoyerModule ModuleSaisie { get { return Module as PaiementLoyerModule; } }

        /// <summary>
        /// Stays null until InitialiserExerciceCreation succeeds or a caller assigns it, and
        /// ExerciceCreationId falls back to the default exercice while it is null.
        /// </summary>
        private Exercice _exerciceCreation;
        /// <summary>
        /// Exercice de création
        /// </summary>
        public Exercice ExerciceCreation
        {
            get { return _exerciceCreation; }
            set
            {
                // Only a changed value stores and notifies, so assigning the same exercice again
                // raises no events.
                if (_exerciceCreation != value)
                {
                    _exerciceCreation = value;
                    RaisePropertyChanged("ExerciceCreation");
                    // CodeExerciceCreation is notified as well, so bindings under that name
                    // re-read it whenever the creation exercice changes.
                    RaisePropertyChanged("CodeExerciceCreation");
                }
            }
        }

        /// <summary>
        /// Id de l'exercice de création
        /// </summary>
        public Guid ExerciceCreationId
        {
            // With no creation exercice loaded, the current dossier's ExerciceParDefaut is used,
            // so LibelleCompteRattachement always has an exercice to search in.
            get { return ExerciceCreation != null ? ExerciceCreation.Id : Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id; }
        }

        #endregion


        #region Champs Calculés

        /// <summary>
        /// Retourne le libellé du comptes contrat
        /// </summary>
        [DependOn("CompteContratId")]
        public string LibelleCompteContrat
        {
            get
            {
                // A view with no contract account selected shows an empty label and makes no
                // provider call.
                if (CompteContratId != null)
                {
                    BusinessResult businessResult = null;
                    // The provider may leave businessResult null, and a null result is treated the
                    // same as a result without violations.
                    CompteContrat cpContrat = ModuleSaisie.CompteContratDataProvider.KeyToEntity(CompteContratId.Value, out businessResult);
                    if (businessResult == null || !businessResult.HasViolations())
                    {
                        return cpContrat.CaracteristiqueCompteContrat.Libelle;
                    }
                    else
                    {
                        // On violations the result is thrown. If ThrowBusinessResult returns
                        // instead, control falls through to the empty string below.
                        ThrowBusinessResult(businessResult);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Retourne le numero de compte comptable de rattachement
        /// </summary>
        [DependOn("CompteContratId")]
        public string NumeroCompteRattachement
        {
            get
            {
                // Same lookup as LibelleCompteContrat, repeated on each read, because the two
                // getters share no cached entity.
                if (CompteContratId != null)
                {
                    BusinessResult businessResult = null;
                    CompteContrat cpContrat = ModuleSaisie.CompteContratDataProvider.KeyToEntity(CompteContratId.Value, out businessResult);
                    if (businessResult == null || !businessResult.HasViolations())
                    {
                        // An accounting number set directly on the contract account takes
                        // priority, and the radical lookup below runs only when it is null or
                        // empty.
                        string numeroCompte = cpContrat.CompteContratComptable;
                        if (!string.IsNullOrEmpty(numeroCompte))
                            return numeroCompte;

                        //Récupération du compte radical
                        numeroCompte = ModuleSaisie.RadicalContratDataProvider.GetCompteContratComptable(cpContrat.CaracteristiqueCompteContrat.Compte, (int)Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, out businessResult);
                        // A failed radical lookup returns null, which differs from the empty
                        // string returned when no contract account is selected. The first check
                        // uses HasViolations while this one uses IsSuccess.
                        if (businessResult != null && !businessResult.IsSuccess) return null;
                        return numeroCompte;
                    }
                    else
                    {
                        // Violations from the KeyToEntity lookup are raised here. Violations from
                        // the radical lookup are instead caught by the IsSuccess test above.
                        ThrowBusinessResult(businessResult);
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Retourne le libellé du compte de rattachement
        /// </summary>
        [DependOn("NumeroCompteRattachement")]
        public string LibelleCompteRattachement
        {
            get
            {
                if (CompteContratId != null)
                {
                    // The account is searched by number in the current dossier and in
                    // ExerciceCreationId. Reading NumeroCompteRattachement here repeats that
                    // property's provider calls. For example, a contract without a direct number
                    // triggers KeyToEntity, the radical lookup and then ChargerCompteParNumero on
                    // every read.
                    var result = ModuleSaisie.CompteDataProvider.ChargerCompteParNumero(ModuleSaisie.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, ExerciceCreationId, NumeroCompteRattachement);
                    // Returns the label only when the check passes and an account was found. An
                    // unknown number gives an empty string.
                    if (CheckBusinessResult(result) && result.Value != null)
                    {
                        return result.Value.CompteInfosExercice.Libelle;
                    }
                }
                return string.Empty;
            }
        }

        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// Resolves the integer Exercice code to an Exercice of the dossier taken from
        /// EntreeComptaUIContext.DefaultContext, which is not the module's ContextDossierCourant.
        /// After one success further calls do nothing. A failed check leaves ExerciceCreation null,
        /// so ExerciceCreationId keeps returning the default exercice.
        /// </summary>
        public void InitialiserExerciceCreation()
        {
            if (ExerciceCreation == null)
            {
                var result = ModuleSaisie.ExerciceDataProvider.ChargerExerciceParCode(EntreeComptaUIContext.DefaultContext.DossierId, this.Exercice);
                if (this.CheckBusinessResult(result))
                {
                    ExerciceCreation = result.Value;
                }
            }
        }
        #endregion

        #region InstanceProperty
        /// <summary>
        /// Accesseur statique de la propriété instance pour l'entité ContratPaiementLoyerVisuel.
        /// </summary>
        public static readonly EntityInstanceProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView> ContratPaiementLoyerVisuelViewInstance = new EntityInstanceProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView>();
        #endregion InstanceProperty
        #region EntityValueProperty
        /// <summary>
        /// Accesseur statique de la propriété pour l'attribut Id.
        /// </summary>
        public static readonly EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, Nullable<System.Guid>> IdProperty = new EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, Nullable<System.Guid>>("Id");
        /// <summary>
        /// Accesseur statique de la propriété pour l'attribut CompteContratId.
        /// </summary>
        public static readonly EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, Nullable<System.Guid>> CompteContratIdProperty = new EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, Nullable<System.Guid>>("CompteContratId");
        /// <summary>
        /// Accesseur statique de la propriété pour l'attribut Libelle.
        /// </summary>
        public static readonly EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, string> LibelleProperty = new EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, string>("Libelle");
        /// <summary>
        /// Accesseur statique de la propriété pour l'attribut TVANonRecuperable.
        /// </summary>
        public static readonly EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, bool> TVANonRecuperableProperty = new EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, bool>("TVANonRecuperable");
        /// <summary>
        /// Accesseur statique de la propriété pour l'attribut TypeBien.
        /// </summary>
        public static readonly EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, EnumTypeBienContrat> TypeBienProperty = new EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, EnumTypeBienContrat>("TypeBien");
        /// <summary>
        /// Accesseur statique de la propriété pour l'attribut Numero.
        /// </summary>
        public static readonly EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, string> NumeroProperty = new EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, string>("Numero");
        /// <summary>
        /// Accesseur statique de la propriété pour l'attribut TVACodeId.
        /// </summary>
        public static readonly EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, Nullable<System.Guid>> TVACodeIdProperty = new EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, Nullable<System.Guid>>("TVACodeId");
        /// <summary>
        /// Accesseur statique de la propriété pour l'attribut Exercice.
        /// </summary>
        public static readonly EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, int> ExerciceProperty = new EntityValueProperty<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView, int>("Exercice");
        #endregion EntityValueProperty

        #region EntityValue
        /// <summary>
        /// Attribut Id.
        /// </summary>
        public Nullable<System.Guid> Id
        {
            // All stored attributes are read and written through the base class by their static
            // descriptor, which ties each property to the entity attribute name given to that
            // descriptor.
            get { return GetValue<Nullable<System.Guid>>(IdProperty); }
            set { SetValue<Nullable<System.Guid>>(IdProperty, value); }
        }
        /// <summary>
        /// Attribut CompteContratId.
        /// </summary>
        public Nullable<System.Guid> CompteContratId
        {
            get { return GetValue<Nullable<System.Guid>>(CompteContratIdProperty); }
            set { SetValue<Nullable<System.Guid>>(CompteContratIdProperty, value); }
        }
        /// <summary>
        /// Attribut Libelle.
        /// </summary>
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }
        /// <summary>
        /// Attribut TVANonRecuperable.
        /// </summary>
        public bool TVANonRecuperable
        {
            get { return GetValue<bool>(TVANonRecuperableProperty); }
            set { SetValue<bool>(TVANonRecuperableProperty, value); }
        }
        /// <summary>
        /// Attribut TypeBien.
        /// </summary>
        public EnumTypeBienContrat TypeBien
        {
            get { return GetValue<EnumTypeBienContrat>(TypeBienProperty); }
            set { SetValue<EnumTypeBienContrat>(TypeBienProperty, value); }
        }
        /// <summary>
        /// Attribut Numero.
        /// </summary>
        public string Numero
        {
            get { return GetValue<string>(NumeroProperty); }
            set { SetValue<string>(NumeroProperty, value); }
        }
        /// <summary>
        /// Attribut TVACodeId.
        /// </summary>
        public Nullable<System.Guid> TVACodeId
        {
            get { return GetValue<Nullable<System.Guid>>(TVACodeIdProperty); }
            set { SetValue<Nullable<System.Guid>>(TVACodeIdProperty, value); }
        }
        /// <summary>
        /// Attribut Exercice.
        /// </summary>
        public int Exercice
        {
            // This is the code of the exercice that InitialiserExerciceCreation looks up. Changing
            // it after initialization does not reload ExerciceCreation, because that method skips
            // when an exercice is already set.
            get { return GetValue<int>(ExerciceProperty); }
            set { SetValue<int>(ExerciceProperty, value); }
        }
        #endregion EntityValue

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static ContratPaiementLoyerVisuelView()
        {
            // The C# runtime runs a static constructor once per type, before the first instance is
            // created or a static member is used, so the handler is attached a single time for
            // every view.
            IntialiserEvenementsGlobaux();
        }

        /// <summary>
        /// Intialisation
        /// </summary>
        private static void IntialiserEvenementsGlobaux()
        {
            // A single static handler serves all views and receives the initialized view through
            // the event arguments.
            ContratPaiementLoyerVisuelViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView>>(ContratPaiementLoyerVisuelViewInstance_Initialized);
        }

        /// <summary>
        /// Evenement déclenché sur l'initialisation de l'instance du contrat
        /// </summary>
        private static void ContratPaiementLoyerVisuelViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ContratPaiementLoyerVisuel, ContratPaiementLoyerVisuelView> e)
        {
            // Initializations triggered by SetValues skip the exercice load. Every other trigger
            // loads it.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues) return;
            // Calls the method on the view carried by the event, so the load happens right after
            // that view is initialized.
            e.EntityView.InitialiserExerciceCreation();
        }
    }
}
