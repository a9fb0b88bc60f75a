/*
 * Sets up the input constraints on the static property descriptors of the contract entry view, so
 * they apply to every instance rather than to one. First, amount, integer and decimal properties
 * are each passed to a ComptaViewHelper routine that sets it up as a positive value. Then each
 * text-like property gets a maximum length. Most limits come from ContratRules, CompteGeneralRules
 * and ComptaRules, and the contract account limit comes from the current dossier context.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Reflection;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <summary>
    /// Décrit une EntityView pour l'entité ContratSaisieVisuel
    /// </summary>
    public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
    {
        #region Rules

        /// <summary>
        /// Attribue les Rules dans l'ordre
        /// </summary>
        private static void InitialiserRulesSaisie()
        {
            // Montant positifs
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(MontantAmortissementProperty);
            // The financing-tab amount is a separate descriptor from MontantOrigineProperty, so it
            // needs its own call; any property left out of this list gets none of this setup.
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(MontantOrigineProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(MontantOrigineOngletFinancementProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(MontantRachatProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(MontantTVAProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(MontantValeurLocativeTaxeFonciereProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(PlafondAmortissementRetenuVPProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontantPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(AmortissementsAnterieursProperty);

            // NombrePeriodesProperty is set up twice: here through the integer helper, and again
            // further down with a MaxLength from ContratRules.
            ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif<ContratSaisieVisuel,ContratSaisieVisuelView>(NombrePeriodesProperty);

            ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(NombreAnneeAmortissementProperty);
            ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(NombreMoisAmortissementProperty);

            ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(NiveauCO2EmisProperty);

            // CoefficientSIGRetraite is the only property here that goes through the decimal
            // variant; every other numeric property in this method uses the integer one.
            ComptaViewHelper.Numerique.ParametrerPropertyDecimalPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(CoefficientSIGRetraiteProperty);

            ComptaViewHelper.Numerique.ParametrerPropertyEntierPositif<ContratSaisieVisuel, ContratSaisieVisuelView>(PuissanceFiscaleProperty);

            // Longueurs max
            CompteContratIdProperty.MaxLength = (int)ContextDossierCourantHelper.Instance.TailleNumeroCompte;            
            // The limits from here on come from fixed rule constants. The contract account limit
            // on the line above is different: it is read from the current dossier when this method
            // runs.
            LibelleProperty.MaxLength = ContratRules.LibelleLongueurMaxi;
            NumeroProperty.MaxLength = ContratRules.NumeroContratLongueurMaxi;
            NumeroOrdreProperty.MaxLength = ContratRules.NumeroOrdreLongueurMaxi;
            ImmatriculationProperty.MaxLength = ContratRules.ImmatriculationLongueurMaxi; ;            
            OrganismeLoueurProperty.MaxLength = ContratRules.OrganismeLoueurLongueurMaxi;
            EtablissementProperty.MaxLength = ContratRules.EtablissementLongueurMaxi; ;
            GroupeProperty.MaxLength = ContratRules.GroupeLongueurMaxi;
            NombrePeriodesProperty.MaxLength = ContratRules.NombrePeriodesLongueurMaxi;
            // The comment field uses the general accounting text limit, which is cast to int just
            // like TailleNumeroCompte above.
            CommentaireProperty.MaxLength = (int)ComptaRules.ChampTexteLongueurMaximale;
            // The fixed-asset and supplier account numbers both use the general account number
            // maximum from CompteGeneralRules, not the per-dossier account size used for
            // CompteContratIdProperty.
            CompteImmobilisationProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            NumeroCompteFournisseurProperty.MaxLength = CompteGeneralRules.NumeroLongueurMaximale;
            TypeCarrosserieProperty.MaxLength = ContratRules.TypeCarrosserieLongueurMaxi;            
            MarqueProperty.MaxLength = ContratRules.MarqueLongueurMaxi;
            GenreProperty.MaxLength = ContratRules.GenreLongueurMaxi;            
            DenominationCommercialeProperty.MaxLength = ContratRules.DesignationCommercialeLongueurMaxi;
        }

        #endregion
    }

};
#pragma warning restore 1591
