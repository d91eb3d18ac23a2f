/*
 * Collects two-column report entries and separator lines in memory, then writes them to a text
 * file in one pass. AddEntry pads each left column to the widest left text seen so far and tracks
 * the widest combined length, which Save uses for the asterisk rules around the title. Save either
 * starts the file with a title header or, when appending to an existing file, writes a blank line
 * before the new block, and then closes the writer. ReadLines reads the whole file back on its
 * own, apart from the writer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

class ReportFile
{
    #region Fields

    private StreamWriter stream;
    private string title;
    private List<ReportLine> listValues;
    private bool fileMustBeOverwritten;
    #endregion // end of Fields

    #region Setters and Getters
    public List<string> Lines { get; protected set; }
    public int MaxLineLength { get; protected set; }
    public int LeftColumnWidth { get; protected set; }
    public string FilePath { get; protected set; }
    #endregion // end of Setters and Getters

    #region Constructors and Destructors
    public ReportFile(string inputFilePath, string inputTitle, bool inputFileMustBeOverwritten)
    {
        FilePath = inputFilePath;
        listValues = new List<ReportLine>();
        Lines = new List<string>();
        stream = null;
        title = inputTitle;
        MaxLineLength = 0;
        LeftColumnWidth = 0;
        fileMustBeOverwritten = inputFileMustBeOverwritten;
    }
    #endregion // end of Constructors and Destructors

    #region Methods

    public void AddEntry(ReportLine inputValue)
    {
        listValues.Add(inputValue);

        // Widths only grow, and padding uses the width at the moment of adding, so earlier lines
        // are not padded again: Left values "ab", "abcd" and "a" get 0, 0 and 3 spaces.
        if (inputValue.Left.Length > LeftColumnWidth)
        {
            LeftColumnWidth = inputValue.Left.Length;
        }
        if (inputValue.Left.Length + inputValue.Right.Length > MaxLineLength)
        {
            MaxLineLength = inputValue.Left.Length + inputValue.Right.Length;
        }
        if (inputValue.Left.Length < LeftColumnWidth)
        {
            int shiftLength = LeftColumnWidth - inputValue.Left.Length;

            string lineWriter = inputValue.Left + new string(' ', shiftLength) + inputValue.Right;
            Lines.Add(lineWriter);
        }
        else
        {
            string lineWriter = inputValue.Left + inputValue.Right;
            Lines.Add(lineWriter);
        }

    }

    /// <summary>
    /// Separator lines skip the width tracking, so they do not change the length of the header
    /// rules.
    /// </summary>
    public void AddSeparator(string comment = "***")
    {
        Lines.Add(comment);
    }

    public void Save()
    {
        // Recomputes the widths from the stored entries; AddEntry already tracked them, so the
        // values stay the same and the stored Lines are written as they are.
        foreach (ReportLine writer in listValues)
        {
            if (writer.Left.Length > LeftColumnWidth)
            {
                LeftColumnWidth = writer.Left.Length;
            }

            if (writer.Left.Length + writer.Right.Length > MaxLineLength)
            {
                MaxLineLength = writer.Left.Length + writer.Right.Length;
            }
        }

        bool fileCreated = false;
        // An existing file is appended to unless it must be overwritten, and a missing file is
        // created and flagged so that it gets a header.
        if (File.Exists(FilePath))
        {
            stream = new StreamWriter(FilePath, !fileMustBeOverwritten);
        }
        else
        {
            stream = new StreamWriter(FilePath);
            fileCreated = true;
        }

        if(stream.BaseStream.CanWrite)
        {
            // The title sits between two asterisk rules that are MaxLineLength long; when
            // appending, only a blank line separates the new block from the old text.
            if (fileMustBeOverwritten || fileCreated)
            {
                stream.WriteLine(new string('*', MaxLineLength));
                stream.WriteLine(title);
                stream.WriteLine(new string('*', MaxLineLength));
            }
            else
            {
                stream.WriteLine();
            }

            foreach (string line in Lines)
            {
                stream.WriteLine(line);
            }

            stream.Flush();
        }

        // The writer is closed after each Save, so every call opens the file again.
        CloseWriter();
    }

    public List<string> ReadLines()
    {
        List<string> output = new List<string>();

        // A missing file gives an empty list rather than an error.
        if (File.Exists(FilePath))
        {
            using (StreamReader stream = new StreamReader(FilePath))
            {
                if (stream.BaseStream.CanRead)
                {
                    String line = null;

                    while ((line = stream.ReadLine()) != null)
                    {
                        output.Add(line);
                    }
                }
            }
        }

        return output;
    }

    public void CloseWriter()
    {
        if (stream != null)
        {
            stream.Close();
        }
    }
    #endregion // end of Methods
}
