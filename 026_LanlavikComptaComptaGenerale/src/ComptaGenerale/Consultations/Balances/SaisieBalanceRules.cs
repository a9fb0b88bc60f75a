using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieBalances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;

public static class SaisieBalanceRules
{
    #region METHODES PUBLIQUES
    /// <summary>
    /// Si la préremplission est activée, la case pour saisir Quantité 1 est cochable
    /// </summary>
    /// <param name="saisieQuantites">Préremplissage activé</param>
    public static bool EstAutoriseQuantite1(bool saisieQuantites)
    {
        return saisieQuantites;
    }

    /// <summary>
    /// Si la préremplission est activée, la case pour saisir Quantité 2 est cochable
    /// </summary>
    /// <param name="saisieQuantites">Préremplissage activé</param>
    public static bool EstAutoriseQuantite2(bool saisieQuantites)
    {
        return saisieQuantites;
    }

    /// <summary>
    /// Si la préremplission est activée et si le compte a les deux quantités d'activées,
    /// les deux cases de saisies de quantités sont cochées par défaut.
    /// </summary>
    /// <param name="estBalancePreRemplie">Préremplissage activé</param>
    /// <param name="compteContientQuantite">Le compte a les deux quantités activées</param>
    public static bool ValeurParDefautSaisieQuantite(bool estBalancePreRemplie, bool compteContientQuantite)
    {
        return estBalancePreRemplie && compteContientQuantite;
    }

    /// <summary>
    /// Détermine le signe des quantités en fonction des cumuls.
    /// </summary>
    /// <param name="numeroCompte">Le numéro de compte du mouvement.</param>
    /// <param name="cumulCredit">Le cumul créditeur.</param>
    /// <param name="cumulDebit">Le cumul débiteur.</param>
    /// <param name="intervalleCompte112">Le compte 112</param>
    /// <param name="intervalleCompte113">Le compte 113</param>
    /// <param name="quantite1">Quantité 1.</param>
    /// <param name="quantite2">Quantité 2.</param>
    /// <param name="qte1Sortie">Quantité 1 en sortie.</param>
    /// <param name="qte2Sortie">Quantité 2 en sortie.</param>
    public static void MajSigneQuantiteLigneSaisieBal(string numeroCompte, decimal cumulCredit, decimal cumulDebit, IntervalleCompte intervalleCompte112, IntervalleCompte intervalleCompte113, decimal quantite1, decimal quantite2, out decimal qte1Sortie, out decimal qte2Sortie)
	{
		// The interval codes are checked so that 112 and 113 cannot be passed the wrong way round.
		if (string.IsNullOrEmpty(numeroCompte)) { throw new ArgumentException("compte is null or empty"); }
		if (intervalleCompte112 == null || intervalleCompte112.Code != 112)
		{
			throw new ArgumentException("compteintervalleCompte112 is empty or invalid");
		}
		if (intervalleCompte113 == null || intervalleCompte113.Code != 113)
		{
			throw new ArgumentException("compteintervalleCompte113 is empty or invalid");
		}
		qte1Sortie = quantite1;
		qte2Sortie = quantite2;

		bool estDansInterCompte112Presence = IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompte112);
		bool estDansInterCompte113Presence = IntervalleRules.EstDansIntervalle(numeroCompte, intervalleCompte113);

		// Accounts in interval 112, or in neither interval, get negative quantities when debit is
		// larger; accounts in 113 get negative quantities when credit is larger.
		if ((estDansInterCompte112Presence == false && estDansInterCompte113Presence == false)
			|| estDansInterCompte112Presence == true)
		{
			if (cumulDebit > cumulCredit)
			{
				qte1Sortie = qte1Sortie * -1;
				qte2Sortie = qte2Sortie * -1;
			}
		}

		// An account in both intervals passes both tests, but only one can flip since debit and
		// credit cannot each be larger.
		if (estDansInterCompte113Presence == true && cumulCredit > cumulDebit)
		{
			qte1Sortie = qte1Sortie * -1;
			qte2Sortie = qte2Sortie * -1;
		}

		// A negative total flips the sign once more, undoing or adding to the earlier flip.
		// Example: 112 account, debit 50, credit -10, quantity 4 gives -4 then 4.
		if (cumulCredit < 0 || cumulDebit < 0)
		{
			qte1Sortie = qte1Sortie * -1;
			qte2Sortie = qte2Sortie * -1;
		}
	}

	/// <summary>
	/// Renvoi les nouvelles versions des quantités de la ligne de balance à partir des montants renseignés dans les premières lignes
	/// </summary>
	/// <param name="cumulDebit">cumul débit de la ligne de base</param>
	/// <param name="cumulCredit">cumul crédit de la ligne de base</param>
	/// <param name="quantite1">la quantité 1 de la ligne</param>
	/// <param name="quantite2">la quantité 2 de la ligne</param>
	/// <param name="cumulQte1Debit">la quantité 1 débit de la ligne</param>
	/// <param name="cumulQte1Credit">la quantité 1 crédit de la ligne</param>
	/// <param name="cumulQte2Debit">la quantité 2 débit de la ligne</param>
	/// <param name="cumulQte2Credit">la quantité 2 crédit de la ligne</param>
	public static void MajQtesBalParSaisieBal(decimal cumulDebit, decimal cumulCredit,
		decimal quantite1, decimal quantite2, out decimal cumulQte1Debit,
		out decimal cumulQte1Credit, out decimal cumulQte2Debit, out decimal cumulQte2Credit)
	{
		// All four outputs start at zero so the side not chosen is always zero.
		cumulQte1Debit = 0;
		cumulQte1Credit = 0;
		cumulQte2Debit = 0;
		cumulQte2Credit = 0;

		// Si le cumul débiteur est supérieur au cumul créditeur, on affecte les qtés au débit
		if (cumulDebit > cumulCredit)
		{
			cumulQte1Debit = quantite1;
			cumulQte2Debit = quantite2;
		}
		else
		{
			// sinon, on affecte les qtés au crédit
			cumulQte1Credit = quantite1;
			cumulQte2Credit = quantite2;
		}
	}

	/// <summary>
	/// Converter la liste ligne balance en flux
	/// </summary>
	/// <param name="listeLigneBalance">Liste ligne balance</param>
	/// <returns>Retourne le flux avec la liste ligne balance sous forme xml</returns>
	public static StreamResponse ConvertirListeLigneBalanceEnStreamResponse(List<Balance> listeLigneBalance)
	{
		StreamResponse flux = new StreamResponse();
		// The stream stays open and owned by the response so the caller can read it.
		flux.Stream = new MemoryStream();

		ContenuBalanceSituation contenu = new ContenuBalanceSituation();
		contenu.ListeBalance = listeLigneBalance;


		DataContractSerializer dataSerialize = new DataContractSerializer(typeof(ContenuBalanceSituation));
		dataSerialize.WriteObject(flux.Stream, contenu);

		// Rewinds after writing; without this the reader would start at the end and find nothing.
		flux.Stream.Position = 0;

		return flux;
	}

	/// <summary>
	/// Convertir le flux contenant la liste ligne balance en liste ligne balance
	/// </summary>
	/// <param name="flux">Le flux contenant la liste lignes balance</param>
	/// <returns>La liste ligne balance </returns>
	public static List<Balance>? ConvertirFluxEnListeLigneBalance(Stream flux)
	{
		// Expects data written by the serializer for ContenuBalanceSituation, as the two writing
		// methods here do; the stream is read from its current position.
		List<Balance>? listeLigneBalance = null;

		DataContractSerializer dataDeserialize = new DataContractSerializer(typeof(ContenuBalanceSituation));
		ContenuBalanceSituation contenu = (ContenuBalanceSituation)dataDeserialize.ReadObject(flux);

		if (contenu != null)
		{
			listeLigneBalance = contenu.ListeBalance;
		}
		return listeLigneBalance;
	}

	/// <summary>
	/// Création de l'objet EnregBalanceSituationStreamParameter
	/// </summary>
	/// <param name="dossierId">Identifiant de dossier</param>
	/// <param name="periodeId">Identifiant de la période</param>
	/// <param name="listeLigneBalance">Liste des lignes de balance à insert</param>
	/// <returns>L'objet paramétrant EnregBalanceSituationStreamParameter</returns>
	public static EnregBalanceSituationStreamParameter CreerEnregBalanceSituationStreamParameter(Guid dossierId, Guid periodeId, List<Balance>? listeLigneBalance)
	{
		// The list may be null and is serialized as given.
		EnregBalanceSituationStreamParameter enregBalanceSituationStreamParameter = new EnregBalanceSituationStreamParameter();
		enregBalanceSituationStreamParameter.DossierId = dossierId;
		enregBalanceSituationStreamParameter.PeriodeId = periodeId;

		ContenuBalanceSituation contenu = new ContenuBalanceSituation();
		contenu.ListeBalance = listeLigneBalance;

		DataContractSerializer dataSerialize = new DataContractSerializer(typeof(ContenuBalanceSituation));
		enregBalanceSituationStreamParameter.InStream = new MemoryStream();
		dataSerialize.WriteObject(enregBalanceSituationStreamParameter.InStream, contenu);

		// Rewound so the receiver reads the content from the start.
		enregBalanceSituationStreamParameter.InStream.Position = 0;
		return enregBalanceSituationStreamParameter;
	} 
	#endregion METHODES PUBLIQUES
}
