/*
 * Holds shared export state: nine text values, a message log and two default labels, with helpers
 * for recursive file-system delete and copy and a model-object type test. Reset puts every text to
 * empty and installs a new log list, and AppendLogSection writes into that list, so Reset or the
 * Messages setter must run before the first append. The text fields are exposed read-only, while
 * the log can also be replaced from outside.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

internal static partial class ExportConstants
{
	/// <summary>
	/// Both labels are looked up from resources once, when the type is first initialized, and are
	/// not refreshed by Reset.
	/// </summary>
	public static readonly string[]
DefaultLabels =
        new string[]
        {
        	ResourceStrings.LookupString(24665),
            ResourceStrings.LookupString(24668)
        };

	/// <summary>
	/// Null until Reset runs; the nine text fields are set only to empty by the code here.
	/// </summary>
	private static string firstText;

	/// <summary>
	/// Twenty-eight members with default underlying values 0 through 27.
	/// </summary>
	public enum ChoiceKind
	{
		Choice0,
		Choice1,
		Choice2,
		Choice3,
		Choice4,
		Choice5,
		Choice6,
		Choice7,
		Choice8,
		Choice9,
		Choice10,
		Choice11,
		Choice12,
		Choice13,
		Choice14,
		Choice15,
		Choice16,
		Choice17,
		Choice18,
		Choice19,
		Choice20,
		Choice21,
		Choice22,
		Choice23,
		Choice24,
		Choice25,
		Choice26,
		Choice27
	}

	private static string secondText;

	private static string thirdText;

	private static string fourthText;

	private static string fifthText;

	private static string sixthText;

	private static string seventhText;

	private static string eighthText;

	private static string ninthText;

	/// <summary>
	/// Null until Reset or the Messages setter assigns a list.
	/// </summary>
	private static List<string> log;

	public static string FirstText
	{
		get
		{
			return ExportConstants.firstText;
		}
	}

	public static string SecondText
	{
		get
		{
			return ExportConstants.secondText;
		}
	}

	public static string ThirdText
	{
		get
		{
			return ExportConstants.thirdText;
		}
	}

	public static string FourthText
	{
		get
		{
			return ExportConstants.fourthText;
		}
	}

	public static string FifthText
	{
		get
		{
			return ExportConstants.fifthText;
		}
	}

	public static string SixthText
	{
		get
		{
			return ExportConstants.sixthText;
		}
	}

	public static string SeventhText
	{
		get
		{
			return ExportConstants.seventhText;
		}
	}

	public static string EighthText
	{
		get
		{
			return ExportConstants.eighthText;
		}
	}

	public static string NinthText
	{
		get
		{
			return ExportConstants.ninthText;
		}
	}

	public static List<string> Messages
	{
		get
		{
			return ExportConstants.log;
		}
		// Replacing the list redirects later AppendLogSection calls into the new list.
		set
		{
			ExportConstants.log = value;
		}
	}

	/// <summary>
	/// Sets all nine texts to empty and gives the log a fresh list, which drops the list previously
	/// reachable through Messages.
	/// </summary>
	public static void Reset()
	{
		ExportConstants.firstText = string.Empty;
		ExportConstants.secondText = string.Empty;
		ExportConstants.thirdText = string.Empty;
		ExportConstants.fourthText = string.Empty;
		ExportConstants.fifthText = string.Empty;
		ExportConstants.sixthText = string.Empty;
		ExportConstants.seventhText = string.Empty;
		ExportConstants.eighthText = string.Empty;
		ExportConstants.ninthText = string.Empty;
		ExportConstants.log = new List<string>();
		ExportConstants.ResetTemplates();
	}

	/// <summary>
	/// Deletes depth-first: files first, then each subdirectory recursively, then the emptied
	/// directory itself, because the non-recursive Delete throws on a directory that still has
	/// content. A directory that does not exist is left alone.
	/// </summary>
	internal static void DeleteDirectory(this DirectoryInfo directory)
	{
		if (directory.Exists)
		{
			FileInfo[] files = directory.GetFiles();
			foreach (FileInfo fileInfo in files)
			{
				fileInfo.DeleteFile();
			}
			DirectoryInfo[] directories = directory.GetDirectories();
			for (int j = 0; j < directories.Length; j++)
			{
				DirectoryInfo directoryInfo = directories[j];
				directoryInfo.DeleteDirectory();
			}
			directory.Delete();
		}
	}

	internal static void DeleteFile(this FileInfo file)
	{
		if (file.Exists)
		{
			// FileInfo.Delete throws on a read-only file, so the flag is cleared first.
			file.IsReadOnly = false;
			file.Delete();
		}
	}

	/// <summary>
	/// Mirrors the tree, creating the target when absent; for example source\a\b.txt becomes
	/// target\a\b.txt. CopyTo is called without overwrite, so a file of the same name already in
	/// the target throws. A missing source copies nothing.
	/// </summary>
	internal static void CopyDirectory(this DirectoryInfo source, DirectoryInfo target)
	{
		if (source.Exists)
		{
			if (!target.Exists)
			{
				target.Create();
			}

			foreach (FileInfo fileInfo in source.GetFiles())
			{
				string destPath = Path.Combine(target.FullName, fileInfo.Name);
				fileInfo.CopyTo(destPath);
			}

			DirectoryInfo[] directories = source.GetDirectories();
			for (int j = 0; j < directories.Length; j++)
			{
				DirectoryInfo subDir = directories[j];
				DirectoryInfo destSubDir = new DirectoryInfo(Path.Combine(target.FullName, subDir.Name));
				ExportConstants.CopyDirectory(subDir, destSubDir);
			}
		}
	}

	/// <summary>
	/// Compares exact runtime types, so subclasses do not match. Keys are case-sensitive and mix
	/// lowercase with PascalCase, and an unknown key returns false.
	/// </summary>
	internal static bool IsModelObjectOfType(this ModelObject modelObject, string typeName)
	{

		Type type = modelObject.GetType();
		switch (typeName)
		{
		case "beam":
			return type == typeof(Beam);
		case "polybeam":
			return type == typeof(PolyBeam);
		case "contourplate":
			return type == typeof(ContourPlate);
		case "assembly":
			return type == typeof(Assembly);
		case "ReferenceModel":
			return type == typeof(ReferenceModel);
		case "ReferenceModelObject":
			return type == typeof(ReferenceModelObject);
		}
		return false;
	}

	/// <summary>
	/// Adds nothing for an empty list. The first section in an empty log gets two header strings,
	/// each followed by a newline; later sections get only a separating newline. Throws if log is
	/// null, so Reset must run first.
	/// </summary>
	private static void AppendLogSection(List<string> lines)
	{
		if (lines.Count > 0)
		{
			// A log that already has entries gets one newline between sections instead of the
			// headers.
			if (ExportConstants.log.Count > 0)
			{
				ExportConstants.log.Add(Environment.NewLine);
			}
			else
			{
				ExportConstants.log.Add(ResourceStrings.LookupString(24821));
				ExportConstants.log.Add(Environment.NewLine);
				ExportConstants.log.Add(ResourceStrings.LookupString(24627));
				ExportConstants.log.Add(Environment.NewLine);
			}
			ExportConstants.log.AddRange(lines);
		}
	}
}
