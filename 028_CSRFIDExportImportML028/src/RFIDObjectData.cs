/*
 * Wraps a Tekla reference model object with the centre of its extent and a fixed, ordered set of
 * user-defined attributes whose values are kept as strings. A static constructor fills the shared
 * attribute list once. GetDataFromReferenceModelObject reads an object's values in that list's
 * order. GetDataFromCSVFileLine builds a second record from a row of values in the same order,
 * keeping the model object's values as the previous list. GetUDAValuesAsStringArray turns the
 * current values back into a row, so reading, row building and row output all depend on the shared
 * list's order and count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

namespace CS_RFID_Export_Import_ML028
{
    public class RFIDObjectData
    {
        //holds all Uda's to export/import
        static List<UDA> udaList;
        //holds all uda's of an exisiting object
        List<UDA> objectUdaList;
        //holds all uda's of an exported object
        List<UDA> previousObjectUdaList;
        /// <summary>
        /// Date attributes are stored as integer seconds after this base instant, so a stored 86400
        /// reads back as the day after it.
        /// </summary>
        public static readonly DateTime startTime = new DateTime(1970, 1, 1);
        
        private Tekla.Structures.Model.ReferenceModelObject _referenceModelObject;

        /// <summary>
        /// The setter is protected, so outside callers cannot change the wrapped object or the
        /// centre coordinates after construction.
        /// </summary>
        public Tekla.Structures.Model.ReferenceModelObject referenceModelObject
        {
            get { return _referenceModelObject; }
            protected set { _referenceModelObject = value; }
        }

        private double _cogX;

        public double cogX
        {
            get { return _cogX; }
            protected set { _cogX = value; }
        }

        private double _cogY;

        public double cogY
        {
            get { return _cogY; }
            protected set { _cogY = value; }
        }
        private double _cogZ;

        public double cogZ
        {
            get { return _cogZ; }
            protected set { _cogZ = value; }
        }
        

        public RFIDObjectData(Tekla.Structures.Model.ReferenceModelObject referenceModelObject)
        {
            // The centre is computed once here from report properties and is not refreshed if the
            // model object later moves.
            this.referenceModelObject = referenceModelObject;
            //returns the value of the builtin property from the Tekla Structures Model Object
           
            this.cogX = getReportPropertyForBuiltInProperty(this.referenceModelObject, "X");
            this.cogY = getReportPropertyForBuiltInProperty(this.referenceModelObject, "Y");
            this.cogZ = getReportPropertyForBuiltInProperty(this.referenceModelObject, "Z");

            //init the object uda's 
            this.previousObjectUdaList = null;
        }


        //returns the value of the builtin property from the Tekla Structures Model Object
        private double getReportPropertyForBuiltInProperty(ReferenceModelObject refModelObject, String propertyName)
        {
            // Returns the midpoint of the MAX_ and MIN_ report properties for one axis; for
            // example, MAX_X 4000 and MIN_X 1000 give 2500.
            double maxAndMinValue = 0.00;
            double maxValue = 0.00;
            double minValue = 0.00;

            bool maxSuccesfull = refModelObject.GetReportProperty("MAX_" + propertyName, ref maxValue);
            bool minSuccesfull = refModelObject.GetReportProperty("MIN_" + propertyName, ref minValue);

            // If either property cannot be read the result stays 0, so a failed read looks the
            // same as a centre lying at zero.
            if (maxSuccesfull && minSuccesfull)
            {
                maxAndMinValue = (maxValue + minValue) / 2;
            }
            return maxAndMinValue;
        }


        public List<UDA> ObjectUdaList
        {
            get { return objectUdaList; }
            set { objectUdaList = value; }
        }

        public List<UDA> PreviousObjectUdaList
        {
            get { return previousObjectUdaList; }
            set { previousObjectUdaList = value; }
        }



        /// <summary>
        /// ObjectUdaList must be set before this call; the array has one entry per attribute in
        /// shared-list order.
        /// </summary>
        public String[] GetUDAValuesAsStringArray()
        {
            String[] returnArray = new String[objectUdaList.Count];
            for (int i = 0; i < objectUdaList.Count; i++)
            {
                // Null values become empty strings, so the returned row never contains null.
                returnArray[i] = objectUdaList[i].Value != null ? objectUdaList[i].Value : string.Empty;
            }
            return returnArray;
        }

        //Construct a List of all Uda's from an Tekla Structures ModelObject
        //the method performs special checks because some objects does not contain to the Uda's from the "attributfile"
        //and are populated with default values instead.
        public static RFIDObjectData GetDataFromReferenceModelObject(ReferenceModelObject referenceModelObject)
        {
            // A null argument gives null.
            if (referenceModelObject != null)
            {
                
                Hashtable modelObjectIntegerUda = new Hashtable();
                Hashtable modelObjectStringUda = new Hashtable();

                bool integerUdasRead = referenceModelObject.GetIntegerUserProperties(ref modelObjectIntegerUda);
                bool stringUdasRead = referenceModelObject.GetStringUserProperties(ref modelObjectStringUda);

                List<UDA> localModelObjectUdaList = new List<UDA>(udaList.Count);
                // If either property read fails, the list stays empty and the method returns null,
                // so no record is made for that object.
                if (integerUdasRead && stringUdasRead)
                {
                    foreach (UDA udaToImport in udaList)
                    {
                        UDA localModelObjectUda = new UDA();
                        localModelObjectUda.Name = udaToImport.Name;
                        localModelObjectUda.Type = udaToImport.Type;
                        // A value stays null when the object lacks the attribute, and it later
                        // shows as an empty string in GetUDAValuesAsStringArray.
                        localModelObjectUda.Value = null;

                        /*  "string" is build-in default Uda in Tekla Structures 
                        *  The check for "string" must be done here because the integer retrieving method are not able to retrieve the requested value
                        */
                        if (udaToImport.Type == UDA.UdaType.String)
                        {
                            if (modelObjectStringUda.ContainsKey(udaToImport.Name))
                            {
                                localModelObjectUda.Value = modelObjectStringUda[udaToImport.Name].ToString();
                            }
                        }
                        else
                        {
                            // Integer and date attributes both come from the integer property
                            // table; only string attributes use the string table.
                            if (modelObjectIntegerUda.ContainsKey(udaToImport.Name))
                            {
                                if (udaToImport.Type == UDA.UdaType.Integer)
                                {
                                    localModelObjectUda.Value = modelObjectIntegerUda[udaToImport.Name].ToString();
                                }

                                //the integer value is provided in seconds from starting time
                                //so we have to convert this value back into an "human readable" DateTime
                                else if (udaToImport.Type == UDA.UdaType.Date)
                                {
                                    int secondsFromStart = (int)modelObjectIntegerUda[udaToImport.Name];
                                    // ToShortDateString formats with the current culture's short
                                    // date pattern, so the text depends on the machine's regional
                                    // settings.
                                    localModelObjectUda.Value = startTime.AddSeconds(secondsFromStart).ToShortDateString();
                                }
                            }
                        }
                        localModelObjectUdaList.Add(localModelObjectUda);
                    }
                }

                RFIDObjectData rfidObjectData = null;

                // The list is either empty because a read failed or holds one entry per shared
                // attribute, so a null result means a read failure.
                if (localModelObjectUdaList.Count > 0)
                {
                    rfidObjectData = new RFIDObjectData(referenceModelObject);
                    rfidObjectData.ObjectUdaList = localModelObjectUdaList;
                }
                return rfidObjectData;
            }

            return null;
        }


        //Construct a List of all Uda's from the imported data ( = data from an csv file )
        //if all checks are successfull return a data set of Uda's from the originating model object 
        //with values from the selected csv file
        //if not return null
        //to avoid exceptions we check each import with the declared item of the "attributfile"
        public static RFIDObjectData GetDataFromCSVFileLine(String[] valuesFromCSVFile, RFIDObjectData refModelObjectFromTekla)
        {
            RFIDObjectData rfidObjectData = null;

            // A row must have exactly one value per shared attribute; any other length returns
            // null without looking at the values.
            if (valuesFromCSVFile.Length == udaList.Count)
            {
                List<UDA> localModelObjectUdaList = new List<UDA>(udaList.Count);
                for (int i = 0; i < udaList.Count; i++)
                {
                    var currentUda = udaList[i];
                    // Values are matched to attributes by position and kept as raw strings; their
                    // content is not checked against the attribute type here.
                    localModelObjectUdaList.Add(new UDA
                    {
                        Name = currentUda.Name,
                        Type = currentUda.Type,
                        Value = valuesFromCSVFile[i]
                    });
                }
            
                // The shared list is never empty, so this holds whenever the length check passes.
                if (localModelObjectUdaList.Count > 0)
                {
                    // If refModelObjectFromTekla is null, the exception from reading its members
                    // is caught and null is returned.
                    try {
                        // The new record wraps the same model object, and its centre is read again
                        // from report properties.
                        rfidObjectData = new RFIDObjectData(refModelObjectFromTekla.referenceModelObject);
                        rfidObjectData.ObjectUdaList = localModelObjectUdaList;
                        // The values read from the model become the previous list, so each record
                        // pairs a row's values with the object's current ones.
                        rfidObjectData.PreviousObjectUdaList = refModelObjectFromTekla.ObjectUdaList;
                    }
                    catch (Exception) { 
                    }
                   
                }

            }

            return rfidObjectData;
        }

        /// <summary>
        /// Runs once before the type is first used and defines 15 attributes; each one's type
        /// decides which property table GetDataFromReferenceModelObject reads and how the value is
        /// turned into text.
        /// </summary>
        static RFIDObjectData()
        {
            List<UDA> mUdaList = new List<UDA>();
            // Changing the order of these entries changes the position of every value in rows read
            // or written through this class.
            mUdaList.Add(new UDA
            {
                Name = "JHWO",
                Type = UDA.UdaType.Integer
            });
            mUdaList.Add(new UDA
            {
                Name = "PH TYPE",
                Type = UDA.UdaType.String
            });
            mUdaList.Add(new UDA
            {
                Name = "ASSEMBLY_POS",
                Type = UDA.UdaType.String
            });
            mUdaList.Add(new UDA
            {
                Name = "Load State",
                Type = UDA.UdaType.String
            });
            mUdaList.Add(new UDA
            {
                Name = "Order State",
                Type = UDA.UdaType.String
            });
            mUdaList.Add(new UDA
            {
                Name = "Designator",
                Type = UDA.UdaType.String
            });
            mUdaList.Add(new UDA
            {
                Name = "Mounted Assy",
                Type = UDA.UdaType.String
            });
            // Date-typed entries are read as integer seconds after the base instant and shown as
            // short date strings.
            mUdaList.Add(new UDA
            {
                Name = "Set Timestamp",
                Type = UDA.UdaType.Date
            });
            mUdaList.Add(new UDA
            {
                Name = "Production Timestamp",
                Type = UDA.UdaType.Date
            });
            mUdaList.Add(new UDA
            {
                Name = "Assy Order Timestamp",
                Type = UDA.UdaType.Date
            });
            mUdaList.Add(new UDA
            {
                Name = "LAST_MODIFIED",
                Type = UDA.UdaType.Date
            });
            mUdaList.Add(new UDA
            {
                Name = "RFID_SONUMERIC",
                Type = UDA.UdaType.Integer
            });
            mUdaList.Add(new UDA
            {
                Name = "RFID_STYPE",
                Type = UDA.UdaType.String
            });
            mUdaList.Add(new UDA
            {
                Name = "RFID_SYEAR",
                Type = UDA.UdaType.Integer
            });
            mUdaList.Add(new UDA
            {
                Name = "MODIFIED_BY",
                Type = UDA.UdaType.String
            });
            // The static list is assigned only after it is fully built.
            udaList = mUdaList;
        }
    }
}
