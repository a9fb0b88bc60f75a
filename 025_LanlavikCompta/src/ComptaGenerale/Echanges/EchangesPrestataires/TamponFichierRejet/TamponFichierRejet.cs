/*
 * Holds a buffered rejection file under an Id, with its name, creation date and content as a
 * stream.
 */
using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet
{
  public class TamponFichierRejet
  {
    public Guid Id { get; set; }

    public string NomFichier { get; set; }

    public DateTime DateCreation { get; set; }

    public System.IO.Stream Contenu { get; set; }
  }
}
