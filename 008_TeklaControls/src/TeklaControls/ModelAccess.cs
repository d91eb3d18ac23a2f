using Tekla.Structures.Model;


namespace TeklaControls
{
    public class ModelAccess
    {
        private static Model _Model;

        // returns connection status
        private static bool IsConnectedToModel
        {
            get
            {
                bool model_connection_status = false;
                ConnectToModel(out model_connection_status);

                return model_connection_status;
            }
        }

        // returns instance of model
        public static Model ConnectToModel()
        {
            bool model_connection_status = false;
            return ConnectToModel(out model_connection_status);
        }

        // returns connection status and instance of model
        public static bool ConnectToModel(out Model model)
        {
            bool model_connection_status = false;
            ConnectToModel(out model_connection_status);

            model = _Model;

            return model_connection_status;
        }

        // returns instance of model if connected
        public static Model ConnectToModel(out bool ConnectedToModel)
        {
            ConnectedToModel = false;

            // create model instance if not created
            if (_Model == null)
            {
                try
                {
                    // If construction throws, _Model stays null and null is returned.
                    _Model = new Model();
                }
                catch
                {
                    ConnectedToModel = false;
                    return _Model;
                }
            }

            // check connection status is TRUE
            if (!_Model.GetConnectionStatus())
            {
                ConnectedToModel = false;
            }
            else
            {
                // check model has name
                if (_Model.GetInfo().ModelName == "")
                {
                    ConnectedToModel = false;
                }
                else
                {
                    ConnectedToModel = true;
                }
            }

            return _Model;
        }

    }

}
