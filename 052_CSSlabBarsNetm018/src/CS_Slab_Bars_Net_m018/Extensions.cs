/*
 * Adds two extensions: copying an `ArrayList` into a typed `List<T>`, and taking the absolute
 * value of each `Vector` component in place.
 */
using System.Collections.Generic;
using System.Collections;
using Tekla.Structures.Geometry3d;
using System;


namespace CS_Slab_Bars_Net_m018
{
    //Realization of the return method ToList<T>()
    public static class Extensions
    {
        /// <summary>
        /// Each item is cast to T by the foreach, so an item of another type throws
        /// `InvalidCastException`. Capacity is preset to the source count.
        /// </summary>
        public static List<T> ToList<T>(this ArrayList arrayList)
        {
            List<T> Tlist = new List<T>(arrayList.Count);
            foreach (T item in arrayList)
            {
                Tlist.Add(item);
            }
            return Tlist;
        }

        //add extension to vector
        public static Vector Abs(this Vector vector)
        {
            // Changes the passed vector itself and returns that same vector, so the caller's
            // instance loses its signs.
            vector.X = Math.Abs(vector.X);
            vector.Y = Math.Abs(vector.Y);
            vector.Z = Math.Abs(vector.Z);
            return vector;
        }
    }
}
