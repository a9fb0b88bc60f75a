/*
 * Answers callbacks from the native side of the interop bridge by dispatching on the command name
 * in the event arguments. For a parametrized-data expression it asks the data-use service to check
 * the expression and give the current data definition. It then copies that definition into an
 * interop entity with a narrower type set and returns the entity SOAP-serialized. For a dictionary
 * variable code it looks the variable up in its dictionary and returns a '¤'-separated description
 * together with the lookup's business result. Any other command leaves the event arguments
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.Common.ApplicationParametree.Interop
{
    public class DonneesParametreesInteropServiceReceiver : CONativeObjectBase
    {
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // This command is matched with a case-sensitive current-culture comparison, while the
            // second command is matched ordinally and ignoring case, so only the second accepts a
            // differently cased name.
            if (string.Compare(e.Command, "RecupereInfosDonneeParametree", StringComparison.CurrentCulture) == 0)
            {
                var brDonneeDefinition = ServiceProviderHelper<IUtiliserDonneesService>.Instance.VerifierExpressionEtObtenirDonneeEnCours(e.Arguments);
                // Only the failure branch sets BusinessResult, handing back the failing result so
                // its messages reach the caller; on success with a null value neither Result nor
                // BusinessResult is assigned.
                if (brDonneeDefinition.IsSuccess)
                {
                    if (brDonneeDefinition.Value != null)
                    {
                        var brDonneeInterop = TransformerEntiteInterop(brDonneeDefinition.Value);
                        if (brDonneeInterop.Value != null)
                        {
                            e.Result = SoapFormater.Serialize(brDonneeInterop.Value);
                        }
                    }
                }
                else
                {
                    e.Result = "";
                    e.BusinessResult = brDonneeDefinition;
                }
            }
            else if (e.Command.Equals("ObtenirVariableDico", StringComparison.OrdinalIgnoreCase))
            {
                var brLibelleVar = ObtenirVariableDico(e.Arguments);
                // Result receives the description string, or whatever Value holds when the
                // variable was not found; BusinessResult carries the lookup messages either way.
                e.Result = brLibelleVar.Value;
                e.BusinessResult = brLibelleVar;
            }
        }

        /// <summary>
        /// Copies the definition field by field into a new interop entity and wraps it in a result
        /// that adds no messages of its own; only the type is converted, because the interop side
        /// uses its own type enumeration.
        /// </summary>
        private static BusinessResult<DonneeDefinitionPourDescripteurInterop> TransformerEntiteInterop(DonneeDefinitionPourDescripteur source)
        {
            BusinessResult<DonneeDefinitionPourDescripteurInterop> br = new BusinessResult<DonneeDefinitionPourDescripteurInterop>();
            br.Value = new DonneeDefinitionPourDescripteurInterop();
            
            br.Value.Id = source.Id;
            br.Value.CodeMetier = source.CodeMetier;
            br.Value.Libelle = source.Libelle;
            br.Value.EstCalculee = source.EstCalculee;
            br.Value.EstUnique = source.EstUnique;
            br.Value.Format = source.Format;
            br.Value.Suffixe = source.Suffixe;
            br.Value.TypeDonnee = ObtenirTypeDonneeInterop(source.TypeDonnee);

            return br;
        }

        /// <summary>
        /// Type de donnée transmis au monde natif pour le type d'une donnée définition ; Sans pour un type qu'il ne connaît pas.
        /// </summary>
        /// <param name="typeDonnee">Type de la donnée définition</param>
        /// <returns>Le type de donnée interop</returns>
        private static EnumTypeDonneeInterop ObtenirTypeDonneeInterop(EnumTypeDonnee typeDonnee)
        {
            switch (typeDonnee)
            {
                case EnumTypeDonnee.Monetaire:
                case EnumTypeDonnee.Decimal:
                    return EnumTypeDonneeInterop.TypeMontant;
                case EnumTypeDonnee.Pourcentage:
                    return EnumTypeDonneeInterop.TypeTaux;
                case EnumTypeDonnee.Entier:
                case EnumTypeDonnee.CompteurAutomatique:
                    return EnumTypeDonneeInterop.TypeEntier;
                case EnumTypeDonnee.String:
                case EnumTypeDonnee.TextEnrichi:
                    return EnumTypeDonneeInterop.TypeTexte;
                case EnumTypeDonnee.Bool:
                    return EnumTypeDonneeInterop.TypeBooleen;
                case EnumTypeDonnee.Date:
                case EnumTypeDonnee.DateTime:
                    return EnumTypeDonneeInterop.TypeDate;
                default:
                    return EnumTypeDonneeInterop.Sans;
            }
        }
        
        /// <summary>
        /// Méthode permettant d'obtenir la description d'une variable dico à partir de son code.
        /// </summary>
        /// <param name="codeDicoVar">Code du dictionnaire et de la variable, séparés par un point.</param>
        /// <returns>Résultat d'exécution avec dans la propriété Value la description de la variable, champs séparés par des '¤' comme suit :
        /// Libellé¤Type de donnée¤NumPopulation¤Format¤Detail¤Pointeur</returns>
        private static BusinessResult<string> ObtenirVariableDico(string codeDicoVar)
        {
            // The argument must contain a dot, otherwise IndexOf gives -1 and Substring throws;
            // the split is at the first dot, so "D1.A.B" gives dictionary "D1" and variable "A.B".
            string codeDico = codeDicoVar.Substring(0, codeDicoVar.IndexOf('.'));

            // The length term is the count of characters after the first dot, so this takes the
            // whole remainder of the string.
            string var = codeDicoVar.Substring(codeDicoVar.IndexOf('.') + 1, codeDicoVar.Length - codeDicoVar.IndexOf('.') - 1);
            
            BusinessResult<string> brLibelleVar = new BusinessResult<string>();

            // Loads every non-selection variable of this one dictionary through a new object
            // context; narrowing to the requested variable happens afterwards in memory.
            var brVarNonSelection = new ObjectContext(null).InstanceFor<VariableDicoQueryDataProvider>(VariableDicoQueryDataProvider.Description).DonnerVariableFiltree(new VariableDicoFiltre
            {
                ListeCodeDictionnaire = new List<string> { codeDico },
                EstSelectionVariable = false
            });
            brLibelleVar.Merge(brVarNonSelection);

            if (brLibelleVar.IsSuccess && brVarNonSelection != null)
            {
                // Codes are compared ordinally and case-sensitively; if several variables share
                // the code, the first one wins.
                var varNonSelection = brVarNonSelection.Value.Where(v => v.Code.Equals(var)).FirstOrDefault();
                if (varNonSelection != null)
                {
                    // The six fields are positional, so every separator is appended even when a
                    // field is empty; for a label "Capital" with no format and Detail true the
                    // string reads "Capital¤type¤list¤¤1¤pointer".
                    brLibelleVar.Value = varNonSelection.Structure.Libelle;
                    brLibelleVar.Value += "¤";
                    brLibelleVar.Value += Data.EnumHelper.GetDataValue(varNonSelection.Structure.TypeVariable);
                    brLibelleVar.Value += "¤";
                    brLibelleVar.Value += varNonSelection.Structure.Liste;
                    brLibelleVar.Value += "¤";
                    if (varNonSelection.Structure.Format != null)
                    {
                        brLibelleVar.Value += varNonSelection.Structure.Format.ToString();
                    }
                    brLibelleVar.Value += "¤";
                    // The boolean is written as "1" or "0" rather than as text.
                    if (varNonSelection.Structure.Detail)
                    {
                        brLibelleVar.Value += "1";
                    }
                    else
                    {
                        brLibelleVar.Value += "0";
                    }
                    brLibelleVar.Value += "¤";
                    brLibelleVar.Value += varNonSelection.Structure.VarPte;
                }
            }
            // When the lookup fails or no variable matches, Value is never assigned here and the
            // merged messages explain the failure.
            return brLibelleVar;
        }
    }
}
