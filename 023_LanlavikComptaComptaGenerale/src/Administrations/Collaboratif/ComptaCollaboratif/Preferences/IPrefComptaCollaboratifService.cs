namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;

    /// <summary>
    /// Contrat du service de préférences de la comptabilité collaborative :
    /// préférences valeur (CO_PrefComptaCollaboratif) et liste des préférences compta (TypeParametrageComptaCollaboratif).
    /// </summary>
    [ServiceContract(Name = "IPrefComptaCollaboratifService")]
    [StandardFaults]
    public interface IPrefComptaCollaboratifService : IPreferenceValeurService<CO_PrefComptaCollaboratif>, IPreferenceComptaService<TypeParametrageComptaCollaboratif>, IServiceBase
    {
    }
}
