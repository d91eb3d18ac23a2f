/*
 * Keeps, per material, five separate collections of drawing points, alongside parallel arrays of
 * flags, line types and dimension sets. Every array has 17 slots and is indexed by casting a
 * DL_Material to int. Each AddXxxPoint method registers the material with the shared
 * MaterialRegister, can flatten the point to Z = 0, can filter duplicates, and then appends the
 * point to its own list. The matching GetXxxPointList method hands that list back only when the
 * register reports the material as registered; otherwise the caller gets a fresh empty list. The
 * public flag, line-type and dimension-set arrays are only allocated here, and nothing in this
 * class reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;
using DrawTools.Core;
using System.Windows.Forms;

/// <summary>
/// Holds mutable state in public fields. The single MaterialRegister passed to the constructor
/// decides which materials the getters expose, so Add calls must come before reads for a material
/// to become visible.
/// </summary>
class DimensionLineRegistry
{
    /// <summary>
    /// RegisterMaterial is called on every non-null Add, and IsRegistered gates every Get. The
    /// visible contents of the registry therefore depend on this object's state as well as on the
    /// point arrays.
    /// </summary>
    MaterialRegister materialRegister;

    /// <summary>
    /// Created empty in the constructor; this class never reads or changes it after that.
    /// </summary>
    public DimLineProperties LineProperties;

    /// <summary>
    /// Title and Description start as empty strings rather than null, so callers can concatenate or
    /// compare them before assigning anything.
    /// </summary>
    public String Title;
    public String Description;
    /// <summary>
    /// Starts at -1, which is outside every array index; this class never changes it afterwards.
    /// </summary>
    public int SelectedIndex;
    /// <summary>
    /// ReferenceLine and Direction start null and are not assigned anywhere in this class, so
    /// readers must handle null until other code sets them.
    /// </summary>
    public LineSegment ReferenceLine;
    public Vector Direction;

    /// <summary>
    /// Three of the five point stores, each an array of 17 PointList objects indexed by
    /// (int)material. vertCLPointList backs the Primary methods, horiCLPointList the Secondary ones
    /// and revCLPointList the Tertiary ones.
    /// </summary>
    PointList[] vertCLPointList;
    PointList[] horiCLPointList;
    PointList[] revCLPointList;

    /// <summary>
    /// reaPosPointList backs the Quaternary methods and reaEngPointList the Quinary ones, with the
    /// same 17-slot layout as the other stores.
    /// </summary>
    PointList[] reaPosPointList;
    PointList[] reaEngPointList;

    /// <summary>
    /// Five flag arrays with one slot per material index from 0 to 16, all initialised to false by
    /// the constructor; this class only allocates them.
    /// </summary>
    public bool[] PrimaryFlags;
    public bool[] SecondaryFlags;
    public bool[] TertiaryFlags;
    public bool[] QuaternaryFlags;
    public bool[] QuinaryFlags;
    /// <summary>
    /// For each of the five groups, one DL_DimensionLineType object per material slot, each built
    /// with its parameterless constructor so that no slot is null.
    /// </summary>
    public DL_DimensionLineType[] PrimaryLineTypes;
    public DL_DimensionLineType[] SecondaryLineTypes;
    public DL_DimensionLineType[] TertiaryLineTypes;
    public DL_DimensionLineType[] QuaternaryLineTypes;
    public DL_DimensionLineType[] QuinaryLineTypes;
    
    /// <summary>
    /// Starts as an empty list and, unlike the arrays, has no fixed size tied to the material
    /// count.
    /// </summary>
    public List<DL_UsageType> UsageTypes;

    /// <summary>
    /// Created with new bool[17], which fills every slot with false, giving the same starting state
    /// as the explicit literals used for the first five flag arrays.
    /// </summary>
    public bool[] SenaryFlags;
    public bool[] SeptenaryFlags;
    public bool[] OctonaryFlags;
    public bool[] NonaryFlags;
    public bool[] DenaryFlags;

    /// <summary>
    /// Allocated with 17 slots that all hold null, because no StraightDimensionSet is created here.
    /// Readers must check each entry for null before use.
    /// </summary>
    public StraightDimensionSet[] PrimaryDimensionSets;
    public StraightDimensionSet[] SecondaryDimensionSets;
    public StraightDimensionSet[] TertiaryDimensionSets;
    public StraightDimensionSet[] QuaternaryDimensionSets;

    /// <summary>
    /// Every per-material array gets exactly 17 entries. Any DL_Material whose integer value falls
    /// outside 0..16 throws IndexOutOfRangeException when an Add method indexes with it.
    /// </summary>
    public DimensionLineRegistry(MaterialRegister mR)
    { 
        materialRegister = mR;

        LineProperties = new DimLineProperties();

        Title = "";
        Description = "";
        SelectedIndex = -1;
        ReferenceLine = null;
        Direction = null;

        // Each slot gets its own PointList instance, so points added for one material never appear
        // under another. The 17 entries here match the 17 slots of every other per-material array.
        vertCLPointList = new PointList[] { new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList() };
        
        // Built the same way as vertCLPointList. Adding or removing an entry would make this
        // array's length differ from the others and break the shared material indexing.
        horiCLPointList = new PointList[] { new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList() };

        // Same 17 independent lists, used only by AddTertiaryPoint and GetTertiaryPointList.
        revCLPointList = new PointList[] { new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList() };

        // Same 17 independent lists, used only by AddQuaternaryPoint and GetQuaternaryPointList.
        reaPosPointList = new PointList[] { new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList() };


        // Same 17 independent lists, used only by AddQuinaryPoint and GetQuinaryPointList.
        reaEngPointList = new PointList[] { new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList(), 
                                            new PointList() };

        // The 17 explicit false values equal what new bool[17] would give. The count must stay in
        // step with the point arrays, since all of them are indexed by the same material value.
        PrimaryFlags = new bool[] { false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                              false, 
                                              false, 
                                              false, 
                                              false, 
                                              false 
        };

        SecondaryFlags = new bool[] { false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                              false, 
                                              false, 
                                              false, 
                                              false 
        };

        TertiaryFlags = new bool[] { false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                                false, 
                                              false, 
                                              false, 
                                              false, 
                                              false, 
                                              false 
        };

        QuaternaryFlags = new bool[] { false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                  false, 
                                                  false, 
                                                  false, 
                                                  false, 
                                                  false 
        };

        QuinaryFlags = new bool[] { false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                    false, 
                                                  false, 
                                                  false, 
                                                  false, 
                                                  false 
        };

        // Filled with distinct default instances rather than left null, so reading a line type for
        // any material index from 0 to 16 returns an object that can be changed independently of
        // the other slots.
        PrimaryLineTypes = new DL_DimensionLineType[] { new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType() ,
                                                                    new DL_DimensionLineType() };

        SecondaryLineTypes = new DL_DimensionLineType[] { new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType() ,
                                                                    new DL_DimensionLineType() };

        TertiaryLineTypes = new DL_DimensionLineType[] { new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType() ,
                                                                    new DL_DimensionLineType() };

        QuaternaryLineTypes = new DL_DimensionLineType[] { new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType() ,
                                                                    new DL_DimensionLineType() };

        QuinaryLineTypes = new DL_DimensionLineType[] { new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(), 
                                                                    new DL_DimensionLineType(),  
                                                                    new DL_DimensionLineType() ,
                                                                    new DL_DimensionLineType() } ;

        // The only collection here that starts empty instead of pre-sized.
        UsageTypes = new List<DL_UsageType>();

        SenaryFlags = new bool[17];
        SeptenaryFlags = new bool[17];
        OctonaryFlags = new bool[17];
        NonaryFlags = new bool[17];
        DenaryFlags = new bool[17];

        // new StraightDimensionSet[17] only reserves references, so all four dimension-set arrays
        // start with 17 null entries each.
        PrimaryDimensionSets = new StraightDimensionSet[17];
        SecondaryDimensionSets = new StraightDimensionSet[17];
        TertiaryDimensionSets = new StraightDimensionSet[17];
        QuaternaryDimensionSets = new StraightDimensionSet[17];
    }


    /// <summary>
    /// Adds a point to the Primary store for the material and returns true, or returns false when
    /// the point is null or rejected as a duplicate. With validChanged false, no duplicate check
    /// runs, so the same point can be stored repeatedly. With dimensionOnPlane true, the caller's
    /// own Point object has its Z set to 0.0, and that change stays visible to the caller.
    /// </summary>
    public Boolean AddPrimaryPoint(Point extremity, DL_Material material, bool validChanged, bool dimensionOnPlane)
    {
        // A null point returns false before the material is registered, so null input leaves the
        // register unchanged.
        if (extremity != null)
        {
            // Registration happens for every non-null point, whether or not the point ends up
            // stored.
            materialRegister.RegisterMaterial(material);
            bool unique = false;
            if (dimensionOnPlane)
            {
                // Flattening happens before the duplicate comparison, so on-plane points are both
                // compared and stored with Z = 0.
                extremity.Z = 0.0;
            }
            // validChanged selects whether duplicates are filtered at all; dimensionOnPlane then
            // selects which comparison is used.
            if (validChanged)
            {
                if (dimensionOnPlane)
                {
                    // On-plane duplicates are matched on X and Y only, ignoring Z. For example,
                    // adding (100, 200, 0) is rejected if the list already holds (100, 200, 0) or
                    // an off-plane (100, 200, 350).
                    bool containsSimilarXAndY = false;
                    foreach (Point p in vertCLPointList[(int)material])
                    {
                        // Double.Equals is exact, so X values of 100.0 and 100.0000001 count as
                        // different points and both get stored.
                        if (extremity.X.Equals(p.X) && extremity.Y.Equals(p.Y))
                        {
                            containsSimilarXAndY = true;
                        }
                    }
                    // Only when no stored point in this material's list shares both X and Y does
                    // the on-plane point count as new.
                    if (!containsSimilarXAndY)
                    {
                        unique = true;
                    }
                }
                else if (!vertCLPointList[(int)material].Contains(extremity))
                {
                    // Reached when the point is off-plane and PointList.Contains found no match
                    // using the Point type's own equality, not the X/Y loop used for on-plane
                    // points.
                    unique = true;
                }
            }
            else
            {
                // With validChanged false, every non-null point is stored, even one already
                // present in the list.
                unique = true;
            }
            if (unique)
            {
                // The caller's Point object itself is appended rather than a copy, so later
                // changes to that object alter the stored entry.
                vertCLPointList[(int)material].Add(extremity);
                return true;
            }
        }
        // False covers both a null point and a duplicate, so callers cannot tell these cases apart
        // from the return value.
        return false;
    }

    /// <summary>
    /// Uses the same algorithm as AddPrimaryPoint, including zeroing Z on the caller's point and
    /// registering the material, but reads and writes horiCLPointList.
    /// </summary>
    public Boolean AddSecondaryPoint(Point extremity, DL_Material material, bool validChanged, bool dimensionOnPlane)
    {
        if (extremity != null)
        {
            materialRegister.RegisterMaterial(material);
            bool unique = false;
            if (dimensionOnPlane)
            {
                extremity.Z = 0.0;
            }
            if (validChanged)
            {
                if (dimensionOnPlane)
                {
                    bool containsSimilarXAndY = false;
                    // The duplicate scan covers only this material's Secondary list. The same X
                    // and Y may already exist in another group or under another material without
                    // blocking the add.
                    foreach (Point p in horiCLPointList[(int)material])
                    {
                        if (extremity.X.Equals(p.X) && extremity.Y.Equals(p.Y))
                        {
                            containsSimilarXAndY = true;
                        }
                    }
                    if (!containsSimilarXAndY)
                    {
                        unique = true;
                    }
                }
                else if (!horiCLPointList[(int)material].Contains(extremity))
                {
                    unique = true;
                }
            }
            else
            {
                unique = true;
            }
            if (unique)
            {
                // Appending here is the only way this class fills horiCLPointList, and
                // GetSecondaryPointList returns this same list.
                horiCLPointList[(int)material].Add(extremity);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Applies the same steps as AddPrimaryPoint to revCLPointList and returns true only when the
    /// point was appended.
    /// </summary>
    public Boolean AddTertiaryPoint(Point extremity, DL_Material material, bool validChanged, bool dimensionOnPlane)
    {
        if (extremity != null)
        {
            materialRegister.RegisterMaterial(material);
            bool unique = false;
            if (dimensionOnPlane)
            {
                extremity.Z = 0.0;
            }
            if (validChanged)
            {
                if (dimensionOnPlane)
                {
                    bool containsSimilarXAndY = false;
                    // Example: with (50, 75, 0) stored for material 2, adding (50, 75, 900)
                    // on-plane first zeroes Z, then this loop matches X and Y, and the method
                    // returns false.
                    foreach (Point p in revCLPointList[(int)material])
                    {
                        if (extremity.X.Equals(p.X) && extremity.Y.Equals(p.Y))
                        {
                            containsSimilarXAndY = true;
                        }
                    }
                    if (!containsSimilarXAndY)
                    {
                        unique = true;
                    }
                }
                else if (!revCLPointList[(int)material].Contains(extremity))
                {
                    unique = true;
                }
            }
            else
            {
                unique = true;
            }
            if (unique)
            {
                revCLPointList[(int)material].Add(extremity);
                return true;
            }
        }
        return false;
    }

 

    /// <summary>
    /// Applies the same steps as AddPrimaryPoint to reaPosPointList; the material is registered
    /// before any duplicate test.
    /// </summary>
    public Boolean AddQuaternaryPoint(Point extremity, DL_Material material, bool validChanged, bool dimensionOnPlane)
    {
        if (extremity != null)
        {
            materialRegister.RegisterMaterial(material);
            bool unique = false;
            if (dimensionOnPlane)
            {
                extremity.Z = 0.0;
            }
            if (validChanged)
            {
                if (dimensionOnPlane)
                {
                    bool containsSimilarXAndY = false;
                    foreach (Point p in reaPosPointList[(int)material])
                    {
                        if (extremity.X.Equals(p.X) && extremity.Y.Equals(p.Y))
                        {
                            containsSimilarXAndY = true;
                        }
                    }
                    if (!containsSimilarXAndY)
                    {
                        unique = true;
                    }
                }
                else if (!reaPosPointList[(int)material].Contains(extremity))
                {
                    unique = true;
                }
            }
            else
            {
                // Without validChanged, a repeated add such as (10, 10, 0) twice leaves two
                // entries in reaPosPointList.
                unique = true;
            }
            if (unique)
            {
                reaPosPointList[(int)material].Add(extremity);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Applies the same steps as AddPrimaryPoint to reaEngPointList. The five Add methods share no
    /// lists, so each group keeps its own duplicate check.
    /// </summary>
    public Boolean AddQuinaryPoint(Point extremity, DL_Material material, bool validChanged, bool dimensionOnPlane)
    {
        if (extremity != null)
        {
            materialRegister.RegisterMaterial(material);
            bool unique = false;
            if (dimensionOnPlane)
            {
                extremity.Z = 0.0;
            }
            if (validChanged)
            {
                if (dimensionOnPlane)
                {
                    bool containsSimilarXAndY = false;
                    foreach (Point p in reaEngPointList[(int)material])
                    {
                        if (extremity.X.Equals(p.X) && extremity.Y.Equals(p.Y))
                        {
                            containsSimilarXAndY = true;
                        }
                    }
                    if (!containsSimilarXAndY)
                    {
                        unique = true;
                    }
                }
                else if (!reaEngPointList[(int)material].Contains(extremity))
                {
                    unique = true;
                }
            }
            else
            {
                unique = true;
            }
            if (unique)
            {
                reaEngPointList[(int)material].Add(extremity);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// For a registered material, returns the live stored list, so adding to or clearing the
    /// returned PointList changes the registry. For any other material it returns a new empty list
    /// on each call, and changes to that list are lost.
    /// </summary>
    public PointList GetPrimaryPointList(DL_Material material)
    {
        PointList pl = new PointList();
        // The register is consulted before indexing, so a material it reports as unregistered
        // returns an empty list without touching the array.
        if (materialRegister.IsRegistered(material))
        {
            pl = vertCLPointList[(int)material];
        }
        return pl;
    }

    /// <summary>
    /// Same contract as GetPrimaryPointList, but reads horiCLPointList.
    /// </summary>
    public PointList GetSecondaryPointList(DL_Material material)
    {
        PointList pl = new PointList();
        if (materialRegister.IsRegistered(material))
        {
            pl = horiCLPointList[(int)material];
        }
        return pl;
    }

    /// <summary>
    /// Same contract as GetPrimaryPointList, but reads revCLPointList.
    /// </summary>
    public PointList GetTertiaryPointList(DL_Material material)
    {
        PointList pl = new PointList();
        if (materialRegister.IsRegistered(material))
        {
            pl = revCLPointList[(int)material];
        }
        return pl;
    }

 

    /// <summary>
    /// Same contract as GetPrimaryPointList, but reads reaPosPointList.
    /// </summary>
    public PointList GetQuaternaryPointList(DL_Material material)
    {
        PointList pl = new PointList();
        if (materialRegister.IsRegistered(material))
        {
            pl = reaPosPointList[(int)material];
        }
        return pl;
    }

    /// <summary>
    /// Same contract as GetPrimaryPointList, but reads reaEngPointList.
    /// </summary>
    public PointList GetQuinaryPointList(DL_Material material)
    {
        PointList pl = new PointList();
        if (materialRegister.IsRegistered(material))
        {
            pl = reaEngPointList[(int)material];
        }
        return pl;
    }
}
