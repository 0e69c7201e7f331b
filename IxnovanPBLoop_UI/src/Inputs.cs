/*
 * Turns the plugin's stored input list into the objects the creator needs. The first entry is an
 * Identifier, resolved to a model object, and the next three are points converted to global
 * coordinates. PluginMain builds one Inputs per Run and copies PanelPart and the three points into
 * ModelObjectCreatorData. The indexes read here must therefore match the order in which
 * DefineInput adds its inputs.
 */
namespace LordeRa
{
    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;
    using System.Collections.Generic;

    /// <summary>
    /// Inputs Class to create inputs with ModelObject Selector and PickPoints
    /// </summary>
    public class Inputs
    {

        #region Fields
            
        private Point firstPickedPoint;
        private Point secondPickedPoint;
        private Point thirdPickedPoint;

        /// <summary>
        /// Kept as a plain ModelObject; PanelPart casts it with as, which gives null when the
        /// selected object is not a Part.
        /// </summary>
        private ModelObject wallCastUnitModelObject;

        #endregion

        #region Constructors
        /// <summary>
        /// The default constructor
        /// </summary>
        public Inputs(List<PluginBase.InputDefinition> inputs)
        {
            Model model = new Model();

            // Index 0 must hold the Identifier of the picked part, which SelectModelObject looks
            // up in the currently open model.
            wallCastUnitModelObject = model.SelectModelObject(inputs[0].GetInput() as Identifier);

            TransformationPlane currentTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            // Each picked point is mapped from the current work plane to global coordinates
            // through TransformationMatrixToGlobal, so the stored points do not depend on which
            // work plane is active when Run is called.
            this.firstPickedPoint = new Point(currentTransformationPlane.TransformationMatrixToGlobal.Transform(inputs[1].GetInput() as Point));
            this.secondPickedPoint = new Point(currentTransformationPlane.TransformationMatrixToGlobal.Transform(inputs[2].GetInput() as Point));
            this.thirdPickedPoint = new Point(currentTransformationPlane.TransformationMatrixToGlobal.Transform(inputs[3].GetInput() as Point));
        }
        
        #endregion

        #region Public properties
        /// <summary>
        /// The wall cast unit part.
        /// </summary>
        public Part PanelPart
        {
            get
            {
                return wallCastUnitModelObject as Part;
            }
        }
        /// <summary>
        /// The first picked point.
        /// </summary>
        public Point FirstPickedPoint
        {
            get
            {
                return firstPickedPoint;
            }
            set
            {
                firstPickedPoint = value;
            }
        }
        /// <summary>
        /// The second picked point.
        /// </summary>
        public Point SecondPickedPoint
        {
            get
            {
                return secondPickedPoint;
            }

            set
            {
                secondPickedPoint = value;
            }
        }
        /// <summary>
        /// The third picked point.
        /// </summary>
        public Point ThirdPickedPoint
        {
            get
            {
                return thirdPickedPoint;
            }

            set
            {
                thirdPickedPoint = value;
            }
        }
        #endregion
    }
}
