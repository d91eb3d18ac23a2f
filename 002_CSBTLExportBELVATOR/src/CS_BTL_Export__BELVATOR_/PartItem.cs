/*
 * Models one exported part and the machining data attached to it. The PartItem constructor reads a
 * Tekla part's assembly links, report properties, user properties and the dialog settings. It then
 * fills in the part number, designation, BTL assembly number and three extra parameters, or stops
 * early for nail-line parts. When given the items built so far, it also counts a repeated part
 * number on the earlier item. Processing objects, each holding an ordered list of
 * ProcessingParameter name/value pairs, are added afterwards through AddProcessing, and each
 * ExtraParameter resolves its value from the part once, at construction, according to its type.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;

namespace CS_BTL_Export__BELVATOR_
{
    using Tekla.Structures.Model;

    public class PartItem
    {
        #region Properties

        /// <summary>
        /// Object rotation of the beam
        /// </summary>
        public int rotation
        {
            get;
            protected set;
        }

        public double height
        {
            get;
            protected set;
        }

        public double width
        {
            get;
            protected set;
        }

        public Part exportedPart
        {
            get;
            protected set;
        }

        /// <summary>
        /// Unlike the neighbouring properties, length is a public field, so code outside the class
        /// can change it after construction.
        /// </summary>
        public double length;

        public double initialOffcut
        {
            get;
            protected set;
        }

        public List<Processing> proccesingsList
        {
            get;
            protected set;
        }

        public List<ExtraParameter> extraParameters
        {
            get;
            protected set;
        }

        public ReferencePlane refPlane
        {
            get;
            protected set;
        }

        public string assemblyNumberForBTL
        {
            get;
            protected set;
        }

        public string partNumber
        {
            get;
            protected set;
        }

        public string designation
        {
            get;
            protected set;
        }

        public bool isUnique
        {
            get;
            protected set;
        }

        public string assemblyGUID
        {
            get;
            protected set;
        }

        public string fatherAssemblyGUID
        {
            get;
            protected set;
        }

        /// <summary>
        /// count starts at 1 and is not changed by anything in this class.
        /// </summary>
        public int count;

        /// <summary>
        /// quantity starts at 1 and goes up by one on the first earlier item with the same part
        /// number each time a later duplicate is constructed.
        /// </summary>
        public int quantity;

        /// <summary>
        /// similarParts starts empty, and nothing in this class adds to it.
        /// </summary>
        public List<SimilarPart> similarParts;

        public bool isNailLine
        {
            get;
            protected set;
        }

        public int? layer;

        public Hashtable stringUserProperties
        {
            get;
            protected set;
        }
        public Hashtable doubleUserProperties
        {
            get;
            protected set;
        }
        public Hashtable intUserProperties
        {
            get;
            protected set;
        }

        /// <summary>
        /// Reads the ID from the Tekla part on every call instead of storing it.
        /// </summary>
        public int partUID
        {
            get
            {
                return this.exportedPart.Identifier.ID;
            }
        }

        #endregion Properties

        /// <param name="partList">if nulll, current part is already in the list</param>
        public PartItem(Part inputPart, double inputLength, double inputHeight, double inputWidth, DialogData dialogData, Tekla.Structures.Geometry3d.Point partOriginInGlobal, Tekla.Structures.Geometry3d.Point partXVectorInGlobal, Tekla.Structures.Geometry3d.Point partYVectorInGlobal, List<PartItem> partList, ArrayList reportPropNames)
        {
            // isUnique starts true and is cleared only when partList holds an earlier item with
            // the same part number.
            isUnique = true;

            exportedPart = inputPart;
            this.length = inputLength;
            this.height = inputHeight;
            width = inputWidth;

            this.proccesingsList = new List<Processing>();
            this.extraParameters = new List<ExtraParameter>();
            this.refPlane = new ReferencePlane(partOriginInGlobal, partXVectorInGlobal, partYVectorInGlobal);
            this.rotation = 0;
            this.quantity = 1;
            this.count = 1;
            this.layer = null;
            this.similarParts = new List<SimilarPart>();

            // If the part's assembly has no parent, fatherAssemblyGUID falls back to the
            // assembly's own GUID, so for a top-level assembly the two values are equal.
            Assembly assembly = inputPart.GetAssembly();
            this.assemblyGUID = assembly.Identifier.ToString();
            Assembly secondaryAsm = assembly.GetAssembly();
            if (secondaryAsm != null)
                this.fatherAssemblyGUID = secondaryAsm.Identifier.ToString();
            else
                this.fatherAssemblyGUID = this.assemblyGUID;

            Hashtable usedReportProps = new Hashtable();
            Hashtable usedUserProps = new Hashtable();
            this.stringUserProperties = new Hashtable();

            // Only the report properties named in reportPropNames are requested; PART_POS and
            // ASSEMBLY_POS are read from them below.
            inputPart.GetStringReportProperties(reportPropNames, ref usedReportProps);
            // The same usedUserProps variable is passed by ref to all three user-property calls,
            // and each of the three properties is assigned whatever that variable refers to right
            // after its own call.
            inputPart.GetStringUserProperties(ref usedUserProps);
            this.stringUserProperties = usedUserProps;
            inputPart.GetDoubleUserProperties(ref usedUserProps);
            this.doubleUserProperties = usedUserProps;
            inputPart.GetIntegerUserProperties(ref usedUserProps);
            this.intUserProperties = usedUserProps;

            // PART_POS serves as the part number and ASSEMBLY_POS as the assembly position, and
            // both feed the designation and the BTL assembly number below.
            string part_number_prefix = GeometryExtensions.LookupOrEmpty("PART_POS", usedReportProps);
            string part_number_postfix = GeometryExtensions.LookupOrEmpty("ASSEMBLY_POS", usedReportProps);
            string separate_from_parts = GeometryExtensions.LookupOrEmpty("PROD_NAME", stringUserProperties);

            this.partNumber = part_number_prefix;
            // Both sides are upper-cased, so a PROD_NAME of "nail_line" also marks the part as a
            // nail line.
            this.isNailLine = separate_from_parts.ToUpper() == "NAIL_LINE".ToUpper();

            // Nail-line parts return here, before duplicate counting, designation, assembly number
            // and extra parameters. Their designation and assemblyNumberForBTL stay null and
            // extraParameters stays empty.
            if (this.isNailLine)
            {
                return;
            }

            // Only the first earlier item with an equal partNumber gets its quantity raised. A
            // null or empty list skips counting and leaves this item unique.
            if (partList != null && partList.Count > 0)
                foreach (PartItem partItem in partList)
                {
                    if (partItem.partNumber == partNumber)
                    {
                        partItem.quantity++;
                        this.isUnique = false;
                        break;
                    }
                }

            // The designation uses the unmodified ASSEMBLY_POS, because the " Z" prefix is added
            // to part_number_postfix only afterwards. For example, with name "BEAM" and
            // ASSEMBLY_POS "A1", setting 1 gives "BEAM nr: A1". Any value other than 1 to 4 falls
            // back to the bare part name.
            switch (dialogData.designation)
            {
                case 1: this.designation = inputPart.Name + " nr: " + part_number_postfix; break;
                case 2: this.designation = inputPart.Name + " nr: " + part_number_prefix; break;
                case 3: this.designation = part_number_postfix; break;
                case 4: this.designation = part_number_prefix; break;
                default: this.designation = inputPart.Name; break;
            }

            // With PART_POS "P5" and ASSEMBLY_POS "A1", setting 1 gives "A1", setting 2 gives "P5
            // ZA1", and 0 or any other value gives "P5".
            if (dialogData.BTLAssemblyNo == 1)
            {
                this.assemblyNumberForBTL = part_number_postfix;
            }
            else if (dialogData.BTLAssemblyNo == 2)
            {
                part_number_postfix = " Z" + part_number_postfix;
                this.assemblyNumberForBTL = part_number_prefix + part_number_postfix;
            }
            else
            {
                this.assemblyNumberForBTL = part_number_prefix;
            }

            // There are always three extra parameters, named Extra1 to Extra3 in that order, and
            // each is resolved from the part immediately according to its dialog type.
            this.extraParameters.Add(new ExtraParameter(this.exportedPart, "Extra1", dialogData.extraPar1Type, dialogData.extraPar1Value));
            this.extraParameters.Add(new ExtraParameter(this.exportedPart, "Extra2", dialogData.extraPar2Type, dialogData.extraPar2Value));
            this.extraParameters.Add(new ExtraParameter(this.exportedPart, "Extra3", dialogData.extraPar3Type, dialogData.extraPar3Value));

        }

        /// <summary>
        /// The first listed name that exists is used; later names are not checked even if its parse
        /// fails. Doubles are parsed with the invariant culture, so a value that fails to parse
        /// gives 0. Missing names also give 0.
        /// </summary>
        public double GetDoubleProperty(params string[] propertyNames)
        {
            // If no names are passed, or no name is found in either table, the result is 0.
            double returnValue = 0;

            // Names are tried in the order given, and for each name the double table is checked
            // before the integer table. For example, ("HEIGHT", "WIDTH") with only WIDTH stored as
            // integer 120 gives 120.0.
            foreach (string propertyName in propertyNames)
            {
                if (doubleUserProperties.ContainsKey(propertyName))
                {
                    double d;
                    // The value is converted to text and parsed back with the same invariant
                    // culture, so the decimal separator matches whatever the machine's culture is.
                    if (double.TryParse(Convert.ToString(doubleUserProperties[propertyName], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        returnValue = d;
                    break;
                }
                else if (intUserProperties.ContainsKey(propertyName))
                {
                    // Integer values go through ToString and int.Parse rather than TryParse, so
                    // unlike the double branch there is no fallback to 0 here.
                    returnValue = int.Parse(intUserProperties[propertyName].ToString());
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Processings are kept in the order they are added.
        /// </summary>
        public void AddProcessing(Processing newProcessing)
        {
            proccesingsList.Add(newProcessing);
        }

        public void SetRotation(int inputRotation)
        {
            this.rotation = inputRotation;
        }

        /// <summary>
        /// The three points are copied into new Point objects, so later changes to the caller's
        /// points do not move this plane. The constructor, by contrast, passes its points straight
        /// to ReferencePlane.
        /// </summary>
        public void SetReferencePlane(Point origin, Point xPoint, Point yPoint)
        {
            this.refPlane = new ReferencePlane(
                new Point(origin),
                new Point(xPoint),
                new Point(yPoint)
                );
        }
    }


    /// <summary>
    /// Pairs a part ID with that part's own reference plane.
    /// </summary>
    public class SimilarPart
    {
        public int id;
        public ReferencePlane refPlane
        {
            get;
            protected set;
        }

        public SimilarPart(int id, ReferencePlane refPlane)
        {
            this.id = id;
            this.refPlane = refPlane;
        }
    }

    public class ExtraParameter
    {
        public string name
        {
            get;
            protected set;
        }
        public ExportConstants.ExtraParameterTypes parameterType
        {
            get;
            protected set;
        }
        public object value
        {
            get;
            protected set;
        }

        /// <summary>
        /// inputUdaName is used in two ways: as the literal value for the Text type, and as the
        /// attribute name to look up for the UDA type. Every other type ignores it.
        /// </summary>
        public ExtraParameter(Part exportedPart, string inputName, ExportConstants.ExtraParameterTypes inputParameterType, string inputUdaName)
        {
            this.name = inputName;
            this.parameterType = inputParameterType;

            if (this.parameterType == ExportConstants.ExtraParameterTypes.Class)
            {
                this.value = exportedPart.Class;
            }
            else if (this.parameterType == ExportConstants.ExtraParameterTypes.GUIDNumber)
            {
                this.value = exportedPart.Identifier.GUID.ToString();
            }
            else if (this.parameterType == ExportConstants.ExtraParameterTypes.IDNumber)
            {
                this.value = exportedPart.Identifier.ID;
            }
            else if (this.parameterType == ExportConstants.ExtraParameterTypes.LotNumber)
            {
                // lotNumber starts at 0 and is passed by ref, so 0 is stored if the
                // report-property call leaves it unchanged.
                int lotNumber = 0;
                exportedPart.GetReportProperty("LOT_NUMBER", ref lotNumber);
                this.value = lotNumber;
            }
            else if (this.parameterType == ExportConstants.ExtraParameterTypes.MaterialType)
            {
                Part particularPart = exportedPart;
                this.value = particularPart.Material.MaterialString;
            }
            else if (this.parameterType == ExportConstants.ExtraParameterTypes.Name)
            {
                this.value = exportedPart.Name;
            }
            else if (this.parameterType == ExportConstants.ExtraParameterTypes.Phase)
            {
                int phase = 0;
                exportedPart.GetReportProperty("PHASE", ref phase);
                this.value = phase;
            }
            else if (this.parameterType == ExportConstants.ExtraParameterTypes.Text)
            {
                this.value = inputUdaName;
            }
            else if (this.parameterType == ExportConstants.ExtraParameterTypes.UDA)
            {
                Hashtable stringUserProperties = new Hashtable();
                Hashtable doubleUserProperties = new Hashtable();
                Hashtable intUserProperties = new Hashtable();

                exportedPart.GetStringUserProperties(ref stringUserProperties);
                exportedPart.GetIntegerUserProperties(ref intUserProperties);
                exportedPart.GetDoubleUserProperties(ref doubleUserProperties);

                // The lookup order is string, then integer, then double, and the first table
                // holding the name wins. The stored value keeps that table's type, and it is null
                // if no table has the name.
                if (stringUserProperties.ContainsKey(inputUdaName))
                {
                    this.value = (string)stringUserProperties[inputUdaName];
                }
                else if (intUserProperties.ContainsKey(inputUdaName))
                {
                    this.value = (int)intUserProperties[inputUdaName];
                }
                else if (doubleUserProperties.ContainsKey(inputUdaName))
                {
                    this.value = (double)doubleUserProperties[inputUdaName];
                }
                else
                {
                    this.value = null;
                }
            }
            else
            {
                // Any parameter type not handled above gives a null value.
                this.value = null;
            }
        }
    }

    public class Processing
    {
        public string processKey
        {
            get;
            protected set; 
        }
        public ExportConstants.BTLProcessingsTypes processNameBTL 
        {
            get;
            protected set;
        }
        public int refSide
        {
            get;
            protected set;
        }
        public int processID  
        { 
            get;
            protected set;
        }
        public ReferencePlane refPlane  
        { 
            get;
            protected set; 
        }
        public List<ProcessingParameter> parameters
        {
            get;
            protected set;
        }

        /// <summary>
        /// The parameters are copied into a new list in the order they were passed, so the output
        /// order matches the argument order.
        /// </summary>
        public Processing(string inputProcessKey, ExportConstants.BTLProcessingsTypes inputProcessNameBTL, int inputRefSide, ReferencePlane inputReferencePlane, int inputProcessID, params ProcessingParameter[] inputParameters)
        {
            processKey = inputProcessKey;
            refSide = inputRefSide;
            refPlane = inputReferencePlane; 
            processID = inputProcessID;
            parameters = new List<ProcessingParameter>();
            processNameBTL = inputProcessNameBTL;

            foreach (ProcessingParameter processingParameter in inputParameters)
            {
                parameters.Add(processingParameter);
            }
        }
    }

    public class ProcessingParameter
    {
        public string parameterNameBTL
        {
            get;
            protected set;
        }
        public double parameterValue
        {
            get;
            protected set;
        }

        /// <summary>
        /// Every value is stored as a double, so integer settings such as a cut type become
        /// doubles.
        /// </summary>
        public ProcessingParameter(string inputNameBTL, double inputValue)
        {
            this.parameterNameBTL = inputNameBTL;
            this.parameterValue = inputValue;
        }
    }
}
