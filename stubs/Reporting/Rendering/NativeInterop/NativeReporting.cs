// Stand-in for the report engine's native interop (Lanlavik.Reporting.Rendering.NativeInterop: the
// .NET side of the native report engine that the suite's host program ships). The native engine
// is not rebuilt: this file holds only the members that the project calls, written from its callers.
using Lanlavik.ComponentModel;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Reporting.Rendering.NativeInterop
{
    /// <summary>
    /// Etat produit par le moteur d'éditions natif : le moteur demande chaque occurrence
    /// (commande NeedIteration) puis la valeur de chaque champ de l'occurrence (commande
    /// NeedFieldData) ; la classe dérivée y répond.
    /// </summary>
    public abstract class NativeReporting : NativeObjectBase
    {
        /// <summary>
        /// Type de la donnée d'un champ demandée par le moteur.
        /// </summary>
        public enum DataType
        {
            Char,
            Numeric,
            Currency,
            Date,
        }

        /// <summary>
        /// Répond à la demande d'une occurrence ; retourne vrai si elle est traitée.
        /// </summary>
        protected virtual bool NeedIteration(NeedIterationCommandArgs args)
        {
            return false;
        }

        /// <summary>
        /// Répond à la demande de la valeur d'un champ ; retourne vrai si elle est traitée.
        /// </summary>
        protected virtual bool NeedFieldData(NeedFieldDataCommandArgs args)
        {
            return false;
        }

        /// <summary>
        /// Traite les commandes du moteur : les arguments reçus en XML sont rendus, complétés, en
        /// résultat lorsque la commande est traitée.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (e.Command == "NeedIteration")
            {
                NeedIterationCommandArgs args = SerializeHelper.Deserialize<NeedIterationCommandArgs>(e.Arguments);
                if (NeedIteration(args))
                {
                    e.Result = SerializeHelper.Serialize(args);
                }
            }
            else if (e.Command == "NeedFieldData")
            {
                NeedFieldDataCommandArgs args = SerializeHelper.Deserialize<NeedFieldDataCommandArgs>(e.Arguments);
                if (NeedFieldData(args))
                {
                    e.Result = SerializeHelper.Serialize(args);
                }
            }
        }
    }
}
