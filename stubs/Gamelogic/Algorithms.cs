// Stand-in (working replacement) for the Gamelogic Grids library: the A* path search, the
// points-in-range search and the heuristics and step costs the game passes to them, written
// from the game's calls (only what src/ uses).
using System;
using System.Collections.Generic;

namespace Gamelogic.Grids
{
    public static class Algorithms
    {
        /// <summary>
        /// The cheapest path from start to goal, both included, moving only into cells for which
        /// isAccessible is true (the start cell is not tested). [start] when start is the goal;
        /// null when the goal cannot be reached.
        /// </summary>
        public static IEnumerable<TPoint> AStar<TCell, TPoint>(this IGrid<TCell, TPoint> grid, TPoint start, TPoint goal,
            Func<TPoint, TPoint, float> heuristic, Func<TCell, bool> isAccessible, Func<TPoint, TPoint, float> cost)
        {
            var same = EqualityComparer<TPoint>.Default;
            if (same.Equals(start, goal)) return new List<TPoint> { start };
            if (!grid.Contains(goal) || !isAccessible(grid[goal])) return null;

            var costSoFar = new Dictionary<TPoint, float> { [start] = 0 };
            var cameFrom = new Dictionary<TPoint, TPoint>();
            var open = new PriorityQueue<TPoint, float>();
            open.Enqueue(start, heuristic(start, goal));
            while (open.TryDequeue(out var point, out var estimate))
            {
                if (estimate > costSoFar[point] + heuristic(point, goal)) continue; // a better entry was queued since
                if (same.Equals(point, goal))
                {
                    var path = new List<TPoint> { goal };
                    while (!same.Equals(point, start)) path.Add(point = cameFrom[point]);
                    path.Reverse();
                    return path;
                }
                foreach (var next in grid.GetNeighbors(point))
                {
                    if (!isAccessible(grid[next])) continue;
                    float nextCost = costSoFar[point] + cost(point, next);
                    if (costSoFar.TryGetValue(next, out var known) && known <= nextCost) continue;
                    costSoFar[next] = nextCost;
                    cameFrom[next] = point;
                    open.Enqueue(next, nextCost + heuristic(next, goal));
                }
            }
            return null;
        }

        /// <summary>A* over every cell of the grid, one per step, guided by the hex distance.</summary>
        public static IEnumerable<PointyHexPoint> AStar<TCell>(this IGrid<TCell, PointyHexPoint> grid, PointyHexPoint start, PointyHexPoint goal) =>
            grid.AStar(start, goal, Heuristics.Manhattan, cell => true, Costs.FlatTerrain);

        /// <summary>
        /// Every point whose cheapest path from start, through cells for which isAccessible is
        /// true, costs at most range; start included. Nearer points come first.
        /// </summary>
        public static IEnumerable<TPoint> GetPointsInRange<TCell, TPoint>(this IGrid<TCell, TPoint> grid, TPoint start,
            Func<TCell, bool> isAccessible, Func<TPoint, TPoint, float> cost, float range)
        {
            var result = new List<TPoint>();
            var costSoFar = new Dictionary<TPoint, float> { [start] = 0 };
            var open = new PriorityQueue<TPoint, float>();
            open.Enqueue(start, 0);
            while (open.TryDequeue(out var point, out var pointCost))
            {
                if (pointCost > costSoFar[point]) continue; // a cheaper entry was queued since
                result.Add(point);
                foreach (var next in grid.GetNeighbors(point))
                {
                    if (!isAccessible(grid[next])) continue;
                    float nextCost = pointCost + cost(point, next);
                    if (nextCost > range || (costSoFar.TryGetValue(next, out var known) && known <= nextCost)) continue;
                    costSoFar[next] = nextCost;
                    open.Enqueue(next, nextCost);
                }
            }
            return result;
        }
    }

    /// <summary>Estimates of the cost between two points, for AStar.</summary>
    public static class Heuristics
    {
        // The generic forms are called as Euclidean<SpriteCell, PointyHexPoint>(grid); the grid
        // only fixes the types, and the point type is always PointyHexPoint.

        /// <summary>The straight-line distance between the cell centres, neighbours being 1 apart.</summary>
        public static Func<PointyHexPoint, PointyHexPoint, float> Euclidean<TCell, TPoint>(IGrid<TCell, TPoint> grid) => StraightLine;

        /// <summary>The number of hex steps.</summary>
        public static Func<PointyHexPoint, PointyHexPoint, float> Manhattan<TCell, TPoint>(IGrid<TCell, TPoint> grid) => Manhattan;

        /// <summary>The number of hex steps.</summary>
        public static float Manhattan(PointyHexPoint p, PointyHexPoint q) => p.DistanceFrom(q);

        /// <summary>The straight-line distance between the cell centres, neighbours being 1 apart.</summary>
        public static float SmoothEuclidean(PointyHexPoint p, PointyHexPoint q) => StraightLine(p, q);

        private static float StraightLine(PointyHexPoint p, PointyHexPoint q)
        {
            int dx = p.X - q.X, dy = p.Y - q.Y;
            return MathF.Sqrt(dx * dx + dx * dy + dy * dy);
        }
    }

    /// <summary>Step costs, for AStar.</summary>
    public static class Costs
    {
        /// <summary>Every step costs 1.</summary>
        public static float FlatTerrain(PointyHexPoint p, PointyHexPoint q) => 1;
    }
}
