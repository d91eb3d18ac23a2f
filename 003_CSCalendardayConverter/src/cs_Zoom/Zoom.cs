/*
 * Moves the cameras of all visible Tekla model views toward a target point in a fixed number of
 * steps. MoveOnPart takes the target from an object's centre of gravity and moves the cameras at
 * once on the caller's thread. MoveOnPoint and MoveOnBoundimgBox start a background thread running
 * AnimateZoom, which pauses between steps and then zooms to the bounding box. All entry points
 * share the static step count, divisor, pause time and thread field set in the static constructor.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using System.Collections;
using System.Threading;

namespace cs_Zoom
{
    #region Zoom
    public static class Zoom
    {
        #region Globar Variables
        /// <summary>
        /// This is the divisor for the direction vector in move; the static constructor also
        /// converts it to the step count, so the last step always applies the full vector.
        /// </summary>
        private static readonly double variableDistanceOfZoom;
        private static readonly int numberOfCallDelegatesForZoom; // Tady si zvolte kolik se toho nastledku udela | Here u can chose how much . .  
        private static int globalTime;
        private static Model myModel;
        private static Thread myThread;
        /// <summary>
        /// Sets the pause between zoom steps in milliseconds.
        /// </summary>
        public static int GlobarTime
        {
            // Values of zero or less are ignored, and the previous pause is kept (70 ms by
            // default).
            set
            {
                if (value > 0)
                {
                    globalTime = value;
                }
            }
        }
        #endregion

        #region Wrap Class
        /// <summary>
        /// Wrap class
        /// </summary>
        private class CameraEntry
        {
            public ViewCamera Camera;
            public Vector DirectionVector;
            public Point CameraPosition;
            public double Distance;
            public AABB BoundingBox;

            /// <summary>
            /// Gets a value indicating whether this instance uses perspective projection.
            /// </summary>
            /// <value>
            ///   <c>true</c> if this instance is perspective; otherwise, <c>false</c>.
            /// </value>
            public bool IsPerspectiveView
            {
                // Any exception while reading the view's projection gives false rather than
                // propagating.
                get
                {
                    try
                    {
                        return Camera.View.ViewProjection == View.ViewProjectionType.PERSPECTIVE_PROJECTION;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }


            /// <summary>
            /// Select loads the camera's current state for its view before Location is read, and
            /// CameraPosition is a new Point built from it, so moving the camera later leaves the
            /// saved start in place.
            /// </summary>
            public CameraEntry(ViewCamera myViewCamera)
            {
                this.Camera = myViewCamera;
                this.Camera.Select();
                this.CameraPosition = new Point(this.Camera.Location);
                this.DirectionVector = new Vector();
                this.Distance = 0;
                this.BoundingBox = new AABB();
            }

            public void Reset()
            {
            }
        }
        #endregion

        #region "Wrap Class - fabric function"
        /// <summary>
        /// Gets List of ModelView
        /// </summary>
        /// <returns></returns>
        private static List<ViewCamera> getViewCameraList()
        {
            List<ViewCamera> myTargetViewList = new List<ViewCamera>();
            // Get List<View> and instance List<WrapZoom>
            ModelViewEnumerator myViewEnumerator = ViewHandler.GetVisibleViews();
            List<View> myViewList = new List<View>();

            //Fill in the list of available model views
            while (myViewEnumerator.MoveNext())
            {
                try
                {
                    // Null entries and exceptions from individual views are skipped, so the result
                    // holds only views that could be read.
                    if (myViewEnumerator.Current != null)
                    {
                        myViewList.Add(myViewEnumerator.Current);
                    }
                }
                catch { }
            }

            // Each ViewCamera is bound to its view and selected here so that it holds that view's
            // current camera state.
            foreach (View myView in myViewList)
            {
                ViewCamera myViewCamera = new ViewCamera();
                myViewCamera.View = myView;
                myViewCamera.Select();
                myTargetViewList.Add(myViewCamera);
            }
            return myTargetViewList;
        }
        #endregion

        #region Move To Funkction
        /// <summary>
        /// Moves the on part.
        /// </summary>
        /// <param name="modelObject">The model object.</param>
        public static void MoveOnPart(ModelObject modelObject)
        {
            // All cameras move in one tight loop with no pause and no final bounding-box zoom,
            // unlike AnimateZoom.
            myModel = new Model();

            List<ViewCamera> myTargetViewList = getViewCameraList();

            List<CameraEntry> myWrapperList = new List<CameraEntry>(myTargetViewList.Count);
            foreach (ViewCamera viewCamera in myTargetViewList)
            {
                myWrapperList.Add(new CameraEntry(viewCamera));
            }
            // Get position of part 
            modelObject.GetType();
            // actualX is reused for all three coordinates, and each value is copied into
            // targetPosition before the next read overwrites it.
            double actualX = 0;
            Point targetPosition = new Point();
            modelObject.GetReportProperty("CENTER_OF_GRAVITY_X", ref actualX);
            targetPosition.X = actualX;
            modelObject.GetReportProperty("CENTER_OF_GRAVITY_Y", ref actualX);
            targetPosition.Y = actualX;
            modelObject.GetReportProperty("CENTER_OF_GRAVITY_Z", ref actualX);
            targetPosition.Z = actualX;

            foreach (CameraEntry entry in myWrapperList)
            {
                entry.Distance = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(entry.CameraPosition, targetPosition);
                entry.DirectionVector = pelnovel.Geo.GetVectorLineSegment(targetPosition, entry.CameraPosition);
            }

            // Realize how Far Needs The selected part
            int numberOfIterations = (numberOfCallDelegatesForZoom + 1);
            // With a step count of 10, i runs from 1 to 10, so each camera is set ten times and
            // the last setting offsets it by the whole direction vector.
            for (int i = 1; i < numberOfIterations; i++)
            {
                foreach (CameraEntry myWrapper in myWrapperList)
                {
                    move(myWrapper, i);
                }
            }
        }



        public static void MoveOnPoint(Point point, AABB boundingBox)
        {
            try
            {
                // This stops any animation still running before a new one starts; exceptions,
                // including the one raised when myThread is still null, are swallowed.
                myThread.Abort();
                myThread.Interrupt();
            }
            catch { }
            
            myThread = new Thread(AnimateZoom);

            // ParameterizedThreadStart passes a single object, so the point and box travel in an
            // ArrayList whose order (point first, box second) must match the reads in AnimateZoom.
            ArrayList myPar = new ArrayList();
            myPar.Add(point);
            myPar.Add(boundingBox);

            myThread.Start(myPar);
        }

        public static void MoveOnBoundimgBox(AABB boundingBox)
        {
            Point point = new Point();
            // The target is the box centre; for example, a min of (0,0,0) and a max of
            // (2000,1000,500) give (1000,500,250).
            point.X = (boundingBox.MinPoint.X + boundingBox.MaxPoint.X) / 2;
            point.Y = (boundingBox.MinPoint.Y + boundingBox.MaxPoint.Y) / 2;
            point.Z = (boundingBox.MinPoint.Z + boundingBox.MaxPoint.Z) / 2;
            MoveOnPoint(point, boundingBox);
        }
        #endregion

        #region Available Funcsion to other it and not to Teka
        private static void AnimateZoom(object t)
        {
            // The indices 0 and 1 follow the order in which MoveOnPoint added the point and the
            // box.
            ArrayList parameters = t as ArrayList;

            Point point = parameters[0] as Point;
            AABB boundingBox = parameters[1] as AABB;

            myModel = new Model();

            List<ViewCamera> myTargetViewList = getViewCameraList();
            List<CameraEntry> myWrapperList = new List<CameraEntry>(myTargetViewList.Count);

            foreach (ViewCamera viewCamera in myTargetViewList)
            {
                myWrapperList.Add(new CameraEntry(viewCamera));
            }

            point.GetType();

            Point targetPosition = new Point(point);

            foreach (CameraEntry entry in myWrapperList)
            {
                entry.BoundingBox = boundingBox;
                entry.Distance = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(entry.CameraPosition, targetPosition);
                entry.DirectionVector = pelnovel.Geo.GetVectorLineSegment(targetPosition, entry.CameraPosition);
            }

            // Each step is followed by a pause of globalTime, so the default animation waits 10 ×
            // 70 = 700 ms before the final ViewHandler.ZoomToBoundingBox call fits the views to
            // the box.
            int numberOfIterations = (numberOfCallDelegatesForZoom + 1);
            for (int i = 1; i < numberOfIterations; i++)
            {
                foreach (CameraEntry myWrapper in myWrapperList)
                {
                    move(myWrapper, i);
                }

                Thread.Sleep(globalTime);
            }

            // Now, max zoom.
            ViewHandler.ZoomToBoundingBox(boundingBox);
        }

        /// <summary>
        /// Py this function does translatation, rotation and other worked for Selected part or boundingBox
        /// By example of special zoom
        /// </summary>
        /// <param name="myWrapper">Contain reffer for Vector and reffer to ViewCamera</param>
        /// <param name="numberIterationCalls">number Itteration</param>
        /// <remarks></remarks>
        private static void move(CameraEntry myWrapper, int numberIterationCalls)
        {
            // The camera is reset to its saved start on every call, so steps do not add up: step i
            // is always the start plus i/10 of the direction vector.
            myWrapper.Camera.Location = new Point(myWrapper.CameraPosition);
            // Example: a vector of (100,0,-50) at step 3 gives an offset of (30,0,-15) from the
            // start.
            double TranslationVectorX = myWrapper.DirectionVector.X / variableDistanceOfZoom * numberIterationCalls;
            double TranslationVectorY = myWrapper.DirectionVector.Y / variableDistanceOfZoom * numberIterationCalls;
            double TranslationVectorZ = myWrapper.DirectionVector.Z / variableDistanceOfZoom * numberIterationCalls;
            myWrapper.Camera.Location.X += TranslationVectorX;
            myWrapper.Camera.Location.Y += TranslationVectorY;
            myWrapper.Camera.Location.Z += TranslationVectorZ;


            // Modify applies the changed Location to the view; without it, the new position would
            // not take effect.
            myWrapper.Camera.Modify();
        }
        #endregion
        static Zoom()
        {
            myThread = null;
            // Because the step count is derived from this divisor, changing it changes both at
            // once, and the last step still equals the full vector.
            variableDistanceOfZoom = 10; // Here u can chose how much . .
            numberOfCallDelegatesForZoom = Convert.ToInt32(variableDistanceOfZoom);
            globalTime = 70;
        }

    }
    #endregion
}
