/*
 * Declares the rule contract for an interface dossier. Some operations take an InterfaceDossier
 * with either a reference InterfaceDossier or a Collaboratif.InterfaceParametrage. Others set its
 * label and order against sibling interfaces, convert parametrage columns into
 * InterfaceDossierColonne lists, or copy a list of interfaces to another dossier. Several of them
 * return nothing and work on the InterfaceDossier passed in.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
   public interface IInterfaceDossierRules
   {
      void AlimenterCaracteristiqueInterfaceDepuisEtalon(InterfaceDossier interfaceDossier, InterfaceDossier interfaceDossierEtalon);
      /// <summary>
      /// The labels already in use arrive as IEnumerable&lt;string&gt;, so callers can pass any
      /// sequence, including a deferred query, and get back one string.
      /// </summary>
      string DeterminerLibelleInterfaceDossier(string libelleInterface, IEnumerable<string> listeLibelleInterfaceDossier);
      void AlimenterCaracteristiqueInterfaceDepuisParametrage(InterfaceDossier interfaceDossier, Collaboratif.InterfaceParametrage interfaceParametrage);
      /// <summary>
      /// Receives deletability already decided as a bool rather than the interface dossier itself,
      /// and wraps the answer in BusinessResult&lt;bool&gt;.
      /// </summary>
      BusinessResult<bool> EstInterfaceDossierSupprimable(bool estInterfaceSupprimable);

      void EstInterfaceDossierSelectionnable(InterfaceDossier interfaceDossier, Collaboratif.InterfaceParametrage interfaceParametrage);
      bool EstPreferenceModifie(InterfaceDossier interfaceDossierEnBase, InterfaceDossier interfaceDossier);
      BusinessResult AlimenterBoolCreationJournaux(InterfaceDossier interfaceDossierCourant);
      void DeterminerOrdreInterfaceDossier(InterfaceDossier interfaceCourante, List<InterfaceDossier> listeInterfaceDossier);
      List<InterfaceDossierColonne> ConvertirListeColonneEnListeInterfaceDossierColonne(List<Collaboratif.Colonne> listeColonne);

      List<InterfaceDossierColonne> ReconstruireListeColonneDossier(List<InterfaceDossierColonne> listeColonnes
                                                                     , InterfaceDossier interfaceDossier
                                                                     , TypeInterface typeInterface);
      /// <summary>
      /// dossierId and interfaceDossierId are both non-nullable Guid, so callers must know both
      /// identifiers, as well as domaineId and the NiveauContenuInterfaceDossier level, before the
      /// call.
      /// </summary>
      void AlimenterEtTransformerListesCorrespondanceDepuisParametrage(InterfaceDossier interfaceDossier
                                                                             , Collaboratif.InterfaceParametrage interfaceParametrage
                                                                             , NiveauContenuInterfaceDossier niveauContenu
                                                                             , Guid dossierId
                                                                             , Guid interfaceDossierId
                                                                             , int domaineId);
      List<InterfaceDossier> DupliquerListeInterfaceDossierVersAutreDossier(List<InterfaceDossier> listeInterfaceDossier
                                                                             , int domaineId
                                                                             , Guid dossierId);
   }
}
