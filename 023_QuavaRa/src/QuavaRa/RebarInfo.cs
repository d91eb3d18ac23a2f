/*
 * Holds the shape description of one reinforcing bar: a list of segment values, a base rotation
 * about Z, lists of bend angles about Y and rotations about X, the Tekla RebarGeometry it
 * describes, and the nominal diameter as text. It does no computation. The constructor stores each
 * argument, and the properties expose the values for reading and replacement.
 */
using System;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using System.Collections.Generic;

namespace QuavaRa
{
    public class RebarInfo
    {
        #region Private Members
        /// <summary>
        /// Holds the baseRotZ value passed to the constructor.
        /// </summary>
        private Double m_angle;
        private List<double> m_segments;
        private List<double> m_bentYAngles;
        private List<double> m_rotXAngles;
        private RebarGeometry m_geometry;
        private String m_nominalDiameter;
        #endregion

        #region Properties
        public Double angle
        {
            get { return m_angle; }
            set { m_angle = value; }
        }
        public List<Double> segments
        {
            get { return m_segments; }
            set { m_segments = value; }
        }
        public List<Double> bentYAngles
        {
            get { return m_bentYAngles; }
            set { m_bentYAngles = value; }
        }
        public List<Double> rotXAngles
        {
            get { return m_rotXAngles; }
            set { m_rotXAngles = value; }
        }
        public RebarGeometry geometry
        {
            get { return m_geometry; }
            set { m_geometry = value; }
        }
        public String nominalDiameter
        {
            get { return m_nominalDiameter; }
            set { m_nominalDiameter = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The lists and the geometry are stored as the same references, not copies, so later
        /// changes the caller makes to them show up here as well.
        /// </summary>
        public RebarInfo(List<Double> segments, Double baseRotZ, List<Double> bentYAngles, List<Double> rotXAngles,
            RebarGeometry geometry, String nominalDiameter)
        {
            angle = baseRotZ;
            this.segments = segments;
            this.bentYAngles = bentYAngles;
            this.rotXAngles = rotXAngles;
            this.geometry = geometry;
            this.nominalDiameter = nominalDiameter;
        }
        #endregion
    }
}
