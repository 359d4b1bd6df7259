/*
 * Distinguishes the two history operations, undo and redo, as enum values.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RLD
{
    public enum UndoRedoOpType
    {
        Undo,
        Redo
    }
}
