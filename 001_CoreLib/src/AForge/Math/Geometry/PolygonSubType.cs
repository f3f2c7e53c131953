using System;

namespace AForge.Math.Geometry
{
    /// <summary>
    /// Polygon subtype.
    /// </summary>
    /// 
    /// <remarks>Specifies particular sub type of a polygon.</remarks>
    /// 
    public enum PolygonSubType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Trapezoid.
        /// </summary>
        Trapezoid,

        /// <summary>
        /// Parallelogram.
        /// </summary>
        Parallelogram,

        /// <summary>
        /// Rectangle.
        /// </summary>
        Rectangle,

        /// <summary>
        /// Rhombus.
        /// </summary>
        Rhombus,

        /// <summary>
        /// Square.
        /// </summary>
        Square,

        /// <summary>
        /// Equilateral triangle - all sides are equal.
        /// </summary>
        EquilateralTriangle,

        /// <summary>
        /// Isosceles triangle - two sides are equal, two angles are equal.
        /// </summary>
        IsoscelesTriangle,

        /// <summary>
        /// Rectangled triangle, i.e. have one angle 90 degrees.
        /// </summary>
        RectangledTriangle,

        /// <summary>
        /// Isosceles rectangled triangle, i.e. have one angle 90 degrees and two
        /// equal angles (45 degrees each).
        /// </summary>
        RectangledIsoscelesTriangle
    };
}
