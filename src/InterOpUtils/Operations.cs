namespace Intuit.FenriVex.UI.InterOpUtils
{
  /// <summary>
  /// Gives access to the operations manager in use.
  /// </summary>
  public static class Operations
  {
    private static IOperationsManager s_Manager;

    #region Properties

    /// <summary>
    /// Current operations manager; a DefaultOperationsManager is created on first use if none was set.
    /// </summary>
    public static IOperationsManager Manager
    {
      get
      {
        if (s_Manager == null)
        {
          s_Manager = new DefaultOperationsManager();
        }
        return s_Manager;
      }
      // Assigning null is allowed; the next read of Manager then creates a fresh
      // DefaultOperationsManager.
      set { s_Manager = value; }
    }
    #endregion Properties
  }
}
