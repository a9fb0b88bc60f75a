/*
 * Response message contract that adds nothing to what ResponseBase defines.
 */
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{    
    [MessageContract]
    public class RetourEnregistrerFichier : ResponseBase
    {        
    }
}
