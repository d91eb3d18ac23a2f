/*
 * Records one Tekla assembly's place in an assembly tree: its nesting level, the composite it
 * belongs to, its own model id, its parent's id as text, three dimensions read from report
 * properties, and the parts and sub-assembly ids grouped under it. The constructor reads the
 * report properties and the parent once. The part and sub-assembly lists start empty; callers fill
 * them through the list getters and AddSubassemblyID, and may later remove entries from them.
 */
using System.Collections;
using System.Collections.Generic;

namespace CS_BTL_Export__BELVATOR_
{
    public class AssemblyDetail
    {
        /// <summary>
        /// Nesting depth and composite number come from the caller; a top-level assembly is built
        /// with level 0.
        /// </summary>
        private int levelValue;
        private int compositeIdValue;
        private int assemblyIdValue;

        private double widthValue;
        private double heightValue;
        private double lengthValue;

        private List<PartItem> partGroup;

        private List<int> subassemblyIds;

        /// <summary>
        /// Kept so later export steps can query the model assembly directly.
        /// </summary>
        private Tekla.Structures.Model.Assembly assemblyObject;

        /// <summary>
        /// Text form of the parent's numeric model id, or null when the assembly has no parent.
        /// </summary>
        private string fatherAssemblyIdValue;


        public int level  
        {            
            get
            { return levelValue; }
            protected set
            { levelValue = value; }
        }
        public int compositeId
        {            
            get
            { return compositeIdValue; }
            protected set
            { compositeIdValue = value; }
        }
        public int assemblyId
        {            
            get
            { return assemblyIdValue; }
            protected set
            { assemblyIdValue = value; }
        }
        public double width
        {  
            get
            { return widthValue; }
            protected set
            { widthValue = value; }
        }
        public double height
        {  
            get
            { return heightValue; }
            protected set
            { heightValue = value; }
        }
        public double length
        {  
            get
            { return lengthValue; }
            protected set
            { lengthValue = value; }
        }
        public List<PartItem> partList
        {  
            get
            { return partGroup; }
            protected set
            { partGroup = value; }
        }
        public List<int> subassemblies
        {
            get
            { return subassemblyIds; }
            protected set
            { subassemblyIds = value; }
        }
        public Tekla.Structures.Model.Assembly assembly
        {
            get
            { return assemblyObject; }
            protected set
            { assemblyObject = value; }
        }
        public string fatherAssemblyId
        {
            get
            { return fatherAssemblyIdValue; }
            protected set
            { fatherAssemblyIdValue = value; }
        }

        /// <summary>
        /// group individual part according to picture (position level) - an assembly
        /// if double property is not found, it will be set to zero
        /// </summary>
        /// <param name="level"></param>
        /// <param name="compositeId"></param>
        /// <param name="assembly"></param>
        public AssemblyDetail(int level, int compositeId, Tekla.Structures.Model.Assembly assembly, ArrayList doublePropertyNames)
        {            
            // Created first so the part list is never null, even before any part is added.
            this.partList = new List<PartItem>();

            this.level = level;
            this.compositeId = compositeId;
            this.assembly = assembly;

            // get all double report information
            Hashtable doubleProp = new Hashtable();
            assembly.GetDoubleReportProperties(
                doublePropertyNames,
                ref doubleProp
                );
            // The width, height and length fields take the X, Z and Y report values respectively,
            // not X, Y and Z in order.
            this.width = getDoubleProp("ASSEMBLY_POS_X", doubleProp);
            this.height = getDoubleProp("ASSEMBLY_POS_Z", doubleProp);
            this.length = getDoubleProp("ASSEMBLY_POS_Y", doubleProp);

            var parent = assembly.GetAssembly();
            //  For root assembly.
            if (null == parent)
            {
                // A null parent id marks this as a root assembly.
                this.fatherAssemblyId = null;
            }
            else
            {
                //  For other assemblies.
                this.fatherAssemblyId = parent.Identifier.ID.ToString();
            }
            this.assemblyId = assembly.Identifier.ID;

            this.subassemblies = new List<int>();

        }

        public void AddSubassemblyID(int id)
        {
            subassemblies.Add(id);
        }

        /// <summary>
        /// Returns 0.0 when the report lookup did not return the key, so a missing property yields
        /// a zero dimension rather than an exception.
        /// </summary>
        private double getDoubleProp(string querry, Hashtable ht)
        {
            double propValue = 0.0;

            if (true == ht.ContainsKey(querry))
                propValue = (double)ht[querry];
            return propValue;
        }


    }
}
