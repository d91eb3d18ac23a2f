/*
 * Static helpers that turn model data into display text. LoadTextAttributes loads a named text
 * attribute file or falls back to fixed defaults, ReadModelInfoValue pulls one keyed line from a
 * file in the model's attributes folder, and GetReportPropertyValues resolves a list of report
 * property names on a part. GetPartReportValue chains the last two, reading a NAME entry from a
 * lab.INFO file and using its words as property names.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures;
using System.IO;
using System.Windows;
using DrawTools.Core;

class ModelReportUtils
{
   /// <summary>
   /// ATT always receives an object: the loaded attributes when strIn is non-empty and loads,
   /// otherwise defaults with point placing and a sharpened frame. The return value says which case
   /// applied, and strIn must not be null.
   /// </summary>
   public static Boolean LoadTextAttributes(ref Tekla.Structures.Drawing.Text.TextAttributes ATT, String strIn)
   {
       Tekla.Structures.Drawing.Text.TextAttributes textAttr = null;
       Boolean returnValue = false;
       if (strIn.Length > 0)
       {
           textAttr = new Tekla.Structures.Drawing.Text.TextAttributes();
           returnValue = textAttr.LoadAttributes(strIn);
       }

       if (!returnValue)
       {
           textAttr = new Tekla.Structures.Drawing.Text.TextAttributes();
           textAttr.PreferredPlacing = Tekla.Structures.Drawing.PreferredTextPlacingTypes.PointPlacingType();
           textAttr.Frame.Type = Tekla.Structures.Drawing.FrameTypes.Sharpened;
       }

       ATT = textAttr;

       return returnValue;
   }

   public static String ReadModelInfoValue(Model model, String partMark, String selectedAttr)
   {
       String s = string.Empty;
       if (model.GetConnectionStatus())
       {
           //Getting data from attributes
           String modelPath = model.GetInfo().ModelPath;
           // Ensures exactly one backslash before attributes and partMark are appended.
           if (modelPath[modelPath.Length - 1] != '\\')
           {
               modelPath = modelPath + "\\";
           }
           String path = modelPath + "attributes\\" + partMark;
           if (System.IO.File.Exists(path))
           {
               System.IO.StreamReader sReader = new System.IO.StreamReader(path);
               if (sReader != null)
               {
                   try
                   {
                       Boolean found = true;
                       while (found && sReader.Peek() > -1)
                       {
                           String line = sReader.ReadLine();
                           if (line.Contains(selectedAttr))
                           {
                               // Only a line whose first space-separated word equals selectedAttr
                               // matches. The remaining words are joined with newline characters,
                               // so a line NAME BEAM B1 gives BEAM, newline, B1, and reading stops
                               // at the first match.
                               String[] values = line.Split(' ');
                               if (values.Length >= 2 && values[0].Equals(selectedAttr))
                               {
                                   for (int i = 1; i < values.Length; i++)
                                   {
                                       s += values[i];
                                       if (i < values.Length - 1)
                                       {
                                           s += "\n";
                                       }
                                   }
                                   sReader.Close();
                                   found = false;
                               }
                           }
                       }
                   }
                   catch (Exception ex)
                   {
                       Logger.GetInstance().AddException(ex.Message, LogItemInformationType.NOTHING);
                   }
                   finally
                   {
                       sReader.Close();
                   }
               }
           }
           // A stored value of exactly NULL is treated as no value.
           if (s.Equals("NULL"))
           {
               s = string.Empty;
           }
       }
       return s;
   }

   public static String GetReportPropertyValues(Part part, String str, Boolean isDisplayNotCurly, Char symbol)
   {
       String result = string.Empty;

       if (part != null)
       {
           Part p = part;
           // Double quotes become spaces before the string is split on symbol; each piece is
           // trimmed only when it is passed to GetReportProperty.
           String tempStr = str.Replace('"', ' ');
           tempStr.Trim();
           String[] tempStrArray = tempStr.Split(new char[] { symbol });
           int i = 0;
           while (i < tempStrArray.Length)
           {
               String propertyName = tempStrArray[i];
               String propertyValue = string.Empty;
               p.GetReportProperty(propertyName.Trim(), ref propertyValue);
               // Unless isDisplayNotCurly is set, an unresolved name is shown as itself. Empty
               // values are skipped, but the newline is decided by index, so an empty last value
               // leaves a trailing newline.
               if (propertyValue.Length == 0 && !isDisplayNotCurly)
               {
                   propertyValue = propertyName;
               }
               if (propertyValue.Length > 0)
               {
                   result += propertyValue;
                   if (i < tempStrArray.Length - 1)
                   {
                       result += "\n";
                   }
               }
               i++;
           }
       }
       return result;
   }

   public static String GetPartReportValue(Model model, Part part, String lab)
   {
       String s = string.Empty;
       if (model != null)
       {
           if (part != null)
           {
               // Each newline-separated word of the NAME entry becomes a report property name
               // looked up on the part.
               String att1 = ReadModelInfoValue(model, lab + ".INFO", "NAME");
               s = GetReportPropertyValues(part, att1, false, '\n');
           }
       }
       return s;
   }
}
