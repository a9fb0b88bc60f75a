namespace Lanlavik.Windows.Data
{
  using Lanlavik.Data.MetaData;


  /// <summary>
  /// This custom module options class allows to defines some behavior that will applies for all
  /// modules.
  /// </summary>
  public class UICustomModuleOptions : UIModuleBaseOptions
  {
    #region Fields

    /// <summary>
    /// Set once by the static constructor; the protected constructor keeps other code from creating
    /// further instances except through subclasses.
    /// </summary>
    private static readonly UICustomModuleOptions _instance;

    #endregion

    #region Constructor

    /// <summary>
    /// The protected contructor to enforce the singleton usage.
    /// </summary>
    protected UICustomModuleOptions()
      : base()
    {
    }

    /// <summary>
    /// Initializes the <see cref="UICustomModuleOptions"/> class.
    /// </summary>
    static UICustomModuleOptions()
    {
      // The static constructor runs only once per type, so this null check never finds the field
      // already set.
      if (_instance == null)
      {
        _instance = new UICustomModuleOptions();
      }
    }
    #endregion
  }
}
