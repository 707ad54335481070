/*
 * Defines two small immutable holders of double values, one with three elements and one with two.
 * Each is set once by its constructor and exposed only through read-only properties, with no
 * validation.
 */
using System;

namespace LorviBex
{
    // Implements a triple (useful for tristimulus values)
    public class Triple
    {
        private double _first;
        private double _second;
        private double _third;

        public Triple(Double e1, Double e2, Double e3)
        {
            _first = e1; _second = e2; _third = e3;
        }

        /// <summary>
        /// There are no setters, so changing a value means building a new instance.
        /// </summary>
        public Double First { get { return _first; } }
        public Double Second { get { return _second; } }
        public Double Third { get { return _third; } }

    }

    // Implements a pair (useful for chromaticity coordinates) 
    public class Pair
    {
        private double _first;
        private double _second;

        public Pair(Double e1, Double e2)
        {
            _first = e1;
            _second = e2;
        }
        public Double First { get { return _first; } }
        public Double Second { get { return _second; } }

    }
}
