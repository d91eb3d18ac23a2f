/*
 * Turns one drawing into an export row of title, description, sheet number, date, revision and
 * status. The constructor sorts the drawing into kind 0, 1 or 2, sizes and registers the fields,
 * and resolves the drawing's assembly from the model. It then fills each field, with
 * GetColumnValue mapping a configured ReportColumn choice to text taken from the drawing or from
 * the assembly's main part. The assembly must be resolved before column values are read, because
 * the main-part columns go through it. Records sort by kind and then title, and OverlapsAnyView
 * tests a box against the views of a GA drawing.
 */
using System;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using pelnovel;
using Model = Tekla.Structures.Model.Model;

namespace cs_scia_steel_export
{
	internal class DrawingRecord2 : ConfigBase, IComparable<DrawingRecord2>
	{
		/// <summary>
		/// Thrown by the constructor only when a single-part drawing's part cannot be selected from
		/// the model.
		/// </summary>
		public class ModelObjectMissingException : Exception
		{
			public ModelObjectMissingException()
				: base(ResourceLoader.LookupString(10323))
			{
			}
		}

		/// <summary>
		/// Model used to look up the assembly or part the drawing refers to.
		/// </summary>
		private Model model;

		private Drawing drawing;

		private Assembly assembly;

		/// <summary>
		/// 0, 1 or 2 from GetDrawingKind; it picks the title's column key and width, the settings
		/// pair for title and description, and the first sort key.
		/// </summary>
		private int drawingKind;

		private TruncatedText title;

		private TruncatedText description;

		private TruncatedInteger sheetNumber;

		private TruncatedText creationDate;

		private TruncatedText revision;

		private TruncatedText status;

		public Drawing Drawing
		{
			get
			{
				return drawing;
			}
			protected set
			{
				drawing = value;
			}
		}

		public Assembly Assembly
		{
			get
			{
				return assembly;
			}
			protected set
			{
				assembly = value;
			}
		}

		public int DrawingKind
		{
			get
			{
				return drawingKind;
			}
			protected set
			{
				drawingKind = value;
			}
		}

		public TruncatedText Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

		public TruncatedText Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public TruncatedInteger SheetNumber
		{
			get
			{
				return sheetNumber;
			}
			set
			{
				sheetNumber = value;
			}
		}

		public TruncatedText CreationDate
		{
			get
			{
				return creationDate;
			}
			set
			{
				creationDate = value;
			}
		}

		public TruncatedText Revision
		{
			get
			{
				return revision;
			}
			set
			{
				revision = value;
			}
		}

		public TruncatedText Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public DrawingRecord2(Drawing sourceDrawing, Model model, ExportSettings settings)
		{
			IniFile.IniFile iniFile = settings.ConfigFile;
			// model and Drawing are set first because GetDrawingKind and the lookups below read
			// them.
			this.model = model;
			Drawing = sourceDrawing;
			DrawingKind = GetDrawingKind();
			// GetDrawingKind only returns 0, 1 or 2, so one branch always creates Title before it
			// is registered; the trailing number is 8 for kind 0 and 11 for kinds 1 and 2.
			if (DrawingKind == 0)
			{
				Title = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11041), ResourceLoader.LookupString(11222), 8));
			}
			else if (DrawingKind == 1)
			{
				Title = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11041), ResourceLoader.LookupString(11206), 11));
			}
			else if (DrawingKind == 2)
			{
				Title = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11041), ResourceLoader.LookupString(11255), 11));
			}
			Description = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11041), ResourceLoader.LookupString(11235), 100));
			SheetNumber = new TruncatedInteger(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11041), ResourceLoader.LookupString(9493), 6));
			CreationDate = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11041), ResourceLoader.LookupString(11159), 10));
			Revision = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11041), ResourceLoader.LookupString(11152), 25));
			Status = new TruncatedText(ReadColumnSetting(iniFile, ResourceLoader.LookupString(11041), ResourceLoader.LookupString(9669), 10));
			RegisterFields(new FieldBase[6] { Title, Description, SheetNumber, CreationDate, Revision, Status });
			// Exact type tests, so a subclass of these drawing types matches none and leaves
			// Assembly null; for assembly and cast unit drawings Assembly is also null when the
			// selected object is not an Assembly.
			System.Type type = Drawing.GetType();
			if (type == typeof(AssemblyDrawing))
			{
				AssemblyDrawing assemblyDrawing = Drawing as AssemblyDrawing;
				Assembly = this.model.SelectModelObject(assemblyDrawing.AssemblyIdentifier) as Assembly;
			}
			else if (type == typeof(SinglePartDrawing))
			{
				SinglePartDrawing singlePartDrawing = Drawing as SinglePartDrawing;
				Tekla.Structures.Model.ModelObject modelObject = this.model.SelectModelObject(singlePartDrawing.PartIdentifier);
				if (modelObject == null)
				{
					throw new ModelObjectMissingException();
				}
				modelObject.Select();
				// Any exception while getting the part's assembly, including when the object is
				// not a Part, is swallowed and Assembly stays null.
				try
				{
					Tekla.Structures.Model.Part part = modelObject as Tekla.Structures.Model.Part;
					Assembly = part.GetAssembly();
				}
				catch
				{
				}
			}
			else if (type == typeof(CastUnitDrawing))
			{
				CastUnitDrawing castUnitDrawing = Drawing as CastUnitDrawing;
				Assembly = this.model.SelectModelObject(castUnitDrawing.AssemblyIdentifier) as Assembly;
			}
			// Title and description use the settings pair for this drawing's kind; status uses one
			// shared pair for every kind.
			if (DrawingKind == 0)
			{
				Title.Text = GetColumnValue(settings.GaTitleColumn, settings.GaTitleAttribute);
				Description.Text = GetColumnValue(settings.GaDescriptionColumn, settings.GaDescriptionAttribute);
			}
			else if (DrawingKind == 1)
			{
				Title.Text = GetColumnValue(settings.AssemblyTitleColumn, settings.AssemblyTitleAttribute);
				Description.Text = GetColumnValue(settings.AssemblyDescriptionColumn, settings.AssemblyDescriptionAttribute);
			}
			else if (DrawingKind == 2)
			{
				Title.Text = GetColumnValue(settings.SinglePartTitleColumn, settings.SinglePartTitleAttribute);
				Description.Text = GetColumnValue(settings.SinglePartDescriptionColumn, settings.SinglePartDescriptionAttribute);
			}
			Status.Text = GetColumnValue(settings.StatusColumn, settings.StatusAttribute);
			// Report and Creation both start from the drawing's creation date; Report is
			// overwritten further down by the report seconds value when the reflective lookup
			// succeeds. Each '.' produced by the format becomes '/'.
			bool useReportDate = false;
			if (settings.DateSource == ExportSettings.DateKind.Report)
			{
				useReportDate = true;
				CreationDate.Text = Drawing.CreationDate.ToString(ResourceLoader.LookupString(11161)).Replace('.', '/');
			}
			else if (settings.DateSource == ExportSettings.DateKind.Creation)
			{
				CreationDate.Text = Drawing.CreationDate.ToString(ResourceLoader.LookupString(11161)).Replace('.', '/');
			}
			else if (settings.DateSource == ExportSettings.DateKind.Modification)
			{
				CreationDate.Text = Drawing.ModificationDate.ToString(ResourceLoader.LookupString(11161)).Replace('.', '/');
			}
			else if (settings.DateSource == ExportSettings.DateKind.Issue)
			{
				CreationDate.Text = Drawing.IssuingDate.ToString(ResourceLoader.LookupString(11161)).Replace('.', '/');
			}
			// Revision comes from a drawing user property and stays empty when none is written.
			string text = string.Empty;
			Drawing.GetUserProperty(ResourceLoader.LookupString(11151), ref text);
			Revision.Text = text;
			// Reads a non-public Identifier property through reflection and attaches it to a fresh
			// Beam, used only to query report properties under that identifier. Any failure leaves
			// SheetNumber and the date as they were set above.
			try
			{
				object value = Drawing.GetType().GetProperty(ResourceLoader.LookupString(11187), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Drawing, null);
				Tekla.Structures.Identifier identifier = (Tekla.Structures.Identifier)value;
				Beam drawingObject = new Beam();
				drawingObject.Identifier = identifier;
				int number = 0;
				drawingObject.GetReportProperty(ResourceLoader.LookupString(11174), ref number);
				SheetNumber.Value = number;
				if (useReportDate)
				{
					int seconds = 0;
					drawingObject.GetReportProperty(ResourceLoader.LookupString(10326), ref seconds);
					// seconds counts from the start of 1970 with no time-zone shift, so 3600 gives
					// one o'clock on that first day before formatting.
					DateTime dateTime = new DateTime(1970, 1, 1);
					dateTime = dateTime.AddSeconds(seconds);
					CreationDate.Text = dateTime.ToString(ResourceLoader.LookupString(11161)).Replace('.', '/');
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Kind difference first, so kind 0 sorts before kind 2 (0 - 2 = -2); equal kinds fall back
		/// to a culture-sensitive title comparison.
		/// </summary>
		public int CompareTo(DrawingRecord2 other)
		{
			int num = DrawingKind - other.DrawingKind;
			if (num == 0)
			{
				num = string.Compare(Title.Text, other.Title.Text);
			}
			return num;
		}

		public override bool IsSet()
		{
			return Title.HasValue();
		}

		/// <summary>
		/// Maps one ReportColumn choice to text. result starts empty, so an unlisted column or a
		/// lookup that writes nothing yields an empty string; attribute is used only by the
		/// attribute and FixedText cases.
		/// </summary>
		private string GetColumnValue(ExportSettings.ReportColumn column, string attribute)
		{
			string text = string.Empty;
			int number = int.MinValue;
			double decimalValue = double.NaN;
			Type type = Drawing.GetType();
			string result = string.Empty;
			switch (column)
			{
			case ExportSettings.ReportColumn.Name:
				result = Drawing.Name;
				break;
			case ExportSettings.ReportColumn.Mark:
				result = Drawing.Mark;
				break;
			case ExportSettings.ReportColumn.DrawingType:
				// The label follows the exact runtime type, and any type not listed gets the last,
				// generic label.
				if (type == typeof(SinglePartDrawing))
				{
					result = ResourceLoader.LookupString(10834);
				}
				else if (type == typeof(AssemblyDrawing))
				{
					result = ResourceLoader.LookupString(10832);
				}
				else if (type == typeof(CastUnitDrawing))
				{
					result = ResourceLoader.LookupString(10846);
				}
				else if (type == typeof(MultiDrawing))
				{
					result = ResourceLoader.LookupString(10844);
				}
				else
				{
					result = ResourceLoader.LookupString(10842);
				}
				break;
			case ExportSettings.ReportColumn.Title1:
				result = Drawing.Title1;
				break;
			case ExportSettings.ReportColumn.Title2:
				result = Drawing.Title2;
				break;
			case ExportSettings.ReportColumn.Title3:
				result = Drawing.Title3;
				break;
			case ExportSettings.ReportColumn.DrawingUserField:
				Drawing.GetUserProperty(ResourceLoader.LookupString(9662), ref text);
				result = text;
				break;
			// Main-part columns apply only to kinds 1 and 2 and go through Assembly, so they rely
			// on the constructor having resolved it; GA drawings get an empty string.
			case ExportSettings.ReportColumn.MainPartUserField:
				if (DrawingKind == 1 || DrawingKind == 2)
				{
					Tekla.Structures.Model.ModelObject mainPart = Assembly.GetMainPart();
					mainPart.GetUserProperty(ResourceLoader.LookupString(9662), ref text);
					result = text;
				}
				break;
			// The attribute is read as text, integer and double, each against a sentinel (empty,
			// int.MinValue, NaN), and later hits win: text "A" alone gives "A", but if integer 5
			// is also returned the result is "5", and a double beats both. Numbers use invariant
			// culture.
			case ExportSettings.ReportColumn.DrawingAttribute:
				Drawing.GetUserProperty(attribute, ref text);
				Drawing.GetUserProperty(attribute, ref number);
				Drawing.GetUserProperty(attribute, ref decimalValue);
				if (text != string.Empty)
				{
					result = text;
				}
				if (number != int.MinValue)
				{
					result = number.ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
				if (!double.IsNaN(decimalValue))
				{
					result = decimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
				break;
			case ExportSettings.ReportColumn.MainPartAttribute:
				if (DrawingKind == 1 || DrawingKind == 2)
				{
					Tekla.Structures.Model.ModelObject mainPart = Assembly.GetMainPart();
					mainPart.GetUserProperty(attribute, ref text);
					mainPart.GetUserProperty(attribute, ref number);
					mainPart.GetUserProperty(attribute, ref decimalValue);
					if (text != string.Empty)
					{
						result = text;
					}
					if (number != int.MinValue)
					{
						result = number.ToString(System.Globalization.CultureInfo.InvariantCulture);
					}
					if (!double.IsNaN(decimalValue))
					{
						result = decimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
					}
				}
				break;
			case ExportSettings.ReportColumn.FixedText:
				result = attribute;
				break;
			// Joins the three titles with the same separator string between each pair.
			case ExportSettings.ReportColumn.AllTitles:
				result = Drawing.Title1 + ResourceLoader.LookupString(9174) + Drawing.Title2 + ResourceLoader.LookupString(9174) + Drawing.Title3;
				break;
			// Replace strips every occurrence of both strings anywhere in the mark, not only a
			// leading one.
			case ExportSettings.ReportColumn.MarkWithoutPrefix:
				result = Drawing.Mark.Replace(ResourceLoader.LookupString(10840), string.Empty).Replace(ResourceLoader.LookupString(10822), string.Empty);
				break;
			// result is passed by ref, so it stays empty when the report property is not written
			// or the call throws, which is swallowed.
			case ExportSettings.ReportColumn.Position:
				if (DrawingKind == 1)
				{
					try
					{
						if (type == typeof(AssemblyDrawing))
						{
							AssemblyDrawing assemblyDrawing = Drawing as AssemblyDrawing;
							Assembly drawingAssembly = new Assembly();
							drawingAssembly.Identifier = assemblyDrawing.AssemblyIdentifier;
							drawingAssembly.GetReportProperty(ResourceLoader.LookupString(9604), ref result);
						}
						else if (type == typeof(CastUnitDrawing))
						{
							CastUnitDrawing castUnitDrawing = Drawing as CastUnitDrawing;
							Beam castUnit = new Beam();
							castUnit.Identifier = castUnitDrawing.AssemblyIdentifier;
							castUnit.GetReportProperty(ResourceLoader.LookupString(10820), ref result);
						}
					}
					catch
					{
					}
				}
				else if (DrawingKind == 2)
				{
					try
					{
						SinglePartDrawing singlePartDrawing = Drawing as SinglePartDrawing;
						Beam part = new Beam();
						part.Identifier = singlePartDrawing.PartIdentifier;
						part.GetReportProperty(ResourceLoader.LookupString(9609), ref result);
					}
					catch
					{
					}
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// GA and multi drawings, and any unlisted type, map to 0; assembly and cast unit drawings
		/// map to 1; single-part drawings map to 2.
		/// </summary>
		private int GetDrawingKind()
		{
			Type type = Drawing.GetType();
			if (type == typeof(GADrawing))
			{
				return 0;
			}
			if (type == typeof(AssemblyDrawing))
			{
				return 1;
			}
			if (type == typeof(SinglePartDrawing))
			{
				return 2;
			}
			if (type == typeof(CastUnitDrawing))
			{
				return 1;
			}
			if (type == typeof(MultiDrawing))
			{
				return 0;
			}
			return 0;
		}

		/// <summary>
		/// Only exact GA drawings are tested, and others return false. Null views are skipped. For
		/// each view, the min and max corners of each box are checked against the other box;
		/// overlaps is reassigned per view and the loop stops at the first hit.
		/// </summary>
		public bool OverlapsAnyView(AABB box)
		{
			bool overlaps = false;
			if (Drawing.GetType() == typeof(GADrawing))
			{
				DrawingObjectEnumerator views = Drawing.GetSheet().GetViews();
				while (views.MoveNext())
				{
					if (views.Current == null)
					{
						continue;
					}
					View view = views.Current as View;
					overlaps = Geo.IsPointInsideBoundingBox(box.MinPoint, view.RestrictionBox.MinPoint, view.RestrictionBox.MaxPoint);
					overlaps |= Geo.IsPointInsideBoundingBox(box.MaxPoint, view.RestrictionBox.MinPoint, view.RestrictionBox.MaxPoint);
					overlaps |= Geo.IsPointInsideBoundingBox(view.RestrictionBox.MinPoint, box.MinPoint, box.MaxPoint);
					overlaps |= Geo.IsPointInsideBoundingBox(view.RestrictionBox.MaxPoint, box.MinPoint, box.MaxPoint);
					if (overlaps)
					{
						break;
					}
				}
			}
			return overlaps;
		}
	}
}
