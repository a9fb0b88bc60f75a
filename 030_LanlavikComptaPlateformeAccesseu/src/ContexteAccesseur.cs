/*
 * Groups the secret service and the platform address provider that accessors receive; the
 * constructor sets both once and they are exposed read-only.
 */
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;

namespace Lanlavik.Compta.Plateforme.Accesseurs;

public class ContexteAccesseur
{
    public ISecretServiceV1 SecretService { get; }
    public IFournisseurAdressePlateforme FournisseurAdressePlateforme { get; }
    public ContexteAccesseur(ISecretServiceV1 secretService, IFournisseurAdressePlateforme fournisseurAdressePlateforme)
    {
        SecretService = secretService;
        FournisseurAdressePlateforme = fournisseurAdressePlateforme;
    }
}
