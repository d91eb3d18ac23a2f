/*
 * Part of RevisionReportForm2, holding small nested matcher classes and a static store of ID
 * lists. Each matcher keeps one to four public expected strings, set after construction through
 * the parameterless constructor. Its bool methods compare a candidate with string ==, so matching
 * is ordinal and case-sensitive, and an unset field (null) matches only a null value. The methods
 * have the shape of a Predicate<string>, so an instance's method can be passed as one. ExportData2
 * is static, so its lists are shared by every form instance.
 */
using pelnovel;
using RevisionToolReport;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
	/// <summary>
	/// Parameterless, void-returning callback type nested in the form.
	/// </summary>
	public delegate void ActionCallback();

	/// <summary>
	/// Single-value matcher: with Expected set to "A", Matches("A") is true while Matches("a") and
	/// Matches("A ") are false.
	/// </summary>
	private sealed class ExactMatchFilter01
	{
		public string Expected;
		public ExactMatchFilter01(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	/// <summary>
	/// Matches and MatchesAgain run the same comparison, so both return the same answer for the
	/// same input and Expected.
	/// </summary>
	private sealed class AssemblyMatcher
	{
		public string Expected;
		public AssemblyMatcher(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter03
	{
		public string Expected;
		public ExactMatchFilter03(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter04
	{
		public string Expected;
		public ExactMatchFilter04(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter05
	{
		public string Expected;
		public ExactMatchFilter05(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter06
	{
		public string Expected;
		public ExactMatchFilter06(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter07
	{
		public string Expected;
		public ExactMatchFilter07(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter08
	{
		public string Expected;
		public ExactMatchFilter08(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
		public bool MatchesAgain(string value)
		{
			return value == Expected;
		}
	}

	/// <summary>
	/// Two independent expected values: MatchesFirst tests only FirstExpected and MatchesSecond
	/// only SecondExpected, so setting one leaves the other null.
	/// </summary>
	private sealed class ExactMatchFilter09
	{
		public string FirstExpected;
		public string SecondExpected;
		public ExactMatchFilter09(){}
		public bool MatchesFirst(string value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(string value)
		{
			return value == SecondExpected;
		}
	}

	/// <summary>
	/// Behaves like the single-value matchers despite its name: it stores one string and compares
	/// it exactly.
	/// </summary>
	private sealed class AssemblyRecord
	{
		public string Expected;
		public AssemblyRecord(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter11
	{
		public string Expected;
		public ExactMatchFilter11(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter12
	{
		public string FirstExpected;
		public string SecondExpected;
		public ExactMatchFilter12(){}
		public bool MatchesFirst(string value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(string value)
		{
			return value == SecondExpected;
		}
	}

	private sealed class ExactMatchFilter13
	{
		public string FirstExpected;
		public string SecondExpected;
		public ExactMatchFilter13(){}
		public bool MatchesFirst(string value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(string value)
		{
			return value == SecondExpected;
		}
	}

	private sealed class ExactMatchFilter14
	{
		public string Expected;
		public ExactMatchFilter14(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter15
	{
		public string Expected;
		public ExactMatchFilter15(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	/// <summary>
	/// Four expected values. MatchesFirst and MatchesFirstAgain both test FirstExpected,
	/// MatchesSecond and MatchesSecondAgain both test SecondExpected, and MatchesThird and
	/// MatchesFourth each test one field. With FirstExpected = "B1", MatchesFirst("B1") and
	/// MatchesFirstAgain("B1") are true, while MatchesSecond("B1") is false unless SecondExpected
	/// is also "B1".
	/// </summary>
	private sealed class ComponentRow
	{
		public string FirstExpected;
		public string SecondExpected;
		public string ThirdExpected;
		public string FourthExpected;
		public ComponentRow(){}
		public bool MatchesThird(string value)
		{
			return value == ThirdExpected;
		}
		public bool MatchesFirst(string value)
		{
			return value == FirstExpected;
		}
		public bool MatchesFirstAgain(string value)
		{
			return value == FirstExpected;
		}
		public bool MatchesFourth(string value)
		{
			return value == FourthExpected;
		}
		public bool MatchesSecond(string value)
		{
			return value == SecondExpected;
		}
		public bool MatchesSecondAgain(string value)
		{
			return value == SecondExpected;
		}
	}

	/// <summary>
	/// A two-value matcher like ExactMatchFilter09; it holds no row data beyond these two strings.
	/// </summary>
	private sealed class AssemblyRow
	{
		public string FirstExpected;
		public string SecondExpected;
		public AssemblyRow(){}
		public bool MatchesFirst(string value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(string value)
		{
			return value == SecondExpected;
		}
	}

	private sealed class ExactMatchFilter18
	{
		public string FirstExpected;
		public string SecondExpected;
		public ExactMatchFilter18(){}
		public bool MatchesFirst(string value)
		{
			return value == FirstExpected;
		}
		public bool MatchesSecond(string value)
		{
			return value == SecondExpected;
		}
	}

	private sealed class ExactMatchFilter19
	{
		public string Expected;
		public ExactMatchFilter19(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter20
	{
		public string Expected;
		public ExactMatchFilter20(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	private sealed class ExactMatchFilter21
	{
		public string Expected;
		public ExactMatchFilter21(){}
		public bool Matches(string value)
		{
			return value == Expected;
		}
	}

	/// <summary>
	/// MatchesSecond is declared before MatchesFirst, but each still tests only its own field.
	/// </summary>
	private sealed class ExactMatchFilter22
	{
		public string FirstExpected;
		public string SecondExpected;
		public ExactMatchFilter22(){}
		public bool MatchesSecond(string value)
		{
			return value == SecondExpected;
		}
		public bool MatchesFirst(string value)
		{
			return value == FirstExpected;
		}
	}

	private sealed class ExactMatchFilter23
	{
		public string FirstExpected;
		public string SecondExpected;
		public ExactMatchFilter23(){}
		public bool MatchesSecond(string value)
		{
			return value == SecondExpected;
		}
		public bool MatchesFirst(string value)
		{
			return value == FirstExpected;
		}
	}

	/// <summary>
	/// Twelve static ID lists with no initializer, so each is null until assigned; calling Add on
	/// one before that throws NullReferenceException. Being static, a value set through one form
	/// instance is seen by all of them.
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
