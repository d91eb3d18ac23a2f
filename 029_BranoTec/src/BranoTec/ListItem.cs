/*
 * Models one entry that can sit in either of two ordered lists and can be written to and read back
 * from a compact text form. Each entry keeps a position for the left list and one for the right,
 * and the selected flag chooses which position CompareTo sorts by. A built-in entry gets its name
 * from ListBoxItems by its ItemType and its display text from the parent form's Localization. A
 * user-defined entry keeps its own name in both fields. GetAllValues writes the fields the string
 * constructor parses back.
 */
namespace BranoTec
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;

    public class ListItem:IComparable
    {

        /// <summary>
        /// The enum values index ListBoxItems, so the order of both must match: PROFILE is 0 and
        /// "Profile", USER_DEFINED is 26 and "UserDefined". DEFAULT_SORT_ITEM is 27 and has no name
        /// in the array.
        /// </summary>
        public enum ItemType
        {
            PROFILE,
            PART_POS,
            ASS_POS,
            AMOUNT,
            LENGTH_NETTO,
            LENGTH_NETTO_SUM,
            LENGTH_GROSS,
            LENGTH_GROSS_SUM,
            SURFACE,
            SURFACE_SUM,
            WEIGHT,
            WEIGHT_SUM,
            MATERIAL,
            FINISH,
            ANGLES_SHAPES,
            CROSS_SECTION_IMAGES,
            HAS_HOLES,
            HAS_CUTS,
            FACE_AREA_NETTO,
            FACE_AREA_NETTO_SUM,
            FACE_AREA_GROSS,
            FACE_AREA_GROSS_SUM,
            VOLUME,
            VOLUME_SUM,
            NAME,
            CLASS_ATTR,
            USER_DEFINED,
            DEFAULT_SORT_ITEM
        }

        /// <summary>
        /// Holds 27 names, indexed by (int)ItemType in the string constructor, and each name is
        /// also the key passed to Localization.GetText.
        /// </summary>
        public static string[] ListBoxItems = new string[]
        {
                "Profile",
                "PartNo.",
                "AssemblyNo.",
                "Amount", 
                "LengthNetto",
                "LengthNettoSum",
                "LengthGross",
                "LengthGrossSum",
                "Surface",
                "SurfaceSum",
                "Weight",
                "WeightSum",
                "Material",
                "Finish",
                "AnglesShapes",
                "CrossSectionImages",
                "HasHoles",
                "HasCuts",
                "BeamFaceAreaNetto",
                "BeamFaceAreaNettoSum",
                "BeamFaceAreaGross",
                "BeamFaceAreaGrossSum",
                "Volume",
                "VolumeSum",
                "Name",
                "Class",
                "UserDefined"
        };

        public ItemType type { get; set; }

        public string name { get; set; }

        public string translatedName { get; set; }

        /// <summary>
        /// Written as two digits by GetAllValues, so values from 0 to 99 keep the fixed offsets
        /// that the string constructor reads.
        /// </summary>
        public int leftPosition { get; set; }

        public int rightPosition { get; set; }

        /// <summary>
        /// Set from the rightSide argument; CompareTo uses it to choose between rightPosition and
        /// leftPosition.
        /// </summary>
        public bool selected { get; set; }

        public bool userDefined { get; set; }

        /// <summary>
        /// Not written by GetAllValues, so an entry rebuilt from a saved string always starts with
        /// false.
        /// </summary>
        public bool ascending { get; set; }

        /// <summary>
        /// ascending is not set here and stays false.
        /// </summary>
        public ListItem(ItemType type, string name, string translatedName, int leftPosition, int rightPosition, bool rightSide, bool userDefined)
        {
            this.type = type;
            this.name = name;
            this.translatedName = translatedName;
            this.leftPosition = leftPosition;
            this.rightPosition = rightPosition;
            this.selected = rightSide;
            this.userDefined = userDefined;
        }

        /// <summary>
        /// Copies all eight fields, including ascending, which the seven-argument constructor does
        /// not take.
        /// </summary>
        public ListItem(ListItem item)
        {
            type = item.type;
            name = item.name;
            translatedName = item.translatedName;
            leftPosition = item.leftPosition;
            rightPosition = item.rightPosition;
            selected = item.selected;
            userDefined = item.userDefined;
            ascending = item.ascending;
        }

        /// <summary>
        /// Sets only the type and direction; names stay null and both positions stay 0.
        /// </summary>
        public ListItem(ItemType type, bool ascending)
        {
            this.type = type;
            this.ascending = ascending;
        }

        /// <summary>
        /// Expects the GetAllValues layout with fixed offsets, e.g. "T,F,03,12," gives selected
        /// true, userDefined false, left 3 and right 12. A string shorter than 10 characters makes
        /// Substring throw, and non-digits at 4–5 or 7–8 make int.Parse throw.
        /// </summary>
        public ListItem(ItemType type, string itemString, Form1 parent)
        {
            this.type = type;
            this.leftPosition = int.Parse(itemString.Substring(4, 2));
            this.rightPosition = int.Parse(itemString.Substring(7, 2));
            this.selected = (itemString[0] == 'T');
            this.userDefined = (itemString[2] == 'T');
            if (this.userDefined)
            {
                // Takes everything from index 10 on, dropping the trailing space GetAllValues
                // appends, so a reloaded name matches the saved one.
                string storedName = itemString.Substring(10); //user defined name in string
                this.name = storedName.EndsWith(" ") ? storedName.Substring(0, storedName.Length - 1) : storedName;
                this.translatedName = this.name;

            } else
            {
                // Built-in entries ignore any stored text and take their name from the table by
                // type, then translate it.
                this.name = ListItem.ListBoxItems[(int)type];
                this.translatedName = parent.Localization.GetText(this.name);
            }
        }

        /// <summary>
        /// The key comes from this item's own flag: a selected item with rightPosition 2 compared
        /// to one with 5 returns -1. Any other object type makes the cast throw.
        /// </summary>
        public int CompareTo(object other)
        {
            if (selected)
                return rightPosition.CompareTo(((ListItem)other).rightPosition);
            else
                return leftPosition.CompareTo(((ListItem)other).leftPosition);
            
        }

        /// <summary>
        /// Compares every field except leftPosition.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // The exact type check means an instance of a derived class never compares equal.
            if (obj.GetType() == typeof(ListItem))
            {
                if ((type == ((ListItem)obj).type) &&
                    (name == ((ListItem)obj).name) &&
                    (ascending == ((ListItem)obj).ascending) &&
                    (translatedName == ((ListItem)obj).translatedName) &&
                    (rightPosition == ((ListItem)obj).rightPosition) &&
                    (selected == ((ListItem)obj).selected) &&
                    (userDefined == ((ListItem)obj).userDefined))
                {
                    return true;
                }
                return false;
            }
            // A bare ItemType value counts as equal when it matches this entry's type.
            if (obj.GetType() == typeof(ListItem.ItemType))
            {
                if (type == (ListItem.ItemType)obj)
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // List boxes show the translated name, since they display items through ToString.
            return this.translatedName;
        }

        /// <summary>
        /// Builds "S,U,LL,RR,N": for example "F,T,01,07,Weld " for an unselected user-defined entry
        /// named "Weld" at left 1 and right 7. Built-in entries end after the last comma.
        /// </summary>
        public string GetAllValues()
        {
            string[] values = new string[9];

            values[0] = this.selected ? "T" : "F";
            values[1] = ",";
            values[2] = this.userDefined ? "T" : "F";
            values[3] = ",";
            values[4] = this.leftPosition.ToString("D2");
            values[5] = ",";
            values[6] = this.rightPosition.ToString("D2");
            values[7] = ",";

            // The trailing space is removed again by the string constructor when it reads the name
            // back.
            values[8] = ((this.userDefined ? (this.name + " ") : ""));

            return String.Concat(values);
        }
    }
}
