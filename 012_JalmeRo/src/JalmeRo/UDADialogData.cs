/*
 * Carries the UDA list and shown flag between a caller and UDADialog. It starts with one STRING
 * entry named "tekst".
 */
using System.Collections.Generic;

namespace JalmeRo
{
    public class UDADialogData
    {
        public List<UDAData> _listOfUDAData;

 
        public bool isShown;

        public UDADialogData()
        {
            _listOfUDAData = new List<UDAData>();
            _listOfUDAData.Add(new UDAData("tekst", Constants.dataType.STRING));

        }



    }
}
