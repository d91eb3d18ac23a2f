/*
 * Attaches text to enum members through the StringValue attribute, and GetStringValue reads it
 * back by reflection. FormatTransfareException carries an ExceptionTypes code and its own message,
 * and can show both along with the exception details in a message box.
 */
using System;

namespace CS_BTL_Export__BELVATOR_
{
    public class StringValue : System.Attribute
    {
        // variables
        private string stringValue;

        // properties
        public string Value
        {
            get { return this.stringValue; }
        }

        // constructors
        public StringValue( string value )
        {
            this.stringValue = value;
        }
    }

    public static class StringEnum
    {
        // methods
        public static string GetStringValue( Enum value )
        {
            string output = null;                                 // Get string in enum
            Type type = value.GetType();                                    // Get type of an enum
            // The member is found by its ToString name, so value must be a single named member of
            // its enum; only the first StringValue attribute is used, and null is returned when
            // the member has none.
            System.Reflection.FieldInfo fieldInfo = type.GetField( value.ToString() );    // Get field from the type
            StringValue[] attribs = ( StringValue[] )fieldInfo.GetCustomAttributes( typeof( StringValue ), false ); // Get array with CusttomStrings from the field
            if( attribs.Length > 0 )                    // If array contains something
            {                                           // Return first element from the array - string
                output = attribs[0].Value;
            }
            return output;
        }
    }

    public class FormatTransfareException : System.Exception
    {
        // properties
        private FormatTransfareException.ExceptionTypes exceptionTypeValue { get; set; }
        public FormatTransfareException.ExceptionTypes exceptionType
        {
            get { return this.exceptionTypeValue; }
            protected set { exceptionTypeValue = value; }
        }
        private string messageValue { get; set; }
        public string message
        {
            get { return this.messageValue; }
            protected set { this.messageValue = value; }
        }

        // constructors
        public FormatTransfareException( FormatTransfareException.ExceptionTypes inputExceptionType )
            : this( inputExceptionType, "" )
        {
        }
        /// <summary>
        /// base() is called without text, so the inherited Message keeps its default; the caller's
        /// text is kept only in the message property.
        /// </summary>
        public FormatTransfareException( FormatTransfareException.ExceptionTypes inputExceptionType, string inputMessage )
            : base()
        {
            this.exceptionType = inputExceptionType;
            this.message = inputMessage;
        }

        // methods
        public override string ToString()
        {
            // Own message first, then a line break, then the standard exception text with type and
            // stack trace.
            return this.message + "\n" + base.ToString();
        }
        public void Show()
        {
            System.Windows.Forms.MessageBox.Show( this.ToString() );
        }

        //types
        public enum ExceptionTypes
        {
            /// <summary>
            /// Explicit values 0 to 3 keep the numbers fixed even if members are reordered.
            /// </summary>
            TransfareID = 0,
            TransfareNumber = 1,
            UncorectLineSize = 2,
            Unknown = 3,
        }
    }
}
