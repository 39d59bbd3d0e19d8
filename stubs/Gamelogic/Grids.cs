// Stand-in (working replacement) for the Gamelogic Grids library: pointy-top hex points, the
// hexagon-shaped grid, the point <-> world-position map and the sprite cell, written from the
// game's calls (only what src/ uses).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Gamelogic.Grids
{
    /// <summary>A hex in axial coordinates: X runs east, Y runs north-east.</summary>
    public struct PointyHexPoint : IEquatable<PointyHexPoint>
    {
        public static readonly PointyHexPoint East = new PointyHexPoint(1, 0);
        public static readonly PointyHexPoint West = new PointyHexPoint(-1, 0);
        public static readonly PointyHexPoint NorthEast = new PointyHexPoint(0, 1);
        public static readonly PointyHexPoint NorthWest = new PointyHexPoint(-1, 1);
        public static readonly PointyHexPoint SouthEast = new PointyHexPoint(1, -1);
        public static readonly PointyHexPoint SouthWest = new PointyHexPoint(0, -1);

        /// <summary>The six directions, counter-clockwise from East (the neighbour order).</summary>
        internal static readonly PointyHexPoint[] Directions = { East, NorthEast, NorthWest, West, SouthWest, SouthEast };

        public readonly int X, Y;

        public PointyHexPoint(int x, int y) { X = x; Y = y; }

        /// <summary>The number of steps between the two hexes.</summary>
        public int DistanceFrom(PointyHexPoint other)
        {
            int dx = X - other.X, dy = Y - other.Y;
            return (Math.Abs(dx) + Math.Abs(dy) + Math.Abs(dx + dy)) / 2;
        }

        public static PointyHexPoint operator +(PointyHexPoint a, PointyHexPoint b) => new PointyHexPoint(a.X + b.X, a.Y + b.Y);
        public static bool operator ==(PointyHexPoint a, PointyHexPoint b) => a.X == b.X && a.Y == b.Y;
        public static bool operator !=(PointyHexPoint a, PointyHexPoint b) => !(a == b);
        public bool Equals(PointyHexPoint other) => this == other;
        public override bool Equals(object obj) => obj is PointyHexPoint other && this == other;
        public override int GetHashCode() => unchecked(X * 397 ^ Y);
        public override string ToString() => "(" + X + ", " + Y + ")";
    }

    /// <summary>What the path and range searches need from a grid.</summary>
    public interface IGrid<TCell, TPoint>
    {
        TCell this[TPoint point] { get; }
        bool Contains(TPoint point);
        IEnumerable<TPoint> GetNeighbors(TPoint point);
    }

    /// <summary>A grid of pointy-top hexes holding one cell per point.</summary>
    public class PointyHexGrid<TCell> : IGrid<TCell, PointyHexPoint>, IEnumerable<PointyHexPoint>
    {
        private readonly List<PointyHexPoint> points = new List<PointyHexPoint>();
        private readonly Dictionary<PointyHexPoint, TCell> cells = new Dictionary<PointyHexPoint, TCell>();

        /// <summary>
        /// A hexagon with `side` cells on each edge (3n²−3n+1 cells) centred on (0, 0). Points are
        /// enumerated row by row from the southern row up, west to east in each row, so the centre
        /// is number Count/2.
        /// </summary>
        public static PointyHexGrid<TCell> Hexagon(int side)
        {
            var grid = new PointyHexGrid<TCell>();
            int r = side - 1;
            for (int y = -r; y <= r; y++)
                for (int x = Math.Max(-r, -r - y); x <= Math.Min(r, r - y); x++)
                {
                    var p = new PointyHexPoint(x, y);
                    grid.points.Add(p);
                    grid.cells.Add(p, default(TCell));
                }
            return grid;
        }

        public TCell this[PointyHexPoint point]
        {
            get => cells.TryGetValue(point, out var cell) ? cell : throw OutOfGrid(point);
            set { if (!Contains(point)) throw OutOfGrid(point); cells[point] = value; }
        }

        public bool Contains(PointyHexPoint point) => cells.ContainsKey(point);

        /// <summary>The neighbours that lie inside the grid.</summary>
        public IEnumerable<PointyHexPoint> GetNeighbors(PointyHexPoint point)
        {
            var result = new List<PointyHexPoint>();
            foreach (var d in PointyHexPoint.Directions)
                if (Contains(point + d)) result.Add(point + d);
            return result;
        }

        /// <summary>All six neighbours, inside the grid or not.</summary>
        public IEnumerable<PointyHexPoint> GetAllNeighbors(PointyHexPoint point)
        {
            var result = new List<PointyHexPoint>();
            foreach (var d in PointyHexPoint.Directions) result.Add(point + d);
            return result;
        }

        public IEnumerator<PointyHexPoint> GetEnumerator() => points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static Exception OutOfGrid(PointyHexPoint point) =>
            new ArgumentOutOfRangeException(nameof(point), point + " is not in the grid");
    }

    /// <summary>A read-only list of points (what ToPointList gives).</summary>
    public class PointList<TPoint> : IEnumerable<TPoint>
    {
        private readonly List<TPoint> points;
        internal PointList(IEnumerable<TPoint> source) { points = new List<TPoint>(source); }

        public int Count => points.Count;
        public TPoint this[int index] => points[index];
        public bool Contains(TPoint point) => points.Contains(point);
        public IEnumerator<TPoint> GetEnumerator() => points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Maps grid points to world positions and back.</summary>
    public interface IMap3D<TPoint>
    {
        Vector3 this[TPoint point] { get; }
        TPoint this[Vector3 position] { get; }
    }

    /// <summary>
    /// The layout of pointy-top hexes of the given cell width and height: neighbours in a row are
    /// one width apart, rows are three quarters of a height apart, and (0, 0) is at the origin.
    /// </summary>
    public class PointyHexMap : IMap3D<PointyHexPoint>
    {
        private readonly float columnStep, rowStep;

        public PointyHexMap(Vector2 cellDimensions)
        {
            columnStep = cellDimensions.x;
            rowStep = cellDimensions.y * 0.75f;
        }

        /// <summary>Positions are those of the cell centres (the only anchoring this map has).</summary>
        public PointyHexMap AnchorCellCenter() => this;

        /// <summary>The map in the XY plane (z = 0).</summary>
        public IMap3D<PointyHexPoint> To3DXY() => this;

        public Vector3 this[PointyHexPoint point] =>
            new Vector3(columnStep * (point.X + point.Y * 0.5f), rowStep * point.Y, 0);

        /// <summary>The hex whose cell contains the position (z is ignored).</summary>
        public PointyHexPoint this[Vector3 position]
        {
            get
            {
                float fy = position.y / rowStep;
                float fx = position.x / columnStep - fy * 0.5f;
                float fz = -fx - fy;
                int x = (int)MathF.Round(fx), y = (int)MathF.Round(fy), z = (int)MathF.Round(fz);
                float ex = Math.Abs(x - fx), ey = Math.Abs(y - fy), ez = Math.Abs(z - fz);
                if (ex > ey && ex > ez) x = -y - z;
                else if (ey > ez) y = -x - z;
                return new PointyHexPoint(x, y);
            }
        }
    }

    /// <summary>A grid cell shown by a sprite; Dimensions is the cell's width and height.</summary>
    public class SpriteCell : MonoBehaviour
    {
        public Vector2 dimensions = new Vector2(69, 80);
        public Vector2 Dimensions => dimensions;
    }

    public static class GridExtensions
    {
        public static PointList<TPoint> ToPointList<TPoint>(this IEnumerable<TPoint> points) => new PointList<TPoint>(points);

        /// <summary>Component-wise product.</summary>
        public static Vector2 HadamardMul(this Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);
    }
}
