/*
 * Loads the accounts that fall within an account interval over a list of fiscal years. The caller
 * supplies the loading function, which takes two Guids and returns a BusinessResult of accounts.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public interface IFournisseurDonneesComptablesImmobilisationsWeb
    {
        Lanlavik.Data.BusinessResult<List<Compte>> ChargerListeCompteSelonIntervalle(IntervalleCompte intervalleCompte, List<Exercice> listeExercice,
            Func<Guid, Guid, BusinessResult<IEnumerable<Compte>>> chargerListeCompte);
    }
}
