using pelnovel;
using RevisionToolReport;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using _s = System.String;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
	/// <summary>
	/// Parameterless callback type for actions the form passes around.
	/// </summary>
	public delegate void ActionCallback();

	/// <summary>
	/// Predicate holder that compares the input with Expected using string ==, an ordinal value
	/// comparison. A null input matches only when Expected is also null.
	/// </summary>
	private sealed class ExactMatchFilter01
	{
		public _s Expected;
		public ExactMatchFilter01(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	/// <summary>
	/// Matches and MatchesAgain behave the same. Both test equality with Expected.
	/// </summary>
	private sealed class AssemblyMatcher
	{
		public _s Expected;
		public AssemblyMatcher(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter03
	{
		public _s Expected;
		public ExactMatchFilter03(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter04
	{
		public _s Expected;
		public ExactMatchFilter04(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter05
	{
		public _s Expected;
		public ExactMatchFilter05(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter06
	{
		public _s Expected;
		public ExactMatchFilter06(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter07
	{
		public _s Expected;
		public ExactMatchFilter07(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter08
	{
		public _s Expected;
		public ExactMatchFilter08(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(_s value)
		{
			return value == Expected;
		}
	}

	/// <summary>
	/// Holds two separate expectations. MatchesFirst and MatchesSecond each check only their own
	/// field.
	/// </summary>
	private sealed class ExactMatchFilter09
	{
		public _s FirstExpected;
		public _s SecondExpected;
		public ExactMatchFilter09(){}
		public bool MatchesFirst(_s value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(_s value)
		{
			return value == SecondExpected;
		}
	}

	/// <summary>
	/// Same single-value equality check as the other matcher holders.
	/// </summary>
	private sealed class AssemblyRecord
	{
		public _s Expected;
		public AssemblyRecord(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter11
	{
		public _s Expected;
		public ExactMatchFilter11(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter12
	{
		public _s FirstExpected;
		public _s SecondExpected;
		public ExactMatchFilter12(){}
		public bool MatchesFirst(_s value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(_s value)
		{
			return value == SecondExpected;
		}
	}

	private sealed class ExactMatchFilter13
	{
		public _s FirstExpected;
		public _s SecondExpected;
		public ExactMatchFilter13(){}
		public bool MatchesFirst(_s value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(_s value)
		{
			return value == SecondExpected;
		}
	}

	private sealed class ExactMatchFilter14
	{
		public _s Expected;
		public ExactMatchFilter14(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter15
	{
		public _s Expected;
		public ExactMatchFilter15(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	/// <summary>
	/// Four independent expectations. The "Again" methods repeat their base method's check.
	/// </summary>
	private sealed class ComponentRow
	{
		public _s FirstExpected;
		public _s SecondExpected;
		public _s ThirdExpected;
		public _s FourthExpected;
		public ComponentRow(){}
		public bool MatchesThird(_s value)
		{
			return value == ThirdExpected;
		}
		public bool MatchesFirst(_s value)
		{
			return value == FirstExpected;
		}
		public bool MatchesFirstAgain(_s value)
		{
			return value == FirstExpected;
		}
		public bool MatchesFourth(_s value)
		{
			return value == FourthExpected;
		}
		public bool MatchesSecond(_s value)
		{
			return value == SecondExpected;
		}
		public bool MatchesSecondAgain(_s value)
		{
			return value == SecondExpected;
		}
	}

	/// <summary>
	/// Two-field matcher. Each method checks one field, with null equal only to null.
	/// </summary>
	private sealed class AssemblyRow
	{
		public _s FirstExpected;
		public _s SecondExpected;
		public AssemblyRow(){}
		public bool MatchesFirst(_s value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(_s value)
		{
			return value == SecondExpected;
		}
	}

	private sealed class ExactMatchFilter18
	{
		public _s FirstExpected;
		public _s SecondExpected;
		public ExactMatchFilter18(){}
		public bool MatchesFirst(_s value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(_s value)
		{
			return value == SecondExpected;
		}
	}

	private sealed class ExactMatchFilter19
	{
		public _s Expected;
		public ExactMatchFilter19(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter20
	{
		public _s Expected;
		public ExactMatchFilter20(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter21
	{
		public _s Expected;
		public ExactMatchFilter21(){}
		public bool Matches(_s value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter22
	{
		public _s FirstExpected;
		public _s SecondExpected;
		public ExactMatchFilter22(){}
		public bool MatchesSecond(_s value)
		{
			return value == SecondExpected;
		}
		public bool MatchesFirst(_s value)
		{
			return value == FirstExpected;
		}
	}

	private sealed class ExactMatchFilter23
	{
		public _s FirstExpected;
		public _s SecondExpected;
		public ExactMatchFilter23(){}
		public bool MatchesSecond(_s value)
		{
			return value == SecondExpected;
		}
		public bool MatchesFirst(_s value)
		{
			return value == FirstExpected;
		}
	}

	/// <summary>
	/// Shared static id lists. They stay null until something assigns them, so readers must check
	/// for null first.
	/// </summary>
	internal static class ExportData2
	{
		public static List<int> ObjectIds01;
		public static List<int> ObjectIds02;
		public static List<int> ObjectIds03;
		public static List<int> ObjectIds04;
		public static List<int> ObjectIds05;
		public static List<int> ObjectIds06;
		public static List<int> ObjectIds07;
		public static List<int> ObjectIds08;
		public static List<int> ObjectIds09;
		public static List<int> ObjectIds10;
		public static List<int> ObjectIds11;
		public static List<int> ObjectIds12;
	}
}
