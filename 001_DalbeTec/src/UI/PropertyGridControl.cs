/*
 * Wraps a WinForms PropertyGrid that shows the properties of the selected shapes and writes an
 * edited material back to them. Show must come first: it stores the selection and picks the grid's
 * object, and ApplyMaterialModified later reads MaterialID from that object and copies it to every
 * stored shape.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalbeTec.Shape;
using DalbeTec.UI.PropertyGrid;
using DalbeTec.Materials;

namespace DalbeTec.UI
{
    public class PropertyGridControl
    {
        private System.Windows.Forms.PropertyGrid propertygrid;
        private List<CadShape> _Shapes;
        /// <summary>
        /// Applied to the grid by both constructors.
        /// </summary>
        private readonly int propertyGridWidth = 250;//width of the property grid

        public PropertyGridControl(System.Windows.Forms.PropertyGrid propertyGrid)
        {
            propertygrid = propertyGrid;

            propertyGrid.Width = propertyGridWidth;
        }

        public PropertyGridControl(System.Windows.Forms.PropertyGrid propertyGrid, CadControl parentControl)
        {
            propertygrid = propertyGrid;

            propertyGrid.Width = propertyGridWidth;

            // The grid is added to the parent at once if its handle exists; otherwise adding waits
            // for HandleCreated.
            if (parentControl.IsHandleCreated)
            {
                parentControl.Controls.Add(propertygrid);
            }
            else
            {
                parentControl.HandleCreated += new EventHandler(parentControl_HandleCreated);
            }
        }

        private void parentControl_HandleCreated(object sender, EventArgs e)
        {
            CadControl parentControl = sender as CadControl;
            parentControl.Controls.Add(propertygrid);
        }

        public bool Visible
        {
            get { return propertygrid.Visible; }
            set { propertygrid.Visible = value; }
        }

        #region public methods

        /// <summary>
        /// Recall the propertygrid to update the value in propertygrid
        /// </summary>
        public void Refresh()
        {
            propertygrid.Refresh();
        }

        /// <summary>
        /// Show the properties of selected shapes
        /// </summary>
        /// <param name="shapes"></param>
        public void Show(List<CadShape> shapes)
        {
            if (shapes == null)
            {
                // _Shapes forgets the previous list here, so a later ApplyMaterialModified
                // writes to no shapes.
                _Shapes = null;
                propertygrid.SelectedObject = null;
            }               
            else
            {
                // The caller's list is stored by reference, so changes to it after Show affect
                // ApplyMaterialModified.
                _Shapes = shapes;
                // No shapes clears the grid, one shows that shape's own property object, and
                // several show one combined object from CadMultiSelectedProperty.ParseShapes.
                switch (shapes.Count)
                {
                    case 0:
                        propertygrid.SelectedObject = null;
                        break;

                    case 1:
                        propertygrid.SelectedObject = _Shapes[0].GetCadProperty();
                        break;

                    default:
                        propertygrid.SelectedObject = CadMultiSelectedProperty.ParseShapes(_Shapes);
                        break;
                }
            }
        }

        /// <summary>
        /// Take the modified material properties to the shapes list and recall the shape to update the analysis
        /// </summary>
        public void ApplyMaterialModified()
        {
            if (_Shapes == null)
            {
                return;
            }

            // The casts match what Show set: CadProperty for one shape, CadMultiSelectedProperty
            // for several; if SelectedObject has been replaced since, the cast throws
            // InvalidCastException.
            switch (_Shapes.Count)
            {
                case 0:
                    break;

                case 1:
                    _Shapes[0].MaterialID = ((CadProperty)propertygrid.SelectedObject).MaterialID;
                    break;

                default:
                    CadMultiSelectedProperty selectedObject = ((CadMultiSelectedProperty)propertygrid.SelectedObject);
                    foreach (var shape in _Shapes)
                    {
                        // Every selected shape receives the same material, the one shown in the
                        // combined view.
                        shape.MaterialID = selectedObject.MaterialID;
                    }
                    break;
            }
            
        }

        #endregion
    }
}
