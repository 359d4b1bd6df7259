/// <summary>Which picture the action-preview board shows.</summary>
public enum PictureIndex
{
    NONE = 0,
    PURPOSE = 1,
    SOLUTION = 2
}
