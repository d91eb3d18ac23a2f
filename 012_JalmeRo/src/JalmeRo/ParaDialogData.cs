/*
 * Holds the state shared between the parameter dialog and its caller: the parameter rows, the
 * column number that the first row's letter name starts from, and whether the dialog is showing. A
 * new instance starts with ten default rows that pair profile, thickness, height, length,
 * material, name and class with a sign, where thickness, height and length each appear twice, once
 * with GT and once with LT.
 */
using System.Collections.Generic;


namespace  JalmeRo 
{
    public class ParaDialogData 
    {
        public List<ParameterData> _listOfParameterData;

        public int              _firstParameterColumnNo;

        /// <summary>
        /// Cleared by the dialog when it closes.
        /// </summary>
        public bool isShown;



        public ParaDialogData(int firstParameterColumnNo) 
        {
            _firstParameterColumnNo = firstParameterColumnNo;

            _listOfParameterData = new List<ParameterData>();
            _listOfParameterData.Add(new ParameterData(Constants.paramType.PROFILE  , Constants.signType.EQ));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.THICKNESS, Constants.signType.GT));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.THICKNESS, Constants.signType.LT));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.HEIGHT   , Constants.signType.GT));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.HEIGHT   , Constants.signType.LT));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.LENGTH   , Constants.signType.GT));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.LENGTH   , Constants.signType.LT));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.MATERIAL , Constants.signType.EQ));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.NAME     , Constants.signType.EQ));
            _listOfParameterData.Add(new ParameterData(Constants.paramType.CLASS    , Constants.signType.EQ));
        }
    }    
}
