/*
 * Builds panel geometry over a selected plate: a contour plate from panel points, an outline drawn
 * as lines, or a polygon-input component. Each method reads the selected plate's solid bounding
 * box and uses its top, bottom or centre Z, chosen by the offset mode, to place the points
 * vertically. The contour plate also takes class, name and comment from the kind of its first
 * point after reversal. It is then welded to the selected plate, added to that plate's assembly,
 * or removed from it.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

internal class ContourPlateBuilder {
    PanelParameters _Parameters;

    public ContourPlateBuilder(PanelParameters parameters) {
        _Parameters = parameters;
    }

    public void CreateContourPlate(List<PanelShapes.PanelPoint> _Points) {
        // Only the plate representation produces anything; other representation types return at
        // once.
        if (_Parameters.RepresentationType != PanelParameters.RepresentationType2.Plates) return;
        Tekla.Structures.Model.Solid _PartSolidSc = (_Parameters.SelectedPlate as Part).GetSolid();
        Point _PartCenterSc = pelnovel.Geo.GetCenterPoint3D(_PartSolidSc.MinimumPoint, _PartSolidSc.MaximumPoint);
        ContourPlate _ContPlate = new ContourPlate(); 
        if (_Parameters.DepthMode == PanelParameters.OffsetMode2.Top) {
            _ContPlate.Position.Depth = Position.DepthEnum.FRONT;
        } else if (_Parameters.DepthMode == PanelParameters.OffsetMode2.Bottom) {
            _ContPlate.Position.Depth = Position.DepthEnum.BEHIND;
        } else _ContPlate.Position.Depth = Position.DepthEnum.MIDDLE;
        _ContPlate.Position.DepthOffset = _Parameters.PLDepthValue;
        // Reverses the caller's list in place, so the contour runs the other way and the caller
        // sees the new order afterwards; index 0 below is then the point that was last on entry.
        _Points.Reverse();
        foreach (Point _Pt in _Points) {
            ContourPoint _Cpt = new ContourPoint(_Pt, null);
            // Each point's Z is replaced by the plate's maximum, minimum or centre Z, while X and
            // Y come from the panel point.
            if (_Parameters.OffsetMode == PanelParameters.OffsetMode2.Top) {
                _Cpt.Z = _PartSolidSc.MaximumPoint.Z; 
            } else if (_Parameters.OffsetMode == PanelParameters.OffsetMode2.Bottom) {
                _Cpt.Z = _PartSolidSc.MinimumPoint.Z; 
            } else _Cpt.Z = _PartCenterSc.Z;
            _ContPlate.AddContourPoint(_Cpt);
        }
        // Convert.ToInt32 rounds the width to the nearest integer with halves going to even, so
        // 12.5 gives 12 and 13.5 gives 14 before it is appended to the profile prefix.
        _ContPlate.Profile.ProfileString = ResourceStrings.LookupString(27400) + Convert.ToInt32(_Parameters.PLWidth).ToString();
        _ContPlate.Material.MaterialString = _Parameters.PLMaterial;
        _ContPlate.PartNumber.Prefix = _Parameters.PLPrefix;
        _ContPlate.PartNumber.StartNumber = _Parameters.PLStartNumber;
        _ContPlate.Class = _Parameters.PLClass.ToString();
        _ContPlate.Name = _Parameters.PLName;
        // user properties:
        string _ContPlateScR = _Parameters.PLComment;
        // Kind End, or the raw value 0, selects the end settings and Rest selects the rest
        // settings; any other kind keeps the general class, name and comment set above.
        if (_Points[0].Kind == PanelShapes.PointKind.End || (int)_Points[0].Kind == 0) {
            _ContPlate.Class = _Parameters.PLEndClass.ToString();
            _ContPlate.Name = _Parameters.PLEndName;
            _ContPlateScR = _Parameters.PLEndComment;
        } else if (_Points[0].Kind == PanelShapes.PointKind.Rest) {
            _ContPlate.Class = _Parameters.PLRestClass.ToString();
            _ContPlate.Name = _Parameters.PLRestName;
            _ContPlateScR = _Parameters.PLRestComment;
        }
        // Joining and the user property are applied only when Insert succeeds; a failed insert
        // leaves no plate and no join.
        if (_ContPlate.Insert()) {
            if (_Parameters.JoinType == PanelParameters.JoinType2.Weld) {
                Weld _ContPlateWeld = new Weld();
                _ContPlateWeld.MainObject = _Parameters.SelectedPlate as ModelObject;
                _ContPlateWeld.SecondaryObject = _ContPlate as ModelObject;
                _ContPlateWeld.TypeAbove = BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT;
                _ContPlateWeld.Insert();
            } else if (_Parameters.JoinType == PanelParameters.JoinType2.Assembly) {
                Tekla.Structures.Model.Assembly _prtAssmSc = (_Parameters.SelectedPlate as Part).GetAssembly();
                _prtAssmSc.Add(_ContPlate as IAssemblable);
                _prtAssmSc.Modify();
            } else {
                Tekla.Structures.Model.Assembly _prtAssm2Sc = (_Parameters.SelectedPlate as Part).GetAssembly();
                _prtAssm2Sc.Remove(_ContPlate as ModelObject); 
                _prtAssm2Sc.Modify();
            }
            _ContPlate.SetUserProperty(ResourceStrings.LookupString(27399), _ContPlateScR); 
            _ContPlate.Modify();
        }
    }

    public void DrawOutline(List<PanelShapes.PanelPoint> _ContPoints) {
        Tekla.Structures.Model.Solid _PartSolid = (_Parameters.SelectedPlate as Part).GetSolid();
        Point _PartCenter = pelnovel.Geo.GetCenterPoint3D(_PartSolid.MinimumPoint, _PartSolid.MaximumPoint);
        // Each point is joined to the next and the last back to the first, so four points draw
        // 0-1, 1-2, 2-3 and 3-0; an empty list draws nothing.
        for (int _i = 0; _i < _ContPoints.Count; _i++) {
            int _j = _i + 1;
            if (_j >= _ContPoints.Count) _j=0;
            Point _StartPoint = new Point(_ContPoints[_i]); 
            Point _EndPoint = new Point(_ContPoints[_j]); 
            if (_Parameters.OffsetMode == PanelParameters.OffsetMode2.Bottom) {
                _StartPoint.Z=_PartSolid.MinimumPoint.Z; 
                _EndPoint.Z=_PartSolid.MinimumPoint.Z; 
            } else if (_Parameters.OffsetMode != PanelParameters.OffsetMode2.Top) {
                _StartPoint.Z=_PartCenter.Z;
                _EndPoint.Z=_PartCenter.Z;
            }
            pelnovel.UI.DrawLine(_StartPoint, _EndPoint);
        }
    }

    public void CreatePolygonComponent(List<PanelShapes.PanelPoint> _Points) {
        try {
            Tekla.Structures.Model.Solid _PartSolid = (_Parameters.SelectedPlate as Part).GetSolid();
            Point _PartCenter = pelnovel.Geo.GetCenterPoint3D(_PartSolid.MinimumPoint, _PartSolid.MaximumPoint);
            Tekla.Structures.Model.Polygon _pointsLine = new Tekla.Structures.Model.Polygon();
            for (int i = 0; i < _Points.Count; i++) {
                Point _oPoint = new Point(_Points[i]); 
                if (_Parameters.OffsetMode == PanelParameters.OffsetMode2.Bottom) {
                    _oPoint.Z=_PartSolid.MinimumPoint.Z;
                } else if (_Parameters.OffsetMode != PanelParameters.OffsetMode2.Top) {
                    _oPoint.Z=_PartCenter.Z;
                }
                _pointsLine.Points.Add(_oPoint);
            }
            Tekla.Structures.Model.ComponentInput _ciPanelShell = new Tekla.Structures.Model.ComponentInput();
            _ciPanelShell.AddInputPolygon(_pointsLine);
            Tekla.Structures.Model.Component _oComp = new Tekla.Structures.Model.Component(_ciPanelShell);
            _oComp.Number = PanelParameters.ConnectionClass;
            _oComp.LoadAttributesFromFile(ResourceStrings.LookupString(27519));
            _oComp.SetAttribute(ResourceStrings.LookupString(27508), 0);
            _oComp.SetAttribute(ResourceStrings.LookupString(27503), 0);
            _oComp.SetAttribute(ResourceStrings.LookupString(27496), 1);
            _oComp.Insert();
        } catch {
            return;
        }
    }
}
