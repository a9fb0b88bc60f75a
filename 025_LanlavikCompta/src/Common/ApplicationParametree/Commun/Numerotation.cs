namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
  /// <summary>
  /// Informations concernant la version du paramétrage
  /// </summary>
  public class Numerotation
  {
    /// <summary>
    /// Numéro de majeur
    /// </summary>
    public int NumeroMajeur
    {
      // Plain ints that default to 0. The class has no DataContract, so it is not part of the WCF
      // data contracts.
      get;
      set;
    }

    /// <summary>
    /// Numéro d'intermediaire
    /// </summary>
    public int NumeroIntermediaire
    {
      get;
      set;
    }

    /// <summary>
    /// Numéro de révision
    /// </summary>
    public int NumeroRevision
    {
      get;
      set;
    }

  }
}
