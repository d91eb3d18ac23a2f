/*
 * Caches, per selection filter name, the IDs of the model parts that the filter selects, building
 * each record through CacheBase's CreateNewRecord hook. One shared instance exists, bound to the
 * Model passed on the first GetInstance call.
 */
using System;
using System.Collections;
using Tekla.Structures.Model;

namespace DrawTools.Core
{
    public class ModelObjectSelectionFilterCache : CacheBase
    {
        private Model _model;
        private static ModelObjectSelectionFilterCache Instance;

        /// <summary>
        /// Later calls return the existing instance and ignore their model argument.
        /// </summary>
        public static ModelObjectSelectionFilterCache GetInstance(Model model)
        {
            if (Instance == null)
            {
                Instance = new ModelObjectSelectionFilterCache(model);
            }
            return Instance;
        }

        private ModelObjectSelectionFilterCache(Model model)
        {
            _model = model;
            dataType = 1;

        }

        /// <summary>
        /// Runs the named filter and collects the integer IDs of the Part objects it returns; other
        /// object types are skipped. With no model the list is empty. On any exception the message
        /// is logged and the IDs gathered so far are returned.
        /// </summary>
        protected override ArrayList CreateNewRecord(string requestString)
        {
            ArrayList arr = new ArrayList();
            try
            {
                if (_model != null)
                {
                    ModelObjectSelector sel = _model.GetModelObjectSelector();
                    ModelObjectEnumerator enumerator = sel.GetObjectsByFilterName(requestString);
                    enumerator.SelectInstances = false;
                    while (enumerator.MoveNext())
                    {
                        
                        Part clone = enumerator.Current as Part;
                        if (null == clone)
                            continue;
                        arr.Add(clone.Identifier.ID);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance().AddException("The objects for the given selection filter - <" + requestString + ">  - ( " + ex.Message, LogItemInformationType.NOTHING);
            }
            return arr;
        }

        protected override string GetWarningText(string requestString)
        {
            // Names the filter and points the user to the log file for details.
            return "The objects for the given selection filter - <" + requestString + "> - don't exists. See the log file for more information";
        }
    }
}
