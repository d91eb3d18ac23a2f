/*
 * Keeps three parallel lists, ModelObjects, SourceParts and DisplayParts, in which the same index
 * refers to the same model object, and writes part values back to the model as user properties.
 * Sorting one part list sets the static ActiveSortColumn read by DataPart.CompareTo, then reorders
 * the other two lists to follow it by matching model identifier IDs. The save methods and
 * SyncPartReferences index SourceParts and DisplayParts by ModelObjects positions, so both must
 * hold at least as many entries as ModelObjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Dialog;
using CS_Model_Communication_Tool;
using System.Windows.Forms;

internal class ModelSynchronizer
{
	public List<IndexMap> IndexMappings;
	private Tekla.Structures.Model.Model model;
	public List<int> Identifiers;
	public List<ModelObject> ModelObjects;
	public List<DataPart> SourceParts, DisplayParts;

	public enum SortColumn { OrderNumber, Id, Assembly, PartAssembly, Name, Selection, ClassPart, BottomLevel, TopLevel, CogX, CogY, CogZ, Material, Reserved, Weight }

	public static SortColumn ActiveSortColumn;

	public class IndexMap
	{
		public int SourceIndex;
		public int TargetIndex;

		public IndexMap()
		{
			SourceIndex = 0;
			TargetIndex = -1;
		}

		public IndexMap(int sourceIndex)
		{
			SourceIndex = sourceIndex;
			TargetIndex = -1;
		}
	}

	public ModelSynchronizer(Tekla.Structures.Model.Model model)
	{
		IndexMappings = new List<IndexMap>();
		this.model = model;
		ModelObjects = new List<ModelObject>();
		Identifiers = new List<int>();
		SourceParts = new List<DataPart>();
		DisplayParts = new List<DataPart>();
	}

	/// <summary>
	/// Compares against the string form of each object's identifier ID and returns the first
	/// matching index, or -1 when nothing matches or the list is empty.
	/// </summary>
	public int FindIndexByIdentifier(string identifier)
	{
		for (int index = 0; index < ModelObjects.Count; index++)
			if (identifier == ModelObjects[index].Identifier.ID.ToString())
				return index;

		return -1;
	}

	/// <summary>
	/// Empties ModelObjects but leaves both part lists in place, and builds one mapping per source
	/// part. For example, three parts give source indexes 0, 1 and 2, each with TargetIndex -1.
	/// </summary>
	public void ResetMappings()
	{
		ModelObjects.Clear();
		IndexMappings.Clear();

		for (int index = 0; index < SourceParts.Count; index++)
			IndexMappings.Add(new IndexMap(index));
	}

	public bool SaveOrderNumbers(string propertyName)
	{
		bool success = true;

		for (int i = 0; i < ModelObjects.Count; i++)
		{
			// Grid objects are skipped. A failed property write sets the result to false and
			// leaves the display value unchanged, but the loop goes on, and CommitChanges is
			// called once after the loop.
			if (ModelObjects[i].GetType() != typeof(Tekla.Structures.Model.Grid))
			{
				if (!ModelObjects[i].SetUserProperty(propertyName, SourceParts[i].orderNumber.GetValueOrDefault()))
				{
					success = false;
					continue;
				}

				DisplayParts[i].orderNumber = SourceParts[i].orderNumber;
			}
		}

		model.CommitChanges();

		return success;
	}

	public bool SaveAssemblyProperty(string propertyName)
	{
		bool success = true;

		for (int i = 0; i < ModelObjects.Count; i++)
		{
			if (ModelObjects[i].GetType() != typeof(Grid))
				if (!ModelObjects[i].SetUserProperty(propertyName, SourceParts[i].assembly))
				{
					success = false;
					continue;
				}
		}

		model.CommitChanges();

		return success;
	}

	public bool SaveWeightProperty(string propertyName)
	{
		bool success = true;

		for (int i = 0; i < ModelObjects.Count; i++)
		{
			if (ModelObjects[i].GetType() != typeof(Tekla.Structures.Model.Grid))
			{
				if (!ModelObjects[i].SetUserProperty(propertyName, SourceParts[i].weight.GetValueOrDefault()))
				{
					success = false;
					continue;
				}

				DisplayParts[i].weight = SourceParts[i].weight;
			}
		}

		model.CommitChanges();

		return success;
	}

	private void SyncPartReferences()
	{
		for (int i = 0; i < ModelObjects.Count; i++)
		{
			SourceParts[i].part = ModelObjects[i];
			DisplayParts[i].part = ModelObjects[i];
		} 
	}

	public void SortParts(SortColumn sortColumn, SortOrder sortOrder)
	{
		// References are realigned first because the lists still share indexes at this point;
		// after sorting, RebuildDisplayList can only match entries through each part's model
		// object.
		SyncPartReferences();

		ActiveSortColumn = sortColumn;

		SourceParts.Sort();
		if (sortOrder == SortOrder.Descending)
			SourceParts.Reverse();

		RebuildDisplayList();

	}


	public void SortDisplayParts(SortColumn sortColumn, SortOrder sortOrder)
	{
		if (DisplayParts.Count <= 0)
			return;

		SyncPartReferences();

		ActiveSortColumn = sortColumn;

		DisplayParts.Sort();
		if (sortOrder == SortOrder.Descending)
			DisplayParts.Reverse();

		RebuildSourceList();
	}
	public void RebuildDisplayList()
	{
		List<DataPart> displayParts = new List<DataPart>(DisplayParts.Count);
		List<ModelObject> modelObjects = new List<ModelObject>(ModelObjects.Count);
		foreach (DataPart sourcePart in SourceParts)
		{
			// Each source part scans every model object, so the rebuild takes count-squared steps.
			// DisplayParts[i] is taken at the object's pre-sort index. A part whose ID matches no
			// object is dropped, and one matching several objects is added once per match.
			for (int i = 0; i < ModelObjects.Count; i++)
			{
				if (sourcePart.part.Identifier.ID == ModelObjects[i].Identifier.ID)
				{
					modelObjects.Add(ModelObjects[i]);
					displayParts.Add(DisplayParts[i]);
				}
			}
		}

		ModelObjects = modelObjects;
		DisplayParts = displayParts;
	}
	public void RebuildSourceList()
	{
		List<DataPart> sourceParts = new List<DataPart>(SourceParts.Count);
		List<ModelObject> modelObjects = new List<ModelObject>(ModelObjects.Count);
		foreach (DataPart displayPart in DisplayParts)
		{
			for (int i = 0; i < ModelObjects.Count; i++)
			{
				if (displayPart.part.Identifier.ID == ModelObjects[i].Identifier.ID)
				{
					modelObjects.Add(ModelObjects[i]);
					sourceParts.Add(SourceParts[i]);
				}
			}
		}

		ModelObjects = modelObjects;
		SourceParts = sourceParts;
	}
}
