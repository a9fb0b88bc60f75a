using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Données d'une période d'un tableau de bord, rendues par le service des tableaux de bord.
    /// </summary>
    [DataContract]
    public class DonneesPeriodeTableauBord
    {
    }
}
