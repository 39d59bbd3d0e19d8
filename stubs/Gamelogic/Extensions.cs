// Stand-in (working replacement) for the Gamelogic extensions (part of the Gamelogic Grids
// library): random pick, shuffle and emptiness of collections, and setting a transform's local
// y rotation, written from the game's calls (only what src/ uses).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Gamelogic
{
    public static class GLEnumerableExtensions
    {
        /// <summary>A random element, drawn with UnityEngine.Random (so the game's seed applies).</summary>
        public static T RandomItem<T>(this IEnumerable<T> source)
        {
            var list = source as IList<T> ?? source.ToList();
            return list[Random.Range(0, list.Count)];
        }

        /// <summary>Shuffles the list in place (Fisher–Yates, with UnityEngine.Random).</summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = Random.Range(0, i + 1);
                T swap = list[i];
                list[i] = list[j];
                list[j] = swap;
            }
        }

        public static bool IsEmpty<T>(this IEnumerable<T> source) => !source.Any();
    }

    public static class TransformExtensions
    {
        /// <summary>Sets the y Euler angle of the local rotation, keeping x and z.</summary>
        public static void SetLocalRotationY(this Transform transform, float angle)
        {
            Vector3 euler = transform.localRotation.eulerAngles;
            transform.localRotation = Quaternion.Euler(euler.x, angle, euler.z);
        }
    }
}
