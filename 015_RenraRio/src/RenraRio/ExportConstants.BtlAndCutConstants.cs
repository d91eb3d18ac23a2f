/*
 * Gathers the fixed values for the BTL and cut export into a static partial class: the BTL number
 * length and prefix, version and build texts, labels for dialogs and logs, numeric limits and
 * offsets, and enums for sides, axes, directions, extra parameters, board sources, event types and
 * sort orders. It holds no state and no methods, so nothing depends on call order. Each const
 * value is fixed at compile time and inlined into the code that reads it.
 */
using ClassStringValue;
using System;

namespace RenraRio
{
    public static partial class ExportConstants
	{
        //length of BTL Number
        public const int BTLNumberLength = 8;
        //Prefix at BTL Number
        public const string BTLNumberPrefix = "0";

        /// <summary>
        /// Neither cut position is 0, so an unset int matches neither of them.
        /// </summary>
        public const int cutAtStart = 2;
        public const int cutAtEnd = 1;

        /// <summary>
        /// The export kind is an int where BTL is 0 and SC1 is 1, so a default int selects BTL.
        /// </summary>
        public const int exportBTL = 0;
        public const int exportSC1 = 1;

        /// <summary>
        /// The version and build texts store their own double quotes; for example, BTL102Build is
        /// seven characters long: a quote, 10200, and a quote.
        /// </summary>
        public const string BTL102Version = "\"BTL V10.2\"";
        public const string BTL104Version = "\"BTL V10.4\"";
        public const string BTL102Build = "\"10200\"";
        public const string BTL104Build = "\"10400\"";

        // Values of DialogData.partFilter (the part filter list's index).
        public static class ExportedPartsFilter
        {
            public const int AllParts = 0;
            public const int OnlySelected = 1;
        }

        public const string packageString = "PACKAGE: ";
        public const string annotationString = "ANNOTATION: ";
        public const string moduleNumberString = "MODULENUMBER: ";
        public const string noneStr = "None";
        public const string xMinStr = "Xmin";
        public const string xMaxStr = "Xmax";
        public const string yesStr = "Yes";
        public const string noStr = "No";

        //reference side
        public const double cutAtLeft = 1;
        /// <summary>
        /// Reference sides are doubles where right is 0, left is 1 and center is 2, so the numeric
        /// order does not follow the left-to-right positions.
        /// </summary>
        public const double cutAtCenter = 2;
        public const double cutAtRight = 0;

        public const string cutAtLeftStr = "Left";
        public const string cutAtRightStr = "Right";
        public const string cutAtCenterStr = "Center";

        /// <summary>
        /// The members take the default values 0 to 3, so side1 is 0 and side4 is 3.
        /// </summary>
        public enum cutSide
        {
            side1,
            side2,
            side3,
            side4
        }

        public enum cutAxis
        {
            X,
            Y,
            Z,
        }

        /// <summary>
        /// ABOVE_OR_LEFT shares VERTICAL's value of 1, so the two are equal at run time and
        /// ToString may return either name.
        /// </summary>
        public enum cutDirection
        {
            HORIZONTAL,
            VERTICAL,
            // The ridge cut's name for a ridge line rising in Y (sides 2 and 4).
            ABOVE_OR_LEFT = VERTICAL,
        }



		/// <summary>
		/// NoExtraParameter aliases Empty at 0, so Class still gets 1 and the later members follow
		/// in order.
		/// </summary>
		public enum ExtraParameterTypes
		{
			[StringValue("Empty")]
			Empty,
			// The exporter's name for Empty, which the dialog sets when no extra parameter is chosen.
			NoExtraParameter = Empty,
			[StringValue("Class")]
			Class,
			[StringValue("Phase")]
			Phase,
			[StringValue("Name")]
			Name,
			[StringValue("Lot-number")]
			LotNumber,
			[StringValue("Material-type")]
			MaterialType,
			[StringValue("ID-number")]
			IDNumber,
			[StringValue("GUID-number")]
			GUIDNumber,
			[StringValue("UDA")]
			UDA,
			[StringValue("Text")]
			Text
		}

		public enum BoardSource
		{
			[StringValue("Optimization")]
			Optimization,
			[StringValue("SawMillList")]
			SawMillList,
			[StringValue("External")]
			External,
			[StringValue("Manual")]
			Manual
		}

		public const string defaultExportFileName = "BVXExportFile.bvx";
		public const string unusedBTLParameter = "unused";

		public const double zero = 0;

		public const double zOffset = 10; //when cut at Z, shift it by 10mm to ensure cut fully out.

		public const double minDistance = 0.26; // Min distance value for cutting

		public const int RidgeLapPointCountLProfile = 6;
		public const int RidgeLapPointCountSimple = 4;

        public const double bigDistance = 50000;//BTLx specifies cuts exceeding 50m should be converted into opening

		/// <summary>
		/// The limits stop 1 degree short of 0 and 180 on each side.
		/// </summary>
		public const double BVXMinAngle = 1;
		public const double BVXMaxAngle = 179;
		public const double slotMaxP06 = 180.0;
		/// <summary>
		/// noDouble, none and zero all equal 0, so a value of 0 matches each of them alike.
		/// </summary>
		public const double yesDouble = 1.0;
		public const double noDouble = 0.0;
		public const double none = 0;
		public const double baseForScaleUnit = 10;
		public const int bvxDecimals = 2;

		public const int rotation90 = 90;
		public const int rotation180 = 180;
		public const int rotation270 = 270;

        //File logging
        public const string logExtension = ".log";
        public const string cut = "Cut";
        public const string longCut = "Longitudinal Cut";
        public const string doubleCut = "Double Cut";
        public const string ridgeCut = "Ridge Cut";
        public const string valleyCut = "Valley Cut";
        public const string drilling = "Drilling";
        public const string slot = "Slot";
        public const string lap = "Lap";
        public const string birdsMouth = "Birds Mouth";
        public const string housing = "Housing";
        public const string blockHouseHalfLap = "Block House Half Lap";

        public enum eventType
        {
            INFO,
            ERROR
        }

        public const string falseStr = "False";
        public const string trueStr = "True";

        /// <summary>
        /// These doubles pair with the Xmin and Xmax texts above, and 0 matches neither of them.
        /// </summary>
        public const double xMin = 1;
        public const double xMax = 2;

        public const double scanYOffset = 1.0;

        /// <summary>
        /// Orders take the default values 0 to 7 in the listed order, from X_Up at 0 to DOWNWARDS
        /// at 7.
        /// </summary>
        public enum sortType
        {
            X_Up,
            X_Down,
            Y_Up,
            Y_Down,
            Z_Up,
            Z_Down,
            UPWARDS,
            DOWNWARDS
        }
    }
}
