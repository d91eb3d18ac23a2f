/*
 * Describes machining operations attached to a board. Processing holds a name, a type, a code, a
 * priority and an ordered list of ProcessingParameter values, while ProcessingParameter pairs a
 * parameter type with a double and offers text forms of both. FindParameter passes the wanted type
 * to its predicate through a static field shared by all Processing instances. Each search
 * therefore writes that field just before List.Find reads it.
 */
using Tekla.Structures.Dialog;
using System;
using System.Collections.Generic;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;
using RenraRio;

internal class Processing
{
    private string name;
    private ExportConstants.SC1ProcessingsTypes type;
    private int code;
    private int priority;
    private List<ProcessingParameter> parameters;

    public string Name
    {
        get { return name; }
        protected set { name = value; }
    }

    public ExportConstants.SC1ProcessingsTypes ProcessingType
    {
        get { return type; }
        protected set { type = value; }
    }

    public int Code
    {
        get { return code; }
        protected set { code = value; }
    }

    /// <summary>
    /// Derived from Code alone and separate from Priority: code 3 gives 2, 2 gives 3, 1 gives 4,
    /// and any other code, including 0, gives 1.
    /// </summary>
    public int PriorityRank
    {
        get
        {
            switch (this.Code)
            {
                case 3:
                    return 2;
                case 2:
                    return 3;
                case 1:
                    return 4;
                default:
                    return 1;
            }
        }
    }

    public int Priority
    {
        get { return priority; }
        protected set { priority = value; }
    }

    public List<ProcessingParameter> Parameters
    {
        get { return parameters; }
        protected set { parameters = value; }
    }

    /// <summary>
    /// The params array is copied into a new list in the order given, so callers may pass any
    /// number of parameters or none.
    /// </summary>
    public Processing(string name, ExportConstants.SC1ProcessingsTypes type, int code, int priority, params ProcessingParameter[] parameters)
    {
        this.Name = name;
        this.Code = code;
        this.Priority = priority;

        this.Parameters = new List<ProcessingParameter>();
        this.ProcessingType = type;
        foreach (ProcessingParameter p in parameters)
            this.Parameters.Add(p);
    }

    /// <summary>
    /// Holds the type FindParameter is searching for, because the predicate tmpEquals takes only
    /// the element and cannot receive it as an argument.
    /// </summary>
    static ExportConstants.SC1ParametersTypes param = ExportConstants.SC1ParametersTypes.Unknown;
    static bool tmpEquals(ProcessingParameter x)
    {
        return x.ParameterType == param;
    }

    /// <summary>
    /// Returns the first parameter of the given type in list order, or null when none matches, as
    /// List.Find does for reference types.
    /// </summary>
    public ProcessingParameter FindParameter(ExportConstants.SC1ParametersTypes type)
    {
        param = type;
        return Parameters.Find(tmpEquals);
    }
}

internal class ProcessingParameter
{
    private ExportConstants.SC1ParametersTypes type;
    private double value;

    public ExportConstants.SC1ParametersTypes ParameterType
    {
        get { return type; }
        protected set { type = value; }
    }

    public double NumericValue
    {
        get { return value; }
        protected set { this.value = value; }
    }


    public string RoundedValueText
    {
        // Rounded to two decimals with Math.Round's default to-even mode and formatted with the
        // current culture. For example, 12.3456 gives "12.35", or "12,35" under a culture that
        // uses a comma.
        get { return Math.Round(NumericValue, 2).ToString(); }
    }


    public string ParameterTypeText
    {
        get { return StringEnum.GetStringValue(ParameterType); }
    }


    public ProcessingParameter(ExportConstants.SC1ParametersTypes type, double value)
    {
        this.ParameterType = type;
        this.NumericValue = value;
    }
}
