using System;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises
{
    /// <summary>
    /// Fournisseur des données de devises : devise de base et taux de change applicable.
    /// </summary>
    public interface IFournisseurDonneesDevise
    {
        BusinessResult<string> DonnerDeviseBase();

        BusinessResult<TauxBancaireFiscal> DonnerTauxChangeApplicable(string deviseDepart, string deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux);
    }
}
