/// <summary>
/// Builds a tree of plates joined to one model part by welds or boolean additions and lays the tree
/// out flat. The public constructor walks outward breadth-first with a shared visited list and
/// queue. It makes a child node for each connected plate-like part and records cutters, boolean
/// operands and bolts on each node. Plate stays null until RebuildPlate, which also sets the
/// thickness used as the matching tolerance, so RebuildPlate must run first. The later passes
/// recurse from the root: FinalizeModel rotates each child into its parent's plane, BuildClusters
/// merges contours into flat outlines, and NumberSegments numbers the fold positions.
/// </summary>
class PlateAssembly
{
    /// <summary>
    /// Each constructor post-increments this counter to get its Id. The counter is static, so Ids
    /// keep rising across every tree built in the process. Within this class it is set to zero only
    /// by the static constructor.
    /// </summary>
    public static int InstanceCounter;
    /// <summary>
    /// Percentage threshold used by GetOverlapArea. An overlap smaller than this percent of both
    /// polygons' areas is reported as zero overlap.
    /// </summary>
    public static readonly double MinimumAreaRatio;
    /// <summary>
    /// Factor between model coordinates and Clipper integer coordinates. Doubles are multiplied by
    /// it and rounded to long, and cut polygons are divided by it on the way back. With 100000, a
    /// coordinate of 12.345 becomes 1234500.
    /// </summary>
    public static readonly double ClipperScale;
    /// <summary>
    /// Signed fold angle to the parent plate in radians. UnfoldOnto sets it and ApplyJoints passes
    /// it to the weld.
    /// </summary>
    double angle;
    UnfoldSettings settings;
    /// <summary>
    /// Holds one entry per contour point of this node, together with that point's Z.
    /// CollectSegmentInputs fills it, and NumberSegments or CollectSegments group the entries into
    /// PlateBeamPoint segments.
    /// </summary>
    System.Collections.Generic.List<PlateBeamPoint.SegmentInput> segmentInputs;
    /// <summary>
    /// A fresh object of the same runtime type as the input part that carries the input's Id.
    /// Select loads it from the model, and RebuildPlate uses it as the source for Plate.
    /// </summary>
    Tekla.Structures.Model.Part sourcePart;
    /// <summary>
    /// Plate thickness as read in NormalizePlate. It is zero until then. Half of it is the distance
    /// tolerance for every point-matching step in this class.
    /// </summary>
    double thickness;
    /// <summary>
    /// Beams made at fold edges by UnfoldOnto. CreateClusterPlates welds each of them to, or
    /// assembles each of them with, the cluster plate that contains this node.
    /// </summary>
    System.Collections.Generic.List<BeamBuilder> createdBeams;
    Tekla.Structures.Model.ContourPlate plate;
    System.Collections.Generic.List<PlateAssembly> children;
    System.Collections.Generic.List<PlateAssembly.BooleanOperand> booleanOperands;
    int id;
    /// <summary>
    /// Parts that act as cutters for this node, keyed by part Id. Adding an Id that is already
    /// present throws; in CollectConnectedParts the per-item catch absorbs that.
    /// </summary>
    System.Collections.Generic.Dictionary<int, PlateCutter> externalParts;
    PlateAssembly parent;
    /// <summary>
    /// Cluster plates created from this node's contour, added by CreateClusterPlates and handed to
    /// PlateBeamPoint when segments are built.
    /// </summary>
    System.Collections.Generic.List<Tekla.Structures.Model.ContourPlate> derivedPlates;
    System.Collections.Generic.List<Tekla.Structures.Model.BoltGroup> boltGroups;

    public Tekla.Structures.Model.ContourPlate Plate
    {
        get
        {
            return plate;
        }
        protected set
        {
            plate = value;
        }
    }

    public System.Collections.Generic.List<PlateAssembly> Children
    {
        get
        {
            return children;
        }
        protected set
        {
            children = value;
        }
    }

    public System.Collections.Generic.List<PlateAssembly.BooleanOperand> BooleanOperands
    {
        get
        {
            return booleanOperands;
        }
        protected set
        {
            booleanOperands = value;
        }
    }

    public int Id
    {
        get
        {
            return id;
        }
        protected set
        {
            id = value;
        }
    }

    public System.Collections.Generic.Dictionary<int, PlateCutter> ExternalParts
    {
        get
        {
            return externalParts;
        }
        protected set
        {
            externalParts = value;
        }
    }

    public PlateAssembly Parent
    {
        get
        {
            return parent;
        }
        protected set
        {
            parent = value;
        }
    }

    public System.Collections.Generic.List<Tekla.Structures.Model.ContourPlate> DerivedPlates
    {
        get
        {
            return derivedPlates;
        }
        protected set
        {
            derivedPlates = value;
        }
    }

    public System.Collections.Generic.List<Tekla.Structures.Model.BoltGroup> BoltGroups
    {
        get
        {
            return boltGroups;
        }
        protected set
        {
            boltGroups = value;
        }
    }

    /// <summary>
    /// Root constructor: builds the whole tree. Child nodes are made through the protected
    /// constructor, and this constructor drives their neighbour collection through the queue. A
    /// part whose type or report value fails the checks below gets no sourcePart.
    /// </summary>
    public PlateAssembly(Tekla.Structures.Model.Part part, UnfoldSettings settings, System.Collections.Generic.Dictionary<int, Tekla.Structures.Model.Part> candidates)
    {
        // Post-increment, so the first node ever built gets Id 0, the next gets 1, and so on.
        this.Id = InstanceCounter++;
        this.settings = settings;
        this.Parent = null;
        this.angle = 0.0;
        this.segmentInputs = new System.Collections.Generic.List<PlateBeamPoint.SegmentInput>();
        this.thickness = 0.0;
        this.ExternalParts = new System.Collections.Generic.Dictionary<int, PlateCutter>();
        this.createdBeams = new System.Collections.Generic.List<BeamBuilder>();
        this.DerivedPlates = new System.Collections.Generic.List<Tekla.Structures.Model.ContourPlate>();
        this.BoltGroups = new System.Collections.Generic.List<Tekla.Structures.Model.BoltGroup>();
        this.Children = new System.Collections.Generic.List<PlateAssembly>();
        this.BooleanOperands = new System.Collections.Generic.List<PlateAssembly.BooleanOperand>();
        string partType = "";
        // The value is read from settings.SelectedObject, not from part, so the same value gates
        // whichever part is passed in.
        this.settings.SelectedObject.GetReportProperty(LocalStrings.ban(31096), ref partType);
        // Exact runtime-type comparison, so derived part types do not match either branch.
        if (part.GetType() == typeof(Tekla.Structures.Model.Beam) && partType == LocalStrings.ban(31085))
        {
            this.sourcePart = new Tekla.Structures.Model.Beam();
        }
        else if (part.GetType() == typeof(Tekla.Structures.Model.ContourPlate) && partType == LocalStrings.ban(31085))
        {
            this.sourcePart = new Tekla.Structures.Model.ContourPlate();
            Tekla.Structures.Model.ContourPlate contourPlate = part as Tekla.Structures.Model.ContourPlate;
            // A contour with fewer than three points encloses no area. The exception reports the
            // part Id and this node's Id.
            if (contourPlate.Contour.ContourPoints.Count < 3)
            {
                throw new PlateAssembly.PlateBuildException(LocalStrings.ban(31132), contourPlate.Identifier.ID, this.Id);
            }
        }

        // Only the Id is copied. Select then reads the part's full data from the model into the
        // new object.
        this.sourcePart.Identifier.ID = part.Identifier.ID;
        this.sourcePart.Select();
        System.Collections.Generic.List<int> visited = new System.Collections.Generic.List<int>();
        // Seeding the list with the root's Id keeps welds that point back to the root from
        // creating a child for it.
        visited.Add(this.sourcePart.Identifier.ID);
        System.Collections.Generic.Queue<PlateAssembly> queue = new System.Collections.Generic.Queue<PlateAssembly>();
        // Breadth-first walk. The root enqueues its direct neighbours, and each dequeued child
        // enqueues its own. visited is shared, so a part already reached through a weld is skipped
        // when another weld leads to it.
        this.CollectConnectedParts(ref visited, ref queue);
        while (queue.Count > 0)
            queue.Dequeue().CollectConnectedParts(ref visited, ref queue);
        // Runs after the walk because it recurses through Children, and those are complete only
        // once the queue is empty.
        this.CollectNearbyParts(candidates);
    }

    /// <summary>
    /// Child constructor. It shares the parent's settings object, skips the report-value check and
    /// does not walk neighbours; the root constructor's queue calls CollectConnectedParts on it
    /// later.
    /// </summary>
    protected PlateAssembly(Tekla.Structures.Model.Part part, PlateAssembly parentAssembly)
    {
        this.Id = InstanceCounter++;
        this.settings = parentAssembly.settings;
        this.Parent = parentAssembly;
        this.angle = 0.0;
        this.segmentInputs = new System.Collections.Generic.List<PlateBeamPoint.SegmentInput>();
        this.thickness = 0.0;
        this.ExternalParts = new System.Collections.Generic.Dictionary<int, PlateCutter>();
        this.createdBeams = new System.Collections.Generic.List<BeamBuilder>();
        this.DerivedPlates = new System.Collections.Generic.List<Tekla.Structures.Model.ContourPlate>();
        this.BoltGroups = new System.Collections.Generic.List<Tekla.Structures.Model.BoltGroup>();
        this.Children = new System.Collections.Generic.List<PlateAssembly>();
        this.BooleanOperands = new System.Collections.Generic.List<PlateAssembly.BooleanOperand>();
        // Any part that is not exactly a Beam is treated as a contour plate here.
        if (part.GetType() == typeof(Tekla.Structures.Model.Beam))
        {
            this.sourcePart = new Tekla.Structures.Model.Beam();
        }
        else
        {
            this.sourcePart = new Tekla.Structures.Model.ContourPlate();
            Tekla.Structures.Model.ContourPlate contourPlate = part as Tekla.Structures.Model.ContourPlate;
            if (contourPlate.Contour.ContourPoints.Count < 3)
            {
                throw new PlateAssembly.PlateBuildException(LocalStrings.ban(31132), contourPlate.Identifier.ID, this.Id);
            }
        }

        this.sourcePart.Identifier.ID = part.Identifier.ID;
        this.sourcePart.Select();
    }

    public void ReservedHook()
    {
    }

    public void ReservedHookWithValue(double value)
    {
    }

    /// <summary>
    /// Turns the tree into flat outlines. Each node's contour is copied into a PlateCluster, and
    /// each child's cluster is joined into the root's when TryMergeClusters succeeds. The resulting
    /// list holds the unmerged children's clusters, each followed by its descendants, then the
    /// root, then the descendants of merged children. For example, if child A merges and child B
    /// does not, the order is B and B's descendants, then the root, then A's descendants.
    /// </summary>
    public System.Collections.Generic.List<PlateCluster> BuildClusters(bool createPlates)
    {
        System.Collections.Generic.List<PlateCluster> clusters = new System.Collections.Generic.List<PlateCluster>();
        var root = new PlateCluster(this);
        var childClusters = new System.Collections.Generic.List<PlateCluster>(this.Children.Count);
        this.FillCluster(root);
        foreach (var child in this.Children)
        {
            var cluster = new PlateCluster(child);
            child.FillCluster(cluster);
            childClusters.Add(cluster);
        }

        var merged = new System.Collections.Generic.List<int>();
        for (int index = 0; index < this.Children.Count; index++)
        {
            bool partial = false;
            // !createPlates is passed as allowLarge, so the numbering pass accepts merged outlines
            // of any point count and only the plate-building pass applies the limit.
            bool joined = this.TryMergeClusters(root, childClusters[index], out partial, !createPlates);
            if (joined)
            {
                merged.Add(index);
                root.AddMember(this.Children[index]);
                continue;
            }

            // partial means a shared-edge join produced too many points. The child then joins the
            // root's members, so its beams and derived plates go with the root's plate, yet its
            // outline stays a separate cluster.
            if (partial)
            {
                root.AddMember(this.Children[index]);
            }

            clusters.Add(childClusters[index]);
            // BuildChildClusters merges into the last cluster in the list, which here is the
            // child's own cluster just added.
            this.Children[index].BuildChildClusters(clusters, createPlates);
        }

        // The root goes in only after the unmerged children. That makes it the last element when
        // the merged children's descendants are processed next.
        clusters.Add(root);
        foreach (int index in merged)
        {
            // The first merged child's descendants merge into the root. Later merged children
            // target whatever cluster is last by then, which may have been appended by the earlier
            // calls.
            this.Children[index].BuildChildClusters(clusters, createPlates);
        }

        if (createPlates)
        {
            // Plates are built only after every merge has settled, so each cluster outline is
            // final when it is inserted.
            this.CreateClusterPlates(clusters);
        }

        return clusters;
    }

    /// <summary>
    /// Groups the contour points of the whole tree into PlateBeamPoint segments and numbers them.
    /// Numbers follow the order of the cluster outlines first; leftover segments are numbered after
    /// them. Nothing happens unless settings.LevCreate is set.
    /// </summary>
    public void NumberSegments()
    {
        if (!this.settings.LevCreate)
            return;
        var segments = new System.Collections.Generic.List<PlateBeamPoint>();
        foreach (var input in this.segmentInputs)
        {
            bool found = false;
            foreach (PlateBeamPoint segment in segments)
            {
                double distance = pelnovel.Geo.GetDistanceBeetveenTwoPoints2D(segment, input.BasePoint);
                // A point joins the first segment within half the thickness in 2D. For example,
                // with thickness 10, a point 4 away joins that segment, while one 6 away goes on
                // to the next candidate or starts a new segment.
                if (!pelnovel.Compare.LE(distance, this.thickness / 2.0))
                    continue;
                segment.AddPlates(input, this.Plate, this.DerivedPlates);
                found = true;
                break;
            }

            if (!found)
            {
                segments.Add(new PlateBeamPoint(this.settings, input, this.Plate, this.DerivedPlates));
            }
        }

        this.Children.ForEach(child => child.CollectSegments(segments));
        // Clusters are built here only to get the outlines; with false, no plates are inserted and
        // the point-count limit is lifted.
        var clusters = this.BuildClusters(false);
        var number = 0;
        foreach (PlateCluster cluster in clusters)
        {
            foreach (ClipperLib.IntPoint clusterPoint in cluster.Points)
            {
                Tekla.Structures.Geometry3d.Point point = ModelHelpers.ToPoint(clusterPoint);
                int index = 0;
                for (; index < segments.Count; index++)
                {
                    // Exact 2D comparison between the outline point and the segment's position,
                    // which serves as a point.
                    if (pelnovel.Geo.CompareTwoPoints2D(point, segments[index]))
                        break;
                }

                // A matched segment is numbered and removed, so it gets one number even if several
                // outline points land on it.
                if (index < segments.Count)
                {
                    number++;
                    segments[index].InsertBeams(number);
                    segments.RemoveAt(index);
                }
            }
        }

        // Segments that no outline point hit keep their collection order and continue the count.
        // With three matched segments and two unmatched ones, the unmatched segments get 4 and 5.
        foreach (PlateBeamPoint segment in segments)
        {
            number++;
            segment.InsertBeams(number);
        }
    }

    /// <summary>
    /// Each recorded cutter cuts this node's plate before the recursion moves to the children.
    /// </summary>
    public void ApplyContoursRecursive()
    {
        foreach (PlateCutter cutter in this.ExternalParts.Values)
        {
            cutter.CutPlate(this.Plate);
        }

        this.Children.ForEach(child => child.ApplyContoursRecursive());
    }

    /// <summary>
    /// Deletes and inserts each plate again, parent before children.
    /// </summary>
    public void ReinsertPlates()
    {
        this.Plate.Delete();
        this.Plate.Insert();
        this.Children.ForEach(child => child.ReinsertPlates());
    }

    /// <summary>
    /// Removes this node's plate and the standalone operand parts, then recurses. Cutters and bolt
    /// groups are not deleted here.
    /// </summary>
    public void DeleteRecursive()
    {
        this.Plate.Delete();
        this.BooleanOperands.ForEach(operand => operand.Part.Delete());
        this.Children.ForEach(child => child.DeleteRecursive());
    }

    /// <summary>
    /// Picks the plate whose plane becomes the working frame before collecting segment inputs.
    /// Middle (automatic) mode collapses to the join plate of the two longest branches only for simple
    /// chains, and otherwise the contour is collected in place.
    /// </summary>
    public void AlignToPlate()
    {
        // Middle mode collapses only when every node has at most two children, because
        // FindJoinPlate walks a chain.
        bool collapse = this.settings.LevRefer == UnfoldSettings.ReferenceMode.Middle;
        if (collapse)
        {
            collapse = this.IsSimpleChain();
        }

        // Any mode other than Start or End that does not collapse collects the contour points
        // without any plane change.
        if (this.settings.LevRefer != UnfoldSettings.ReferenceMode.End && this.settings.LevRefer != UnfoldSettings.ReferenceMode.Start && !collapse)
        {
            this.CollectSegmentInputs();
            return;
        }

        // All three start at this node, so a tree with no children uses this node's plate as the
        // frame.
        PlateAssembly branchEnd = this;
        PlateAssembly secondBranch = this;
        PlateAssembly longestBranch = this;
        int longest = 0;
        int secondLongest = 0;
        // Tracks the deepest and second-deepest branch ends across the children. With depths 3, 5
        // and 4 in that order: 3 becomes the longest, then 5 becomes the longest and 3 the
        // runner-up, then 4 replaces 3 as the runner-up.
        foreach (PlateAssembly child in this.Children)
        {
            int depth = 0;
            // depth starts at zero for each child, so the value returned is that branch's own node
            // count.
            child.GetDeepestBranch(ref branchEnd, ref depth);
            if (longest < depth)
            {
                secondBranch = longestBranch;
                longestBranch = branchEnd;
                secondLongest = longest;
                longest = depth;
                continue;
            }

            // A branch deeper than the current runner-up becomes the new runner-up.
            if (secondLongest < depth)
            {
                secondBranch = branchEnd;
                secondLongest = depth;
            }
        }

        if (collapse)
        {
            try
            {
                // Any exception during the walk, such as running out of children to step into,
                // falls back to collecting in place.
                longestBranch = this.FindJoinPlate(secondBranch, longestBranch);
            }
            catch
            {
                this.CollectSegmentInputs();
                return;
            }
        }

        var plane = new pelnovel.SetPlane(this.settings.Model);
        // All contour points of the tree are registered with the plane helper before Begin changes
        // the frame.
        this.AddPlanePointsRecursive(plane);
        // End mode takes the second branch end's plate frame. Start mode takes the longest branch
        // end's frame, and collapsed Middle mode takes the join plate, which has replaced
        // longestBranch.
        if (this.settings.LevRefer == UnfoldSettings.ReferenceMode.End)
        {
            plane.Begin(secondBranch.Plate.GetCoordinateSystem());
        }
        else
        {
            plane.Begin(longestBranch.Plate.GetCoordinateSystem());
        }

        // Inputs are collected between Begin and End, so the stored points and Z values are those
        // read in the chosen plate's frame.
        this.CollectSegmentInputs();
        plane.End();
    }

    /// <summary>
    /// Produces this node's contour plate and restores everything attached to it, then recurses. A
    /// contour-plate source becomes Plate itself. A beam source is cut by the plane Z = 0 of its
    /// own coordinate system, and the single resulting loop becomes the contour.
    /// </summary>
    public void RebuildPlate()
    {
        if (this.sourcePart.GetType() == typeof(Tekla.Structures.Model.ContourPlate))
        {
            this.Plate = this.sourcePart as Tekla.Structures.Model.ContourPlate;
            // Inserts the plate and re-inserts it with the stored coordinates if the model changed
            // its contour.
            this.InsertAndVerify(this.Plate);
        }
        else
        {
            this.sourcePart.Insert();
            var plane = new pelnovel.SetPlane(this.settings.Model);
            plane.Begin(this.sourcePart.GetCoordinateSystem());
            Tekla.Structures.Model.Solid solid = this.sourcePart.GetSolid();
            // Three points on the solid's local bounding box, all at Z = 0, define the cutting
            // plane through the middle of the part in its own frame.
            var first = new Tekla.Structures.Geometry3d.Point(solid.MaximumPoint.X, solid.MinimumPoint.Y, 0.0);
            var second = new Tekla.Structures.Geometry3d.Point(solid.MaximumPoint.X, solid.MaximumPoint.Y, 0.0);
            var third = new Tekla.Structures.Geometry3d.Point(solid.MinimumPoint.X, solid.MinimumPoint.Y, 0.0);
            // When the section does not give exactly one loop, no plate is made: the copy is
            // removed and the run stops with the plate-build error.
            System.Collections.ArrayList sections = solid.Intersect(first, second, third);
            if (sections.Count == 1)
            {
                // Keeps a leading non-digit prefix, then digits containing at most one dot, and
                // stops at the next other character. For example, "PL10*200" gives "PL10" and
                // "PL12.5X300" gives "PL12.5".
                string profile = "";
                bool inPrefix = true;
                bool hasDot = false;
                string profileString = this.sourcePart.Profile.ProfileString;
                for (int index = 0; index < profileString.Length; index++)
                {
                    var character = profileString[index];
                    if (!char.IsDigit(character) && inPrefix && character != '.')
                    {
                        profile += character;
                        continue;
                    }

                    if (char.IsDigit(character))
                    {
                        profile += character;
                        inPrefix = false;
                        continue;
                    }

                    if (character != '.' || hasDot)
                        break;
                    profile += character;
                    inPrefix = false;
                    hasDot = true;
                }

                // Plate is assigned only when the section count is one; otherwise it stays null
                // and the check below throws.
                this.Plate = new Tekla.Structures.Model.ContourPlate();
                this.Plate.AssemblyNumber = this.sourcePart.AssemblyNumber;
                this.Plate.CastUnitType = this.sourcePart.CastUnitType;
                this.Plate.Class = this.sourcePart.Class;
                this.Plate.DeformingData = this.sourcePart.DeformingData;
                this.Plate.Finish = this.sourcePart.Finish;
                this.Plate.Material = this.sourcePart.Material;
                this.Plate.Name = this.sourcePart.Name;
                this.Plate.PartNumber = this.sourcePart.PartNumber;
                this.Plate.Position = this.sourcePart.Position;
                this.Plate.Profile.ProfileString = profile;
                // Each section point becomes a contour point with a default chamfer and is also
                // registered with the plane helper before End.
                foreach (Tekla.Structures.Geometry3d.Point point in sections[0] as System.Collections.ArrayList)
                {
                    this.Plate.Contour.ContourPoints.Add(new Tekla.Structures.Model.ContourPoint(point, new Tekla.Structures.Model.Chamfer()));
                    plane.AddPoints(this.Plate.Contour.ContourPoints[this.Plate.Contour.ContourPoints.Count - 1] as Tekla.Structures.Geometry3d.Point);
                }
            }

            plane.End();
            if (this.Plate == null)
            {
                this.sourcePart.Delete();
                throw new PlateAssembly.PlateBuildException(LocalStrings.ban(31132), this.sourcePart.Identifier.ID, this.Id);
            }

            this.Plate.Insert();
            this.sourcePart.Delete();
        }

        // Operand parts are inserted as standalone parts here. ApplyBooleans later turns them into
        // boolean parts of the plate and deletes them.
        this.BooleanOperands.ForEach(operand => operand.Part.Insert());
        // Sets thickness and moves the plate to middle depth before the children rebuild, so this
        // node's thickness is set before any child unfolds onto it.
        this.NormalizePlate();
        this.Children.ForEach(child => child.RebuildPlate());
        // Each bolt group is tied to this plate only; other bolted parts are cleared before
        // insertion.
        this.BoltGroups.ForEach(bolt =>
        {
            bolt.PartToBoltTo = this.Plate;
            bolt.PartToBeBolted = this.Plate;
            bolt.OtherPartsToBolt.Clear();
            bolt.Insert();
        });
        foreach (PlateCutter cutter in this.ExternalParts.Values)
        {
            cutter.InsertPart();
        }
    }

    /// <summary>
    /// Joins each child to its parent, top-down. Start attach mode welds the two plates using the
    /// fold angle; the other modes add the child to the parent's assembly. The root has no parent,
    /// so it is skipped.
    /// </summary>
    public void ApplyJoints()
    {
        if (this.Parent != null)
        {
            if (this.settings.BigAttach == UnfoldSettings.AttachMode.Start)
            {
                ModelHelpers.CreateWeld(this.Parent.Plate, this.Plate, true, this.settings, this.angle);
            }
            else
            {
                ModelHelpers.AddToAssembly(this.Parent.Plate, this.Plate);
            }
        }

        this.Children.ForEach(child => child.ApplyJoints());
    }

    /// <summary>
    /// Each operand becomes a boolean part of this plate and its standalone part is then deleted.
    /// Bolts are bound to this plate and inserted before the recursion continues to the children.
    /// </summary>
    public void ApplyBooleans()
    {
        this.BooleanOperands.ForEach(operand =>
        {
            ModelHelpers.CreateBooleanPart(this.Plate, operand.Part, operand.BooleanType);
            operand.Part.Delete();
        });
        this.BoltGroups.ForEach(bolt =>
        {
            bolt.PartToBoltTo = this.Plate;
            bolt.PartToBeBolted = this.Plate;
            bolt.Insert();
        });
        this.Children.ForEach(child => child.ApplyBooleans());
    }

    /// <summary>
    /// Reloads from the model the plate, its operands, cutters, children and bolts, in that order.
    /// </summary>
    public void SelectPlateTree()
    {
        this.Plate.Select();
        this.BooleanOperands.ForEach(operand => operand.Part.Select());
        foreach (PlateCutter cutter in this.ExternalParts.Values)
        {
            cutter.SelectPart();
        }

        this.Children.ForEach(child => child.SelectPlateTree());
        this.BoltGroups.ForEach(bolt => bolt.Select());
    }

    /// <summary>
    /// Same as SelectPlateTree without this node's own plate. UnfoldOnto calls it after each frame
    /// change to reload the attached objects.
    /// </summary>
    public void SelectOperandTree()
    {
        this.BooleanOperands.ForEach(operand => operand.Part.Select());
        foreach (PlateCutter cutter in this.ExternalParts.Values)
        {
            cutter.SelectPart();
        }

        this.BoltGroups.ForEach(bolt => bolt.Select());
        this.Children.ForEach(child => child.SelectOperandTree());
    }

    /// <summary>
    /// Like SelectPlateTree but reloads sourcePart instead of Plate.
    /// </summary>
    public void SelectSourceTree()
    {
        this.sourcePart.Select();
        this.BooleanOperands.ForEach(operand => operand.Part.Select());
        foreach (PlateCutter cutter in this.ExternalParts.Values)
        {
            cutter.SelectPart();
        }

        this.BoltGroups.ForEach(bolt => bolt.Select());
        this.Children.ForEach(child => child.SelectSourceTree());
    }

    /// <summary>
    /// Measures the XY bounding box of the whole tree's contours, writes its width and height to
    /// the configured user properties, and in ByWidth or Both mode marks the box in the model.
    /// </summary>
    public void CreateBoundingPlate()
    {
        if (this.settings.RecCalculate == UnfoldSettings.RecessCalc.None)
            return;
        // This early return applies to ByLength alone; ByWidth and Both continue even when both
        // property names are empty.
        if (this.settings.RecLength == "" && this.settings.RecWidth == "" && this.settings.RecCalculate == UnfoldSettings.RecessCalc.ByLength)
            return;

        // Starting at the opposite extremes makes the first contour point set all four bounds.
        double minX = double.MaxValue;
        double maxX = double.MinValue;
        double minY = double.MaxValue;
        double maxY = double.MinValue;
        foreach (Tekla.Structures.Geometry3d.Point point in this.Plate.Contour.ContourPoints)
        {
            if (pelnovel.Compare.GT(point.X, maxX))
            {
                maxX = point.X;
            }

            if (pelnovel.Compare.LT(point.X, minX))
            {
                minX = point.X;
            }

            if (pelnovel.Compare.GT(point.Y, maxY))
            {
                maxY = point.Y;
            }

            if (pelnovel.Compare.LT(point.Y, minY))
            {
                minY = point.Y;
            }
        }

        // Children widen the same bounds. For example, a root spanning X -50 to 100 with a child
        // reaching 180 gives a width of 230.
        this.Children.ForEach(child => child.ExpandBounds(ref minX, ref maxX, ref minY, ref maxY));
        double width = maxX - minX;
        double height = maxY - minY;
        if (this.settings.RecLength != "" || this.settings.RecWidth != "")
        {
            // Every plate in the tree gets the same width and height; a name that is empty is
            // skipped per property.
            this.SetUserPropertiesRecursive(this.settings.RecLength, width, this.settings.RecWidth, height);
        }

        if (this.settings.RecCalculate == UnfoldSettings.RecessCalc.ByWidth)
        {
            // Four control lines trace the box edges in order at Z = 0 of the current frame.
            Tekla.Structures.Model.ControlLine bottom = new Tekla.Structures.Model.ControlLine();
            bottom.Line.Point1 = new Tekla.Structures.Geometry3d.Point(minX, minY);
            bottom.Line.Point2 = new Tekla.Structures.Geometry3d.Point(maxX, minY);
            bottom.Insert();
            Tekla.Structures.Model.ControlLine right = new Tekla.Structures.Model.ControlLine();
            right.Line.Point1 = new Tekla.Structures.Geometry3d.Point(maxX, minY);
            right.Line.Point2 = new Tekla.Structures.Geometry3d.Point(maxX, maxY);
            right.Insert();
            Tekla.Structures.Model.ControlLine top = new Tekla.Structures.Model.ControlLine();
            top.Line.Point1 = new Tekla.Structures.Geometry3d.Point(maxX, maxY);
            top.Line.Point2 = new Tekla.Structures.Geometry3d.Point(minX, maxY);
            top.Insert();
            Tekla.Structures.Model.ControlLine left = new Tekla.Structures.Model.ControlLine();
            left.Line.Point1 = new Tekla.Structures.Geometry3d.Point(minX, maxY);
            left.Line.Point2 = new Tekla.Structures.Geometry3d.Point(minX, minY);
            left.Insert();
        }
        else if (this.settings.RecCalculate == UnfoldSettings.RecessCalc.Both)
        {
            // The bounding plate is inserted in a frame raised by settings.RecOffset along Z. Any
            // failure during insertion is swallowed, and the frame is still ended below.
            pelnovel.SetPlane plane = new pelnovel.SetPlane(this.settings.Model);
            plane.Begin(new Tekla.Structures.Geometry3d.Point(0.0, 0.0, this.settings.RecOffset), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0.0));
            try
            {
                Tekla.Structures.Model.ContourPlate boundingPlate = new Tekla.Structures.Model.ContourPlate();
                boundingPlate.Profile.ProfileString = this.Plate.Profile.ProfileString;
                boundingPlate.Material.MaterialString = this.settings.RecMaterial;
                boundingPlate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                boundingPlate.Position.DepthOffset = 0.0;
                boundingPlate.PartNumber.Prefix = this.settings.RecPrefix;
                boundingPlate.PartNumber.StartNumber = this.settings.RecStartNumber;
                boundingPlate.Name = this.settings.RecName;
                boundingPlate.Class = this.settings.RecClass.ToString();
                boundingPlate.Contour.AddContourPoint(new Tekla.Structures.Model.ContourPoint(new Tekla.Structures.Geometry3d.Point(minX, minY), new Tekla.Structures.Model.Chamfer()));
                boundingPlate.Contour.AddContourPoint(new Tekla.Structures.Model.ContourPoint(new Tekla.Structures.Geometry3d.Point(maxX, minY), new Tekla.Structures.Model.Chamfer()));
                boundingPlate.Contour.AddContourPoint(new Tekla.Structures.Model.ContourPoint(new Tekla.Structures.Geometry3d.Point(maxX, maxY), new Tekla.Structures.Model.Chamfer()));
                boundingPlate.Contour.AddContourPoint(new Tekla.Structures.Model.ContourPoint(new Tekla.Structures.Geometry3d.Point(minX, maxY), new Tekla.Structures.Model.Chamfer()));
                boundingPlate.Insert();
            }
            catch
            {
            }

            plane.End();
        }
    }

    /// <summary>
    /// Unfolding edits contour coordinates and modifies the attached objects. ModifyRecursive then
    /// writes every plate, cutter, operand and bolt to the model, parent before children.
    /// </summary>
    public void FinalizeModel()
    {
        this.UnfoldRecursive();
        this.ModifyRecursive();
    }

    /// <summary>
    /// Reads the plate's thickness and moves the contour so the plate sits at middle depth with
    /// zero offset. It then applies the plate attributes set in settings. A null plate skips the
    /// body but is still passed to Select at the end.
    /// </summary>
    void NormalizePlate()
    {
        if (this.Plate != null)
        {
            double value = 0.0;
            this.Plate.GetReportProperty(LocalStrings.ban(31165), ref value);
            this.thickness = value;
            // value becomes half the thickness, the distance from a face to the mid-plane.
            value /= 2.0;
            double offset = this.Plate.Position.DepthOffset;
            double direction = 1.0;
            // direction is -1 for BEHIND and 0 for MIDDLE; any other depth keeps +1.
            if (this.Plate.Position.Depth == Tekla.Structures.Model.Position.DepthEnum.BEHIND)
            {
                direction = -1.0;
            }
            else if (this.Plate.Position.Depth == Tekla.Structures.Model.Position.DepthEnum.MIDDLE)
            {
                direction = 0.0;
            }

            if (direction != 0.0)
            {
                var plane = new pelnovel.SetPlane(this.settings.Model);
                plane.Begin(this.Plate.GetCoordinateSystem());
                this.Plate.Select();
                foreach (Tekla.Structures.Model.ContourPoint point in this.Plate.Contour.ContourPoints)
                {
                    // The shift is applied in the plate's own frame. For example, with thickness
                    // 20 and offset 5, FRONT moves Z by +15 and BEHIND by -15.
                    point.Z += (value + offset) * direction;
                }

                this.Plate.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                this.Plate.Position.DepthOffset = 0.0;
                this.ModifyAndVerify(this.Plate);
                plane.End();
            }

            // Reloaded so the attribute overrides apply to the model state. A null setting or a
            // missing value keeps the plate's current attribute.
            this.Plate.Select();
            if (this.settings.Class.HasValue)
            {
                this.Plate.Class = this.settings.Class.ToString();
            }

            if (this.settings.Material != null)
            {
                this.Plate.Material.MaterialString = this.settings.Material;
            }

            if (this.settings.Name != null)
            {
                this.Plate.Name = this.settings.Name;
            }

            if (this.settings.Prefix != null)
            {
                this.Plate.PartNumber.Prefix = this.settings.Prefix;
            }

            if (this.settings.StartNumber.HasValue)
            {
                // This runs only when StartNumber has a value, so the default of 1 is never used.
                this.Plate.PartNumber.StartNumber = this.settings.StartNumber.GetValueOrDefault(1);
            }

            if (this.settings.Profile != null)
            {
                this.Plate.Profile.ProfileString = this.settings.Profile;
            }

            this.ModifyAndVerify(this.Plate);
        }

        this.Plate.Select();
    }

    /// <summary>
    /// Chooses between this subtree's current placement and a placement mirrored by a frame whose Y
    /// axis is reversed. The choice goes by how much this plate overlaps the other plate in the XZ
    /// projection. When the overlaps tie, the bounding-box fill ratios decide instead.
    /// </summary>
    private void ResolveFoldDirection(PlateAssembly other)
    {
        // The contour is centred on Y = 0 before measuring, so both placements are compared about
        // the same line.
        this.CenterContour();
        this.ModifyAttached();
        double overlap = this.GetOverlapArea(other);
        double ratio = this.GetAreaRatio(other);
        var plane = new pelnovel.SetPlane(this.settings.Model);
        // Only the other plate's points are registered at first; this subtree's points are added
        // only when the mirrored placement is chosen.
        other.AddContourPoints(plane);
        plane.Begin(new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, -1.0, 0.0));
        double flippedOverlap = this.GetOverlapArea(other);
        double flippedRatio = this.GetAreaRatio(other);
        if (pelnovel.Compare.EQ(overlap, flippedOverlap))
        {
            // On a tie the ratios are swapped into the two variables, so the next test chooses the
            // mirror when the mirrored ratio is larger. For example, 40 unflipped against 55
            // mirrored chooses the mirror.
            overlap = flippedRatio;
            flippedOverlap = ratio;
        }

        // A larger unflipped overlap registers this subtree's points with the mirrored frame
        // before End and modifies the attached objects.
        if (pelnovel.Compare.GT(overlap, flippedOverlap))
        {
            this.AddPlanePointsRecursive(plane);
            this.ModifyAttached();
        }

        plane.End();
    }

    /// <summary>
    /// Walks the plate's current points in order against the stored list. A moved point or a
    /// reordered contour returns false.
    /// </summary>
    bool ContourMatches(Tekla.Structures.Model.ContourPlate contourPlate, System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> points)
    {
        for (int index = 0; index < contourPlate.Contour.ContourPoints.Count; index++)
        {
            bool same = pelnovel.Geo.CompareTwoPoints3D(contourPlate.Contour.ContourPoints[index] as Tekla.Structures.Geometry3d.Point, points[index]);
            if (!same)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Inserts one contour plate per cluster in a frame raised by settings.DistanceOne along Z.
    /// Each plate copies the root plate's class, profile and name, and uses Prefix2 and
    /// StartNumber2 when they are set. Each plate is then attached to its members' fold beams and
    /// given cuts. The plates are then chained together with welds or assembly links.
    /// </summary>
    void CreateClusterPlates(System.Collections.Generic.List<PlateCluster> clusters)
    {
        double lengthValue = 0;
        if (this.settings.RecLength != "")
        {
            // The values are read from the root plate, where CreateBoundingPlate stored them, and
            // are copied onto each cluster plate below.
            this.Plate.GetUserProperty(this.settings.RecLength, ref lengthValue);
        }

        double widthValue = 0;
        if (this.settings.RecWidth != "")
        {
            this.Plate.GetUserProperty(this.settings.RecWidth, ref widthValue);
        }

        var createdPlates = new System.Collections.Generic.List<Tekla.Structures.Model.ContourPlate>();
        foreach (var cluster in clusters)
        {
            var clusterPlate = new Tekla.Structures.Model.ContourPlate();
            clusterPlate.Class = this.Plate.Class;
            clusterPlate.Profile.ProfileString = this.Plate.Profile.ProfileString;
            clusterPlate.Name = this.Plate.Name;
            if (this.settings.Prefix2 != null)
            {
                clusterPlate.PartNumber.Prefix = this.settings.Prefix2;
            }
            else
            {
                clusterPlate.PartNumber.Prefix = this.Plate.PartNumber.Prefix;
            }

            if (this.settings.StartNumber2.HasValue)
            {
                clusterPlate.PartNumber.StartNumber = this.settings.StartNumber2.Value;
            }
            else
            {
                clusterPlate.PartNumber.StartNumber = this.Plate.PartNumber.StartNumber;
            }

            // Close points are merged before the chamfers are indexed. This assumes Points and Chamfers
            // keep equal counts.
            this.MergeClosePoints(cluster.Points);
            for (int index = 0; index < cluster.Points.Count; index++)
            {
                clusterPlate.Contour.ContourPoints.Add(new Tekla.Structures.Model.ContourPoint(ModelHelpers.ToPoint(cluster.Points[index]), cluster.Chamfers[index]));
            }

            System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>> cutPolygons = null;
            if (this.settings.BigCuts == UnfoldSettings.CutMode.Secondary)
            {
                // Computed from the root's whole subtree geometry, so every cluster plate receives
                // the same cut polygons.
                cutPolygons = this.GetCutPolygons();
            }

            var plane = new pelnovel.SetPlane(this.settings.Model);
            plane.Begin(new Tekla.Structures.Geometry3d.Point(0.0, 0.0, this.settings.DistanceOne), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0.0));
            try
            {
                clusterPlate.Insert();
                clusterPlate.Select();
                cluster.SetPlate(clusterPlate);
                foreach (PlateAssembly member in cluster.Members)
                {
                    // Every member records the cluster plate. NumberSegments passes these lists to
                    // PlateBeamPoint.
                    member.DerivedPlates.Add(clusterPlate);
                    foreach (BeamBuilder beam in member.createdBeams)
                    {
                        if (this.settings.BigAttach == UnfoldSettings.AttachMode.Start)
                        {
                            ModelHelpers.CreateWeld(clusterPlate, beam.CreatedBeam, false, this.settings, 0.0);
                        }
                        else
                        {
                            ModelHelpers.AddToAssembly(clusterPlate, beam.CreatedBeam);
                        }
                    }
                }

                createdPlates.Add(clusterPlate);
                if (this.settings.RecLength != "")
                {
                    clusterPlate.SetUserProperty(this.settings.RecLength, lengthValue);
                }

                if (this.settings.RecWidth != "")
                {
                    clusterPlate.SetUserProperty(this.settings.RecWidth, widthValue);
                }

                if (this.settings.BigCuts == UnfoldSettings.CutMode.Primary)
                {
                    // Primary mode copies every operand in the tree onto the cluster plate as a
                    // boolean part, and moves the bolts onto it.
                    this.BooleanOperands.ForEach(operand => ModelHelpers.CreateBooleanPart(clusterPlate, operand.Part, operand.BooleanType));
                    this.Children.ForEach(child => child.ApplyOperandsTo(clusterPlate));
                }
                else if (this.settings.BigCuts == UnfoldSettings.CutMode.Secondary && cutPolygons != null && cutPolygons.Count > 0)
                {
                    foreach (var cutPolygon in cutPolygons)
                    {
                        var cutPlate = new Tekla.Structures.Model.ContourPlate();
                        cutPlate.Class = LocalStrings.ban(31159);
                        cutPlate.Profile = clusterPlate.Profile;
                        foreach (var cutPoint in cutPolygon)
                        {
                            // Dividing by ClipperScale turns the integer polygon back into model
                            // units on the plane Z = 0.
                            var point = new Tekla.Structures.Geometry3d.Point(cutPoint.X / PlateAssembly.ClipperScale, cutPoint.Y / PlateAssembly.ClipperScale, 0.0);
                            cutPlate.Contour.ContourPoints.Add(new Tekla.Structures.Model.ContourPoint(point, new Tekla.Structures.Model.Chamfer()));
                        }

                        cutPlate.Insert();
                        // Each cut polygon is inserted as a temporary plate with the cluster
                        // plate's profile, used once as a cut, then deleted.
                        ModelHelpers.CreateBooleanPart(clusterPlate, cutPlate, Tekla.Structures.Model.BooleanPart.BooleanTypeEnum.BOOLEAN_CUT);
                        cutPlate.Delete();
                    }
                }
            }
            catch
            {
            }

            plane.End();
        }

        // Consecutive plates are joined pairwise. With three plates, the joins are 0 to 1 and 1 to
        // 2.
        if (createdPlates.Count > 1)
        {
            for (int index = 0; index < createdPlates.Count - 1; index++)
            {
                if (this.settings.BigAttach == UnfoldSettings.AttachMode.Start)
                {
                    ModelHelpers.CreateWeld(createdPlates[index], createdPlates[index + 1], false, this.settings, 0.0);
                }
                else
                {
                    ModelHelpers.AddToAssembly(createdPlates[index], createdPlates[index + 1]);
                }
            }
        }
    }

    /// <summary>
    /// Adds this node's contour points to the shared segment list using this node's own thickness
    /// and plates, then recurses.
    /// </summary>
    void CollectSegments(System.Collections.Generic.List<PlateBeamPoint> segments)
    {
        foreach (var input in this.segmentInputs)
        {
            bool found = false;
            foreach (PlateBeamPoint segment in segments)
            {
                double distance = pelnovel.Geo.GetDistanceBeetveenTwoPoints2D(segment, input.BasePoint);
                if (!pelnovel.Compare.LE(distance, this.thickness / 2.0))
                    continue;
                segment.AddPlates(input, this.Plate, this.DerivedPlates);
                found = true;
                break;
            }

            if (!found)
            {
                segments.Add(new PlateBeamPoint(this.settings, input, this.Plate, this.DerivedPlates));
            }
        }

        this.Children.ForEach(child => child.CollectSegments(segments));
    }

    /// <summary>
    /// Merges this node's children into whichever cluster is last in the shared list at call time.
    /// Children that do not merge are appended as new clusters and recurse with their own cluster
    /// as target.
    /// </summary>
    void BuildChildClusters(System.Collections.Generic.List<PlateCluster> clusters, bool createPlates)
    {
        var target = clusters[clusters.Count - 1];
        var childClusters = new System.Collections.Generic.List<PlateCluster>(this.Children.Count);
        var ownCluster = new PlateCluster(this);
        this.FillCluster(ownCluster);
        foreach (var child in this.Children)
        {
            var cluster = new PlateCluster(child);
            child.FillCluster(cluster);
            childClusters.Add(cluster);
        }

        var merged = new System.Collections.Generic.List<int>();
        for (int index = 0; index < this.Children.Count; index++)
        {
            bool partial = false;
            bool joined = this.TryMergeClusters(target, childClusters[index], out partial, !createPlates);
            if (joined)
            {
                merged.Add(index);
                target.AddMember(this.Children[index]);
                continue;
            }

            if (partial)
            {
                target.AddMember(this.Children[index]);
            }

            clusters.Add(childClusters[index]);
            this.Children[index].BuildChildClusters(clusters, createPlates);
        }

        foreach (int index in merged)
        {
            this.Children[index].BuildChildClusters(clusters, createPlates);
        }
    }

    /// <summary>
    /// Puts this subtree's operands onto the cluster plate as boolean parts and rebinds the bolts
    /// to it. The bolts are modified, not inserted, because they already exist in the model.
    /// </summary>
    void ApplyOperandsTo(Tekla.Structures.Model.ContourPlate target)
    {
        this.BooleanOperands.ForEach(operand => ModelHelpers.CreateBooleanPart(target, operand.Part, operand.BooleanType));
        this.BoltGroups.ForEach(bolt =>
        {
            bolt.PartToBoltTo = target;
            bolt.PartToBeBolted = target;
            bolt.Modify();
        });
        this.Children.ForEach(child => child.ApplyOperandsTo(target));
    }

    /// <summary>
    /// Top-down, so each parent already lies in its final plane before its children unfold onto it.
    /// </summary>
    void UnfoldRecursive()
    {
        if (this.Parent != null)
        {
            this.UnfoldOnto(this.Parent);
        }

        this.Children.ForEach(child => child.UnfoldRecursive());
    }

    /// <summary>
    /// Rotates this node's subtree into the parent's plane about their common fold line. It then
    /// slides the fold edge onto the parent's nearest edge and records the signed fold angle. The
    /// plane helpers are nested, and each one is given the points it must carry before its Begin.
    /// </summary>
    void UnfoldOnto(PlateAssembly parentAssembly)
    {
        if (parentAssembly == null)
            return;
        var parentPlane = new Tekla.Structures.Geometry3d.GeometricPlane(ModelHelpers.CreatePlateCoordinateSystem(parentAssembly.Plate));
        var ownPlane = new Tekla.Structures.Geometry3d.GeometricPlane(ModelHelpers.CreatePlateCoordinateSystem(this.Plate));
        // GetSignedAngle returns a value in [0, 2π).
        this.angle = this.GetSignedAngle(parentPlane.Normal, ownPlane.Normal);
        // Values above π are mapped to negative ones. For example, 3π/2 becomes -(π - π/2) = -π/2.
        if (pelnovel.Compare.GT(this.angle, System.Math.PI))
        {
            this.angle = -(System.Math.PI - (this.angle - System.Math.PI));
        }

        if (pelnovel.Compare.LT(this.angle, -System.Math.PI))
        {
            this.angle = System.Math.PI + (this.angle + System.Math.PI);
        }

        // Counts contour points above and below Z = 0 in the current coordinates. If more lie
        // below, the angle's sign flips.
        int above = 0;
        int below = 0;
        foreach (Tekla.Structures.Geometry3d.Point point in this.Plate.Contour.ContourPoints)
        {
            if (pelnovel.Compare.GT(point.Z, 0.0))
            {
                above++;
            }
            else if (pelnovel.Compare.LT(point.Z, 0.0))
            {
                below++;
            }
        }

        if (above < below)
        {
            this.angle = -this.angle;
        }

        var plane = new pelnovel.SetPlane(this.settings.Model);
        parentAssembly.AddContourPoints(plane);
        this.AddPlanePointsRecursive(plane);
        // From here, coordinates are read in the parent plate's frame, with the parent's and the
        // subtree's points registered.
        plane.Begin(ModelHelpers.CreatePlateCoordinateSystem(parentAssembly.Plate));
        this.SelectOperandTree();
        parentPlane = new Tekla.Structures.Geometry3d.GeometricPlane(ModelHelpers.CreatePlateCoordinateSystem(parentAssembly.Plate));
        ownPlane = new Tekla.Structures.Geometry3d.GeometricPlane(ModelHelpers.CreatePlateCoordinateSystem(this.Plate));
        // A null intersection means the planes are parallel; then the plate is only centred on Y,
        // with no rotation.
        Tekla.Structures.Geometry3d.Line intersection = ModelHelpers.IntersectPlanes(parentPlane, ownPlane);
        if (intersection != null)
        {
            Tekla.Structures.Geometry3d.Point closestOwn = null;
            Tekla.Structures.Geometry3d.Point closestParent = null;
            Tekla.Structures.Geometry3d.Point secondOwn = null;
            Tekla.Structures.Geometry3d.Point secondParent = null;
            // Parent is passed as first, so closestOwn and secondOwn receive the points on this
            // plate and the other two outputs receive the parent's points.
            this.FindClosestPoints(parentAssembly.Plate, this.Plate, out closestOwn, out closestParent, out secondOwn, out secondParent);
            // The fold origin is the nearest own point dropped onto Z = 0 of the parent frame.
            var origin = new Tekla.Structures.Geometry3d.Point(closestOwn.X, closestOwn.Y, 0.0);
            var foldPlane = new pelnovel.SetPlane(this.settings.Model);
            foldPlane.AddPoints(origin);
            parentPlane = new Tekla.Structures.Geometry3d.GeometricPlane(ModelHelpers.CreatePlateCoordinateSystem(parentAssembly.Plate));
            parentAssembly.AddContourPoints(foldPlane);
            this.AddPlanePointsRecursive(foldPlane);
            // The fold frame's X axis runs along the plane intersection and its Y axis along the
            // parent normal.
            foldPlane.Begin(new Tekla.Structures.Geometry3d.Point(origin), intersection.Direction.GetNormal(), new Tekla.Structures.Geometry3d.Vector(parentPlane.Normal.GetNormal()));
            ownPlane = new Tekla.Structures.Geometry3d.GeometricPlane(ModelHelpers.CreatePlateCoordinateSystem(this.Plate));
            var flatPlane = new pelnovel.SetPlane(this.settings.Model);
            this.AddPlanePointsRecursive(flatPlane);
            // Subtree points are registered and a frame whose Y axis is this plate's normal is
            // begun. The helper is then emptied, so End is not given those points.
            // ResolveFoldDirection then works on the coordinates as they stand inside the fold
            // frame.
            flatPlane.Begin(new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), ownPlane.Normal.GetNormal());
            flatPlane.RemoveAllPoints();
            flatPlane.RemoveAllModelObjects();
            this.SelectOperandTree();
            flatPlane.End();
            this.ResolveFoldDirection(parentAssembly);
            foldPlane.End();
            this.SelectOperandTree();
        }
        else
        {
            this.CenterContour();
            this.ModifyAttached();
        }

        if (this.Parent != null)
        {
            Tekla.Structures.Geometry3d.Point closestOwn = null;
            Tekla.Structures.Geometry3d.Point closestParent = null;
            Tekla.Structures.Geometry3d.Point secondOwn = null;
            Tekla.Structures.Geometry3d.Point secondParent = null;
            this.FindClosestPoints(parentAssembly.Plate, this.Plate, out closestOwn, out closestParent, out secondOwn, out secondParent);
            // A fold beam is made only when a result type is chosen and settings.UnliCreate is
            // set; its end points join the outer plane helper.
            if (this.settings.ResultType != UnfoldSettings.ResultType2.None && this.settings.UnliCreate)
            {
                var beam = new BeamBuilder(closestParent, secondParent, this, parentAssembly, this.settings);
                this.createdBeams.Add(beam);
                plane.AddPoints(beam.StartPoint, beam.EndPoint);
            }

            // The own edge between the two nearest points is projected onto the parent's nearest
            // edge. The edge is then moved from its own position to the projected one.
            var edge = new Tekla.Structures.Geometry3d.Line(closestParent, secondParent);
            var projectedFirst = Tekla.Structures.Geometry3d.Projection.PointToLine(closestOwn, edge);
            var projectedSecond = Tekla.Structures.Geometry3d.Projection.PointToLine(secondOwn, edge);
            var ownVector = pelnovel.Geo.GetVectorLineSegment(closestOwn, secondOwn);
            var edgeVector = pelnovel.Geo.GetVectorLineSegment(projectedFirst, projectedSecond);
            var sourcePlane = new pelnovel.SetPlane(this.settings.Model);
            this.AddPlanePointsRecursive(sourcePlane);
            // The second axis (y, -x, 0) is the in-plane perpendicular of the edge vector, so the
            // frame lies along the own edge.
            sourcePlane.Begin(closestOwn, ownVector, new Tekla.Structures.Geometry3d.Vector(ownVector.Y, -ownVector.X, 0.0));
            sourcePlane.RemoveAllPoints();
            sourcePlane.RemoveAllModelObjects();
            this.SelectOperandTree();
            sourcePlane.End();
            var targetPlane = new pelnovel.SetPlane(this.settings.Model);
            // The subtree points are registered only after this frame begins. The coordinates
            // taken relative to the own edge are therefore placed relative to the projected parent
            // edge.
            targetPlane.Begin(projectedFirst, edgeVector, new Tekla.Structures.Geometry3d.Vector(edgeVector.Y, -edgeVector.X, 0.0));
            this.AddPlanePointsRecursive(targetPlane);
            this.ModifyAttached();
            targetPlane.End();
            ownPlane = new Tekla.Structures.Geometry3d.GeometricPlane(ModelHelpers.CreatePlateCoordinateSystem(this.Plate));
            var reversed = false;
            // A contour whose normal points down is reversed, and the fold angle is negated to
            // match.
            if (pelnovel.Compare.LT(ownPlane.Normal.Z, 0.0))
            {
                this.Plate.Contour.ContourPoints.Reverse();
                reversed = true;
            }

            if (reversed)
            {
                this.angle = -this.angle;
            }
        }

        plane.End();
        this.SelectOperandTree();
    }

    /// <summary>
    /// GetAngleBetween gives a value in [0, π]. When the cross product points to +Z, the angle is
    /// measured the other way round. For example, π/2 becomes 3π/2.
    /// </summary>
    double GetSignedAngle(Tekla.Structures.Geometry3d.Vector first, Tekla.Structures.Geometry3d.Vector second)
    {
        double result = first.GetAngleBetween(second);
        var cross = first.Cross(second);
        if (pelnovel.Compare.GT(cross.Z, 0.0))
        {
            result = 6.2831853071795862 - result;
        }

        return result;
    }

    /// <summary>
    /// Scans this part's welds, then its booleans, then its bolts. Connected plate-like parts
    /// become children, parts matching the neighbour filter become cutters, and other boolean
    /// operands and all bolts are recorded. A failure on one item skips that item only.
    /// </summary>
    void CollectConnectedParts(ref System.Collections.Generic.List<int> visited, ref System.Collections.Generic.Queue<PlateAssembly> queue)
    {
        Tekla.Structures.Model.ModelObjectEnumerator enumerator = this.sourcePart.GetWelds();
        enumerator.SelectInstances = false;
        while (enumerator.MoveNext())
        {
            try
            {
                Tekla.Structures.Model.ModelObject current = enumerator.Current;
                if (current == null)
                    continue;
                Tekla.Structures.Model.BaseWeld weld = enumerator.Current as Tekla.Structures.Model.BaseWeld;
                if (weld == null)
                    continue;
                weld.Select();
                // The weld's main object is taken unless it is already visited; then the secondary
                // object is tried. If both are visited, the weld is ignored.
                var connected = weld.MainObject;
                bool isNew = true;
                if (visited.Contains(connected.Identifier.ID))
                {
                    connected = weld.SecondaryObject;
                    if (visited.Contains(connected.Identifier.ID))
                    {
                        isNew = false;
                    }
                }

                if (!isNew)
                    continue;
                Tekla.Structures.Model.ContourPlate connectedPlate = connected as Tekla.Structures.Model.ContourPlate;
                if (connectedPlate != null)
                {
                    connectedPlate.Select();
                    // A filtered neighbour becomes a cutter and is not marked visited.
                    if (this.settings.NeighbourFilter.Matches(connectedPlate))
                    {
                        this.ExternalParts.Add(connectedPlate.Identifier.ID, new PlateCutter(connectedPlate, this.settings));
                        continue;
                    }

                    // The part is marked visited before construction, so a plate rejected by
                    // PlateBuildException is not tried again through another weld.
                    visited.Add(connectedPlate.Identifier.ID);
                    try
                    {
                        var child = new PlateAssembly(connectedPlate, this);
                        this.Children.Add(child);
                        queue.Enqueue(child);
                    }
                    catch (PlateAssembly.PlateBuildException)
                    {
                    }

                    continue;
                }

                Tekla.Structures.Model.Beam connectedBeam = connected as Tekla.Structures.Model.Beam;
                if (connectedBeam == null)
                    continue;
                connectedBeam.Select();
                string partType = "";
                connected.GetReportProperty(LocalStrings.ban(31096), ref partType);
                // A welded beam counts only when its report value equals the expected one; other
                // beams are ignored.
                if (!(partType == LocalStrings.ban(31085)))
                    continue;
                if (this.settings.NeighbourFilter.Matches(connectedBeam))
                {
                    this.ExternalParts.Add(connectedBeam.Identifier.ID, new PlateCutter(connectedBeam, this.settings));
                    continue;
                }

                visited.Add(connectedBeam.Identifier.ID);
                PlateAssembly beamChild = new PlateAssembly(connectedBeam, this);
                this.Children.Add(beamChild);
                queue.Enqueue(beamChild);
            }
            catch
            {
            }
        }

        enumerator = this.sourcePart.GetBooleans();
        while (enumerator.MoveNext())
        {
            try
            {
                if (enumerator.Current != null)
                {
                    Tekla.Structures.Model.BooleanPart booleanPart = enumerator.Current as Tekla.Structures.Model.BooleanPart;
                    if (booleanPart != null)
                    {
                        // An added part that is plate-like becomes a child or a cutter, as with
                        // welds. Any other boolean operand is kept with its boolean type.
                        if (booleanPart.Type == Tekla.Structures.Model.BooleanPart.BooleanTypeEnum.BOOLEAN_ADD)
                        {
                            System.Type operandType = booleanPart.OperativePart.GetType();
                            string partType = "";
                            booleanPart.OperativePart.GetReportProperty(LocalStrings.ban(31096), ref partType);
                            // && binds tighter than ||, so any ContourPlate counts as plate-like
                            // regardless of its report value, while a Beam needs the matching
                            // value.
                            bool isPlatePart = partType == LocalStrings.ban(31085) && operandType == typeof(Tekla.Structures.Model.Beam) || operandType == typeof(Tekla.Structures.Model.ContourPlate);
                            if (isPlatePart && this.settings.NeighbourFilter.Matches(booleanPart.OperativePart))
                            {
                                this.ExternalParts.Add(booleanPart.OperativePart.Identifier.ID, new PlateCutter(booleanPart.OperativePart, this.settings));
                            }
                            else if (isPlatePart)
                            {
                                visited.Add(booleanPart.OperativePart.Identifier.ID);
                                var child = new PlateAssembly(booleanPart.OperativePart, this);
                                this.Children.Add(child);
                                queue.Enqueue(child);
                            }
                            else
                            {
                                Tekla.Structures.Model.Part operand = booleanPart.OperativePart;
                                operand.Select();
                                this.BooleanOperands.Add(new PlateAssembly.BooleanOperand(operand, booleanPart.Type));
                            }
                        }
                        else
                        {
                            Tekla.Structures.Model.Part operand = booleanPart.OperativePart;
                            operand.Select();
                            this.BooleanOperands.Add(new PlateAssembly.BooleanOperand(operand, booleanPart.Type));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        enumerator = this.sourcePart.GetBolts();
        while (enumerator.MoveNext())
        {
            try
            {
                if (enumerator.Current != null)
                {
                    Tekla.Structures.Model.BoltGroup bolt = enumerator.Current as Tekla.Structures.Model.BoltGroup;
                    if (bolt != null)
                    {
                        bolt.Select();
                        this.BoltGroups.Add(bolt);
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Finds where walks started at two branch ends meet; AlignToPlate uses it only on chains. The
    /// walks step alternately, one node each per call, and stop when the nodes are equal or
    /// adjacent. For example, with ends A2 and B2 two steps below the root on different sides, the
    /// walks go A1 and B1, then root and root, and the root is returned.
    /// </summary>
    PlateAssembly FindJoinPlate(PlateAssembly first, PlateAssembly second)
    {
        PlateAssembly result = first;
        if (first.Id == second.Id)
            return result;
        if (first.Parent != null && first.Parent.Id == second.Id)
            return result;
        if (second.Parent != null && second.Parent.Id == first.Id)
            return result;
        int previousFirst = first.Id;
        int previousSecond = second.Id;
        // From an end, the first step goes to the parent, or into the first child when the end is
        // the root.
        first = (first.Parent != null) ? first.Parent : first.Children[0];
        second = (second.Parent != null) ? second.Parent : second.Children[0];
        return this.FindJoinPlateRecursive(first, second, previousFirst, previousSecond);
    }

    PlateAssembly FindJoinPlateRecursive(PlateAssembly first, PlateAssembly second, int previousFirst, int previousSecond)
    {
        PlateAssembly result = first;
        if (first.Id == second.Id)
            return result;
        if (first.Parent != null && first.Parent.Id == second.Id)
            return result;
        if (second.Parent != null && second.Parent.Id == first.Id)
            return result;
        int currentFirst = first.Id;
        int currentSecond = second.Id;
        // The walk goes up unless it came from the parent, then into the first child unless it
        // came from there, otherwise into the second. A node with fewer children throws, and
        // AlignToPlate catches that.
        if (first.Parent != null && previousFirst != first.Parent.Id)
        {
            first = first.Parent;
        }
        else if (previousFirst != first.Children[0].Id)
        {
            first = first.Children[0];
        }
        else
        {
            first = first.Children[1];
        }

        if (second.Parent != null && previousSecond != second.Parent.Id)
        {
            second = second.Parent;
        }
        else if (previousSecond != second.Children[0].Id)
        {
            second = second.Children[0];
        }
        else
        {
            second = second.Children[1];
        }

        return this.FindJoinPlateRecursive(first, second, currentFirst, currentSecond);
    }

    /// <summary>
    /// Finds the nearest and second-nearest pairs of contour points between two plates. The out
    /// names refer to the plate each point lies on. The runner-up pair may share a point with the
    /// nearest pair. For distances 5, 3 and 4 in scan order, the nearest is 3 and the runner-up is
    /// 4.
    /// </summary>
    void FindClosestPoints(Tekla.Structures.Model.ContourPlate first, Tekla.Structures.Model.ContourPlate second, out Tekla.Structures.Geometry3d.Point closestSecond, out Tekla.Structures.Geometry3d.Point closestFirst, out Tekla.Structures.Geometry3d.Point nextSecond, out Tekla.Structures.Geometry3d.Point nextFirst)
    {
        double closestDistance = double.MaxValue;
        double nextDistance = double.MaxValue;
        closestSecond = new Tekla.Structures.Geometry3d.Point();
        closestFirst = new Tekla.Structures.Geometry3d.Point();
        nextSecond = new Tekla.Structures.Geometry3d.Point();
        nextFirst = new Tekla.Structures.Geometry3d.Point();
        foreach (Tekla.Structures.Geometry3d.Point firstPoint in first.Contour.ContourPoints)
        {
            foreach (Tekla.Structures.Geometry3d.Point secondPoint in second.Contour.ContourPoints)
            {
                double distance = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(firstPoint, secondPoint);
                if (pelnovel.Compare.GT(closestDistance, distance))
                {
                    // The previous best pair is demoted unless both of its points are still at the
                    // origin, which is the initial state, so that placeholder never becomes the
                    // runner-up.
                    if (!pelnovel.Geo.CompareTwoPoints3D(closestSecond, closestFirst) || !pelnovel.Geo.CompareTwoPoints3D(closestSecond, new Tekla.Structures.Geometry3d.Point()) || !pelnovel.Geo.CompareTwoPoints3D(closestFirst, new Tekla.Structures.Geometry3d.Point()))
                    {
                        nextDistance = closestDistance;
                        nextSecond = closestSecond;
                        nextFirst = closestFirst;
                    }

                    closestSecond = secondPoint;
                    closestFirst = firstPoint;
                    closestDistance = distance;
                    continue;
                }

                if (pelnovel.Compare.GT(nextDistance, distance))
                {
                    nextSecond = secondPoint;
                    nextFirst = firstPoint;
                    nextDistance = distance;
                }
            }
        }
    }

    /// <summary>
    /// Estimates the part's centre from three report properties and records as cutters all
    /// candidates whose centre lies within NeighbourFilter.Distance of it. Each node tests every
    /// candidate, so one candidate can become a cutter on several nodes.
    /// </summary>
    void CollectNearbyParts(System.Collections.Generic.Dictionary<int, Tekla.Structures.Model.Part> candidates)
    {
        Tekla.Structures.Geometry3d.Point center = new Tekla.Structures.Geometry3d.Point();
        double value = 0;
        this.sourcePart.GetReportProperty(LocalStrings.ban(31155), ref value);
        center.X = value;
        // value is reset before each read, so a property that is not returned reads as zero rather
        // than as the previous coordinate.
        value = 0;
        this.sourcePart.GetReportProperty(LocalStrings.ban(31149), ref value);
        center.Y = value;
        value = 0;
        this.sourcePart.GetReportProperty(LocalStrings.ban(31143), ref value);
        center.Z = value;
        value = 0;
        foreach (Tekla.Structures.Model.Part candidate in candidates.Values)
        {
            Tekla.Structures.Geometry3d.Point candidateCenter = new Tekla.Structures.Geometry3d.Point();
            candidate.GetReportProperty(LocalStrings.ban(31155), ref value);
            candidateCenter.X = value;
            value = 0;
            candidate.GetReportProperty(LocalStrings.ban(31149), ref value);
            candidateCenter.Y = value;
            value = 0;
            candidate.GetReportProperty(LocalStrings.ban(31143), ref value);
            candidateCenter.Z = value;
            value = 0;
            if (pelnovel.Compare.LE(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(center, candidateCenter), this.settings.NeighbourFilter.Distance) && !this.ExternalParts.ContainsKey(candidate.Identifier.ID))
            {
                this.ExternalParts.Add(candidate.Identifier.ID, new PlateCutter(candidate, this.settings));
            }
        }

        this.Children.ForEach(child => child.CollectNearbyParts(candidates));
    }

    /// <summary>
    /// Arithmetic mean of the contour's Y values; Y values 0, 0, 100 and 100 give 50.
    /// </summary>
    double GetAverageY()
    {
        double sum = 0.0;
        foreach (Tekla.Structures.Model.ContourPoint point in this.Plate.Contour.ContourPoints)
        {
            sum += point.Y;
        }

        return sum / this.Plate.Contour.ContourPoints.Count;
    }

    void AddContourPoints(pelnovel.SetPlane plane)
    {
        foreach (Tekla.Structures.Geometry3d.Point point in this.Plate.Contour.ContourPoints)
        {
            plane.AddPoints(point);
        }
    }

    void AddPlanePointsRecursive(pelnovel.SetPlane plane)
    {
        this.AddContourPoints(plane);
        this.Children.ForEach(child => child.AddPlanePointsRecursive(plane));
    }

    /// <summary>
    /// Fills the points and chamfers in parallel, one entry per contour point. The chamfers are new
    /// objects, so later cluster edits leave the plate untouched.
    /// </summary>
    void FillCluster(PlateCluster cluster)
    {
        foreach (Tekla.Structures.Model.ContourPoint point in this.Plate.Contour.ContourPoints)
        {
            cluster.Points.Add(ModelHelpers.ToIntPoint(new Tekla.Structures.Geometry3d.Point(point)));
            cluster.Chamfers.Add(new Tekla.Structures.Model.Chamfer(point.Chamfer.X, point.Chamfer.Y, point.Chamfer.Type));
        }
    }

    /// <summary>
    /// Returns through deepest the leaf at the end of the longest path below this node. depth is
    /// increased by that path's node count, counting this node. A child with one grandchild leaf
    /// yields 2. On ties, the first child keeps the lead.
    /// </summary>
    void GetDeepestBranch(ref PlateAssembly deepest, ref int depth)
    {
        deepest = this;
        depth = depth + 1;
        PlateAssembly candidate = this;
        int longest = 0;
        foreach (var child in this.Children)
        {
            int childDepth = 0;
            child.GetDeepestBranch(ref candidate, ref childDepth);
            if (longest < childDepth)
            {
                deepest = candidate;
                longest = childDepth;
            }
        }

        depth = depth + longest;
    }

    /// <summary>
    /// Writes the plate first, then the children's plates, then this node's cutters, operands and
    /// bolts.
    /// </summary>
    void ModifyRecursive()
    {
        this.ModifyAndVerify(this.Plate);
        this.Children.ForEach(child => child.ModifyRecursive());
        foreach (PlateCutter cutter in this.ExternalParts.Values)
        {
            cutter.ModifyPart();
        }

        this.BooleanOperands.ForEach(operand => operand.Part.Modify());
        this.BoltGroups.ForEach(bolt => bolt.Modify());
    }

    /// <summary>
    /// Like ModifyRecursive but skips the plates themselves, so only cutters, operands and bolts of
    /// the subtree are written.
    /// </summary>
    void ModifyAttached()
    {
        foreach (PlateCutter cutter in this.ExternalParts.Values)
        {
            cutter.ModifyPart();
        }

        this.BooleanOperands.ForEach(operand => operand.Part.Modify());
        this.Children.ForEach(child => child.ModifyAttached());
        this.BoltGroups.ForEach(bolt => bolt.Modify());
    }

    /// <summary>
    /// Snapshots the contour coordinates and inserts the plate. If the model returns a different
    /// contour, the plate is deleted and inserted again with the snapshot coordinates. Restored
    /// values are written into this.Plate, which every caller passes as contourPlate.
    /// </summary>
    void InsertAndVerify(Tekla.Structures.Model.ContourPlate contourPlate)
    {
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> original = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point>();
        foreach (Tekla.Structures.Geometry3d.Point point in contourPlate.Contour.ContourPoints)
        {
            original.Add(new Tekla.Structures.Geometry3d.Point(point.X, point.Y, point.Z));
        }

        contourPlate.Insert();
        contourPlate.Select();
        if (!this.ContourMatches(contourPlate, original))
        {
            contourPlate.Delete();
            for (int index = 0; index < contourPlate.Contour.ContourPoints.Count; index++)
            {
                Tekla.Structures.Geometry3d.Point current = this.Plate.Contour.ContourPoints[index] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Point stored = original[index];
                current.X = stored.X;
                current.Y = stored.Y;
                current.Z = stored.Z;
            }

            contourPlate.Insert();
        }
    }

    /// <summary>
    /// Same check as InsertAndVerify, around Modify. On a mismatch the plate is deleted and
    /// inserted again with the snapshot coordinates.
    /// </summary>
    void ModifyAndVerify(Tekla.Structures.Model.ContourPlate contourPlate)
    {
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> original = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point>();
        foreach (Tekla.Structures.Geometry3d.Point point in contourPlate.Contour.ContourPoints)
        {
            original.Add(new Tekla.Structures.Geometry3d.Point(point.X, point.Y, point.Z));
        }

        contourPlate.Modify();
        contourPlate.Select();
        if (!this.ContourMatches(contourPlate, original))
        {
            contourPlate.Delete();
            for (int index = 0; index < contourPlate.Contour.ContourPoints.Count; index++)
            {
                Tekla.Structures.Geometry3d.Point current = this.Plate.Contour.ContourPoints[index] as Tekla.Structures.Geometry3d.Point;
                Tekla.Structures.Geometry3d.Point stored = original[index];
                current.X = stored.X;
                current.Y = stored.Y;
                current.Z = stored.Z;
            }

            contourPlate.Insert();
        }
    }

    /// <summary>
    /// Simplifies a closed integer outline in two passes, with half the thickness as tolerance. The
    /// first pass replaces a cyclic neighbour pair by its midpoint. For example, with thickness 10,
    /// points (0,0) and (3,0) become (1.5,0). The second pass collapses a point whose two
    /// neighbours lie close together, repeating until the count stops changing.
    /// </summary>
    void MergeClosePoints(System.Collections.Generic.List<ClipperLib.IntPoint> points)
    {
        for (int index = 0; index < points.Count; index++)
        {
            int next = index + 1;
            if (next >= points.Count)
            {
                next = 0;
            }

            Tekla.Structures.Geometry3d.Point current = ModelHelpers.ToPoint(points[index]);
            Tekla.Structures.Geometry3d.Point following = ModelHelpers.ToPoint(points[next]);
            if (pelnovel.Compare.LE(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(current, following), this.thickness / 2.0))
            {
                Tekla.Structures.Geometry3d.Point center = pelnovel.Geo.GetCenterPoint3D(current, following);
                points.RemoveAt(index);
                points.Insert(index, ModelHelpers.ToIntPoint(center));
                points.RemoveAt(next);
                // Stepping back re-tests the new midpoint against its next neighbour, so a run of
                // close points collapses into one.
                index--;
            }
        }

        int previousCount = 0;
        while (previousCount != points.Count)
        {
            previousCount = points.Count;
            for (int index = 0; index < points.Count; index++)
            {
                int skip = index + 2;
                if (skip >= points.Count)
                {
                    skip -= points.Count;
                }

                Tekla.Structures.Geometry3d.Point current = ModelHelpers.ToPoint(points[index]);
                Tekla.Structures.Geometry3d.Point skipped = ModelHelpers.ToPoint(points[skip]);
                // Points two apart within tolerance mean the vertex between them is a narrow
                // spike. For example, (0,0), (50,0), (0,2) collapse into (0,1).
                if (!pelnovel.Compare.LE(pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(current, skipped), this.thickness / 2.0))
                    continue;
                Tekla.Structures.Geometry3d.Point center = pelnovel.Geo.GetCenterPoint3D(current, skipped);
                points.RemoveAt(index);
                points.Insert(index, ModelHelpers.ToIntPoint(center));
                // The three cases remove the middle vertex and the far vertex while allowing for
                // wrap-around, so the midpoint ends up where the first point of the trio was.
                if (skip > index)
                {
                    points.RemoveAt(skip);
                    points.RemoveAt(skip - 1);
                }
                else if (skip == 0)
                {
                    points.RemoveAt(index + 1);
                    points.RemoveAt(skip);
                }
                else
                {
                    points.RemoveAt(skip);
                    points.RemoveAt(skip - 1);
                }

                index--;
            }
        }
    }

    /// <summary>
    /// Builds the parts of this subtree's cut operands that fall inside the plates, as integer
    /// polygons. Each node sections its plate and its BOOLEAN_CUT solids on the plane Z = 0 and
    /// intersects the two with Clipper. The results of all nodes are then merged pairwise where
    /// they share an edge.
    /// </summary>
    System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>> GetCutPolygons()
    {
        System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>> result = new System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>();
        if (this.BooleanOperands.Count > 0)
        {
            // The three points span the XY plane at Z = 0 of the current frame.
            System.Collections.ArrayList sections = this.Plate.GetSolid().Intersect(new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Point(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Point(0.0, 100.0, 0.0));
            System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>> platePolygons = new System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>();
            foreach (System.Collections.ArrayList section in sections)
            {
                var polygon = new System.Collections.Generic.List<ClipperLib.IntPoint>();
                foreach (Tekla.Structures.Geometry3d.Point point in section)
                {
                    polygon.Add(ModelHelpers.ToIntPoint(point));
                }

                platePolygons.Add(polygon);
            }

            var cutPolygons = new System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>();
            foreach (var operand in this.BooleanOperands)
            {
                if (operand.BooleanType == Tekla.Structures.Model.BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
                {
                    sections = operand.Part.GetSolid().Intersect(new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Point(100.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Point(0.0, 100.0, 0.0));
                    foreach (System.Collections.ArrayList section in sections)
                    {
                        var polygon = new System.Collections.Generic.List<ClipperLib.IntPoint>();
                        foreach (Tekla.Structures.Geometry3d.Point point in section)
                        {
                            polygon.Add(ModelHelpers.ToIntPoint(point));
                        }

                        cutPolygons.Add(polygon);
                    }
                }
            }

            var clipper = new ClipperLib.Clipper(0);
            clipper.AddPolygons(platePolygons, ClipperLib.PolyType.ptClip);
            clipper.AddPolygons(cutPolygons, ClipperLib.PolyType.ptSubject);
            // The intersection keeps only the cut areas that lie inside the plate's section.
            clipper.Execute(ClipperLib.ClipType.ctIntersection, result);
            foreach (var polygon in result)
            {
                this.MergeClosePoints(polygon);
            }
        }

        foreach (PlateAssembly child in this.Children)
        {
            result.AddRange(child.GetCutPolygons());
        }

        if (result.Count > 1)
        {
            // Each polygon tries to merge with the next one, wrapping to the first. After a merge,
            // the absorbed polygon is removed and the same index is retried.
            for (int index = 0; index < result.Count; index++)
            {
                int next = index + 1;
                if (next >= result.Count)
                {
                    next -= result.Count;
                }

                if (index != next)
                {
                    bool partial = false;
                    bool joined = this.TryMergePolygons(result[index], result[next], out partial, false);
                    if (joined)
                    {
                        result.RemoveAt(next);
                        index--;
                    }
                }
            }
        }

        foreach (System.Collections.Generic.List<ClipperLib.IntPoint> polygon in result)
        {
            this.MergeClosePoints(polygon);
        }

        return result;
    }

    /// <summary>
    /// Rebuilds this node's inputs from its current contour, keeping each point with its Z, then
    /// recurses.
    /// </summary>
    void CollectSegmentInputs()
    {
        this.segmentInputs.Clear();
        foreach (Tekla.Structures.Geometry3d.Point point in this.Plate.Contour.ContourPoints)
        {
            this.segmentInputs.Add(new PlateBeamPoint.SegmentInput(point, point.Z));
        }

        this.Children.ForEach(child => child.CollectSegmentInputs());
    }

    void SetUserPropertiesRecursive(string firstName, double firstValue, string secondName, double secondValue)
    {
        if (firstName != string.Empty)
        {
            this.Plate.SetUserProperty(firstName, firstValue);
        }

        if (secondName != string.Empty)
        {
            this.Plate.SetUserProperty(secondName, secondValue);
        }

        this.Children.ForEach(child => child.SetUserPropertiesRecursive(firstName, firstValue, secondName, secondValue));
    }

    /// <summary>
    /// Closes the polygon by repeating the first point and returns half the absolute shoelace sum.
    /// Fewer than three points give 0. The unit square scaled to a side of 2 gives a sum of 8 and
    /// an area of 4. Results are in squared Clipper units.
    /// </summary>
    static double GetPolygonArea(System.Collections.Generic.List<ClipperLib.IntPoint> polygon)
    {
        if (polygon.Count >= 3)
        {
            var closed = new System.Collections.Generic.List<ClipperLib.IntPoint>(polygon);
            closed.Add(new ClipperLib.IntPoint(polygon[0]));
            return System.Math.Abs(PlateAssembly.GetShoelaceSum(closed) / 2.0);
        }

        return 0.0;
    }

    /// <summary>
    /// Each call adds the cross term of the first two points and recurses on a copy without the
    /// head. With fewer than two points it returns 0.
    /// </summary>
    static double GetShoelaceSum(System.Collections.Generic.List<ClipperLib.IntPoint> points)
    {
        if (points.Count >= 2)
        {
            double term = points[0].X * points[1].Y - points[1].X * points[0].Y;
            var rest = new System.Collections.Generic.List<ClipperLib.IntPoint>(points);
            rest.RemoveAt(0);
            return term + PlateAssembly.GetShoelaceSum(rest);
        }

        return 0.0;
    }

    /// <summary>
    /// Widens the bounds passed by reference with this contour and all its descendants.
    /// </summary>
    void ExpandBounds(ref double minX, ref double maxX, ref double minY, ref double maxY)
    {
        foreach (Tekla.Structures.Geometry3d.Point point in this.Plate.Contour.ContourPoints)
        {
            if (pelnovel.Compare.GT(point.X, maxX))
            {
                maxX = point.X;
            }

            if (pelnovel.Compare.LT(point.X, minX))
            {
                minX = point.X;
            }

            if (pelnovel.Compare.GT(point.Y, maxY))
            {
                maxY = point.Y;
            }

            if (pelnovel.Compare.LT(point.Y, minY))
            {
                minY = point.Y;
            }
        }

        foreach (PlateAssembly child in this.Children)
        {
            child.ExpandBounds(ref minX, ref maxX, ref minY, ref maxY);
        }
    }

    /// <summary>
    /// Projects both contours onto the XZ plane, dropping Y, and returns the Clipper intersection
    /// area. For example, with areas 1000 and 400, an overlap of 30 (3% and 7.5%) is kept, but 15
    /// (1.5% and 3.75%) returns 0 because it is under MinimumAreaRatio for both.
    /// </summary>
    double GetOverlapArea(PlateAssembly other)
    {
        var intersection = new System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>();
        var subjects = new System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>();
        var clips = new System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>();
        System.Collections.Generic.List<ClipperLib.IntPoint> ownPolygon = new System.Collections.Generic.List<ClipperLib.IntPoint>();
        System.Collections.Generic.List<ClipperLib.IntPoint> otherPolygon = new System.Collections.Generic.List<ClipperLib.IntPoint>();
        foreach (Tekla.Structures.Geometry3d.Point point in this.Plate.Contour.ContourPoints)
        {
            long x = (long)System.Math.Round((point.X * PlateAssembly.ClipperScale), 0);
            long z = (long)System.Math.Round((point.Z * PlateAssembly.ClipperScale), 0);
            ownPolygon.Add(new ClipperLib.IntPoint(x, z));
        }

        foreach (Tekla.Structures.Geometry3d.Point point in other.Plate.Contour.ContourPoints)
        {
            long x = (long)System.Math.Round((point.X * PlateAssembly.ClipperScale), 0);
            long z = (long)System.Math.Round((point.Z * PlateAssembly.ClipperScale), 0);
            otherPolygon.Add(new ClipperLib.IntPoint(x, z));
        }

        subjects.Add(ownPolygon);
        clips.Add(otherPolygon);
        var clipper = new ClipperLib.Clipper(0);
        clipper.AddPolygons(subjects, ClipperLib.PolyType.ptSubject);
        clipper.AddPolygons(clips, ClipperLib.PolyType.ptClip);
        clipper.Execute(ClipperLib.ClipType.ctIntersection, intersection);
        double area = 0.0;
        foreach (var polygon in intersection)
        {
            area += PlateAssembly.GetPolygonArea(polygon);
        }

        double ownArea = PlateAssembly.GetPolygonArea(ownPolygon);
        double otherArea = PlateAssembly.GetPolygonArea(otherPolygon);
        double ownPercent = area / (ownArea / 100.0);
        double otherPercent = area / (otherArea / 100.0);
        if (pelnovel.Compare.LT(ownPercent, PlateAssembly.MinimumAreaRatio) && pelnovel.Compare.LT(otherPercent, PlateAssembly.MinimumAreaRatio))
        {
            area = 0.0;
        }

        return area;
    }

    /// <summary>
    /// Returns the two XZ areas together as a percentage of their combined bounding box. Index 0 of
    /// GetContourBounds is read as the minimum and index 1 as the maximum, and the Y fields of min
    /// and max hold Z. Areas 300 and 200 in a 10 by 100 box give 50.
    /// </summary>
    double GetAreaRatio(PlateAssembly other)
    {
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> ownPoints = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point>();
        System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point> otherPoints = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.Point>();
        foreach (Tekla.Structures.Geometry3d.Point point in this.Plate.Contour.ContourPoints)
        {
            ownPoints.Add(new Tekla.Structures.Geometry3d.Point(point.X, point.Z));
        }

        foreach (Tekla.Structures.Geometry3d.Point point in other.Plate.Contour.ContourPoints)
        {
            otherPoints.Add(new Tekla.Structures.Geometry3d.Point(point.X, point.Z));
        }

        double ownArea = pelnovel.PolygonOperation.SummaryPolygonArea2D(ownPoints);
        double otherArea = pelnovel.PolygonOperation.SummaryPolygonArea2D(otherPoints);
        Tekla.Structures.Geometry3d.Point[] ownBounds = ModelHelpers.GetContourBounds(this.Plate);
        Tekla.Structures.Geometry3d.Point[] otherBounds = ModelHelpers.GetContourBounds(other.Plate);
        Tekla.Structures.Geometry3d.Point max = new Tekla.Structures.Geometry3d.Point();
        max.X = pelnovel.Compare.GT(ownBounds[1].X, otherBounds[1].X) ? ownBounds[1].X : otherBounds[1].X;
        max.Y = pelnovel.Compare.GT(ownBounds[1].Z, otherBounds[1].Z) ? ownBounds[1].Z : otherBounds[1].Z;
        Tekla.Structures.Geometry3d.Point min = new Tekla.Structures.Geometry3d.Point();
        min.X = pelnovel.Compare.LT(ownBounds[0].X, otherBounds[0].X) ? ownBounds[0].X : otherBounds[0].X;
        min.Y = pelnovel.Compare.LT(ownBounds[0].Z, otherBounds[0].Z) ? ownBounds[0].Z : otherBounds[0].Z;
        double boxArea = System.Math.Abs(max.X - min.X) * System.Math.Abs(max.Y - min.Y);
        double ratio = (ownArea + otherArea) / (boxArea / 100.0);
        return ratio;
    }

    /// <summary>
    /// True when every node has at most two children. Each child's answer is combined into
    /// result.
    /// </summary>
    bool IsSimpleChain()
    {
        bool result = this.Children.Count <= 2;
        if (result)
        {
            // &= evaluates every child's answer, even after one has already failed.
            this.Children.ForEach(child => result &= child.IsSimpleChain());
        }

        return result;
    }

    /// <summary>
    /// Tries to fold second's outline into first, replacing first's points and chamfers and
    /// returning true. It first attempts a join along exactly one shared edge. When that yields no
    /// outline and no over-limit result, it tries a pelnovel union, then a Clipper union.
    /// tooComplex is set only when the shared-edge join produced too many points.
    /// </summary>
    bool TryMergeClusters(PlateCluster first, PlateCluster second, out bool tooComplex, bool allowLarge)
    {
        int matches = 0;
        bool merged = false;
        int firstStart = -1;
        int firstEnd = -1;
        int secondStart = -1;
        int secondEnd = -1;
        // For each point of first, only the first point of second within tolerance counts. Both
        // points are snapped to their common midpoint, which edits both clusters even if no merge
        // follows.
        for (int i = 0; i < first.Points.Count; i++)
        {
            for (int j = 0; j < second.Points.Count; j++)
            {
                ClipperLib.IntPoint firstPoint = first.Points[i];
                ClipperLib.IntPoint secondPoint = second.Points[j];
                Tekla.Structures.Geometry3d.Point firstModelPoint = ModelHelpers.ToPoint(firstPoint);
                Tekla.Structures.Geometry3d.Point secondModelPoint = ModelHelpers.ToPoint(secondPoint);
                double distance = pelnovel.Geo.GetDistanceBeetveenTwoPoints2D(firstModelPoint, secondModelPoint);
                if (pelnovel.Compare.LE(distance, this.thickness / 2.0))
                {
                    // Start records the first match and End the latest one. Three or more matches
                    // fail the test below.
                    if (firstStart != -1)
                    {
                        firstEnd = i;
                    }
                    else
                    {
                        firstStart = i;
                    }

                    if (secondStart != -1)
                    {
                        secondEnd = j;
                    }
                    else
                    {
                        secondStart = j;
                    }

                    Tekla.Structures.Geometry3d.Point center = pelnovel.Geo.GetCenterPoint2D(firstModelPoint, secondModelPoint);
                    long x = (long)System.Math.Round((center.X * PlateAssembly.ClipperScale), 0);
                    long y = (long)System.Math.Round((center.Y * PlateAssembly.ClipperScale), 0);
                    // IntPoint is a struct, so the edited copies are written back by removing and
                    // inserting at the same index.
                    firstPoint.X = x;
                    firstPoint.Y = y;
                    secondPoint.X = x;
                    secondPoint.Y = y;
                    first.Points.RemoveAt(i);
                    first.Points.Insert(i, firstPoint);
                    second.Points.RemoveAt(j);
                    second.Points.Insert(j, secondPoint);
                    matches++;
                    break;
                }
            }
        }

        tooComplex = false;
        if (firstStart != firstEnd && firstEnd != -1 && secondStart != secondEnd && secondEnd != -1 && matches == 2)
        {
            var creator = new pelnovel.PolygonOperation.CreatePolygons();
            var segments = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.LineSegment>();
            // The swaps order each pair so that the trimming range below runs forwards.
            if (firstStart > firstEnd)
            {
                pelnovel.Compare.Swap<int>(ref firstStart, ref firstEnd);
            }

            if (secondStart > secondEnd)
            {
                pelnovel.Compare.Swap<int>(ref secondStart, ref secondEnd);
            }

            var firstTrimmed = new System.Collections.Generic.List<ClipperLib.IntPoint>();
            firstTrimmed.AddRange(first.Points);
            // Drops the vertices strictly between the two shared ones. A shared closing edge
            // between the first and last vertex keeps them all.
            if (firstStart != 0 || firstEnd != first.Points.Count - 1)
                firstTrimmed.RemoveRange(firstStart + 1, firstEnd - firstStart - 1);
            var secondTrimmed = new System.Collections.Generic.List<ClipperLib.IntPoint>();
            secondTrimmed.AddRange(second.Points);
            if (secondStart != 0 || secondEnd != second.Points.Count - 1)
                secondTrimmed.RemoveRange(secondStart + 1, secondEnd - secondStart - 1);
            // The end index moves left by the number of removed vertices so it still points at the
            // shared vertex. For example, 8 points shared at 2 and 6 lose 3, 4 and 5, and the end
            // index becomes 3.
            firstEnd -= first.Points.Count - firstTrimmed.Count;
            secondEnd -= second.Points.Count - secondTrimmed.Count;
            for (int index = 0; index < firstTrimmed.Count; index++)
            {
                int next = index + 1;
                if (next >= firstTrimmed.Count)
                {
                    next -= firstTrimmed.Count;
                }

                // The shared edge between the two matched vertices is skipped in both directions,
                // so only the outer edges of both polygons reach CreatePolygons.
                if (index != firstStart || next != firstEnd)
                {
                    if (index != firstEnd || next != firstStart)
                    {
                        segments.Add(new Tekla.Structures.Geometry3d.LineSegment(ModelHelpers.ToPoint(firstTrimmed[index]), ModelHelpers.ToPoint(firstTrimmed[next])));
                    }
                }
            }

            for (int index = 0; index < secondTrimmed.Count; index++)
            {
                int next = index + 1;
                if (next >= secondTrimmed.Count)
                {
                    next -= secondTrimmed.Count;
                }

                if (index != secondStart || next != secondEnd)
                {
                    if (index != secondEnd || next != secondStart)
                    {
                        segments.Add(new Tekla.Structures.Geometry3d.LineSegment(ModelHelpers.ToPoint(secondTrimmed[index]), ModelHelpers.ToPoint(secondTrimmed[next])));
                    }
                }
            }

            var polygons = new System.Collections.Generic.List<Tekla.Structures.Model.Polygon>();
            creator.Create(segments, ref polygons);
            if (polygons.Count == 1)
            {
                var outline = new System.Collections.Generic.List<ClipperLib.IntPoint>();
                foreach (Tekla.Structures.Geometry3d.Point point in polygons[0].Points)
                {
                    outline.Add(ModelHelpers.ToIntPoint(point));
                }

                this.MergeClosePoints(outline);
                // Outlines of 99 points or more are refused unless allowLarge is set.
                if (allowLarge || outline.Count < 99)
                {
                    // CollectChamfers reads first's current points and chamfers, so it must run
                    // before those lists are cleared.
                    var chamfers = this.CollectChamfers(outline, first, second);
                    first.Points.Clear();
                    first.Points.AddRange(outline);
                    first.Chamfers.Clear();
                    first.Chamfers.AddRange(chamfers);
                    merged = true;
                }
                else
                {
                    tooComplex = true;
                }
            }
        }

        // A too-complex result stops here. The caller then keeps the child as a separate cluster.
        if (merged || tooComplex)
            return merged;
        var operation = new pelnovel.PolygonOperation();
        Tekla.Structures.Model.Polygon firstPolygon = new Tekla.Structures.Model.Polygon();
        var secondPolygon = new Tekla.Structures.Model.Polygon();
        foreach (ClipperLib.IntPoint point in first.Points)
        {
            firstPolygon.Points.Add(ModelHelpers.ToPoint(point));
        }

        foreach (ClipperLib.IntPoint point in second.Points)
        {
            secondPolygon.Points.Add(ModelHelpers.ToPoint(point));
        }

        System.Collections.Generic.List<pelnovel.PolygonOperation.PolygonWithHoles> union = null;
        union = operation.PolygonOperations(firstPolygon, secondPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
        // Only the outer contour of a single union result is used; a result of several pieces
        // moves on to the Clipper union.
        if (union.Count == 1)
        {
            var outline = new System.Collections.Generic.List<ClipperLib.IntPoint>();
            foreach (Tekla.Structures.Geometry3d.Point point in union[0].contourPolygon.Points)
            {
                outline.Add(ModelHelpers.ToIntPoint(point));
            }

            this.MergeClosePoints(outline);
            // An outline over the limit returns false without setting tooComplex, so the caller
            // treats the child as an ordinary unmerged cluster.
            if (!allowLarge && outline.Count >= 99)
                return merged;
            var chamfers = this.CollectChamfers(outline, first, second);
            first.Points.Clear();
            first.Points.AddRange(outline);
            first.Chamfers.Clear();
            first.Chamfers.AddRange(chamfers);
            merged = true;
            return merged;
        }

        var clipped = new System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>();
        var clipper = new ClipperLib.Clipper(0);
        clipper.AddPolygon(second.Points, ClipperLib.PolyType.ptClip);
        clipper.AddPolygon(first.Points, ClipperLib.PolyType.ptSubject);
        clipper.Execute(ClipperLib.ClipType.ctUnion, clipped);
        if (clipped.Count != 1)
            return merged;
        this.MergeClosePoints(clipped[0]);
        if (!allowLarge && clipped[0].Count >= 99)
            return merged;
        var unionChamfers = this.CollectChamfers(clipped[0], first, second);
        first.Points.Clear();
        first.Points.AddRange(clipped[0]);
        first.Chamfers.Clear();
        first.Chamfers.AddRange(unionChamfers);
        merged = true;
        return merged;
    }

    /// <summary>
    /// Gives each outline point the chamfer of an exactly equal point in first, else in second,
    /// else a default one. Snapped midpoints match because both clusters store the same integers.
    /// Several equal points in first each add their chamfer, which can make the list longer than
    /// the outline.
    /// </summary>
    System.Collections.Generic.List<Tekla.Structures.Model.Chamfer> CollectChamfers(System.Collections.Generic.List<ClipperLib.IntPoint> points, PlateCluster first, PlateCluster second)
    {
        var chamfers = new System.Collections.Generic.List<Tekla.Structures.Model.Chamfer>();
        foreach (ClipperLib.IntPoint point in points)
        {
            int index = 0;
            bool found = false;
            foreach (ClipperLib.IntPoint candidate in first.Points)
            {
                if (point.X == candidate.X && point.Y == candidate.Y)
                {
                    chamfers.Add(first.Chamfers[index]);
                    found = true;
                }

                index++;
            }

            if (!found)
            {
                index = 0;
                foreach (ClipperLib.IntPoint candidate in second.Points)
                {
                    if (point.X == candidate.X && point.Y == candidate.Y)
                    {
                        chamfers.Add(second.Chamfers[index]);
                        found = true;
                    }

                    index++;
                }
            }

            if (!found)
            {
                chamfers.Add(new Tekla.Structures.Model.Chamfer());
            }
        }

        return chamfers;
    }

    /// <summary>
    /// Same procedure as TryMergeClusters on bare point lists, with no chamfers. The trimming
    /// always removes the vertices between the shared ones. When these are the first and last
    /// vertex, every vertex between them goes.
    /// </summary>
    bool TryMergePolygons(System.Collections.Generic.List<ClipperLib.IntPoint> first, System.Collections.Generic.List<ClipperLib.IntPoint> second, out bool tooComplex, bool allowLarge)
    {
        int matches = 0;
        bool merged = false;
        int firstStart = -1;
        int firstEnd = -1;
        int secondStart = -1;
        int secondEnd = -1;
        for (int i = 0; i < first.Count; i++)
        {
            for (int j = 0; j < second.Count; j++)
            {
                ClipperLib.IntPoint firstPoint = first[i];
                ClipperLib.IntPoint secondPoint = second[j];
                Tekla.Structures.Geometry3d.Point firstModelPoint = ModelHelpers.ToPoint(firstPoint);
                Tekla.Structures.Geometry3d.Point secondModelPoint = ModelHelpers.ToPoint(secondPoint);
                double distance = pelnovel.Geo.GetDistanceBeetveenTwoPoints2D(firstModelPoint, secondModelPoint);
                if (pelnovel.Compare.LE(distance, this.thickness / 2.0))
                {
                    if (firstStart != -1)
                    {
                        firstEnd = i;
                    }
                    else
                    {
                        firstStart = i;
                    }

                    if (secondStart != -1)
                    {
                        secondEnd = j;
                    }
                    else
                    {
                        secondStart = j;
                    }

                    Tekla.Structures.Geometry3d.Point center = pelnovel.Geo.GetCenterPoint2D(firstModelPoint, secondModelPoint);
                    long x = (long)System.Math.Round((center.X * PlateAssembly.ClipperScale), 0);
                    long y = (long)System.Math.Round((center.Y * PlateAssembly.ClipperScale), 0);
                    firstPoint.X = x;
                    firstPoint.Y = y;
                    secondPoint.X = x;
                    secondPoint.Y = y;
                    first.RemoveAt(i);
                    first.Insert(i, firstPoint);
                    second.RemoveAt(j);
                    second.Insert(j, secondPoint);
                    matches++;
                    break;
                }
            }
        }

        tooComplex = false;
        if (firstStart != firstEnd && firstEnd != -1 && secondStart != secondEnd && secondEnd != -1 && matches == 2)
        {
            var creator = new pelnovel.PolygonOperation.CreatePolygons();
            var segments = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.LineSegment>();
            if (firstStart > firstEnd)
            {
                pelnovel.Compare.Swap<int>(ref firstStart, ref firstEnd);
            }

            if (secondStart > secondEnd)
            {
                pelnovel.Compare.Swap<int>(ref secondStart, ref secondEnd);
            }

            var firstTrimmed = new System.Collections.Generic.List<ClipperLib.IntPoint>();
            firstTrimmed.AddRange(first);
            firstTrimmed.RemoveRange(firstStart + 1, firstEnd - firstStart - 1);
            var secondTrimmed = new System.Collections.Generic.List<ClipperLib.IntPoint>();
            secondTrimmed.AddRange(second);
            secondTrimmed.RemoveRange(secondStart + 1, secondEnd - secondStart - 1);
            firstEnd -= first.Count - firstTrimmed.Count;
            secondEnd -= second.Count - secondTrimmed.Count;
            for (int index = 0; index < firstTrimmed.Count; index++)
            {
                int next = index + 1;
                if (next >= firstTrimmed.Count)
                {
                    next -= firstTrimmed.Count;
                }

                if (index != firstStart || next != firstEnd)
                {
                    if (index != firstEnd || next != firstStart)
                    {
                        segments.Add(new Tekla.Structures.Geometry3d.LineSegment(ModelHelpers.ToPoint(firstTrimmed[index]), ModelHelpers.ToPoint(firstTrimmed[next])));
                    }
                }
            }

            for (int index = 0; index < secondTrimmed.Count; index++)
            {
                int next = index + 1;
                if (next >= secondTrimmed.Count)
                {
                    next -= secondTrimmed.Count;
                }

                if (index != secondStart || next != secondEnd)
                {
                    if (index != secondEnd || next != secondStart)
                    {
                        segments.Add(new Tekla.Structures.Geometry3d.LineSegment(ModelHelpers.ToPoint(secondTrimmed[index]), ModelHelpers.ToPoint(secondTrimmed[next])));
                    }
                }
            }

            var polygons = new System.Collections.Generic.List<Tekla.Structures.Model.Polygon>();
            creator.Create(segments, ref polygons);
            if (polygons.Count == 1)
            {
                var outline = new System.Collections.Generic.List<ClipperLib.IntPoint>();
                foreach (Tekla.Structures.Geometry3d.Point point in polygons[0].Points)
                {
                    outline.Add(ModelHelpers.ToIntPoint(point));
                }

                this.MergeClosePoints(outline);
                if (allowLarge || outline.Count < 99)
                {
                    first.Clear();
                    first.AddRange(outline);
                    merged = true;
                }
                else
                {
                    tooComplex = true;
                }
            }
        }

        if (merged || tooComplex)
            return merged;
        var operation = new pelnovel.PolygonOperation();
        var firstPolygon = new Tekla.Structures.Model.Polygon();
        Tekla.Structures.Model.Polygon secondPolygon = new Tekla.Structures.Model.Polygon();
        foreach (ClipperLib.IntPoint point in first)
        {
            firstPolygon.Points.Add(ModelHelpers.ToPoint(point));
        }

        foreach (ClipperLib.IntPoint point in second)
        {
            secondPolygon.Points.Add(ModelHelpers.ToPoint(point));
        }

        System.Collections.Generic.List<pelnovel.PolygonOperation.PolygonWithHoles> union = null;
        union = operation.PolygonOperations(firstPolygon, secondPolygon, pelnovel.PolygonOperation.PolygonOperationsEnum.UNION);
        if (union.Count == 1)
        {
            var outline = new System.Collections.Generic.List<ClipperLib.IntPoint>();
            foreach (Tekla.Structures.Geometry3d.Point point in union[0].contourPolygon.Points)
            {
                outline.Add(ModelHelpers.ToIntPoint(point));
            }

            this.MergeClosePoints(outline);
            if (!allowLarge && outline.Count >= 99)
                return merged;
            first.Clear();
            first.AddRange(outline);
            merged = true;
            return merged;
        }

        var clipped = new System.Collections.Generic.List<System.Collections.Generic.List<ClipperLib.IntPoint>>();
        var clipper = new ClipperLib.Clipper(0);
        clipper.AddPolygon(second, ClipperLib.PolyType.ptClip);
        clipper.AddPolygon(first, ClipperLib.PolyType.ptSubject);
        clipper.Execute(ClipperLib.ClipType.ctUnion, clipped);
        if (clipped.Count != 1)
            return merged;
        this.MergeClosePoints(clipped[0]);
        if (!allowLarge && clipped[0].Count >= 99)
            return merged;
        first.Clear();
        first.AddRange(clipped[0]);
        merged = true;
        return merged;
    }

    /// <summary>
    /// Shifts the subtree so this contour's mean Y is zero. A mean that already equals zero leaves
    /// everything unchanged. For a mean of 40, every point's Y drops by 40.
    /// </summary>
    void CenterContour()
    {
        double offset = this.GetAverageY();
        if (!pelnovel.Compare.NE(offset, 0.0))
            return;
        foreach (Tekla.Structures.Model.ContourPoint point in this.Plate.Contour.ContourPoints)
        {
            point.Y -= offset;
        }

        if (this.BooleanOperands.Count + this.BoltGroups.Count > 0)
        {
            var plane = new pelnovel.SetPlane(this.settings.Model);
            // Operands and bolts are not edited point by point; they are modified while a frame
            // with origin at Y = -offset is active.
            plane.Begin(new Tekla.Structures.Geometry3d.Point(0.0, (-offset), 0.0), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0.0));
            this.BooleanOperands.ForEach(operand => operand.Part.Modify());
            this.BoltGroups.ForEach(bolt => bolt.Modify());
            plane.End();
        }

        // Children take the parent's offset rather than their own mean, so the whole subtree moves
        // as one.
        this.Children.ForEach(child => child.ShiftContour(offset));
    }

    /// <summary>
    /// Applies the same Y shift as CenterContour to this node and its descendants without
    /// recomputing a mean.
    /// </summary>
    void ShiftContour(double offset)
    {
        foreach (Tekla.Structures.Model.ContourPoint point in this.Plate.Contour.ContourPoints)
        {
            point.Y -= offset;
        }

        if (this.BooleanOperands.Count + this.BoltGroups.Count > 0)
        {
            var plane = new pelnovel.SetPlane(this.settings.Model);
            plane.Begin(new Tekla.Structures.Geometry3d.Point(0.0, (-offset), 0.0), new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0), new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0.0));
            this.BooleanOperands.ForEach(operand => operand.Part.Modify());
            this.BoltGroups.ForEach(bolt => bolt.Modify());
            plane.End();
        }

        this.Children.ForEach(child => child.ShiftContour(offset));
    }

    static PlateAssembly()
    {
        PlateAssembly.InstanceCounter = 0;
        PlateAssembly.MinimumAreaRatio = 5.0;
        PlateAssembly.ClipperScale = 100000.0;
    }

    /// <summary>
    /// Carries the Id of the part that failed and the Id of the node that tried to build it. Both
    /// are -1 when not given. ToString joins localized labels with the two Ids and the base
    /// exception text.
    /// </summary>
    internal class PlateBuildException : System.Exception
    {
        int plateId;
        int assemblyId;

        public PlateBuildException(string message)
            : base(message)
        {
            this.plateId = -1;
            this.assemblyId = -1;
        }

        public PlateBuildException(string message, int plateId, int assemblyId)
            : base(message)
        {
            this.plateId = plateId;
            this.assemblyId = assemblyId;
        }

        public override string ToString()
        {
            var parts = new object[6];
            parts[0] = LocalStrings.ban(31137);
            parts[1] = this.plateId.ToString();
            parts[2] = LocalStrings.ban(31182);
            parts[3] = this.assemblyId;
            parts[4] = LocalStrings.ban(31229);
            parts[5] = base.ToString();
            return string.Concat(parts);
        }
    }

    /// <summary>
    /// Pairs a part with the boolean type it had on the source. ApplyBooleans and ApplyOperandsTo
    /// turn it back into a boolean part of a plate.
    /// </summary>
    public class BooleanOperand
    {
        Tekla.Structures.Model.Part part;
        Tekla.Structures.Model.BooleanPart.BooleanTypeEnum booleanType;

        public Tekla.Structures.Model.Part Part
        {
            get
            {
                return this.part;
            }

            set
            {
                this.part = value;
            }
        }

        public Tekla.Structures.Model.BooleanPart.BooleanTypeEnum BooleanType
        {
            get
            {
                return this.booleanType;
            }

            set
            {
                this.booleanType = value;
            }
        }

        public BooleanOperand(Tekla.Structures.Model.Part part, Tekla.Structures.Model.BooleanPart.BooleanTypeEnum booleanType)
        {
            this.Part = part;
            this.BooleanType = booleanType;
        }
    }
}
