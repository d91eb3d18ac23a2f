/*
 * Maps each AttributeTypes value to a SingleTypeNames object that holds an ordered list of
 * candidate report property names. The constructor fills that map once, and the indexer then hands
 * out the list for a requested type. Callers use the list with SingleTypeNames.getOneValue,
 * getOneDouble or getOneInt, which try the names in the order they were added here and take the
 * first one that gives a value.
 */
using System.Collections;


using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using CS_Calendar_day_Converter;
using BelriRen;

class AttributeResolver
{
    // variable declaration
    private Hashtable _objectDictionary;
    // Constructor

    public AttributeResolver()
    {
        // Keys are boxed AttributeTypes values and values are SingleTypeNames lists; the table is
        // filled only in this constructor and is not changed afterwards.
        _objectDictionary = new Hashtable();

        // The order of Add calls sets the priority: the lookup stops at the first name that
        // returns a non-empty result, so "NAME" wins over "FTB_NAME" and "Name" when all three are
        // set.
        SingleTypeNames single = new SingleTypeNames();
        single.Attribures.Add("NAME");
        single.Attribures.Add("FTB_NAME");
        single.Attribures.Add("Name");
        // Hashtable.Add throws ArgumentException on a key that is already present, so each
        // AttributeTypes value may be registered only once in this constructor.
        _objectDictionary.Add(AttributeTypes.Name, single);

        // A fresh instance is needed for each type; reusing the previous one would make several
        // keys share one list and each later Add would grow all of them.
        single = new SingleTypeNames();
        single.Attribures.Add("CLASS");
        single.Attribures.Add("FTB_CLASS");
        single.Attribures.Add("Class");
        _objectDictionary.Add(AttributeTypes.Class, single);

        single = new SingleTypeNames();
        single.Attribures.Add("ASSEMBLY_PREFIX");
        single.Attribures.Add("assemblyType");
        single.Attribures.Add("ASSEMBLY_PART_SORTING_DESCRIPTION");
        single.Attribures.Add("ASSEMBLY_POS");
        _objectDictionary.Add(AttributeTypes.AssemblyPosition, single);

        single = new SingleTypeNames();
        single.Attribures.Add("PROFILE_NAME");
        single.Attribures.Add("PROFILE");
        single.Attribures.Add("PROFILE.PROFILE_STRING");
        _objectDictionary.Add(AttributeTypes.Profile, single);

        // BottomLevel, TopLevel and Width have a single candidate name, so their lookup depends on
        // that one property alone.
        single = new SingleTypeNames();
        single.Attribures.Add("BOTTOM_LEVEL");
        _objectDictionary.Add(AttributeTypes.BottomLevel, single);

        single = new SingleTypeNames();
        single.Attribures.Add("TOP_LEVEL");
        _objectDictionary.Add(AttributeTypes.TopLevel, single);

        single = new SingleTypeNames();
        single.Attribures.Add("CENTER_OF_GRAVITY_X");
        single.Attribures.Add("assemblyGravityCenterX");
        _objectDictionary.Add(AttributeTypes.COGX, single);

        single = new SingleTypeNames();
        single.Attribures.Add("CENTER_OF_GRAVITY_Y");
        single.Attribures.Add("assemblyGravityCenterY");
        _objectDictionary.Add(AttributeTypes.COGY, single);

        single = new SingleTypeNames();
        single.Attribures.Add("CENTER_OF_GRAVITY_Z");
        single.Attribures.Add("assemblyGravityCenterZ");
        _objectDictionary.Add(AttributeTypes.COGZ, single);

        single = new SingleTypeNames();
        single.Attribures.Add("MATERIAL_STRING");
        single.Attribures.Add("MATERIAL");
        single.Attribures.Add("PART_MATERIAL");
        // The key is AttributeTypes.Matrial, spelled as the enum defines it; the three material
        // names are tried in the order listed.
        _objectDictionary.Add(AttributeTypes.Matrial, single);

        single = new SingleTypeNames();
        single.Attribures.Add("NET_WEIGHT_str");
        single.Attribures.Add("WEIGHT_NET");
        single.Attribures.Add("WEIGHT_NET_str");
        single.Attribures.Add("PART_WEIGHT");
        _objectDictionary.Add(AttributeTypes.Weight, single);

        single = new SingleTypeNames();
        single.Attribures.Add("NET_VOLUME_str");
        single.Attribures.Add("VOLUME_NET");
        single.Attribures.Add("VOLUME_NET_str");
        _objectDictionary.Add(AttributeTypes.Volume, single);

        single = new SingleTypeNames();
        single.Attribures.Add("ASSEMBLY_LENGTH");
        single.Attribures.Add("ASSEMBLY_LENGTH_FLANGE");
        single.Attribures.Add("LENGTH");
        _objectDictionary.Add(AttributeTypes.Length, single);

        single = new SingleTypeNames();
        single.Attribures.Add("ASSEMBLY_HEIGHT");
        single.Attribures.Add("ActualHeight");
        _objectDictionary.Add(AttributeTypes.Height, single);

        single = new SingleTypeNames();
        single.Attribures.Add("ASSEMBLY_WIDTH");
        _objectDictionary.Add(AttributeTypes.Width, single);
    }

    public SingleTypeNames this[AttributeTypes type]
    {
        // A type that was never registered yields null, because the Hashtable indexer returns null
        // for a missing key and the as cast passes that null through, so callers must check it
        // before use.
        get { return _objectDictionary[type] as SingleTypeNames; }
    }

    
}
