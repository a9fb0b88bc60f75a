using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieModaleCompteContrat.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Module lié au formulaire de saisie modale d'un compte général de contrat.
    /// </summary>
    public class SaisieModaleCompteContratModule : UIItemModule<SaisieModaleCompteContratVisuel, SaisieModaleCompteContratVisuelView>
    {
    }
}
