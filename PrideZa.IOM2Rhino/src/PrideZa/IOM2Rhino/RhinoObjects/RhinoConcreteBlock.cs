/*
 * Wraps a concrete block's length, width and height, which are kept on the Open Model object,
 * together with a Rhino-side concrete material. A block is built either from an Open Model block,
 * whose material becomes a concrete material for the given country code, or from plain dimensions
 * and a material. SetIomObject rebuilds the Open Model object from the dimensions and the
 * material's name.
 */
using PrideZa.IOM2Rhino.OpenModelRS;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using SyneLin.OpenModel;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoConcreteBlock : OpenObject<ConcreteBlock>
    {
        private RhinoMaterial _material;

        public double Lenght
        {
            get { return _iomObject.Lenght; }
            private set
            {
                _iomObject.Lenght = value;
            }
        }

        public double Width
        {
            get { return _iomObject.Width; }
            private set
            {
                _iomObject.Width = value;
            }
        }

        public double Height
        {
            get { return _iomObject.Height; }
            private set
            {
                _iomObject.Height = value;
            }
        }

        public RhinoMaterial Material
        {
            get { return _material; }
            private set
            {
                _material = value;
            }
        }

        /// <summary>
        /// concreteBlock must be non-null, because its dimensions and material are read before the
        /// chained constructor runs.
        /// </summary>
        public RhinoConcreteBlock(ConcreteBlock concreteBlock, CountryCode countryCode = CountryCode.ECEN) : this(concreteBlock.Lenght, concreteBlock.Width, concreteBlock.Height, new RhinoMaterial( concreteBlock.Material, countryCode, MaterialType.Concrete ) )
        {
                
        }

        public RhinoConcreteBlock(double lenght, double width, double height, RhinoMaterial material)
        {
            _iomObject = new ConcreteBlock();
            Lenght = lenght;
            Width = width;
            Height = height;
            Material = material;
        }

        /// <summary>
        /// Replaces _iomObject with a new block instead of editing the old one, so other fields of
        /// the old object are dropped. Material must be non-null.
        /// </summary>
        internal override void SetIomObject()
        {
            _iomObject = new ConcreteBlock() { Lenght = Lenght, Width = Width, Height = Height };
            _iomObject.Material = Material.IomObject.Name;
        }

    }
}
