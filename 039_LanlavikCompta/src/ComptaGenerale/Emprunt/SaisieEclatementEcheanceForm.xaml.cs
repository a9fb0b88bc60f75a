/*
 * Lets the user split one loan instalment into several dated instalments and returns them as new
 * instalment objects. The form constructor attaches a SaisieEclatementEcheanceModule, whose
 * constructor builds the visual entity, the origin row and an empty split list. ShowModal then
 * copies the origin's date and four amounts into that entity and seeds the split list with one
 * identical row. It shows the dialog and, on Yes, reads the rows back through CurrentItem. For
 * each row with a non-zero amount, in date order, it clones the origin instalment and overwrites
 * the clone's date and amounts with the row's values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheance;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheance.EntitiesVisuel;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Logique d'interaction pour SaisieEclatementEcheanceForm.xaml
    /// </summary>
    public sealed partial class SaisieEclatementEcheanceForm : UIForm
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieEclatementEcheanceForm()
        {
            InitializeComponent();
            // This must run before ShowModal, because ShowModal dereferences Module.CurrentItem
            // straight away.
            InitializeModule();
        }

        /// <summary>
        /// Initialise le module approprié
        /// </summary>
        private void InitializeModule()
        {
            // Initialisation module pour association au formulaire
            Module = new SaisieEclatementEcheanceModule();
        }

        /// <summary>
        /// Mémorise les valeurs de l'échéance visuelle dans l'échéance de destination
        /// </summary>
        /// <param name="echeanceDestination">Echéance de destination</param>
        /// <param name="echeanceSource">Echéance visuelle à valoriser</param>
        private static void ValoriserEcheancePourEclatementSaisieVisuelView(ref EcheanceEmprunt echeanceDestination, EcheancePourEclatementSaisieVisuelView echeanceSource)
        {
            // Only the date and the four amounts come from the row. The ids, the rate and the
            // complements already set by ClonerEcheanceEmprunt are kept.
            echeanceDestination.EcheanceComptable.DateOrigine = echeanceSource.DateOrigine;
            echeanceDestination.EcheanceComptable.MontantCapital = echeanceSource.MontantCapital;
            echeanceDestination.EcheanceComptable.MontantInterets = echeanceSource.MontantInterets;
            echeanceDestination.EcheanceComptable.MontantAssurance = echeanceSource.MontantAssurance;
            echeanceDestination.EcheanceComptable.MontantAutresFrais = echeanceSource.MontantAutresFrais;
        }

        /// <summary>
        /// Crée une échéance à partir de l'échéance d'origine 
        /// </summary>
        /// <param name="echeance">Echéance d'origine</param>
        /// <returns>Copie de l'échéance d'origine</returns>
        private static EcheanceEmprunt ClonerEcheanceEmprunt(EcheanceEmprunt echeance)
        {
            // A fresh Guid gives each split instalment its own identity, distinct from the origin
            // and from the other splits, while the loan and folder ids are kept.
            EcheanceEmprunt echeanceCree = new EcheanceEmprunt();
            echeanceCree.EmpruntId = echeance.EmpruntId;
            echeanceCree.DossierId = echeance.DossierId;
            echeanceCree.Id = System.Guid.NewGuid();

            // Schedule-derived fields (initial capital, paid capital, capitalised interest,
            // constant payment, order number) are reset to null. The copied amounts are
            // overwritten afterwards by ValoriserEcheancePourEclatementSaisieVisuelView.
            echeanceCree.EcheanceComptable = new EcheanceEmpruntComptable();
            echeanceCree.EcheanceComptable.DateOrigine = echeance.EcheanceComptable.DateOrigine;
            echeanceCree.EcheanceComptable.MontantAssurance = echeance.EcheanceComptable.MontantAssurance;
            echeanceCree.EcheanceComptable.MontantAutresFrais = echeance.EcheanceComptable.MontantAutresFrais;
            echeanceCree.EcheanceComptable.MontantCapital = echeance.EcheanceComptable.MontantCapital;
            echeanceCree.EcheanceComptable.MontantCapitalInitial = null;
            echeanceCree.EcheanceComptable.MontantCapitalVerse = null;
            echeanceCree.EcheanceComptable.MontantInterets = echeance.EcheanceComptable.MontantInterets;
            echeanceCree.EcheanceComptable.MontantInteretsCapitalises = null;
            echeanceCree.EcheanceComptable.MontantVersementConstant = null;
            echeanceCree.EcheanceComptable.NumeroOrdre = null;
            echeanceCree.EcheanceComptable.Taux = echeance.EcheanceComptable.Taux;

            // Complements are created only when the origin has them, so a null here stays null on
            // the clone and is then skipped by the status check in ShowModal.
            if (echeance.ComplementsEcheances != null)
            {
                echeanceCree.ComplementsEcheances = new ComplementsEcheanceEmprunt();
                echeanceCree.ComplementsEcheances.DateEcheance = echeance.ComplementsEcheances.DateEcheance;
                echeanceCree.ComplementsEcheances.Statut = echeance.ComplementsEcheances.Statut;
            }
            return echeanceCree;
        }

        #region Propriétés

        /// <summary>
        /// Accesseur Module encapsule <see cref="UIForm.InternalModule" />
        /// </summary>
        public SaisieEclatementEcheanceModule Module
        {
            // The cast throws if InternalModule holds any other module type.
            get { return (SaisieEclatementEcheanceModule)InternalModule; }
            set { InternalModule = value; }
        }
        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Ouvre le formulaire de saisie d'éclatement d'échéance comptable
        /// </summary>
        /// <param name="colonneAssuranceVisible">Visibilité colonne assurance</param>
        /// <param name="colonneAutresFraisVisible">Visibilité colonne autres frais</param>
        /// <param name="libelleAutreFrais">Libellé colonne autres frais</param>
        /// <param name="echeanceOrigine">Echéance à éclater</param>
        /// <param name="eclatement">Echéances d'éclatement</param>
        /// <returns>Résultat de la fenêtre</returns>
        public DialogResult ShowModal(Visibility colonneAssuranceVisible, Visibility colonneAutresFraisVisible, string libelleAutreFrais, EcheanceEmprunt echeanceOrigine, out List<EcheanceEmprunt> eclatement)
        {
            // Par défaut, l'utilisateur à coché 'Non'
            DialogResult resultat = DialogResult.No;

            // Initilisation du résultat
            eclatement = new List<EcheanceEmprunt>();

            // All five values must be present. If any one is null, the dialog is never shown and
            // the caller gets No with an empty list.
            if(echeanceOrigine.EcheanceComptable.DateOrigine.HasValue)
            {
                if(echeanceOrigine.EcheanceComptable.MontantCapital.HasValue)
                {
                    if(echeanceOrigine.EcheanceComptable.MontantInterets.HasValue)
                    {
                        if(echeanceOrigine.EcheanceComptable.MontantAssurance.HasValue)
                        {
                            if(echeanceOrigine.EcheanceComptable.MontantAutresFrais.HasValue)
                            {
                                // Modification mode
                                if (!Module.CurrentItem.IsEditing)
                                {
                                    // BeginEdit is called only when not already editing, so a
                                    // second call does not restart an edit already in progress.
                                    Module.CurrentItem.BeginEdit();
                                }
                                if (!Module.CurrentItem.EcheanceOrigine.IsEditing)
                                {
                                    Module.CurrentItem.EcheanceOrigine.BeginEdit();
                                }

                                // Libelle à afficher
                                Module.CurrentItem.TypeAutresFrais = libelleAutreFrais;

                                // Colonnes à afficher ou non (ne sont pas à afficher si l'utilisateur ne les demande pas)
                                Module.CurrentItem.VisibiliteAssurances = colonneAssuranceVisible;
                                // The visibility values are passed through unchanged, so the
                                // caller decides whether the insurance and other-fees columns
                                // appear.
                                Module.CurrentItem.VisibiliteAutresFrais = colonneAutresFraisVisible;
                                    
                                // Valorisation des montants dans le visuel
                                Module.CurrentItem.EcheanceOrigine.DateOrigine = echeanceOrigine.EcheanceComptable.DateOrigine.Value;
                                // The .Value reads cannot fail here, because each of these values
                                // was checked by the nested HasValue tests.
                                Module.CurrentItem.EcheanceOrigine.MontantCapital = echeanceOrigine.EcheanceComptable.MontantCapital.Value;
                                Module.CurrentItem.EcheanceOrigine.MontantInterets = echeanceOrigine.EcheanceComptable.MontantInterets.Value;
                                Module.CurrentItem.EcheanceOrigine.MontantAssurance = echeanceOrigine.EcheanceComptable.MontantAssurance.Value;
                                Module.CurrentItem.EcheanceOrigine.MontantAutresFrais = echeanceOrigine.EcheanceComptable.MontantAutresFrais.Value;

                                // The split list starts with a single row equal to the origin. For
                                // example, capital 1000 and interest 50 appear as one row with
                                // those amounts, which the user can then divide among further
                                // rows.
                                EcheancePourEclatementSaisieVisuel echeancePourEclatement = new EcheancePourEclatementSaisieVisuel();
                                echeancePourEclatement.DateOrigine = Module.CurrentItem.EcheanceOrigine.DateOrigine;
                                echeancePourEclatement.MontantAssurance = Module.CurrentItem.EcheanceOrigine.MontantAssurance;
                                echeancePourEclatement.MontantAutresFrais = Module.CurrentItem.EcheanceOrigine.MontantAutresFrais;
                                echeancePourEclatement.MontantCapital = Module.CurrentItem.EcheanceOrigine.MontantCapital;
                                echeancePourEclatement.MontantInterets = Module.CurrentItem.EcheanceOrigine.MontantInterets;
                                // The seed row is added to the entity, while the results are read
                                // below from CurrentItem.Eclatement.
                                Module.CurrentEntity.Eclatement.Add(echeancePourEclatement);

                                // Ouverture du formulaire
                                resultat = ShowDialog();

                                // Qu'est ce que l'utilisateur a coché
                                if(resultat == DialogResult.Yes)
                                {
                                    // OrderBy returns the splits by date whatever order they were
                                    // entered in. Because the sort is stable, rows with equal
                                    // dates keep their grid order.
                                    foreach(EcheancePourEclatementSaisieVisuelView echeance in Module.CurrentItem.Eclatement.OrderBy(echeance => echeance.DateOrigine))
                                    {
                                        // A row is dropped only when all four amounts are zero. A
                                        // row with capital, interest and other fees at 0 but
                                        // insurance at 12 is still kept.
                                        if(echeance.MontantAssurance != decimal.Zero || echeance.MontantAutresFrais != decimal.Zero || echeance.MontantCapital != decimal.Zero || echeance.MontantInterets != decimal.Zero)
                                        {
                                            // Cloner l'échéance à modifier
                                            EcheanceEmprunt echeanceCree = ClonerEcheanceEmprunt(echeanceOrigine);

                                            // Valoriser des informations récupérées
                                            ValoriserEcheancePourEclatementSaisieVisuelView(ref echeanceCree, echeance);

                                            // Only for status Aucun does the due date follow the
                                            // new origin date. For other statuses the cloned due
                                            // date from the origin is kept.
                                            if (echeanceCree.ComplementsEcheances != null && echeanceCree.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.Aucun)
                                            {
                                                echeanceCree.ComplementsEcheances.DateEcheance = echeanceCree.EcheanceComptable.DateOrigine;
                                            }

                                            // Ajout l'échéance à l'eclatement
                                            eclatement.Add(echeanceCree);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // On retourne le résultat
            return resultat;
        }
        #endregion
    }

    /// <summary>
    /// Module utilisé pour la saisie d'éclatement d'une échéance comptable.
    /// </summary>
    public class SaisieEclatementEcheanceModule : UIItemModule<EclatementEcheanceSaisieVisuel, EclatementEcheanceSaisieVisuelView>
    {
        /// <summary>
        /// Prépare les propriétés
        /// </summary>
        public SaisieEclatementEcheanceModule()
        {
            // The module fills in the entity, origin row and split list that ShowModal writes
            // into, so none of them is null when the form opens.
            CurrentEntity = new EclatementEcheanceSaisieVisuel();
            CurrentEntity.EcheanceOrigine = new EcheancePourEclatementSaisieVisuel();
            CurrentEntity.Eclatement = new List<EcheancePourEclatementSaisieVisuel>();
        }
    }
}
