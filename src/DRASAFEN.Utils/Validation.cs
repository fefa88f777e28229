namespace DRASAFEN.Utils
{
  public static class Validation
  {
    /// <summary>
    /// True when the text is a 32-bit integer; false for null.
    /// </summary>
    public static bool isInt32(string value)
    {
      int result;
      return int.TryParse(value, out result);
    }
  }
}
