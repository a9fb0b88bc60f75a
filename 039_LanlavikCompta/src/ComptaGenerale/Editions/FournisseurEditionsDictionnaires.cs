using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Classe de fourniture du <see cref="IFournisseurEditionsDictionnaires"/>
    /// </summary>
    public class FournisseurEditionsDictionnaires : IFournisseurEditionsDictionnaires
    {
        /// <summary>
        ///     Récupère les valeurs des variables de dictionnaires attendus dans le document Word.
        /// </summary>
        /// <param name="expressionsVariablesDictionnaires">expressionsVariablesDictionnaires</param>
        /// <returns>Valeur des variables dictionnaires</returns>
        public BusinessResult<Dictionary<string, string>> RecupererVariablesDictionnaires( IEnumerable<string> expressionsVariablesDictionnaires )
        {
            BusinessResult<Dictionary<string, string>> variablesDictionnaires = new BusinessResult<Dictionary<string, string>>();
            // A new sender is opened and disposed on every call. No connection is kept between
            // calls.
            using( EditionInteropServiceSender service = new EditionInteropServiceSender() )
            {
                BusinessResult<ParametresRecuperationValeursDictionnaireInterop> retourInterop = service.RecupererVariablesDictionnaires( expressionsVariablesDictionnaires );
                // Merge runs before the success test, so interop errors carry through to the
                // caller even though no values are copied.
                variablesDictionnaires.Merge( retourInterop );
                // The dictionary is built only when the interop call succeeded and returned items.
                // On failure or an empty result, Value keeps whatever the BusinessResult
                // constructor set.
                if( variablesDictionnaires.IsSuccess
                    && retourInterop.Value != null
                    && !EnumerableHelper.IsNullOrEmpty<VariableDictionnaireInterop>( retourInterop.Value.Items ) )
                {
                    variablesDictionnaires.Value = new Dictionary<string, string>();
                    foreach( VariableDictionnaireInterop variableDictionnaireInterop in retourInterop.Value.Items )
                    {
                        // Add throws if two items share an Expression, so the interop reply must
                        // hold each expression only once.
                        variablesDictionnaires.Value.Add( variableDictionnaireInterop.Expression, variableDictionnaireInterop.Valeur );
                    }
                }
            }

            return variablesDictionnaires;
        }

        /// <summary>
        /// Transfert l'information présence iteration mère à la connexion cliente.
        /// </summary>
        /// <param name="iterationAUneIterationParente">Iteration à une iteration parente.</param>
        public void TransfererPresenceIterationMere( bool iterationAUneIterationParente )
        {
            using( EditionInteropServiceSender service = new EditionInteropServiceSender() )
            {
                // No result is read here, so a failed transmission is not reported back to the
                // caller.
                service.TransmettrePresenceIterationMere( iterationAUneIterationParente );
            }
        }

        /// <summary>
        /// Transfert des données vers le domaine provide de 2img
        /// </summary>
        /// <param name="typeForme">Type de forme association où on connecte la source données</param>
        /// <param name="parametresRetour">Chaine de paramétres destinée au Provide</param>
        public void TransmettreDonneesPourProvide( TypeForme typeForme, string parametresRetour )
        {
            using( var service = new EditionInteropServiceSender() )
            {
                service.TransmettreDonneesPourProvide( typeForme, parametresRetour );
            }
        }
    }
}
