/// <summary>
/// Numbers three languages by declaration order: 0 English, 1 Russian, 2 Kazakh.
/// </summary>
public enum languages
{
    English,
    Russian,
    Kazakh
}
