#if !MINIMAL
using System;

namespace AForge.Math.Geometry
{
    /// <summary>
    /// The enumeration specifies acceptable shape types for checking if shape is accepted by
    /// <see cref="ShapeChecker"/> class.
    /// </summary>
    /// 
    /// <remarks>Particular shape checks may number certain supported shape types. Shapes, which are
    /// not specified as supported, are considered not accepted (returning <b>false</b> for
    /// <see cref="ShapeChecker.IsShapeAcceptable"/>) method).</remarks>
    /// 
    public enum ShapeType
    {
        /// <summary>
        /// Shapes of unknown type - not circles, not triangles, etc ...
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Circle.
        /// </summary>
        Circle = 1,

        /// <summary>
        /// Triangle.
        /// </summary>
        Triangle = 2,

        /// <summary>
        /// Quadrilateral.
        /// </summary>
        Quadrilateral = 3
    }
}
#endif
