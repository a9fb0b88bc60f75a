/*
 * Builds the administration preference tree once for each transfer mask this workstation handles,
 * reusing the base tree builder for every pass. DeterminerArbreDesRubriques walks all
 * MasqueTransfert values, stores each one that MasqueEstGere accepts in _masque, then runs the
 * base build. ObtenirLibelle and ObtenirParametreCommande read that field, so they reflect
 * whichever mask was last stored.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class AdministrationGeneralesConstructArbre : PrefPosteConstructeurArbreBase
    {
        #region Attributs
        /// <summary>
        /// Mask of the current pass; it stays at the last accepted mask once the loop ends.
        /// </summary>
        private MasqueTransfert _masque;
        private const string _idRubriqueSaisieMasque = "30db3090-1d55-4097-9a7a-824ca696e65d";
        #endregion

        #region Méthodes privées
        public override System.Windows.Input.ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Every rubrique gets the same form command; the id is not consulted.
            return UIFormProxy<AdministrationGeneralesPrefFormProxy>.ShowCommand;
        }

        protected override object ObtenirParametreCommande(Guid idRubrique, Guid idRubriqueParente)
        {
            return new AdminGeneralesPrefParametre() { IdMasque = _masque, IdRubrique = idRubrique, IdCategorie = this.IdCategorie, IdRubriqueParente = idRubriqueParente };
        }

        protected override string ObtenirLibelle(PreferenceRubrique rubrique)
        {
            // Only this fixed rubrique is relabelled, with the localized name of the current mask;
            // all others keep their stored label.
            if (GuidHelper.IsEqual(rubrique.Id, new Guid(_idRubriqueSaisieMasque)))
            {
                return EnumHelper.GetResourceString<MasqueTransfert>(_masque);
            }
            return rubrique.Libelle;
        }

        public override void DeterminerArbreDesRubriques(Lanlavik.Windows.Input.Action arbreParent, PreferenceCategorie categorie)
        {

            foreach (MasqueTransfert masque in Enum.GetValues(typeof(MasqueTransfert)))
            {
                if (MasqueEstGere(masque))
                {
                    _masque = masque;
                    base.DeterminerArbreDesRubriques(arbreParent, categorie);
                }
            }

        }

        private static bool MasqueEstGere(MasqueTransfert masque)
        {
            switch (masque)
            {

                // NonDefini is always accepted, so the tree is built at least once even if the
                // transfer preferences cannot be read.
                case MasqueTransfert.NonDefini:
                    return true;
                case MasqueTransfert.SansLien:
                case MasqueTransfert.LienCompleteObligatoire:
                    bool gestionTransfert = false;
                    string machine = Environment.MachineName;
                    // Loads this machine's transfer preference summary for any post type; the load
                    // runs separately for each of the two masks.
                    var prefParametre = ((Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences.IPreferenceValeurTransfertsService<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS>)ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.ITransfertsPosteServeurPrefService>.Instance).ChargerSynthesePreferenceValeur(machine, new int?(EnumHelper.GetNumericValue<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste>(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste.Any)));
                    if (prefParametre.IsSuccess && prefParametre.Value != null)
                    {
                        // True only for a server post whose user also holds the common preference
                        // settings right. A failed load or missing value leaves false, so only the
                        // NonDefini pass runs.
                        gestionTransfert = prefParametre.Value.TypePoste == Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste.Serveur && Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Preferences.PreferencesParametresCommuns);
                    }
                    return gestionTransfert;
                default:
                    return false;
            }
        }
        #endregion

    }
}
