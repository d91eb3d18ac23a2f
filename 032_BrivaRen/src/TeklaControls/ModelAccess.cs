namespace TeklaControls
{
    /// <summary>
    /// ModelAccess class<br /> 
    /// This class provides methods for Connecting to the Tekla Structures model and instantiating a Tekla Structures Model object.<br /> 
    /// This class ensures only one Tekla Structures Model object will be instantiated for an application.
    /// </summary>
    public class ModelAccess
    {
        /// <summary>
        /// The shared model instance
        /// </summary>
        private static Tekla.Structures.Model.Model currentModel;


        /// <summary>
        /// Tests if the connection to the Tekla Structures Model can be established
        /// </summary>
        private static bool isCurrentlyConnectedToModel
        {
            // Evaluating this property runs a full connection attempt every time.
            get
            {
                bool connectedToModel = false;
                ConnectToModel(out connectedToModel);
                return connectedToModel;
            }
        }

        /// <summary>
        /// Connects to the Tekla Structures Model<br /> 
        /// <example> This sample shows how to use the ConnectToModel overloaded method
        /// <code>
        ///Model model = ModelAccess.ConnectToModel();
        /// </code>
        /// </example>
        /// </summary>
        /// <returns>the model instance</returns>
        public static Tekla.Structures.Model.Model ConnectToModel()
        {
            // Returns the shared model instance whether or not the connection succeeded. The
            // connection flag is discarded.
            bool connectedToModel = false;
            return ConnectToModel(out connectedToModel);
        }

        /// <summary>
        /// Method to test if the connection to the Tekla Structures Model can be established<br /> 
        /// This method also instantiates the Tekla Structures Model<br /> 
        /// <example> This sample shows how to use the ConnectToModel overloaded method
        /// <code>
        ///Model model;<br />
        ///bool connectedToModel = ModelAccess.ConnectToModel(out model);
        /// </code>
        /// </example>
        /// </summary>
        public static bool ConnectToModel(out Tekla.Structures.Model.Model model)
        {
            bool connectedToModel = false;
            ConnectToModel(out connectedToModel);
            // The out parameter receives the shared instance, so every caller works on the same
            // Model object.
            model = currentModel;
            return connectedToModel;
        }

        /// <summary>
        /// Method to test if the connection to the Tekla Structures Model can be established<br /> 
        /// This method also instantiates the Tekla Structures Model<br /> 
        /// <example> This sample shows how to use the ConnectToModel overloaded method
        /// <code>
        ///bool connectedToModel;<br />
        ///Model model = ModelAccess.ConnectToModel(out connectedToModel);
        ///<br />
        ///if(connectedToModel) model.doSomething();<br />
        /// </code>
        /// </example>
        /// </summary>
        public static Tekla.Structures.Model.Model ConnectToModel(out bool ConnectedToModel)
        {
            // The loop body runs at most once: every path ends in break. It is used only to jump
            // out early.
            ConnectedToModel = false;
            while (true)
            {
                // The Model object is created once and reused across calls. When construction
                // throws, the flag stays false.
                if (currentModel == null)
                {
                    try
                    {
                        currentModel = new Tekla.Structures.Model.Model();
                    }
                    catch
                    {
                        ConnectedToModel = false;
                        break;
                    }
                }

                bool connectionStatus = currentModel.GetConnectionStatus();
                if (connectionStatus)
                {
                    // A connection to Tekla Structures with an empty model name counts as not
                    // connected, i.e. no model is open.
                    if (currentModel.GetInfo().ModelName == "")
                    {
                        ConnectedToModel = false;
                        break;
                    }
                    else
                    {
                        ConnectedToModel = true;
                        break;
                    }
                }

                break;
            }

            return currentModel;
        }

    }
}
