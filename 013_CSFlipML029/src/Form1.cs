/*
 * A topmost dialog for Tekla Structures that lets the user pick parts in the open model and
 * rewrites their placement, either turning each picked beam end for end or moving its axis onto a
 * point read from its report properties. Both buttons go through executeAction, which asks the
 * Security singleton for permission, collects the picked Beam objects without duplicates and hands
 * the list to Flip (action 0) or FlipDirection (any other action), followed by a single
 * CommitChanges. Each routine reads the radio buttons and check boxes of its own tab to choose
 * which Position enums and offsets to swap or negate, then calls Modify per beam. Form1_Load sets
 * the default radio choices, whose CheckedChanged handlers enable or disable the dependent check
 * boxes, and loads the localization file that the pick prompt reads. The constructor ends the
 * process when no model connection exists, and the form closes itself when Tekla Structures
 * reports that it is exiting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using pelnovel;
using Model = Tekla.Structures.Model.Model; // pelnovel has a Model class too

namespace CS_Flip_ML029
{
  public partial class Form1 : ApplicationFormBase
  {
    /// <summary>
    /// Holds the beam FlipDirection is working on; it is overwritten on each loop pass and keeps
    /// the last processed beam afterwards. Flip uses a local of the same name instead.
    /// </summary>
    public Beam MyBeam;
    /// <summary>
    /// Close request type; the instance below is bound to CloseMyDialog in the constructor and run
    /// from the exit event handler.
    /// </summary>
    public delegate void CloseDialog();
    public CloseDialog closeDialogDelegate;

    /// <summary>
    /// Controls must exist before the version labels are written, and the model connection is
    /// checked before the exit event is registered, so a form without a connection never
    /// subscribes.
    /// </summary>
    public Form1()
    {
      InitializeComponent();
      InitializeForm();
      UIPosition m_UIPosition = new UIPosition(this);
      labelVersion.Text = ResourceStrings.LookupString(32984);
      labelTsVersion.Text = Constants.GetTSVersion();
      MyModel = new Model();
      // Without a model connection the error message is shown and the whole process ends with exit
      // code -1; the constructor does not return in that case.
      if (MyModel.GetConnectionStatus() == false)
      {
        MessageBox.Show(ResourceStrings.LookupString(32983), ResourceStrings.LookupString(32914), MessageBoxButtons.OK, MessageBoxIcon.Error);
        Environment.Exit(-1);
      }
      closeDialogDelegate = new CloseDialog(CloseMyDialog);
      // The delegate is assigned above because the exit handler calls it, and the handler is
      // attached before Register so it is in place once events are delivered.
      TSEvents = new Events();
      TSEvents.TeklaStructuresExit += OnTeklaStructuresExit;
      TSEvents.Register();
    }

    public Events TSEvents { get; protected set; }

    /// <summary>
    /// Connection used for the startup check and for committing in executeAction; FlipDirection
    /// also passes it to SetPlane.
    /// </summary>
    private Model MyModel { get; set; }

    public void CloseMyDialog()
    {
      // Close goes through Invoke so it runs on the thread that owns the form, because the caller
      // may be on a different thread.
      Invoke(new MethodInvoker(Close));
    }

    /// <summary>
    /// Raised through TSEvents when Tekla Structures is exiting; closes this form via
    /// closeDialogDelegate.
    /// </summary>
    private void OnTeklaStructuresExit()
    {
      closeDialogDelegate.Invoke();
    }

    /// <summary>
    /// Click handler of the Flip tab button; action 0 makes executeAction call Flip.
    /// </summary>
    private void OnCloseClick(object sender, EventArgs e)
    {
      executeAction(0);
    }

    /// <summary>
    /// Runs one pick-and-modify round: when permission is granted it lets the user pick parts,
    /// keeps each Beam once, and passes the list to Flip for 0 or FlipDirection for any other
    /// value. Without permission nothing is picked, changed or committed.
    /// </summary>
    void executeAction(int action)
    {
      #region license
      /*
       * License
       */
      bool permission = false;

      string localProgNameStr = ResourceStrings.LookupString(32899);
      string localVersionNumString = ResourceStrings.LookupString(33522);

      // The program name and version strings are set on the shared Security instance before
      // ObtainPermission is called, so the check is made against these values.
      Security m_Security = Security.GetInstance();
      m_Security.SecretProgramNameString = localProgNameStr;
      m_Security.SecretVersionNumberString = localVersionNumString;
      if (m_Security.ObtainPermission() == true)
      {
        permission = true;
      }

      if (permission == true)
      {
        #region pick

        Picker Picker = new Picker();

        // The main window is activated so the user can pick in the model while this topmost form
        // stays open.
        Tekla.Structures.TeklaStructures.MainWindow.Activate();


        try
        {
          // The prompt text comes from the localization file loaded in LoadLocalization. If
          // picking or the flip throws, control goes to the empty catch below and the commit still
          // runs.
          ModelObjectEnumerator mE = Picker.PickObjects(Tekla.Structures.Model.UI.Picker.PickObjectsEnum.PICK_N_PARTS, Localization.GetText(ResourceStrings.LookupString(32881)));

          List<Beam> pickedBeams = new List<Beam>();
          List<int> pickedIds = new List<int>();
          if (mE.GetSize() > 0)
          {
            while (mE.MoveNext())
            {
              // Only Beam instances are kept and other picked objects are skipped. The ID check
              // means a part picked twice, say ID 12 twice, appears once in the list and is
              // flipped only once.
              if (mE.Current is Beam)
              {
                Beam mybeam = mE.Current as Beam;
                if (pickedIds.Contains(mybeam.Identifier.ID) == false)
                {
                  pickedIds.Add(mybeam.Identifier.ID);
                  pickedBeams.Add(mybeam);
                }
              }
            }
          }
          if (action == 0)
          {
            Flip(pickedBeams);
          }
          else
          {
            FlipDirection(pickedBeams);
          }
        }
        catch
        {

        }
        #endregion

        // One commit for the whole batch, after every Modify call made by Flip or FlipDirection.
        MyModel.CommitChanges();
      }
      #endregion
    }

    /// <summary>
    /// Turns every beam end for end: it chooses a profile mode per beam, swaps or negates Position
    /// enums and offsets according to the Flip tab, swaps StartPoint and EndPoint and calls Modify.
    /// Committing is left to executeAction.
    /// </summary>
    void Flip(List<Beam> beams)
    {
      for (int beamIndex = 0; beamIndex < beams.Count; beamIndex++)
      {
        Beam MyBeam = beams[beamIndex];

        // Mode 0 uses the TOP/BELOW rotation pair and the Plane settings; mode 1, for columns and
        // near-vertical beams, uses FRONT/BACK and the Depth settings.
        int profilePart = 0;

        if (MyBeam.Type == Beam.BeamTypeEnum.COLUMN)
        {
          profilePart = 1;
        }
        if (MyBeam.Type == Beam.BeamTypeEnum.BEAM)
        {

          // Only the XY projection counts: start (0,0,0) and end (0,0.005,3000) give length 0.005,
          // which is at most 0.01, so that beam is handled in mode 1 like a column.
          double dx = MyBeam.EndPoint.X - MyBeam.StartPoint.X;
          double dy = MyBeam.EndPoint.Y - MyBeam.StartPoint.Y;
          double length = Math.Sqrt((dx * dx) + (dy * dy));
          if (Math.Abs(length) <= 0.01)
          {
            profilePart = 1;
          }

        }

        //Nurkka
        if (radioButtonCorner.Checked == true)
        {

          // Corner mode 0: TOP and BELOW swap, FRONT and BACK stay, and RotationOffset changes
          // sign in every case.
          if (profilePart == 0)
          {
            if (MyBeam.Position.Rotation == Position.RotationEnum.TOP)
            {
              MyBeam.Position.Rotation = Position.RotationEnum.BELOW;
            }
            else if (MyBeam.Position.Rotation == Position.RotationEnum.BELOW)
            {
              MyBeam.Position.Rotation = Position.RotationEnum.TOP;
            }

            MyBeam.Position.RotationOffset = -1 * MyBeam.Position.RotationOffset;

            // LEFT and RIGHT swap. The MIDDLE test below runs after the swap but only matches a
            // part that was MIDDLE before, since the swap never yields MIDDLE.
            if (MyBeam.Position.Plane == Position.PlaneEnum.LEFT)
            {
              MyBeam.Position.Plane = Position.PlaneEnum.RIGHT;
            }
            else if (MyBeam.Position.Plane == Position.PlaneEnum.RIGHT)
            {
              MyBeam.Position.Plane = Position.PlaneEnum.LEFT;
            }

            //Syvyyssuunta
            if (MyBeam.Position.Plane == Position.PlaneEnum.MIDDLE)
            {
              MyBeam.Position.PlaneOffset = -1 * MyBeam.Position.PlaneOffset;
            }

            double dtemp = 0;

            // Start and end offsets trade places because the end points are swapped below; Dx and
            // Dy change sign while Dz keeps it. Example: start Dx 10 and end Dx 30 become start Dx
            // -30 and end Dx -10.
            dtemp = MyBeam.StartPointOffset.Dx;
            MyBeam.StartPointOffset.Dx = -1 * MyBeam.EndPointOffset.Dx;
            MyBeam.EndPointOffset.Dx = -1 * dtemp;

            dtemp = MyBeam.StartPointOffset.Dy;
            MyBeam.StartPointOffset.Dy = -1 * MyBeam.EndPointOffset.Dy;
            MyBeam.EndPointOffset.Dy = -1 * dtemp;

            dtemp = MyBeam.StartPointOffset.Dz;
            MyBeam.StartPointOffset.Dz = 1 * MyBeam.EndPointOffset.Dz;
            MyBeam.EndPointOffset.Dz = 1 * dtemp;

          }
          // Corner mode 1: FRONT and BACK swap, Depth BEHIND and FRONT swap, a MIDDLE depth
          // negates DepthOffset, and the end offsets are left as they are.
          if (profilePart == 1)
          {


            if (MyBeam.Position.Rotation == Position.RotationEnum.FRONT)
            {
              MyBeam.Position.Rotation = Position.RotationEnum.BACK;
            }
            else if (MyBeam.Position.Rotation == Position.RotationEnum.BACK)
            {
              MyBeam.Position.Rotation = Position.RotationEnum.FRONT;
            }


            MyBeam.Position.RotationOffset = -1 * MyBeam.Position.RotationOffset;

            //Korkeussuunta
            if (MyBeam.Position.Depth == Position.DepthEnum.BEHIND)
            {
              MyBeam.Position.Depth = Position.DepthEnum.FRONT;
            }
            else if (MyBeam.Position.Depth == Position.DepthEnum.FRONT)
            {
              MyBeam.Position.Depth = Position.DepthEnum.BEHIND;
            }

            if (MyBeam.Position.Depth == Position.DepthEnum.MIDDLE)
            {
              MyBeam.Position.DepthOffset = -1 * MyBeam.Position.DepthOffset;
            }

          }

          //radioButtonCorner.Checked
        }

        //Lipas
        if (radioButtonEdge.Checked == true)
        {

          // Edge mode 0. With checkBoxSwitchVertical set, FRONT and BACK swap and RotationOffset
          // keeps its sign; otherwise TOP and BELOW swap and RotationOffset is negated.
          if (profilePart == 0)
          {
            if (checkBoxSwitchVertical.Checked == true)
            {
              if (MyBeam.Position.Rotation == Position.RotationEnum.FRONT)
              {
                MyBeam.Position.Rotation = Position.RotationEnum.BACK;
              }
              else if (MyBeam.Position.Rotation == Position.RotationEnum.BACK)
              {
                MyBeam.Position.Rotation = Position.RotationEnum.FRONT;
              }
            }
            else
            {
              if (MyBeam.Position.Rotation == Position.RotationEnum.TOP)
              {
                MyBeam.Position.Rotation = Position.RotationEnum.BELOW;
              }
              else if (MyBeam.Position.Rotation == Position.RotationEnum.BELOW)
              {
                MyBeam.Position.Rotation = Position.RotationEnum.TOP;
              }

              MyBeam.Position.RotationOffset = -1 * MyBeam.Position.RotationOffset;
            }


            //Korkeussuunta: muokataan offsetit vain jos kolmiulotteinen ei ole valittu --
            if (checkBox3DCorner.Checked == false)
            {
              // Plane is flipped only while checkBox3DCorner is clear; with it set, Plane and
              // PlaneOffset stay unchanged.
              if (MyBeam.Position.Plane == Position.PlaneEnum.LEFT)
              {
                MyBeam.Position.Plane = Position.PlaneEnum.RIGHT;
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.RIGHT)
              {
                MyBeam.Position.Plane = Position.PlaneEnum.LEFT;
              }

              //Korkeussuunta
              if (MyBeam.Position.Plane == Position.PlaneEnum.MIDDLE)
              {
                MyBeam.Position.PlaneOffset = -1 * MyBeam.Position.PlaneOffset;
              }
            }
            double dtemp = 0;

            // With checkBoxHorizontal set the start and end offsets only trade places, with all
            // signs kept; otherwise Dx and Dy also change sign, as in corner mode.
            if (checkBoxHorizontal.Checked == true)
            {
              dtemp = MyBeam.StartPointOffset.Dx;
              MyBeam.StartPointOffset.Dx = 1 * MyBeam.EndPointOffset.Dx;
              MyBeam.EndPointOffset.Dx = 1 * dtemp;

              dtemp = MyBeam.StartPointOffset.Dy;
              MyBeam.StartPointOffset.Dy = 1 * MyBeam.EndPointOffset.Dy;
              MyBeam.EndPointOffset.Dy = 1 * dtemp;

              dtemp = MyBeam.StartPointOffset.Dz;
              MyBeam.StartPointOffset.Dz = 1 * MyBeam.EndPointOffset.Dz;
              MyBeam.EndPointOffset.Dz = 1 * dtemp;
            }
            else
            {
              dtemp = MyBeam.StartPointOffset.Dx;
              MyBeam.StartPointOffset.Dx = -1 * MyBeam.EndPointOffset.Dx;
              MyBeam.EndPointOffset.Dx = -1 * dtemp;

              dtemp = MyBeam.StartPointOffset.Dy;
              MyBeam.StartPointOffset.Dy = -1 * MyBeam.EndPointOffset.Dy;
              MyBeam.EndPointOffset.Dy = -1 * dtemp;

              dtemp = MyBeam.StartPointOffset.Dz;
              MyBeam.StartPointOffset.Dz = 1 * MyBeam.EndPointOffset.Dz;
              MyBeam.EndPointOffset.Dz = 1 * dtemp;
            }


          }
          // Edge mode 1 uses the opposite pairs: checkBoxSwitchVertical selects TOP and BELOW,
          // otherwise FRONT and BACK, and RotationOffset is negated either way. Depth flips only
          // while checkBox3DCorner is clear, and the end offsets are not touched.
          if (profilePart == 1)
          {


            if (checkBoxSwitchVertical.Checked == true)
            {
              if (MyBeam.Position.Rotation == Position.RotationEnum.TOP)
              {
                MyBeam.Position.Rotation = Position.RotationEnum.BELOW;
              }
              else if (MyBeam.Position.Rotation == Position.RotationEnum.BELOW)
              {
                MyBeam.Position.Rotation = Position.RotationEnum.TOP;
              }

              MyBeam.Position.RotationOffset = -1 * MyBeam.Position.RotationOffset;
            }
            else
            {
              if (MyBeam.Position.Rotation == Position.RotationEnum.FRONT)
              {
                MyBeam.Position.Rotation = Position.RotationEnum.BACK;
              }
              else if (MyBeam.Position.Rotation == Position.RotationEnum.BACK)
              {
                MyBeam.Position.Rotation = Position.RotationEnum.FRONT;
              }


              MyBeam.Position.RotationOffset = -1 * MyBeam.Position.RotationOffset;
            }

            //Korkeussuunta: muokataan offsetit vain jos kolmiulotteinen ei ole valittu
            if (checkBox3DCorner.Checked == false)
            {
              //Korkeussuunta
              if (MyBeam.Position.Depth == Position.DepthEnum.BEHIND)
              {
                MyBeam.Position.Depth = Position.DepthEnum.FRONT;
              }
              else if (MyBeam.Position.Depth == Position.DepthEnum.FRONT)
              {
                MyBeam.Position.Depth = Position.DepthEnum.BEHIND;
              }

              if (MyBeam.Position.Depth == Position.DepthEnum.MIDDLE)
              {
                MyBeam.Position.DepthOffset = -1 * MyBeam.Position.DepthOffset;
              }
            }
          }

          //radioButtonEdge.Checked
        }


        //Vaihda pistesuunta
        Point oldStart = MyBeam.StartPoint;
        // The point swap runs for every beam in both modes, after the Position changes; the old
        // start is held so it can become the new end.
        MyBeam.StartPoint = MyBeam.EndPoint;
        MyBeam.EndPoint = oldStart;



        // Writes this beam's changes; they are committed once for all beams in executeAction.
        MyBeam.Modify();
      }
    }

    /// <summary>
    /// For each beam whose three report values can be read, computes where its axis would lie on
    /// the Y and Z of the report point, turns that move into Position offsets depending on
    /// Rotation, Plane and Depth, and calls Modify. The automatic flags may then restore one of the
    /// old offsets.
    /// </summary>
    void FlipDirection(List<Beam> beams)
    {
      bool automaticX = false;
      bool automaticZ = false;

      // The automatic flags only count in part-perspective mode; with radioButtonKeepPartLength
      // selected both stay false, so no offset is restored at the end.
      if (radioButtonPartPerspectiveFrom.Checked == true)
      {
        if (checkBoxAutomaticX.Checked == true)
        {
          automaticX = true;
        }
        if (checkBoxAutomaticZ.Checked == true)
        {
          automaticZ = true;
        }
      }

      for (int beamIndex = 0; beamIndex < beams.Count; beamIndex++)
      {
        MyBeam = beams[beamIndex];

        CoordinateSystem cs = new CoordinateSystem();
        cs = MyBeam.GetCoordinateSystem();

        double pointX = 0;
        double pointY = 0;
        double pointZ = 0;

        // All three GetReportProperty calls must succeed; the && chain stops at the first failure,
        // and that beam is then neither changed nor modified.
        if (MyBeam.GetReportProperty(ResourceStrings.LookupString(32850), ref pointX) && MyBeam.GetReportProperty(ResourceStrings.LookupString(32852), ref pointY) && MyBeam.GetReportProperty(ResourceStrings.LookupString(32846), ref pointZ) == true)
        {
          // Snapshot of the Position before any change; the calculations below read the old
          // offsets from it while MyBeam.Position is rewritten in place.
          Position before_flip = clone_position(MyBeam.Position);

          SetPlane setPlane = new SetPlane(MyModel);

          Point local_point = new Point(pointX,pointY,pointZ);

          // The report point and both end points are added before Begin(cs), and the new points
          // before End; every read of these points in between depends on that order.
          setPlane.AddPoints(local_point, MyBeam.StartPoint, MyBeam.EndPoint);
          setPlane.Begin(cs);

          

        // bb is the same SetPlane instance as setPlane, so newStart and newEnd are added to it before End.
        SetPlane bb = setPlane;

          local_point.X = MyBeam.StartPoint.X;

          // newStart and newEnd keep the part's end X values but take Y and Z from the report point. This
          // puts the part's axis onto that point in its own plane.
          Point newStart = new Point(MyBeam.StartPoint.X, local_point.Y, local_point.Z);
          Point newEnd = new Point(MyBeam.EndPoint.X, local_point.Y, local_point.Z);

          // Each offset is the distance from the old axis to the new one. Example: StartPoint Y
          // 100 and report Y 40 give PlaneOffset 60; StartPoint Z 0 and report Z -20 give
          // DepthOffset 20.
          MyBeam.Position.PlaneOffset = MyBeam.StartPoint.Y - newStart.Y;
          MyBeam.Position.DepthOffset = MyBeam.StartPoint.Z - newStart.Z;

          bb.AddPoints(newStart, newEnd);
          setPlane.End();

          // Only in keep-length mode are the end points themselves moved; in part-perspective mode
          // the ends stay and only the offsets change.
          if (radioButtonKeepPartLength.Checked == true)
          {
            MyBeam.StartPoint = new Point(newStart);
            MyBeam.EndPoint = new Point(newEnd);
          }

          // For TOP and BELOW the two differences swap roles: the depth difference goes into
          // PlaneOffset and the plane difference into DepthOffset, each signed by Plane or Depth
          // and added to the old value.
          if (MyBeam.Position.Rotation == Position.RotationEnum.TOP || MyBeam.Position.Rotation == Position.RotationEnum.BELOW)
          {
            double temp = MyBeam.Position.PlaneOffset;

            // Example for BELOW with MIDDLE plane and depth, old PlaneOffset 5 and DepthOffset 0,
            // and 60 and 20 from above: PlaneOffset becomes 20 + 5 = 25 and DepthOffset becomes
            // -60 + 0 = -60.
            if (MyBeam.Position.Rotation == Position.RotationEnum.BELOW)
            {
              if (MyBeam.Position.Plane == Position.PlaneEnum.MIDDLE)
              {
                MyBeam.Position.PlaneOffset = (MyBeam.Position.DepthOffset) + before_flip.PlaneOffset;
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.RIGHT)
              {
                MyBeam.Position.PlaneOffset = (-1 * MyBeam.Position.DepthOffset) + before_flip.PlaneOffset;
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.LEFT)
              {
                MyBeam.Position.PlaneOffset = (MyBeam.Position.DepthOffset) + before_flip.PlaneOffset;
              }

              MyBeam.Position.DepthOffset = temp;

              if (MyBeam.Position.Depth == Position.DepthEnum.BEHIND)
              {
                MyBeam.Position.DepthOffset = (MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
              }
              else if (MyBeam.Position.Depth == Position.DepthEnum.FRONT)
              {
                MyBeam.Position.DepthOffset = (-1 * MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
              }
              else if (MyBeam.Position.Depth == Position.DepthEnum.MIDDLE)
              {
                MyBeam.Position.DepthOffset = (-1 * MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
              }
            }
            else if (MyBeam.Position.Rotation == Position.RotationEnum.TOP)
            {
              if (MyBeam.Position.Plane == Position.PlaneEnum.MIDDLE)
              {
                MyBeam.Position.PlaneOffset = (-1 * MyBeam.Position.DepthOffset) + before_flip.PlaneOffset;
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.RIGHT)
              {
                MyBeam.Position.PlaneOffset = (MyBeam.Position.DepthOffset) + before_flip.PlaneOffset;
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.LEFT)
              {
                MyBeam.Position.PlaneOffset = (-1 * MyBeam.Position.DepthOffset) + before_flip.PlaneOffset;
              }

              MyBeam.Position.DepthOffset = temp;

              if (MyBeam.Position.Depth == Position.DepthEnum.BEHIND)
              {
                MyBeam.Position.DepthOffset = (-1 * MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
              }
              else if (MyBeam.Position.Depth == Position.DepthEnum.FRONT)
              {
                MyBeam.Position.DepthOffset = (MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
              }
              else if (MyBeam.Position.Depth == Position.DepthEnum.MIDDLE)
              {
                MyBeam.Position.DepthOffset = (MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
              }
            }

          }
          else if (MyBeam.Position.Rotation == Position.RotationEnum.FRONT || MyBeam.Position.Rotation == Position.RotationEnum.BACK)
          {

            // For FRONT and BACK each difference stays on its own axis, signed by Rotation and
            // Plane and added to the old offset; both results are computed before either is
            // written, because each reads MyBeam.Position.
            double temp_depth = before_flip.DepthOffset;
            double temp_plane = before_flip.PlaneOffset;

            if (MyBeam.Position.Rotation == Position.RotationEnum.BACK)
            {
              if (MyBeam.Position.Plane == Position.PlaneEnum.MIDDLE)
              {
                temp_depth = before_flip.DepthOffset - MyBeam.Position.DepthOffset;
                temp_plane = (-1 * MyBeam.Position.PlaneOffset) + before_flip.PlaneOffset;
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.RIGHT)
              {
                temp_depth = (-1 * MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
                temp_plane = temp_plane + (MyBeam.Position.PlaneOffset);
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.LEFT)
              {
                temp_depth = (-1 * MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
                temp_plane = temp_plane - (MyBeam.Position.PlaneOffset);
              }

              MyBeam.Position.DepthOffset = temp_depth;
              MyBeam.Position.PlaneOffset = temp_plane;

              if (MyBeam.Position.Depth == Position.DepthEnum.BEHIND)
              {
                // A BEHIND depth mirrors the new value about the old one: with old DepthOffset 10
                // and temp_depth 10 - 20 = -10, the result is 10 + 20 = 30.
                MyBeam.Position.DepthOffset = (-1 * MyBeam.Position.DepthOffset) + (2 * before_flip.DepthOffset);
              }
            }
            else if (MyBeam.Position.Rotation == Position.RotationEnum.FRONT)
            {
              if (MyBeam.Position.Plane == Position.PlaneEnum.MIDDLE)
              {
                temp_depth = before_flip.DepthOffset + MyBeam.Position.DepthOffset;
                temp_plane = (MyBeam.Position.PlaneOffset) + before_flip.PlaneOffset;
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.RIGHT)
              {
                temp_depth = (MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
                temp_plane = temp_plane + (-1 * MyBeam.Position.PlaneOffset);
              }
              else if (MyBeam.Position.Plane == Position.PlaneEnum.LEFT)
              {
                temp_depth = (MyBeam.Position.DepthOffset) + before_flip.DepthOffset;
                temp_plane = temp_plane + (MyBeam.Position.PlaneOffset);
              }

              MyBeam.Position.DepthOffset = temp_depth;
              MyBeam.Position.PlaneOffset = temp_plane;

              if (MyBeam.Position.Depth == Position.DepthEnum.BEHIND)
              {
                MyBeam.Position.DepthOffset = (-1 * MyBeam.Position.DepthOffset) + (2 * before_flip.DepthOffset);
              }
            }
          }

          // When exactly one automatic box is checked, the other axis goes back to its old offset:
          // X alone keeps the old DepthOffset, Z alone keeps the old PlaneOffset; both or neither
          // keep the computed pair.
          if (automaticX == true && automaticZ == false)
          {
            MyBeam.Position.DepthOffset = before_flip.DepthOffset;
          }

          if (automaticZ == true && automaticX == false)
          {
            MyBeam.Position.PlaneOffset = before_flip.PlaneOffset;
          }

          MyBeam.Modify();
        }
      }
    }

    /// <summary>
    /// Corner mode does not read the three options, so they are disabled; the Edge handler enables
    /// them again. Both radio buttons sit on the Flip tab and so act as one group.
    /// </summary>
    private void radioButtonCorner_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonCorner.Checked == true)
      {
        checkBoxSwitchVertical.Enabled = false;
        checkBox3DCorner.Enabled = false;
        checkBoxHorizontal.Enabled = false;
      }
    }

    private void radioButtonEdge_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonEdge.Checked == true)
      {
        checkBoxSwitchVertical.Enabled = true;
        checkBox3DCorner.Enabled = true;
        checkBoxHorizontal.Enabled = true;
      }
    }

    /// <summary>
    /// Keep-length mode does not read the automatic boxes, so they are disabled; selecting part
    /// perspective enables them again.
    /// </summary>
    private void radioButtonKeepPartLength_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonKeepPartLength.Checked == true)
      {
        checkBoxAutomaticX.Enabled = false;
        checkBoxAutomaticZ.Enabled = false;
      }
    }

    private void radioButtonPartPerspectiveFrom_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonPartPerspectiveFrom.Checked == true)
      {
        checkBoxAutomaticX.Enabled = true;
        checkBoxAutomaticZ.Enabled = true;
        // Both boxes are checked on every switch to this mode, so an earlier unchecked state is
        // reset.
        checkBoxAutomaticX.Checked = true;
        checkBoxAutomaticZ.Checked = true;
      }
    }

    /// <summary>
    /// Click handler of the Perspective tab button; any action other than 0 makes executeAction
    /// call FlipDirection.
    /// </summary>
    private void buttonFlipPerspective_Click(object sender, EventArgs e)
    {
      executeAction(1);
    }

    void draw_vector()
    {
      CoordinateSystem m_Cs = new CoordinateSystem();

      Vector vecz = m_Cs.AxisX.Cross(m_Cs.AxisY);

      double f_width = m_Cs.AxisX.Normalize(4000);
      double f_height = m_Cs.AxisY.Normalize(2000);
      double f_depth = vecz.Normalize(1200);

      Model m = new Model();

      Point end_x = new Point(m_Cs.Origin + (Point)m_Cs.AxisX);
      Point end_y = new Point(m_Cs.Origin + (Point)m_Cs.AxisY);
      Point end_z = new Point(m_Cs.Origin + (Point)vecz);

      Beam b_z = new Beam(m_Cs.Origin, end_x);
      b_z.Profile.ProfileString = ResourceStrings.LookupString(32804);
      b_z.Material.MaterialString = ResourceStrings.LookupString(32792);
      b_z.Class = ResourceStrings.LookupString(32787);
      b_z.SetUserProperty(ResourceStrings.LookupString(32790), 1);
      b_z.Insert();

      Beam b_x = new Beam(m_Cs.Origin, end_y);
      b_x.Profile.ProfileString = ResourceStrings.LookupString(32804);
      b_x.Material.MaterialString = ResourceStrings.LookupString(32792);
      b_x.Class = ResourceStrings.LookupString(32771);
      b_x.SetUserProperty(ResourceStrings.LookupString(32790), 1);
      b_x.Insert();

      Beam b_y = new Beam(m_Cs.Origin, end_z);
      b_y.Profile.ProfileString = ResourceStrings.LookupString(32804);
      b_y.Material.MaterialString = ResourceStrings.LookupString(32792);
      b_y.Class = ResourceStrings.LookupString(32774);
      b_y.SetUserProperty(ResourceStrings.LookupString(32790), 1);
      b_y.Insert();

      m.CommitChanges();
    }

    void draw_vector2(Point x)
    {
      CoordinateSystem m_Cs = new CoordinateSystem();

      Vector vecz = m_Cs.AxisX.Cross(m_Cs.AxisY);

      double f_width = m_Cs.AxisX.Normalize(4000);
      double f_height = m_Cs.AxisY.Normalize(2000);
      double f_depth = vecz.Normalize(1200);

      Model m = new Model();

      Point end_x = new Point(x + (Point)m_Cs.AxisX);
      Point end_y = new Point(x + (Point)m_Cs.AxisY);
      Point end_z = new Point(x + (Point)vecz);

      Beam b_z = new Beam(x, end_x);
      b_z.Profile.ProfileString = ResourceStrings.LookupString(32804);
      b_z.Material.MaterialString = ResourceStrings.LookupString(32792);
      b_z.Class = ResourceStrings.LookupString(32787);
      b_z.SetUserProperty(ResourceStrings.LookupString(32790), 1);
      b_z.Insert();

      Beam b_x = new Beam(x, end_y);
      b_x.Profile.ProfileString = ResourceStrings.LookupString(32804);
      b_x.Material.MaterialString = ResourceStrings.LookupString(32792);
      b_x.Class = ResourceStrings.LookupString(32771);
      b_x.SetUserProperty(ResourceStrings.LookupString(32790), 1);
      b_x.Insert();

      Beam b_y = new Beam(x, end_z);
      b_y.Profile.ProfileString = ResourceStrings.LookupString(32804);
      b_y.Material.MaterialString = ResourceStrings.LookupString(32792);
      b_y.Class = ResourceStrings.LookupString(32774);
      b_y.SetUserProperty(ResourceStrings.LookupString(32790), 1);
      b_y.Insert();

      m.CommitChanges();
    }

    /// <summary>
    /// Copies the six Position fields into a new object so later changes to the beam's Position do
    /// not alter the snapshot.
    /// </summary>
    Position clone_position(Position source)
    {
      Position copy = new Position();

      copy.Depth = source.Depth;
      copy.Plane = source.Plane;
      copy.Rotation = source.Rotation;
      copy.PlaneOffset = source.PlaneOffset;
      copy.DepthOffset = source.DepthOffset;
      copy.RotationOffset = source.RotationOffset;


      return copy;
    }

    private void Form1_Load(object sender, EventArgs e)
    {
      // Setting the radio buttons raises their CheckedChanged handlers, so the form opens in
      // corner mode with the Flip options disabled and in keep-length mode with the automatic
      // boxes disabled.
      radioButtonCorner.Checked = true;
      radioButtonKeepPartLength.Checked = true;
      LoadLocalization();
    }

    /// <summary>
    /// Reads the language setting and a folder from an advanced option, joins a file name to it,
    /// and loads that file into the form localizer, which relabels this form, and into
    /// Localization, whose GetText supplies the pick prompt in executeAction.
    /// </summary>
    void LoadLocalization()
    {
       string temppath = "";


       int dialogResult = (int)Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

       Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceStrings.LookupString(34547));
       Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.LookupString(34536), ref temppath);
       temppath = System.IO.Path.Combine(temppath, ResourceStrings.LookupString(32832));
       Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(temppath);
       Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

       Localization.LoadFile(temppath);

      // Written last, after the form has been localized.
      labelUiVersion.Text = Constants.GetProtectedVersion();
    }
  }
}
