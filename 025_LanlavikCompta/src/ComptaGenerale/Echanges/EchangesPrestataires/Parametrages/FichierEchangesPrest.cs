using System;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
	/// <summary>
	/// Cette classe correspond au résultat de la lecture d'un fichier échange prestataire.
	/// </summary>
	public class FichierEchangesPrest
	{
    /// <summary>
    /// One file found during a scan; Traiter and Supprimer record what to do with it.
    /// </summary>
    public String CheminFichier { get; set; }

    public DateTime DtCreation { get; set; }

    public Boolean Traiter { get; set; }

    public Boolean Supprimer { get; set; }
	}
}
