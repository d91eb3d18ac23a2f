/*
 * Holds an ordered list of report property names for one attribute and reads a single value from a
 * ModelObject through those names. Each getter makes two passes: first over the plain names,
 * stopping at the first one that yields a value, and then over the same names with a "USER_"
 * prefix. A value found in the second pass replaces the first result.
 */
using System;
using System.Collections.Generic;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

class SingleTypeNames
{
    /// <summary>
    /// The list order is the lookup priority; AttributeResolver fills the list, and the getters
    /// only read it.
    /// </summary>
    public List<string> Attribures;

    public SingleTypeNames()
    {
        Attribures = new List<string>();
    }

    /// <summary>
    /// Example: with ["NAME","FTB_NAME"], if NAME gives "" and FTB_NAME gives "B1", output is "B1";
    /// if USER_NAME then gives "X", the result is "X", and if nothing matches, the result is "".
    /// </summary>
    public String getOneValue(ModelObject mo)
    {// This return first Property that is not null/0/NaN based on comparation
        string output = "";
        string firstResult = "";

        foreach (string attribut in Attribures)
        {
            firstResult = "";
            // The boolean returned by GetReportProperty is ignored; only a non-empty result string
            // counts as a match, and the variable is reset before each call so a stale value
            // cannot carry over.
            mo.GetReportProperty(attribut, ref firstResult);
            if (firstResult.Length > 0)
            {
                output = firstResult;
                break;
            }
        }


        string rez;
        // This pass runs even after the first pass found a value, which is how a USER_ property
        // overrides the plain one.
        foreach (string attribut in Attribures)// Run GetReportProperty with (USER_)
        {
            rez = "";
            mo.GetReportProperty("USER_" + attribut, ref rez);
            if (rez.Length > 0)
            {
                output = rez;
                break;
            }

        }

        return output;
    }

    public Double getOneDouble(ModelObject mo)
    {// This return first Property that is not null/0/NaN based on comparation
        Double output = 0;
        Double firstResult = 0;

        foreach (string attribut in Attribures) // Run GetReportProperty
        {
            firstResult = 0;
            mo.GetReportProperty(attribut, ref firstResult);
            // A value of 0 counts as "not found", so a property whose real value is zero falls
            // through to the next name, and the method returns 0 when nothing matches.
            if (pelnovel.Compare.NE(firstResult, 0))
            {
                output = firstResult;
                break;
            }
        }

        Double rez;
        foreach (string attribut in Attribures)// Run GetReportProperty with (USER_)
        {
            rez = 0;
            mo.GetReportProperty("USER_" + attribut, ref rez);
            if (pelnovel.Compare.NE(rez, 0))
            {
                output = rez;
                break;
            }

        }
        return output;
    }

    /// <summary>
    /// This is the same two-pass scheme for integers, but it compares with an exact != 0.
    /// </summary>
    public int getOneInt(ModelObject mo)
    {// This return first Property that is not null/0/NaN based on comparation
        int output = 0;
        int firstResult = 0;

        foreach (string attribut in Attribures)
        {
            firstResult = 0;
            mo.GetReportProperty(attribut, ref firstResult);
            if (firstResult != 0)
            {
                output = firstResult;
                break;
            }
        }

        int rez;
        foreach (string attribut in Attribures)// Run GetReportProperty with (USER_)
        {
            rez = 0;
            mo.GetReportProperty("USER_" + attribut, ref rez);
            if (rez != 0)
            {
                output = rez;
                break;
            }

        }
        return output;
    }
}
