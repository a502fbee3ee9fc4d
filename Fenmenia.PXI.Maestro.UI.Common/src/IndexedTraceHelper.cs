/*
 * Mirrors IndexedObjectHelper for traces by reading and writing the index and the X and Y axis
 * arrays of an IndexedTraceBase. It dispatches on IndexedTrace (one index) or
 * MultipleIndexedTrace, testing IndexedTrace first in every method. An object of neither kind
 * yields null from the getters, and the setters leave it unchanged. The axis type getters return
 * double[] without looking at any object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public static class IndexedTraceHelper
    {
        public static object[] GetIndexes(IndexedTraceBase o)
        {
            IndexedTrace it = o as IndexedTrace;
            if (it != null)
            {
                // One index becomes a one-element array so callers can treat single and multiple
                // indexing alike.
                List<object> indexes = new List<object>();
                indexes.Add(it.Index);
                return indexes.ToArray();
            }
            MultipleIndexedTrace mit = o as MultipleIndexedTrace;
            if (mit != null)
            {
                return mit.Indexes;
            }

            return null;
        }

        public static void SetIndex(IndexedTraceBase o, int index, object value)
        {
            IndexedTrace it = o as IndexedTrace;
            if (it != null)
            {
                // Only position 0 is written on an IndexedTrace; other positions fall through to
                // the MultipleIndexedTrace check.
                if (index == 0)
                {
                    it.Index = value;
                    return;
                }
            }
            MultipleIndexedTrace mit = o as MultipleIndexedTrace;
            if (mit != null)
            {
                mit.SetIndex(index, value);
            }
        }

        /// <summary>
        /// Both axes are set together, and the arrays are assigned as given with no check that
        /// their lengths match.
        /// </summary>
        public static void SetValue(IndexedTraceBase o, double[] xAxis, double[]yAxis)
        {
            IndexedTrace it = o as IndexedTrace;
            if (it != null)
            {
                it.XAxis = xAxis;
                it.YAxis = yAxis;
                return;
            }
            MultipleIndexedTrace mit = o as MultipleIndexedTrace;
            if (mit != null)
            {
                mit.XAxis = xAxis;
                mit.YAxis = yAxis;
            }
        }

        public static double[] GetXAxis(IndexedTraceBase o)
        {
            IndexedTrace it = o as IndexedTrace;
            if (it != null)
            {
                return it.XAxis;
            }
            MultipleIndexedTrace mit = o as MultipleIndexedTrace;
            if (mit != null)
            {
                return mit.XAxis;
            }

            return null;
        }

        /// <summary>
        /// Fixed at double[] for every trace, matching the type of the XAxis and YAxis properties
        /// used above.
        /// </summary>
        public static Type GetXAxisType()
        {
            return typeof(double[]);
        }

        public static double[] GetYAxis(IndexedTraceBase o)
        {
            IndexedTrace it = o as IndexedTrace;
            if (it != null)
            {
                return it.YAxis;
            }
            MultipleIndexedTrace mit = o as MultipleIndexedTrace;
            if (mit != null)
            {
                return mit.YAxis;
            }

            return null;
        }

        public static Type GetYAxisType()
        {
            return typeof(double[]);
        }
    }
}
