/*
 * Carries the input values for a Tekla Structures plugin and supplies fallback values for most of
 * them. Each public field is tied to a named dialog attribute through StructuresField, so the
 * plugin framework fills the fields by attribute name. The fields fall into repeated numbered
 * sets: twenty row sets (11 to 30), twenty matrix sets (01 to 20), ten G sets (G01 to G10) and ten
 * tube sets (01 to 10), plus general settings before them and loose text fields after them.
 * Validate passes fields by reference to pelnovel.Input.Def together with a second value, which
 * Def may write into the field. The order of those calls matters: shared values are settled first
 * and then handed on as the second argument for later fields. A field read before Validate runs
 * holds whatever was loaded; after Validate it has passed through Def.
 */
namespace CS_Prestressed_cables_in_concrete_beam_Net_m005
{
	using Tekla.Structures.Plugins;

	/// <summary>
	/// Plain data holder with public fields and one method. The string in each StructuresField
	/// attribute, not the C# field name, is what links a field to its dialog attribute. Renaming a
	/// field is harmless to that link, but editing an attribute string changes which value arrives.
	/// Several pairs differ on purpose, for example "strandsLength" feeding strandsLengthGeometry.
	/// </summary>
	public class StructuresData
	{
		/// <summary>
		/// Integer selector. The only value of it that Validate tests is 6, which enables the
		/// fileName fallback. Validate offers 0 as its fallback through a local variable of the
		/// same name.
		/// </summary>
		[StructuresField("columnLocation")]
		public int	 columnLocation;

		/// <summary>
		/// Held as text rather than a number, so any parsing into spacings is left to the code that
		/// reads it. Validate offers the string "0" as its fallback.
		/// </summary>
		[StructuresField("gridSpacingX")]
		public string	 gridSpacingX;

		/// <summary>
		/// Text like gridSpacingX. Validate passes the literal "0" here directly, without a local
		/// variable, with the same effect as for gridSpacingX.
		/// </summary>
		[StructuresField("gridSpacingY")]
		public string	 gridSpacingY;

		/// <summary>
		/// Gets a fallback path only when columnLocation equals 6 after its own Def call. For any
		/// other columnLocation this field is not passed to Def and stays as loaded.
		/// </summary>
		[StructuresField("fileName")]
		public string	 fileName;

		/// <summary>
		/// Bound to the dialog attribute "strandsLength" even though the field is named
		/// strandsLengthGeometry. Validate offers 0 as its fallback through a shadowing local.
		/// </summary>
		[StructuresField("strandsLength")]
		public int	 strandsLengthGeometry;

		/// <summary>
		/// Integer flag with no Def call in Validate, so it keeps exactly what the framework
		/// loaded.
		/// </summary>
		[StructuresField("whichStrandsCreate")]
		public int	 whichStrandsCreate;

		/// <summary>
		/// Bound to "borderMinDist". It is the only double among the general settings besides the
		/// default pull and debond values, and its fallback is 0.00.
		/// </summary>
		[StructuresField("borderMinDist")]
		public double	 minimalBorderDistance;

		/// <summary>
		/// Bound to "createLines". Like whichStrandsCreate, Validate does not touch it.
		/// </summary>
		[StructuresField("createLines")]
		public int	 createLinesOnStrandlocations;

		/// <summary>
		/// Integer option with fallback 0.
		/// </summary>
		[StructuresField("tubeAroundDebonding")]
		public int	 tubeAroundDebonding;

		/// <summary>
		/// Integer option with fallback 3. It is one of the few general settings whose fallback is
		/// not 0, 1 or text.
		/// </summary>
		[StructuresField("tubeAddAs")]
		public int	 tubeAddAs;

		/// <summary>
		/// Integer option with fallback 0.
		/// </summary>
		[StructuresField("rebarDataSource")]
		public int	 rebarDataSource;

		/// <summary>
		/// Text prefix with fallback "" in Validate.
		/// </summary>
		[StructuresField("strandPrefix")]
		public string	 strandPrefix;

		/// <summary>
		/// Bound to "strandStartNr". The fallback is 1, the same starting number used for every
		/// tube part and assembly number set.
		/// </summary>
		[StructuresField("strandStartNr")]
		public int	 startNumber;

		/// <summary>
		/// Fallback is the fixed text "Prs".
		/// </summary>
		[StructuresField("strandName")]
		public string	 strandName;

		/// <summary>
		/// Fallback class 3, the same literal given to tubeClassDeb_01 and through it to every tube
		/// set.
		/// </summary>
		[StructuresField("strandClass")]
		public int	 strandClass;

		/// <summary>
		/// Bound to the shorter attribute "strandCom".
		/// </summary>
		[StructuresField("strandCom")]
		public string	 strandComment;

		/// <summary>
		/// Bound to "sameAsFront". The field name adds "Start". Fallback is 0.
		/// </summary>
		[StructuresField("sameAsFront")]
		public int	 sameAsFrontStart;

		/// <summary>
		/// First of four shared defaults. Validate settles it before any row or G set, then passes
		/// it as the fallback for size_11 to size_30 and size_G01 to size_G10. Its own fallback is
		/// "15.7". Moving this Def call below the row calls would hand those rows the unsettled
		/// value.
		/// </summary>
		[StructuresField("def_Size")]
		public string	 sizeDefault;

		/// <summary>
		/// Shared default grade. It is settled in Validate just after sizeDefault and reused as the
		/// fallback for every grade_ field in the row and G sets. Its own fallback is "S1860".
		/// </summary>
		[StructuresField("def_Grade")]
		public string	 gradeDefault;

		/// <summary>
		/// Shared default pull. Fallback 0.00, then reused for each pull_ field in the row and G
		/// sets.
		/// </summary>
		[StructuresField("pullDef")]
		public double	 pullDefault;

		/// <summary>
		/// Shared debond length, bound to "debondDef". One value serves as the fallback for both
		/// the start_ and the end_ of every row and G set. For example, if debondDef is 800 and Def
		/// fills unset start_11 and end_11, both become 800. Its own fallback is 500.00.
		/// </summary>
		[StructuresField("debondDef")]
		public double	 debongingLengthDefault;

		/// <summary>
		/// Row set 11, the first of twenty ten-field sets numbered 11 to 30. The attribute spelling
		/// "rowDirrection" must match the dialog exactly. Its fallback is 0.
		/// </summary>
		[StructuresField("rowDirrection_11")]
		public int	 rowDirrection_11;

		/// <summary>
		/// Bound to "rowNr_11". It is a string, so it can carry a list of row numbers as text.
		/// Validate does not give it a fallback.
		/// </summary>
		[StructuresField("rowNr_11")]
		public string	 rowNumberList_11;

		/// <summary>
		/// Text column entry. Neither this nor columnD_11 is passed to Def in Validate.
		/// </summary>
		[StructuresField("column_11")]
		public string	 column_11;

		/// <summary>
		/// Gets sizeDefault as its fallback, so an unset row size follows whatever def_Size
		/// resolved to.
		/// </summary>
		[StructuresField("size_11")]
		public string	 size_11;

		/// <summary>
		/// Gets gradeDefault as its fallback.
		/// </summary>
		[StructuresField("grade_11")]
		public string	 grade_11;

		/// <summary>
		/// Gets pullDefault as its fallback.
		/// </summary>
		[StructuresField("pull_11")]
		public double	 pull_11;

		/// <summary>
		/// Start and end both fall back to debongingLengthDefault. Their being declared around
		/// columnD_11 has no effect on binding or on Validate.
		/// </summary>
		[StructuresField("start_11")]
		public double	 start_11;

		/// <summary>
		/// Text field like column_11, left as loaded.
		/// </summary>
		[StructuresField("columnD_11")]
		public string	 columnD_11;

		/// <summary>
		/// Fallback is debongingLengthDefault, the same as start_11.
		/// </summary>
		[StructuresField("end_11")]
		public double	 end_11;

		/// <summary>
		/// Integer group number for the row. Validate gives it no fallback.
		/// </summary>
		[StructuresField("deb_group_nr_11")]
		public int	 deb_group_nr_11;

		/// <summary>
		/// Row set 12. It has the same ten fields and the same fallbacks as set 11, and only the
		/// numeric suffix in each attribute differs.
		/// </summary>
		[StructuresField("rowDirrection_12")]
		public int	 rowDirrection_12;

		[StructuresField("rowNr_12")]
		public string	 rowNumberList_12;

		[StructuresField("column_12")]
		public string	 column_12;

		[StructuresField("size_12")]
		public string	 size_12;

		[StructuresField("grade_12")]
		public string	 grade_12;

		[StructuresField("pull_12")]
		public double	 pull_12;

		[StructuresField("start_12")]
		public double	 start_12;

		[StructuresField("columnD_12")]
		public string	 columnD_12;

		[StructuresField("end_12")]
		public double	 end_12;

		[StructuresField("deb_group_nr_12")]
		public int	 deb_group_nr_12;

		/// <summary>
		/// Row set 13. rowNumberList, column, columnD and deb_group_nr again have no fallback.
		/// </summary>
		[StructuresField("rowDirrection_13")]
		public int	 rowDirrection_13;

		[StructuresField("rowNr_13")]
		public string	 rowNumberList_13;

		[StructuresField("column_13")]
		public string	 column_13;

		[StructuresField("size_13")]
		public string	 size_13;

		[StructuresField("grade_13")]
		public string	 grade_13;

		[StructuresField("pull_13")]
		public double	 pull_13;

		[StructuresField("start_13")]
		public double	 start_13;

		[StructuresField("columnD_13")]
		public string	 columnD_13;

		[StructuresField("end_13")]
		public double	 end_13;

		[StructuresField("deb_group_nr_13")]
		public int	 deb_group_nr_13;

		/// <summary>
		/// Row set 14, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_14")]
		public int	 rowDirrection_14;

		[StructuresField("rowNr_14")]
		public string	 rowNumberList_14;

		[StructuresField("column_14")]
		public string	 column_14;

		[StructuresField("size_14")]
		public string	 size_14;

		[StructuresField("grade_14")]
		public string	 grade_14;

		[StructuresField("pull_14")]
		public double	 pull_14;

		[StructuresField("start_14")]
		public double	 start_14;

		[StructuresField("columnD_14")]
		public string	 columnD_14;

		[StructuresField("end_14")]
		public double	 end_14;

		[StructuresField("deb_group_nr_14")]
		public int	 deb_group_nr_14;

		/// <summary>
		/// Row set 15. Its size, grade, pull, start and end fall back to the four shared defaults.
		/// </summary>
		[StructuresField("rowDirrection_15")]
		public int	 rowDirrection_15;

		[StructuresField("rowNr_15")]
		public string	 rowNumberList_15;

		[StructuresField("column_15")]
		public string	 column_15;

		[StructuresField("size_15")]
		public string	 size_15;

		[StructuresField("grade_15")]
		public string	 grade_15;

		[StructuresField("pull_15")]
		public double	 pull_15;

		[StructuresField("start_15")]
		public double	 start_15;

		[StructuresField("columnD_15")]
		public string	 columnD_15;

		[StructuresField("end_15")]
		public double	 end_15;

		[StructuresField("deb_group_nr_15")]
		public int	 deb_group_nr_15;

		/// <summary>
		/// Row set 16, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_16")]
		public int	 rowDirrection_16;

		[StructuresField("rowNr_16")]
		public string	 rowNumberList_16;

		[StructuresField("column_16")]
		public string	 column_16;

		[StructuresField("size_16")]
		public string	 size_16;

		[StructuresField("grade_16")]
		public string	 grade_16;

		[StructuresField("pull_16")]
		public double	 pull_16;

		[StructuresField("start_16")]
		public double	 start_16;

		[StructuresField("columnD_16")]
		public string	 columnD_16;

		[StructuresField("end_16")]
		public double	 end_16;

		[StructuresField("deb_group_nr_16")]
		public int	 deb_group_nr_16;

		/// <summary>
		/// Row set 17, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_17")]
		public int	 rowDirrection_17;

		[StructuresField("rowNr_17")]
		public string	 rowNumberList_17;

		[StructuresField("column_17")]
		public string	 column_17;

		[StructuresField("size_17")]
		public string	 size_17;

		[StructuresField("grade_17")]
		public string	 grade_17;

		[StructuresField("pull_17")]
		public double	 pull_17;

		[StructuresField("start_17")]
		public double	 start_17;

		[StructuresField("columnD_17")]
		public string	 columnD_17;

		[StructuresField("end_17")]
		public double	 end_17;

		[StructuresField("deb_group_nr_17")]
		public int	 deb_group_nr_17;

		/// <summary>
		/// Row set 18, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_18")]
		public int	 rowDirrection_18;

		[StructuresField("rowNr_18")]
		public string	 rowNumberList_18;

		[StructuresField("column_18")]
		public string	 column_18;

		[StructuresField("size_18")]
		public string	 size_18;

		[StructuresField("grade_18")]
		public string	 grade_18;

		[StructuresField("pull_18")]
		public double	 pull_18;

		[StructuresField("start_18")]
		public double	 start_18;

		[StructuresField("columnD_18")]
		public string	 columnD_18;

		[StructuresField("end_18")]
		public double	 end_18;

		[StructuresField("deb_group_nr_18")]
		public int	 deb_group_nr_18;

		/// <summary>
		/// Row set 19, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_19")]
		public int	 rowDirrection_19;

		[StructuresField("rowNr_19")]
		public string	 rowNumberList_19;

		[StructuresField("column_19")]
		public string	 column_19;

		[StructuresField("size_19")]
		public string	 size_19;

		[StructuresField("grade_19")]
		public string	 grade_19;

		[StructuresField("pull_19")]
		public double	 pull_19;

		[StructuresField("start_19")]
		public double	 start_19;

		[StructuresField("columnD_19")]
		public string	 columnD_19;

		[StructuresField("end_19")]
		public double	 end_19;

		[StructuresField("deb_group_nr_19")]
		public int	 deb_group_nr_19;

		/// <summary>
		/// Row set 20. It shares the suffix 20 with matrix set 20, but the two are bound to
		/// different attribute names.
		/// </summary>
		[StructuresField("rowDirrection_20")]
		public int	 rowDirrection_20;

		[StructuresField("rowNr_20")]
		public string	 rowNumberList_20;

		[StructuresField("column_20")]
		public string	 column_20;

		[StructuresField("size_20")]
		public string	 size_20;

		[StructuresField("grade_20")]
		public string	 grade_20;

		[StructuresField("pull_20")]
		public double	 pull_20;

		[StructuresField("start_20")]
		public double	 start_20;

		[StructuresField("columnD_20")]
		public string	 columnD_20;

		[StructuresField("end_20")]
		public double	 end_20;

		[StructuresField("deb_group_nr_20")]
		public int	 deb_group_nr_20;

		/// <summary>
		/// Row set 21, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_21")]
		public int	 rowDirrection_21;

		[StructuresField("rowNr_21")]
		public string	 rowNumberList_21;

		[StructuresField("column_21")]
		public string	 column_21;

		[StructuresField("size_21")]
		public string	 size_21;

		[StructuresField("grade_21")]
		public string	 grade_21;

		[StructuresField("pull_21")]
		public double	 pull_21;

		[StructuresField("start_21")]
		public double	 start_21;

		[StructuresField("columnD_21")]
		public string	 columnD_21;

		[StructuresField("end_21")]
		public double	 end_21;

		[StructuresField("deb_group_nr_21")]
		public int	 deb_group_nr_21;

		/// <summary>
		/// Row set 22, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_22")]
		public int	 rowDirrection_22;

		[StructuresField("rowNr_22")]
		public string	 rowNumberList_22;

		[StructuresField("column_22")]
		public string	 column_22;

		[StructuresField("size_22")]
		public string	 size_22;

		[StructuresField("grade_22")]
		public string	 grade_22;

		[StructuresField("pull_22")]
		public double	 pull_22;

		[StructuresField("start_22")]
		public double	 start_22;

		[StructuresField("columnD_22")]
		public string	 columnD_22;

		[StructuresField("end_22")]
		public double	 end_22;

		[StructuresField("deb_group_nr_22")]
		public int	 deb_group_nr_22;

		/// <summary>
		/// Row set 23, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_23")]
		public int	 rowDirrection_23;

		[StructuresField("rowNr_23")]
		public string	 rowNumberList_23;

		[StructuresField("column_23")]
		public string	 column_23;

		[StructuresField("size_23")]
		public string	 size_23;

		[StructuresField("grade_23")]
		public string	 grade_23;

		[StructuresField("pull_23")]
		public double	 pull_23;

		[StructuresField("start_23")]
		public double	 start_23;

		[StructuresField("columnD_23")]
		public string	 columnD_23;

		[StructuresField("end_23")]
		public double	 end_23;

		[StructuresField("deb_group_nr_23")]
		public int	 deb_group_nr_23;

		/// <summary>
		/// Row set 24, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_24")]
		public int	 rowDirrection_24;

		[StructuresField("rowNr_24")]
		public string	 rowNumberList_24;

		[StructuresField("column_24")]
		public string	 column_24;

		[StructuresField("size_24")]
		public string	 size_24;

		[StructuresField("grade_24")]
		public string	 grade_24;

		[StructuresField("pull_24")]
		public double	 pull_24;

		[StructuresField("start_24")]
		public double	 start_24;

		[StructuresField("columnD_24")]
		public string	 columnD_24;

		[StructuresField("end_24")]
		public double	 end_24;

		[StructuresField("deb_group_nr_24")]
		public int	 deb_group_nr_24;

		/// <summary>
		/// Row set 25, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_25")]
		public int	 rowDirrection_25;

		[StructuresField("rowNr_25")]
		public string	 rowNumberList_25;

		[StructuresField("column_25")]
		public string	 column_25;

		[StructuresField("size_25")]
		public string	 size_25;

		[StructuresField("grade_25")]
		public string	 grade_25;

		[StructuresField("pull_25")]
		public double	 pull_25;

		[StructuresField("start_25")]
		public double	 start_25;

		[StructuresField("columnD_25")]
		public string	 columnD_25;

		[StructuresField("end_25")]
		public double	 end_25;

		[StructuresField("deb_group_nr_25")]
		public int	 deb_group_nr_25;

		/// <summary>
		/// Row set 26, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_26")]
		public int	 rowDirrection_26;

		[StructuresField("rowNr_26")]
		public string	 rowNumberList_26;

		[StructuresField("column_26")]
		public string	 column_26;

		[StructuresField("size_26")]
		public string	 size_26;

		[StructuresField("grade_26")]
		public string	 grade_26;

		[StructuresField("pull_26")]
		public double	 pull_26;

		[StructuresField("start_26")]
		public double	 start_26;

		[StructuresField("columnD_26")]
		public string	 columnD_26;

		[StructuresField("end_26")]
		public double	 end_26;

		[StructuresField("deb_group_nr_26")]
		public int	 deb_group_nr_26;

		/// <summary>
		/// Row set 27, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_27")]
		public int	 rowDirrection_27;

		[StructuresField("rowNr_27")]
		public string	 rowNumberList_27;

		[StructuresField("column_27")]
		public string	 column_27;

		[StructuresField("size_27")]
		public string	 size_27;

		[StructuresField("grade_27")]
		public string	 grade_27;

		[StructuresField("pull_27")]
		public double	 pull_27;

		[StructuresField("start_27")]
		public double	 start_27;

		[StructuresField("columnD_27")]
		public string	 columnD_27;

		[StructuresField("end_27")]
		public double	 end_27;

		[StructuresField("deb_group_nr_27")]
		public int	 deb_group_nr_27;

		/// <summary>
		/// Row set 28, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_28")]
		public int	 rowDirrection_28;

		[StructuresField("rowNr_28")]
		public string	 rowNumberList_28;

		[StructuresField("column_28")]
		public string	 column_28;

		[StructuresField("size_28")]
		public string	 size_28;

		[StructuresField("grade_28")]
		public string	 grade_28;

		[StructuresField("pull_28")]
		public double	 pull_28;

		[StructuresField("start_28")]
		public double	 start_28;

		[StructuresField("columnD_28")]
		public string	 columnD_28;

		[StructuresField("end_28")]
		public double	 end_28;

		[StructuresField("deb_group_nr_28")]
		public int	 deb_group_nr_28;

		/// <summary>
		/// Row set 29, with the same layout as set 11.
		/// </summary>
		[StructuresField("rowDirrection_29")]
		public int	 rowDirrection_29;

		[StructuresField("rowNr_29")]
		public string	 rowNumberList_29;

		[StructuresField("column_29")]
		public string	 column_29;

		[StructuresField("size_29")]
		public string	 size_29;

		[StructuresField("grade_29")]
		public string	 grade_29;

		[StructuresField("pull_29")]
		public double	 pull_29;

		[StructuresField("start_29")]
		public double	 start_29;

		[StructuresField("columnD_29")]
		public string	 columnD_29;

		[StructuresField("end_29")]
		public double	 end_29;

		[StructuresField("deb_group_nr_29")]
		public int	 deb_group_nr_29;

		/// <summary>
		/// Row set 30, the last row set. Validate's row fallbacks end with this set.
		/// </summary>
		[StructuresField("rowDirrection_30")]
		public int	 rowDirrection_30;

		[StructuresField("rowNr_30")]
		public string	 rowNumberList_30;

		[StructuresField("column_30")]
		public string	 column_30;

		[StructuresField("size_30")]
		public string	 size_30;

		[StructuresField("grade_30")]
		public string	 grade_30;

		[StructuresField("pull_30")]
		public double	 pull_30;

		[StructuresField("start_30")]
		public double	 start_30;

		[StructuresField("columnD_30")]
		public string	 columnD_30;

		[StructuresField("end_30")]
		public double	 end_30;

		[StructuresField("deb_group_nr_30")]
		public int	 deb_group_nr_30;

		/// <summary>
		/// Matrix set 01, the first of twenty four-field sets numbered 01 to 20. Only
		/// matrixDirrection gets a fallback, which is 0.
		/// </summary>
		[StructuresField("matrixDirrection_01")]
		public int	 matrixDirrection_01;

		/// <summary>
		/// Bound to "matrixNr_01" and typed int. Validate gives it no fallback.
		/// </summary>
		[StructuresField("matrixNr_01")]
		public int	 matrixNumber_01;

		/// <summary>
		/// Text bound to "Pras01", with fallback "".
		/// </summary>
		[StructuresField("Pras01")]
		public string	 Pras01;

		/// <summary>
		/// Bound to the shorter attribute "gridSpacXPras01". It is text like gridSpacingX, but its
		/// fallback is "" rather than "0".
		/// </summary>
		[StructuresField("gridSpacXPras01")]
		public string 	 gridSpacingXPras01;

		/// <summary>
		/// Matrix set 02. Each later matrix set repeats these four fields with the next suffix.
		/// </summary>
		[StructuresField("matrixDirrection_02")]
		public int	 matrixDirrection_02;

		[StructuresField("matrixNr_02")]
		public int	 matrixNumber_02;

		[StructuresField("Pras02")]
		public string	 Pras02;

		[StructuresField("gridSpacXPras02")]
		public string 	 gridSpacingXPras02;

		[StructuresField("matrixDirrection_03")]
		public int	 matrixDirrection_03;

		[StructuresField("matrixNr_03")]
		public int	 matrixNumber_03;

		[StructuresField("Pras03")]
		public string	 Pras03;

		[StructuresField("gridSpacXPras03")]
		public string 	 gridSpacingXPras03;

		[StructuresField("matrixDirrection_04")]
		public int	 matrixDirrection_04;

		[StructuresField("matrixNr_04")]
		public int	 matrixNumber_04;

		[StructuresField("Pras04")]
		public string	 Pras04;

		[StructuresField("gridSpacXPras04")]
		public string 	 gridSpacingXPras04;

		[StructuresField("matrixDirrection_05")]
		public int	 matrixDirrection_05;

		[StructuresField("matrixNr_05")]
		public int	 matrixNumber_05;

		[StructuresField("Pras05")]
		public string	 Pras05;

		[StructuresField("gridSpacXPras05")]
		public string 	 gridSpacingXPras05;

		[StructuresField("matrixDirrection_06")]
		public int	 matrixDirrection_06;

		[StructuresField("matrixNr_06")]
		public int	 matrixNumber_06;

		[StructuresField("Pras06")]
		public string	 Pras06;

		[StructuresField("gridSpacXPras06")]
		public string 	 gridSpacingXPras06;

		[StructuresField("matrixDirrection_07")]
		public int	 matrixDirrection_07;

		[StructuresField("matrixNr_07")]
		public int	 matrixNumber_07;

		[StructuresField("Pras07")]
		public string	 Pras07;

		[StructuresField("gridSpacXPras07")]
		public string 	 gridSpacingXPras07;

		/// <summary>
		/// Matrix set 08, with the same four fields and fallbacks as set 01.
		/// </summary>
		[StructuresField("matrixDirrection_08")]
		public int	 matrixDirrection_08;

		[StructuresField("matrixNr_08")]
		public int	 matrixNumber_08;

		[StructuresField("Pras08")]
		public string	 Pras08;

		[StructuresField("gridSpacXPras08")]
		public string 	 gridSpacingXPras08;

		[StructuresField("matrixDirrection_09")]
		public int	 matrixDirrection_09;

		[StructuresField("matrixNr_09")]
		public int	 matrixNumber_09;

		[StructuresField("Pras09")]
		public string	 Pras09;

		[StructuresField("gridSpacXPras09")]
		public string 	 gridSpacingXPras09;

		[StructuresField("matrixDirrection_10")]
		public int	 matrixDirrection_10;

		[StructuresField("matrixNr_10")]
		public int	 matrixNumber_10;

		[StructuresField("Pras10")]
		public string	 Pras10;

		[StructuresField("gridSpacXPras10")]
		public string 	 gridSpacingXPras10;

		[StructuresField("matrixDirrection_11")]
		public int	 matrixDirrection_11;

		[StructuresField("matrixNr_11")]
		public int	 matrixNumber_11;

		[StructuresField("Pras11")]
		public string	 Pras11;

		[StructuresField("gridSpacXPras11")]
		public string 	 gridSpacingXPras11;

		[StructuresField("matrixDirrection_12")]
		public int	 matrixDirrection_12;

		[StructuresField("matrixNr_12")]
		public int	 matrixNumber_12;

		[StructuresField("Pras12")]
		public string	 Pras12;

		[StructuresField("gridSpacXPras12")]
		public string 	 gridSpacingXPras12;

		[StructuresField("matrixDirrection_13")]
		public int	 matrixDirrection_13;

		[StructuresField("matrixNr_13")]
		public int	 matrixNumber_13;

		[StructuresField("Pras13")]
		public string	 Pras13;

		[StructuresField("gridSpacXPras13")]
		public string 	 gridSpacingXPras13;

		[StructuresField("matrixDirrection_14")]
		public int	 matrixDirrection_14;

		[StructuresField("matrixNr_14")]
		public int	 matrixNumber_14;

		[StructuresField("Pras14")]
		public string	 Pras14;

		[StructuresField("gridSpacXPras14")]
		public string 	 gridSpacingXPras14;

		[StructuresField("matrixDirrection_15")]
		public int	 matrixDirrection_15;

		[StructuresField("matrixNr_15")]
		public int	 matrixNumber_15;

		[StructuresField("Pras15")]
		public string	 Pras15;

		[StructuresField("gridSpacXPras15")]
		public string 	 gridSpacingXPras15;

		/// <summary>
		/// Matrix set 16, with the same four fields and fallbacks as set 01.
		/// </summary>
		[StructuresField("matrixDirrection_16")]
		public int	 matrixDirrection_16;

		[StructuresField("matrixNr_16")]
		public int	 matrixNumber_16;

		[StructuresField("Pras16")]
		public string	 Pras16;

		[StructuresField("gridSpacXPras16")]
		public string 	 gridSpacingXPras16;

		[StructuresField("matrixDirrection_17")]
		public int	 matrixDirrection_17;

		[StructuresField("matrixNr_17")]
		public int	 matrixNumber_17;

		[StructuresField("Pras17")]
		public string	 Pras17;

		[StructuresField("gridSpacXPras17")]
		public string 	 gridSpacingXPras17;

		[StructuresField("matrixDirrection_18")]
		public int	 matrixDirrection_18;

		[StructuresField("matrixNr_18")]
		public int	 matrixNumber_18;

		[StructuresField("Pras18")]
		public string	 Pras18;

		[StructuresField("gridSpacXPras18")]
		public string 	 gridSpacingXPras18;

		[StructuresField("matrixDirrection_19")]
		public int	 matrixDirrection_19;

		[StructuresField("matrixNr_19")]
		public int	 matrixNumber_19;

		[StructuresField("Pras19")]
		public string	 Pras19;

		[StructuresField("gridSpacXPras19")]
		public string 	 gridSpacingXPras19;

		/// <summary>
		/// Matrix set 20, the last matrix set.
		/// </summary>
		[StructuresField("matrixDirrection_20")]
		public int	 matrixDirrection_20;

		[StructuresField("matrixNr_20")]
		public int	 matrixNumber_20;

		[StructuresField("Pras20")]
		public string	 Pras20;

		[StructuresField("gridSpacXPras20")]
		public string 	 gridSpacingXPras20;

		/// <summary>
		/// G set 01, the first of ten eight-field sets. The row list here is bound under its short
		/// name and is not passed to Def.
		/// </summary>
		[StructuresField("rowNr_G01")]
		public string	 rowNr_G01;

		/// <summary>
		/// The attribute puts the group first ("G01_Size") while the field puts it last. Its
		/// fallback is sizeDefault.
		/// </summary>
		[StructuresField("G01_Size")]
		public string	 size_G01;

		/// <summary>
		/// Attribute "G01_Grade". Its fallback is gradeDefault.
		/// </summary>
		[StructuresField("G01_Grade")]
		public string	 grade_G01;

		/// <summary>
		/// Fallback is pullDefault.
		/// </summary>
		[StructuresField("pull_G01")]
		public double	 pull_G01;

		/// <summary>
		/// Start and end both fall back to debongingLengthDefault, exactly as in the row sets.
		/// </summary>
		[StructuresField("start_G01")]
		public double	 start_G01;

		[StructuresField("end_G01")]
		public double	 end_G01;

		/// <summary>
		/// Integer with no fallback in Validate.
		/// </summary>
		[StructuresField("deb_G01")]
		public int	 deb_G01;

		/// <summary>
		/// Bound to "deb_profile_G01". It is an integer and has no fallback in Validate.
		/// </summary>
		[StructuresField("deb_profile_G01")]
		public int	 debProfile_G01;

		/// <summary>
		/// G set 02, with the same eight fields and fallbacks as G01.
		/// </summary>
		[StructuresField("rowNr_G02")]
		public string	 rowNr_G02;

		[StructuresField("G02_Size")]
		public string	 size_G02;

		[StructuresField("G02_Grade")]
		public string	 grade_G02;

		[StructuresField("pull_G02")]
		public double	 pull_G02;

		[StructuresField("start_G02")]
		public double	 start_G02;

		[StructuresField("end_G02")]
		public double	 end_G02;

		[StructuresField("deb_G02")]
		public int	 deb_G02;

		[StructuresField("deb_profile_G02")]
		public int	 debProfile_G02;

		[StructuresField("rowNr_G03")]
		public string	 rowNr_G03;

		[StructuresField("G03_Size")]
		public string	 size_G03;

		[StructuresField("G03_Grade")]
		public string	 grade_G03;

		[StructuresField("pull_G03")]
		public double	 pull_G03;

		[StructuresField("start_G03")]
		public double	 start_G03;

		[StructuresField("end_G03")]
		public double	 end_G03;

		[StructuresField("deb_G03")]
		public int	 deb_G03;

		[StructuresField("deb_profile_G03")]
		public int	 debProfile_G03;

		[StructuresField("rowNr_G04")]
		public string	 rowNr_G04;

		[StructuresField("G04_Size")]
		public string	 size_G04;

		[StructuresField("G04_Grade")]
		public string	 grade_G04;

		[StructuresField("pull_G04")]
		public double	 pull_G04;

		[StructuresField("start_G04")]
		public double	 start_G04;

		[StructuresField("end_G04")]
		public double	 end_G04;

		[StructuresField("deb_G04")]
		public int	 deb_G04;

		[StructuresField("deb_profile_G04")]
		public int	 debProfile_G04;

		[StructuresField("rowNr_G05")]
		public string	 rowNr_G05;

		[StructuresField("G05_Size")]
		public string	 size_G05;

		[StructuresField("G05_Grade")]
		public string	 grade_G05;

		[StructuresField("pull_G05")]
		public double	 pull_G05;

		[StructuresField("start_G05")]
		public double	 start_G05;

		[StructuresField("end_G05")]
		public double	 end_G05;

		[StructuresField("deb_G05")]
		public int	 deb_G05;

		[StructuresField("deb_profile_G05")]
		public int	 debProfile_G05;

		/// <summary>
		/// G set 06, with the same eight fields and fallbacks as G01.
		/// </summary>
		[StructuresField("rowNr_G06")]
		public string	 rowNr_G06;

		[StructuresField("G06_Size")]
		public string	 size_G06;

		[StructuresField("G06_Grade")]
		public string	 grade_G06;

		[StructuresField("pull_G06")]
		public double	 pull_G06;

		[StructuresField("start_G06")]
		public double	 start_G06;

		[StructuresField("end_G06")]
		public double	 end_G06;

		[StructuresField("deb_G06")]
		public int	 deb_G06;

		[StructuresField("deb_profile_G06")]
		public int	 debProfile_G06;

		[StructuresField("rowNr_G07")]
		public string	 rowNr_G07;

		[StructuresField("G07_Size")]
		public string	 size_G07;

		[StructuresField("G07_Grade")]
		public string	 grade_G07;

		[StructuresField("pull_G07")]
		public double	 pull_G07;

		[StructuresField("start_G07")]
		public double	 start_G07;

		[StructuresField("end_G07")]
		public double	 end_G07;

		[StructuresField("deb_G07")]
		public int	 deb_G07;

		[StructuresField("deb_profile_G07")]
		public int	 debProfile_G07;

		[StructuresField("rowNr_G08")]
		public string	 rowNr_G08;

		[StructuresField("G08_Size")]
		public string	 size_G08;

		[StructuresField("G08_Grade")]
		public string	 grade_G08;

		[StructuresField("pull_G08")]
		public double	 pull_G08;

		[StructuresField("start_G08")]
		public double	 start_G08;

		[StructuresField("end_G08")]
		public double	 end_G08;

		[StructuresField("deb_G08")]
		public int	 deb_G08;

		[StructuresField("deb_profile_G08")]
		public int	 debProfile_G08;

		[StructuresField("rowNr_G09")]
		public string	 rowNr_G09;

		[StructuresField("G09_Size")]
		public string	 size_G09;

		[StructuresField("G09_Grade")]
		public string	 grade_G09;

		[StructuresField("pull_G09")]
		public double	 pull_G09;

		[StructuresField("start_G09")]
		public double	 start_G09;

		[StructuresField("end_G09")]
		public double	 end_G09;

		[StructuresField("deb_G09")]
		public int	 deb_G09;

		[StructuresField("deb_profile_G09")]
		public int	 debProfile_G09;

		/// <summary>
		/// G set 10, the last G set.
		/// </summary>
		[StructuresField("rowNr_G10")]
		public string	 rowNr_G10;

		[StructuresField("G10_Size")]
		public string	 size_G10;

		[StructuresField("G10_Grade")]
		public string	 grade_G10;

		[StructuresField("pull_G10")]
		public double	 pull_G10;

		[StructuresField("start_G10")]
		public double	 start_G10;

		[StructuresField("end_G10")]
		public double	 end_G10;

		[StructuresField("deb_G10")]
		public int	 deb_G10;

		[StructuresField("deb_profile_G10")]
		public int	 debProfile_G10;

		/// <summary>
		/// Tube set 01, the first of ten nine-field sets. Set 01 alone gets literal fallbacks in
		/// Validate. Sets 02 to 10 take set 01's values as theirs, so set 01 works as a template.
		/// </summary>
		[StructuresField("debTubeMaterial_01")]
		public string	 tubeMaterialDeb_01;

		[StructuresField("debTubeName_01")]
		public string	 tubeNameDeb_01;

		/// <summary>
		/// Integer class with fallback 3.
		/// </summary>
		[StructuresField("debTubeClass_01")]
		public int	 tubeClassDeb_01;

		[StructuresField("debTubeComment_01")]
		public string	 tubeCommentDeb_01;

		/// <summary>
		/// Text profile name. Its fallback is a fixed profile string that is copied on to every
		/// later tube set.
		/// </summary>
		[StructuresField("debTubeProfile_01")]
		public string	 tubeProfileDeb_01;

		/// <summary>
		/// Part prefix and start number, bound to attributes ending "_PG". The fallbacks are a
		/// fixed prefix and 1.
		/// </summary>
		[StructuresField("prefix_tubeDeb01_PG")]
		public string	 tubePartPrefixDeb_01;

		[StructuresField("startno_tubeDeb01_PG")]
		public int	 tubePartStartNoDeb_01;

		/// <summary>
		/// Assembly prefix and start number, bound to attributes ending "_AG". The fallbacks are a
		/// fixed prefix and 1.
		/// </summary>
		[StructuresField("prefix_tubeDeb01_AG")]
		public string	 tubeAssemblyPrefixDeb_01;

		[StructuresField("startno_tubeDeb01_AG")]
		public int	 tubeAssemblyStartNoDeb_01;

		/// <summary>
		/// Tube set 02. In Validate, each of its nine fields takes the value tube set 01 holds
		/// after set 01's own Def calls.
		/// </summary>
		[StructuresField("debTubeMaterial_02")]
		public string	 tubeMaterialDeb_02;

		[StructuresField("debTubeName_02")]
		public string	 tubeNameDeb_02;

		[StructuresField("debTubeClass_02")]
		public int	 tubeClassDeb_02;

		[StructuresField("debTubeComment_02")]
		public string	 tubeCommentDeb_02;

		[StructuresField("debTubeProfile_02")]
		public string	 tubeProfileDeb_02;

		[StructuresField("prefix_tubeDeb02_PG")]
		public string	 tubePartPrefixDeb_02;

		[StructuresField("startno_tubeDeb02_PG")]
		public int	 tubePartStartNoDeb_02;

		[StructuresField("prefix_tubeDeb02_AG")]
		public string	 tubeAssemblyPrefixDeb_02;

		[StructuresField("startno_tubeDeb02_AG")]
		public int	 tubeAssemblyStartNoDeb_02;

		[StructuresField("debTubeMaterial_03")]
		public string	 tubeMaterialDeb_03;

		[StructuresField("debTubeName_03")]
		public string	 tubeNameDeb_03;

		[StructuresField("debTubeClass_03")]
		public int	 tubeClassDeb_03;

		[StructuresField("debTubeComment_03")]
		public string	 tubeCommentDeb_03;

		[StructuresField("debTubeProfile_03")]
		public string	 tubeProfileDeb_03;

		[StructuresField("prefix_tubeDeb03_PG")]
		public string	 tubePartPrefixDeb_03;

		[StructuresField("startno_tubeDeb03_PG")]
		public int	 tubePartStartNoDeb_03;

		[StructuresField("prefix_tubeDeb03_AG")]
		public string	 tubeAssemblyPrefixDeb_03;

		[StructuresField("startno_tubeDeb03_AG")]
		public int	 tubeAssemblyStartNoDeb_03;

		[StructuresField("debTubeMaterial_04")]
		public string	 tubeMaterialDeb_04;

		[StructuresField("debTubeName_04")]
		public string	 tubeNameDeb_04;

		[StructuresField("debTubeClass_04")]
		public int	 tubeClassDeb_04;

		[StructuresField("debTubeComment_04")]
		public string	 tubeCommentDeb_04;

		[StructuresField("debTubeProfile_04")]
		public string	 tubeProfileDeb_04;

		[StructuresField("prefix_tubeDeb04_PG")]
		public string	 tubePartPrefixDeb_04;

		[StructuresField("startno_tubeDeb04_PG")]
		public int	 tubePartStartNoDeb_04;

		[StructuresField("prefix_tubeDeb04_AG")]
		public string	 tubeAssemblyPrefixDeb_04;

		[StructuresField("startno_tubeDeb04_AG")]
		public int	 tubeAssemblyStartNoDeb_04;

		/// <summary>
		/// Tube set 05, with fallbacks drawn from set 01 like the others.
		/// </summary>
		[StructuresField("debTubeMaterial_05")]
		public string	 tubeMaterialDeb_05;

		[StructuresField("debTubeName_05")]
		public string	 tubeNameDeb_05;

		[StructuresField("debTubeClass_05")]
		public int	 tubeClassDeb_05;

		[StructuresField("debTubeComment_05")]
		public string	 tubeCommentDeb_05;

		[StructuresField("debTubeProfile_05")]
		public string	 tubeProfileDeb_05;

		[StructuresField("prefix_tubeDeb05_PG")]
		public string	 tubePartPrefixDeb_05;

		[StructuresField("startno_tubeDeb05_PG")]
		public int	 tubePartStartNoDeb_05;

		[StructuresField("prefix_tubeDeb05_AG")]
		public string	 tubeAssemblyPrefixDeb_05;

		[StructuresField("startno_tubeDeb05_AG")]
		public int	 tubeAssemblyStartNoDeb_05;

		[StructuresField("debTubeMaterial_06")]
		public string	 tubeMaterialDeb_06;

		[StructuresField("debTubeName_06")]
		public string	 tubeNameDeb_06;

		[StructuresField("debTubeClass_06")]
		public int	 tubeClassDeb_06;

		[StructuresField("debTubeComment_06")]
		public string	 tubeCommentDeb_06;

		[StructuresField("debTubeProfile_06")]
		public string	 tubeProfileDeb_06;

		[StructuresField("prefix_tubeDeb06_PG")]
		public string	 tubePartPrefixDeb_06;

		[StructuresField("startno_tubeDeb06_PG")]
		public int	 tubePartStartNoDeb_06;

		[StructuresField("prefix_tubeDeb06_AG")]
		public string	 tubeAssemblyPrefixDeb_06;

		[StructuresField("startno_tubeDeb06_AG")]
		public int	 tubeAssemblyStartNoDeb_06;

		[StructuresField("debTubeMaterial_07")]
		public string	 tubeMaterialDeb_07;

		[StructuresField("debTubeName_07")]
		public string	 tubeNameDeb_07;

		[StructuresField("debTubeClass_07")]
		public int	 tubeClassDeb_07;

		[StructuresField("debTubeComment_07")]
		public string	 tubeCommentDeb_07;

		[StructuresField("debTubeProfile_07")]
		public string	 tubeProfileDeb_07;

		[StructuresField("prefix_tubeDeb07_PG")]
		public string	 tubePartPrefixDeb_07;

		[StructuresField("startno_tubeDeb07_PG")]
		public int	 tubePartStartNoDeb_07;

		[StructuresField("prefix_tubeDeb07_AG")]
		public string	 tubeAssemblyPrefixDeb_07;

		[StructuresField("startno_tubeDeb07_AG")]
		public int	 tubeAssemblyStartNoDeb_07;

		[StructuresField("debTubeMaterial_08")]
		public string	 tubeMaterialDeb_08;

		[StructuresField("debTubeName_08")]
		public string	 tubeNameDeb_08;

		[StructuresField("debTubeClass_08")]
		public int	 tubeClassDeb_08;

		[StructuresField("debTubeComment_08")]
		public string	 tubeCommentDeb_08;

		[StructuresField("debTubeProfile_08")]
		public string	 tubeProfileDeb_08;

		[StructuresField("prefix_tubeDeb08_PG")]
		public string	 tubePartPrefixDeb_08;

		[StructuresField("startno_tubeDeb08_PG")]
		public int	 tubePartStartNoDeb_08;

		[StructuresField("prefix_tubeDeb08_AG")]
		public string	 tubeAssemblyPrefixDeb_08;

		[StructuresField("startno_tubeDeb08_AG")]
		public int	 tubeAssemblyStartNoDeb_08;

		[StructuresField("debTubeMaterial_09")]
		public string	 tubeMaterialDeb_09;

		[StructuresField("debTubeName_09")]
		public string	 tubeNameDeb_09;

		[StructuresField("debTubeClass_09")]
		public int	 tubeClassDeb_09;

		[StructuresField("debTubeComment_09")]
		public string	 tubeCommentDeb_09;

		[StructuresField("debTubeProfile_09")]
		public string	 tubeProfileDeb_09;

		[StructuresField("prefix_tubeDeb09_PG")]
		public string	 tubePartPrefixDeb_09;

		[StructuresField("startno_tubeDeb09_PG")]
		public int	 tubePartStartNoDeb_09;

		[StructuresField("prefix_tubeDeb09_AG")]
		public string	 tubeAssemblyPrefixDeb_09;

		[StructuresField("startno_tubeDeb09_AG")]
		public int	 tubeAssemblyStartNoDeb_09;

		/// <summary>
		/// Tube set 10, the last tube set.
		/// </summary>
		[StructuresField("debTubeMaterial_10")]
		public string	 tubeMaterialDeb_10;

		[StructuresField("debTubeName_10")]
		public string	 tubeNameDeb_10;

		[StructuresField("debTubeClass_10")]
		public int	 tubeClassDeb_10;

		[StructuresField("debTubeComment_10")]
		public string	 tubeCommentDeb_10;

		[StructuresField("debTubeProfile_10")]
		public string	 tubeProfileDeb_10;

		[StructuresField("prefix_tubeDeb10_PG")]
		public string	 tubePartPrefixDeb_10;

		[StructuresField("startno_tubeDeb10_PG")]
		public int	 tubePartStartNoDeb_10;

		[StructuresField("prefix_tubeDeb10_AG")]
		public string	 tubeAssemblyPrefixDeb_10;

		[StructuresField("startno_tubeDeb10_AG")]
		public int	 tubeAssemblyStartNoDeb_10;

        /// <summary>
        /// Loose text fields follow, all typed string except typeUDA. Validate gives each string ""
        /// and typeUDA 0. Any numeric content, such as coordinates or lengths, stays text here.
        /// </summary>
        [StructuresField("strandConfNum")]
        public string strandConfNum;

        [StructuresField("strandNum")]
        public string strandNum;

        [StructuresField("groupNum")]
        public string groupNum;

        /// <summary>
        /// Coordinates are text, so any conversion to numbers happens wherever they are read.
        /// </summary>
        [StructuresField("coordinX")]
        public string coordinX;

        [StructuresField("coordinY")]
        public string coordinY;

        [StructuresField("debondLenStart")]
        public string debondLenStart;

        [StructuresField("debondLenEnd")]
        public string debondLenEnd;

        /// <summary>
        /// "P" variants of the debond lengths, bound separately from debondLenStart and
        /// debondLenEnd.
        /// </summary>
        [StructuresField("debondLenStartP")]
        public string debondLenStartP;

        [StructuresField("debondLenEndP")]
        public string debondLenEndP;

        /// <summary>
        /// The only integer in the loose group. Validate's fallback is 0.
        /// </summary>
        [StructuresField("typeUDA")]
        public int typeUDA;

        [StructuresField("valueUDA")]
        public string valueUDA;

        /// <summary>
        /// Passes fields one by one to pelnovel.Input.Def by reference, with a second value that
        /// Def may write into the field. Calls run top to bottom, so a field used as a second
        /// argument must already have had its own Def call above. This is why the four shared
        /// defaults come before the row and G sets, and tube set 01 comes before sets 02 to 10.
        /// Fields never named here keep their loaded values.
        /// </summary>
        public void Validate()
		{
			// The local columnLocation shadows the field, so "this." is what selects the field.
			// The local only carries the fallback 0.
			int columnLocation = 0;
			pelnovel.Input.Def(ref this.columnLocation, columnLocation);
			
			// The same shadowing pattern applies here: the local supplies 0 and
			// this.strandsLengthGeometry is the field passed by reference.
			int strandsLengthGeometry = 0;
			pelnovel.Input.Def(ref this.strandsLengthGeometry, strandsLengthGeometry);
			
			// The local gridSpacingX holds "0". The next line passes "0" inline for gridSpacingY,
			// and the outcome is the same.
			string gridSpacingX = "0";
			pelnovel.Input.Def(ref this.gridSpacingX, gridSpacingX);
			pelnovel.Input.Def(ref this.gridSpacingY, "0");
			// Runs after columnLocation's own Def call, so it tests the value as Def left it. Only
			// the value 6 leads to the fileName fallback.
			if(this.columnLocation == 6 )
			{
				pelnovel.Input.Def(ref this.fileName, "c:\\PrestressConfig.txt");
			}
			

			// General settings that serve only themselves. None of these values is reused as a
			// fallback further down.
			pelnovel.Input.Def(ref this.minimalBorderDistance, 0.00);
			pelnovel.Input.Def(ref this.tubeAddAs, 3);
			pelnovel.Input.Def(ref this.tubeAroundDebonding, 0);
			pelnovel.Input.Def(ref this.rebarDataSource, 0);
			pelnovel.Input.Def(ref this.strandClass, 3);
			pelnovel.Input.Def(ref this.strandComment, "");
			pelnovel.Input.Def(ref this.strandName, "Prs");
			pelnovel.Input.Def(ref this.strandPrefix, "");
			pelnovel.Input.Def(ref this.startNumber, 1);
			pelnovel.Input.Def(ref this.sameAsFrontStart, 0);
			// These four are settled here because the row and G blocks below read them as
			// fallbacks. Placing them after those blocks would pass on values that have not been
			// through Def.
			pelnovel.Input.Def(ref this.sizeDefault, "15.7");
			pelnovel.Input.Def(ref this.gradeDefault, "S1860");
			pelnovel.Input.Def(ref this.pullDefault, 0.00);
			// The debond default feeds two fields per set, start_ and end_. That makes forty row
			// fields and twenty G fields across all sets.
			pelnovel.Input.Def(ref this.debongingLengthDefault, 500.00);

			// Row set 11 fallbacks. Six of its ten fields are covered, and rowNumberList, column,
			// columnD and deb_group_nr are skipped.
			pelnovel.Input.Def(ref this.rowDirrection_11, 0);
			pelnovel.Input.Def(ref this.size_11, sizeDefault);
			pelnovel.Input.Def(ref this.grade_11, gradeDefault);
			pelnovel.Input.Def(ref this.start_11, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_11, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_11, pullDefault);

			// Row set 12 takes the same six fallbacks. Each block through set 30 differs only by
			// suffix.
			pelnovel.Input.Def(ref this.rowDirrection_12, 0);
			pelnovel.Input.Def(ref this.size_12, sizeDefault);
			pelnovel.Input.Def(ref this.grade_12, gradeDefault);
			pelnovel.Input.Def(ref this.start_12, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_12, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_12, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_13, 0);
			pelnovel.Input.Def(ref this.size_13, sizeDefault);
			pelnovel.Input.Def(ref this.grade_13, gradeDefault);
			pelnovel.Input.Def(ref this.start_13, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_13, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_13, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_14, 0);
			pelnovel.Input.Def(ref this.size_14, sizeDefault);
			pelnovel.Input.Def(ref this.grade_14, gradeDefault);
			pelnovel.Input.Def(ref this.start_14, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_14, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_14, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_15, 0);
			pelnovel.Input.Def(ref this.size_15, sizeDefault);
			pelnovel.Input.Def(ref this.grade_15, gradeDefault);
			pelnovel.Input.Def(ref this.start_15, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_15, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_15, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_16, 0);
			pelnovel.Input.Def(ref this.size_16, sizeDefault);
			pelnovel.Input.Def(ref this.grade_16, gradeDefault);
			pelnovel.Input.Def(ref this.start_16, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_16, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_16, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_17, 0);
			pelnovel.Input.Def(ref this.size_17, sizeDefault);
			pelnovel.Input.Def(ref this.grade_17, gradeDefault);
			pelnovel.Input.Def(ref this.start_17, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_17, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_17, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_18, 0);
			pelnovel.Input.Def(ref this.size_18, sizeDefault);
			pelnovel.Input.Def(ref this.grade_18, gradeDefault);
			pelnovel.Input.Def(ref this.start_18, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_18, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_18, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_19, 0);
			pelnovel.Input.Def(ref this.size_19, sizeDefault);
			pelnovel.Input.Def(ref this.grade_19, gradeDefault);
			pelnovel.Input.Def(ref this.start_19, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_19, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_19, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_20, 0);
			pelnovel.Input.Def(ref this.size_20, sizeDefault);
			pelnovel.Input.Def(ref this.grade_20, gradeDefault);
			pelnovel.Input.Def(ref this.start_20, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_20, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_20, pullDefault);

			// Row set 21 fallbacks, following the same pattern as set 11.
			pelnovel.Input.Def(ref this.rowDirrection_21, 0);
			pelnovel.Input.Def(ref this.size_21, sizeDefault);
			pelnovel.Input.Def(ref this.grade_21, gradeDefault);
			pelnovel.Input.Def(ref this.start_21, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_21, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_21, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_22, 0);
			pelnovel.Input.Def(ref this.size_22, sizeDefault);
			pelnovel.Input.Def(ref this.grade_22, gradeDefault);
			pelnovel.Input.Def(ref this.start_22, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_22, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_22, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_23, 0);
			pelnovel.Input.Def(ref this.size_23, sizeDefault);
			pelnovel.Input.Def(ref this.grade_23, gradeDefault);
			pelnovel.Input.Def(ref this.start_23, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_23, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_23, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_24, 0);
			pelnovel.Input.Def(ref this.size_24, sizeDefault);
			pelnovel.Input.Def(ref this.grade_24, gradeDefault);
			pelnovel.Input.Def(ref this.start_24, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_24, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_24, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_25, 0);
			pelnovel.Input.Def(ref this.size_25, sizeDefault);
			pelnovel.Input.Def(ref this.grade_25, gradeDefault);
			pelnovel.Input.Def(ref this.start_25, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_25, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_25, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_26, 0);
			pelnovel.Input.Def(ref this.size_26, sizeDefault);
			pelnovel.Input.Def(ref this.grade_26, gradeDefault);
			pelnovel.Input.Def(ref this.start_26, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_26, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_26, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_27, 0);
			pelnovel.Input.Def(ref this.size_27, sizeDefault);
			pelnovel.Input.Def(ref this.grade_27, gradeDefault);
			pelnovel.Input.Def(ref this.start_27, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_27, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_27, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_28, 0);
			pelnovel.Input.Def(ref this.size_28, sizeDefault);
			pelnovel.Input.Def(ref this.grade_28, gradeDefault);
			pelnovel.Input.Def(ref this.start_28, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_28, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_28, pullDefault);

			pelnovel.Input.Def(ref this.rowDirrection_29, 0);
			pelnovel.Input.Def(ref this.size_29, sizeDefault);
			pelnovel.Input.Def(ref this.grade_29, gradeDefault);
			pelnovel.Input.Def(ref this.start_29, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_29, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_29, pullDefault);

			// Row set 30 fallbacks, the last of the twenty row blocks.
			pelnovel.Input.Def(ref this.rowDirrection_30, 0);
			pelnovel.Input.Def(ref this.size_30, sizeDefault);
			pelnovel.Input.Def(ref this.grade_30, gradeDefault);
			pelnovel.Input.Def(ref this.start_30, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_30, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_30, pullDefault);

			// Only the direction of each matrix set gets a fallback, 0 for all twenty.
			// matrixNumber fields are not passed.
			pelnovel.Input.Def(ref this.matrixDirrection_01, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_02, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_03, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_04, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_05, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_06, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_07, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_08, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_09, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_10, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_11, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_12, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_13, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_14, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_15, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_16, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_17, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_18, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_19, 0);
			pelnovel.Input.Def(ref this.matrixDirrection_20, 0);

			// Each Pras field gets "" as its fallback.
			pelnovel.Input.Def(ref this.Pras01, "");
			pelnovel.Input.Def(ref this.Pras02, "");
			pelnovel.Input.Def(ref this.Pras03, "");
			pelnovel.Input.Def(ref this.Pras04, "");
			pelnovel.Input.Def(ref this.Pras05, "");
			pelnovel.Input.Def(ref this.Pras06, "");
			pelnovel.Input.Def(ref this.Pras07, "");
			pelnovel.Input.Def(ref this.Pras08, "");
			pelnovel.Input.Def(ref this.Pras09, "");
			pelnovel.Input.Def(ref this.Pras10, "");
			pelnovel.Input.Def(ref this.Pras11, "");
			pelnovel.Input.Def(ref this.Pras12, "");
			pelnovel.Input.Def(ref this.Pras13, "");
			pelnovel.Input.Def(ref this.Pras14, "");
			pelnovel.Input.Def(ref this.Pras15, "");
			pelnovel.Input.Def(ref this.Pras16, "");
			pelnovel.Input.Def(ref this.Pras17, "");
			pelnovel.Input.Def(ref this.Pras18, "");
			pelnovel.Input.Def(ref this.Pras19, "");
			pelnovel.Input.Def(ref this.Pras20, "");

			// Per-set spacing text gets "", unlike the "0" given to gridSpacingX and gridSpacingY.
			pelnovel.Input.Def(ref this.gridSpacingXPras01, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras02, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras03, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras04, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras05, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras06, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras07, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras08, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras09, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras10, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras11, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras12, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras13, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras14, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras15, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras16, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras17, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras18, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras19, "");
			pelnovel.Input.Def(ref this.gridSpacingXPras20, "");

			// G set fallbacks cover five of eight fields. rowNr_G, deb_G and debProfile_G are not
			// passed.
			pelnovel.Input.Def(ref this.size_G01, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G01, gradeDefault);
			pelnovel.Input.Def(ref this.start_G01, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G01, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G01, pullDefault);

			pelnovel.Input.Def(ref this.size_G02, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G02, gradeDefault);
			pelnovel.Input.Def(ref this.start_G02, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G02, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G02, pullDefault);

			pelnovel.Input.Def(ref this.size_G03, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G03, gradeDefault);
			pelnovel.Input.Def(ref this.start_G03, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G03, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G03, pullDefault);

			pelnovel.Input.Def(ref this.size_G04, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G04, gradeDefault);
			pelnovel.Input.Def(ref this.start_G04, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G04, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G04, pullDefault);

			pelnovel.Input.Def(ref this.size_G05, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G05, gradeDefault);
			pelnovel.Input.Def(ref this.start_G05, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G05, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G05, pullDefault);

			pelnovel.Input.Def(ref this.size_G06, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G06, gradeDefault);
			pelnovel.Input.Def(ref this.start_G06, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G06, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G06, pullDefault);

			pelnovel.Input.Def(ref this.size_G07, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G07, gradeDefault);
			pelnovel.Input.Def(ref this.start_G07, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G07, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G07, pullDefault);

			pelnovel.Input.Def(ref this.size_G08, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G08, gradeDefault);
			pelnovel.Input.Def(ref this.start_G08, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G08, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G08, pullDefault);

			pelnovel.Input.Def(ref this.size_G09, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G09, gradeDefault);
			pelnovel.Input.Def(ref this.start_G09, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G09, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G09, pullDefault);

			// G set 10 fallbacks, the last G block.
			pelnovel.Input.Def(ref this.size_G10, sizeDefault);
			pelnovel.Input.Def(ref this.grade_G10, gradeDefault);
			pelnovel.Input.Def(ref this.start_G10, debongingLengthDefault);
			pelnovel.Input.Def(ref this.end_G10, debongingLengthDefault);
			pelnovel.Input.Def(ref this.pull_G10, pullDefault);

			// Tube set 01 literal fallbacks. They must run before the blocks below, because those
			// pass set 01's fields as their second arguments.
			pelnovel.Input.Def(ref this.tubeProfileDeb_01, "TS168.3*6.35");
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_01, "G1_");
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_01, 1);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_01, "UGT1_");
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_01, 1);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_01, "Steel_Undefined");
			
			// Name and comment get "" and class gets 3. These three are also handed on to sets 02
			// to 10.
			pelnovel.Input.Def(ref this.tubeNameDeb_01, "");
			pelnovel.Input.Def(ref this.tubeClassDeb_01, 3);
			pelnovel.Input.Def(ref this.tubeCommentDeb_01, "");

			// Set 02 copies set 01's current values, not the literals. For example, if the dialog
			// gave tubeProfileDeb_01 a different profile and left tubeProfileDeb_02 unset, and Def
			// fills it, set 02 gets that different profile.
			pelnovel.Input.Def(ref this.tubeProfileDeb_02, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_02, this.tubePartPrefixDeb_01);
			// Start numbers are copied too. A set 02 filled this way starts numbering at the same
			// value as set 01, for example 1 and 1.
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_02, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_02, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_02, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_02, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_02, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_02, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_02, this.tubeCommentDeb_01);

			// Set 03 follows the same copy pattern from set 01, not from set 02.
			pelnovel.Input.Def(ref this.tubeProfileDeb_03, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_03, this.tubePartPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_03, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_03, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_03, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_03, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_03, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_03, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_03, this.tubeCommentDeb_01);

			pelnovel.Input.Def(ref this.tubeProfileDeb_04, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_04, this.tubePartPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_04, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_04, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_04, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_04, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_04, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_04, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_04, this.tubeCommentDeb_01);

			pelnovel.Input.Def(ref this.tubeProfileDeb_05, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_05, this.tubePartPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_05, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_05, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_05, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_05, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_05, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_05, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_05, this.tubeCommentDeb_01);

			pelnovel.Input.Def(ref this.tubeProfileDeb_06, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_06, this.tubePartPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_06, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_06, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_06, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_06, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_06, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_06, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_06, this.tubeCommentDeb_01);

			pelnovel.Input.Def(ref this.tubeProfileDeb_07, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_07, this.tubePartPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_07, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_07, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_07, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_07, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_07, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_07, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_07, this.tubeCommentDeb_01);

			pelnovel.Input.Def(ref this.tubeProfileDeb_08, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_08, this.tubePartPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_08, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_08, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_08, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_08, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_08, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_08, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_08, this.tubeCommentDeb_01);

			pelnovel.Input.Def(ref this.tubeProfileDeb_09, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_09, this.tubePartPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_09, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_09, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_09, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_09, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_09, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_09, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_09, this.tubeCommentDeb_01);

			// Set 10 is the last tube block. Every tube set from 02 to 10 draws on set 01
			// directly.
			pelnovel.Input.Def(ref this.tubeProfileDeb_10, this.tubeProfileDeb_01);
			pelnovel.Input.Def(ref this.tubePartPrefixDeb_10, this.tubePartPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubePartStartNoDeb_10, this.tubePartStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyPrefixDeb_10, this.tubeAssemblyPrefixDeb_01);
			pelnovel.Input.Def(ref this.tubeAssemblyStartNoDeb_10, this.tubeAssemblyStartNoDeb_01);
			pelnovel.Input.Def(ref this.tubeMaterialDeb_10, this.tubeMaterialDeb_01);
			
			pelnovel.Input.Def(ref this.tubeNameDeb_10, this.tubeNameDeb_01);
			pelnovel.Input.Def(ref this.tubeClassDeb_10, this.tubeClassDeb_01);
			pelnovel.Input.Def(ref this.tubeCommentDeb_10, this.tubeCommentDeb_01);

            // Loose text fields each get "" as their fallback.
            pelnovel.Input.Def(ref this.strandConfNum, "");

            pelnovel.Input.Def(ref this.strandNum, "");

            pelnovel.Input.Def(ref this.groupNum, "");

            pelnovel.Input.Def(ref this.coordinX, "");

            pelnovel.Input.Def(ref this.coordinY, "");

            pelnovel.Input.Def(ref this.debondLenStart, "");

            pelnovel.Input.Def(ref this.debondLenEnd, "");

            pelnovel.Input.Def(ref this.debondLenStartP, "");

            pelnovel.Input.Def(ref this.debondLenEndP, "");

            // typeUDA is the one integer in this group, with fallback 0.
            pelnovel.Input.Def(ref this.typeUDA, 0);

            // The last Def call in Validate. Nothing after it reads the settled values.
            pelnovel.Input.Def(ref this.valueUDA, "");
        }
    }
}
