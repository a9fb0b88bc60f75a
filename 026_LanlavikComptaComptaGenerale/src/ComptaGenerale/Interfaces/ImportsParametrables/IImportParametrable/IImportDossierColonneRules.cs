/*
 * Declares one operation that takes two lists of TypeCol, one keyed by interface dossier and one
 * by interface type according to the parameter names, and returns a single List<TypeCol>.
 */
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
   public interface IImportDossierColonneRules
   {
      List<TypeCol> AssurezDeVideEstToujoursDisponible(List<TypeCol> listTypeColByInterfaceDossierId
                                                            , List<TypeCol> listTypeColByTypeInterfaceId);
   }
}
