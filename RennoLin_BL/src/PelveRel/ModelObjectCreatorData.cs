/*
 * Bundles the values of one detail into three groups: loop dimensions and type choices, product
 * attributes, and the picked panels and points. The constructor creates all three groups, so the
 * public fields are non-null until a caller replaces them. Picked points are stored as given and
 * converted to the current work plane's local coordinates each time they are read. Because of
 * this, the order of reads and work plane changes matters.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace PelveRel
{
	public class ModelObjectCreatorData
	{
		public DetailDimensions Dimensions;
		public DetailAttributes Attributes;
		public DetailInputs Inputs;
		public ModelObjectCreatorData()
		{
			Dimensions = new DetailDimensions();
			Attributes = new DetailAttributes();
			Inputs = new DetailInputs();
		}

		public class DetailDimensions
		{
			double _rebarOffsetFromTop;
			double _leftCoverThickness;
			double _rightCoverThickness;
			double _loopShareOfElementWeight;
			Common.Variables.DimensionsTypeEnum _loopDimensionsType;
			Common.Variables.LoopTypeEnum _loopType;
			Common.Variables.LoopSizeEnum _loopSize;
			Common.Variables.LiftingAngleEnum _loopLiftingAngle;

			public double RebarOffsetFromTop
			{
				get { return _rebarOffsetFromTop; }
				set { _rebarOffsetFromTop = value; }
			}
			public double LeftCoverThickness
			{
				get { return _leftCoverThickness; }
				set { _leftCoverThickness = value; }
			}
			public double RightCoverThickness
			{
				get { return _rightCoverThickness; }
				set { _rightCoverThickness = value; }
			}
			/// <summary>
			/// Constants.MessagesToTheUser holds warnings for a share below 10% or above 100%, but
			/// this setter accepts any value.
			/// </summary>
			public double LoopShareOfElementWeight
			{
				get { return _loopShareOfElementWeight; }
				set { _loopShareOfElementWeight = value; }
			}
			public Common.Variables.DimensionsTypeEnum LoopDimensionsType
			{
				get { return _loopDimensionsType; }
				set { _loopDimensionsType = value; }
			}
			public Common.Variables.LoopTypeEnum LoopType
			{
				get { return _loopType; }
				set { _loopType = value; }
			}
			public Common.Variables.LoopSizeEnum LoopSize
			{
				get { return _loopSize; }
				set { _loopSize = value; }
			}
			public Common.Variables.LiftingAngleEnum LoopLiftingAngle
			{
				get { return _loopLiftingAngle; }
				set { _loopLiftingAngle = value; }
			}
		}

		public class DetailAttributes
		{
			string _productDescription;
			string _productCode;
			string _finish;
			int _startNumber;

			public string ProductDescription
			{
				get { return _productDescription; }
				set { _productDescription = value; }
			}
			public string ProductCode
			{
				get { return _productCode; }
				set { _productCode = value; }
			}
			public string Finish
			{
				get { return _finish; }
				set { _finish = value; }
			}
			public int StartNumber
			{
				get { return _startNumber; }
				set { _startNumber = value; }
			}
		}

		public class DetailInputs
		{
			/// <summary>
			/// Constructing DetailInputs creates a Model handle at once, and the picked point
			/// getters read its current work plane on every call.
			/// </summary>
			Model _currentModel = new Model();
			Part _innerPanelPart;
			Part _outerPanelPart;
			Point _firstPickedPoint;
			Point _secondPickedPoint;
			Point _thirdPickedPoint;

			/// <summary>
			/// The first panel is kept in _innerPanelPart and the second in _outerPanelPart,
			/// matching the order of the pick prompts in Constants.MessagesToTheUser.
			/// </summary>
			public Part FirstPanelPart
			{
				get { return _innerPanelPart; }
				set { _innerPanelPart = value; }
			}
			public Part SecondPanelPart
			{
				get { return _outerPanelPart; }
				set { _outerPanelPart = value; }
			}
			public Point FirstPickedPoint
			{
				// Each read returns a new point in the work plane current at that moment, so the
				// same stored point reads differently after the plane changes. Changing the
				// returned point does not change the stored one.
				get { Point transformedFirstPickedPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_firstPickedPoint)); 
					return transformedFirstPickedPoint; }
				// The setter keeps the caller's point reference untransformed, so later edits to
				// that object show up in the next read.
				set { _firstPickedPoint = value; }
			}
			public Point SecondPickedPoint
			{
				get { Point transformedSecondPickedPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_secondPickedPoint));
					return transformedSecondPickedPoint; }
				set { _secondPickedPoint = value; }
			}
			public Point ThirdPickedPoint
			{
				get { Point transformedThirdPickedPoint = new Point(_currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(_thirdPickedPoint));
					return transformedThirdPickedPoint; }
				set { _thirdPickedPoint = value; }
			}
		}
	}
}
