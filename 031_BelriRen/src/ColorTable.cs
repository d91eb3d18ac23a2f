/*
 * Keeps a list of color rules, each an integer key with an optional ARGB color, and stores them in
 * an XML file. Load appends the assemblyColorRule elements that follow the assemblyColorRules root
 * without clearing the list, so Clear must run first to avoid duplicates. Save writes every rule
 * that has a color. Both methods switch Application.CurrentCulture to the invariant culture while
 * numbers are read or written. SetColor updates a rule by key or inserts one and re-sorts, and
 * Find does a linear search.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Globalization;

/// <summary>
/// Rule entry ordered by Key; a Key of -1 or a null Color means that field has not been set.
/// </summary>
class ColorEntry : IComparable<ColorEntry>
{
    public int Key; //pravidlo vybarvenia
    public Color? Color; //farba vybarvenia
    /// <summary>
    /// Component values read from XML; they take effect only once UpdateColor builds Color from
    /// them, and SetColor changes Color without touching them.
    /// </summary>
    public int Alpha, Red, Green, Blue;
    public ColorEntry()
    {
        this.Key = -1;
        this.Color = null;
        this.Alpha = 0;
        this.Red = 0;
        this.Green = 0;
        this.Blue = 0;
    }
    public void UpdateColor()
    {
        // Color.FromArgb throws ArgumentException when any component lies outside 0–255.
        Color = System.Drawing.Color.FromArgb(Alpha, Red, Green, Blue);
    }
    public int CompareTo(ColorEntry other)
    {
        // Ascending order by Key, used by rules.Sort in SetColor; keys 3 and 7 give -4, so 3 sorts
        // first.
        return this.Key - other.Key;
    }
}

partial class ColorTable
{
    /// <summary>
    /// Sorted by Key only after SetColor adds a rule; Load appends in file order.
    /// </summary>
    private List<ColorEntry> rules;
    public ColorTable()
    {
        rules = new List<ColorEntry>();
    }
    public void Load(string xmlFilename)
    {
        CultureInfo oldCulture = new CultureInfo(Application.CurrentCulture.LCID);
        CultureInfo currCulture = CultureInfo.InvariantCulture;
        Application.CurrentCulture = currCulture;


        FileInfo ff = new FileInfo(xmlFilename);
        // Set once the assemblyColorRules element is met; elements before it are skipped, and rule
        // elements at any depth after it are read.
        bool xmlRoot = false;

        // A missing file leaves the list unchanged.
        if (ff.Exists)
        {
            try
            {
                using (XmlReader rd = XmlReader.Create(xmlFilename))
                {
                    while (rd.Read())
                    {
                        switch (rd.NodeType)
                        {
                            case XmlNodeType.Element: //zisti aky je type vo vnutri XMLka
                                if (!xmlRoot)
                                {
                                    if (rd.Name == "assemblyColorRules") xmlRoot = true;
                                }
                                else
                                {
                                    if (rd.Name == "assemblyColorRule")
                                    {
                                        ColorEntry objRule = new ColorEntry();

                                        // Unknown attributes are ignored, and a missing or
                                        // non-numeric attribute keeps its default. A rule without
                                        // "rule" therefore gets Key -1, and missing color parts
                                        // are 0.
                                        while (rd.MoveToNextAttribute()) //prekontroluj item
                                            switch (rd.Name)
                                            {
                                                case "rule":
                                                    try { objRule.Key = Int32.Parse(rd.Value); } catch { }
                                                    break;
                                                case "colorA":
                                                    try { objRule.Alpha = Int32.Parse(rd.Value); } catch { }
                                                    break;
                                                case "colorR":
                                                    try { objRule.Red = Int32.Parse(rd.Value); } catch { }
                                                    break;
                                                case "colorG":
                                                    try { objRule.Green = Int32.Parse(rd.Value); } catch { }
                                                    break;
                                                case "colorB":
                                                    try { objRule.Blue = Int32.Parse(rd.Value); } catch { }
                                                    break;
                                            }

                                        // An out-of-range component makes UpdateColor throw, and
                                        // the outer catch then ends loading while keeping the
                                        // rules already added.
                                        objRule.UpdateColor();
                                        rules.Add(objRule);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch { }
        }
        // Restored only after the whole read, so all parsing above runs in the invariant culture.
        Application.CurrentCulture = oldCulture;
    }

    public void Save(string xmlFilename)
    {
        CultureInfo oldCulture = new CultureInfo(Application.CurrentCulture.LCID);
        CultureInfo currCulture = CultureInfo.InvariantCulture;
        Application.CurrentCulture = currCulture;

        // Creates the file, or overwrites it if it already exists.
        XmlWriter xml = XmlWriter.Create(xmlFilename);
        try
        {
            xml.WriteStartDocument(); //hlavicka XML
            xml.WriteWhitespace("\n");
            xml.WriteStartElement("assemblyColorRules"); //hlavny element
            xml.WriteWhitespace("\n");
            for (int i = 0; i < rules.Count; i++)
            {
                // Rules without a color are skipped. Components come from Color rather than from
                // the Alpha..Blue fields, so colors set through SetColor are saved with their real
                // values.
                if (rules[i].Color != null)
                {
                    xml.WriteStartElement("assemblyColorRule"); //subelement
                    xml.WriteAttributeString("rule", rules[i].Key.ToString()); //atribut 1 a jeho hodnota
                    xml.WriteAttributeString("colorA", ((Color)rules[i].Color).A.ToString()); //atribut 2 a jeho hodnota
                    xml.WriteAttributeString("colorR", ((Color)rules[i].Color).R.ToString()); //atribut 3 a jeho hodnota
                    xml.WriteAttributeString("colorG", ((Color)rules[i].Color).G.ToString()); //atribut 4 a jeho hodnota
                    xml.WriteAttributeString("colorB", ((Color)rules[i].Color).B.ToString()); //atribut 5 a jeho hodnota
                    // Writes an explicit closing tag rather than a self-closing one.
                    xml.WriteFullEndElement(); //ukoncenie subelementu
                    xml.WriteWhitespace("\n");
                }
            }

            xml.WriteFullEndElement(); //ukoncenie hlavneho elementu
            xml.WriteWhitespace("\n");
            xml.WriteEndDocument(); //ukoncenie XML
        }
        finally
        {
            if (xml != null)
                (xml as IDisposable).Dispose();
        }
        Application.CurrentCulture = oldCulture;
    }

    public void SetColor(int key, Color color) //aktualizuje hodnoty o vybarveni jednotlivych objektov
    {
        // An existing rule is updated in place; otherwise a new one is added and the list is
        // re-sorted by key.
        ColorEntry o = Find(key);
        if (o == null)
        {
            o = new ColorEntry();
            o.Key = key;

            rules.Add(o);
            rules.Sort();
        }
        o.Color = color;
    }


    public ColorEntry Find(int key) //funkcia, ktora najde pravidlo o vybarveni podla jeho indexu
    {
        ColorEntry q = null;
        // Returns the first rule with a matching key, or null; a later duplicate loaded from a
        // file is never returned.
        foreach (var item in rules)
        {
            if (item.Key == key)
            {
                q = item;
                break;
            }
        }
        return q;
    }

    public void Clear() //vycisti zoznam pre nove nacitanie
    {
        rules.Clear();
    }
}
