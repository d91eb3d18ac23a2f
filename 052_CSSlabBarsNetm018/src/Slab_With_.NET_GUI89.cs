using System;
using System.Collections.Generic;
using System.Globalization;
using CS_Slab_Bars_Net_m018;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Model;

/// <summary>
/// Class for resolving rebar diameters from the rebar catalog.
/// </summary>
internal class RebarDiameterResolver
{
    /// <summary>
    /// Class field, holding the Structure plugin data.
    /// </summary>
    private StructuresPluginData dataForm;

    /// <summary>
    /// Flag set when the field separator of Tekla Structures is a comma.
    /// </summary>
    private bool isFrenchVersion;

    /// <summary>
    /// Gets the Size and Diameter lists
    /// </summary>
    private List<RebarItem> reinforcementBars;

    /// <summary>
    /// Gets the Size and Diameter lists for bars that already exist in the catalog
    /// </summary>
    private List<RebarItem> existingReinforcementBars;

    /// <summary>
    /// Field for the calling form
    /// </summary>
    private CSSlabBarsNetForm89 newForm;

    /// <summary>
    /// Rebar catalog enumerator
    /// </summary>
    private RebarItemEnumerator rebarEnumerator;

    /// <summary>
    /// Initializes a new instance of the RebarDiameterResolver class.
    /// </summary>
    /// <param name="data">Structure of plugins</param>
    public RebarDiameterResolver(StructuresPluginData data)
    {
        // This constructor loads the catalog and filters it down to the four size and grade pairs
        // of the plugin data. Without that, the diameter lookups have no list to search.
        dataForm = data;
        string value = string.Empty;

        // Check languge format
        TeklaStructuresSettings.GetAdvancedOption("XS_FIELD_SEPARATOR", ref value);
        value = value.ToUpper();
        // The comparison runs after ToUpper, so "comma" in any letter case turns on the nominal
        // diameter in GetDiameter.
        isFrenchVersion = value == "COMMA";

        GetOldRebarBars();
    }

    /// <summary>
    /// Initializes a new instance of the RebarDiameterResolver class.
    /// </summary>
    /// <param name="form">Call form</param>
    public RebarDiameterResolver(CSSlabBarsNetForm89 form)
    {
        newForm = form;

        // rebarEnumerator is always null in a new instance, so this constructor always reads the
        // catalog. It does not build the filtered list that the Get*Diameter methods search.
        if (rebarEnumerator == null) 
        {
            GetRebarItems();
        }
    }

    /// <summary>
    /// Returns the nominal diameter when the field separator is a comma,
    /// otherwise the actual diameter.
    /// </summary>
    /// <param name="size">Size String</param>
    /// <param name="grade">Grade String</param>
    /// <returns>Return the diameter</returns>
    public double GetDiameter(string size, string grade)
    {
        // When no catalog match is found, both values fall back to the size parsed as a number.
        // For example, "16" gives 16. A size that is not numeric throws a FormatException before
        // the search.
        double actualVal = double.Parse(size, CultureInfo.InvariantCulture);
        double nominalVal = actualVal;

        foreach (RebarItem item in existingReinforcementBars)
        {
            // The match needs the exact size and the exact grade with ordinal string equality. The
            // first match wins.
            if (size == item.Size && grade == item.Grade)
            {
                actualVal = item.ActualDiameter;
                nominalVal = item.NominalDiameter;
                break;
            }
        }

        if (isFrenchVersion) 
        {
            return nominalVal;
        }
        else
        {
            return actualVal;
        }
    }

    /// <summary>
    /// Returns the nominal diameter if it is bigger than the actual diameter,
    /// otherwise the actual diameter.
    /// </summary>
    /// <param name="size">Size string</param>
    /// <param name="grade">Grade string</param>
    /// <returns>Return the bigger diameter</returns>
    public double GetMaxDiameter(string size, string grade)
    {
        double actualVal = double.Parse(size, CultureInfo.InvariantCulture);
        double nominalVal = actualVal;

        foreach (RebarItem item in existingReinforcementBars)
        {
            if (size == item.Size && grade == item.Grade)
            {
                actualVal = item.ActualDiameter;
                nominalVal = item.NominalDiameter;
                break;
            }
        }

        // When the values are equal, or there is no catalog match, this returns the same number as
        // the other branch. For example, nominal 16 and actual 18.4 gives 18.4.
        if (nominalVal > actualVal) 
        {
            return nominalVal;
        }
        else
        {
            return actualVal;
        }
    }

    /// <summary>
    /// Returns the nominal diameter if it is smaller than the actual diameter,
    /// otherwise the actual diameter.
    /// </summary>
    /// <param name="size">Size string</param>
    /// <param name="grade">Grade string</param>
    /// <returns>Return the smaller diameter</returns>
    public double GetMinDiameter(string size, string grade)
    {
        double actualVal = double.Parse(size, CultureInfo.InvariantCulture);
        double nominalVal = actualVal;

        foreach (RebarItem item in existingReinforcementBars)
        {
            if (size == item.Size && grade == item.Grade)
            {
                actualVal = item.ActualDiameter;
                nominalVal = item.NominalDiameter;
                break;
            }
        }

        // For example, nominal 16 and actual 18.4 gives 16. With no catalog match, both values are
        // the parsed size.
        if (nominalVal < actualVal)
        {
            return nominalVal;
        }
        else
        {
            return actualVal;
        }
    }

    /// <summary>
    /// Localization-helping method
    /// </summary>
    /// <param name="value">Any value</param>
    /// <returns>Return a new string</returns>
    internal string FormatDiameter(double value)
    {
        // ToString uses the current culture before the dot is replaced. With a dot culture, 12.5
        // becomes "12,5".
        string crapString = value.ToString();

        return crapString.Replace(".", ",");
    }

    /// <summary>
    /// Localization-helping method
    /// </summary>
    /// <param name="value">Any value</param>
    /// <returns>Return a new value</returns>
    internal double ParseInvariant(string value)
    {
        return double.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Collecting rebar items from the catalog
    /// </summary>
    private void GetRebarItems() 
    {
        CatalogHandler itemCatalog = new CatalogHandler();
        this.rebarEnumerator = itemCatalog.GetRebarItems();

        // The material items are requested, but the result is not kept.
        itemCatalog.GetMaterialItems();

        this.reinforcementBars = new List<RebarItem>(this.rebarEnumerator.GetSize());
        // The list starts with capacity 23. It only receives the four placeholders added in
        // GetOldRebarBars.
        this.existingReinforcementBars = new List<RebarItem>(23);

        while (this.rebarEnumerator.MoveNext())
        {
            try
            {
                // An item that is null, or that throws while being read, is skipped so one bad
                // catalog entry does not stop the scan.
                if (this.rebarEnumerator.Current != null)
                {
                    this.reinforcementBars.Add(this.rebarEnumerator.Current);
                }
            }
            catch 
            {
            }
        }
    }

    /// <summary>
    /// Collects the catalog items matching the bar sizes and grades of the plugin data
    /// </summary>
    private void GetOldRebarBars()
    {
        if (rebarEnumerator == null)
        {
            GetRebarItems();
        }

        // Placeholders marked "notexisting" are added for the four size and grade pairs. Any pair
        // still marked this way after the catalog pass is removed below.
        RebarItem typeDocu = new RebarItem();
        typeDocu.Size = dataForm.bottDiaPri;
        typeDocu.Grade = dataForm.bottGradePri;
        typeDocu.Usage = "notexisting";
        this.existingReinforcementBars.Add(typeDocu);

        typeDocu = new RebarItem();
        typeDocu.Size = dataForm.bottDiaSec;
        typeDocu.Grade = dataForm.bottGradeSec;
        typeDocu.Usage = "notexisting";
        this.existingReinforcementBars.Add(typeDocu);

        typeDocu = new RebarItem();
        typeDocu.Size = dataForm.topDiaPri;
        typeDocu.Grade = dataForm.topGradePri;
        typeDocu.Usage = "notexisting";
        this.existingReinforcementBars.Add(typeDocu);

        typeDocu = new RebarItem();
        typeDocu.Size = dataForm.topDiaSec;
        typeDocu.Grade = dataForm.topGradeSec;
        typeDocu.Usage = "notexisting";
        this.existingReinforcementBars.Add(typeDocu);

        foreach (RebarItem rebarItem in reinforcementBars)
        {
            for (int q = 0; q < existingReinforcementBars.Count; q++)
            {
                // A catalog item replaces the first placeholder with the same pair. If two
                // settings share a pair, only the first one is filled and the duplicate is
                // dropped. If several catalog items share a pair, the last one read wins.
                if (rebarItem.Size == existingReinforcementBars[q].Size && rebarItem.Grade == existingReinforcementBars[q].Grade)
                {
                    existingReinforcementBars[q] = rebarItem;
                    break;
                }
            }
        }

        int itemsProcessed = 0;
        while (itemsProcessed < this.existingReinforcementBars.Count)
        {
            if (existingReinforcementBars[itemsProcessed].Usage == "notexisting") 
            {
                this.existingReinforcementBars.RemoveAt(itemsProcessed);
                // Stepping back after RemoveAt re-checks the index that the next item has shifted
                // into. Otherwise, consecutive unmatched entries would be skipped.
                itemsProcessed--;
            }

            itemsProcessed++;
        }
    }
}
