/*
 * Client-side form of FournisseurAccesGEFBase. Its single override builds a
 * FournisseurDonneesInterpreteurParamGedClient from idDossier, idExercice and
 * ApplicationHelper.ModeFonctionnement, and the constructor only passes the GED settings provider
 * on to the base.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GEF;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public class FournisseurAccesGEFClient : FournisseurAccesGEFBase
    {
        protected override IFournisseurDonneesInterpreteurParamGed DonnerFournisseurDonneesInterpreteurParamGed(Guid idDossier, Guid idExercice)
        {
			return new FournisseurDonneesInterpreteurParamGedClient(idDossier, idExercice, ApplicationHelper.ModeFonctionnement);
        }


		public FournisseurAccesGEFClient(IFournisseurParametrageGED fournisseurParametrageGED) : base(fournisseurParametrageGED)
        {
		}
    }
}
