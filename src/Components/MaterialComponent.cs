using ComLibrary.Enums;
using Lormemex.Cogs.ComponentModel;
using Lormemex.Cogs.Math;

namespace Lormemex.Cogs.Visor.ViewModel.Components
{
    /// <summary>
    /// MaterialComponent, used to define the properties of a 3D object's material
    /// </summary>
    public class MaterialComponent : ViewModelComponent
    {
        /// <summary>
        /// Null means no material identifier has been assigned.
        /// </summary>
        private uint? id;
        /// <summary>
        /// The material identifier.
        /// </summary>
        public uint? MaterialID
        {
            get => id;
            set => SetProperty(ref id, value);
        }

        /// <summary>
        /// Override is off by default. When it is on, OverrideColor and OverrideAlpha choose which
        /// channels are applied, and both are on by default.
        /// </summary>
        private bool @override = false;
        /// <summary>
        /// Specifies whether the component is used to override other material values.
        /// </summary>
        public bool Override
        {
            get => @override;
            set => SetProperty(ref @override, value);
        }


        private bool overrideColor = true;
        /// <summary>
        /// Specifies whether the RGB color channels from the component should be applied.
        /// </summary>
        public bool OverrideColor
        {
            get => overrideColor;
            set => SetProperty(ref overrideColor, value);
        }

        private bool overrideAlpha = true;
        /// <summary>
        /// Specifies whether the alpha channel from the component should be applied.
        /// </summary>
        public bool OverrideAlpha
        {
            get => overrideAlpha;
            set => SetProperty(ref overrideAlpha, value);
        }


        /// <summary>
        /// Opaque white diffuse color by default. Specular and emissive start at all zeros, so they
        /// add nothing.
        /// </summary>
        private Color diffuseColor = Color.FromArgb(1f, 1f, 1f, 1f);
        /// <summary>
        /// The diffuse color.
        /// </summary>
        public Color DiffuseColor
        {
            get => diffuseColor;
            set => SetProperty(ref diffuseColor, value);
        }

        private Color specularColor = Color.FromArgb(0, 0, 0, 0);
        /// <summary>
        /// The specular reflection color.
        /// </summary>
        public Color SpecularColor
        {
            get => specularColor;
            set => SetProperty(ref specularColor, value);
        }

        private Color emissiveColor = Color.FromArgb(0, 0, 0, 0);
        /// <summary>
        /// The emissive color used to “fake” a self illuminating object.
        /// </summary>
        public Color EmissiveColor
        {
            get => emissiveColor;
            set => SetProperty(ref emissiveColor, value);
        }

        /// <summary>
        /// Defaults to the enum's zero value.
        /// </summary>
        private PrimitiveType primitiveType;
        /// <summary>
        /// Which primitive to use.
        /// </summary>
        public PrimitiveType PrimitiveType
        {
            get => primitiveType;
            set => SetProperty(ref primitiveType, value);
        }

        /// <summary>
        /// 0 is opaque and 1 is fully transparent. Setting a value outside that range is not
        /// checked.
        /// </summary>
        private float transparency;
        /// <summary>
        /// Transparency.
        /// Range from 0.0f to 1.0f, from opaque to transparent.
        /// </summary>
        public float Transparency
        {
            get => transparency;
            set => SetProperty(ref transparency, value);
        }

        private float lineWidth = 1f;
        /// <summary>
        /// Sets line width for wire frame material primitives, set to 1 by default.
        /// </summary>
        public float LineWidth {
            get => lineWidth;
            set => SetProperty(ref lineWidth, value);
        }

        /// <summary>
        /// All 32 bits set gives a solid line. Cleared bits leave gaps in the line.
        /// </summary>
        private uint stipplePattern = 0xFFFFFFFF;
        /// <summary>
        /// Sets pattern to use when rendering lines for wire frame such as coordinate axis etc. Set to all 1 i.e. 0xFFFFFFFF by default.
        /// </summary>
        public uint StipplePattern {
            get => stipplePattern;
            set => SetProperty(ref stipplePattern, value);
        }

        /// <summary>
        /// The stipple factor defaults to 1, so the pattern is used at its base size.
        /// </summary>
        private uint stippleFactor = 1;
        /// <summary>
        /// Sets the factor to use when rendering lines for wire frame, set to 1 by default.
        /// </summary>
        public uint StippleFactor { 
            get => stippleFactor;
            set => SetProperty(ref stippleFactor, value);
        }
    }
}
