/*
 * Trims each pipe's slabs to those spanning the top slab layer, then joins a pipe's segments where
 * it changes level and attaches the resulting parts to their slab. ProcessPipeSlabs reads slab
 * solids in the global plane and restores the user's plane afterwards. BuildConnections turns each
 * group of LevelChange records into one Connections record, and ProcessPipePairs compares
 * consecutive segments' plan directions to choose a splice or a curve for each pair.
 * ApplyResultMode then applies every Connections record as slab assembly members or shop welds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Plugins;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;

namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs : PluginBase
    {
        private void ProcessPipeSlabs(ref List<Pipes> pipes)
        {
            // The current plane is saved here so it can be restored at the end; the level
            // comparisons below need global Z.
            TransformationPlane currentPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            TransformationPlane globalPlane = new TransformationPlane();
            bool planeSet = model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);
            bool slabsRemoved = false;
            for (int i = 0; i < pipes.Count; i++) {
                Pipes pipe = pipes[i];
                List<double> minimums = new List<double>();
                List<double> maximums = new List<double>();
                for (int j = 0; j < pipe.slabs.Count; j++) {
                    Part slab = pipe.slabs[j] as Part;
                    // Select refreshes the slab from the model before its solid is read.
                    slab.Select();
                    Solid solid = slab.GetSolid();
                    minimums.Add(solid.MinimumPoint.Z);
                    maximums.Add(solid.MaximumPoint.Z);
                }
                // Example: maxima [3000, 3200, 3200] and minima [2800, 3000, 2950] give topLevel
                // 3200 and bottomLevel 2950, so only the third slab is kept. With no slabs both
                // levels stay 0.
                double topLevel = 0;
                if (maximums.Count != 0) {
                    topLevel = maximums[0];
                }
                double bottomLevel = 0;
                // Despite its name, this raises topLevel to the largest slab maximum.
                UpdateMinimumLevel(maximums, ref topLevel);
                if (minimums.Count != 0) {
                    // The search starts from topLevel so that any qualifying slab minimum can only
                    // lower it.
                    bottomLevel = topLevel;
                }
                // Lowers bottomLevel to the smallest minimum among slabs whose top equals
                // topLevel.
                UpdateMaximumLevel(minimums, ref bottomLevel, topLevel, maximums);
                FilterSlabsByLevel(ref pipe, maximums, minimums, topLevel, bottomLevel, ref slabsRemoved);
            }
            // One message covers every pipe that lost slabs, shown only after all pipes are
            // processed.
            if (slabsRemoved) {
                MessageBox.Show(StringResolver.LookupString(7614));
            }
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentPlane);
        }
        private void FilterSlabsByLevel(ref Pipes pipe, List<double> maximums, List<double> minimums, double topLevel, double bottomLevel, ref bool slabsRemoved)
        {
            ArrayList keptSlabs = new ArrayList();
            for (int i = 0; i < pipe.slabs.Count; i++) {
                Part slab = pipe.slabs[i] as Part;
                Solid solid = slab.GetSolid();
                // A slab survives only if its top matches the highest top and its bottom matches
                // the lowest bottom of those top slabs; maximums and minimums are indexed in the
                // same order as pipe.slabs.
                bool onTopLevel = pelnovel.Compare.EQ(maximums[i], topLevel);
                if (onTopLevel) {
                    if (pelnovel.Compare.EQ(minimums[i], bottomLevel)) {
                        keptSlabs.Add(slab);
                    }
                }
            }
            // Any change in count means at least one slab was dropped; the flag is only ever set
            // to true, never reset.
            if (keptSlabs.Count != pipe.slabs.Count) {
                slabsRemoved = true;
            }
            pipe.slabs.Clear();
            pipe.slabs.AddRange(keptSlabs);
        }
        private void UpdateMaximumLevel(List<double> minimums, ref double level, double topLevel, List<double> maximums)
        {
            for (int i = 0; i < minimums.Count; i++) {
                double minimum = minimums[i];
                // This uses exact equality, while FilterSlabsByLevel matches with
                // pelnovel.Compare.EQ.
                if (maximums[i] == topLevel) {
                    if (level > minimum) {
                        level = minimum;
                    }
                }
            }
        }
        private void UpdateMinimumLevel(List<double> levels, ref double level)
        {
            for (int i = 0; i < levels.Count; i++) {
                double value = levels[i];
                if (level < value) {
                    level = value;
                }
            }
        }
        private bool AllPipesWithoutSlabs(List<Pipes> pipes)
        {
            // An empty pipe list counts as having no slabs and returns true.
            bool result = true;
            for (int i = 0; i < pipes.Count; i++) {
                Pipes pipe = pipes[i];
                if (pipe.slabs.Count != 0) {
                    result = false;
                    break;
                }
            }
            return result;
        }
        private void ApplyResultMode(ArrayList connections)
        {
            // Values other than 0, 1 and 2 leave the model unchanged.
            switch (pluginData.resultTubesToSlabs) {
                case 0:
                    AddPartAssembliesToSlab(connections);
                    break;
                case 1:
                    AddPartsToSlabAssembly(connections);
                    break;
                case 2:
                    CreateConnectionWelds(connections);
                    break;
            }
        }
        private void AddPartsToSlabAssembly(ArrayList connections)
        {
            for (int i = 0; i < connections.Count; i++) {
                Connections connection = connections[i] as Connections;
                Assembly slabAssembly = connection.slab.GetAssembly();
                for (int j = 0; j < connection.partsForConnection.Count; j++) {
                    Part part = connection.partsForConnection[j] as Part;
                    slabAssembly.Add(part);
                }
                // Modify is called once per connection, after all its parts have been added to the
                // slab assembly.
                slabAssembly.Modify();
            }
        }
        private void AddPartAssembliesToSlab(ArrayList connections)
        {
            for (int i = 0; i < connections.Count; i++) {
                Connections connection = connections[i] as Connections;
                Assembly slabAssembly = connection.slab.GetAssembly();
                for (int j = 0; j < connection.partsForConnection.Count; j++) {
                    Part part = connection.partsForConnection[j] as Part;
                    // Here the part's whole assembly is nested under the slab assembly, instead of
                    // the single part.
                    Assembly partAssembly = part.GetAssembly();
                    slabAssembly.Add(partAssembly);
                }
                slabAssembly.Modify();
            }
        }
        private void CreateConnectionWelds(ArrayList connections)
        {
            for (int i = 0; i < connections.Count; i++) {
                Connections connection = connections[i] as Connections;
                for (int j = 0; j < connection.partsForConnection.Count; j++) {
                    // A new shop weld is built for each part, so each slab–part pair gets its own
                    // weld.
                    Weld weld = new Weld();
                    weld.ShopWeld = true;
                    pelnovel.Connection.CreateWeld(connection.slab, connection.partsForConnection[j] as Part, weld);
                }
            }
        }
        private void BuildConnections(ref ArrayList pipeGroups, ref ArrayList connections)
        {
            for (int i = 0; i < pipeGroups.Count; i++) {
                ArrayList levelChanges = pipeGroups[i] as ArrayList;
                Connections connection = new Connections();
                // Each group must hold at least one LevelChange, because its first element is read
                // unconditionally; that element's slab becomes the connection's slab.
                LevelChange first = levelChanges[0] as LevelChange;
                connection.slab = first.slab;
                if (levelChanges.Count > 1) {
                    ProcessPipePairs(ref levelChanges, i, pipeGroups.Count - 1, ref connection);
                } else if (levelChanges.Count == 1) {
                    // A single segment has no pair to join, so its cut pipe is attached as it is.
                    connection.partsForConnection.Add(first.cuttedPipe);
                }
                connections.Add(connection);
            }
        }
        private void ProcessPipePairs(ref ArrayList levelChanges, int groupIndex, int lastGroupIndex, ref Connections connection)
        {
            ArrayList curvesConfig = new ArrayList();
            ArrayList splicesConfig = new ArrayList();
            // Config files are read only when the mode value is 1, which is the same value that
            // selects ApplyListConnections.
            if (pluginData.curvesPicCB == 1) {
                string curvesFile = pluginData.curvesBrowse;
                ReadConfigFile(ref curvesConfig, curvesFile);
            }
            if (pluginData.splicesPicCB == 1) {
                string splicesFile = pluginData.splicesBrowse;
                ReadConfigFile(ref splicesConfig, splicesFile);
            }
            // Adjacent segments are handled as pairs: with n segments there are n-1 joints.
            for (int i = 0; i < levelChanges.Count - 1; i++) {
                Point firstEnd = new Point();
                Point firstStart = new Point();
                Point secondStart = new Point();
                Point secondEnd = new Point();
                LevelChange first = levelChanges[i] as LevelChange;
                LevelChange second = levelChanges[i + 1] as LevelChange;
                first.cuttedPipe.Select();
                second.cuttedPipe.Select();
                GetBeamEndPoints(first.cuttedPipe, ref firstStart, ref firstEnd, first.reverse);
                GetBeamEndPoints(second.cuttedPipe, ref secondStart, ref secondEnd, second.reverse);
                double angle = 0;
                // The first pipe's points are passed end-first, so its vector points back toward
                // its start. Example: segments (0,0)→(1000,0) and (1000,0)→(2000,0) give vectors
                // (-1000,0) and (1000,0), so the angle is 180 and a splice is used; a second
                // segment running to (1000,1000) gives 90 and takes the curve branch.
                CalculateAngleBetweenLines(firstEnd, firstStart, secondStart, secondEnd, ref angle);
                if (pelnovel.Compare.EQ(angle, 180)) {
                    int splicesType = pluginData.splicesPicCB;
                    // The splice settings go through pelnovel.Input.Def with fallback values
                    // before they are used.
                    pelnovel.Input.Def(ref pluginData.splicesConf, DefaultString);
                    string splicesConf = pluginData.splicesConf;
                    pelnovel.Input.Def(ref pluginData.splicesValue, 0.0);
                    double splicesValue = pluginData.splicesValue;
                    string splicesName = pluginData.splicesNameCpp;
                    int splicesDirection = pluginData.splicesCB;
                    ApplyConnectionType(first, second, splicesConfig, splicesType, splicesConf, splicesValue, splicesName, splicesDirection, ref connection);
                    // Without this continue, a 180° joint would also pass the non-zero test below
                    // and get a curve as well.
                    continue;
                }
                // A 0° angle means the second segment runs back along the first, and no connection
                // is created for it.
                if (pelnovel.Compare.NE(angle, 0)) {
                    pelnovel.Input.Def(ref pluginData.curvesValue, pelnovel.Constants.DEF);
                    pelnovel.Input.Def(ref pluginData.curvesConf, DefaultString);
                    pelnovel.Input.Def(ref pluginData.curvesCB, 0);
                    string curvesConf = pluginData.curvesConf;
                    string curvesName = pluginData.curvesNameCpp;
                    int curvesDirection = pluginData.curvesCB;
                    double curvesValue = pluginData.curvesValue;
                    int curvesType = pluginData.curvesPicCB;
                    DispatchConnectionType(first, second, curvesConfig, angle, curvesConf, curvesName, curvesDirection, curvesValue, curvesType, ref connection);
                }
            }
        }
        private void CalculateAngleBetweenLines(Point firstStart, Point firstEnd, Point secondStart, Point secondEnd, ref double angle)
        {
            // Zeroing Z measures the angle in plan only, so a vertical step between levels has no
            // effect on it.
            firstStart.Z = 0;
            firstEnd.Z = 0;
            secondStart.Z = 0;
            secondEnd.Z = 0;
            Vector firstDirection = new Vector(firstEnd - firstStart);
            Vector secondDirection = new Vector(secondEnd - secondStart);
            double radians = firstDirection.GetAngleBetween(secondDirection);
            // The angle from GetAngleBetween is converted from radians to degrees, giving a value
            // from 0 to 180.
            angle = radians * 180 / Math.PI;
        }
        private void ApplyConnectionType(LevelChange first, LevelChange second, ArrayList config, int type, string conf, double value, string name, int direction, ref Connections connection)
        {
            // Type values outside 1–4 create no connection for the pair.
            switch (type) {
                case 1:
                    ApplyListConnections(first, second, config, ref connection);
                    break;
                case 2:
                    CreateConnectionWithAttributes(first, second, name, conf, direction, ref connection);
                    break;
                case 3:
                    ConnectPartsByThickness(first, second, value, ref connection);
                    break;
                case 4:
                    CreateConnection(first, second, conf, direction, ref connection);
                    break;
            }
        }
    }
}
