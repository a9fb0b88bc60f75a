/*
 * Request message contract that adds two message headers to StreamParameters: a whole
 * ImportDossier object and a TypeInterface enumeration. Both types are brought in from the
 * Collaboratif namespace through the using aliases above.
 */
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;
using TypeInterface = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeInterface;
using ImportDossier = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ImportDossier;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{

    [MessageContract]
    public class ParamEnregistrerFichierFlux : StreamParameters
    {
        [MessageHeader]
        public ImportDossier ImportDossier { get; set; }

        [MessageHeader]
        public TypeInterface TypeInterface { get; set; }
    }
}
