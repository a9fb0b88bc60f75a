/*
 * Validates parts of a company record being edited and wires property-change events for its
 * sub-views. The bank-account check runs for each edited account: it reports only when the shared
 * rule finds a duplicate in the company's account list and the edited account's four identifying
 * fields also match entries in that list. The module-level check counts principal and head-office
 * establishments and merges the rule results into the validation result, with a blocking flag that
 * is true only for TypeNoeudArbM nodes. Two wiring methods attach handlers to property descriptors
 * reached through the view types; every address handler leads to the same establishment
 * correspondence-address update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Microsoft.Win32;
using System.ServiceModel;
using IMessageContract = System.Runtime.Serialization.IExtensibleDataObject;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        #region Validationcomptes bancaires
		
        /// <summary>
        /// Property-validation callback for one bank account view: the whole list is tested first,
        /// then the edited account is matched against it field by field, and nothing is reported
        /// unless both tests pass.
        /// </summary>
        private void ExisteDoublonCoordonneesBancaires(EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CompteBancaireView<CoordonneeBancaire>> e)
        {
            // The cast to CompteBancaire lets the shared rule scan the company's full account
            // list; ToList builds a new list for that scan.
            List<CompteBancaire> coordonneesBancaires = base.UpdatingEntity.CurrentItem.ReferencesBancaires.ListeCoordonneeBancaire.Cast<CompteBancaire>().ToList();
            // Both conditions are needed: the rule says a duplicate exists somewhere, and the
            // filter ties it to this account. Example: if the list holds this account and one copy
            // with the same CodeBanque, Iban, NumeroCompte and CodeGuichet, FindAll returns both
            // entries and HasMoreOneElement is applied to that pair.
            if (CompteBancaireRules.ExisteDoublonCompteBancaire(coordonneesBancaires)
	             && base.UpdatingEntity.CurrentItem.ReferencesBancaires.ListeCoordonneeBancaire.FindAll(coordonnee =>
		               coordonnee.CodeBanque == e.EntityView.CodeBanque
		               && coordonnee.Iban == e.EntityView.Iban
	                   && coordonnee.NumeroCompte == e.EntityView.NumeroCompte
	                   && coordonnee.CodeGuichet == e.EntityView.CodeGuichet
		                 ).HasMoreOneElement())
            {
                // The same error key is attached to each of the four compared fields, so every
                // part of the duplicated identity is marked, not just the bank code.
                CheckBusinessError(() => e.EntityView.CodeBanque, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                    "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CreationDoublonCoordonneeBancaire");
                CheckBusinessError(() => e.EntityView.Iban, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                    "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CreationDoublonCoordonneeBancaire");
                CheckBusinessError(() => e.EntityView.NumeroCompte, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                    "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CreationDoublonCoordonneeBancaire");
                CheckBusinessError(() => e.EntityView.CodeGuichet, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                    "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CreationDoublonCoordonneeBancaire");
                // Besides the field errors, a trace goes to the collaborative exchange rules with
                // a localized label and a text built from the four compared values; it is added on
                // each validation pass that finds the duplicate.
                EchangesCollaboratifRules.AjouterTraceDoublonCompteBancaire(
                    "SaisieFicheEntreprise",
                    ApplicationResources.Instance.GetString("Common.Performances.Performance.CoordoneesBancaireCompteDoublon"),
                    "CodeBanque: " + e.EntityView.CodeBanque +
                    " Iban: " + e.EntityView.Iban +
                    " Numero de Compte: " + e.EntityView.NumeroCompte +
                    " Code guichet: " + e.EntityView.CodeGuichet);
            }
        }



        #endregion

        /// <summary>
        /// Méthode de validation du module.
        /// </summary>
        private void SaisieFicheEntrepriseModuleInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ItemOfEntity<EntrepriseUI>, SaisieFicheEntrepriseModule> e)
        {
            // The node is read from the sender module, not from this instance.
            NoeudArbreFicheEntreprise currentNoeud = ((SaisieFicheEntrepriseModule)sender).NoeudCourant;
            // Establishment counts are checked when no node is selected or the node type is
            // TypeNoeudArbM or ENTE; any other node type skips the check entirely.
            if (currentNoeud == null ||
                object.Equals(currentNoeud.TypeNoeudArbre, TypeNoeudArbreFicheEntreprise.TypeNoeudArbM) ||
                object.Equals(currentNoeud.TypeNoeudArbre, TypeNoeudArbreFicheEntreprise.ENTE))
            {
                // The blocking flag is true only for TypeNoeudArbM; a null node or an ENTE node
                // still runs the checks but with the flag false, which is why the null test is
                // repeated here.
                var isTypeNoeudTypeNoeudArbM = currentNoeud != null && object.Equals(currentNoeud.TypeNoeudArbre, TypeNoeudArbreFicheEntreprise.TypeNoeudArbM);
                // The establishment list and the company type both come from the item being
                // edited; the returned result is merged into the event's result.
                e.BusinessResult.Merge(ValiderEtablissements(
                    e.EntityView.CurrentItem.ListeEtablissement, e.EntityView.CurrentItem.Identification.TypeEntreprise,
                    isTypeNoeudTypeNoeudArbM));
            }
        }

        /// <summary>
        /// Valide le nombre des etablisement principal et etablis sieg social
        /// </summary>
        /// <param name="listeEtablissement">listeEtablissement des etablissements</param>
        /// <param name="typeDenomination">Type entreprise</param>
        /// <param name="estBloquant">Indique si la règle est bloquante</param>
        private static BusinessResult ValiderEtablissements(ListView<EtablissementEntrepriseUIView> listeEtablissement, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination typeDenomination, bool estBloquant)
        {
            BusinessResult businessResult = new BusinessResult();

            // Private persons (Particulier) skip the count checks. A null list also skips them,
            // so an empty result is returned and no error is raised.
            if (!object.Equals(typeDenomination, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination.Particulier) && listeEtablissement != null)
            {

                // A nullable flag counts only when it has a value and that value is true; null and
                // false both count as zero. Example: three establishments with EstPrincipal true,
                // null and false give a count of 1.
                int nbEtablissmentPrincipauxException = listeEtablissement.Count((EtablissementEntrepriseUIView etab) => etab.EstPrincipal.HasValue && etab.EstPrincipal.Value);

                int nbEtablissmentSiegeSocialException = listeEtablissement.Count((EtablissementEntrepriseUIView etab) => etab.EstSiegeSocial.HasValue && etab.EstSiegeSocial.Value);

                // Both counts go to the shared rules with the same blocking flag; the allowed
                // number of each kind is decided there, not in this method.
                BusinessResult businessResultEtablissement1 = FicheEntrepriseRules.VerifierNombreEtablissementPrincipal(nbEtablissmentPrincipauxException, estBloquant);

                BusinessResult businessResultEtablissement2 = FicheEntrepriseRules.VerifierNombreEtablissementSiegeSocial(nbEtablissmentSiegeSocialException, estBloquant);

                // Both results are merged so the caller receives the principal and head-office
                // findings together in one result.
                businessResult.Merge(businessResultEtablissement1);
                businessResult.Merge(businessResultEtablissement2);
            }

            return businessResult;
        }

        #region Association des events

        /// <summary>
        /// Handlers are attached to descriptors reached through the view type rather than through
        /// an instance; calling this method again attaches each handler again, so one change would
        /// then run the update once per subscription.
        /// </summary>
        private void AdresseAssocieView()
        {
            ((UpdatablePropertyDescriptor<AssocieAdresseUI, AssocieAdresseUIView, string>)AssocieAdresseUIView.RueProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string>>(this.RueProperty_Changed);
            ((UpdatablePropertyDescriptor<AssocieAdresseUI, AssocieAdresseUIView, string>)AssocieAdresseUIView.VilleProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string>>(this.VilleProperty_Changed);
            ((UpdatablePropertyDescriptor<AssocieAdresseUI, AssocieAdresseUIView, string>)AssocieAdresseUIView.CodePostalProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string>>(this.CodePostalAssocieProperty_Changed);
            ((UpdatablePropertyDescriptor<AssocieAdresseUI, AssocieAdresseUIView, string>)AssocieAdresseUIView.ComplementProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string>>(this.ComplementAssocieProperty_Changed);
            ((UpdatablePropertyDescriptor<AssocieAdresseUI, AssocieAdresseUIView, string>)AssocieAdresseUIView.PaysCodeIsoProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string>>(this.PaysCodeIsoProperty_Changed);
        }

        /// <summary>
        /// The country, complement, postal code, city and street handlers all do the same work and
        /// ignore their arguments: any change to the associate's address refreshes the
        /// establishment correspondence address.
        /// </summary>
        private void PaysCodeIsoProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string> e)
        {
            MiseAJourAdresseCorrespondanceEtablissement();
        }

        private void ComplementAssocieProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string> e)
        {
            MiseAJourAdresseCorrespondanceEtablissement();
        }

        private void CodePostalAssocieProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string> e)
        {
            MiseAJourAdresseCorrespondanceEtablissement();
        }

        private void VilleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string> e)
        {
            MiseAJourAdresseCorrespondanceEtablissement();
        }

        private void RueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string> e)
        {
            MiseAJourAdresseCorrespondanceEtablissement();
        }

        /// <summary>
        /// Attaches change handlers for CodeNic, CodeApe2, LibelleActivite and Siret to descriptors
        /// reached through the registration view type; as with the address wiring, each call adds
        /// another subscription to each descriptor.
        /// </summary>
        private void ImmatriculationEntrepriseView()
        {
            ((UpdatablePropertyDescriptor<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>)ImmatriculationEntrepriseUIView.CodeNicProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>>(this.CodeNicProperty_Changed);
            ((UpdatablePropertyDescriptor<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>)ImmatriculationEntrepriseUIView.CodeApe2Property).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>>(this.CodeApe2Property_Changed);
            ((UpdatablePropertyDescriptor<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>)ImmatriculationEntrepriseUIView.LibelleActiviteProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>>(this.LibelleActiviteProperty_Changed);
            ((UpdatablePropertyDescriptor<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>)ImmatriculationEntrepriseUIView.SiretProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string>>(this.SiretProperty_Changed);
        }

        #endregion
    }
}
