/*
 * Builds the default layout for the part report: nineteen columns, each a bool flag and an int
 * position, with unit text and a decimal count for length, weight, volume and area. The
 * constructor turns every flag on and numbers the columns 0 to 18. It appends one localized header
 * per column to the caller's list before setting the units.
 */
using System.Collections.Generic;

namespace RevisionToolReport
{
	public class PartHeader
	{
		public bool area;
		public int areaDec;
		public int areaPosition;
		public string areaUnit;
		public bool assemblyNumber;
		public int assemblyNumberPosition;
		public bool boltsChanged;
		public int boltsChangedPosition;
		public bool classNumber;
		public int classNumberPosition;
		public bool finish;
		public int finishPosition;
		public bool geometryGlobal;
		public int geometryGlobalPosition;
		public bool geometryLocal;
		public int geometryLocalPosition;
		public bool length;
		public int lengthDec;
		public int lengthPosition;
		public string lengthUnit;
		public bool material;
		public int materialPosition;
		public bool name;
		public int namePosition;
		public bool originNew;
		public int originNewPosition;
		public bool partCount;
		public int partCountPositin;
		public bool partNumber;
		public int partNumberPosition;
		public bool partsId;
		public int partsIdPosition;
		public bool phase;
		public int phasePosition;
		public bool profile;
		public int profilePosition;
		public bool referenceLine;
		public int referenceLinePosition;
		public bool volume;
		public int volumeDec;
		public int volumePosition;
		public string volumeUnit;
		public bool weight;
		public int weightDec;
		public int weightPosition;
		public string weightUnit;

		public PartHeader(ref List<string> partHeaderOrder)
		{
			// All nineteen flags start true; a field missing from these chains would keep the
			// default false.
			partsId = partNumber = assemblyNumber = phase = profile = material = length = true;
			weight = volume = area = name = finish = classNumber = referenceLine = true;
			geometryLocal = geometryGlobal = boltsChanged = originNew = partCount = true;

			// Positions 0 to 18 follow the same order as the keys below; partCountPositin holds
			// the last one, 18.
			partsIdPosition = 0;
			originNewPosition = 1;
			partNumberPosition = 2;
			assemblyNumberPosition = 3;
			phasePosition = 4;
			profilePosition = 5;
			materialPosition = 6;
			lengthPosition = 7;
			weightPosition = 8;
			volumePosition = 9;
			areaPosition = 10;
			namePosition = 11;
			finishPosition = 12;
			classNumberPosition = 13;
			referenceLinePosition = 14;
			geometryLocalPosition = 15;
			geometryGlobalPosition = 16;
			boltsChangedPosition = 17;
			partCountPositin = 18;

			// Nineteen keys. The last, 17904, is also the last key in AssemblyHeader, where it
			// pairs with the count column at the final position.
			int[] columnKeys =
			{
				8216, 8219, 8238, 8242, 9154, 9160, 9168, 9177, 9184, 9199,
				9206, 9203, 9208, 9095, 9101, 9124, 9139, 9035, 17904
			};
			foreach (int columnKey in columnKeys)
			{
				partHeaderOrder.Add(ResourceLoader.GetSharedValue(columnKey));
			}

			// Every measured column starts with 0 decimals. Each unit comes from its own key, and
			// length shares 34562 with the bolt and weld headers.
			lengthDec = 0;
			weightDec = 0;
			volumeDec = 0;
			areaDec = 0;
			lengthUnit = ResourceLoader.GetSharedValue(34562);
			weightUnit = ResourceLoader.GetSharedValue(34573);
			volumeUnit = ResourceLoader.GetSharedValue(34568);
			areaUnit = ResourceLoader.GetSharedValue(34571);
		}
	}
}
