using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieModaleCompteEmprunt.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Module de la Saisie Modale Compte Emprunt
    /// </summary>
    public class SaisieModaleCompteEmpruntModule : UIItemModule<SaisieModaleCompteEmpruntVisuel, SaisieModaleCompteEmpruntVisuelView>
    {
    }
}
