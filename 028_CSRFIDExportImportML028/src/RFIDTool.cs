/*
 * Keeps a list of object records read from the reference model objects of the open Tekla model,
 * writes their attribute values to a comma-separated file, reads such a file back, and writes
 * changed values into the model. ImportInitialDataFromTeklaIntoMemory fills the shared
 * referenceObjectsData list, either from the current selection or from the children of every
 * reference model, keeping only records that pass an ObjectFilter. ImportRFIDDataFromCSVFile then
 * swaps that list for the records it could pair with file lines, and UpdateUDAInTS writes the
 * paired values back. Export, import, gathering and highlighting all read or replace this one
 * field, so gathering must run before the others. HighlightObject treats its integer tags as
 * positions in that list, so they are only meaningful for the list as it is at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Tekla.Structures.Model;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using System.Collections;
using System.ComponentModel;
using Tekla.Structures.Dialog;
using pelnovel;
using Model = Tekla.Structures.Model.Model;

namespace CS_RFID_Export_Import_ML028
{
    /// <summary>
    /// Class that provides all functionalities of the Export Import RFID Tool ver 1.4
    /// </summary>
    public class RFIDTool
    {
        public static int myTestInt;

        /// <summary>
        /// The reference objects data
        /// </summary>
        private List<RFIDObjectData> referenceObjectsData = new List<RFIDObjectData>();

        /// <summary>
        /// Gets the reference objects data that is imported/exported;
        /// </summary>
        public List<RFIDObjectData> ReferenceObjectsData
        {
            // Returns the list instance itself, not a copy, so the gathering and import methods
            // add to the stored data through this property; because several methods replace the
            // field with a new list, a reference a caller kept earlier can stop matching the
            // current data.
            get { return referenceObjectsData; }
        }

        /// <summary>
        /// Return the tekla's model class
        /// </summary>
        public Tekla.Structures.Model.Model TSModel
        {
            get
            {
                // Each access builds a new Model object; in this class it is only used by the
                // export to read the model path.
                return new Tekla.Structures.Model.Model();
            }
        }
        /// <summary>
        /// Returns true only when the connection to Tekla Structures reports success and both the
        /// model path and the model name are longer than one character, so a model whose name is a
        /// single character counts as not opened.
        /// </summary>
        public bool IsTeklaRunningAndModelOpened()
        {
            Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();

            bool isTeklaRunning = model.GetConnectionStatus();

            if(isTeklaRunning == true)
            {
                // The model info is only read once the connection is confirmed.
                Tekla.Structures.Model.ModelInfo modelInfo = model.GetInfo();

                if(modelInfo.ModelPath.Length > 1 && modelInfo.ModelName.Length > 1)
                {
                    return true;
                }
            }
            return false;
        }        
        

        /// <summary>
        /// Exports the RFID data into CSV file.
        /// </summary>
        public void ExportRFIDDataIntoCSVFile(string pathToFile)
        {
            StreamWriter sw = null;
            try
            {
                #region "User_Story_6"
                // A path with no backslash is taken as a bare file name and redirected into the
                // model's Archive folder; a path that has one is used as given.
                bool isArchivePath = pathToFile.Contains(@"\");
                if(!isArchivePath)
                {
                    // Everything up to the first dot is kept and ".csv" is added, so "data.v2.txt"
                    // becomes "data.csv" and a name with no dot just gains the extension.
                    string tempFileName = pathToFile.Split('.')[0] + ".csv";
                    pathToFile = TSModel.GetInfo().ModelPath + @"\Archive";
                    // The Archive folder is created on first use so the writer below can open the
                    // file.
                    if(!Directory.Exists(pathToFile))
                    {
                        Directory.CreateDirectory(pathToFile);                            
                    }
                    pathToFile += @"\" + tempFileName;
                }
                #endregion

                // This writer constructor creates the file or overwrites an existing one, so an
                // earlier export to the same path is replaced rather than appended to.
                sw = new StreamWriter(pathToFile);
                foreach(RFIDObjectData objectData in referenceObjectsData)
                {
                    // Each record becomes one line: its attribute values in list order, separated
                    // by plain commas with no quoting and no header line.
                    string[] objectUDAValues = objectData.GetUDAValuesAsStringArray();
                    StringBuilder lineToWrite = new StringBuilder();
                    for(int i = 0; i < objectUDAValues.Length; i++)
                    {
                        lineToWrite.Append(objectUDAValues[i]);
                        // The comma goes between fields only, so three values "A", "", "C" give
                        // the line "A,,C".
                        if(i < objectUDAValues.Length -1)
                        {
                            lineToWrite.Append(',');
                        }
                    }
                    sw.WriteLine(lineToWrite.ToString());
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged to the caller; the finally block still
                // closes the file first.
                throw;
            }
            finally
            {
                // The writer is null when the failure happened before it was opened, for example
                // while building the Archive path.
                if(sw != null)
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Imports the RFID data from CSV file.
        /// </summary>
        /// <param name="pathToFile">The path to file.</param>
        /// <param name="bckgWorker">The BCKG worker.</param>
        /// <param name="logFile">The log file.</param>
        /// <returns></returns>
        public bool ImportRFIDDataFromCSVFile(string pathToFile, BackgroundWorker bckgWorker, Localization localization, ref LogFile logFile, LogForm logView)
        {
            // Stays true unless the file is missing or at least one line does not have exactly 15
            // fields; the result says whether the file format was valid, not whether every line
            // found an object.
            bool validFormat = true;
            try
            {
                // The list gathered from the model is kept as the pool of objects to pair with,
                // and the field gets a fresh list that receives only paired records; each paired
                // object is taken out of the pool, so no model object is used for two lines.
                List<RFIDObjectData> previousObjectsData = referenceObjectsData;
                referenceObjectsData = new List<RFIDObjectData>();
                int numberOfErrors = 0;
                // If the file is missing, the field has already been replaced by an empty list, so
                // the data gathered from the model is no longer held by the field.
                if (File.Exists(pathToFile))
                {
                    string[] allLines = File.ReadAllLines(pathToFile);
                    // Progress is the number of finished groups divided by one less than the line
                    // count, so when groups hold several lines it stays well below 100: 10 lines
                    // in 2 groups report 0 and then 11.
                    double progressFactor = allLines.Length - 1;

                    // The record count shown is the raw line count, while the processed counter
                    // below counts groups, so the two only end equal when every line forms its own
                    // group.
                    logView.SetNumberOfRecords(allLines.Length);                    
                    
                    // A line with fewer than seven fields makes the grouping throw; the empty
                    // catch at the end swallows it and the method returns the flag, which is still
                    // true at that point, with an empty record list.
                    var allGroups = AdjustInputFileAndPutItInGroups(allLines);
                    
                    // These are the same four fields that form the group key; the candidate checks
                    // below test them in the order 2, 6, 3, 4.
                    int[] indexesOfInterest = new int[] { 2, 3, 4, 6 };

                    int countOfGroups = 0;
                    foreach(KeyValuePair<GroupKey, List<string[]>> keyValuePair in allGroups)
                    {
                        // Built once per group, when its first line without a tag match needs
                        // candidates, and reused for the group's later lines; null means not built
                        // yet.
                        List<RFIDObjectData> matchedRecords = null;
                        List<RFIDObjectData> unusedRecords = new List<RFIDObjectData>();

                        // Reported once per group, before its lines are handled.
                        bckgWorker.ReportProgress((int)(((double)countOfGroups / progressFactor) * 100));

                        // Counts how many candidates this group has already handed out; only lines
                        // that take a candidate move it on.
                        int i = 0;
                        foreach(string[] line in keyValuePair.Value)
                        {
                            // The break only leaves this group; each following group breaks on its
                            // first line, so the remaining groups are counted as processed without
                            // pairing anything.
                            if(bckgWorker.CancellationPending)
                            {
                                break;
                            }
                            // Only lines of exactly 15 fields are paired; any other count is
                            // logged as an error below.
                            if (line.Length == 15)
                            {
                                RFIDObjectData modelObject = null;
                                // Candidates are gathered afresh for each line, but they are only
                                // used while the group's candidate list is still unbuilt.
                                unusedRecords.Clear();

                                foreach (RFIDObjectData data in previousObjectsData)
                                {
                                    // Field 1 holds the tag; a line with an empty tag never
                                    // matches here and falls through to the attribute candidates.
                                    var dataModelObjectFullObjectTag = data.ObjectUdaList[1].Value;
                                    var lineFullObjectTag = line[1];                                    
                                    
                                    if (dataModelObjectFullObjectTag != null && lineFullObjectTag != null && lineFullObjectTag != string.Empty)
                                    {
                                        // A tag match wins at once and ends the scan of the pool,
                                        // so no candidates are used for this line.
                                        if(dataModelObjectFullObjectTag == lineFullObjectTag)
                                        {
                                            modelObject = data;
                                            break;
                                        }
                                    }

                                    // Candidates are only collected until the group's list exists
                                    // and while no tag match has been found in this scan.
                                    if (modelObject == null && matchedRecords == null)
                                    {
                                        // Note: If the UDA value is empty in the both csv and model, that part is considered matching part

                                        if(line[indexesOfInterest[0]] != string.Empty 
                                            || line[indexesOfInterest[3]] != string.Empty
                                            || line[indexesOfInterest[1]] != string.Empty
                                            || line[indexesOfInterest[2]] != string.Empty)
                                        {

                                            // Each field matches when the values are equal or when
                                            // the model value is null and the line value is empty;
                                            // a line whose four key fields are all empty gets no
                                            // candidates and can only be paired by its tag.
                                            if ((data.ObjectUdaList[indexesOfInterest[0]].Value == line[indexesOfInterest[0]]) || 
                                                (data.ObjectUdaList[indexesOfInterest[0]].Value == null && line[indexesOfInterest[0]] == string.Empty))
                                            {
                                                if ((data.ObjectUdaList[indexesOfInterest[3]].Value == line[indexesOfInterest[3]])
                                                    ||(data.ObjectUdaList[indexesOfInterest[3]].Value == null && line[indexesOfInterest[3]] == string.Empty))
                                                {
                                                    if ((data.ObjectUdaList[indexesOfInterest[1]].Value == line[indexesOfInterest[1]])
                                                        || (data.ObjectUdaList[indexesOfInterest[1]].Value == null && line[indexesOfInterest[1]] == string.Empty))
                                                    {
                                                        if ((data.ObjectUdaList[indexesOfInterest[2]].Value == line[indexesOfInterest[2]])
                                                            || (data.ObjectUdaList[indexesOfInterest[2]].Value == null && line[indexesOfInterest[2]] == string.Empty))
                                                        {
                                                            // An object is a candidate only when all four key
                                                            // fields match the line.
                                                            unusedRecords.Add(data);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                if (modelObject == null)
                                {
                                    // When no attribute candidate exists, the group gets no
                                    // candidates, so its untagged lines are paired with no object.
                                    if (matchedRecords == null)
                                    {
                                        // The candidates are copied and sorted with
                                        // ReferenceDataSorterByCOGAndDate, and that order decides
                                        // which untagged line gets which object.
                                        if (unusedRecords.Count != 0)
                                        {
                                            matchedRecords = AdjustRecords(unusedRecords);
                                        }
                                        else
                                        {
                                            matchedRecords = new List<RFIDObjectData>();
                                        }
                                    }
                                    // The list is always set by this point; the check only guards
                                    // the index below.
                                    if (matchedRecords != null)
                                    {
                                        // The n-th line of the group that needs a candidate gets
                                        // the n-th sorted candidate; with 3 such lines and 2
                                        // candidates, the first two lines get candidates 0 and 1
                                        // and the third gets no object.
                                        if (i <= matchedRecords.Count - 1)
                                        {
                                            modelObject = matchedRecords[i];
                                            i++;
                                        }
                                    }
                                }
                                // A line that found neither a tag match nor a free candidate
                                // produces no record and is not logged.
                                if (modelObject != null)
                                {
                                    // The new record is built from the line's fields together with
                                    // the paired model object and goes into the result list.
                                    RFIDObjectData objectData = RFIDObjectData.GetDataFromCSVFileLine(line, modelObject);
                                    ReferenceObjectsData.Add(objectData);

                                    // Taking the object out of the pool means later lines and
                                    // later groups cannot pair it again, neither by tag nor as a
                                    // candidate.
                                    previousObjectsData.Remove(modelObject);
                                }
                            }
                            else
                            {
                                /// Only the events from first message are logged
                                if (validFormat == true)
                                {
                                    /// Log File
                                    logFile.AddEvent(new LogLine(localization.GetText("LBL_TITLE_ERROR"), RFIDConstants.eventType.ERROR));
                                    // The error heading is written to the log file and the log
                                    // view once, before the first bad line; every bad line is then
                                    // listed under it.
                                    logView.WriteLine(localization.GetText("LBL_TITLE_ERROR") + ":");
                                    logView.SetTextColor(System.Drawing.Color.Red);
                                }

                                // The fields are rejoined with a comma and a space, so the logged
                                // text differs in spacing from the raw file line.
                                string line1 = string.Join(", ", line);

                                logFile.AddEvent(new LogLine(line1));
                                // The error counter shown in the view counts bad lines across all
                                // groups.
                                numberOfErrors++;
                                logView.SetNumberOfErrors(numberOfErrors);
                                logView.WriteLine(line1);

                                // Clearing the flag both marks the file as invalid and stops the
                                // heading from being written again.
                                validFormat = false;
                            }
                        }
                        // The processed counter advances per group, including groups skipped after
                        // a cancellation.
                        countOfGroups++;
                        logView.SetNumberOfProcessedRecords(countOfGroups);
                    }                    
                }
                else
                {
                    // A missing file returns false without logging anything.
                    validFormat = false;
                }
            }
            catch (Exception)
            {

            }

            // Also returned after a swallowed exception, carrying whatever value the flag had when
            // the failure happened.
            return validFormat;
        }

        /// <summary>
        /// Puts the lines into specific groups.
        /// </summary>
        /// <param name="allLines">All lines.</param>
        /// <returns></returns>
        private Dictionary<GroupKey, List<string[]>> AdjustInputFileAndPutItInGroups(string[] allLines)
        {
            // Keys are compared with GroupKey.EqualityComparer, so lines whose key fields that
            // comparer considers equal share one group.
            Dictionary<GroupKey, List<string[]>> allMatches = new Dictionary<GroupKey, List<string[]>>(new GroupKey.EqualityComparer());

            foreach(string line in allLines)
            {
                string tempLine = line;
                // Carriage returns and line feeds are removed so they cannot stay attached to the
                // last field.
                tempLine = tempLine.Replace("\r", string.Empty);

                tempLine = tempLine.Replace("\n", string.Empty);
                // The split does no quote handling, so every comma starts a new field, and a
                // header line is grouped like any other line.
                string[] lineSplitterByComma = tempLine.Split(',');
                // The key uses fields 2, 3, 4 and 6, the same ones the import checks for
                // candidates; any line, including a blank one, needs at least seven fields here or
                // the indexing throws.
                GroupKey tempGroupKey = new GroupKey(lineSplitterByComma[2], lineSplitterByComma[3], lineSplitterByComma[4], lineSplitterByComma[6]);
                if (allMatches.ContainsKey(tempGroupKey))
                {
                    // Lines are appended in file order, and that order decides which line gets
                    // which candidate during the import.
                    allMatches[tempGroupKey].Add(lineSplitterByComma);
                }
                else
                {
                    allMatches.Add(tempGroupKey, new List<string[]>() { lineSplitterByComma });
                }
            }
            return allMatches;
        }

        /// <summary>
        /// Imports data from tekla into memory. Extra part: determining cog for template file
        /// IMPORTANT NOTE!! THE GET DEFAULT PROPERTIES IS THE ONLY METHOD THAT CAN FIND CREATED REFERENCE MODELS
        /// THE GET ALL OBJECT WITH TYPE REFERENCE MODEL ONLY FIND REFERENCE MODEL THAT ARE LOAD AFTER GET ALL OBJECT CALL
        /// </summary>
        public void ImportInitialDataFromTeklaIntoMemory(BackgroundWorker bckgWorker, MainForm.Operations source, int selection)
        {
            ObjectFilter perObjectBehavior;

            // The import keeps only records with an empty tag and a value in field 2; every other
            // operation keeps any record that was read.
            switch(source)
            {
                case MainForm.Operations.IMPORT:
                    perObjectBehavior = new ObjectFilter(OnEachReferenceModelObjectForImport);
                    break;
                default:
                    perObjectBehavior = new ObjectFilter(OnEachReferenceModelObject);
                    break;
            }
            // Only a selection value of 1 limits gathering to selected objects, and never for an
            // import, which always reads every reference model.
            if(selection == 1)
            {                
                if(source != MainForm.Operations.IMPORT)
                {
                    ImportOnlyFromSelected(bckgWorker, perObjectBehavior);
                    return;
                }
            }
            GetDataFromAllReferenceObjects(bckgWorker, perObjectBehavior);
        }        

        /// <summary>
        /// Imports the data from selected reference objects.
        /// </summary>
        private void ImportOnlyFromSelected(BackgroundWorker bckgWorker, ObjectFilter onSelectedObjectBehaviour)
        {
            Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            // Progress counts every selected object, including ones that are not reference model
            // objects and are skipped, so 5 selected objects report 0, 25, 50, 75 and 100.
            ModelObjectEnumerator selectedObjects = selector.GetSelectedObjects();
            selectedObjects.SelectInstances = false;
            double progressFactor = selectedObjects.GetSize() - 1;
            double i = 0;
            int tempProgress = 0;

            // The field is replaced before the loop, so a cancellation leaves only the records
            // gathered up to that point.
            referenceObjectsData = new List<RFIDObjectData>();
            foreach (ModelObject referenceModelObject in selectedObjects)
            {
                if(bckgWorker.CancellationPending)
                {
                    break;
                }
                // Selected objects of any other type are skipped without a record.
                ReferenceModelObject referenceModelObject2 = referenceModelObject as ReferenceModelObject;                
                if (referenceModelObject2 != null)
                {
                    RFIDObjectData objectData = RFIDObjectData.GetDataFromReferenceModelObject(referenceModelObject2);
                    // Cancellation is checked again after the read so a record read after the
                    // request is not added.
                    if(bckgWorker.CancellationPending)
                    {
                        break;
                    }
                    if(onSelectedObjectBehaviour(objectData))
                    {
                        ReferenceObjectsData.Add(objectData);
                    }   
                }
                tempProgress = (int)((i / progressFactor) * 100);
                bckgWorker.ReportProgress(tempProgress);
                i++;
            }
        }

        /// <summary>
        /// Behaviour that is called for every reference model object when import is performed.
        /// </summary>
        /// <param name="referenceModelObject">The reference model object.</param>
        private bool OnEachReferenceModelObjectForImport(RFIDObjectData objectData)
        {
            // Returns true only when field 1 is null or empty and field 2 is neither null nor
            // empty: a record with an empty tag and field 2 "X" passes, while any record with a
            // tag is rejected.
            RFIDObjectData formalObjectData = objectData;
            if (formalObjectData != null)
            {
                var valueOfCOGUDA = objectData.ObjectUdaList[1].Value;
                if (valueOfCOGUDA == null || objectData.ObjectUdaList[1].Value == string.Empty)
                {
                    if(objectData.ObjectUdaList[2].Value != null)
                        return objectData.ObjectUdaList[2].Value != string.Empty;

                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Return true for not null object.
        /// </summary>
        /// <param name="objectData">The object data.</param>
        /// <returns></returns>
        private bool OnEachReferenceModelObject(RFIDObjectData objectData)
        {         
            // Keeps every record that was read; only a null record is dropped.
            return objectData != null;
        }

        /// <summary>
        /// Updates the UDA in TS using current data in memory.
        /// </summary>
        /// <param name="bckgWorker">The BCKG worker.</param>
        public void UpdateUDAInTS(BackgroundWorker bckgWorker)
        {            
            // Progress is the item position over one less than the count, so 3 items report 0, 50
            // and 100.
            double progressFactor = (double)ReferenceObjectsData.Count - 1;
            for (int i = 0; i < ReferenceObjectsData.Count; i++)
            {
                if(bckgWorker.CancellationPending)
                {
                    // Returning on cancellation leaves the properties already written for earlier
                    // items in the model.
                    return;
                }
                RFIDObjectData item = ReferenceObjectsData[i];
                UpdateUDAInTS(item);
                bckgWorker.ReportProgress((int)((double)i / progressFactor * 100));
            }
        }

        /// <summary>
        /// Adjusts the records.
        /// </summary>
        /// <param name="matchedRecords">The matched records.</param>
        private List<RFIDObjectData> AdjustRecords(List<RFIDObjectData> matchedRecords, string[] line)
        {
            List<RFIDObjectData> adjustedRecords = new List<RFIDObjectData>(matchedRecords);
            Tools.AdjustRecords(adjustedRecords, line, 2, 3, 4);
            adjustedRecords.Sort(new ReferenceDataSorterByCOGAndDate());            
            return adjustedRecords;
        }
        /// <summary>
        /// Sorts a copy, so the order of the caller's candidate list is left unchanged.
        /// </summary>
        private List<RFIDObjectData> AdjustRecords(List<RFIDObjectData> matchedRecords)
        {
            List<RFIDObjectData> adjustedRecords = new List<RFIDObjectData>(matchedRecords);
            adjustedRecords.Sort(new ReferenceDataSorterByCOGAndDate());
            return adjustedRecords;
        }

        /// <summary>
        /// Updates the UDA in tekla.
        /// </summary>
        /// <param name="referenceModelObject">The reference model object.</param>
        private void UpdateUDAInTS(RFIDObjectData objectData)
        {
            // Starts at position 1, so the value at position 0 is never written to the model.
            for (int i = 1; i < objectData.ObjectUdaList.Count; i++)
            {
                // Only empty strings are skipped; every non-empty value goes through the type
                // checks below.
                bool isNotEmpty = objectData.ObjectUdaList[i].Value != string.Empty;
                if (isNotEmpty)
                {
                    if (objectData.ObjectUdaList[i].Type == UDA.UdaType.Date)
                    {
                        try
                        {
                            // Positions 9 and 10 are written only when the model had no value
                            // before, so an existing date there is never overwritten.
                            if (i == 9 || i == 10)
                            {
                                if (objectData.PreviousObjectUdaList[i].Value != null && objectData.PreviousObjectUdaList[i].Value != string.Empty)
                                {
                                    continue;
                                }
                            }

                            // The date text is parsed with the current culture; text that does not
                            // parse throws, and the empty catch below skips only this property.
                            DateTime time = DateTime.Parse(objectData.ObjectUdaList[i].Value);
                            // The date is stored as whole seconds since RFIDObjectData.startTime,
                            // truncated by the int cast; a date one day after startTime becomes
                            // 86400.
                            TimeSpan spentEpochTicks = new TimeSpan(time.Subtract(RFIDObjectData.startTime).Ticks);
                            // Unchanged values are not written, which avoids needless writes to
                            // the model.
                            if (objectData.PreviousObjectUdaList[i].Value != objectData.ObjectUdaList[i].Value)
                            {
                                bool success = objectData.referenceModelObject.SetUserProperty(objectData.ObjectUdaList[i].Name, (int)spentEpochTicks.TotalSeconds);
                                // When the reference object refuses the property, a Beam with the
                                // same identifier is loaded by Select and the property is written
                                // to it instead; the result of that second write is not checked.
                                if (!success)
                                {
                                    Beam beam = new Beam();
                                    beam.Identifier.ID = objectData.referenceModelObject.Identifier.ID;
                                    beam.Select();
                                    beam.SetUserProperty(objectData.ObjectUdaList[i].Name, (int)spentEpochTicks.TotalSeconds);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            if (objectData.PreviousObjectUdaList[i].Value != objectData.ObjectUdaList[i].Value)
                            {
                                // Values of types other than date and integer are written as text.
                                if(objectData.ObjectUdaList[i].Type != UDA.UdaType.Integer)
                                {
                                    bool success = objectData.referenceModelObject.SetUserProperty(objectData.ObjectUdaList[i].Name, objectData.ObjectUdaList[i].Value);
                                    if (!success)
                                    {
                                        Beam beam = new Beam();
                                        beam.Identifier.ID = objectData.referenceModelObject.Identifier.ID;
                                        beam.Select();
                                        beam.SetUserProperty(objectData.ObjectUdaList[i].Name, objectData.ObjectUdaList[i].Value);
                                    }
                                }
                                else
                                {
                                    int parsedValue = 0;
                                    // Integer values are written only when the text parses, so
                                    // "12" is stored as 12 while "12.5" or "abc" is skipped with
                                    // no message.
                                    bool isParsed = int.TryParse(objectData.ObjectUdaList[i].Value, out parsedValue);
                                    if (isParsed)
                                    {
                                        bool success = objectData.referenceModelObject.SetUserProperty(objectData.ObjectUdaList[i].Name, parsedValue);

                                        if (!success)
                                        {
                                            Beam beam = new Beam();
                                            beam.Identifier.ID = objectData.referenceModelObject.Identifier.ID;
                                            beam.Select();
                                            beam.SetUserProperty(objectData.ObjectUdaList[i].Name, parsedValue);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }                                
            }
        }

        /// <summary>
        /// Clears the reference objects data.
        /// </summary>
        public void ClearReferenceObjectsData()
        {
            // Clears the list instance held in the field, which callers holding the same reference
            // also see.
            ReferenceObjectsData.Clear();
        }

        /// <summary>
        /// Get direct reference models in tekla model (not nested)
        /// </summary>
        /// <returns></returns>
        private List<ReferenceModel> GetDirectReferenceModels()
        {
            Model model = new Model();
            Tekla.Structures.Model.ModelObjectSelector selector = model.GetModelObjectSelector();

            ModelObjectEnumerator enumerator = selector.GetAllObjectsWithType(Tekla.Structures.Model.ModelObject.ModelObjectEnum.REFERENCE_MODEL);

            List<ReferenceModel> listOfDirectReferenceModels = new List<ReferenceModel>();

            foreach (ModelObject item in enumerator)
            {
                ReferenceModel referenceModel = item as ReferenceModel;
                if (referenceModel != null)
                {
                    listOfDirectReferenceModels.Add(referenceModel);
                }
            }
            return listOfDirectReferenceModels;
        }

        /// <summary>
        /// Gets the data from nested reference objects.
        /// </summary>
        private void GetDataFromAllReferenceObjects(BackgroundWorker bckgWorker, ObjectFilter behaviour)
        {
            Model model = new Model();
            Tekla.Structures.Model.ModelObjectSelector selector = model.GetModelObjectSelector();

            // Only the children of each reference model are read, not the reference models
            // themselves.
            ModelObjectEnumerator enumerator = selector.GetAllObjectsWithType(Tekla.Structures.Model.ModelObject.ModelObjectEnum.REFERENCE_MODEL);

            // The field is replaced before reading, so a cancellation leaves only the records read
            // so far.
            referenceObjectsData = new List<RFIDObjectData>();

            foreach (ModelObject item in enumerator)
            {             
                // Checked once per reference model; a cancellation noticed inside the inner loop
                // only ends that loop and is caught here on the next model.
                if(bckgWorker.CancellationPending)
                {
                    break;
                }
                /// This is reference model
                ReferenceModel referenceModel = item as ReferenceModel;
                if (referenceModel != null)
                {
                    ModelObjectEnumerator refModelEnumerator = referenceModel.GetChildren();
                    refModelEnumerator.SelectInstances = false;
                    // Progress restarts for each reference model, so with children counts of 3 and
                    // 5 the bar reports 0, 50, 100 and then 0, 25, 50, 75, 100.
                    double progressFactor = refModelEnumerator.GetSize() - 1;
                    double i = 0;
                    int tempProgress = 0;
                    foreach (ModelObject refModelObject in refModelEnumerator)
                    {
                        ReferenceModelObject refModelObject2 = refModelObject as ReferenceModelObject;
                        if (refModelObject2 != null)
                        {
                            RFIDObjectData objectData = RFIDObjectData.GetDataFromReferenceModelObject(refModelObject2);
                            // Checked after the read so a record read after a cancellation request
                            // is not added.
                            if(bckgWorker.CancellationPending)
                            {
                                break;
                            }
                            if(behaviour(objectData))
                            {
                                ReferenceObjectsData.Add(objectData);
                            }                            
                        }
                        // Every child, reference object or not, advances the progress.
                        tempProgress = (int)((i/ progressFactor) * 100);
                        bckgWorker.ReportProgress(tempProgress);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Highlights the object in tekla structures model view.
        /// </summary>
        /// <param name="selectedObjectsTags">The selected objects tags.</param>
        /// <param name="doZoom">if set to <c>true</c> [do zoom].</param>
        public void HighlightObject(List<int> selectedObjectsTags, bool doZoom)
        {
            Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();

            List<ReferenceModelObject> listOfReferenceObjectsToSelect = new List<ReferenceModelObject>();

            foreach(int tag in selectedObjectsTags)
            {
                // Each tag is a position in the current record list; a tag outside that list
                // throws here before anything is selected.
                listOfReferenceObjectsToSelect.Add(ReferenceObjectsData[tag].referenceModelObject);
            }
            // The chosen objects are passed to Tekla's UI selector together as one list.
            selector.Select(new ArrayList(listOfReferenceObjectsToSelect));

            if (doZoom)
            {
                // Zooming needs at least one object, because an empty list would leave the
                // bounding box at its inverted start values.
                if (listOfReferenceObjectsToSelect.Count > 0)
                {                        
                    AABB bound = FindBoundingBoxForSelectedObjects(listOfReferenceObjectsToSelect);

                    ViewHandler.ZoomToBoundingBox(bound);
                }
            }
        }        
        
        /// <summary>
        /// Finds the tags for current reference model objects by searching with parameter.
        /// This method is not used in this version of tool
        /// </summary>
        /// <param name="refObjects">The reference objects.</param>
        /// <param name="tags">The tags.</param>
        /// <param name="refObjectsData">The reference objects data.</param>
        /// <param name="parameter">The parameter.</param>
        private void FindTagsForCurrentReferenceModelObjects(List<ReferenceModelObject> refObjects, List<string> tags, List<RFIDObjectData> refObjectsData, int parameter)
        {
            foreach (string tag in tags)
            {
                foreach (RFIDObjectData data in refObjectsData)
                {
                    if (data.ObjectUdaList[parameter].Value == tag)
                    {
                        refObjects.Add(data.referenceModelObject);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the tags for current reference model objects by directly converting indexes in string value to int and searching objects with that int indexes.
        /// </summary>
        /// <param name="refObjects">The reference objects.</param>
        /// <param name="refObjectsData">The reference objects data.</param>
        /// <param name="tags">The tags.</param>
        private void FindTagsForCurrentReferenceModelObjects(List<ReferenceModelObject> refObjects, List<RFIDObjectData> refObjectsData, List<string> tags)
        {
            for(int i = 0; i < tags.Count; i++)
            {
                string strTag = tags[i];
                RFIDObjectData objData = refObjectsData[int.Parse(strTag)];
                refObjects.Add(objData.referenceModelObject);
            }
        }        

        /// <summary>
        /// Finds the minimum and maximum bbox of a selected object.
        /// Used for zoom property.
        /// </summary>
        /// <param name="refObjects">The reference objects.</param>
        /// <returns></returns>
        private AABB FindBoundingBoxForSelectedObjects(List<ReferenceModelObject> refObjects)
        {           
            AABB bounds = new AABB();

            // The box starts inverted, with the minimum at the largest double and the maximum at
            // the smallest, so the first object's bounds replace it on every axis.
            bounds.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            bounds.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);

            foreach(ReferenceModelObject rmo in refObjects)
            {
                // The bounds of each object are merged axis by axis, so the result encloses all
                // the objects.
                AABB selectedObject = GetBounds(rmo);
                if (Compare.GT(selectedObject.MaxPoint.X, bounds.MaxPoint.X))
                {
                    bounds.MaxPoint.X = selectedObject.MaxPoint.X;
                }
                if (Compare.GT(selectedObject.MaxPoint.Y, bounds.MaxPoint.Y))
                {
                    bounds.MaxPoint.Y = selectedObject.MaxPoint.Y;
                }
                if (Compare.GT(selectedObject.MaxPoint.Z, bounds.MaxPoint.Z))
                {
                    bounds.MaxPoint.Z = selectedObject.MaxPoint.Z;
                }

                if (Compare.LT(selectedObject.MinPoint.X, bounds.MinPoint.X))
                {
                    bounds.MinPoint.X = selectedObject.MinPoint.X;
                }
                if (Compare.LT(selectedObject.MinPoint.Y, bounds.MinPoint.Y))
                {
                    bounds.MinPoint.Y = selectedObject.MinPoint.Y;
                }
                if (Compare.LT(selectedObject.MinPoint.Z, bounds.MinPoint.Z))
                {
                    bounds.MinPoint.Z = selectedObject.MinPoint.Z;
                }
            }
            return bounds;
        }

        /// <summary>
        /// Gets the bounds for the selected part.
        /// Used for zooming
        /// </summary>
        /// <param name="referenceModelObject">The reference model object.</param>
        /// <returns></returns>
        private AABB GetBounds(ModelObject referenceModelObject)
        {
            AABB bounds = new AABB();

            bounds.MinPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            bounds.MaxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);

            // The branches compare exact runtime types, so a subclass of a listed type does not
            // match its branch.
            Type objectType = referenceModelObject.GetType();

            // These start inverted too; an axis whose report property is not read keeps its start
            // value, and the merge at the end then leaves that axis of the box inverted.
            Point minPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            Point maxPoint = new Point(double.MinValue, double.MinValue, double.MinValue);

            if (objectType == typeof(ReferenceModel))
            {
                ReferenceModel referenceModel = (ReferenceModel)referenceModelObject;
                // Reference models and reference objects are measured by reading their XMIN to
                // ZMAX report properties.
                referenceModel.GetReportProperty("XMIN", ref minPoint.X);
                referenceModel.GetReportProperty("YMIN", ref minPoint.Y);
                referenceModel.GetReportProperty("ZMIN", ref minPoint.Z);
                referenceModel.GetReportProperty("XMAX", ref maxPoint.X);
                referenceModel.GetReportProperty("YMAX", ref maxPoint.Y);
                referenceModel.GetReportProperty("ZMAX", ref maxPoint.Z);
            }
            else if (objectType == typeof(ReferenceModelObject))
            {
                ReferenceModelObject tempObject = (ReferenceModelObject)referenceModelObject;
                tempObject.GetReportProperty("XMIN", ref minPoint.X);
                tempObject.GetReportProperty("YMIN", ref minPoint.Y);
                tempObject.GetReportProperty("ZMIN", ref minPoint.Z);
                tempObject.GetReportProperty("XMAX", ref maxPoint.X);
                tempObject.GetReportProperty("YMAX", ref maxPoint.Y);
                tempObject.GetReportProperty("ZMAX", ref maxPoint.Z);
            }
            else if (objectType == typeof(PourObject))
            {
                // Pour objects and plain parts are measured from the minimum and maximum points of
                // their solids.
                Tekla.Structures.Model.Solid tempSolid = ((PourObject)referenceModelObject).GetSolid();
                minPoint = tempSolid.MinimumPoint;
                maxPoint = tempSolid.MaximumPoint;
            }
            else if (objectType == typeof(Assembly))
            {
                // An assembly is measured by merging the solids of all collected parts straight
                // into the box; minPoint and maxPoint keep their inverted values, so the final
                // merge changes nothing for assemblies.
                Assembly asm = (Assembly)referenceModelObject;
                List<Part> listOfPartsInAssembly = new List<Part>();
                CollectParts(asm, ref listOfPartsInAssembly);
                foreach(Part p in listOfPartsInAssembly)
                {
                    Tekla.Structures.Model.Solid tempSolid = p.GetSolid();
                    if (pelnovel.Compare.GT(tempSolid.MaximumPoint.X, bounds.MaxPoint.X))
                    {
                        bounds.MaxPoint.X = tempSolid.MaximumPoint.X;
                    }
                    if (pelnovel.Compare.GT(tempSolid.MaximumPoint.Y, bounds.MaxPoint.Y))
                    {
                        bounds.MaxPoint.Y = tempSolid.MaximumPoint.Y;
                    }
                    if (pelnovel.Compare.GT(tempSolid.MaximumPoint.Z, bounds.MaxPoint.Z))
                    {
                        bounds.MaxPoint.Z = tempSolid.MaximumPoint.Z;
                    }

                    if (pelnovel.Compare.LT(tempSolid.MinimumPoint.X, bounds.MinPoint.X))
                    {
                        bounds.MinPoint.X = tempSolid.MinimumPoint.X;
                    }
                    if (pelnovel.Compare.LT(tempSolid.MinimumPoint.Y, bounds.MinPoint.Y))
                    {
                        bounds.MinPoint.Y = tempSolid.MinimumPoint.Y;
                    }
                    if (pelnovel.Compare.LT(tempSolid.MinimumPoint.Z, bounds.MinPoint.Z))
                    {
                        bounds.MinPoint.Z = tempSolid.MinimumPoint.Z;
                    }
                }
            }
            else
            {
                // Every type not matched above is cast to Part, which throws for an object that is
                // not a part.
                Tekla.Structures.Model.Solid tempSolid = ((Part)referenceModelObject).GetSolid();
                minPoint = tempSolid.MinimumPoint;
                maxPoint = tempSolid.MaximumPoint;
            }

            // Merges the measured points into the still-inverted box, which simply copies them for
            // every branch except the assembly one.
            if (pelnovel.Compare.GT(maxPoint.X, bounds.MaxPoint.X))
            {
                bounds.MaxPoint.X = maxPoint.X;
            }
            if (pelnovel.Compare.GT(maxPoint.Y, bounds.MaxPoint.Y))
            {
                bounds.MaxPoint.Y = maxPoint.Y;
            }
            if (pelnovel.Compare.GT(maxPoint.Z, bounds.MaxPoint.Z))
            {
                bounds.MaxPoint.Z = maxPoint.Z;
            }

            if (pelnovel.Compare.LT(minPoint.X, bounds.MinPoint.X))
            {
                bounds.MinPoint.X = minPoint.X;
            }
            if (pelnovel.Compare.LT(minPoint.Y, bounds.MinPoint.Y))
            {
                bounds.MinPoint.Y = minPoint.Y;
            }
            if (pelnovel.Compare.LT(minPoint.Z, bounds.MinPoint.Z))
            {
                bounds.MinPoint.Z = minPoint.Z;
            }
            return bounds;
        }

        /// <summary>
        /// Gets the individual parts of an assembly and adds them to the list of parts that are to be returned by this method.
        /// This method is not the part of RFID Export Import but it is a simple support to find all the parts of an assembly if the selected point belongs to an assembly.
        /// </summary>
        /// <param name="asm">The asm.</param>
        /// <param name="listOfParts">The list of parts.</param>
        internal void CollectParts(Assembly asm, ref List<Part> listOfParts)
        {
            // Parts are reached through four routes: the main part, sub-assemblies, children and
            // secondaries, and nested assemblies from any route are walked recursively.
            ModelObject assemblyMainPart = asm.GetMainPart();

            // The main part is matched by exact type; a main part of any other type is left out.
            if (assemblyMainPart.GetType() == typeof(Beam))
            {
                listOfParts.Add((Beam)assemblyMainPart);
            }
            else if (assemblyMainPart.GetType() == typeof(ContourPlate))
            {
                listOfParts.Add((ContourPlate)assemblyMainPart);
            }
            else if (assemblyMainPart.GetType() == typeof(PolyBeam))
            {
                listOfParts.Add((PolyBeam)assemblyMainPart);
            }
            else if (assemblyMainPart.GetType() == typeof(Part))
            {                
                listOfParts.Add((Part)assemblyMainPart);
            }
            else if (assemblyMainPart.GetType() == typeof(Assembly))
            {
                CollectParts((Assembly)assemblyMainPart, ref listOfParts);
            }

            /// Trying to get all child objects and subassemblies inside an assembly bt both GetSubAssemblies() and GetChildren()

            ArrayList subAssemblies = asm.GetSubAssemblies();
            // Only items that are exactly Assembly, Beam, ContourPlate, PolyBeam or Part are used;
            // anything else is ignored.
            foreach (object subAssemblieObject in subAssemblies)
            {
                if (subAssemblieObject.GetType() == typeof(Assembly))
                {
                    CollectParts((Assembly)subAssemblieObject, ref listOfParts);
                }
                else if (subAssemblieObject.GetType() == typeof(Beam) || subAssemblieObject.GetType() == typeof(ContourPlate)
                     || subAssemblieObject.GetType() == typeof(PolyBeam) || subAssemblieObject.GetType() == typeof(Part))
                {
                    // Nothing removes duplicates, so a part reached by more than one route is
                    // added again; for the bounding box this changes nothing.
                    listOfParts.Add((Part)subAssemblieObject);
                }                
            }

            ModelObjectEnumerator children = asm.GetChildren();
            foreach (var child in children)
            {
                // A failure while handling one child skips only that child.
                try
                {
                    if(child != null)
                    {
                        if (child.GetType() == typeof(Beam) || child.GetType() == typeof(ContourPlate)
                     || child.GetType() == typeof(PolyBeam) || child.GetType() == typeof(Part))
                        {
                            listOfParts.Add((Part)child);
                        }
                        else if (child.GetType() == typeof(Assembly))
                        {
                            CollectParts((Assembly)child, ref listOfParts);
                        }
                    }
                }
                catch
                {
                }
            }

            // Secondaries are handled like sub-assemblies, so nested assemblies among them are
            // walked as well.
            ArrayList secondaries = asm.GetSecondaries();
            foreach (object secondaryObject in secondaries)
            {
                if (secondaryObject.GetType() == typeof(Assembly))
                {
                    CollectParts((Assembly)secondaryObject, ref listOfParts);
                }
                else if (secondaryObject.GetType() == typeof(Beam) || secondaryObject.GetType() == typeof(ContourPlate)
                     || secondaryObject.GetType() == typeof(PolyBeam) || secondaryObject.GetType() == typeof(Part))
                {
                    listOfParts.Add((Part)secondaryObject);
                }
            }
        }

        /// <summary>
        /// Delegates used to define external behaviors for placing or excluding objects into objects data list.
        /// Used in different functionalities of the RFID Export Import Tool.
        /// </summary>
        /// <param name="objectData">The object data.</param>
        private delegate bool ObjectFilter(RFIDObjectData objectData);
    }
}
