/*
 * Selects the model objects whose IDs appear in chosen grid rows, then zooms the view to the parts
 * they cut or fit. HightlightAndZoomToObjects collects the objects, selects them in the model and
 * passes them to zoomToFatherParts. zoomToFatherParts gathers the distinct parent parts of boolean
 * parts, cut planes and fittings. It then zooms to the box that getBoundingBox builds around their
 * solids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using pelnovel;
using Model = Tekla.Structures.Model.Model;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;

namespace CS_BTL_Export__BELVATOR_
{
    public static class ExportTools
    {
        // methods
        public static void HightlightAndZoomToObjects( DataGridViewSelectedRowCollection selectedRows )
        {
            List<int> selectedItemsIDs = new List<int>();
            Model model = new Model();
            ArrayList selectedItems = new ArrayList();
            foreach( DataGridViewRow row in selectedRows )
            {
                int id;
                // The ID is read from the second cell of each row, whose Value must be non-null;
                // rows whose text is not an integer are skipped, and a repeated ID is selected
                // once.
                if( int.TryParse( row.Cells[1].Value.ToString(), out id ) == true )
                {
                    if( selectedItemsIDs.Contains( id ) == false )
                    {
                        selectedItemsIDs.Add( id );
                        selectedItems.Add( model.SelectModelObject( new Tekla.Structures.Identifier( id ) ) );
                    }
                }
            }
            // Nothing is selected or zoomed when no row held a usable ID.
            if( selectedItems.Count > 0 )
            {
                ModelObjectSelector modelObjectSelector = new ModelObjectSelector();
                modelObjectSelector.Select( selectedItems );
                zoomToFatherParts( selectedItems );
            }
        }
        private static void zoomToFatherParts( ArrayList arrayList )
        {
            List<Part> parts = new List<Part>();

            foreach( ModelObject modelObject in arrayList )
            {
                // Other object types are ignored; dynamic reads Father from any of these three
                // types, and fathers that are not a Part are left out.
                if( modelObject is BooleanPart || modelObject is CutPlane || modelObject is Fitting )
                {
                    if( ( ( (dynamic)modelObject ).Father as Part ) != null )
                    {
                        Part mainPart = ( ( (dynamic)modelObject ).Father as Part );
                        if( parts.Contains( mainPart ) == false )
                        {
                            parts.Add( mainPart );
                        }
                    }
                }
            }
            // With no qualifying parents, the box keeps its sentinels, min at double.MaxValue and
            // max at double.MinValue, and that box is still passed to ZoomToBoundingBox.
            AABB aabb = getBoundingBox( parts );
            ViewHandler.ZoomToBoundingBox( aabb );
        }

        private static AABB getBoundingBox( List<Part> parts )
        {
            AABB aabb = new AABB();
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double minZ = double.MaxValue;

            double maxX = double.MinValue;
            double maxY = double.MinValue;
            double maxZ = double.MinValue;

            foreach( Part part in parts )
            {
                Solid solid = part.GetSolid();
                Point maxPoint = solid.MaximumPoint;
                Point minPoint = solid.MinimumPoint;

                // Union of all solids' extents using Compare tolerances; e.g. solids spanning X
                // 0..500 and 300..900 give X 0..900.
                if( Compare.LT( minPoint.X, minX ) ) { minX = minPoint.X; }
                if( Compare.LT( minPoint.Y, minY ) ) { minY = minPoint.Y; }
                if( Compare.LT( minPoint.Z, minZ ) ) { minZ = minPoint.Z; }

                if( Compare.GT( maxPoint.X, maxX ) ) { maxX = maxPoint.X; }
                if( Compare.GT( maxPoint.Y, maxY ) ) { maxY = maxPoint.Y; }
                if( Compare.GT( maxPoint.Z, maxZ ) ) { maxZ = maxPoint.Z; }
            }

            aabb.MinPoint = new Point( minX, minY, minZ );
            aabb.MaxPoint = new Point( maxX, maxY, maxZ );
            return aabb;
        }
    }
}
