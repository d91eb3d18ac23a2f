/*
 * Collects parts, reference models and reference model objects into a list of DataCore entries,
 * reading an order value, an assembly time, a day number and a calendar day from user-defined
 * attributes, and writes edited values back. Callers add objects through AddPartToList, which
 * appends an entry and fills it through ReadObjectData; later they sort, group or write the list.
 * The write methods go through each entry's part and commit the model once at the end. The
 * calendar day is stored as whole seconds counted from 1970-01-01. SetVisibleParts marks each
 * object by comparing that day with a given date, and the static orderIndex is set right before
 * each sort.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Filtering;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using System.Windows.Forms;
using M = Tekla.Structures.Model;

using TSM = Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Geometry3d;
using BelriRen;

namespace CS_Calendar_day_Converter
{
    /// <summary>
    /// Keeps one entry list per instance; index arguments and returned indices refer to positions
    /// in dataCore at the time of the call, so they shift after sorting or deleting.
    /// </summary>
    public class Core
    {
        #region [ Fields ]

        /// <summary>
        /// Model whose CommitChanges is called once after each write pass.
        /// </summary>
        private Model currentModel;
        /// <summary>
        /// Entries in table order; ReadObjectData writes into an entry by its index, so an entry
        /// must already be in this list before it is filled.
        /// </summary>
        public List<DataCore> dataCore;
        /// <summary>
        /// Separate list sharing the same entries, built by SortTableDataToCalculate; replacing or
        /// clearing dataCore does not change it.
        /// </summary>
        public List<DataCore> dataCoreSort;
        /// <summary>
        /// Static, so the value is shared by every Core instance; SortTableData and
        /// SortTableDataToCalculate set it right before calling Sort.
        /// </summary>
        public static int orderIndex = 0;
        /// <summary>
        /// Used only for reference model objects, to read their name, profile and class.
        /// </summary>
        private AttributeResolver attributeMap;

        #endregion [ Fields ]

        #region [ initialization ]

        /// <summary>
        /// Starts with an empty list; dataCoreSort stays null until SortTableDataToCalculate runs.
        /// </summary>
        public Core(Model model)
        {
            currentModel = model;
            dataCore = new List<DataCore>();
            attributeMap = new AttributeResolver();
        }

        #endregion [ initialization ]

        #region [ Private Methods ]

        /// <summary>
        /// Climbs parent assemblies recursively until GetAssembly returns null and returns the last
        /// one found; the loop body returns on its first pass, so it acts as a single check. For a
        /// part in a sub-assembly inside assembly A, the result is A.
        /// </summary>
        private TSM.Assembly GetTopAssembly(TSM.Assembly assembly)
        {
            TSM.Assembly parentAssembly = assembly.GetAssembly();

            while (parentAssembly != null)
            {
                return GetTopAssembly(parentAssembly);
            }
            return assembly;
        }

        /// <summary>
        /// Decides by exact runtime type: a part must be the main part of its topmost assembly, a
        /// reference model must have no father component, any reference model object qualifies and
        /// an assembly does not.
        /// </summary>
        private bool IsMainObject(ModelObject modelObject)
        {
            Type objectType = modelObject.GetType();

            // Any object that is neither an assembly, a reference model nor a reference model
            // object is cast to Part, so other types throw here.
            if (objectType != typeof(TSM.Assembly) && objectType != typeof(ReferenceModel) && objectType != typeof(ReferenceModelObject))
            {
                Part p = (Part)modelObject;
                TSM.Assembly _ass = GetTopAssembly(p.GetAssembly());
                // Compares identifiers, so the part qualifies only when it is the main part of the
                // topmost assembly, not merely of its own sub-assembly.
                return _ass.GetMainPart().Identifier.ID == p.Identifier.ID;
            }
            else if (objectType == typeof(ReferenceModel))
            {
                ReferenceModel r = (ReferenceModel)modelObject;
                BaseComponent _comRef = r.GetFatherComponent();
                return _comRef == null;
            }
            else if (objectType == typeof(ReferenceModelObject))
            {
                return true;
            }
            return false;
        }

        #endregion [ Private Methods ]

        #region [ Public Methods ]

        /// <summary>
        /// Returns 9 when testMainPart is set and the object is not a main object, 10 when reading
        /// its data fails, and -1 once the entry is added and filled. The entry is inserted before
        /// ReadObjectData runs because that method writes into dataCore at the given index.
        /// </summary>
        public int AddPartToList(ModelObject modelObject, string UDAstring, string udaAssemlyTime, string udaAssemblyDay, string udaCalendarDay, UDATYPES udaType, UDATYPES udaAssemblyType, UDATYPES udaAssemblyDayType, bool testMainPart, bool testValidOrder)
        {
            int _index = 0;

            // The main-object test runs before anything is added, so a rejected object leaves the
            // list unchanged.
            if (testMainPart && !IsMainObject(modelObject))
            {
                return 9;
            }

            // With an empty list the index stays 0, which equals Count anyway, so the new entry
            // always lands at the end.
            if (dataCore.Count != 0)    // hinzufügen am Ende der Liste
            {
                _index = dataCore.Count;
            }

            DataCore dtc = new DataCore(modelObject);

            dataCore.Insert(_index, dtc);

            if (!ReadObjectData(modelObject, _index, UDAstring, udaAssemlyTime, udaAssemblyDay, udaCalendarDay, udaType, udaAssemblyType, udaAssemblyDayType, testValidOrder))
            {
                // Removing the half-filled entry keeps objects whose order attribute could not be
                // read out of the list.
                dataCore.RemoveAt(_index);
                _index--;
                return 10;
            }
            return -1;
        }

        /// <summary>
        /// Reads the three attributes in the requested types, turns them into order, activity time
        /// and day number, then fills the entry at index according to the object's exact type. It
        /// returns false only when testValidOrder is set and the order attribute cannot be read;
        /// every other missing or unparsable value falls back to a default and true is returned.
        /// </summary>
        private bool ReadObjectData(ModelObject modelObject, int index, string orderUda, string assemblyTimeUda, string dayNrUda, string calendarDayUda, UDATYPES orderType, UDATYPES assemblyTimeType, UDATYPES dayNrType, bool testValidOrder)
        {
            int _order = 0;

            if (orderType == UDATYPES.INTEGER)
            {
                if (testValidOrder)
                {
                    // With testValidOrder set, a missing order attribute rejects the object;
                    // without it, the order simply stays 0.
                    if (!modelObject.GetUserProperty(orderUda, ref _order))
                    {
                        return false;
                    }
                }
                else
                {
                    modelObject.GetUserProperty(orderUda, ref _order);
                }
            }
            else if (orderType == UDATYPES.REAL)
            {
                double _realOrder = 0.0;
                if (testValidOrder)
                {
                    if (!modelObject.GetUserProperty(orderUda, ref _realOrder))
                    {
                        return false;
                    }
                }
                else
                {
                    modelObject.GetUserProperty(orderUda, ref _realOrder);
                }
                // Convert.ToInt32 rounds to the nearest integer with halves going to the even
                // neighbour, so 2.5 gives 2 and 3.5 gives 4.
                _order = Convert.ToInt32(_realOrder);
            }
            else if (orderType == UDATYPES.TEXT)
            {
                string _txtOrder = "";
                if (testValidOrder)
                {
                    if (!modelObject.GetUserProperty(orderUda, ref _txtOrder))
                    {
                        return false;
                    }
                }
                else
                {
                    modelObject.GetUserProperty(orderUda, ref _txtOrder);
                }
                // Text that is not a whole number leaves the order at 0.
                try
                {
                    _order = int.Parse(_txtOrder);
                }
                catch
                { }
            }

            // Default kept when the attribute type matches no branch; unless it parses as a
            // number, the time computed below ends up 0.
            string _aseTime = ResourceLoader.LookupString(21363);

            if (assemblyTimeType == UDATYPES.INTEGER)
            {
                int _assemblyTime = 0;
                modelObject.GetUserProperty(assemblyTimeUda, ref _assemblyTime);
                _aseTime = _assemblyTime.ToString();
            }
            else if (assemblyTimeType == UDATYPES.REAL)
            {
                double _assemblyTimeReal = 0.0;
                modelObject.GetUserProperty(assemblyTimeUda, ref _assemblyTimeReal);
                _aseTime = _assemblyTimeReal.ToString();
            }
            else if (assemblyTimeType == UDATYPES.TEXT)
            {
                string _asseblyTimeTxt = "";
                modelObject.GetUserProperty(assemblyTimeUda, ref _asseblyTimeTxt);
                try
                {
                    _aseTime = _asseblyTimeTxt;
                }
                catch
                { }
            }

            // Same default as the assembly time; it is blanked below unless it parses as a number.
            string _daynumber = ResourceLoader.LookupString(21363);

            if (dayNrType == UDATYPES.INTEGER)
            {
                int _dayNumber = 0;
                modelObject.GetUserProperty(dayNrUda, ref _dayNumber);
                _daynumber = _dayNumber.ToString();
            }
            else if (dayNrType == UDATYPES.REAL)
            {
                double _dayNumberReal = 0.0;
                modelObject.GetUserProperty(dayNrUda, ref _dayNumberReal);
                _daynumber = _dayNumberReal.ToString();
            }
            else if (dayNrType == UDATYPES.TEXT)
            {
                string _dayNumberTxt = "";
                modelObject.GetUserProperty(dayNrUda, ref _dayNumberTxt);
                try
                {
                    _daynumber = _dayNumberTxt;
                }
                catch
                { }
            }
            // The day number must parse as a double here and as an int later; "3.5" passes this
            // check but int.Parse then fails, so dayNr becomes 0. Non-numeric text is blanked here
            // and also ends as 0.
            try
            {
                double.Parse(_daynumber);
            }
            catch
            {
                _daynumber = "";
            }
            double _time = 0;

            try
            {
                _time = double.Parse(_aseTime);
            }
            catch
            { }

            // Only a positive assembly time marks the entry valid; zero, negative or unparsable
            // times leave IsValid as the entry was created.
            if (_time > 0)
            {
                dataCore[index].IsValid = true;
            }

            // checkGetUserProperty records whether the calendar day attribute was read; when it
            // was not, calendarDay is stored as null instead of the epoch.
            int _calDay = 0;
            bool checkGetUserProperty = true;
            try
            {
                checkGetUserProperty = modelObject.GetUserProperty(calendarDayUda, ref _calDay);
            }
            catch
            {
                checkGetUserProperty = false;
                _calDay = 0;
            }
            // The attribute holds whole seconds since 1970-01-01, so 86400 becomes midnight one
            // day after that.
            DateTime _tmpCalDay = new DateTime(1970, 1, 1);
            _tmpCalDay = _tmpCalDay.AddSeconds(_calDay);

            // Everything that is not exactly a reference model or a reference model object is
            // treated as a Part here.
            if (modelObject.GetType() != typeof(ReferenceModel) && modelObject.GetType() != typeof(ReferenceModelObject))
            {
                Part part = (Part)modelObject;
                dataCore[index].order = _order;
                dataCore[index].id = part.Identifier.ID;
                dataCore[index].name = part.Name;
                dataCore[index].selection = part.Profile.ProfileString;
                try
                {
                    // A class that is not a whole number is stored as 0 for parts.
                    dataCore[index].classPart = int.Parse(part.Class); // Class
                }
                catch
                {
                    dataCore[index].classPart = 0;
                }
                dataCore[index].selection = part.Profile.ProfileString;
                dataCore[index].activityTime = _time;
                try
                {
                    dataCore[index].dayNr = int.Parse(_daynumber);
                }
                catch
                {
                    dataCore[index].dayNr = 0;
                }
                if (checkGetUserProperty)
                {
                    dataCore[index].calendarDay = _tmpCalDay;
                }
                else
                {
                    dataCore[index].calendarDay = null;
                }
                return true;
            }
            else if (modelObject.GetType() == typeof(ReferenceModel))
            {
                ReferenceModel reference = (ReferenceModel)modelObject;
                dataCore[index].order = _order;
                dataCore[index].id = reference.Identifier.ID;
                dataCore[index].name = reference.Filename;
                // Reference models have no class, so classPart is null for them.
                dataCore[index].classPart = null;
                dataCore[index].selection = "";
                dataCore[index].activityTime = _time;
                try
                {
                    dataCore[index].dayNr = int.Parse(_daynumber);
                }
                catch
                {
                    dataCore[index].dayNr = 0;
                }
                if (checkGetUserProperty)
                {
                    dataCore[index].calendarDay = _tmpCalDay;
                }
                else
                {
                    dataCore[index].calendarDay = null;
                }
                return true;
            }
            else
            {
                ReferenceModelObject reference = (ReferenceModelObject)modelObject;
                dataCore[index].order = _order;
                dataCore[index].id = reference.Identifier.ID;
                // Reference model objects take name, profile and class from the attribute resolver
                // instead of typed properties.
                dataCore[index].name = attributeMap[AttributeTypes.Name].getOneValue((ModelObject)modelObject);
                dataCore[index].selection = "";
                dataCore[index].activityTime = _time;
                dataCore[index].selection = attributeMap[AttributeTypes.Profile].getOneValue((ModelObject)modelObject);
                string InputClass = attributeMap[AttributeTypes.Class].getOneValue((ModelObject)modelObject);
                // An empty or unparsable class leaves classPart as the entry already had it.
                if (InputClass.Length > 0)
                {
                    try
                    {
                        dataCore[index].classPart = int.Parse(InputClass);
                    }
                    catch
                    { }
                }
                try
                {
                    dataCore[index].dayNr = int.Parse(_daynumber);
                }
                catch
                {
                    dataCore[index].dayNr = 0;
                }
                if (checkGetUserProperty)
                {
                    dataCore[index].calendarDay = _tmpCalDay;
                }
                else
                {
                    dataCore[index].calendarDay = null;
                }
                return true;
            }
        }

        /// <summary>
        /// Linear search on the ID of each entry's part; returns the position of the first match,
        /// or -1 if none.
        /// </summary>
        public int IsInDatabasePart(int id)
        {
            for (int i = 0; i < dataCore.Count; i++)
            {
                int input = id;
                int part = dataCore[i].part.Identifier.ID;

                if (input == part)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Replaces the list with a new empty one that has room for Count entries; dataCoreSort and
        /// any other holders of the old list keep that old list.
        /// </summary>
        public void DeleteAndSetNew(int Count)
        {
            dataCore = new List<DataCore>(Count);
        }

        /// <summary>
        /// Empties the current list in place, so other references to this same list see it empty
        /// too.
        /// </summary>
        public void DeleteAll()
        {
            dataCore.Clear();
        }

        /// <summary>
        /// Writes each entry's dayNr to the attribute nameUDA in the given type; a failed write
        /// does not stop the loop but makes the result false. The model is committed once after all
        /// entries, even when some writes failed, and a type matching no branch writes nothing yet
        /// still returns true.
        /// </summary>
        public bool WriteUDADayNrs(string nameUDA, UDATYPES type)
        {
            bool ret = true;

            for (int i = 0; i < dataCore.Count; i++)
            {
                if (type == UDATYPES.INTEGER)
                {
                    if (!dataCore[i].part.SetUserProperty(nameUDA, dataCore[i].dayNr))
                    {
                        ret = false;
                    }
                }
                else if (type == UDATYPES.REAL)
                {
                    double _dayNr = 0.0;
                    try
                    {
                        _dayNr = Convert.ToDouble(dataCore[i].dayNr);
                    }
                    catch
                    {
                        _dayNr = 0;
                    }
                    if (!dataCore[i].part.SetUserProperty(nameUDA, _dayNr))
                    {
                        ret = false;
                    }
                }
                else if (type == UDATYPES.TEXT)
                {
                    // Text form is the integer as written, so day 12 is stored as "12".
                    string _dayNr = dataCore[i].dayNr.ToString();
                    if (!dataCore[i].part.SetUserProperty(nameUDA, _dayNr))
                    {
                        ret = false;
                    }
                }
            }
            currentModel.CommitChanges();
            return ret;
        }

        /// <summary>
        /// Same pattern as WriteUDADayNrs, applied to activityTime: per-entry failures make the
        /// result false and one commit follows the loop.
        /// </summary>
        public bool WriteAssemblyTime(string nameUDA, UDATYPES type)
        {
            bool ret = true;

            for (int i = 0; i < dataCore.Count; i++)
            {
                if (type == UDATYPES.INTEGER)
                {
                    // The integer branch converts activityTime to a whole number before writing.
                    int _timeInt = 0;
                    try
                    {
                        // Convert.ToInt32 rounds halves to even, so a time of 2.5 is written as 2
                        // and 3.5 as 4; values too large for int fall back to 0.
                        _timeInt = Convert.ToInt32(dataCore[i].activityTime);
                    }
                    catch
                    {
                        _timeInt = 0;
                    }
                    if (!dataCore[i].part.SetUserProperty(nameUDA, _timeInt))
                    {
                        ret = false;
                    }
                }
                else if (type == UDATYPES.REAL)
                {
                    double _dayNr = 0.0;
                    try
                    {
                        _dayNr = Convert.ToDouble(dataCore[i].activityTime);
                    }
                    catch
                    {
                        _dayNr = 0;
                    }
                    if (!dataCore[i].part.SetUserProperty(nameUDA, _dayNr))
                    {
                        ret = false;
                    }
                }
                else if (type == UDATYPES.TEXT)
                {
                    string _dayNr = dataCore[i].activityTime.ToString();
                    if (!dataCore[i].part.SetUserProperty(nameUDA, _dayNr))
                    {
                        ret = false;
                    }
                }
            }
            currentModel.CommitChanges();
            return ret;
        }

        /// <summary>
        /// Writes each entry's calendar day as whole seconds since 1970-01-01 into the integer
        /// attribute named calendarDay, committing once at the end; the result is false if any
        /// write fails.
        /// </summary>
        public bool WriteCalendarDay(string calendarDay)
        {
            bool ret = true;
            for (int i = 0; i < dataCore.Count; i++)
            {
                //calendarDay------------------------------------------------
                DateTime _calDate = new DateTime(1970, 1, 1);
                try
                {
                    // Formatting as yyyy-MM-dd and parsing back drops the time of day; a null
                    // calendarDay throws on Value and falls back to the epoch, so 0 is written.
                    _calDate = DateTime.Parse(dataCore[i].calendarDay.Value.ToString("yyyy-MM-dd"));
                }
                catch
                {
                    _calDate = new DateTime(1970, 1, 1);
                }
                TimeSpan _tSpan = _calDate.Subtract(new DateTime(1970, 1, 1));

                int _calendarDayS = 0;
                try
                {
                    // A date one day after the epoch gives 86400; a span too large for int falls
                    // back to 0.
                    _calendarDayS = Convert.ToInt32(_tSpan.TotalSeconds);
                }
                catch
                {
                    _calendarDayS = 0;
                }

                if (!dataCore[i].part.SetUserProperty(calendarDay, _calendarDayS))
                {
                    ret = false;
                }
            }
            currentModel.CommitChanges();
            return ret;
        }

        /// <summary>
        /// Out-of-range indices are ignored rather than throwing.
        /// </summary>
        public void DeletePart(int index)
        {
            if (index < 0 || index >= dataCore.Count)
            {
                return;
            }
            dataCore.RemoveAt(index);
        }

        /// <summary>
        /// Groups consecutive entries with the same dayNr, keeping only days from startDate to
        /// endDate inclusive; each DataAnimate carries the entry and its position in dataCore. Runs
        /// are detected in list order, so day numbers 1,1,2,5,5 with range 1..2 give [[0,1],[2]],
        /// while an unsorted 1,2,1 gives three groups.
        /// </summary>
        public List<List<DataAnimate>> GetSameDaynrs(int startDate, int endDate)
        {
            List<List<DataAnimate>> _output = new List<List<DataAnimate>>();
            List<DataAnimate> _tmp = new List<DataAnimate>();

            int _k = -1;
            int _j = 0; // dtc Index

            foreach (DataCore dtc in dataCore)
            {
                // The first entry starts the first run without closing any group.
                if (_k == -1)
                {
                    try
                    {
                        _k = dtc.dayNr;
                        if (_k >= startDate && _k <= endDate)
                        {
                            _tmp.Add(new DataAnimate(dtc, _j));
                        }
                    }
                    catch
                    { }
                    _j++;
                    continue;
                }

                if (_k == dtc.dayNr)
                {
                    try
                    {
                        if (_k >= startDate && _k <= endDate)
                        {
                            _tmp.Add(new DataAnimate(dtc, _j));
                        }
                    }
                    catch
                    { }
                }
                else
                {
                    // A change of day closes the current run even when it held nothing in range;
                    // such empty runs are dropped at the end.
                    _output.Add(_tmp);
                    _tmp = new List<DataAnimate>();

                    try
                    {
                        _k = dtc.dayNr;
                        if (_k >= startDate && _k <= endDate)
                        {
                            _tmp.Add(new DataAnimate(dtc, _j));
                        }
                    }
                    catch
                    { }
                }
                _j++;
            }
            // The last run is added after the loop, since no later change of day closes it.
            _output.Add(_tmp);
            _output = this.RemoveEmptyLists(_output);
            return _output;
        }

        /// <summary>
        /// Keeps only non-empty lists, in their original order.
        /// </summary>
        private List<List<DataAnimate>> RemoveEmptyLists(List<List<DataAnimate>> lists)
        {
            List<List<DataAnimate>> _output = new List<List<DataAnimate>>();

            foreach (List<DataAnimate> daList in lists)
            {
                if (daList.Count > 0)
                {
                    _output.Add(daList);
                }
            }
            return _output;
        }

        /// <summary>
        /// Sorts ascending first and gets descending order by reversing that result, so entries
        /// that compare equal also swap their relative positions.
        /// </summary>
        public void SortTableData(int column, SortOrder sortOrder)
        {
            int _control = column;
            orderIndex = _control; // hier übergabewert für den VergleichableComparer
            dataCore.Sort();
            if (sortOrder == SortOrder.Descending)
            {
                dataCore.Reverse();
            }
        }

        /// <summary>
        /// Sorts a copy using orderIndex 0, so dataCore keeps its table order; the shared
        /// orderIndex stays 0 for every instance until it is set again.
        /// </summary>
        public void SortTableDataToCalculate()
        {
            dataCoreSort = new List<DataCore>(dataCore.Count);
            dataCoreSort.AddRange(dataCore);
            orderIndex = 0;
            dataCoreSort.Sort();
        }

        /// <summary>
        /// Marks every entry that has a calendar day by writing to the attribute named by
        /// ComboBoxSettings.BackupSuffix: one lookup string for days before date, another for days
        /// equal to it, and pelnovel.Constants.DEF_STR for later days. Entries without a calendar
        /// day are left untouched.
        /// </summary>
        public void SetVisibleParts(DateTime date)
        {
            foreach (DataCore dc in dataCore)
            {
                // DateTime.Compare compares full ticks, so only a calendar day with exactly the
                // same time of day as date counts as equal; the DateTime.Now default never matters
                // because entries without a value are skipped next.
                int _action = DateTime.Compare(dc.calendarDay.GetValueOrDefault(DateTime.Now), date);

                bool hasValue = dc.calendarDay.HasValue;
                if (!hasValue)
                {
                    continue;
                }

                if (_action < 0)    // vergangenheit
                {
                    dc.part.SetUserProperty(ComboBoxSettings.BackupSuffix, ResourceLoader.LookupString(20607));

                    // For a reference model, every child gets the same value and the reference
                    // model is then modified; for a reference model object, only its reference
                    // model is modified. Plain parts only get SetUserProperty.
                    if (dc.part.GetType() == typeof(ReferenceModel))
                    {
                        ReferenceModel r = dc.part as ReferenceModel;
                        ModelObjectEnumerator eu = r.GetChildren();
                        while (eu.MoveNext())
                        {
                            if (eu.Current != null)
                            {
                                eu.Current.SetUserProperty(ComboBoxSettings.BackupSuffix, ResourceLoader.LookupString(20607));
                            }
                        }
                        r.Modify();
                    }
                    else if (dc.part.GetType() == typeof(ReferenceModelObject))
                    {
                        ReferenceModelObject o = dc.part as ReferenceModelObject;
                        o.GetReferenceModel().Modify();
                    }
                    continue;
                }
                else if (_action == 0)    // heute
                {
                    dc.part.SetUserProperty(ComboBoxSettings.BackupSuffix, ResourceLoader.LookupString(21395));

                    if (dc.part.GetType() == typeof(ReferenceModel))
                    {
                        ReferenceModel r = dc.part as ReferenceModel;
                        ModelObjectEnumerator eu = r.GetChildren();
                        while (eu.MoveNext())
                        {
                            if (eu.Current != null)
                            {
                                eu.Current.SetUserProperty(ComboBoxSettings.BackupSuffix, ResourceLoader.LookupString(21395));
                            }
                        }
                        r.Modify();
                    }
                    else if (dc.part.GetType() == typeof(ReferenceModelObject))
                    {
                        ReferenceModelObject o = dc.part as ReferenceModelObject;
                        o.GetReferenceModel().Modify();
                    }
                    continue;
                }

                // Only days after date reach this point.
                dc.part.SetUserProperty(ComboBoxSettings.BackupSuffix, pelnovel.Constants.DEF_STR);

                if (dc.part.GetType() == typeof(ReferenceModel))
                {
                    ReferenceModel r = dc.part as ReferenceModel;
                    ModelObjectEnumerator eu = r.GetChildren();
                    while (eu.MoveNext())
                    {
                        if (eu.Current != null)
                        {
                            eu.Current.SetUserProperty(ComboBoxSettings.BackupSuffix, pelnovel.Constants.DEF_STR);
                        }
                    }
                    r.Modify();
                }
                else if (dc.part.GetType() == typeof(ReferenceModelObject))
                {
                    ReferenceModelObject o = dc.part as ReferenceModelObject;
                    o.GetReferenceModel().Modify();
                }
            }
        }

        #endregion [ Public Methods ]

    }
}
