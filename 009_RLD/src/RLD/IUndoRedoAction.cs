namespace RLD
{
    /// <summary>An action that can be undone and redone (parameter type of the undo delegates).</summary>
    public interface IUndoRedoAction
    {
    }
}
