/// <summary>Language of the action-preview picture board (0 English as in the language command 150).</summary>
public enum LanguageType
{
    ENGLISH = 0,
    CHINESE = 1
}
