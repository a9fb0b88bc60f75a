namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Fournisseur de données des écritures utilisé par les services externes : il porte le paramétrage de
    /// saisie chargé par <see cref="EcritureService.ChargerParametrageEcritureDansFournisseur"/> et sert la
    /// conversion et le contrôle des écritures reçues.
    /// </summary>
    public class FournisseurDonneesEcrituresService : FournisseurDonneesEcriture
    {
    }
}
