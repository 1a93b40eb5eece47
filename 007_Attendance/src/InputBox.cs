/// <summary>
/// Delegate taking one string named errorMessage and returning a string.
/// </summary>
public delegate string InputBoxValidation(string errorMessage);
