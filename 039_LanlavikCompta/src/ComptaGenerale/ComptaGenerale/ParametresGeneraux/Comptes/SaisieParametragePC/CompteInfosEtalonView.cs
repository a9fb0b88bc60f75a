using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    /// <summary>
    /// Generic view for the entity CompteInfosEtalon.
    /// </summary>
    public class CompteInfosEtalonView : EntityViewBase<CompteInfosEtalon>
    {
        #region Constructor

        /// <summary> 
        /// Initializes the CompteInfosEtalonView class.
        /// </summary>
        static CompteInfosEtalonView()
        {
            CompteInfosEtalonViewInstance.SetDefaultValues += CompteInfosEtalonViewInstance_SetDefaultValues;
            EstAutoriseSaisieEcriProperty.Changed += EstAutoriseSaisieEcriProperty_Changed;
        }

        /// <summary> 
        /// Initializes a new instance of the CompteInfosEtalonView class.
        /// </summary>
        public CompteInfosEtalonView()
        {
            //NbChiffreCreationSousCptProperty la valeur comporte entre 0 et la longeur des comptes pour le Dossier courant
            NbChiffreCreationSousCptProperty.MinValue = 0;
            NbChiffreCreationSousCptProperty.MaxValue = ContextDossierCourantHelper.Instance.TailleNumeroCompte;
        }
        #endregion

        #region Methodes private

        /// <summary>
        /// Méthode qui établit les valeurs par défauts
        /// </summary>
        private static void CompteInfosEtalonViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CompteInfosEtalon, CompteInfosEtalonView> e)
        {
            //Valorisation de la page Autorisation par défaut
            e.NewEntity.ListeTypeJnlAutorises = new List<TypeJournal>(Enum.GetValues(typeof(TypeJournal)).Cast<TypeJournal>());
            e.NewEntity.NbChiffreCreationSousCpt = 0;
            e.NewEntity.EstAutoriseCreerSousCpt = false;
            e.NewEntity.EstAutoriseSaisieEcri = true;
            e.NewEntity.EstAutoriseSaisieEcriCredit = true;
            e.NewEntity.EstAutoriseSaisieEcriDebit = true;
        }
        #endregion

        #region ViewCommmands

        /// <summary>
        /// Permet de savoir si l'utilisateur à les droits pour les deux cases à cocher 
        /// "Autoriser la saisie des écritures au débit" et  "Autoriser la saisie des écritures au crédit"
        /// </summary>
        [DependOn("EstAutoriseSaisieEcri")]
        public RightType DroitsChangerSaisieDebitCredit
        {
            get
            {
                if(EstAutoriseSaisieEcri == null || (bool)EstAutoriseSaisieEcri == false)
                {
                    return RightType.Hidden;
                }
                else
                {
                    return RightType.Update;
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlAucun
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Aucun);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Aucun);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Aucun);
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlAchat
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Achat);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Achat);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Achat);
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlANouveau
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.AN);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.AN);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.AN);
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlExtourne
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Extourne);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Extourne);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Extourne);
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlExtraComptable
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.ExtraComptable);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.ExtraComptable);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.ExtraComptable);
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlOperationsDiverses
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.OD);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.OD);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.OD);
                }
            }
        }
        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlSituation
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Situation);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Situation);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Situation);
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlStock
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Stock);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Stock);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Stock);
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlTresorerie
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Tresorerie);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Tresorerie);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Tresorerie);
                }
            }
        }

        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlVente
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Vente);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Vente);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Vente);
                }
            }
        }

        /// <summary>
        /// Caisse
        /// </summary>
        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlCaisse
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Caisse);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Caisse);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Caisse);
                }
            }
        }

        /// <summary>
        /// Coopérative
        /// </summary>
        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlCooperative
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.Cooperative);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.Cooperative);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.Cooperative);
                }
            }
        }

        /// <summary>
        /// EDIFournisseur
        /// </summary>
        [DependOn("ListeTypeJnlAutorises")]
        public bool PossedeDroitTypeJnlEDIFournisseur
        {
            get
            {
                return ListeTypeJnlAutorises.Contains(TypeJournal.EDIFournisseurs);
            }
            set
            {
                if (value)
                {
                    ListeTypeJnlAutorises.Add(TypeJournal.EDIFournisseurs);
                }
                else
                {
                    ListeTypeJnlAutorises.Remove(TypeJournal.EDIFournisseurs);
                }
            }
        }
        #endregion

        #region ViewsEvents

        private static void EstAutoriseSaisieEcriProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosEtalon, CompteInfosEtalonView, bool?> e)
        {
            //Quand on passe à NON on met les dorits à non 
            if (e.CurrentValue == null || (bool)e.CurrentValue == false)
            {
                e.EntityView.EstAutoriseSaisieEcriCredit = false;
                e.EntityView.EstAutoriseSaisieEcriDebit = false;
            }
        }
        #endregion

        #region EntityCommand

        // ToutSelectionner
        /// <summary>
        /// Gets the system command that select all values.
        /// </summary>
        public ViewCommand ToutSelectionnerTypeJnlCommand
        {
            get { return GetValue<ViewCommand>( ToutSelectionnerTypeJnlCommandProperty ); }
        }

        /// <summary>
        /// ToutSelectionner executor.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private static void ToutSelectionnerTypeJnlCommandProperty_Execute( object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<CompteInfosEtalonView> e )
        {
            if (e.EntityView != null && e.EntityView.ListeTypeJnlAutorises != null)
            {
                e.EntityView.ListeTypeJnlAutorises.Clear();
                e.EntityView.ListeTypeJnlAutorises.AddRange(Enum.GetValues(typeof(TypeJournal)).Cast<TypeJournal>().ToList());
            }
        }

        // ToutDeselectionner
        /// <summary>
        /// Gets the system command that deselect all values.
        /// </summary>
        public ViewCommand ToutDeselectionnerTypeJnlCommand
        {
            get { return GetValue<ViewCommand>(ToutDeselectionnerTypeJnlCommandProperty); }
        }

        /// <summary>
        /// ToutDeselectionner executor.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private static void ToutDeselectionnerTypeJnlCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<CompteInfosEtalonView> e)
        {
            if (e.EntityView != null && e.EntityView.ListeTypeJnlAutorises != null)
            {
                e.EntityView.ListeTypeJnlAutorises.Clear();
            }
        }
        #endregion

        #region GeneratedCode
        public static readonly ViewCommandProperty<CompteInfosEtalonView> ToutSelectionnerTypeJnlCommandProperty = new ViewCommandProperty<CompteInfosEtalonView>("ToutSelectionnerTypeJnlCommand", new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<CompteInfosEtalonView>>(ToutSelectionnerTypeJnlCommandProperty_Execute));

        public static readonly ViewCommandProperty<CompteInfosEtalonView> ToutDeselectionnerTypeJnlCommandProperty = new ViewCommandProperty<CompteInfosEtalonView>("ToutDeselectionnerTypeJnlCommand", new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<CompteInfosEtalonView>>(ToutDeselectionnerTypeJnlCommandProperty_Execute));

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteInfosEtalon, CompteInfosEtalonView> CompteInfosEtalonViewInstance = new EntityInstanceProperty<CompteInfosEtalon, CompteInfosEtalonView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<bool>> EstAutoriseCreerSousCptProperty = new EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<bool>>("EstAutoriseCreerSousCpt");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<int>> NbChiffreCreationSousCptProperty = new EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<int>>("NbChiffreCreationSousCpt");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<bool>> EstAutoriseSaisieEcriProperty = new EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<bool>>("EstAutoriseSaisieEcri");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<bool>> EstAutoriseSaisieEcriDebitProperty = new EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<bool>>("EstAutoriseSaisieEcriDebit");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<bool>> EstAutoriseSaisieEcriCreditProperty = new EntityValueProperty<CompteInfosEtalon, CompteInfosEtalonView, System.Nullable<bool>>("EstAutoriseSaisieEcriCredit");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<CompteInfosEtalon, CompteInfosEtalonView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> ListeTypeJnlAutorisesProperty = new EntityListPrimitiveProperty<CompteInfosEtalon, CompteInfosEtalonView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal>("ListeTypeJnlAutorises");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<CompteInfosEtalon, CompteInfosEtalonView, LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView> ListeCompteInfosEtalonAnaProperty = new EntityListProperty<CompteInfosEtalon, CompteInfosEtalonView, LigneCtrlCptAnaActi, LigneCtrlCptAnaActiView>("ListeCompteInfosEtalonAna");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAutoriseCreerSousCpt
        {
            get { return GetValue<System.Nullable<bool>>(EstAutoriseCreerSousCptProperty); }
            set { SetValue<System.Nullable<bool>>(EstAutoriseCreerSousCptProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NbChiffreCreationSousCpt
        {
            get { return GetValue<System.Nullable<int>>(NbChiffreCreationSousCptProperty); }
            set { SetValue<System.Nullable<int>>(NbChiffreCreationSousCptProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAutoriseSaisieEcri
        {
            get { return GetValue<System.Nullable<bool>>(EstAutoriseSaisieEcriProperty); }
            set { SetValue<System.Nullable<bool>>(EstAutoriseSaisieEcriProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAutoriseSaisieEcriDebit
        {
            get { return GetValue<System.Nullable<bool>>(EstAutoriseSaisieEcriDebitProperty); }
            set { SetValue<System.Nullable<bool>>(EstAutoriseSaisieEcriDebitProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstAutoriseSaisieEcriCredit
        {
            get { return GetValue<System.Nullable<bool>>(EstAutoriseSaisieEcriCreditProperty); }
            set { SetValue<System.Nullable<bool>>(EstAutoriseSaisieEcriCreditProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> ListeTypeJnlAutorises
        {
            get { return GetValue<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal>>(ListeTypeJnlAutorisesProperty); }
            set { SetValue<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal>>(ListeTypeJnlAutorisesProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<LigneCtrlCptAnaActiView> ListeCompteInfosEtalonAna
        {
            get { return GetValue<Lanlavik.Windows.Data.ListView<LigneCtrlCptAnaActiView>>(ListeCompteInfosEtalonAnaProperty); }
        }
        #endregion
    }
}
