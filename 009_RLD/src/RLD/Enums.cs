/*
 * Declares the named option sets for scene gizmos, physics, raycasting, selection boxes, 2D and 3D
 * shapes and gizmo settings.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RLD
{
    public enum SceneGizmoScreenCorner
    {
        TopLeft,
        TopRight,
        BottomRight,
        BottomLeft
    }

    public enum ScenePhysicsMode
    {
        /// <summary>
        /// Starting at 1 makes RLD equal 2 and leaves 0 unnamed, so a default or uninitialized
        /// value of this type matches neither member.
        /// </summary>
        UnityColliders = 1,
        RLD
    }

    public enum SceneRaycastPrecision
    {
        BestFit,
        Box
    }

    public enum SelectionBoxBorderStyle
    {
        FullWire,
        WireCorners
    }

    public enum SelectionBoxRenderMode
    {
        PerObject,
        FromParentToBottom,
        SelectionVolume
    }

    public enum Shape2DBorderDirection
    {
        Inward,
        Outward
    }

    public enum Shape2DBorderType
    {
        Thin,
        Thick
    }

    public enum Shape2DExtentPoint
    {
        Left,
        Top,
        Right,
        Bottom
    }

    public enum Shape2DPtContainMode
    {
        InsideArea,
        OnBorder
    }

    public enum Shape3DRaycastMode
    {
        Solid,
        Wire
    }

    public enum SphereRightUpExtent
    {
        Left,
        Up,
        Right,
        Down
    }

    public enum TorusExtent
    {
        Left,
        Forward,
        Right,
        Back
    }

    public enum TransformAxis
    {
        /// <summary>
        /// Each axis lists positive then negative, so even values are positive, odd values
        /// negative, and value / 2 gives 0, 1, 2 for X, Y, Z; for example NegativeY is 3, and 3 / 2
        /// = 1.
        /// </summary>
        PositiveX,
        NegativeX,
        PositiveY,
        NegativeY,
        PositiveZ,
        NegativeZ
    }

    public enum TriangularPrismCorner
    {
        BaseLeft,
        BaseRight,
        BaseForward,
        TopLeft,
        TopForward,
        TopRight
    }

    public enum UniversalGizmoSettingsCategory
    {
        Move,
        Rotate,
        Scale
    }

    public enum UniversalGizmoSettingsType
    {
        Settings2D,
        Settings3D,
        LookAndFeel2D,
        LookAndFeel3D
    }
}
