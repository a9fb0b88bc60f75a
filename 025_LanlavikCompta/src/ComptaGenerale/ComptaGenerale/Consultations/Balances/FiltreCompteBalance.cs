using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Filtre des comptes d'une balance (par intervalles ou par comptes centralisateurs).
    /// </summary>
    [DataContract]
    [KnownType(typeof(FiltreIntervalleCompteBalance))]
    [KnownType(typeof(FiltreCptCentralisateurBalance))]
    public abstract class FiltreCompteBalance
    {
    }
}
