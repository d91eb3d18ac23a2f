/*
 * Splits one assembly into frame and panel part lists by part name. The constructor takes the
 * secondaries and the main part, tests each Part's upper-cased name against five name lists, and
 * wraps the matches as MarkFramePart or MarkPanelPart. A part whose name is in several lists is
 * added to each of them. Outer frames are then ordered by polar comparison of their centres and
 * inner frames by centre X, while the panel lists keep assembly order.
 */
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;

namespace CS_Matrix_Kozijn_Export_Import_DRABERIA
{
    public class MarkObject
    {
        public List<MarkFramePart> outerFrame { get; protected set; }
        public List<MarkFramePart> innerFrame { get; protected set; }
        public List<MarkPanelPart> window { get; protected set; }
        public List<MarkPanelPart> door { get; protected set; }
        public List<MarkPanelPart> panel { get; protected set; }
        public Assembly assembly { get; protected set; }

        public MarkObject(Assembly windowAssembly, List<string> outerFrameNames, List<string> innerFrameNames, List<string> windowNames, List<string> doorNames, List<string> panelNames)
        {
            assembly = windowAssembly;

            outerFrame = new List<MarkFramePart>();
            innerFrame = new List<MarkFramePart>();
            window = new List<MarkPanelPart>();
            door = new List<MarkPanelPart>();
            panel = new List<MarkPanelPart>();

            // The main part is appended last, and objects that are not a Part are skipped.
            ArrayList assemblyPartsList = windowAssembly.GetSecondaries();
            assemblyPartsList.Add(windowAssembly.GetMainPart());

            foreach (ModelObject modelObject in assemblyPartsList)
                if (modelObject is Part)
                {
                    Part currentPart = (Part)modelObject;
                    AddToLists(currentPart, outerFrameNames, outerFrame);
                    AddToLists(currentPart, innerFrameNames, innerFrame);
                    AddToLists(currentPart, windowNames, window);
                    AddToLists(currentPart, doorNames, door);
                    AddToLists(currentPart, panelNames, panel);
                }

            outerFrame.Sort(new MarkPartAnticlockwiseSorter());
            innerFrame.Sort(new MarkPartSorterByX());
        }

        /// <summary>
        /// Names are upper-cased before a case-sensitive Contains, so the lists must hold
        /// upper-case names to match.
        /// </summary>
        private void AddToLists(Part currentPart, List<string> partNameList, List<MarkFramePart> partFrameList)
        { if (partNameList.Contains(currentPart.Name.ToUpper())) partFrameList.Add(new MarkFramePart(currentPart)); }

        /// <summary>
        /// This overload builds MarkPanelPart, which also computes the panel's outline points.
        /// </summary>
        private void AddToLists(Part currentPart, List<string> partNameList, List<MarkPanelPart> partFrameList)
        { if (partNameList.Contains(currentPart.Name.ToUpper())) partFrameList.Add(new MarkPanelPart(currentPart)); }
    }
}
