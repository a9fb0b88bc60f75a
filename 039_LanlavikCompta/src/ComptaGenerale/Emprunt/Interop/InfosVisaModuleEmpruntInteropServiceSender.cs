using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    /// <summary>
    /// Versant .net de TEmpruntInteropServiceReceiver (via CO.Interop).
    /// </summary>
    public class InfosVisaModuleEmpruntInteropServiceSender : CONativeObjectBase
    {
        /// <summary>
        /// Constructeur de base.
        /// </summary>
        public InfosVisaModuleEmpruntInteropServiceSender() : base("TEmpruntInteropServiceReceiver") { }

        /// <summary>
        /// Méthode permettant de lancer une requête sur le monde DELPHI.
        /// </summary>
        /// <param name="codeExercice">Annee en cours de saisie</param>
        /// <param name="commentaire">Commentaire</param>
        /// <param name="isModuleVise">Vrai si le module est vise</param>
        /// <param name="br">Résultat métier</param>
        /// <returns>Vrai si le serveur delphi s'est bien exécuté. Sinon, faux.</returns>
        public bool MajVariablesDico(int codeExercice, string commentaire, bool isModuleVise, BusinessResult br)
        {
            // The native call reports its errors in brInterno, and they are merged into the
            // caller's br. The caller must pass a br that is not null.
            BusinessResult brInterno = null;
            var param = new InfosVisaModuleEmpruntInterop()
                                {
                                    CodeExercice = codeExercice,
                                    Commentaire = commentaire,
                                    ModuleVise = isModuleVise
                                };

            // The parameters are serialised with SOAP and sent to the native receiver named in the
            // constructor, under the method name MajInfosVisaModule.
            ExecuteToNativeWorld("MajInfosVisaModule", SoapFormater.Serialize(param), out brInterno);
            br.Merge(brInterno);
            // The result reflects the whole of br, so a violation the caller added earlier also
            // makes this return false.
            return br.IsSuccess;
        }

        /// <summary>
        /// Méthode permettant de lancer une requête sur le monde DELPHI.
        /// </summary>
        /// <param name="codeExercice">Annee en cours de saisie</param>
        /// <param name="commentaire">Commentaire</param>
        /// <param name="isModuleVise">Vrai si le module est vise</param>
        /// <param name="br">Résultat métier</param>
        /// <returns>Vrai si le serveur delphi s'est bien exécuté. Sinon, faux.</returns>
        public static bool ExecuteMajVariablesDico(int codeExercice, string commentaire, bool isModuleVise, BusinessResult br)
        {
            // The sender is disposed after a single call, so each call creates its own native
            // object.
            using (var interopSender = new InfosVisaModuleEmpruntInteropServiceSender())
            {
                return interopSender.MajVariablesDico(codeExercice, commentaire, isModuleVise, br);
            }
        }
    }
}
