using System;
using System.Windows;

using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    /// <summary>
	/// <para>Représente un module mettant en relation le modèle EntrepriseUI avec la vue EntrepriseUIView.</para>
    /// </summary>
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        #region Fonctions Evènement(s)
        /// <summary>
        /// <para>Traitement local de l'événement Changing de la propriété "NombrePartsActionProperty".</para>
        /// </summary>
        private void NombrePartsActionProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> e)
        {
            var infosJuridiques = CurrentItem.InfosJuridiques;
            // Lifted comparison on nullable decimals: if the proposed value, the legal infos, the
            // fiscal-year data or the share total is null, the comparison is false and the else
            // branch runs, so a missing total never raises the over-total error.
            if (e.ProposedValue > infosJuridiques?.JuridiqueExo?.CapitalFinExoNbParts)
            {
                // CheckBusinessError is called on the entity view, while the percentage check
                // below adds to e.BusinessResult; the two errors travel by different routes, and
                // the 100 % check is only reached when the share count itself is within the total.
                e.EntityView.CheckBusinessError(() => e.EntityView.NombrePartsAction, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.NbPartsDetenuesSuperieurNbVoixPartsTotales");
            }
            else
            {
                // Same percentage that the Changed handler stores in PourcDetDirectPartAction,
                // computed here from the proposed value so the check runs before the value is
                // accepted.
                decimal? totalPourc = FicheEntrepriseRules.CalculerPourcentage(e.ProposedValue, infosJuridiques?.JuridiqueExo?.CapitalFinExoNbParts);
                // A negative percentage is not rejected here; only a sum of the indirect holding
                // and this direct percentage above 100 adds an error, and when either is null no
                // check is made.
                if (totalPourc != null && e.EntityView.PourcDetIndirect != null && FicheEntrepriseRules.EstSommeSuperieureA100((decimal)e.EntityView.PourcDetIndirect, (decimal)totalPourc))
                    e.BusinessResult.AddError(() => e.EntityView.NombrePartsAction, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.PourcentageDetentionAssocieSuperieur100");
            }
        }//NombrePartsActionProperty_Changing()

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "NombrePartsActionProperty".</para>
        /// </summary>
        private void NombrePartsActionProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> e)
        {
            var infosJuridiques = CurrentItem.InfosJuridiques;
            // Recomputed on every change, so a null count or a missing total flows straight into
            // the stored percentage.
            e.EntityView.PourcDetDirectPartAction = FicheEntrepriseRules.CalculerPourcentage(e.CurrentValue, infosJuridiques?.JuridiqueExo?.CapitalFinExoNbParts);
            var nbParts = e.EntityView.NombrePartsNuePropriete;
            // Both the total held and the bare-ownership shares must be present; otherwise the
            // full-ownership percentage is cleared instead of keeping a value computed from older
            // counts.
            if (nbParts != null && e.CurrentValue != null)
                e.EntityView.PourcDirectPleinePropriete = FicheEntrepriseRules.CalculerPourcentagePropriete(e.CurrentValue - e.EntityView.NombrePartsNuePropriete, infosJuridiques?.JuridiqueExo?.CapitalFinExoNbParts, infosJuridiques?.EstPartsSocialesDemembrees ?? false);
            else
                e.EntityView.PourcDirectPleinePropriete = null;
        }//NombrePartsActionProperty_Changed()

        /// <summary>
        /// <para>Traitement local de l'événement Changing de la propriété "NombreDroitsVoteProperty".</para>
        /// </summary>
        private void NombreDroitsVoteProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> e)
        {
            var infosJuridiques = CurrentItem.InfosJuridiques;
            // Same nullable rule as for shares: a missing vote total means no error is raised.
            // Unlike shares, there is no 100 % check combining direct and indirect holdings for
            // votes.
            if (e.ProposedValue > infosJuridiques?.JuridiqueExo?.CapitalFinExoNbVotes)
                e.EntityView.CheckBusinessError(() => e.EntityView.NombreDroitsVote, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.NbVoixDetenuesSuperieurNbVoixTotales");
        }//NombreDroitsVoteProperty_Changing()

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "NombreDroitsVoteProperty".</para>
        /// </summary>
        private void NombreDroitsVoteProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<AssocieJuridiqueUI, AssocieJuridiqueUIView, decimal?> e)
        {
            // Vote percentage is taken against the vote total, not the share total, so shares and
            // votes can give different percentages for the same partner.
            e.EntityView.PourcDetDirectDroitVote = FicheEntrepriseRules.CalculerPourcentage(e.CurrentValue, CurrentItem.InfosJuridiques?.JuridiqueExo?.CapitalFinExoNbVotes);
        }//NombreDroitsVoteProperty_Changed()


        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "LibelleActiviteProperty".</para>
        /// </summary>
        private void LibelleActiviteProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {            
            // Each identification, registration and contact field change refreshes the head-office
            // establishments, so that their copy of these details follows the company record as it
            // is edited.
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//LibelleActiviteProperty_Changed()

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "CodeApe2Property".</para>
        /// </summary>
        private void CodeApe2Property_Changed(Object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//CodeApe2Property_Changed()

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "CodeNicProperty".</para>
        /// </summary>
        private void CodeNicProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//CodeNicProperty_Changed()

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "SiretProperty".</para>
        /// </summary>
        private void SiretProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<ImmatriculationEntrepriseUI, ImmatriculationEntrepriseUIView, string> e)
        {
            // Establishments are refreshed before the platform record is updated; the two are
            // written independently from the same new value.
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);

            // Edition de la propriété PlateformeInfosEntreprise
            CurrentItem.PlateformeInfosEntreprise.BeginEdit();
            CurrentItem.PlateformeInfosEntreprise.Siret = e.CurrentValue;
            CurrentItem.PlateformeInfosEntreprise.EndEdit();
        }//SiretProperty_Changed()

        /// <summary>
        /// <para>Traitement local de l'evenement Changed de la propriété SiteWebProperty.</para>
        /// </summary>
        private void SiteWebProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<Coordonnees, CoordonneesView, string> e)
        {            
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//SiteWebProperty_Changed

        /// <summary>
        /// <para>Traitement local de l'evenement Changed de la propriété TelephoneFaxProperty.</para>
        /// </summary>
        private void TelephoneFaxProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<Coordonnees, CoordonneesView, string> e)
        {            
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//TelephoneFaxProperty_Changed
        
        /// <summary>
        /// <para>Traitement local de l'evenement Changed de la propriété TelephoneFixeProperty.</para>
        /// </summary>
        private void TelephoneFixeProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<Coordonnees, CoordonneesView, string> e)
        {            
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//TelephoneFixeProperty_Changed
        
        /// <summary>
        /// <para>Traitement local de l'evenement Changed de la propriété TelephonePortableProperty.</para>
        /// </summary>
        private void TelephonePortableProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<Coordonnees, CoordonneesView, string> e)
        {            
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//TelephonePortableProperty_Changed

        /// <summary>
        /// <para>Traitement local de l'evenement Changed de la propriété EmailProperty.</para>
        /// </summary>
        private void EmailProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<Coordonnees, CoordonneesView, string> e)
        {            
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//EmailProperty_Changed

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "PrenomProperty".</para>
        /// </summary>
        private void PrenomProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, string> e)
        {
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//PrenomProperty_Changed()

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "NomProperty".</para>
        /// </summary>
        private void NomProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, string> e)
        {
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//NomProperty_Changed()

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "NomCommercialProperty".</para>
        /// </summary>
        private void NomCommercialProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, string> e)
        {
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//NomCommercialProperty_Changed()

        /// <summary>
        /// <para>Traitement local de l'événement Changed de la propriété "DenominationProperty".</para>
        /// </summary>
        private void DenominationProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<IdentificationEntrepriseUI, IdentificationEntrepriseUIView, string> e)
        {
            MettreAJourEtablissementsSiegesSociaux(e.EntityView);
        }//DenominationProperty_Changed()
        #endregion Fin des fonctions modules Evènement(s)
    }//Fin du module
}//Fin du namespace
