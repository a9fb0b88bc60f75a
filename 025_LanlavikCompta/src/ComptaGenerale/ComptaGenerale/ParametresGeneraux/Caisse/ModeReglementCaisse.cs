using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Caisse
{
    /// <summary>
    /// Mode de règlement caisse paramétré au niveau du dossier (commun à toutes ses caisses).
    /// </summary>
    [DataContract]
    public class ModeReglementCaisse : ModeReglementCollaboratif
    {
    }
}
