/*
 * Declares two handler signatures, each receiving the IUndoRedoAction involved.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RLD
{
    public delegate void UndoEndHandler(IUndoRedoAction action);
    public delegate void UndoStartHandler(IUndoRedoAction action);
}
