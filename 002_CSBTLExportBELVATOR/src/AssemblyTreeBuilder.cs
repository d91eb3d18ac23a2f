using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CS_BTL_Export__BELVATOR_;

class AssemblyTreeBuilder
{
    private Dictionary<string, AssemblyDetail> assemblies;
    private int assemblyCount;

    /// <summary>
    /// converts the assemblies into a list of AssemblyDetail which holds the relationship between the sub-assemblies and the parent assembly.
    /// </summary>
    public AssemblyTreeBuilder(List<Tekla.Structures.Model.Part> parts, MainForm main)
    {
        // Keyed by the assembly identifier string, so each assembly is recorded at most once
        // whichever part reaches it first.
        assemblies = new Dictionary<string, AssemblyDetail>();
        int id = 0;

        ArrayList doublePropertyNames = new ArrayList { "ASSEMBLY_POS_X", "ASSEMBLY_POS_Y", "ASSEMBLY_POS_Z" };

        for (int i = 0; i < parts.Count; i++)
        {
            // Progress counts parts processed, not assemblies found.
            main.SetProgress(i, parts.Count);

            var p = parts[i];
            Tekla.Structures.Model.Assembly ass = p.GetAssembly();

            //  for same entry, the assembly information will only be added once in the list
            if (true == assemblies.ContainsKey(ass.Identifier.ToString()))
                continue;

            // obtain the top level parent of the assembly
            while (null != ass.GetAssembly())
                ass = ass.GetAssembly();

            if ((null != ass) && (false == assemblies.ContainsKey(ass.Identifier.ToString())))
            {
                // Top-level assemblies get level 0 and the next composite id; every descendant
                // inherits this same id.
                var detail = new AssemblyDetail(0, id, ass, doublePropertyNames);
                assemblies.Add(ass.Identifier.ToString(), detail);

                // loop all subassemblies of current parent assembly
                DecomposeAssembly(ass, 0, id, detail, doublePropertyNames);

                id++;
            }
        }

        // Equals the number of top-level assemblies found, since id only advances for a new root.
        assemblyCount = id;
    }

    private void DecomposeAssembly(Tekla.Structures.Model.Assembly current, int level, int parentID, AssemblyDetail rootDetail, ArrayList doublePropNames)
    {
        // level rises by one per call, and only when this assembly has sub-assemblies. For
        // example, root 0, child 1, grandchild 2.
        var secondaryAssembly = current.GetSubAssemblies();

        if (null != secondaryAssembly)
        {
            if (secondaryAssembly.Count > 0)
                level++;

            foreach (Tekla.Structures.Model.Assembly a2 in secondaryAssembly)
            {
                var ss = a2.GetSubAssemblies();
                var ss2 = a2.GetSecondaries();

                // From level 2 down, a sub-assembly with no sub-assemblies of its own and at most
                // one secondary is not recorded. Its parts then fall back to the father assembly
                // in AddPart.
                if ((ss.Count <= 0) && (ss2.Count <= 1) && (level >= 2))
                {
                    continue;
                }

                string subSubAssemblyGUID = a2.Identifier.ToString();
                // The id is recorded on the parent before the duplicate check, so the parent's
                // list follows every visit.
                rootDetail.AddSubassemblyID(a2.Identifier.ID);

                if (false == assemblies.ContainsKey(subSubAssemblyGUID))
                {
                    AssemblyDetail detail = new AssemblyDetail(level, parentID, a2, doublePropNames);
                    assemblies.Add(subSubAssemblyGUID, detail);

                    // parentID is passed through unchanged, so the whole tree keeps the root's
                    // composite id.
                    DecomposeAssembly(a2, level, parentID, detail, doublePropNames);
                }
            }
        }
    }

    /// <summary>
    /// A part whose own assembly and father assembly are both unrecorded is dropped without notice.
    /// </summary>
    public void AddPart(PartItem part)
    {
        // add the part objects to the assembly group for output to BTL file later
        if (true == assemblies.ContainsKey(part.assemblyGUID))
            assemblies[part.assemblyGUID].partList.Add(part);
        // if the host part of a non-main part is not exist
        // this may be due to the assembly is composed of 2 assemblies without any supports for the point of view
        // e.g. Beam_L_Part to Beam_R_Part
        else if (true == assemblies.ContainsKey(part.fatherAssemblyGUID))
            assemblies[part.fatherAssemblyGUID].partList.Add(part);
    }

    public List<string> PruneEmptyAssemblies(ref Dictionary<string, List<PartProcessingBuilder>> ePlateAndNonMainPartDict)
    {
        List<string> allInvalidAssemblies = new List<string>();
        Dictionary<string, AssemblyDetail> newDictA = new Dictionary<string, AssemblyDetail>();
        Dictionary<string, AssemblyDetail> invalidDictA = new Dictionary<string, AssemblyDetail>();

        // Retention is decided before anything is removed, so this is a single pass. A parent kept
        // only for its sub-assemblies stays even if all of them are pruned here.
        foreach (KeyValuePair<string, AssemblyDetail> assembly in assemblies)
        {
            // keep the assembly if it holds parts or subassemblies
            if (assembly.Value.partList.Count > 0
                || assembly.Value.subassemblies.Count > 0)
            {
                newDictA.Add(assembly.Key, assembly.Value);
            }
            else
                invalidDictA.Add(assembly.Key, assembly.Value);
        }

        foreach (KeyValuePair<string, AssemblyDetail> assembly in invalidDictA)
        {
            // Unlinks the pruned assembly's id from its father's sub-assembly list.
            if (true == newDictA.ContainsKey(assembly.Value.fatherAssemblyId))
                newDictA[assembly.Value.fatherAssemblyId].subassemblies.RemoveAt(
                    newDictA[assembly.Value.fatherAssemblyId].subassemblies.IndexOf(assembly.Value.assemblyId)
                    );

            // The pruned assembly's plate and non-main part entries move to the father's key,
            // merging with any list already there, so they are not lost.
            if (false == ePlateAndNonMainPartDict.ContainsKey(assembly.Key))
                continue;

            List<PartProcessingBuilder> epList = ePlateAndNonMainPartDict[assembly.Key];
            ePlateAndNonMainPartDict.Remove(assembly.Key);

            if (true == ePlateAndNonMainPartDict.ContainsKey(assembly.Value.fatherAssemblyId))
            {
                ePlateAndNonMainPartDict[assembly.Value.fatherAssemblyId].AddRange(epList);
            }
            else
                ePlateAndNonMainPartDict.Add(assembly.Value.fatherAssemblyId, epList);
        }



        // Replaces the tree, and any pruned assembly drops out of AssemblyDetailsByGuid.
        this.assemblies = newDictA;

        allInvalidAssemblies.AddRange(invalidDictA.Keys);
        return allInvalidAssemblies;
    }

    public Dictionary<string, AssemblyDetail> AssemblyDetailsByGuid
    {
        get { return assemblies; }
        protected set { assemblies = value; }
    }

    public int CompositeCount
    {
        get
        {
            return assemblyCount;
        }
        protected set
        {
            assemblyCount = value;
        }
    }
}
