/*
 * Defines the shared record shapes and static settings for the program: value structs describing
 * parts, profiles, plane points, components and strands, and enums for orientation, intensity and
 * alert level. The types carry data only and have no methods. PointSet stores its points as
 * PointRecord values and numbers them itself.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using System.ComponentModel;
using Tekla.Structures.Datatype;

internal class Config
{
    /// <summary>
    /// All these structs are value types with public fields. Assigning one, or reading one from a
    /// list, gives a copy, so changing a field on that copy leaves the stored element as it was.
    /// </summary>
    public struct PartInfo
    {
        public int Number;
        public string Name;
        public int Type;
        public string Material;
        public string Finish;
        public string Profile;
        public double Length;
        public double Width;
        public string Grade;
        public int Quantity;
        public double Weight;
        public int Level;
        public int Sequence;
    }

    public struct ProfileInfo
    {
        public int Id;
        public string Code;
        public string Details;
        public double Height;
        public double Flange;
        public double Thickness;
        public bool IsActive;
        public int Rank;
        public int Order;
    }

    public struct PointRecord
    {
        /// <summary>
        /// PointSet fills this with a running number that starts at 1, which is one higher than the
        /// record's position in its list.
        /// </summary>
        public int Index;
        public double X;
        public double Y;
    }

    public struct ComponentInfo
    {
        public int Id;
        public string Name;
        public string Kind;
        public int Count;
        public string Source;
        public string Target;
        public string Notes;
        public int Rotation;
        public string Tag;
        public int Sequence;
    }

    /// <summary>
    /// Unlike the other structs, this one holds references to model objects, so a copy of a
    /// StrandInfo still points at the same strand and parts.
    /// </summary>
    public struct StrandInfo
    {
        public int Id;
        public string Label;
        public double Diameter;
        public double Length;
        public double Spacing;
        public double Offset;
        public double Weight;
        public RebarStrand Strand;
        public Part StartPart;
        public Part EndPart;
    }

    public enum Orientation
    {
        /// <summary>
        /// Because it is declared first, Undefined is the value of a default or unassigned
        /// Orientation.
        /// </summary>
        Undefined,
        Top,
        Bottom,
        Left,
        Right,
        Front,
        Back
    }

    public static int Limit = 20;
    public static int Threshold = 21;
    public static string Title = "Workspace\\";
    public static string Caption = "Workspace\\";
    public static string Prefix = "Workspace\\";
    public static string Suffix = ".csv";
    public static string Separator = ".csv";
    public static string Footer = ".csv";
    public static string Header = "wsJsonLocation";
    public static string Description = @"StartupPath";
    public static string Version = "|";

    public enum Intensity
    {
        /// <summary>
        /// Off is likewise the default Intensity, and Normal the default AlertLevel.
        /// </summary>
        Off,
        Low,
        Medium,
        High
    }

    public enum AlertLevel
    {
        Normal,
        Warning,
        Error,
        Critical
    }
}
