namespace CS_Slab_Bars_Net_m018
{
    using System;

    /// <summary>
    /// Class for store rebar settings
    /// </summary>
    public class RebarData
    {
        /// <summary>
        /// Rebar size
        /// </summary>
        private string size;

        /// <summary>
        /// Rebar grade
        /// </summary>
        private string grade;

        /// <summary>
        /// Rebar radius
        /// </summary>
        private double radius;

        /// <summary>
        /// Type of reinforcement
        /// </summary>
        private TypeOfReinforcement rebarType;

        /// <summary>
        /// Gets and sets a rebar size
        /// </summary>
        public string Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// Gets and sets a rebar grade
        /// </summary>
        public string Grade
        {
            get { return grade; }
            set { grade = value; }
        }

        /// <summary>
        /// Gets and sets a rebar radius
        /// </summary>
        public double BendingRadius
        {
            get { return radius; }
            set { radius = value; }
        }

        /// <summary>
        /// Gets and sets a reinforcement type
        /// </summary>
        public TypeOfReinforcement ReinforcementType
        {
            get { return rebarType; }
            set { rebarType = value; }
        }

        /// <summary>
        /// Initializes a new instance of the RebarData class
        /// </summary>
        public RebarData()
        {
            Size = string.Empty;
            Grade = string.Empty;
            BendingRadius = 0;
            // By default, RebarData has empty strings rather than null. This lets string
            // comparisons on Size and Grade run without null checks, and All means no restriction
            // to main bars or stirrups.
            ReinforcementType = TypeOfReinforcement.All;
        }

        /// <summary>
        /// Initializes a new instance of the RebarData class
        /// </summary>
        /// <param name="sizeRebar">Rebar size</param>
        /// <param name="gradeRebar">Rebar grade</param>
        /// <param name="radiusRebar">Rebar radius</param>
        /// <param name="reinforcementRebar">Type of reinforcement</param>
        public RebarData(string sizeRebar, string gradeRebar, double radiusRebar, TypeOfReinforcement reinforcementRebar)
        {
            // The values are stored as given. Nothing here checks the size against the catalog or
            // checks that the radius is positive.
            Size = sizeRebar;
            Grade = gradeRebar;
            BendingRadius = radiusRebar;
            ReinforcementType = reinforcementRebar;
        }

        /// <summary>
        /// Reinforcement type enum 
        /// </summary>
        public enum TypeOfReinforcement
        {
            /// <summary>
            /// Insert main rebars
            /// </summary>
            Main,

            /// <summary>
            /// Insert stirrups
            /// </summary>
            Stirrup,

            /// <summary>
            /// Insert all types rebar
            /// </summary>
            All
        }
    }
}
