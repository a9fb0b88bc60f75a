using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt
{
    /// <summary>
    /// Screen model for a ledger account field. Typing a number looks up its label, and the picker
    /// is limited to accounts that suit the field in use.
    /// </summary>
    public class CptGeneralVisuelView : EntityViewBase<CptGeneralVisuel>
    {
        /// <summary>
        /// PropertyDescription concernant la property Id de l'entité CptGeneralVisuel
        /// </summary>
        public static readonly EntityValueProperty<CptGeneralVisuel, CptGeneralVisuelView, System.Guid> IdProperty = new EntityValueProperty<CptGeneralVisuel, CptGeneralVisuelView, System.Guid>("Id");


        public static readonly EntityInstanceProperty<CptGeneralVisuel, CptGeneralVisuelView> CptGeneralVisuelViewInstance = new EntityInstanceProperty<CptGeneralVisuel, CptGeneralVisuelView>();

        /// <summary>
        /// PropertyDescription concernant la property Cpt de l'entité CptGeneralVisuel
        /// </summary>
        public static readonly EntityValueProperty<CptGeneralVisuel, CptGeneralVisuelView, string> CptProperty = new EntityValueProperty<CptGeneralVisuel, CptGeneralVisuelView, string>("Cpt");

        /// <summary>
        /// PropertyDescription concernant la property Libelle de l'entité CptGeneralVisuel
        /// </summary>
        public static readonly EntityValueProperty<CptGeneralVisuel, CptGeneralVisuelView, string> LibelleProperty = new EntityValueProperty<CptGeneralVisuel, CptGeneralVisuelView, string>("Libelle");

        /// <summary>
        /// Id de l'entité CptGeneralVisuelView
        /// </summary>
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Cpt de l'entité CptGeneralVisuelView
        /// </summary>
        public string Cpt
        {
            get { return GetValue(CptProperty); }
            set { SetValue(CptProperty, value); }
        }

        /// <summary>
        /// Libelle de l'entité CptGeneralVisuelView
        /// </summary>
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }


        /// <summary>
        /// CptProperty and the lookup events are static, so they are subscribed once, here. Both
        /// handlers act on the view passed in the event arguments and on its module.
        /// </summary>
        static CptGeneralVisuelView()
        {
            // Ajout d'un LookUp sur la propriété Cpt
            UILookupModuleBase<CompteIntervalleLookupModule, Compte, CompteView, string, CompteLookupParams, EntityViewBase<CompteLookupParams>>.LookupEvents[CptProperty].Initialize += CptGeneralVisuelView_Initialize;

            // Ajout d'un événement pour compléter le compte saisie et récupérer le libellé
            CptProperty.Changed += CptProperty_Changed;
        }

        /// <summary>
        /// Quand le compte est modifié, récupère son libellé
        /// </summary>
        private static void CptProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CptGeneralVisuel, CptGeneralVisuelView, string> e)
        {
            // Récupération du libellé du compte seulement s'il n'est pas vide
            if (e.EntityView.Cpt != null)
            {
                // The typed number is first completed to the file's account-number length, then
                // loaded for the current file and its default fiscal year. A short entry therefore
                // still matches the full account.
                var businessResult = e.EntityView.Module.InstanceFor<Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider>(Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description).ChargerCompteParNumero(e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id, CompteRules.CompleterCompte(e.EntityView.Cpt, CaractereCompletionCompte.EnFonctionDuType, (int)e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte));

                // If the load fails, or no account has that number, Libelle keeps its previous
                // value.
                if (e.EntityView.Module.CheckBusinessResult(businessResult))
                {
                    if (businessResult.Value != null)
                    {
                        // Affiche le libellé dans la vue
                        e.EntityView.Libelle = businessResult.Value.CompteInfosExercice.Libelle;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the picker filter for one account field. Nothing is filtered unless the sender is
        /// an account view whose parent is a loan entry view.
        /// </summary>
        private static void CptGeneralVisuelView_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            if (sender is CptGeneralVisuelView)
            {
                var compteGeneral = (sender as CptGeneralVisuelView);
                if (compteGeneral.ParentView is EmpruntSaisieVisuelView)
                {
                    var emprunt = (compteGeneral.ParentView as EmpruntSaisieVisuelView);

                    // Ajoute comme paramètre de filtre, le dossier et l'exercice parent
                    e.Params.Filtres.FiltreCompte.DossierId = compteGeneral.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                    e.Params.Filtres.FiltreCompte.ExerciceId = compteGeneral.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                    // Flags passed to the picker: reference accounts are handled, accounts can be
                    // created automatically or by hand, and an account is required.
                    e.Params.ActiverGestionEtalon = true;
                    e.Params.AutoriseCreationAutomatique = true;
                    e.Params.AutoriseCreationManuelle = true;
                    e.Params.EstCompteObligatoire = true;
                    var listeIntervallesCompte = new List<short>();

                    // Récupérer les comptes pour le compte de banque
                    if (ReferenceEquals(emprunt.CptBanque, compteGeneral))
                    {
                        // The bank field accepts both bank accounts and the loan module's private
                        // accounts.
                        listeIntervallesCompte.Add(IntervalleRules.CodeInterv_27_ComptesDeBanque);
                        listeIntervallesCompte.Add(IntervalleRules.CodeInterv_121_ComptesPrivesModuleEmprunt);
                    }

                    // Récupérer les comptes pour le compte d'attente
                    else if (ReferenceEquals(emprunt.CptAttente, compteGeneral))
                    {
                        listeIntervallesCompte.Add(IntervalleRules.CodeInterv_125_ComptesDAttente);
                    }

                    // If the field is neither the bank nor the suspense field, this list is empty
                    // when it is assigned.
                    e.Params.Filtres.ListeIntervalleComptes = listeIntervallesCompte;
                }
            }
        }
    }
}
