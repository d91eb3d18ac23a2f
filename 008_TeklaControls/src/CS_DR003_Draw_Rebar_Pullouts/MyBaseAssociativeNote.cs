using System.Collections.Generic;

using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

namespace CS_DR003_Draw_Rebar_Pullouts
{
	/// <summary>
	/// Base of the associative notes: the form and manager they work through, the notes found
	/// before a run, and the insertion of one note of a rebar.
	/// </summary>
	public class MyBaseAssociativeNote
	{
		private MainForm m_mainForm;
		private TSManager m_tsmanager;

		// Notes present in the active drawing and in the view being handled before any insertion
		private List<Mark> allInitialDrawingNotesList;
		private List<Mark> allInitialViewNotesList;

		public MainForm MainForm
		{
			get { return m_mainForm; }
		}

		public TSManager TSManager
		{
			get { return m_tsmanager; }
		}

		public List<Mark> AllInitialDrawingNotes
		{
			get { return allInitialDrawingNotesList; }
			set { allInitialDrawingNotesList = value; }
		}

		public List<Mark> AllInitialViewNotes
		{
			get { return allInitialViewNotesList; }
			set { allInitialViewNotesList = value; }
		}

		public MyBaseAssociativeNote(MainForm mainForm, TSManager tsManager)
		{
			m_mainForm = mainForm;
			m_tsmanager = tsManager;
			allInitialDrawingNotesList = new List<Mark>();
			allInitialViewNotesList = new List<Mark>();
		}

		/// <summary>
		/// Inserts a note of the rebar with the given note settings at the view's centre (callers
		/// place it afterwards); null when the insert fails.
		/// </summary>
		public Mark InsertNoteMark(View view, ReinforcementBase rebar, string noteConfiguration)
		{
			Mark note = new Mark(rebar);
			note.Attributes.Content.Clear();
			note.Attributes.LoadAttributes(noteConfiguration);
			note.Placing = new PointPlacing();
			note.InsertionPoint = view.RestrictionBox.GetCenterPoint();

			if (!note.Insert())
				return null;

			return note;
		}
	}
}
