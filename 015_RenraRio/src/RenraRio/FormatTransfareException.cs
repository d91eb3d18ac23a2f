using System;
using System.Windows.Forms;

namespace RenraRio
{
    /// <summary>
    /// Exception for error during exporting ( using .Transfare file )
    /// </summary>
    public class FormatTransfareException : Exception
    {

        #region Enumerations

        /// <summary>
        ///  Enumeration defining type of exceptions
        /// </summary>
        public enum ExceptionTypes
        {
            TransfareID,
            TransfareNumber,
            UncorectLineSize,
            Unknown
        }
        #endregion // end of Enumerations

        #region Getters and Setters

        /// <summary>
        /// Tells callers which export check failed, so they can react without parsing the message.
        /// </summary>
        public ExceptionTypes exceptionType { get; protected set; }
        
        /// <summary>
        /// Message of exception
        /// </summary>
        public string message { get; protected set; }
        
        #endregion // end of Getters and Setters

        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inputExceptionType">Type of exception</param>
        public FormatTransfareException(ExceptionTypes inputExceptionType) : this(inputExceptionType, "")
        {
        }
 
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="inputExceptionType">Type of exception</param>
        /// <param name="inputMessage">Message of exception</param>
        public FormatTransfareException(ExceptionTypes inputExceptionType, string inputMessage)
        {
            exceptionType = inputExceptionType;
            message = inputMessage;
        }
        #endregion // end of Constructors and Destructors

        #region Methods

        /// <summary>
        /// To string function
        /// </summary>
        /// <returns>Message of exception</returns>
        public override string ToString()
        {
            // The message comes first so that Show puts the readable text at the top, with the
            // stack text after the looked-up separator.
            return message + ResourceBootstrap.LookupString(27280) + base.ToString();
        }
        
        /// <summary>
        /// Shows message of exception in message box
        /// </summary>
        public void Show()
        {
            // Blocks until the user closes the box, so it must only be called on the UI thread.
            MessageBox.Show(this.ToString());
        }
        #endregion // end of Methods
    }
}
