// Part of the stand-in for the CAD host's API: the model (the in-memory store is in ModelStore).
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Model
    {
        /// <summary>True when MODEL_FOLDER names a folder with a model.xml.</summary>
        public bool GetConnectionStatus()
        {
            return ModelStore.Connected;
        }

        public ModelInfo GetInfo()
        {
            if (!ModelStore.Connected) return new ModelInfo();
            return new ModelInfo { ModelPath = ModelStore.Folder, ModelName = ModelStore.ModelName };
        }

        /// <summary>Writes the store back to model.xml.</summary>
        public bool CommitChanges()
        {
            return ModelStore.Save();
        }

        /// <summary>The stored phases, in the order of the file.</summary>
        public PhaseCollection GetPhases()
        {
            return new PhaseCollection(ModelStore.Objects.Where(e => (string)e.Attribute("type") == "Phase").Select(e => (Phase)ObjectXml.Load(e)));
        }

        /// <summary>The stored project properties (the first ProjectInfo object of the file); empty ones when there are none.</summary>
        public ProjectInfo GetProjectInfo()
        {
            var element = ModelStore.Objects.FirstOrDefault(e => (string)e.Attribute("type") == "ProjectInfo");
            return element == null ? new ProjectInfo() : (ProjectInfo)ObjectXml.Load(element);
        }

        public WorkPlaneHandler GetWorkPlaneHandler()
        {
            return new WorkPlaneHandler();
        }

        public ModelObjectSelector GetModelObjectSelector()
        {
            return new ModelObjectSelector();
        }

        /// <summary>The id of the stored object with that guid; an invalid identifier when there is none.</summary>
        public Identifier GetIdentifierByGUID(string guid)
        {
            System.Guid parsed;
            if (!System.Guid.TryParse(guid, out parsed)) return new Identifier();
            var element = ModelStore.Find(new Identifier(parsed));
            return element == null ? new Identifier() : ModelStore.IdentifierOf(element);
        }

        /// <summary>The guid of the stored object with the id; empty when there is none.</summary>
        public string GetGUIDByIdentifier(Identifier identifier)
        {
            var element = ModelStore.Find(identifier);
            return element == null ? string.Empty : ModelStore.IdentifierOf(element).GUID.ToString();
        }

        /// <summary>The stored object with the id, read into the current work plane; null when there is none.</summary>
        public ModelObject SelectModelObject(Identifier identifier)
        {
            var element = ModelStore.Find(identifier);
            return element == null ? null : ObjectXml.Load(element);
        }
    }
}
