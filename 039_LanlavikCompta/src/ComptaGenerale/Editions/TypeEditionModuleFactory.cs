/*
 * Picks the edition module that handles a given report type, obtains it through the parent
 * EditionModule's InstanceFor keyed by that module's Description, then writes the report type,
 * entry class and working context onto it inside a BeginEdit/EndEdit pair. Several report types
 * share one module class, so the module can only tell them apart through the TypeEdition value it
 * is given here. Report types that have no module, and any value the switch does not list, end in
 * an EnumException instead of a null return.
 */
using System;
using System.Windows;
using Lanlavik.Exceptions;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers;
using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
using Lanlavik.Compta.ComptaGenerale.Editions.Reglements;
using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Classe de type usine (Factory) gérant les éditions 
    /// </summary>
    internal static class TypeEditionModuleFactory
    {
        #region Méthodes internes

        /// <summary>
        /// Retourna l'interface pour l'édition demandée en fonction du type d'édition passé en paramètre
        /// </summary>
        /// <param name="editionModule">UIModuleBase parent du module à créer</param>
        /// <param name="typeEdition">Type de l'édition</param>
        /// <param name="classeEcriture">Classe de l'écriture pour la saisie des critères de l'édition</param>
        /// <returns>Interface pour l'édition demandée en fonction du type d'édition passé en paramètre</returns>
        internal static TypeEditionModuleBase GetTypeEditionModule(EditionModule editionModule, Enumerations.TypeEtat typeEdition, ClasseEcritureEtat classeEcriture, ContexteTravail contexteTravail)
        {
            // Starting at null is what the check after the switch relies on: any path through the
            // switch that assigns nothing leaves it null and triggers the exception.
            TypeEditionModuleBase typeEditionModule = null;

            // Each handled case makes exactly one InstanceFor call on the parent module, passing
            // the target module's own Description as the key.
            switch (typeEdition)
            {
                case Enumerations.TypeEtat.Balance:
                    typeEditionModule = editionModule.InstanceFor<BalanceAnalytiqueModule>(BalanceAnalytiqueModule.Description);
                    break;
                case Enumerations.TypeEtat.CompteExploitation:
                    typeEditionModule = editionModule.InstanceFor<CompteExploitationAnalytiqueModule>(CompteExploitationAnalytiqueModule.Description);
                    break;
                case Enumerations.TypeEtat.GrandLivreGeneral:
                    typeEditionModule = editionModule.InstanceFor<GrandLivreAnalytiqueModule>(GrandLivreAnalytiqueModule.Description);
                    break;
                // All five financial statement types map to the same EtatFinancierModule; which
                // statement is produced depends on the TypeEdition assigned further down.
                case Enumerations.TypeEtat.BilanDefinitif:
                case Enumerations.TypeEtat.BilanSimplifie:
                case Enumerations.TypeEtat.CompteDeResultat:
                case Enumerations.TypeEtat.GrandLivreFinancier:
                case Enumerations.TypeEtat.AnnexeFinanciereDynamique:
                    typeEditionModule = editionModule.InstanceFor<EtatFinancierModule>(EtatFinancierModule.Description);
                    break;
                case Enumerations.TypeEtat.TVADeclaration:
                    typeEditionModule = editionModule.InstanceFor<TVADeclarationModule>(TVADeclarationModule.Description);
                    break;
                case Enumerations.TypeEtat.TVAJournal:
                    typeEditionModule = editionModule.InstanceFor<TVAJournalModule>(TVAJournalModule.Description);
                    break;
                case Enumerations.TypeEtat.TVAAcompte:
                    typeEditionModule = editionModule.InstanceFor<TVAAcompteModule>(TVAAcompteModule.Description);
                    break;
                case Enumerations.TypeEtat.Reglements:
                    typeEditionModule = editionModule.InstanceFor <ReglementsModule>(ReglementsModule.Description);
                    break;
                case Enumerations.TypeEtat.BalanceGenerale:
                    typeEditionModule = editionModule.InstanceFor<BalanceModule>(BalanceModule.Description);
                    break;
                case Enumerations.TypeEtat.Journaux:
                    typeEditionModule = editionModule.InstanceFor<JournauxModule>(JournauxModule.Description);
                    break;
                case Enumerations.TypeEtat.GrandLivres:
                    typeEditionModule = editionModule.InstanceFor<GrandLivresModule>(GrandLivresModule.Description);
                    break;
                // Client and supplier alerts both use SuiviDesTiersModule; the TypeEdition written
                // below is the only thing that distinguishes the two.
                case Enumerations.TypeEtat.AlertesSuiviClients:
                    typeEditionModule = editionModule.InstanceFor<SuiviDesTiersModule>(SuiviDesTiersModule.Description);
                    break;
                case Enumerations.TypeEtat.AlertesSuiviFournisseurs:
                    typeEditionModule = editionModule.InstanceFor<SuiviDesTiersModule>(SuiviDesTiersModule.Description);
                    break;

                #region Etats non encore gérés dans la factory
                // These listed types fall straight to break without assigning a module, so they
                // behave exactly like unlisted values and reach the EnumException below;
                // supporting one means assigning a module in its case.
                case Enumerations.TypeEtat.BalancesAnalytiques:
                case Enumerations.TypeEtat.CumulCumAnTot:
                case Enumerations.TypeEtat.Controle:
                case Enumerations.TypeEtat.Echeancier:
                case Enumerations.TypeEtat.BalanceAgee:
                case Enumerations.TypeEtat.BalanceDesComptes:
                case Enumerations.TypeEtat.RelevesDesSoldes:
                case Enumerations.TypeEtat.ChequesATenir:
                case Enumerations.TypeEtat.Hyperplan:
                case Enumerations.TypeEtat.ControleDossier:
                case Enumerations.TypeEtat.AlertesStatistiquesClients:
                case Enumerations.TypeEtat.AlertesStatistiquesFournisseurs:
                    break;
                #endregion
            }

            // This catches both the unhandled cases and an InstanceFor call that yields null; for
            // example, passing Hyperplan leaves the variable null and the message names
            // 'Hyperplan'.
            if (typeEditionModule == null)
            {
                // The message is formatted with the current UI culture and includes the enum name
                // via ToString.
                throw new EnumException(String.Format(System.Globalization.CultureInfo.CurrentUICulture, "Aucune entité héritant de TypeEditionModule n'a été trouvée pour le type d'édition '{0}'.", typeEdition.ToString()));
            }

            // The owner is attached before the edit block opens, so the module already knows its
            // parent when the properties are written.
            typeEditionModule.InitializeModuleOwner(editionModule);
            // The three assignments are grouped between BeginEdit and EndEdit so they are applied
            // as one edit; an assignment moved outside this pair would no longer be part of it.
            typeEditionModule.BeginEdit();
            typeEditionModule.TypeEdition = typeEdition;
            typeEditionModule.ClasseEcriture = classeEcriture;
            typeEditionModule.ContexteTravail = contexteTravail;
            typeEditionModule.EndEdit();

            // The caller always receives a non-null module that already carries its owner, report
            // type, entry class and context.
            return typeEditionModule;
        }
        #endregion
    }
}
