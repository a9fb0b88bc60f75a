/*
 * Prepares client lists for company selection in collaborative accounting.
 * ConstruireFiltreLectureClientsChoixEntreprise builds the read filter from the caller's
 * parameters and the collaborator's id, translating subscription types into the external module
 * enumeration. ObtenirListClientChoixEntrepriseOriginauxNonBloques keeps only the clients whose id
 * appears in a given list. ConvertirListeClientChoixEntrepriseV1EnListeClientCollaboratifV1 maps
 * clients into the collaborative client shape. None of these methods modify their input lists.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Utilisateurs;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// Classe de de règles métier pour la classe de métier Lanlavik.CFGIP.General.Tiers.PersonnePhysique
    /// </summary>
    public static class UtilisateursRules
    {
        #region ConstruireFiltreLectureClientsChoixEntrepriseV2
        /// <summary>
        /// Construit le filtre de la méthode ChoixEntreprise.GestionInterneExterne.Web.V2.ClientWebV2.LireClientsChoixEntrepriseAvecFiltreV2
        /// </summary>
        /// <param name="paramListeEntreprise">Entité de paramètre dont on se sert pour construire le filtre.</param>
        /// <returns>ClientChoixEntrepriseFiltreV2</returns>
        public static Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV2 ConstruireFiltreLectureClientsChoixEntreprise(ParamListeEntreprise paramListeEntreprise, Lanlavik.CFGIP.General.Tiers.Collaborateur colla)
        {
            // Hidden companies are always excluded and only companies kept on Tortalia are
            // requested; these two flags are not taken from the parameters.
            var filtreClientChoixEntrepriseV2 = new Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV2()
            {
                CollaborateurEntree = colla.Id,
                VoirEntreprisesMasquees = false,
                CodeClient = paramListeEntreprise.CodeClient,
                NomClient = paramListeEntreprise.NomClient,
                Visibilite = paramListeEntreprise.Visibilite,
                UniquementEntreprisesTenuesSurTortalia = true
            };

            // The module list is only created when at least one module id is given. Otherwise
            // ListeModuleCollaboratif keeps whatever initial value the filter class gives it.
            if (paramListeEntreprise.ListeModuleComptaCollaboratifId != null
                && paramListeEntreprise.ListeModuleComptaCollaboratifId.Count > 0)
            {
                filtreClientChoixEntrepriseV2.ListeModuleCollaboratif = new List<Lanlavik.GI.External.GestionInterne.Tiers.TypeModuleComptaCollaboratifV1>();

                foreach (var typeModule in paramListeEntreprise.ListeModuleComptaCollaboratifId)
                {
                    // Each TypeAbonnement value is compared as an int and mapped to its module
                    // counterpart, for example ReconciliationBancaire to RapproBancaire and
                    // DocumentCollaboratif to AnnexeExercice. If the same id is given twice, the
                    // module is added twice.
                    switch (typeModule)
                    {
                        case (int)TypeAbonnement.ReconciliationBancaire:
                            filtreClientChoixEntrepriseV2.ListeModuleCollaboratif.Add(Lanlavik.GI.External.GestionInterne.Tiers.TypeModuleComptaCollaboratifV1.RapproBancaire);
                            break;
                        case (int)TypeAbonnement.ControleAutomatiqueFactures:
                            filtreClientChoixEntrepriseV2.ListeModuleCollaboratif.Add(Lanlavik.GI.External.GestionInterne.Tiers.TypeModuleComptaCollaboratifV1.ControlFactMatch);
                            break;
                        case (int)TypeAbonnement.LiasseFiscaleSimplifiee:
                            filtreClientChoixEntrepriseV2.ListeModuleCollaboratif.Add(Lanlavik.GI.External.GestionInterne.Tiers.TypeModuleComptaCollaboratifV1.Liasse);
                            break;
                        case (int)TypeAbonnement.DeclarationSocialesNominatives:
                            filtreClientChoixEntrepriseV2.ListeModuleCollaboratif.Add(Lanlavik.GI.External.GestionInterne.Tiers.TypeModuleComptaCollaboratifV1.DSN);
                            break;
                        case (int)TypeAbonnement.DocumentCollaboratif:
                            filtreClientChoixEntrepriseV2.ListeModuleCollaboratif.Add(Lanlavik.GI.External.GestionInterne.Tiers.TypeModuleComptaCollaboratifV1.AnnexeExercice);
                            break;
                        case (int)TypeAbonnement.FacturationElectronique:
                            filtreClientChoixEntrepriseV2.ListeModuleCollaboratif.Add(Lanlavik.GI.External.GestionInterne.Tiers.TypeModuleComptaCollaboratifV1.FacturationElectronique);
                            break;
                        case (int)TypeAbonnement.DeclarationFiscalesAutomatiques:
                            filtreClientChoixEntrepriseV2.ListeModuleCollaboratif.Add(Lanlavik.GI.External.GestionInterne.Tiers.TypeModuleComptaCollaboratifV1.DeclarationFiscalesAutomatiques);
                            break;
                        // Ids with no mapping are dropped without notice, so a list made only of
                        // unknown ids yields an empty but non-null module list.
                        default:
                            break;
                    }
                }
            }

            return filtreClientChoixEntrepriseV2;
        }
        #endregion


        #region ObtenirListClientChoixEntrepriseOriginauxNonBloques
        /// <summary>
        /// Filtre la liste des clients pour ne garder que les clients originaux non bloqués.
        /// </summary>
        /// <param name="listeAFiltrer">Liste des clients à filtrer.</param>
        /// <param name="listeIdClientOriginauxNonBloques">Identifiants des clients originaux non bloqués.</param>
        /// <returns>Liste de ClientChoixEntrepriseV1</returns>
        public static List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> ObtenirListClientChoixEntrepriseOriginauxNonBloques(List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> listeAFiltrer
                                                                                                                                                    , List<Guid> listeIdClientOriginauxNonBloques)
        {
            // FindAll returns a new list in the order of listeAFiltrer, keeping a client only when
            // its Id is in listeIdClientOriginauxNonBloques. For clients A, B, C and ids {C, A},
            // the result is A, C. Each check is a linear Contains, so the cost grows with the
            // product of both list sizes. Duplicate clients are kept.
            return listeAFiltrer.FindAll(p => listeIdClientOriginauxNonBloques.Contains(p.Id));
        }
        #endregion

        #region ConvertirListeClientChoixEntrepriseV1EnListeClientCollaboratifV1
        /// <summary>
        /// Convertis une liste en ClientCollaboratif
        /// </summary>
        /// <param name="listeClientChoixEntrepriseV1"></param>
        /// <returns></returns>
        public static List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1> ConvertirListeClientChoixEntrepriseV1EnListeClientCollaboratifV1(List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> listeClientChoixEntrepriseV1)
        {
            // There is one output entry per input client, in the same order, and an empty input
            // gives an empty list.
            var listeClientCollaboratifV1 = new List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>();


            foreach (var clientChoixEntrepriseV1 in listeClientChoixEntrepriseV1)
            {
                // The client's Id becomes EntrepriseTiersId and its accounting file label becomes
                // LibelleClient; no other fields of the source are carried over.
                var clienCollabV1 = new Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1()
                {
                    EntrepriseTiersId = clientChoixEntrepriseV1.Id,
                    CodeClient = clientChoixEntrepriseV1.Code,
                    LibelleClient = clientChoixEntrepriseV1.LibelleDossierComptable
                };

                listeClientCollaboratifV1.Add(clienCollabV1);
            }

            return listeClientCollaboratifV1;
        }
        #endregion
    }

}
