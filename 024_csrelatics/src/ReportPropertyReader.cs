/*
 * Reads a value for a model object from a group of candidate report property names, with one group
 * per PropertyGroup value. The static constructor fills Diccionario once, and the three getters
 * share one two-pass scheme. The first pass scans the group's names in list order for the first
 * non-empty result. The second pass scans the same names with a fixed cached prefix, and a hit
 * there replaces the first result. Zero or an empty string means not found, so a getter returns 0
 * or string.Empty when no name yields a value.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using pelnovel;

internal static class ReportPropertyReader
{
  /// <summary>
  /// Keyed by group; the order inside each list is the order in which the names are tried.
  /// </summary>
  private static Dictionary<PropertyGroup, List<string>> Diccionario;

  public enum PropertyGroup
  {
    Identity = 0,
    Geometry = 1,
    Profile = 2,
    Finish = 3,
    Coating = 4,
    Length = 5,
    Weight = 6,
    Area = 7,
    Volume = 8,
    Count = 9,
    Sheet = 10,
    Thickness = 11,
    Width = 12,
    Height = 13,
    Note = 14
  }

  /// <summary>
  /// Every enum member gets a list, so a lookup with a defined PropertyGroup finds its key; a value
  /// cast from an undefined number would throw KeyNotFoundException in the getters.
  /// </summary>
  static ReportPropertyReader()
  {        
    Dictionary<PropertyGroup, List<string>> myDict = new Dictionary<PropertyGroup, List<string>>();

    List<string> ListaIdentity = new List<string>();
    ListaIdentity.Add(PayloadLoader.GetCachedString(22704));
    ListaIdentity.Add(PayloadLoader.GetCachedString(21722));
    ListaIdentity.Add(PayloadLoader.GetCachedString(21732));
    myDict.Add(PropertyGroup.Identity, ListaIdentity);

    List<string> ListaGeometry = new List<string>();
    ListaGeometry.Add(PayloadLoader.GetCachedString(23430));
    ListaGeometry.Add(PayloadLoader.GetCachedString(21745));
    ListaGeometry.Add(PayloadLoader.GetCachedString(21634));
    myDict.Add(PropertyGroup.Geometry, ListaGeometry);

    List<string> ListaProfile = new List<string>();
    ListaProfile.Add(PayloadLoader.GetCachedString(21678));
    ListaProfile.Add(PayloadLoader.GetCachedString(21692));
    ListaProfile.Add(PayloadLoader.GetCachedString(22336));
    ListaProfile.Add(PayloadLoader.GetCachedString(22373));
    myDict.Add(PropertyGroup.Profile, ListaProfile);

    List<string> ListaFinish = new List<string>();
    ListaFinish.Add(PayloadLoader.GetCachedString(23452));
    ListaFinish.Add(PayloadLoader.GetCachedString(21852));
    ListaFinish.Add(PayloadLoader.GetCachedString(22386));
    myDict.Add(PropertyGroup.Finish, ListaFinish);

    List<string> ListaLength = new List<string>();
    ListaLength.Add(PayloadLoader.GetCachedString(22278));
    myDict.Add(PropertyGroup.Length, ListaLength);

    List<string> ListaCoating = new List<string>();
    ListaCoating.Add(PayloadLoader.GetCachedString(22308));
    myDict.Add(PropertyGroup.Coating, ListaCoating);

    List<string> ListaWeight = new List<string>();
    ListaWeight.Add(PayloadLoader.GetCachedString(22473));
    ListaWeight.Add(PayloadLoader.GetCachedString(22471));
    myDict.Add(PropertyGroup.Weight, ListaWeight);

    List<string> ListaArea = new List<string>();
    ListaArea.Add(PayloadLoader.GetCachedString(22502));
    ListaArea.Add(PayloadLoader.GetCachedString(22524));
    myDict.Add(PropertyGroup.Area, ListaArea);

    List<string> ListaVolume = new List<string>();
    ListaVolume.Add(PayloadLoader.GetCachedString(22431));
    ListaVolume.Add(PayloadLoader.GetCachedString(22421));
    myDict.Add(PropertyGroup.Volume, ListaVolume);

    List<string> ListaCount = new List<string>();
    ListaCount.Add(PayloadLoader.GetCachedString(22452));
    ListaCount.Add(PayloadLoader.GetCachedString(22095));
    ListaCount.Add(PayloadLoader.GetCachedString(22107));
    myDict.Add(PropertyGroup.Count, ListaCount);

    List<string> ListaSheet = new List<string>();
    ListaSheet.Add(PayloadLoader.GetCachedString(22116));
    ListaSheet.Add(PayloadLoader.GetCachedString(22141));
    ListaSheet.Add(PayloadLoader.GetCachedString(22027));
    ListaSheet.Add(PayloadLoader.GetCachedString(22034));
    myDict.Add(PropertyGroup.Sheet, ListaSheet);

    List<string> ListaThickness = new List<string>();
    ListaThickness.Add(PayloadLoader.GetCachedString(22070));
    ListaThickness.Add(PayloadLoader.GetCachedString(22223));
    ListaThickness.Add(PayloadLoader.GetCachedString(22225));
    myDict.Add(PropertyGroup.Thickness, ListaThickness);

    List<string> ListaWidth = new List<string>();
    ListaWidth.Add(PayloadLoader.GetCachedString(22264));
    ListaWidth.Add(PayloadLoader.GetCachedString(22257));
    ListaWidth.Add(PayloadLoader.GetCachedString(22175));
    myDict.Add(PropertyGroup.Width, ListaWidth);

    List<string> ListaHeight = new List<string>();
    ListaHeight.Add(PayloadLoader.GetCachedString(22181));
    ListaHeight.Add(PayloadLoader.GetCachedString(22178));
    myDict.Add(PropertyGroup.Height, ListaHeight);

    List<string> ListaNote = new List<string>();
    ListaNote.Add(PayloadLoader.GetCachedString(20808));
    myDict.Add(PropertyGroup.Note, ListaNote);

    Diccionario = myDict;
  }

  /// <summary>
  /// For example, with three names where only the second returns 2.5, the first pass gives 2.5; if
  /// the prefixed second name returns 3.0, the result becomes 3.0 instead.
  /// </summary>
  public static double GetDoubleProperty(ModelObject oMo, PropertyGroup pDisp)
  {
    double Value = 0.0d;
    double ValueObjeto;
    foreach (string Prop in Diccionario[pDisp])
    {
      ValueObjeto = 0.0d;
      oMo.GetReportProperty(Prop, ref ValueObjeto);

      // A real value of zero cannot be told apart from a missing property, so it falls through to
      // the next name.
      if (Compare.NE(ValueObjeto, 0.0d))
      {
        Value = ValueObjeto;
        break;
      }
    }

    double ValueTemplate;
    foreach (string Prop in Diccionario[pDisp])
    {
        ValueTemplate = 0.0d;
        // This pass runs even after the first pass has found a value, and its first non-zero hit
        // wins.
        oMo.GetReportProperty(PayloadLoader.GetCachedString(21696) + Prop, ref ValueTemplate);

        if (Compare.NE(ValueTemplate, 0.0d))
        {
          Value = ValueTemplate;                
          break;
        }
    }

    return Value;
  }

  /// <summary>
  /// Follows the same two passes as GetDoubleProperty, but compares exactly against 0.
  /// </summary>
  public static int GetIntProperty(ModelObject oMo, PropertyGroup pDisp)
  {
    int Value = 0;
    int ValueObjeto;
    foreach (string Prop in Diccionario[pDisp])
    {
      ValueObjeto = 0;
      oMo.GetReportProperty(Prop, ref ValueObjeto);

      if (ValueObjeto != 0)
      {
        Value = ValueObjeto;                
        break;
      }
    }

    int ValueTemplate;
    foreach (string Prop in Diccionario[pDisp])
    {
        ValueTemplate = 0;
        oMo.GetReportProperty(PayloadLoader.GetCachedString(21696) + Prop, ref ValueTemplate);

        if (ValueTemplate != 0)
        {
          Value = ValueTemplate;
          break;
        }
    }

    return Value;
  }

  /// <summary>
  /// ModelObjectNode uses this to get the name of a reference object. For Identity, if the first
  /// name returns empty and the second returns "B12", the first pass keeps "B12", which stands
  /// unless a prefixed name returns text.
  /// </summary>
  public static string GetStringProperty(ModelObject oMo, PropertyGroup pDisp)
  {
    string Value = string.Empty;
    string ValueObjeto;
    foreach (string Prop in Diccionario[pDisp])
    {
      ValueObjeto = string.Empty;
      oMo.GetReportProperty(Prop, ref ValueObjeto);

      if (ValueObjeto.Length > 0)
      {
        Value = ValueObjeto;
        break;
      }
    }

    string ValueTemplate;
    foreach (string Prop in Diccionario[pDisp])
    {
      ValueTemplate = string.Empty;
      oMo.GetReportProperty(PayloadLoader.GetCachedString(21696) + Prop, ref ValueTemplate);

      // An empty prefixed result leaves the first-pass value in place.
      if (ValueTemplate.Length > 0)
      {
        Value = ValueTemplate;
        break;
      }
    }

    return Value;
  }
}
