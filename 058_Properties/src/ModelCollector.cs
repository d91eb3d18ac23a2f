/*
 * Holds one model reference and public lists of points, polygons, model objects, matrices and
 * transformation planes, which callers fill and read directly. The constructor only creates the
 * lists and stores the model.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Plugins = Tekla.Structures.Plugins;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Model.UI;
using Picker = Tekla.Structures.Model.UI.Picker;
using Tekla.Structures.Model;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Filtering;
using Tekla.Structures;

public sealed class ModelCollector  //  МОИ ДАННЫЕ ПО ОБЪЕКТАМ.
{
    private Model model;
    public List<Point> points;
    public List<Polygon> polygons;
    public List<ModelObject> modelObjects;
    public List<Matrix> matrices;
    public List<TransformationPlane> transformationPlanes;

    public ModelCollector(Model model)
    {
        //  Инициализуемся ВСЕМИ списками в классе.
        points = new List<Point>();
        polygons = new List<Polygon>();
        modelObjects = new List<ModelObject>();
        matrices = new List<Matrix>();
        transformationPlanes = new List<TransformationPlane>();

        // The model is kept as passed in; every instance starts with its own empty lists.
        this.model = model;  // Сохраняем ссылку на модель.
    }
}
