/*
 * Builds the default layout for the bolt report: thirty-one columns, each a bool flag and an int
 * position, plus unit text and decimal counts for length and tolerance. The constructor turns
 * every flag on and numbers the columns 0 to 30 in a fixed order. It then appends one localized
 * header text per column to the caller's list through ResourceLoader.GetSharedValue.
 */
using System.Collections.Generic;

namespace RevisionToolReport
{
	public class BoltHeader
	{
		public bool bolt;
		public int boltPosition;
		public bool distanceBetweenBolt;
		public int distanceBetweenBoltPosition;
		public bool hole1;
		public int hole1Position;
		public bool hole2;
		public int hole2Position;
		public bool hole3;
		public int hole3Position;
		public bool hole4;
		public int hole4Position;
		public bool hole5;
		public int hole5Position;
		public bool holeType;
		public int holeTypePosition;
		public bool id;
		public int idPosition;
		public bool length;
		public int lengthDec;
		public int lengthPosition;
		public string lengthUnit;
		public bool movedBolts;
		public int movedBoltsPosition;
		public bool newOrigin;
		public int newOriginPosition;
		public bool number;
		public int numberPosition;
		public bool nut1;
		public int nut1Position;
		public bool nut2;
		public int nut2Position;
		public bool part1;
		public int part1Position;
		public bool part2;
		public int part2Position;
		public bool part3;
		public int part3Position;
		public bool part4;
		public int part4Position;
		public bool partToBoldTo;
		public int partToBoldToPosition;
		public bool rotateSlots;
		public int rotateSlotsPosition;
		public bool shape;
		public int shapePosition;
		public bool size;
		public int sizePosition;
		public bool slottedHoleX;
		public int slottedHoleXPosition;
		public bool slottedHoleY;
		public int slottedHoleYPosition;
		public bool standard;
		public int standardPosition;
		public bool tolerance;
		public int toleranceDec;
		public int tolerancePosition;
		public string toleranceUnit;
		public bool type;
		public int typePosition;
		public bool washer1;
		public int washer1Position;
		public bool washer2;
		public int washer2Position;
		public bool washer3;
		public int washer3Position;

		/// <summary>
		/// Sets all thirty-one flags true across five assignment chains; a field left out of a
		/// chain would keep the default false.
		/// </summary>
		public BoltHeader(ref List<string> headerBolts)
		{
			id = newOrigin = size = standard = type = length = number = shape = true;
			tolerance = holeType = slottedHoleX = slottedHoleY = rotateSlots = bolt = true;
			washer1 = hole1 = hole2 = hole3 = hole4 = hole5 = washer2 = washer3 = true;
			nut1 = nut2 = partToBoldTo = part1 = part2 = part3 = part4 = true;
			distanceBetweenBolt = movedBolts = true;

			// Positions run 0 to 30 with no gaps or repeats; changing one without moving another
			// creates a duplicate position.
			idPosition = 0;
			newOriginPosition = 1;
			sizePosition = 2;
			standardPosition = 3;
			typePosition = 4;
			lengthPosition = 5;
			numberPosition = 6;
			shapePosition = 7;
			tolerancePosition = 8;
			holeTypePosition = 9;
			slottedHoleXPosition = 10;
			slottedHoleYPosition = 11;
			rotateSlotsPosition = 12;
			boltPosition = 13;
			washer1Position = 14;
			hole1Position = 15;
			hole2Position = 16;
			hole3Position = 17;
			hole4Position = 18;
			hole5Position = 19;
			washer2Position = 20;
			washer3Position = 21;
			nut1Position = 22;
			nut2Position = 23;
			partToBoldToPosition = 24;
			part1Position = 25;
			part2Position = 26;
			part3Position = 27;
			part4Position = 28;
			distanceBetweenBoltPosition = 29;
			movedBoltsPosition = 30;

			// Length and tolerance read their unit from the same key, 34562, which the part and
			// weld headers also use for length; both start with 0 decimals.
			lengthUnit = ResourceLoader.GetSharedValue(34562);
			toleranceUnit = ResourceLoader.GetSharedValue(34562);
			lengthDec = 0;
			toleranceDec = 0;

			// Thirty-one keys, one per position. 8216 and 8219 open the list as in the other
			// headers, and 9177 at index 5 sits beside lengthPosition 5; it is the same key
			// PartHeader uses for its length column.
			int[] columnKeys =
			{
				8216, 8219, 26500, 26497, 26506, 9177, 26519, 26526, 26532, 26542, 26551,
				26438, 26453, 26457, 26470, 26479, 26486, 26493, 26372, 26371, 26378,
				26387, 26404, 26402, 26408, 26424, 26311, 26318, 26325, 26332, 26354
			};
			// Appends rather than replaces, so the header for position n lands at index n only if
			// headerBolts was empty.
			foreach (int columnKey in columnKeys)
			{
				headerBolts.Add(ResourceLoader.GetSharedValue(columnKey));
			}
		}
	}
}
