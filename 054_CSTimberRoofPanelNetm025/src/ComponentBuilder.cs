/*
 * Places a component from a panel outline polygon and four input points, numbered with the panel
 * class and loaded from the configured attribute file. Nothing is created unless the default
 * layout is enabled.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

internal class ComponentBuilder {
    PanelParameters _Parameters;

    public ComponentBuilder(PanelParameters parameters) {
        _Parameters = parameters;
    }

    public void CreateFourPointComponent(List<PanelShapes.PanelPoint> _Points, Point _FirstPoint, Point _SecondPoint, Point _ThirdPoint, Point _FourthPoint) {
        if (!_Parameters.UseDefaultLayout) return;
        ComponentInput _Input = new ComponentInput();
        Tekla.Structures.Model.Polygon _Polygon = new Tekla.Structures.Model.Polygon();
        foreach (Point _Pt in _Points) {
            // Each point is copied, so the polygon shares no point objects with the caller's list.
            _Polygon.Points.Add(new Point(_Pt));
        }
        _Input.AddInputPolygon(_Polygon);
        _Input.AddOneInputPosition(new Point(_FirstPoint));
        _Input.AddOneInputPosition(new Point(_SecondPoint));
        _Input.AddOneInputPosition(new Point(_ThirdPoint));
        _Input.AddOneInputPosition(new Point(_FourthPoint));
        Component _Component = new Component(_Input);
        // Number and attributes are set before Insert so the component is inserted with them.
        _Component.Number = PanelParameters.PanelClass;
        _Component.LoadAttributesFromFile(_Parameters.ConfigurationFile);
        _Component.Insert();
    }
}
