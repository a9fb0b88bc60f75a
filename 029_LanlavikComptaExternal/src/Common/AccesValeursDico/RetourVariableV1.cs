using System.ServiceModel;
using Lanlavik.Compta.External.Streaming;

namespace Lanlavik.Compta.External.Common.AccesValeursDico
{
    /// <summary>
    /// Réponse du chargement des variables des dictionnaires : le flux porte la liste des variables.
    /// </summary>
    [MessageContract]
    public class RetourVariableV1 : StreamResponseExterne
    {
    }
}
